using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Zenretro.Common.Controls {
    /// <summary>
    /// Base of a program's saved settings: a name, and the one-time notices it shows. Saved and
    /// loaded by ZenretroConfigUtility, which writes every field.
    /// </summary>
    [Serializable]
    public abstract class ZenretroConfig {
        /// <summary>
        /// The name of these settings; ZenretroConfigUtility names their file after it.
        /// </summary>
        public abstract string Title { get; set; }

        protected abstract List<OneTimeMessage> OneTimeMessages { get; set; }

        /// <summary>
        /// Called after the settings are loaded or made new, to fill in defaults and register the
        /// notices.
        /// </summary>
        public virtual void ConfigurationConstructor() {
        }

        /// <summary>
        /// Registers a notice under its caption, once: a notice already registered keeps whether it
        /// has been shown.
        /// </summary>
        protected void AddOneTimeMessage(string caption, string text, MessageBoxIcon icon) {
            if (OneTimeMessages == null)
                OneTimeMessages = new List<OneTimeMessage>();
            if (OneTimeMessages.Exists(message => message.Caption == caption))
                return;
            OneTimeMessages.Add(new OneTimeMessage(caption, text, icon));
        }

        /// <summary>
        /// Shows the notice registered under this caption if it has not been shown yet, and marks it
        /// shown; returns whether it was shown.
        /// </summary>
        public bool ShowOneTimeMessage(string caption, IWin32Window owner) {
            OneTimeMessage found = OneTimeMessages?.Find(message => message.Caption == caption);
            if (found == null || found.Shown)
                return false;
            found.Shown = true;
            new InfoMessageForm(found.Caption, found.Text, found.Icon, false).ShowDialog(owner);
            return true;
        }

        /// <summary>
        /// Every notice will be shown once more.
        /// </summary>
        public void ResetAllOneTimeMessages() {
            if (OneTimeMessages != null)
                foreach (OneTimeMessage message in OneTimeMessages)
                    message.Shown = false;
        }

        [Serializable]
        public class OneTimeMessage {
            private readonly string caption;
            private readonly string text;
            private readonly MessageBoxIcon icon;
            private bool shown;

            public OneTimeMessage(string caption, string text, MessageBoxIcon icon) {
                this.caption = caption;
                this.text = text;
                this.icon = icon;
            }

            public string Caption { get { return caption; } }
            public string Text { get { return text; } }
            public MessageBoxIcon Icon { get { return icon; } }
            public bool Shown { get { return shown; } set { shown = value; } }
        }
    }
}
