/*
 * Defines the exceptions raised by the function library, all derived from
 * FunctionLibraryException, which in turn extends NlsException. Most subclasses add no state and
 * only forward their parameterless, cause-wrapping and serialization constructors to the base
 * class, so callers tell them apart by type alone. FunctionLibraryIOException and
 * IncompatibleFunctionModuleException also keep strings. They write these strings in
 * GetObjectData, read them back in their serialization constructors under the same Qualify keys,
 * and pass them to CreateNlsMessage as arguments after the message key.
 */
using System;
using System.Runtime.Serialization;

using Agilent.B1500.Nls;

namespace Agilent.B1500.Library.ServiceInterface {
    /// <summary>
    /// The exception class that notifies an I/O error is occurred in raising a function module service.
    /// </summary>
    [Serializable()]
    public class FunctionLibraryException : NlsException {
        /// <summary>
        /// Construction of a new instance. This constructor is provided just in case.
        /// </summary>
        public FunctionLibraryException() : base() {
        }

        /// <summary>
        /// Construction of an instance with the cause of the exception.
        /// </summary>
        /// <param name="e">The cause of this exception.</param>
        public FunctionLibraryException(SystemException e) : base(e) {
        }

        /// <summary>
        /// Construction of an instance with the cause of the exception.
        /// </summary>
        /// <param name="e">The cause of this exception.</param>
        public FunctionLibraryException(FunctionLibraryException e) : base(e) {
        }

        /// <summary>
        /// Construction of a new instance. This constructor is provided just in case.
        /// </summary>
        /// <param name="info">A <code>SerializationInfo</code> object in which the exception is serialized.</param>
        /// <param name="context">The contextual information about the source or destination.</param>
        public FunctionLibraryException(SerializationInfo info, StreamingContext context) : base(info, context) {
        }
    }

    /// <summary>
    /// A configuration-failure subtype with no fields of its own. Each constructor forwards
    /// unchanged to FunctionLibraryException, so serialization and message building behave exactly
    /// as in the base class.
    /// </summary>
    [Serializable()]
    public class FunctionLibraryConfigurationException : FunctionLibraryException {
        public FunctionLibraryConfigurationException() : base() {
        }

        public FunctionLibraryConfigurationException(SystemException e) : base(e) {
        }

        public FunctionLibraryConfigurationException(FunctionLibraryException e) : base(e) {
        }

        /// <summary>
        /// The formatter uses this constructor to rebuild the exception. With no added fields, the
        /// base constructor restores everything.
        /// </summary>
        public FunctionLibraryConfigurationException(SerializationInfo info, StreamingContext context) : base(info, context) {
        }
    }

    /// <summary>
    /// The base for failures tied to a file path. The path lives in the object, survives
    /// serialization, and is the single argument of the localized message. The two module
    /// serialization subclasses inherit this behaviour unchanged.
    /// </summary>
    [Serializable()]
    public class FunctionLibraryIOException : FunctionLibraryException {
        private string path;

        /// <summary>
        /// A null path becomes String.Empty, so Path and the message argument are non-null for any
        /// instance built by these constructors. The cause goes to the base class.
        /// </summary>
        public FunctionLibraryIOException(string path, SystemException e) : base(e) {
            this.path = (path != null) ? path : String.Empty;
        }

        public FunctionLibraryIOException(string path, FunctionLibraryException e) : base(e) {
            this.path = (path != null) ? path : String.Empty;
        }

        /// <summary>
        /// The base constructor runs first and restores the inherited state. The path is then read
        /// under the same qualified key that GetObjectData writes, so renaming "path" in only one
        /// of the two places breaks deserialization.
        /// </summary>
        public FunctionLibraryIOException(SerializationInfo info, StreamingContext context) : base(info, context) {
            this.path = info.GetString(Qualify("path"));
        }

        public string Path {
            get {
                return path;
            }
        }

        /// <summary>
        /// Calling base.GetObjectData first keeps the inherited data in the stream. The path is
        /// added after it under its qualified key.
        /// </summary>
        public override void GetObjectData(SerializationInfo info, StreamingContext context) {
            base.GetObjectData(info, context);
            info.AddValue(Qualify("path"), path);
        }

        /// <summary>
        /// The key chooses the message, and path is supplied as its only argument.
        /// </summary>
        protected override NlsMessage CreateNlsMessage(string key) {
            return new NlsMessage(key, path);
        }
    }

    /// <summary>
    /// Adds nothing to FunctionLibraryIOException, so it keeps the path, the serialization keys and
    /// the path-based message, and differs only by type.
    /// </summary>
    [Serializable()]
    public class FunctionModuleDeserializationException : FunctionLibraryIOException {
        public FunctionModuleDeserializationException(string path, SystemException e) : base(path, e) {
        }

        public FunctionModuleDeserializationException(string path, FunctionLibraryException e) : base(path, e) {
        }

        public FunctionModuleDeserializationException(SerializationInfo info, StreamingContext context) : base(info, context) {
        }
    }

    /// <summary>
    /// Mirrors the deserialization variant and inherits the same path handling, serialization and
    /// message argument.
    /// </summary>
    [Serializable()]
    public class FunctionModuleSerializationException : FunctionLibraryIOException {
        public FunctionModuleSerializationException(string path, SystemException e) : base(path, e) {
        }

        public FunctionModuleSerializationException(string path, FunctionLibraryException e) : base(path, e) {
        }

        public FunctionModuleSerializationException(SerializationInfo info, StreamingContext context) : base(info, context) {
        }
    }

