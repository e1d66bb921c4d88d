/*
 * Base window for the program's forms that opens the help file when F1 is pressed. KeyPreview lets
 * the form see key presses before its focused control does, so F1 works whichever control has
 * focus. ShowHelp passes the .chm file to OpenWithSystem.
 */
using System.Windows.Forms;

namespace Zenretro.RenameMaestro.GUI {
    public class BaseForm : Form {
        public BaseForm() {
            InitializeComponent();
        }

        protected override void Dispose (bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose (disposing);
        }

        #region Designer generated code

        private System.ComponentModel.IContainer components;

        private void InitializeComponent() {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(292, 266);
            this.KeyPreview = true;
            this.Name = "BaseForm";
            this.Text = "BaseForm";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.BaseForm_KeyDown);
            this.ResumeLayout(false);
        }

        #endregion
        private void BaseForm_KeyDown(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.F1) {
                ShowHelp();
            }
        }

        protected void ShowHelp() {
            // The help file is looked up in the executable's folder, not in the working directory.
            OpenWithSystem(System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, "RenameMaestroHelp.chm"));
        }

        /// <summary>
        /// Opens a file or web address with the system's handler. Where the shell cannot (Mono opens
        /// no documents itself), the desktop's handler, xdg-open, is given it. Failures are ignored.
        /// </summary>
        protected static void OpenWithSystem(string target) {
            try {
                System.Diagnostics.Process.Start(target);
            }
            catch {
                try {
                    // The quotes keep a path with spaces together as one argument.
                    System.Diagnostics.Process.Start("xdg-open", "\"" + target + "\"");
                }
                catch {}
            }
        }
    }
}
