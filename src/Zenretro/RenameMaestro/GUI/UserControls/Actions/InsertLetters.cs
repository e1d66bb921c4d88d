/*
 * Provides a Windows Forms panel that sets up an "insert letters" rename action from an area, a
 * starting position, a From/To letter range and a counting direction. Editing either letter box
 * rebuilds the direction choices. Picking a direction forces the case of both boxes and asks for a
 * preview. GetAction reads the current control state and returns the encoded action, or null with
 * a red "!" shown when the input is not usable. ActionEditorPanel.AllowPreview is shared state:
 * handlers turn it off while they rewrite control text, so the text handler, which returns early
 * when it is off, does nothing during those edits.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Drawing;

namespace Zenretro.RenameMaestro.GUI.UserControls.Actions
{
    public class InsertLetters : ActionControl
    {
        private System.ComponentModel.IContainer components;

        internal System.Windows.Forms.GroupBox grpInsertLetters;
        internal LetterTextBox txtInsertLettersTo;
        internal System.Windows.Forms.Label label23;
        internal System.Windows.Forms.Label lblInsertLettersAsc;
        internal LetterTextBox txtInsertLettersFrom;
        internal System.Windows.Forms.ComboBox cboInsertLettersAsc;
        internal System.Windows.Forms.Label lblInsertLettersFrom;
        internal System.Windows.Forms.Label label12;
        internal System.Windows.Forms.ComboBox cboInsertLettersArea;
        internal StartingPostionList splInsertLetters;
        private Label lblWarning;

        public InsertLetters()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }


        private void cboInsertLettersAsc_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // The flag is saved and cleared so the case changes below do not set off the text
            // handler. It is restored before the single preview at the end.
            bool o = ActionEditorPanel.AllowPreview;
            ActionEditorPanel.AllowPreview = false;

            if (cboInsertLettersAsc.Enabled && cboInsertLettersAsc.SelectedItem != null)
            {
                // Matching is by exact item text. The item's case decides the boxes' case:
                // upper-case items upper-case From and To, lower-case items lower-case them. Any
                // change to the item strings must also be made here and in the text handler.
                if (cboInsertLettersAsc.SelectedItem.ToString() == "-1 LETTER (Z -> A)" || cboInsertLettersAsc.SelectedItem.ToString() == "+1 LETTER (A -> Z)")
                {
                    txtInsertLettersFrom.Text = txtInsertLettersFrom.Text.ToUpper();
                    txtInsertLettersTo.Text = txtInsertLettersTo.Text.ToUpper();
                }
                else if (cboInsertLettersAsc.SelectedItem.ToString() == "+1 letter (a -> z)" || cboInsertLettersAsc.SelectedItem.ToString() == "-1 letter (z -> a)")
                {
                    txtInsertLettersFrom.Text = txtInsertLettersFrom.Text.ToLower();
                    txtInsertLettersTo.Text = txtInsertLettersTo.Text.ToLower();
                }
            }

            txtInsertLettersFrom.Refresh();
            txtInsertLettersTo.Refresh();

            ActionEditorPanel.AllowPreview = o;
            ShowPreview(null, null);
        }

        internal void txtInsertLetters_TextHasChanged(object sender, System.EventArgs e)
        {
            // The handler does nothing while another handler is rewriting text with previews off,
            // which stops it from re-entering itself.
            if (!ActionEditorPanel.AllowPreview) {return;}
            ActionEditorPanel.AllowPreview = false;

            // Setting Text during the case conversion can move the caret, so the caret position is
            // saved here and put back on both branches.
            int o = (((TextBox)sender).SelectionStart);

            // A direction only applies when both boxes are filled and differ even when case is
            // ignored. Otherwise the direction controls are disabled.
            if (txtInsertLettersFrom.Text.Length > 0 && txtInsertLettersTo.Text.Length > 0 && txtInsertLettersFrom.Text.ToLower() != txtInsertLettersTo.Text.ToLower())
            {
                lblInsertLettersAsc.Enabled = true;
                cboInsertLettersAsc.Enabled = true;

                // A longer From, or one of the same length that sorts after To, counts down. "B" to
                // "A" gives -1, and so does "AB" to "Z"; "Z" to "AB" counts up.
                if ((txtInsertLettersFrom.Text.Length > txtInsertLettersTo.Text.Length) || ((txtInsertLettersFrom.Text.Length == txtInsertLettersTo.Text.Length) && (String.Compare(txtInsertLettersFrom.Text, txtInsertLettersTo.Text) > 0)))
                {
                    cboInsertLettersAsc.Items.Clear();
                    cboInsertLettersAsc.Items.AddRange(new Object[] { "-1 LETTER (Z -> A)", "-1 letter (z -> a)" });

                    // The case choice follows From's first character. For example, "Bc" to "A" is
                    // longer-from, so it counts down, and the upper-case "B" selects "-1 LETTER (Z
                    // -> A)".
                    if (txtInsertLettersFrom.Text.Substring(0, 1) == txtInsertLettersFrom.Text.Substring(0, 1).ToUpper())
                    { cboInsertLettersAsc.SelectedItem = "-1 LETTER (Z -> A)"; }
                    else
                    { cboInsertLettersAsc.SelectedItem = "-1 letter (z -> a)"; }
                }
                else if ((txtInsertLettersFrom.Text.Length < txtInsertLettersTo.Text.Length) || (String.Compare(txtInsertLettersFrom.Text, txtInsertLettersTo.Text) < 0))
                {
                    // This branch is reached when From is shorter, or when it has the same length
                    // and sorts first. For example, "A" to "C" offers the +1 items.
                    cboInsertLettersAsc.Items.Clear();
                    cboInsertLettersAsc.Items.AddRange(new Object[] { "+1 LETTER (A -> Z)", "+1 letter (a -> z)" });

                    if (txtInsertLettersFrom.Text.Substring(0, 1) == txtInsertLettersFrom.Text.Substring(0, 1).ToUpper())
                    { cboInsertLettersAsc.SelectedItem = "+1 LETTER (A -> Z)"; }
                    else
                    { cboInsertLettersAsc.SelectedItem = "+1 letter (a -> z)"; }
                }

                // Previews are turned on first, so the combo handler saves "on", applies the case
                // change with previews off, restores them and then shows a preview.
                ActionEditorPanel.AllowPreview = true;
                cboInsertLettersAsc_SelectedIndexChanged(null, null);

                ((TextBox)sender).SelectionStart = o;
            }
            else
            {
                // The combo handler runs while the combo may still be enabled, so the current case
                // rule can apply once more. The direction controls are disabled only afterwards.
                ActionEditorPanel.AllowPreview = true;
                cboInsertLettersAsc_SelectedIndexChanged(null, null);

                lblInsertLettersAsc.Enabled = false;
                cboInsertLettersAsc.Enabled = false;
                ((TextBox)sender).SelectionStart = o;
            }
        }

        private void cboInsertLettersArea_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            ShowPreview(sender, e);
        }

        private void splInsertLetters_StartingPostionList_Changed(object sender, EventArgs e)
        {
            ShowPreview(sender, e);
        }

        internal override string GetAction()
        {
            string s = BuildStartingCode(splInsertLetters);

            // A starting code that begins "spl*P" or "spl*M" is rejected when its position is zero
            // or less.
            bool incorrectInsert = (s.StartsWith("spl*P") || s.StartsWith("spl*M")) && BuildStartingPos(splInsertLetters) <= 0;

            if (txtInsertLettersFrom.Text.Length == 0 || incorrectInsert)
            {
                lblWarning.Visible = true;
                return null;
            }
            else
            {
                lblWarning.Visible = false;
                StringBuilder buffer = new StringBuilder();

                // Every segment ends with "&%:$". For example, From "a", To "e" and "+1 letter (a
                // -> z)" give "...Fr*a&%:$To*e&%:$Incr*+1&%:$Case*l&%:$".
                buffer.Append("IL&%:$");
                buffer.Append(BuildAreaText(cboInsertLettersArea));
                buffer.Append(s);
                buffer.Append("Fr*" + txtInsertLettersFrom.Text + "&%:$");

                // When To is empty, From is used for both ends.
                if (txtInsertLettersTo.Text.Length == 0)
                { buffer.Append("To*" + txtInsertLettersFrom.Text + "&%:$"); }
                else
                { buffer.Append("To*" + txtInsertLettersTo.Text + "&%:$"); }

                // With no direction selected, Incr is written empty and no Case segment is
                // written.
                if (cboInsertLettersAsc.SelectedItem == null)
                { buffer.Append("Incr*&%:$"); }
                else
                {
                    // The first two characters give the sign and step, "+1" or "-1". Case is "U"
                    // only when the whole item text is upper case.
                    buffer.Append("Incr*" + cboInsertLettersAsc.SelectedItem.ToString().Substring(0, 2) + "&%:$");
                    buffer.Append("Case*" + (cboInsertLettersAsc.SelectedItem.ToString() == cboInsertLettersAsc.SelectedItem.ToString().ToUpper() ? "U" : "l") + "&%:$");
                }

                return buffer.ToString();
            }
        }

        #region Component Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only on an explicit Dispose, not from a
            // finalizer.
            if (disposing)
                if (components != null)
                    components.Dispose();
            base.Dispose(disposing);
        }

        #endregion

        /// <summary>
        /// Builds and wires the child controls. The direction combo starts with all four items
        /// until the text handler narrows it to two. The group's Tag "IL" matches the action
        /// header. Each letter box is limited to 10 characters.
        /// </summary>
        private void InitializeComponent()
        {
            this.grpInsertLetters = new System.Windows.Forms.GroupBox();
            this.lblWarning = new System.Windows.Forms.Label();
            this.txtInsertLettersTo = new LetterTextBox();
            this.label23 = new System.Windows.Forms.Label();
            this.lblInsertLettersAsc = new System.Windows.Forms.Label();
            this.txtInsertLettersFrom = new LetterTextBox();
            this.cboInsertLettersAsc = new System.Windows.Forms.ComboBox();
            this.lblInsertLettersFrom = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.cboInsertLettersArea = new System.Windows.Forms.ComboBox();
            this.splInsertLetters = new StartingPostionList();
            this.grpInsertLetters.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpInsertLetters
            // 
            this.grpInsertLetters.Controls.Add(this.lblWarning);
            this.grpInsertLetters.Controls.Add(this.txtInsertLettersTo);
            this.grpInsertLetters.Controls.Add(this.label23);
            this.grpInsertLetters.Controls.Add(this.lblInsertLettersAsc);
            this.grpInsertLetters.Controls.Add(this.txtInsertLettersFrom);
            this.grpInsertLetters.Controls.Add(this.cboInsertLettersAsc);
            this.grpInsertLetters.Controls.Add(this.lblInsertLettersFrom);
            this.grpInsertLetters.Controls.Add(this.label12);
            this.grpInsertLetters.Controls.Add(this.cboInsertLettersArea);
            this.grpInsertLetters.Controls.Add(this.splInsertLetters);
            this.grpInsertLetters.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpInsertLetters.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpInsertLetters.Location = new System.Drawing.Point(0, 0);
            this.grpInsertLetters.Name = "grpInsertLetters";
            this.grpInsertLetters.Size = new System.Drawing.Size(168, 300);
            this.grpInsertLetters.TabIndex = 3;
            this.grpInsertLetters.TabStop = false;
            this.grpInsertLetters.Tag = "IL";
            this.grpInsertLetters.Text = "Insert Letters";
            // 
            // lblWarning
            // 
            this.lblWarning.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblWarning.ForeColor = System.Drawing.Color.Red;
            this.lblWarning.Location = new System.Drawing.Point(154, 152);
            this.lblWarning.Name = "lblWarning";
            this.lblWarning.Size = new System.Drawing.Size(11, 21);
            this.lblWarning.TabIndex = 15;
            this.lblWarning.Text = "!";
            this.lblWarning.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.lblWarning.Visible = false;
            // 
            // txtInsertLettersTo
            // 
            this.txtInsertLettersTo.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtInsertLettersTo.Location = new System.Drawing.Point(16, 200);
            this.txtInsertLettersTo.MaxLength = 10;
            this.txtInsertLettersTo.Name = "txtInsertLettersTo";
            this.txtInsertLettersTo.Size = new System.Drawing.Size(136, 21);
            this.txtInsertLettersTo.TabIndex = 6;
            this.txtInsertLettersTo.TextHasChanged += new System.EventHandler(this.txtInsertLetters_TextHasChanged);
            // 
            // label23
            // 
            this.label23.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label23.Location = new System.Drawing.Point(16, 184);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(124, 16);
            this.label23.TabIndex = 5;
            this.label23.Text = "&To letter(s)";
            // 
            // lblInsertLettersAsc
            // 
            this.lblInsertLettersAsc.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInsertLettersAsc.Location = new System.Drawing.Point(16, 236);
            this.lblInsertLettersAsc.Name = "lblInsertLettersAsc";
            this.lblInsertLettersAsc.Size = new System.Drawing.Size(124, 16);
            this.lblInsertLettersAsc.TabIndex = 7;
            this.lblInsertLettersAsc.Text = "Changing b&y";
            // 
            // txtInsertLettersFrom
            // 
            this.txtInsertLettersFrom.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtInsertLettersFrom.Location = new System.Drawing.Point(16, 152);
            this.txtInsertLettersFrom.MaxLength = 10;
            this.txtInsertLettersFrom.Name = "txtInsertLettersFrom";
            this.txtInsertLettersFrom.Size = new System.Drawing.Size(136, 21);
            this.txtInsertLettersFrom.TabIndex = 4;
            this.txtInsertLettersFrom.TextHasChanged += new System.EventHandler(this.txtInsertLetters_TextHasChanged);
            // 
            // cboInsertLettersAsc
            // 
            this.cboInsertLettersAsc.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboInsertLettersAsc.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboInsertLettersAsc.Items.AddRange(new object[] {
            "+1 LETTER (A -> Z)",
            "+1 letter (a -> z)",
            "-1 LETTER (Z -> A)",
            "-1 letter (z -> a)"});
            this.cboInsertLettersAsc.Location = new System.Drawing.Point(16, 252);
            this.cboInsertLettersAsc.Name = "cboInsertLettersAsc";
            this.cboInsertLettersAsc.Size = new System.Drawing.Size(136, 21);
            this.cboInsertLettersAsc.TabIndex = 8;
            this.cboInsertLettersAsc.SelectedIndexChanged += new System.EventHandler(this.cboInsertLettersAsc_SelectedIndexChanged);
            // 
            // lblInsertLettersFrom
            // 
            this.lblInsertLettersFrom.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInsertLettersFrom.Location = new System.Drawing.Point(16, 136);
            this.lblInsertLettersFrom.Name = "lblInsertLettersFrom";
            this.lblInsertLettersFrom.Size = new System.Drawing.Size(124, 16);
            this.lblInsertLettersFrom.TabIndex = 3;
            this.lblInsertLettersFrom.Text = "&From letter(s)";
            // 
            // label12
            // 
            this.label12.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label12.Location = new System.Drawing.Point(16, 32);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(128, 16);
            this.label12.TabIndex = 0;
            this.label12.Text = "&Insert into";
            // 
            // cboInsertLettersArea
            // 
            this.cboInsertLettersArea.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboInsertLettersArea.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboInsertLettersArea.Items.AddRange(new object[] {
            "Every name",
            "Every extension",
            "Name and extension"});
            this.cboInsertLettersArea.Location = new System.Drawing.Point(16, 48);
            this.cboInsertLettersArea.Name = "cboInsertLettersArea";
            this.cboInsertLettersArea.Size = new System.Drawing.Size(136, 21);
            this.cboInsertLettersArea.TabIndex = 1;
            this.cboInsertLettersArea.SelectedIndexChanged += new System.EventHandler(this.cboInsertLettersArea_SelectedIndexChanged);
            // 
            // splInsertLetters
            // 
            this.splInsertLetters.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.splInsertLetters.Location = new System.Drawing.Point(16, 84);
            this.splInsertLetters.MaxLength = 3;
            this.splInsertLetters.Name = "splInsertLetters";
            this.splInsertLetters.SelectedText = StartingPostionList.SelectedValue.Start;
            this.splInsertLetters.Size = new System.Drawing.Size(144, 40);
            this.splInsertLetters.StartingPosition = 1;
            this.splInsertLetters.TabIndex = 2;
            this.splInsertLetters.StartingPostionList_Changed += new System.EventHandler(this.splInsertLetters_StartingPostionList_Changed);
            // 
            // InsertLetters
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grpInsertLetters);
            this.Name = "InsertLetters";
            this.grpInsertLetters.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
