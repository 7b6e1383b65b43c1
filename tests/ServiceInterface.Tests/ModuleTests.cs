/*
 * Runs the example FileModule against temporary folders. It follows the flags through set, save,
 * remove and reset, and checks the wrapped error that a missing folder gives.
 */
using System;
using System.IO;

using Agilent.B1500.Library.Example;
using Agilent.B1500.Library.ServiceInterface;
using Xunit;

namespace Agilent.B1500.Library.ServiceInterface.Tests {
    public class ModuleTests {
        [Fact]
        public void CallerModuleSavesAndRemovesWithItsFlags() {
            // A fresh subdirectory, deleted recursively at the end when all asserts pass.
            string folder = Directory.CreateTempSubdirectory().FullName;
            FileModule module = new FileModule(folder);
            module.SetProperty(ModuleProperties.Composite | ModuleProperties.Changed);
            Assert.True(module.IsComposite && module.IsModified && !module.IsDelete);

            module.Save();
            Assert.True(File.Exists(Path.Combine(folder, module.ModuleId + ".module")));
            Assert.False(module.IsModified);

            module.Remove();
            Assert.False(File.Exists(module.Path));
            // Remove adds Delete and leaves Composite set.
            Assert.True(module.IsDelete && module.IsComposite);

            module.SetProperty(ModuleProperties.GZipped);
            // GZipped is set first so that the reset is shown to clear every flag, leaving the
            // file text "None".
            module.ResetProperty(ModuleProperties.All);
            module.Save();
            Assert.Equal("None", File.ReadAllText(module.Path));
            Directory.Delete(folder, true);
        }

        [Fact]
        public void SaveToMissingFolderThrowsWithThePath() {
            // A random folder name that is never created, so the write fails with
            // DirectoryNotFoundException, an IOException.
            FileModule module = new FileModule(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString()));
            FunctionModuleSerializationException e = Assert.Throws<FunctionModuleSerializationException>(() => module.Save());
            Assert.Equal(module.Path, e.Path);
            Assert.IsAssignableFrom<IOException>(e.InnerException);
        }
    }
}
