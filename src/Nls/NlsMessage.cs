using System;
using System.Globalization;
using System.Resources;

namespace Agilent.B1500.Nls {
    /// <summary>
    /// A message text looked up by key in the current UI culture, with its arguments.
    /// </summary>
    public class NlsMessage {
        private static readonly ResourceManager resources = new ResourceManager("Agilent.B1500.Nls.Messages", typeof(NlsMessage).Assembly);

        private string key;
        private object[] args;

        /// <summary>
        /// Construction of a message for a key and its arguments.
        /// </summary>
        /// <param name="key">The key of the message text.</param>
        /// <param name="args">The arguments formatted into the text.</param>
        public NlsMessage(string key, params object[] args) {
            this.key = key;
            this.args = args;
        }

        /// <summary>
        /// Gets the message text for the key in the current UI culture, with the arguments formatted into it.
        /// </summary>
        /// <returns>The text, or the key where no text is held for it.</returns>
        public override string ToString() {
            string text = resources.GetString(this.key, CultureInfo.CurrentUICulture);
            if (text == null) {
                return this.key;
            }
            return String.Format(CultureInfo.CurrentCulture, text, this.args);
        }
    }
}
