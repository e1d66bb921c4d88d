using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Zenretro.RenameMaestro.GUI.UserControls.Actions
{
	/// <summary>
	/// Each stamp has a checkbox and two pickers, one for the date and one for the time.
	/// </summary>
	public class ChangeTimeStamps : ActionControl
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

		internal System.Windows.Forms.GroupBox grpChangeTimestamps;
		internal System.Windows.Forms.DateTimePicker datTimestampAccessedTime;
		internal System.Windows.Forms.DateTimePicker datTimestampModifiedTime;
		internal System.Windows.Forms.DateTimePicker datTimestampCreatedTime;
		internal System.Windows.Forms.CheckBox chkTimestampAccessed;
		internal System.Windows.Forms.DateTimePicker datTimestampAccessedDate;
		internal System.Windows.Forms.CheckBox chkTimestampModified;
		internal System.Windows.Forms.CheckBox chkTimestampCreated;
		internal System.Windows.Forms.DateTimePicker datTimestampModifiedDate;
		internal System.Windows.Forms.DateTimePicker datTimestampCreatedDate;

		//NOTE: The following procedure is required by the Windows Form Designer
		//It can be modified using the Windows Form Designer.  
		//Do not modify it using the code editor.

		private void InitializeComponent()
		{
			this.grpChangeTimestamps = new GroupBox();
			this.datTimestampAccessedTime = new DateTimePicker();
			this.datTimestampModifiedTime = new DateTimePicker();
			this.datTimestampCreatedTime = new DateTimePicker();
			this.chkTimestampAccessed = new CheckBox();
			this.datTimestampAccessedDate = new DateTimePicker();
			this.chkTimestampModified = new CheckBox();
			this.chkTimestampCreated = new CheckBox();
			this.datTimestampModifiedDate = new DateTimePicker();
			this.datTimestampCreatedDate = new DateTimePicker();

			this.grpChangeTimestamps.SuspendLayout();
			this.SuspendLayout();

			this.grpChangeTimestamps.Controls.Add(this.datTimestampAccessedTime);
			this.grpChangeTimestamps.Controls.Add(this.datTimestampModifiedTime);
			this.grpChangeTimestamps.Controls.Add(this.datTimestampCreatedTime);
			this.grpChangeTimestamps.Controls.Add(this.chkTimestampAccessed);
			this.grpChangeTimestamps.Controls.Add(this.datTimestampAccessedDate);
			this.grpChangeTimestamps.Controls.Add(this.chkTimestampModified);
			this.grpChangeTimestamps.Controls.Add(this.chkTimestampCreated);
			this.grpChangeTimestamps.Controls.Add(this.datTimestampModifiedDate);
			this.grpChangeTimestamps.Controls.Add(this.datTimestampCreatedDate);
			this.grpChangeTimestamps.Dock = System.Windows.Forms.DockStyle.Fill;
			this.grpChangeTimestamps.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
			this.grpChangeTimestamps.Location = new System.Drawing.Point(0, 0);
			this.grpChangeTimestamps.Name = "grpChangeTimestamps";
			this.grpChangeTimestamps.Size = new System.Drawing.Size(168, 300);
			this.grpChangeTimestamps.TabIndex = 6;
			this.grpChangeTimestamps.TabStop = false;
			this.grpChangeTimestamps.Tag = "CT";
			this.grpChangeTimestamps.Text = "Change Timestamps";

			//
			//datTimestampAccessedTime
			//
			this.datTimestampAccessedTime.CustomFormat = "HH:mm:ss";
			this.datTimestampAccessedTime.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
			this.datTimestampAccessedTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.datTimestampAccessedTime.Location = new System.Drawing.Point(89, 232);
			this.datTimestampAccessedTime.Name = "datTimestampAccessedTime";
			this.datTimestampAccessedTime.ShowUpDown = true;
			this.datTimestampAccessedTime.Size = new System.Drawing.Size(73, 21);
			this.datTimestampAccessedTime.TabIndex = 8;
			//
			//datTimestampModifiedTime
			//
			this.datTimestampModifiedTime.CustomFormat = "HH:mm:ss";
			this.datTimestampModifiedTime.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
			this.datTimestampModifiedTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.datTimestampModifiedTime.Location = new System.Drawing.Point(89, 152);
			this.datTimestampModifiedTime.Name = "datTimestampModifiedTime";
			this.datTimestampModifiedTime.ShowUpDown = true;
			this.datTimestampModifiedTime.Size = new System.Drawing.Size(73, 21);
			this.datTimestampModifiedTime.TabIndex = 5;
			//
			//datTimestampCreatedTime
			//
			this.datTimestampCreatedTime.CustomFormat = "HH:mm:ss";
			this.datTimestampCreatedTime.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
			this.datTimestampCreatedTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.datTimestampCreatedTime.Location = new System.Drawing.Point(89, 72);
			this.datTimestampCreatedTime.Name = "datTimestampCreatedTime";
			this.datTimestampCreatedTime.ShowUpDown = true;
			this.datTimestampCreatedTime.Size = new System.Drawing.Size(73, 21);
			this.datTimestampCreatedTime.TabIndex = 2;
			//
			//chkTimestampAccessed
			//
			this.chkTimestampAccessed.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
			this.chkTimestampAccessed.Location = new System.Drawing.Point(7, 209);
			this.chkTimestampAccessed.Name = "chkTimestampAccessed";
			this.chkTimestampAccessed.Size = new System.Drawing.Size(144, 20);
			this.chkTimestampAccessed.TabIndex = 6;
			this.chkTimestampAccessed.Text = "S&et accessed stamps to";
			this.chkTimestampAccessed.CheckedChanged += new System.EventHandler(this.chkTimestampAccessed_CheckedChanged);
			//
			//datTimestampAccessedDate
			//
			this.datTimestampAccessedDate.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
			this.datTimestampAccessedDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.datTimestampAccessedDate.Location = new System.Drawing.Point(7, 232);
			this.datTimestampAccessedDate.Name = "datTimestampAccessedDate";
			this.datTimestampAccessedDate.Size = new System.Drawing.Size(82, 21);
			this.datTimestampAccessedDate.TabIndex = 7;
			//
			//chkTimestampModified
			//
			this.chkTimestampModified.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
			this.chkTimestampModified.Location = new System.Drawing.Point(7, 129);
			this.chkTimestampModified.Name = "chkTimestampModified";
			this.chkTimestampModified.Size = new System.Drawing.Size(140, 20);
			this.chkTimestampModified.TabIndex = 3;
			this.chkTimestampModified.Text = "Set m&odified stamps to";
			this.chkTimestampModified.CheckedChanged += new System.EventHandler(this.chkTimestampModified_CheckedChanged);
			//
			//chkTimestampCreated
			//
			this.chkTimestampCreated.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
			this.chkTimestampCreated.Location = new System.Drawing.Point(7, 49);
			this.chkTimestampCreated.Name = "chkTimestampCreated";
			this.chkTimestampCreated.Size = new System.Drawing.Size(140, 20);
			this.chkTimestampCreated.TabIndex = 0;
			this.chkTimestampCreated.Text = "Set c&reated stamps to";
			this.chkTimestampCreated.CheckedChanged += new System.EventHandler(this.chkTimestampCreated_CheckedChanged);
			//
			//datTimestampModifiedDate
			//
			this.datTimestampModifiedDate.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
			this.datTimestampModifiedDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.datTimestampModifiedDate.Location = new System.Drawing.Point(7, 152);
			this.datTimestampModifiedDate.Name = "datTimestampModifiedDate";
			this.datTimestampModifiedDate.Size = new System.Drawing.Size(82, 21);
			this.datTimestampModifiedDate.TabIndex = 4;
			//
			//datTimestampCreatedDate
			//
			this.datTimestampCreatedDate.CustomFormat = "";
			this.datTimestampCreatedDate.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
			this.datTimestampCreatedDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.datTimestampCreatedDate.Location = new System.Drawing.Point(7, 72);
			this.datTimestampCreatedDate.Name = "datTimestampCreatedDate";
			this.datTimestampCreatedDate.Size = new System.Drawing.Size(82, 21);
			this.datTimestampCreatedDate.TabIndex = 1;
			//
			//ChangeTimeStamps
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6.0F, 13.0F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Controls.Add(this.grpChangeTimestamps);
			this.Name = "ChangeTimeStamps";
			this.grpChangeTimestamps.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		public ChangeTimeStamps()
		{

			//This call is required by the Windows Form Designer.
			InitializeComponent();

			// The date pickers use Custom format but get no pattern from the designer. Setting it
			// here from the current culture shows dates in the user's short form.
			this.datTimestampCreatedDate.CustomFormat = System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern;
			this.datTimestampCreatedTime.CustomFormat = "HH:mm:ss";
			this.datTimestampModifiedDate.CustomFormat = System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern;
			this.datTimestampModifiedTime.CustomFormat = "HH:mm:ss";
			this.datTimestampAccessedDate.CustomFormat = System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern;
			this.datTimestampAccessedTime.CustomFormat = "HH:mm:ss";

		}

		/// <summary>
		/// The pickers are editable only while their box is ticked. ShowPreview gets null sender
		/// and args here, so it must not depend on either.
		/// </summary>
		internal void chkTimestampCreated_CheckedChanged(System.Object sender, System.EventArgs e)
		{
			this.datTimestampCreatedDate.Enabled = this.chkTimestampCreated.Checked;
			this.datTimestampCreatedTime.Enabled = this.chkTimestampCreated.Checked;
			this.ShowPreview(null, null);
		}

		/// <summary>
		/// Same rule for the modified stamp.
		/// </summary>
		internal void chkTimestampModified_CheckedChanged(System.Object sender, System.EventArgs e)
		{
			this.datTimestampModifiedDate.Enabled = this.chkTimestampModified.Checked;
			this.datTimestampModifiedTime.Enabled = this.chkTimestampModified.Checked;
			this.ShowPreview(null, null);
		}

		/// <summary>
		/// Same rule for the accessed stamp.
		/// </summary>
		internal void chkTimestampAccessed_CheckedChanged(System.Object sender, System.EventArgs e)
		{
			this.datTimestampAccessedDate.Enabled = this.chkTimestampAccessed.Checked;
			this.datTimestampAccessedTime.Enabled = this.chkTimestampAccessed.Checked;
			this.ShowPreview(null, null);
		}


	}

}
