/*
 * Asks what to add for a folder. It shows the folder name and five option labels, each paired with
 * a button. A button click stores its number, 1 to 5, in Tag and closes the form; Cancel, or
 * Escape through the KeyUp handler, stores 0 instead. The chosen number is left in Tag as an int
 * after the form closes. chkAlwaysAnswer is internal, so code in the same assembly can read it.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Zenretro.Common.FileSystemLogic;

namespace Zenretro.RenameMaestro.GUI {
 public class RecursiveFolderForm : Zenretro.RenameMaestro.GUI.BaseForm {
  #region Method

  #region Win Form Designer Code

  private System.ComponentModel.IContainer components;

  protected override void Dispose(bool disposing) {
   if (disposing && components != null) {
    components.Dispose();
   }
   base.Dispose(disposing);
  }


  /// <summary>
  /// The option label texts set here are replaced in the constructor.
  /// </summary>
  private void InitializeComponent() {
   System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Zenretro.RenameMaestro.GUI.RecursiveFolderForm));
   this.label1 = new System.Windows.Forms.Label();
   this.lblFolderName = new System.Windows.Forms.Label();
   this.lblOption1 = new System.Windows.Forms.Label();
   this.lblOption2 = new System.Windows.Forms.Label();
   this.lblOption3 = new System.Windows.Forms.Label();
   this.lblOption4 = new System.Windows.Forms.Label();
   this.lblOption5 = new System.Windows.Forms.Label();
   this.btnFolderContents3 = new System.Windows.Forms.Button();
   this.btnFolderContents4 = new System.Windows.Forms.Button();
   this.chkAlwaysAnswer = new System.Windows.Forms.CheckBox();
   this.label7 = new System.Windows.Forms.Label();
   this.btnCancel = new System.Windows.Forms.Button();
   this.btnFolderContents5 = new System.Windows.Forms.Button();
   this.btnFolderContents2 = new System.Windows.Forms.Button();
   this.pictureBox1 = new System.Windows.Forms.PictureBox();
   this.btnFolderContents1 = new System.Windows.Forms.Button();
   ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
   this.SuspendLayout();
   //
   //label1
   //
   this.label1.AutoSize = true;
   this.label1.Location = new System.Drawing.Point(120, 19);
   this.label1.Name = "label1";
   this.label1.Size = new System.Drawing.Size(307, 78);
   this.label1.TabIndex = 0;
   this.label1.Text = "You are adding the folder below to RenameMaestro.\r\n\r\n\r\n\r\n\r\nWould you like to add all of the files contained within it as well?";
   //
   //lblFolderName
   //
   this.lblFolderName.AutoSize = true;
   this.lblFolderName.Location = new System.Drawing.Point(136, 45);
   this.lblFolderName.Name = "lblFolderName";
   this.lblFolderName.Size = new System.Drawing.Size(35, 13);
   this.lblFolderName.TabIndex = 1;
   this.lblFolderName.Text = "label2";
   //
   //lblOption1
   //
   this.lblOption1.AutoSize = true;
   this.lblOption1.Location = new System.Drawing.Point(19, 121);
   this.lblOption1.Name = "lblOption1";
   this.lblOption1.Size = new System.Drawing.Size(31, 13);
   this.lblOption1.TabIndex = 2;
   this.lblOption1.Text = "2345";
   //
   //lblOption2
   //
   this.lblOption2.AutoSize = true;
   this.lblOption2.Location = new System.Drawing.Point(19, 152);
   this.lblOption2.Name = "lblOption2";
   this.lblOption2.Size = new System.Drawing.Size(31, 13);
   this.lblOption2.TabIndex = 4;
   this.lblOption2.Text = "1234";
   //
   //lblOption3
   //
   this.lblOption3.AutoSize = true;
   this.lblOption3.Location = new System.Drawing.Point(19, 183);
   this.lblOption3.Name = "lblOption3";
   this.lblOption3.Size = new System.Drawing.Size(31, 13);
   this.lblOption3.TabIndex = 6;
   this.lblOption3.Text = "1234";
   //
   //lblOption4
   //
   this.lblOption4.AutoSize = true;
   this.lblOption4.Location = new System.Drawing.Point(19, 214);
   this.lblOption4.Name = "lblOption4";
   this.lblOption4.Size = new System.Drawing.Size(31, 13);
   this.lblOption4.TabIndex = 8;
   this.lblOption4.Text = "2345";
   //
   //lblOption5
   //
   this.lblOption5.AutoSize = true;
   this.lblOption5.Location = new System.Drawing.Point(19, 245);
   this.lblOption5.Name = "lblOption5";
   this.lblOption5.Size = new System.Drawing.Size(55, 13);
   this.lblOption5.TabIndex = 10;
   this.lblOption5.Text = "23452345";
   //
   //btnFolderContents3
   //
   this.btnFolderContents3.Image = global::Zenretro.RenameMaestro.GUI.Properties.Resources.FolderAdd;
   this.btnFolderContents3.Location = new System.Drawing.Point(352, 177);
   this.btnFolderContents3.Name = "btnFolderContents3";
   this.btnFolderContents3.Size = new System.Drawing.Size(75, 25);
   this.btnFolderContents3.TabIndex = 7;
   this.btnFolderContents3.UseVisualStyleBackColor = true;
   this.btnFolderContents3.Click += new System.EventHandler(this.btnFolderContents3_Click);
   //
   //btnFolderContents4
   //
   this.btnFolderContents4.Image = global::Zenretro.RenameMaestro.GUI.Properties.Resources.WindowAdd;
   this.btnFolderContents4.Location = new System.Drawing.Point(352, 208);
   this.btnFolderContents4.Name = "btnFolderContents4";
   this.btnFolderContents4.Size = new System.Drawing.Size(75, 25);
   this.btnFolderContents4.TabIndex = 9;
   this.btnFolderContents4.UseVisualStyleBackColor = true;
   this.btnFolderContents4.Click += new System.EventHandler(this.btnFolderContents4_Click);
   //
   //chkAlwaysAnswer
   //
   this.chkAlwaysAnswer.AutoSize = true;
   this.chkAlwaysAnswer.Location = new System.Drawing.Point(26, 272);
   this.chkAlwaysAnswer.Name = "chkAlwaysAnswer";
   this.chkAlwaysAnswer.Size = new System.Drawing.Size(401, 17);
   this.chkAlwaysAnswer.TabIndex = 12;
   this.chkAlwaysAnswer.Text = "Always do this from now on (this can be changed later via the Options button)";
   this.chkAlwaysAnswer.UseVisualStyleBackColor = true;
   //
   //label7
   //
   this.label7.AutoSize = true;
   this.label7.Location = new System.Drawing.Point(19, 318);
   this.label7.Name = "label7";
   this.label7.Size = new System.Drawing.Size(214, 13);
   this.label7.TabIndex = 13;
   this.label7.Text = "I\'ve changed my mind, don\'t add this folder";
   //
   //btnCancel
   //
   this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
   this.btnCancel.Image = global::Zenretro.RenameMaestro.GUI.Properties.Resources.Close;
   this.btnCancel.Location = new System.Drawing.Point(352, 312);
   this.btnCancel.Name = "btnCancel";
   this.btnCancel.Size = new System.Drawing.Size(75, 25);
   this.btnCancel.TabIndex = 14;
   this.btnCancel.UseVisualStyleBackColor = true;
   this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
   //
   //btnFolderContents5
   //
   this.btnFolderContents5.Image = global::Zenretro.RenameMaestro.GUI.Properties.Resources.GlobeFind;
   this.btnFolderContents5.Location = new System.Drawing.Point(352, 239);
   this.btnFolderContents5.Name = "btnFolderContents5";
   this.btnFolderContents5.Size = new System.Drawing.Size(75, 25);
   this.btnFolderContents5.TabIndex = 11;
   this.btnFolderContents5.UseVisualStyleBackColor = true;
   this.btnFolderContents5.Click += new System.EventHandler(this.btnFolderContents5_Click);
   //
   //btnFolderContents2
   //
   this.btnFolderContents2.Image = global::Zenretro.RenameMaestro.GUI.Properties.Resources.DocumentAdd;
   this.btnFolderContents2.Location = new System.Drawing.Point(352, 146);
   this.btnFolderContents2.Name = "btnFolderContents2";
   this.btnFolderContents2.Size = new System.Drawing.Size(75, 25);
   this.btnFolderContents2.TabIndex = 5;
   this.btnFolderContents2.UseVisualStyleBackColor = true;
   this.btnFolderContents2.Click += new System.EventHandler(this.btnFolderContents2_Click);
   //
   //pictureBox1
   //
   this.pictureBox1.Location = new System.Drawing.Point(22, 22);
   this.pictureBox1.Name = "pictureBox1";
   this.pictureBox1.Size = new System.Drawing.Size(72, 72);
   this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
   this.pictureBox1.TabIndex = 8;
   this.pictureBox1.TabStop = false;
   //
   //btnFolderContents1
   //
   this.btnFolderContents1.Image = global::Zenretro.RenameMaestro.GUI.Properties.Resources.Folder;
   this.btnFolderContents1.Location = new System.Drawing.Point(352, 115);
   this.btnFolderContents1.Name = "btnFolderContents1";
   this.btnFolderContents1.Size = new System.Drawing.Size(75, 25);
   this.btnFolderContents1.TabIndex = 3;
   this.btnFolderContents1.UseVisualStyleBackColor = true;
   this.btnFolderContents1.Click += new System.EventHandler(this.btnFolderContents1_Click);
   //
   //RecursiveFolderForm
   //
   this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
   this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
   this.CancelButton = this.btnCancel;
   this.ClientSize = new System.Drawing.Size(454, 357);
   this.Controls.Add(this.label7);
   this.Controls.Add(this.btnCancel);
   this.Controls.Add(this.chkAlwaysAnswer);
   this.Controls.Add(this.btnFolderContents5);
   this.Controls.Add(this.btnFolderContents4);
   this.Controls.Add(this.btnFolderContents3);
   this.Controls.Add(this.btnFolderContents2);
   this.Controls.Add(this.pictureBox1);
   this.Controls.Add(this.lblOption5);
   this.Controls.Add(this.lblOption4);
   this.Controls.Add(this.lblOption3);
   this.Controls.Add(this.lblOption2);
   this.Controls.Add(this.lblOption1);
   this.Controls.Add(this.btnFolderContents1);
   this.Controls.Add(this.lblFolderName);
   this.Controls.Add(this.label1);
   this.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
   this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
   this.MaximizeBox = false;
   this.MinimizeBox = false;
   this.Name = "RecursiveFolderForm";
   this.ShowIcon = false;
   this.ShowInTaskbar = false;
   this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
   this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
   this.Text = "Folder Addition Question";
   this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.RecursiveFolderForm_KeyUp);
   ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
   this.ResumeLayout(false);
   this.PerformLayout();
  }


  private System.Windows.Forms.Label label1;
  private System.Windows.Forms.Label lblFolderName;
  private System.Windows.Forms.Button btnFolderContents1;
  private System.Windows.Forms.Label lblOption1;
  private System.Windows.Forms.Label lblOption2;
  private System.Windows.Forms.Label lblOption3;
  private System.Windows.Forms.Label lblOption4;
  private System.Windows.Forms.Label lblOption5;
  private System.Windows.Forms.PictureBox pictureBox1;
  private System.Windows.Forms.Button btnFolderContents2;
  private System.Windows.Forms.Button btnFolderContents3;
  private System.Windows.Forms.Button btnFolderContents4;
  private System.Windows.Forms.Button btnFolderContents5;
  private System.Windows.Forms.Label label7;
  private System.Windows.Forms.Button btnCancel;
  internal System.Windows.Forms.CheckBox chkAlwaysAnswer;
  #endregion

  #region Public Methods

  public RecursiveFolderForm()
  {
   this.InitializeComponent();
   // Entries 1 to 5 fill the labels, so label n sits beside the button that stores n in Tag.
   this.lblOption1.Text = Utility.RecurseFolderOptions[1];
   this.lblOption2.Text = Utility.RecurseFolderOptions[2];
   this.lblOption3.Text = Utility.RecurseFolderOptions[3];
   this.lblOption4.Text = Utility.RecurseFolderOptions[4];
   this.lblOption5.Text = Utility.RecurseFolderOptions[5];
  }


  /// <summary>
  /// Chains to the parameterless constructor, so the option labels are filled before the folder
  /// name is shown.
  /// </summary>
  public RecursiveFolderForm(string folderName) : this() {
   this.lblFolderName.Text = folderName;
  }

  #endregion

  #region Event Handling

  private void RecursiveFolderForm_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e) {
   if (e.KeyCode == Keys.Escape) {
    // Goes through the cancel handler, so Escape also leaves 0 in Tag.
    this.btnCancel_Click(null, null);
   }
  }
  private void btnCancel_Click(object sender, System.EventArgs e) {
   // 0 matches the "don't add this folder" choice next to this button.
   this.Tag = 0;
   this.Close();
  }


  private void btnFolderContents5_Click(object sender, System.EventArgs e) {
   // Tag is set before Close, so the number is already in place when the form closes.
   this.Tag = 5;
   this.Close();
  }


  private void btnFolderContents4_Click(object sender, System.EventArgs e) {
   this.Tag = 4;
   this.Close();
  }


  private void btnFolderContents3_Click(object sender, System.EventArgs e) {
   this.Tag = 3;
   this.Close();
  }


  private void btnFolderContents2_Click(object sender, System.EventArgs e) {
   this.Tag = 2;
   this.Close();
  }


  private void btnFolderContents1_Click(object sender, System.EventArgs e) {
   this.Tag = 1;
   this.Close();
  }

  #endregion
  #endregion

 }
}
