using System;


using System.ComponentModel;


using System.Drawing;

using System.Resources;

using System.Windows.Forms;




 public partial class ChangeCaseControl : ActionEditorPanel
  {
    private System.ComponentModel.IContainer components;

    protected override void Dispose(bool disposing)
    {
     if (disposing && components != null)
     {
       components.Dispose();
     }
     base.Dispose(disposing);
    }


    internal System.Windows.Forms.GroupBox grpChangeCase;
    internal NumericTextBox txtChangeCaseAll;
    internal System.Windows.Forms.Label lblChangeCaseAll2;
    internal StartingPositionPicker splChangeCase;
    internal System.Windows.Forms.ComboBox cboChangeCaseOptions;
    internal System.Windows.Forms.Label label3;
    internal System.Windows.Forms.Label label11;
    internal System.Windows.Forms.ComboBox cboChangeCaseArea;
    public System.Windows.Forms.CheckBox chkChangeCaseAll;
    internal System.Windows.Forms.Label lblChangeCaseAll1;

    private void InitializeComponent()
    {
     this.grpChangeCase = new System.Windows.Forms.GroupBox();
     this.chkChangeCaseAll = new System.Windows.Forms.CheckBox();
     this.txtChangeCaseAll = new NumericTextBox();
     this.lblChangeCaseAll2 = new System.Windows.Forms.Label();
     this.splChangeCase = new StartingPositionPicker();
     this.cboChangeCaseOptions = new System.Windows.Forms.ComboBox();
     this.label3 = new System.Windows.Forms.Label();
     this.label11 = new System.Windows.Forms.Label();
     this.cboChangeCaseArea = new System.Windows.Forms.ComboBox();
     this.lblChangeCaseAll1 = new System.Windows.Forms.Label();
     this.grpChangeCase.SuspendLayout();
     this.SuspendLayout();
     //
     //grpChangeCase
     //
     this.grpChangeCase.Controls.Add(this.chkChangeCaseAll);
     this.grpChangeCase.Controls.Add(this.txtChangeCaseAll);
     this.grpChangeCase.Controls.Add(this.lblChangeCaseAll2);
     this.grpChangeCase.Controls.Add(this.splChangeCase);
     this.grpChangeCase.Controls.Add(this.cboChangeCaseOptions);
     this.grpChangeCase.Controls.Add(this.label3);
     this.grpChangeCase.Controls.Add(this.label11);
     this.grpChangeCase.Controls.Add(this.cboChangeCaseArea);
     this.grpChangeCase.Controls.Add(this.lblChangeCaseAll1);
     this.grpChangeCase.Dock = System.Windows.Forms.DockStyle.Fill;
     this.grpChangeCase.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
     this.grpChangeCase.Location = new System.Drawing.Point(0, 0);
     this.grpChangeCase.Name = "grpChangeCase";
     this.grpChangeCase.Size = new System.Drawing.Size(168, 300);
     this.grpChangeCase.TabIndex = 2;
     this.grpChangeCase.TabStop = false;
     this.grpChangeCase.Tag = "CC";
     this.grpChangeCase.Text = "Change Case";
     //
     //chkChangeCaseAll
     //
     this.chkChangeCaseAll.AutoSize = true;
     this.chkChangeCaseAll.Checked = true;
     this.chkChangeCaseAll.CheckState = System.Windows.Forms.CheckState.Checked;
     this.chkChangeCaseAll.Location = new System.Drawing.Point(16, 98);
     this.chkChangeCaseAll.Name = "chkChangeCaseAll";
     this.chkChangeCaseAll.Size = new System.Drawing.Size(92, 17);
     this.chkChangeCaseAll.TabIndex = 2;
     this.chkChangeCaseAll.Text = "All of the &text";
     this.chkChangeCaseAll.UseVisualStyleBackColor = true;
     this.chkChangeCaseAll.CheckedChanged += new System.EventHandler(this.chkChangeCaseAll_CheckedChanged);
     //
     //txtChangeCaseAll
     //
     this.txtChangeCaseAll.AllowDecimal = false;
     this.txtChangeCaseAll.AllowNegative = false;
     this.txtChangeCaseAll.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
     this.txtChangeCaseAll.Location = new System.Drawing.Point(56, 192);
     this.txtChangeCaseAll.MaxTextLength = 3;
     this.txtChangeCaseAll.Name = "txtChangeCaseAll";
     this.txtChangeCaseAll.NumericValue = null;
     this.txtChangeCaseAll.Size = new System.Drawing.Size(36, 21);
     this.txtChangeCaseAll.TabIndex = 5;
     this.txtChangeCaseAll.TextHasChanged += new System.EventHandler(this.txtChangeCaseAll_TextHasChanged);
     //
     //lblChangeCaseAll2
     //
     this.lblChangeCaseAll2.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
     this.lblChangeCaseAll2.Location = new System.Drawing.Point(94, 197);
     this.lblChangeCaseAll2.Name = "lblChangeCaseAll2";
     this.lblChangeCaseAll2.Size = new System.Drawing.Size(58, 16);
     this.lblChangeCaseAll2.TabIndex = 6;
     this.lblChangeCaseAll2.Text = "characters";
     //
     //splChangeCase
     //
     this.splChangeCase.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
     this.splChangeCase.Location = new System.Drawing.Point(16, 131);
     this.splChangeCase.DigitCount = 3;
     this.splChangeCase.Name = "splChangeCase";
     this.splChangeCase.SelectedPosition = StartingPositionPicker.StartingPosition.Start;
     this.splChangeCase.Size = new System.Drawing.Size(144, 40);
     this.splChangeCase.TabIndex = 3;
     this.splChangeCase.StartingPostionList_Changed += new System.EventHandler(this.splChangeCase_StartingPostionList_Changed);
     //
     //cboChangeCaseOptions
     //
     this.cboChangeCaseOptions.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
     this.cboChangeCaseOptions.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
     this.cboChangeCaseOptions.Items.AddRange(new object[] {"UPPER CASE", "lower case", "First Letters Case", "Sentence case", "iNVeRTEd CaSe"});
     this.cboChangeCaseOptions.Location = new System.Drawing.Point(16, 251);
     this.cboChangeCaseOptions.Name = "cboChangeCaseOptions";
     this.cboChangeCaseOptions.Size = new System.Drawing.Size(128, 21);
     this.cboChangeCaseOptions.TabIndex = 8;
     this.cboChangeCaseOptions.SelectedIndexChanged += new System.EventHandler(this.cboChangeCaseOptions_SelectedIndexChanged);
     //
     //label3
     //
     this.label3.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
     this.label3.Location = new System.Drawing.Point(16, 235);
     this.label3.Name = "label3";
     this.label3.Size = new System.Drawing.Size(124, 16);
     this.label3.TabIndex = 7;
     this.label3.Text = "Cha&nge the case to";
     //
     //label11
     //
     this.label11.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
     this.label11.Location = new System.Drawing.Point(16, 38);
     this.label11.Name = "label11";
     this.label11.Size = new System.Drawing.Size(128, 16);
     this.label11.TabIndex = 0;
     this.label11.Text = "Change &in";
     //
     //cboChangeCaseArea
     //
     this.cboChangeCaseArea.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
     this.cboChangeCaseArea.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
     this.cboChangeCaseArea.Items.AddRange(new object[] {"Every name", "Every extension", "Name and extension"});
     this.cboChangeCaseArea.Location = new System.Drawing.Point(16, 54);
     this.cboChangeCaseArea.Name = "cboChangeCaseArea";
     this.cboChangeCaseArea.Size = new System.Drawing.Size(136, 21);
     this.cboChangeCaseArea.TabIndex = 1;
     this.cboChangeCaseArea.SelectedIndexChanged += new System.EventHandler(this.cboChangeCaseArea_SelectedIndexChanged);
     //
     //lblChangeCaseAll1
     //
     this.lblChangeCaseAll1.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
     this.lblChangeCaseAll1.Location = new System.Drawing.Point(13, 197);
     this.lblChangeCaseAll1.Name = "lblChangeCaseAll1";
     this.lblChangeCaseAll1.Size = new System.Drawing.Size(48, 16);
     this.lblChangeCaseAll1.TabIndex = 4;
     this.lblChangeCaseAll1.Text = "Chan&ge";
     //
     //ChangeCase
     //
     this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
     this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
     this.Controls.Add(this.grpChangeCase);
     this.Name = "ChangeCaseControl";
     this.grpChangeCase.ResumeLayout(false);
     this.grpChangeCase.PerformLayout();
     this.ResumeLayout(false);

    }

  }


