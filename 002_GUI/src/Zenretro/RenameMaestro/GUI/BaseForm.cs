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
        /// <summary>
        /// KeyPreview is on, so F1 reaches this handler even when a child control has focus.
        /// </summary>
        private void BaseForm_KeyDown(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.F1) {
                ShowHelp();
            }
        }

        protected void ShowHelp() {
            // A missing help file, or no program to open .chm files, is silently ignored.
            try {
                System.Diagnostics.Process.Start(System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, "RenameMaestroHelp.chm"));
            }
            catch{}
        }
    }
}
