/*
 * Base user control for the action editors. It fixes their size at 168 by 300, relays preview
 * requests through the ShowPreviewPlease event, and offers helpers that filter key presses and
 * build parts of an action string. Each part is a code, an asterisk, a value and the "&%:$"
 * separator, such as "Ar*N&%:$" for "Every name". Subclasses must override GetAction and Reset,
 * because the base versions throw.
 */
using System;
using System.Windows.Forms;
using System.IO;

namespace Zenretro.RenameMaestro.GUI.UserControls.Actions {

    public class ActionControl : UserControl {

        #region Designer generated code

        private System.ComponentModel.IContainer components;

        private void InitializeComponent() {
            this.SuspendLayout();
            //
            // ActionControl
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MaximumSize = new System.Drawing.Size(168, 300);
            this.MinimumSize = new System.Drawing.Size(168, 300);
            this.Name = "ActionControl";
            this.Size = new System.Drawing.Size(168, 300);
            this.ResumeLayout(false);

        }

        #endregion

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        protected ActionControl() {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        public event EventHandler ShowPreviewPlease;
        /// <summary>
        /// Raises ShowPreviewPlease with the caller's sender and args; with no subscriber, nothing
        /// happens.
        /// </summary>
        public  void ShowPreview(object sender, EventArgs e) {
            if (ShowPreviewPlease != null)
                ShowPreviewPlease(sender, e);
        }

        /// <summary>
        /// Blocks characters that are invalid in file names except *, ? and :, which stay typable.
        /// Backspace (8) is checked first because the invalid set can include control characters.
        /// </summary>
        protected static void StupidCharacter_KeyPress(object sender, KeyPressEventArgs e) {
            // check for backspace (8)
            if (e.KeyChar == 8)
                return; // allow backspace
            char[] invalidchars = Path.GetInvalidFileNameChars();
            foreach (char c in invalidchars) {
                if (e.KeyChar == c && e.KeyChar != '*' && e.KeyChar != '?' && e.KeyChar != ':') {
                    e.Handled = true;
                    return;
                }
            }
            return;
        }

        /// <summary>
        /// Stricter variant: every invalid file-name character is blocked, with backspace the only
        /// exception.
        /// </summary>
        protected internal static void ReallyStupidCharacter_KeyPress(object sender, KeyPressEventArgs e) {
            // check for backspace (8)
            if (e.KeyChar == 8)
                return; // allow backspace
            char[] invalidchars = Path.GetInvalidFileNameChars();
            foreach (char c in invalidchars) {
                if (e.KeyChar == c) {
                    e.Handled = true;
                    return;
                }
            }
            return;
        }


        static protected string BuildAreaText(ComboBox areaComboName) {
            // The match is on the item's display text, so an item text not listed here yields an
            // empty string. SelectedItem must be set, or calling ToString on null throws.
            switch (areaComboName.SelectedItem.ToString()) {
                case "Every name":
                    return "Ar*N&%:$";
                case "Every extension":
                    return "Ar*E&%:$";
                case "Name and extension":
                    return "Ar*A&%:$";
                default: 
                    return "";
            }
        }

        static protected string BuildStartingCode(StartingPostionList startingPostionList) {
            // A disabled picker is treated as Start.
            if (!startingPostionList.Enabled) {
                return "spl*B&%:$";
            }
            switch (startingPostionList.SelectedText) {
                case StartingPostionList.SelectedValue.Start:
                    return "spl*B&%:$";
                case StartingPostionList.SelectedValue.End:
                    return "spl*E&%:$";
                case StartingPostionList.SelectedValue.StartPlus:
                    // The number follows the letter: a position of 3 gives "spl*P3&%:$".
                    return "spl*P" + startingPostionList.StartingPosition + "&%:$";
                case StartingPostionList.SelectedValue.EndMinus:
                    return "spl*M" + startingPostionList.StartingPosition + "&%:$";
                default:
                    return "";
            }
        }

        static protected int BuildStartingPos(StartingPostionList areaComboName) {
            string temp = BuildStartingCode(areaComboName);
            // Takes the text between the 5-character prefix and the separator, so "spl*P3&%:$"
            // gives 3. Only P and M codes carry a number; for B or E the slice is empty and
            // Convert.ToInt32 throws FormatException.
            return Convert.ToInt32(temp.Substring(5, temp.IndexOf("&%:$") - 5));
        }

        internal virtual String GetAction() {
            throw new NotImplementedException("This method must be overridden; the Windows Form designer can't handle abstract UserControls");
        }
        internal virtual void Reset() {
            throw new NotImplementedException("This method must be overridden; the Windows Form designer can't handle abstract UserControls");
        }
    }
}
