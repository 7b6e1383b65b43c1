using System;
using System.Text;

namespace Agilent.B1500.Library.ServiceInterface {
    /// <summary>
    /// Classification of function modules.
    /// </summary>
    [Serializable()]
    public abstract class Category {
        /// <summary>
        /// Construction of a new instance. This constructor is provided just in case.
        /// </summary>
        protected Category() {
        }

        /// <summary>
        /// Gets a value that indicates the classification of a function module.
        /// </summary>
        public virtual int CategoryType {
            get {
                // GetType() gives the runtime type's full name, namespace included, so renaming or
                // moving a subclass changes its CategoryType, and any value saved earlier no
                // longer matches.
                return HashAsciiString(this.GetType().ToString());
            }
        }

        /// <summary>
        /// Calculates the hash value for the specified string.
        /// </summary>
        /// <param name="str">The string to hash.</param>
        /// <returns>The hash value of the string.</returns>
        protected static int HashAsciiString(string str) {
            // initialize the work area
            ASCIIEncoding enc = new ASCIIEncoding();
            // ASCIIEncoding turns every non-ASCII character into '?', so two names that differ
            // only in such characters hash to the same value.
            byte[] data = enc.GetBytes(str);
            // An empty string never enters the loop and returns this starting value, 5381.
            int hash = 5381;

            for (int i = 0; i < data.Length; ++i) {
                // Each step is hash * 33 XOR byte. For "A" (65), 5381 * 33 = 177573, and 177573 ^
                // 65 = 177636. Long names wrap past int range silently in the default unchecked
                // context, but a checked build would throw OverflowException here.
                hash = ((hash << 5) + hash) ^ data[i];
            }
            // The hash is not unique, so different type names can give equal values.
            return hash;
        }
    }

    /// <summary>
    /// A module category that classifies over modules.
    /// </summary>
    [Serializable()]
    public abstract class ModuleCategory : Category {
        /// <summary>
        /// Gets a value that informs the classification of a module.
        /// </summary>
        public abstract int ModuleType {
            get;
        }
    }
    /// <summary>
    /// <b>Category</b> for code modules.
    /// </summary>
    [Serializable()]
    public class CodeModule : ModuleCategory {
        /// <summary>
        /// Construction of a new instance. This constructor is provided just in case.
        /// </summary>
        public CodeModule() {
        }

        /// <summary>
        /// Gets a value that indicates the classification of a module.
        /// </summary>
        public override int ModuleType {
            get {
                // This uses typeof(CodeModule) rather than GetType(), so every subclass of
                // CodeModule reports the same ModuleType even though its CategoryType differs.
                return HashAsciiString(typeof(CodeModule).ToString());
            }
        }
    }

    /// <summary>
    /// A profile category that classifies over profiles.
    /// </summary>
    [Serializable()]
    public abstract class ProfileCategory : Category {
        /// <summary>
        /// Gets a value that describes the classification of a profile.
        /// This property is read only.
        /// </summary>
        public abstract int ProfileType {
            get;
        }
    }

    /// <summary>
    /// <b>Category</b> for user profile.
    /// </summary>
    [Serializable()]
    public sealed class CommonProfile : ProfileCategory {
        /// <summary>
        /// Construction of a new instance. This constructor is provided just in case.
        /// </summary>
        public CommonProfile() {
        }

        /// <summary>
        /// Gets a value that describes the classification of a profile.
        /// For <see cref="CommonProfile"/>, this property applies to <see cref="CategoryType"/>.
        /// </summary>
        /// <value>
        /// This property returns <see cref="CategoryType"/> property value.
        /// </value>
        public override int ProfileType {
            get {
                // The class is sealed, so ProfileType is the hash of this one type name and is
                // constant for every instance.
                return CategoryType;
            }
        }
     }

    /// <summary>
    /// <b>Category</b> for data modules.
    /// </summary>
    [Serializable()]
    public class DataModule : ModuleCategory {
        /// <summary>
        /// Construction of a new instance. This constructor is provided just in case.
        /// </summary>
        public DataModule() {
        }

        /// <summary>
        /// Gets a value that informs the classification of a module.
        /// This property is read only.
        /// </summary>
        public override int ModuleType {
            get {
                // The name is fixed to DataModule, so subclasses share this ModuleType while their
                // CategoryType differs.
                return HashAsciiString(typeof(DataModule).ToString());
            }
        }
    }

    /// <summary>
    /// <b>Category</b> for machine profile.
    /// </summary>
    [Serializable()]
    public sealed class MachineProfile : ProfileCategory {
        /// <summary>
        /// Construction of a new instance. This constructor is provided just in case.
        /// </summary>
        public MachineProfile() {
        }

        /// <summary>
        /// Gets a value that describes the classification of a profile.
        /// For <see cref="MachineProfile"/>, this property applies to <see cref="CategoryType"/>.
        /// </summary>
        /// <value>
        /// This property returns <see cref="CategoryType"/> property value.
        /// </value>
        public override int ProfileType {
            get {
                // MachineProfile is sealed, so its ProfileType is always the hash of this exact
                // type name.
                return CategoryType;
            }
        }
     }

    /// <summary>
    /// <b>Category</b> for private profile of a function module.
    /// </summary>
    [Serializable()]
    public sealed class PrivateProfile : ProfileCategory {
        /// <summary>
        /// Construction of a new instance. This constructor is provided just in case.
        /// </summary>
        public PrivateProfile() {
        }

        /// <summary>
        /// Gets a value that describes the classification of a profile.
        /// This property is read only.
        /// </summary>
        /// <value>
        /// <see cref="CategoryType"/> property value.
        /// </value>
        public override int ProfileType {
            get {
                return CategoryType;
            }
        }
     }

    /// <summary>
    /// <b>Category</b> for silicon profile.
    /// </summary>
    [Serializable()]
    public sealed class SystemProfile : ProfileCategory {
        /// <summary>
        /// Construction of a new instance. This constructor is provided just in case.
        /// </summary>
        public SystemProfile() {
        }

        /// <summary>
        /// Gets a value that describes the classification of a profile.
        /// This property is read only.
        /// </summary>
        /// <value>
        /// This property returns <see cref="CategoryType"/> property value.
        /// </value>
        public override int ProfileType {
            get {
                return CategoryType;
            }
        }
     }
}
