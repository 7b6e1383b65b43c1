using System;

namespace Agilent.B1500.Library.ServiceInterface {
    /// <summary>
    /// The provider class of function module services.
    /// </summary>
    public interface IFunctionModule {
        /// <summary>
        /// Gets unique id of this module.
        /// </summary>
        /// <returns>Unique id of the function module.</returns>
        Guid ModuleId {
            // The Guid is the module's identity, so each module must return the same value every
            // time.
            get;
        }
        /// <summary>
        /// Gets value of IsComposite of this module.
        /// </summary>
        bool IsComposite {
            // Implementations report composite, delete and modified state here, and SetProperty
            // and ResetProperty take ModuleProperties flags.
            get;
        }

        /// <summary>
        /// Gets value of IsDelete of this module.
        /// </summary>
        bool IsDelete {
            get;
        }

        /// <summary>
        /// Gets value of IsModified of this module.
        /// </summary>
        bool IsModified {
            get;
        }

        /// <summary>
        /// Saves this function module.
        /// </summary>
        void Save();

        /// <summary>
        /// Removes this function module.
        /// </summary>
        void Remove();

        /// <summary>
        /// Set value of specified property.
        /// </summary>
        /// <param name="property">The value of ModuleProperties.</param>
        void SetProperty(ModuleProperties property);

        /// <summary>
        /// Reset value of specified property.
        /// </summary>
        /// <param name="property">The value of ModuleProperties.</param>
        void ResetProperty(ModuleProperties property);
        
    }
}
