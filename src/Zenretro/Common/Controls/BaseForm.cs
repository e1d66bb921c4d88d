using System.Windows.Forms;
using System.Drawing;
using System.Diagnostics;
namespace Zenretro.Common.Controls {
    public class BaseForm : System.Windows.Forms.Form {
        private System.ComponentModel.IContainer components = null;
        private string helpFilePath;

        private string HelpFilePath {
            get {
                return helpFilePath;
            }
            set {
                helpFilePath = value;
            }
        }

        private void BaseForm_KeyDown(object sender, KeyEventArgs e) {
            // Help opens only for F1 with a path set.
            if (e.KeyCode == System.Windows.Forms.Keys.F1 && HelpFilePath != null) {
                ShowHelp();
            }
        }

        /// <summary>
        /// Shows the help or goes to the internet the address of the help file
        /// </summary>
        protected void ShowHelp() {
            try {
                // Opens the file or web address with its default Windows handler; any failure is
                // ignored, so F1 then does nothing.
                Process.Start(HelpFilePath);
            } catch {
            }
        }

        protected override void Dispose(bool disposing) {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// KeyPreview lets the form receive F1 even while a child control has focus.
        /// </summary>
        private void InitializeComponent() {
            this.SuspendLayout();
            // 
            // BaseForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(292, 266);
            this.KeyPreview = true;
            this.Name = TextResources.SpareText;
            this.Text = TextResources.SpareAltText;
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(BaseForm_KeyDown);
            this.ResumeLayout(false);
        }
    }
}
