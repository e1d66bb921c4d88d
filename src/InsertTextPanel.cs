/*
 * Editor panel for an "insert text" renaming action: the user picks where to insert (name,
 * extension or both), a starting position and the text, and GetAction packs these into one action
 * string headed by "IT" with "&%:$" separators. A change to any of the three inputs calls
 * ShowPreview so the owner can redraw the preview. Reset empties the panel and sets the position
 * to End.
 */
using System;
using System.Windows.Forms;


    public class InsertTextPanel : ActionEditorPanel {

        internal System.Windows.Forms.GroupBox grpInsertText;
        internal StartingPositionPicker splInsertText;
        internal System.Windows.Forms.TextBox txtInsertTextFreeForm;
        internal System.Windows.Forms.Label label24;
        internal System.Windows.Forms.ComboBox cboInsertTextArea;
        internal System.Windows.Forms.Label label19;
        private System.ComponentModel.Container components = null;

        #region Windows Form Designer generated code

        protected override void Dispose(bool disposing){
            if (disposing && (components != null)){
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent(){
          this.grpInsertText = new System.Windows.Forms.GroupBox();
            this.label19 = new System.Windows.Forms.Label();
            this.splInsertText = new StartingPositionPicker();
            this.txtInsertTextFreeForm = new System.Windows.Forms.TextBox();
            this.label24 = new System.Windows.Forms.Label();
            this.cboInsertTextArea = new System.Windows.Forms.ComboBox();
            this.grpInsertText.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpInsertText
            // 
            this.grpInsertText.Controls.Add(this.label19);
            this.grpInsertText.Controls.Add(this.splInsertText);
            this.grpInsertText.Controls.Add(this.txtInsertTextFreeForm);
            this.grpInsertText.Controls.Add(this.label24);
            this.grpInsertText.Controls.Add(this.cboInsertTextArea);
            this.grpInsertText.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpInsertText.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpInsertText.Location = new System.Drawing.Point(0, 0);
            this.grpInsertText.Name = "grpInsertText";
            this.grpInsertText.Size = new System.Drawing.Size(168, 300);
            this.grpInsertText.TabIndex = 9;
            this.grpInsertText.TabStop = false;
            this.grpInsertText.Tag = "IT";
            this.grpInsertText.Text = "Insert Text";
            // 
            // label19
            // 
            this.label19.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label19.Location = new System.Drawing.Point(16, 140);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(128, 16);
            this.label19.TabIndex = 3;
            this.label19.Text = "Insert this &text";
            // 
            // splInsertText
            // 
            this.splInsertText.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.splInsertText.Location = new System.Drawing.Point(16, 85);
            this.splInsertText.DigitCount = 3;
            this.splInsertText.Name = "splInsertText";
            this.splInsertText.SelectedPosition = StartingPositionPicker.StartingPosition.Start;

            this.splInsertText.Size = new System.Drawing.Size(144, 40);
            this.splInsertText.TabIndex = 2;
            this.splInsertText.StartingPostionList_Changed += new System.EventHandler(this.splInsertText_StartingPostionList_Changed);
            // 
            // txtInsertTextFreeForm
            // 
            this.txtInsertTextFreeForm.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtInsertTextFreeForm.Location = new System.Drawing.Point(16, 156);
            this.txtInsertTextFreeForm.MaxLength = 200;
            this.txtInsertTextFreeForm.Multiline = true;
            this.txtInsertTextFreeForm.Name = "txtInsertTextFreeForm";
            this.txtInsertTextFreeForm.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtInsertTextFreeForm.Size = new System.Drawing.Size(136, 120);
            this.txtInsertTextFreeForm.TabIndex = 4;
            this.txtInsertTextFreeForm.Text = "Sample text ";
            this.txtInsertTextFreeForm.TextChanged += new System.EventHandler(this.txtInsertTextFreeForm_TextChanged);
            this.txtInsertTextFreeForm.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtInsertTextFreeForm_KeyPress);
            // 
            // label24
            // 
            this.label24.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label24.Location = new System.Drawing.Point(16, 32);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(128, 16);
            this.label24.TabIndex = 0;
            this.label24.Text = "&Insert into";
            // 
            // cboInsertTextArea
            // 
            this.cboInsertTextArea.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboInsertTextArea.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboInsertTextArea.Items.AddRange(new object[] {
            "Every name",
            "Every extension",
            "Name and extension"});
            this.cboInsertTextArea.Location = new System.Drawing.Point(16, 48);
            this.cboInsertTextArea.Name = "cboInsertTextArea";
            this.cboInsertTextArea.Size = new System.Drawing.Size(136, 21);
            this.cboInsertTextArea.TabIndex = 1;
            this.cboInsertTextArea.SelectedIndexChanged += new System.EventHandler(this.cboInsertTextArea_SelectedIndexChanged);
            // 
            // InsertText
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grpInsertText);
            this.Name = "InsertText";
            this.grpInsertText.ResumeLayout(false);
            this.grpInsertText.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        public InsertTextPanel() {
            // Required for Windows Form Designer support
            InitializeComponent();
        }

        /// <summary>
        /// Preview is possible once an area is picked; the list is a DropDownList, so -1 means
        /// nothing has been chosen yet.
        /// </summary>
        internal override bool CanShowPreview => cboInsertTextArea.SelectedIndex >= 0;

        internal override void Reset() {
            // Index 0 is "Every name"; the designer's Start position and sample text are replaced
            // here.
            cboInsertTextArea.SelectedIndex = 0;
            splInsertText.SelectedPosition = StartingPositionPicker.StartingPosition.End;
            splInsertText.StartingPositionClear();
            txtInsertTextFreeForm.Text = "";
        }

        /// <summary>
        /// The text ("Text*") to insert at the chosen place; null while there is no text or the
        /// position is incomplete.
        /// </summary>
        internal override string GetAction() {
            if (txtInsertTextFreeForm.Text.Length == 0 || !StartingPositionIsValid(splInsertText))
                return null;
            // The leading "IT" matches the group box Tag, and the last "&%:$" closes the free-text
            // field.
            return "IT&%:$" + BuildAreaText(cboInsertTextArea) + BuildStartingCode(splInsertText) + "Text*" + txtInsertTextFreeForm.Text + "&%:$";
        }

        /// <summary>
        /// The multiline box is kept to one line: "a\r\nb" becomes "ab". "\r\n" goes before "\n" so
        /// a Windows break leaves no lone "\r". The caret stays where the user was typing.
        /// </summary>
        void txtInsertTextFreeForm_TextChanged(object sender, EventArgs e) {
            int caret = txtInsertTextFreeForm.SelectionStart;
            int length = txtInsertTextFreeForm.Text.Length;
            txtInsertTextFreeForm.Text = txtInsertTextFreeForm.Text.Replace("\r\n", "");
            txtInsertTextFreeForm.Text = txtInsertTextFreeForm.Text.Replace("\n", "");
            // Tabs are dropped as well as line breaks.
            txtInsertTextFreeForm.Text = txtInsertTextFreeForm.Text.Replace("\t", "");
            // The caret moves back by the number of removed characters: in "ab\r\nc" with the
            // caret at 4, the text becomes "abc" (length 5 to 3), so the caret goes to 4 - 2 = 2.
            txtInsertTextFreeForm.SelectionStart = Math.Max(0, caret - (length - txtInsertTextFreeForm.Text.Length));

            this.ShowPreview(sender, e);  // updates the preview
        }

        private void txtInsertTextFreeForm_KeyPress(object sender, KeyPressEventArgs e) {
            // Typed characters are filtered before they reach the box.
            ReallyStupidCharacter_KeyPress(sender, e);
        }

        private void cboInsertTextArea_SelectedIndexChanged(object sender, EventArgs e) {
            this.ShowPreview(sender, e);  // updates the preview
        }

        private void splInsertText_StartingPostionList_Changed(object sender, EventArgs e) {
            this.ShowPreview(sender, e);  // updates the preview
        }
    }

