using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


namespace Zenretro.RenameMaestro.GUI.UserControls.Actions
{
    /// <summary>
    /// Action control for the "IF" action, matching the group box Tag, with an insert area, a
    /// starting position and a list of file details. Changing the area or the starting position
    /// refreshes the preview.
    /// </summary>
    public class InsertFileInformation : ActionControl
    {
		//UserControl overrides dispose to clean up the component list.
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		//Required by the Windows Form Designer
        private System.ComponentModel.IContainer components;

		internal System.Windows.Forms.GroupBox grpInsertFileInformation;
		internal System.Windows.Forms.ListBox lstInsertFileInfoList;
		internal StartingPostionList splInsertFileInfo;
		internal System.Windows.Forms.Label label15;
		internal System.Windows.Forms.ComboBox cboInsertFileInfoArea;


		//NOTE: The following procedure is required by the Windows Form Designer
		//It can be modified using the Windows Form Designer.  
		//Do not modify it using the code editor.

		private void InitializeComponent()
		{

            this.grpInsertFileInformation = new System.Windows.Forms.GroupBox();
            this.lstInsertFileInfoList = new System.Windows.Forms.ListBox();
            this.splInsertFileInfo = new StartingPostionList();
            this.label15 = new System.Windows.Forms.Label();
            this.cboInsertFileInfoArea = new System.Windows.Forms.ComboBox();

			this.grpInsertFileInformation.SuspendLayout();
			this.SuspendLayout();

			this.grpInsertFileInformation.Controls.Add(lstInsertFileInfoList);
			this.grpInsertFileInformation.Controls.Add(splInsertFileInfo);
            this.grpInsertFileInformation.Controls.Add(label15);
            this.grpInsertFileInformation.Controls.Add(cboInsertFileInfoArea);
            this.grpInsertFileInformation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpInsertFileInformation.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
            this.grpInsertFileInformation.Location = new System.Drawing.Point(0, 0);
            this.grpInsertFileInformation.Name = "grpInsertFileInformation";
            this.grpInsertFileInformation.Size = new System.Drawing.Size(168, 300);
            this.grpInsertFileInformation.TabIndex = 10;
            this.grpInsertFileInformation.TabStop = false;
            this.grpInsertFileInformation.Tag = "IF";
            this.grpInsertFileInformation.Text = "Insert File Information";

			//
			//lstInsertFileInfoList
			//
			this.lstInsertFileInfoList.Anchor = AnchorStyles.None;
			this.lstInsertFileInfoList.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, Convert.ToByte(0));
			this.lstInsertFileInfoList.Items.AddRange(new Object[] {
			"Parent folder name",
			"Grandparent folder name",
			"File extension",
			"Created date/time",
			"Modified date/time",
			"Last accessed date/time",
			"File or folder attributes",
			"File size (Bits)",
			"File size (Bytes)",
			"File size (Kilobytes)",
			"File size (Megabytes)"});
			this.lstInsertFileInfoList.Location = new System.Drawing.Point(16, 146);
			this.lstInsertFileInfoList.Name = "lstInsertFileInfoList";
			this.lstInsertFileInfoList.Size = new System.Drawing.Size(136, 147);
			this.lstInsertFileInfoList.TabIndex = 3;
			//
			//splInsertFileInfo
			//
			this.splInsertFileInfo.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
			this.splInsertFileInfo.Location = new System.Drawing.Point(16, 80);
			this.splInsertFileInfo.MaxLength = 3;
			this.splInsertFileInfo.Name = "splInsertFileInfo";
			this.splInsertFileInfo.SelectedText = null;
			this.splInsertFileInfo.Size = new System.Drawing.Size(144, 40);
			this.splInsertFileInfo.StartingPosition = 1;
			this.splInsertFileInfo.TabIndex = 2;
			this.splInsertFileInfo.StartingPostionList_Changed += splInsertFileInfo_StartingPostionList_Changed;
			//
			//Label15
			//
			this.label15.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
			this.label15.Location = new System.Drawing.Point(16, 28);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(128, 16);
			this.label15.TabIndex = 0;
			this.label15.Text = "&Insert into";
			//
			//cboInsertFileInfoArea
			//
			this.cboInsertFileInfoArea.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboInsertFileInfoArea.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
			this.cboInsertFileInfoArea.Items.AddRange(new Object[] {
			"Every name",
			"Every extension",
			"Name and extension"});
			this.cboInsertFileInfoArea.Location = new System.Drawing.Point(16, 44);
			this.cboInsertFileInfoArea.Name = "cboInsertFileInfoArea";
			this.cboInsertFileInfoArea.Size = new System.Drawing.Size(136, 21);
			this.cboInsertFileInfoArea.TabIndex = 1;
			this.cboInsertFileInfoArea.SelectedIndexChanged += cboInsertFileInfoArea_SelectedIndexChanged;
			//
			//InsertFileInformation
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6.0F, 13.0F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Controls.Add(this.grpInsertFileInformation);
			this.Name = "InsertFileInformation";
			this.grpInsertFileInformation.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		public InsertFileInformation()
		{

			//This call is required by the Windows Form Designer.
			InitializeComponent();

		}

		private void cboInsertFileInfoArea_SelectedIndexChanged(System.Object sender, System.EventArgs e)
		{
            ShowPreview(sender, e);
		}

		private void splInsertFileInfo_StartingPostionList_Changed(System.Object sender, System.EventArgs e)
		{

            ShowPreview(sender, e);

		}


	}

}
