/*
 * A text box wrapper that strips every non-letter character as the text changes. It raises
 * TextHasChanged only when the filtered text differs from the last accepted value. MaxLength and
 * Text pass straight through to the inner TextBox.
 */
using System;
using System.Windows.Forms;

namespace Zenretro.RenameMaestro.GUI.UserControls
{
    public class LetterTextBox : UserControl
    {
        private String lastGood;
        /// <summary>
        /// This is set while the handler rewrites the text. The TextChanged raised by that rewrite
        /// then returns at once instead of filtering again.
        /// </summary>
        private Boolean textChecked = false;
        private TextBox txtLetters;
        private System.ComponentModel.Container components = null;

        public LetterTextBox()
        {
            InitializeComponent();
            txtLetters.TextChanged += new EventHandler(txtLetters_TextChanged);
        }
        public int MaxLength
        {
            set { txtLetters.MaxLength = value; }
            get { return txtLetters.MaxLength; }
        }
        public override string Text
        {
            set { txtLetters.Text = value; }
            get { return txtLetters.Text; }
        }
        public event EventHandler TextHasChanged;
        private void txtLetters_TextChanged(object sender, EventArgs e)
        {
            if (textChecked) return;
            String tempText = "";
            foreach (Char c in txtLetters.Text)
                if (Char.IsLetter(c)) tempText += c;
            if (txtLetters.Text != tempText)
            {
                textChecked = true;
                txtLetters.Text = tempText;
                // This puts the caret after the last character once the filtered text has replaced
                // the input.
                txtLetters.SelectionStart = txtLetters.Text.Length;
            }
            // Comparing with lastGood suppresses the event when only rejected characters were
            // typed. For example, typing "5" after "ab" leaves "ab" and raises nothing. The sender
            // passed on is the inner TextBox.
            if (lastGood != txtLetters.Text)
                if (TextHasChanged != null)
                    TextHasChanged(sender, e);
            textChecked = false;
            lastGood = txtLetters.Text;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.txtLetters = new TextBox();
            this.SuspendLayout();
            // 
            // txtLetters
            // 
            this.txtLetters.Dock = DockStyle.Fill;
            this.txtLetters.Location = new System.Drawing.Point(0, 0);
            this.txtLetters.Name = "txtLetters";
            this.txtLetters.Size = new System.Drawing.Size(44, 20);
            this.txtLetters.TabIndex = 0;
            // 
            // LetterTextBox
            // 
            this.Controls.Add(this.txtLetters);
            this.Name = "LetterTextBox";
            this.Size = new System.Drawing.Size(44, 21);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }

}