    /// <summary>
    /// Records the id of the rejected module and its path. Both are serialized and handed to the
    /// message.
    /// </summary>
    [Serializable()]
    public class IncompatibleFunctionModuleException : FunctionLibraryException {
        private string id;
        private string path;

        /// <summary>
        /// No base constructor is named, so the parameterless FunctionLibraryException constructor
        /// runs and no cause is recorded.
        /// </summary>
        public IncompatibleFunctionModuleException(Guid guid, string path) {
            // Format "B" writes the GUID as hexadecimal digit groups of 8, 4, 4, 4 and 12, joined
            // by hyphens and wrapped in braces. The id is stored as this text, not as a Guid.
            this.id = guid.ToString("B");
            this.path = (path != null) ? path : String.Empty;
        }

        /// <summary>
        /// The keys read here must match the ones written in GetObjectData; a mismatch breaks
        /// deserialization.
        /// </summary>
        public IncompatibleFunctionModuleException(SerializationInfo info, StreamingContext context) : base(info, context) {
            this.id = info.GetString(Qualify("id"));
            this.path = info.GetString(Qualify("path"));
        }

        /// <summary>
        /// Base data is written first, then id and path under their qualified keys.
        /// </summary>
        public override void GetObjectData(SerializationInfo info, StreamingContext context) {
            base.GetObjectData(info, context);
            info.AddValue(Qualify("id"), id);
            info.AddValue(Qualify("path"), path);
        }

        /// <summary>
        /// The message receives its arguments in the order id, then path. Swapping them changes
        /// which value each position of the message gets.
        /// </summary>
        protected override NlsMessage CreateNlsMessage(string key) {
            return new NlsMessage(key, id, path);
        }
    }

    /// <summary>
    /// An in-process operation failure with no fields. It only forwards constructors, as the other
    /// state-free subtypes here do.
    /// </summary>
    [Serializable()]
    public class InProcessOperationException : FunctionLibraryException {
        public InProcessOperationException() : base() {
        }

        public InProcessOperationException(SystemException e) : base(e) {
        }

        public InProcessOperationException(FunctionLibraryException e) : base(e) {
        }

        public InProcessOperationException(SerializationInfo info, StreamingContext context) : base(info, context) {
        }
    }

    [Serializable()]
    public class InvalidFunctionModuleException : FunctionLibraryException {
        public InvalidFunctionModuleException() : base() {
        }

        public InvalidFunctionModuleException(SystemException e) : base(e) {
        }

        public InvalidFunctionModuleException(FunctionLibraryException e) : base(e) {
        }

        public InvalidFunctionModuleException(SerializationInfo info, StreamingContext context) : base(info, context) {
        }
    }

    [Serializable()]
    public class InvalidModuleAssemblyException : FunctionLibraryException {
        public InvalidModuleAssemblyException() : base() {
        }

        public InvalidModuleAssemblyException(SystemException e) : base(e) {
        }

        public InvalidModuleAssemblyException(FunctionLibraryException e) : base(e) {
        }

        public InvalidModuleAssemblyException(SerializationInfo info, StreamingContext context) : base(info, context) {
        }
    }

    [Serializable()]
    public class ModuleInaccessibleException : FunctionLibraryException {
        public ModuleInaccessibleException() : base() {
        }

        public ModuleInaccessibleException(SystemException e) : base(e) {
        }

        public ModuleInaccessibleException(FunctionLibraryException e) : base(e) {
        }

        public ModuleInaccessibleException(SerializationInfo info, StreamingContext context) : base(info, context) {
        }
    }

    /// <summary>
    /// Stores nothing about which module was missing, so any detail reaches the caller only through
    /// the wrapped cause, when one is given.
    /// </summary>
    [Serializable()]
    public class ModuleNotFoundException : FunctionLibraryException {
        public ModuleNotFoundException() : base() {
        }

        public ModuleNotFoundException(SystemException e) : base(e) {
        }

        public ModuleNotFoundException(FunctionLibraryException e) : base(e) {
        }

        public ModuleNotFoundException(SerializationInfo info, StreamingContext context) : base(info, context) {
        }
    }

    [Serializable()]
    public class ProfileLoadException : FunctionLibraryException {
        public ProfileLoadException() : base() {
        }

        public ProfileLoadException(SystemException e) : base(e) {
        }

        public ProfileLoadException(FunctionLibraryException e) : base(e) {
        }

        public ProfileLoadException(SerializationInfo info, StreamingContext context) : base(info, context) {
        }
    }

    [Serializable()]
    public class ProfileNotFoundException : FunctionLibraryException {
        public ProfileNotFoundException() : base() {
        }

        public ProfileNotFoundException(SystemException e) : base(e) {
        }

        public ProfileNotFoundException(FunctionLibraryException e) : base(e) {
        }

        public ProfileNotFoundException(SerializationInfo info, StreamingContext context) : base(info, context) {
        }
    }

    /// <summary>
    /// Like the other profile exceptions, it carries no count or limit. Only its type and any
    /// wrapped cause tell the failure apart.
    /// </summary>
    [Serializable()]
    public class TooManyProfilesException : FunctionLibraryException {
        public TooManyProfilesException() : base() {
        }

        public TooManyProfilesException(SystemException e) : base(e) {
        }

        public TooManyProfilesException(FunctionLibraryException e) : base(e) {
        }

        public TooManyProfilesException(SerializationInfo info, StreamingContext context) : base(info, context) {
        }
    }
}
