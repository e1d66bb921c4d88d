/*
 * A settings panel for a delete-text action. A drop-down picks the part of each file name to work
 * on, and a checkbox picks deleting all of the text. When the checkbox is unchecked, a character
 * count and a starting-position picker become active. Each change to these inputs ends in a
 * ShowPreview(null, null) call.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Zenretro.RenameMaestro.GUI.UserControls.Actions
{
    public class DeleteText : ActionControl
    {
        private System.ComponentModel.IContainer components = null;
        internal GroupBox grpTruncateText;
        internal NumericTextBox txtDeleteTextAll;
        internal StartingPostionList splDeleteText;
        internal Label lblTruncateArea;
        internal ComboBox cboDeleteTextArea;
        public CheckBox chkDeleteTextAll;
        internal Label lblDeleteTextAll2;
        internal Label lblDeleteTextAll1;

        public DeleteText() : base()
        {
            InitializeComponent();
        }
        //---------------------LOCAL EVENTS---------------------
        private void cboDeleteTextArea_SelectedIndexChanged(object sender, EventArgs e)
        {
            ShowPreview(null, null);
        }
        /// <summary>
        /// The count and position inputs are enabled only while all-text deletion is off.
        /// splDeleteText.Enabled is that control's own Enabled property, which re-checks its number
        /// box and raises its change event. One toggle can therefore lead to more than one
        /// ShowPreview call.
        /// </summary>
        internal void chkDeleteTextAll_CheckedChanged(object sender, EventArgs e)
        {
            if (chkDeleteTextAll.Checked)
            {
                lblDeleteTextAll1.Enabled = false;
                lblDeleteTextAll2.Enabled = false;
                txtDeleteTextAll.Enabled = false;
                splDeleteText.Enabled = false;
            }
            else
            {
                lblDeleteTextAll1.Enabled = true;
                lblDeleteTextAll2.Enabled = true;
                txtDeleteTextAll.Enabled = true;
                splDeleteText.Enabled = true;
            }
            // This routes through the count handler, so an empty or zero count is reset before the
            // preview runs.
            txtDeleteTextAll_TextHasChanged(sender, e);
        }
        private void txtDeleteTextAll_TextHasChanged(object sender, EventArgs e)
        {
            // An empty or "0" count becomes "1", so the count is never below 1. For example,
            // clearing the box leaves "1".
            if (txtDeleteTextAll.Text.Length == 0 || txtDeleteTextAll.Text == "0")
                txtDeleteTextAll.Text = "1";
            ShowPreview(null, null);
        }

        private void splDeleteText_StartingPostionList_Changed(object sender, EventArgs e)
        {
            ShowPreview(null, null);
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
            this.grpTruncateText = new GroupBox();
            this.txtDeleteTextAll = new NumericTextBox();
            this.lblDeleteTextAll1 = new Label();
            this.chkDeleteTextAll = new CheckBox();
            this.lblDeleteTextAll2 = new Label();
            this.splDeleteText = new StartingPostionList();
            this.lblTruncateArea = new Label();
            this.cboDeleteTextArea = new ComboBox();
            this.grpTruncateText.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpTruncateText
            // 
            this.grpTruncateText.Controls.Add(this.txtDeleteTextAll);
            this.grpTruncateText.Controls.Add(this.lblDeleteTextAll1);
            this.grpTruncateText.Controls.Add(this.chkDeleteTextAll);
            this.grpTruncateText.Controls.Add(this.lblDeleteTextAll2);
            this.grpTruncateText.Controls.Add(this.splDeleteText);
            this.grpTruncateText.Controls.Add(this.lblTruncateArea);
            this.grpTruncateText.Controls.Add(this.cboDeleteTextArea);
            this.grpTruncateText.Dock = DockStyle.Fill;
            this.grpTruncateText.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpTruncateText.Location = new System.Drawing.Point(0, 0);
            this.grpTruncateText.Name = "grpTruncateText";
            this.grpTruncateText.Size = new System.Drawing.Size(168, 300);
            this.grpTruncateText.TabIndex = 5;
            this.grpTruncateText.TabStop = false;
            this.grpTruncateText.Tag = "TT";
            this.grpTruncateText.Text = "Delete Text";
            // 
            // txtDeleteTextAll
            // 
            this.txtDeleteTextAll.AllowDecimal = false;
            this.txtDeleteTextAll.AllowPlusAndMinusSigns = false;
            this.txtDeleteTextAll.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDeleteTextAll.Location = new System.Drawing.Point(52, 239);
            this.txtDeleteTextAll.MaxLength = 3;
            this.txtDeleteTextAll.Name = "txtDeleteTextAll";
            this.txtDeleteTextAll.Number = null;
            this.txtDeleteTextAll.Size = new System.Drawing.Size(36, 21);
            this.txtDeleteTextAll.TabIndex = 5;
            this.txtDeleteTextAll.TextHasChanged += new EventHandler(this.txtDeleteTextAll_TextHasChanged);
            // 
            // lblDeleteTextAll1
            // 
            this.lblDeleteTextAll1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDeleteTextAll1.Location = new System.Drawing.Point(13, 244);
            this.lblDeleteTextAll1.Name = "lblDeleteTextAll1";
            this.lblDeleteTextAll1.Size = new System.Drawing.Size(39, 16);
            this.lblDeleteTextAll1.TabIndex = 4;
            this.lblDeleteTextAll1.Text = "Del&ete";
            // 
            // chkDeleteTextAll
            // 
            this.chkDeleteTextAll.AutoSize = true;
            this.chkDeleteTextAll.Checked = true;
            this.chkDeleteTextAll.CheckState = CheckState.Checked;
            this.chkDeleteTextAll.Location = new System.Drawing.Point(16, 113);
            this.chkDeleteTextAll.Name = "chkDeleteTextAll";
            this.chkDeleteTextAll.Size = new System.Drawing.Size(92, 17);
            this.chkDeleteTextAll.TabIndex = 2;
            this.chkDeleteTextAll.Text = "All of the &text";
            this.chkDeleteTextAll.UseVisualStyleBackColor = true;
            this.chkDeleteTextAll.CheckedChanged += new EventHandler(this.chkDeleteTextAll_CheckedChanged);
            // 
            // lblDeleteTextAll2
            // 
            this.lblDeleteTextAll2.AccessibleRole = AccessibleRole.None;
            this.lblDeleteTextAll2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDeleteTextAll2.Location = new System.Drawing.Point(90, 244);
            this.lblDeleteTextAll2.Name = "lblDeleteTextAll2";
            this.lblDeleteTextAll2.Size = new System.Drawing.Size(64, 16);
            this.lblDeleteTextAll2.TabIndex = 6;
            this.lblDeleteTextAll2.Text = "characters";
            // 
            // splDeleteText
            // 
            this.splDeleteText.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.splDeleteText.Location = new System.Drawing.Point(16, 164);
            this.splDeleteText.MaxLength = 3;
            this.splDeleteText.Name = "splDeleteText";
            this.splDeleteText.SelectedText = null;
            this.splDeleteText.Size = new System.Drawing.Size(144, 40);
            this.splDeleteText.StartingPosition = 1;
            this.splDeleteText.TabIndex = 3;
            this.splDeleteText.StartingPostionList_Changed += new EventHandler(this.splDeleteText_StartingPostionList_Changed);
            // 
            // lblTruncateArea
            // 
            this.lblTruncateArea.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTruncateArea.Location = new System.Drawing.Point(13, 35);
            this.lblTruncateArea.Name = "lblTruncateArea";
            this.lblTruncateArea.Size = new System.Drawing.Size(92, 16);
            this.lblTruncateArea.TabIndex = 0;
            this.lblTruncateArea.Text = "D&elete from";
            // 
            // cboDeleteTextArea
            // 
            this.cboDeleteTextArea.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboDeleteTextArea.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboDeleteTextArea.Items.AddRange(new object[] {
            "Every name",
            "Every extension",
            "Name and extension"});
            this.cboDeleteTextArea.Location = new System.Drawing.Point(16, 51);
            this.cboDeleteTextArea.Name = "cboDeleteTextArea";
            this.cboDeleteTextArea.Size = new System.Drawing.Size(136, 21);
            this.cboDeleteTextArea.TabIndex = 1;
            this.cboDeleteTextArea.SelectedIndexChanged += new EventHandler(this.cboDeleteTextArea_SelectedIndexChanged);
            // 
            // DeleteText
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.grpTruncateText);
            this.Name = "DeleteText";
            this.grpTruncateText.ResumeLayout(false);
            this.grpTruncateText.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
