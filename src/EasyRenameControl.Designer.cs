using System;
using System.Windows.Forms;
using Zenretro.Common.Controls;

public partial class EasyRenameControl : ActionEditorPanel
{
    private System.ComponentModel.IContainer components;

    #region Component Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        this.grpEasyRename = new System.Windows.Forms.GroupBox();
        this.tblEasyRename = new System.Windows.Forms.TableLayoutPanel();
        this.label18 = new System.Windows.Forms.Label();
        this.numEasyRenameFrom = new NumericTextBox();
        this.lblRangeError = new System.Windows.Forms.Label();
        this.label19 = new System.Windows.Forms.Label();
        this.numEasyRenameTo = new NumericTextBox();
        this.lblEasyRenameFrom = new System.Windows.Forms.Label();
        this.chkEasyRenameCurrent = new System.Windows.Forms.CheckBox();
        this.lblEasyRenameTo = new System.Windows.Forms.Label();
        this.txtEasyRenameFreeForm = new System.Windows.Forms.TextBox();
        this.label21 = new System.Windows.Forms.Label();
        this.toolTip = new System.Windows.Forms.ToolTip(this.components);
        this.grpEasyRename.SuspendLayout();
        this.tblEasyRename.SuspendLayout();
        this.SuspendLayout();
        // 
        // grpEasyRename
        // 
        this.grpEasyRename.Controls.Add(this.tblEasyRename);
        this.grpEasyRename.Dock = System.Windows.Forms.DockStyle.Fill;
        this.grpEasyRename.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.grpEasyRename.Location = new System.Drawing.Point(0, 0);
        this.grpEasyRename.Margin = new System.Windows.Forms.Padding(0);
        this.grpEasyRename.Name = "grpEasyRename";
        this.grpEasyRename.Size = new System.Drawing.Size(168, 300);
        this.grpEasyRename.TabIndex = 11;
        this.grpEasyRename.TabStop = false;
        this.grpEasyRename.Tag = "6";
        this.grpEasyRename.Text = "These settings will replace the name Windows suggests for your item";
        // 
        // tblEasyRename
        // 
        this.tblEasyRename.ColumnCount = 3;
        this.tblEasyRename.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
        this.tblEasyRename.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 19F));
        this.tblEasyRename.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
        this.tblEasyRename.Controls.Add(this.label18, 0, 0);
        this.tblEasyRename.Controls.Add(this.numEasyRenameFrom, 0, 6);
        this.tblEasyRename.Controls.Add(this.lblRangeError, 1, 6);
        this.tblEasyRename.Controls.Add(this.label19, 0, 1);
        this.tblEasyRename.Controls.Add(this.numEasyRenameTo, 2, 6);
        this.tblEasyRename.Controls.Add(this.lblEasyRenameFrom, 0, 5);
        this.tblEasyRename.Controls.Add(this.chkEasyRenameCurrent, 0, 4);
        this.tblEasyRename.Controls.Add(this.lblEasyRenameTo, 2, 5);
        this.tblEasyRename.Controls.Add(this.txtEasyRenameFreeForm, 0, 2);
        this.tblEasyRename.Controls.Add(this.label21, 0, 3);
        this.tblEasyRename.Dock = System.Windows.Forms.DockStyle.Fill;
        this.tblEasyRename.Location = new System.Drawing.Point(3, 17);
        this.tblEasyRename.Name = "tableLayoutPanel7";
        this.tblEasyRename.RowCount = 7;
        this.tblEasyRename.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tblEasyRename.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tblEasyRename.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
        this.tblEasyRename.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tblEasyRename.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tblEasyRename.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tblEasyRename.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tblEasyRename.Size = new System.Drawing.Size(162, 280);
        this.tblEasyRename.TabIndex = 17;
        // 
        // label18
        // 
        this.tblEasyRename.SetColumnSpan(this.label18, 3);
        this.label18.Dock = System.Windows.Forms.DockStyle.Fill;
        this.label18.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
        this.label18.Location = new System.Drawing.Point(3, 0);
        this.label18.Name = "label18";
        this.label18.Size = new System.Drawing.Size(156, 20);
        this.label18.TabIndex = 0;
        this.label18.Text = "Enter new name (wildcards fine!)";
        // 
        // numEasyRenameFrom
        // 
        this.numEasyRenameFrom.AllowDecimal = false;
        this.numEasyRenameFrom.AllowNegative = true;
        this.numEasyRenameFrom.Dock = System.Windows.Forms.DockStyle.Fill;
        this.numEasyRenameFrom.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
        this.numEasyRenameFrom.Location = new System.Drawing.Point(3, 249);
        this.numEasyRenameFrom.MaxTextLength = 18;
        this.numEasyRenameFrom.Name = "numEasyRenameFrom";
        this.numEasyRenameFrom.NumericValue = null;
        this.numEasyRenameFrom.Size = new System.Drawing.Size(65, 28);
        this.numEasyRenameFrom.TabIndex = 6;
        this.numEasyRenameFrom.TextHasChanged += new System.EventHandler(this.numEasyRenameFrom_TextHasChanged);
        // 
        // lblRangeError
        // 
        this.lblRangeError.Dock = System.Windows.Forms.DockStyle.Fill;
        this.lblRangeError.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lblRangeError.ForeColor = System.Drawing.Color.Red;
        this.lblRangeError.Location = new System.Drawing.Point(74, 246);
        this.lblRangeError.Name = "label17";
        this.lblRangeError.Size = new System.Drawing.Size(13, 34);
        this.lblRangeError.TabIndex = 16;
        this.lblRangeError.Text = "!";
        this.lblRangeError.TextAlign = System.Drawing.ContentAlignment.TopCenter;
        this.lblRangeError.Visible = false;
        // 
        // label19
        // 
        this.tblEasyRename.SetColumnSpan(this.label19, 3);
        this.label19.Dock = System.Windows.Forms.DockStyle.Fill;
        this.label19.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
        this.label19.Location = new System.Drawing.Point(3, 20);
        this.label19.Name = "label19";
        this.label19.Size = new System.Drawing.Size(156, 18);
        this.label19.TabIndex = 1;
        this.label19.Text = "Can include leading zeroes such as 001, 002";
        this.label19.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
        // 
        // numEasyRenameTo
        // 
        this.numEasyRenameTo.AllowDecimal = false;
        this.numEasyRenameTo.AllowNegative = true;
        this.numEasyRenameTo.Dock = System.Windows.Forms.DockStyle.Fill;
        this.numEasyRenameTo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
        this.numEasyRenameTo.Location = new System.Drawing.Point(93, 249);
        this.numEasyRenameTo.MaxTextLength = 18;
        this.numEasyRenameTo.Name = "numEasyRenameTo";
        this.numEasyRenameTo.NumericValue = null;
        this.numEasyRenameTo.Size = new System.Drawing.Size(66, 28);
        this.numEasyRenameTo.TabIndex = 8;
        this.numEasyRenameTo.TextHasChanged += new System.EventHandler(this.numEasyRenameTo_TextHasChanged);
        // 
        // lblEasyRenameFrom
        // 
        this.lblEasyRenameFrom.Dock = System.Windows.Forms.DockStyle.Fill;
        this.lblEasyRenameFrom.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
        this.lblEasyRenameFrom.Location = new System.Drawing.Point(3, 219);
        this.lblEasyRenameFrom.Name = "lblEasyRenameFrom";
        this.lblEasyRenameFrom.Size = new System.Drawing.Size(65, 27);
        this.lblEasyRenameFrom.TabIndex = 5;
        this.lblEasyRenameFrom.Text = "FROM:";
        this.lblEasyRenameFrom.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
        // 
        // chkEasyRenameCurrent
        // 
        this.chkEasyRenameCurrent.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
        this.chkEasyRenameCurrent.AutoSize = true;
        this.tblEasyRename.SetColumnSpan(this.chkEasyRenameCurrent, 3);
        this.chkEasyRenameCurrent.Location = new System.Drawing.Point(3, 199);
        this.chkEasyRenameCurrent.Name = "chkEasyRenameCurrent";
        this.chkEasyRenameCurrent.Size = new System.Drawing.Size(156, 17);
        this.chkEasyRenameCurrent.TabIndex = 4;
        this.chkEasyRenameCurrent.Text = "Use names with current #\'s";
        this.toolTip.SetToolTip(this.chkEasyRenameCurrent, "If checked, each item\'s number will not change; only that portion of the name wil" +
                "l be replaced, leaving text before, and text after, intact.");
        this.chkEasyRenameCurrent.UseVisualStyleBackColor = true;
        this.chkEasyRenameCurrent.CheckedChanged += new System.EventHandler(this.chkEasyRenameCurrent_CheckedChanged);
        // 
        // lblEasyRenameTo
        // 
        this.lblEasyRenameTo.Dock = System.Windows.Forms.DockStyle.Fill;
        this.lblEasyRenameTo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
        this.lblEasyRenameTo.Location = new System.Drawing.Point(93, 219);
        this.lblEasyRenameTo.Name = "lblEasyRenameTo";
        this.lblEasyRenameTo.Size = new System.Drawing.Size(66, 27);
        this.lblEasyRenameTo.TabIndex = 7;
        this.lblEasyRenameTo.Text = "TO:";
        this.lblEasyRenameTo.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
        // 
        // txtEasyRenameFreeForm
        // 
        this.tblEasyRename.SetColumnSpan(this.txtEasyRenameFreeForm, 3);
        this.txtEasyRenameFreeForm.Dock = System.Windows.Forms.DockStyle.Fill;
        this.txtEasyRenameFreeForm.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
        this.txtEasyRenameFreeForm.Location = new System.Drawing.Point(3, 41);
        this.txtEasyRenameFreeForm.MaxLength = 200;
        this.txtEasyRenameFreeForm.Multiline = true;
        this.txtEasyRenameFreeForm.Name = "txtEasyRenameFreeForm";
        this.txtEasyRenameFreeForm.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
        this.txtEasyRenameFreeForm.Size = new System.Drawing.Size(156, 133);
        this.txtEasyRenameFreeForm.TabIndex = 2;
        this.txtEasyRenameFreeForm.Text = "Image_";
        this.txtEasyRenameFreeForm.TextChanged += new System.EventHandler(this.txtEasyRenameFreeForm_TextChanged);
        this.txtEasyRenameFreeForm.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtEasyRenameFreeForm_KeyPress);
        // 
        // label21
        // 
        this.tblEasyRename.SetColumnSpan(this.label21, 3);
        this.label21.Dock = System.Windows.Forms.DockStyle.Fill;
        this.label21.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
        this.label21.Location = new System.Drawing.Point(3, 177);
        this.label21.Name = "label21";
        this.label21.Size = new System.Drawing.Size(156, 19);
        this.label21.TabIndex = 3;
        this.label21.Text = "For example, name all invoices \"Invoice_\"";
        // 
        // toolTip
        // 
        this.toolTip.IsBalloon = true;
        // 
        // EasyRenameBehavior
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(this.grpEasyRename);
        this.Name = "EasyRenameBehavior";
        this.grpEasyRename.ResumeLayout(false);
        this.tblEasyRename.ResumeLayout(false);
        this.tblEasyRename.PerformLayout();
        this.ResumeLayout(false);

    }
    internal System.Windows.Forms.GroupBox grpEasyRename;
    internal System.Windows.Forms.Label lblEasyRenameFrom;
    internal NumericTextBox numEasyRenameTo;
    internal NumericTextBox numEasyRenameFrom;
    internal System.Windows.Forms.Label lblEasyRenameTo;
    internal System.Windows.Forms.Label label21;
    internal System.Windows.Forms.Label label19;
    internal System.Windows.Forms.TextBox txtEasyRenameFreeForm;
    internal System.Windows.Forms.Label label18;
    internal System.Windows.Forms.CheckBox chkEasyRenameCurrent;
    private ToolTip toolTip;
    private Label lblRangeError;
    private TableLayoutPanel tblEasyRename;


    #endregion
}
