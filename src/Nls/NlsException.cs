using System;
using System.Runtime.Serialization;

namespace Agilent.B1500.Nls {
    /// <summary>
    /// The base class of exceptions whose message is a localized text chosen by the exception's type.
    /// </summary>
    [Serializable()]
    public class NlsException : Exception {
        /// <summary>
        /// Construction of a new instance without a cause.
        /// </summary>
        public NlsException() : base() {
        }

        /// <summary>
        /// Construction of an instance with the cause of the exception.
        /// </summary>
        /// <param name="cause">The cause of this exception, kept as <see cref="Exception.InnerException"/>.</param>
        public NlsException(Exception cause) : base(null, cause) {
        }

        /// <summary>
        /// Construction of an instance from serialized data.
        /// </summary>
        /// <param name="info">A <code>SerializationInfo</code> object in which the exception is serialized.</param>
        /// <param name="context">The contextual information about the source or destination.</param>
        protected NlsException(SerializationInfo info, StreamingContext context) : base(info, context) {
        }

        /// <summary>
        /// Gets the localized text of this exception, whose key is the exception's type name.
        /// </summary>
        public override string Message {
            get {
                return CreateNlsMessage(this.GetType().Name).ToString();
            }
        }

        /// <summary>
        /// Gets the serialization key of a field of a subclass, qualified by the exception's type name
        /// so that it cannot clash with the keys that <see cref="Exception"/> writes.
        /// </summary>
        /// <param name="name">The name of the field.</param>
        /// <returns>The qualified key.</returns>
        protected string Qualify(string name) {
            return this.GetType().FullName + "." + name;
        }

        /// <summary>
        /// Creates the message of this exception. Subclasses override it to supply the arguments.
        /// </summary>
        /// <param name="key">The key of the message text.</param>
        /// <returns>The message, here with no arguments.</returns>
        protected virtual NlsMessage CreateNlsMessage(string key) {
            return new NlsMessage(key);
        }
    }
}
