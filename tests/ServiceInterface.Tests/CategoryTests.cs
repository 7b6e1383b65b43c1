/*
 * Checks how categories are classified. A subclass of a module category keeps its parent's
 * ModuleType but gets a CategoryType of its own. Each profile's CategoryType equals its
 * ProfileType, and the four profile types differ. CategoryType matches the string hash of the full
 * type name.
 */
using System;
using System.Linq;

using Agilent.B1500.Library.ServiceInterface;
using Xunit;

namespace Agilent.B1500.Library.ServiceInterface.Tests {
    public class CategoryTests {
        private class SpecialCode : CodeModule {
        }

        private class SpecialData : DataModule {
        }

        /// <summary>
        /// Derives from Category only to reach the protected HashAsciiString helper from the test.
        /// </summary>
        private class Hash : Category {
            public static int Of(string str) {
                return HashAsciiString(str);
            }
        }

        [Fact]
        public void ClassifiesModulesAndProfiles() {
            Assert.Equal(new CodeModule().ModuleType, new SpecialCode().ModuleType);
            Assert.NotEqual(new CodeModule().CategoryType, new SpecialCode().CategoryType);
            Assert.Equal(new DataModule().ModuleType, new SpecialData().ModuleType);
            Assert.NotEqual(new DataModule().CategoryType, new SpecialData().CategoryType);
            Assert.NotEqual(new CodeModule().ModuleType, new DataModule().ModuleType);

            ProfileCategory[] profiles = new ProfileCategory[] { new CommonProfile(), new MachineProfile(), new PrivateProfile(), new SystemProfile() };
            foreach (ProfileCategory profile in profiles) {
                Assert.Equal(profile.CategoryType, profile.ProfileType);
            }
            Assert.Equal(4, Array.ConvertAll(profiles, p => p.ProfileType).Distinct().Count());

            // Pins the hash of a one-character string to a fixed value, so any change in the
            // hashing fails here.
            Assert.Equal(177636, Hash.Of("A"));
            // The expected category type is the hash of the full type name, namespace included.
            Assert.Equal(Hash.Of("Agilent.B1500.Library.ServiceInterface.CodeModule"), new CodeModule().CategoryType);
        }
    }
}
