using System;

namespace Agilent.B1500.Library.ServiceInterface {
    /// <summary>
    /// This class have property flags.
    /// </summary>
    [Flags()]
    [Serializable()]
    public enum ModuleProperties {
        /// <summary>none.</summary>
        None = 0,

        /// <summary>permanent.</summary>
        Permanent = 0x1,

        /// <summary>composite for system module.</summary>
        Composite = 0x2,

        /// <summary>override by user module.</summary>
        Override = 0x4,

        /// <summary>deleted and has no entity.</summary>
        Delete = 0x8,

        /// <summary>deleted.</summary>
        Deleted = 0x10,

        /// <summary>changed.</summary>
        Changed = 0x20,

        /// <summary>binary data.</summary>
        Binary = 0x40,

        /// <summary>all.</summary>
        All = None | Permanent | Composite | Override | Delete | Deleted | Changed | Binary | GZipped,

        /// <summary>gzip-compressed data.</summary>
        GZipped = 0x80
    }
}
