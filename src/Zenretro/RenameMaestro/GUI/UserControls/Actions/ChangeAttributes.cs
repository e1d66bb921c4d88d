using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Zenretro.RenameMaestro.GUI.UserControls.Actions
{
	public class ChangeAttributes : ActionControl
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

		internal System.Windows.Forms.GroupBox grpChangeFileAttributes;
		internal System.Windows.Forms.CheckBox chkAttributesArchive;
		internal System.Windows.Forms.CheckBox chkAttributesEncrypted;
		internal System.Windows.Forms.CheckBox chkAttributesCompressed;
		internal System.Windows.Forms.CheckBox chkAttributesSystem;
		internal System.Windows.Forms.CheckBox chkAttributesTemporary;
		internal System.Windows.Forms.CheckBox chkAttributesOffline;
		internal System.Windows.Forms.CheckBox chkAttributesReadOnly;
		internal System.Windows.Forms.CheckBox chkAttributesHidden;

		//NOTE: The following procedure is required by the Windows Form Designer
		//It can be modified using the Windows Form Designer.  
		//Do not modify it using the code editor.

		private void InitializeComponent()
		{
			this.grpChangeFileAttributes = new GroupBox();
			this.chkAttributesArchive = new CheckBox();
			this.chkAttributesEncrypted = new CheckBox();
			this.chkAttributesCompressed = new CheckBox();
			this.chkAttributesSystem = new CheckBox();
			this.chkAttributesTemporary = new CheckBox();
			this.chkAttributesOffline = new CheckBox();
			this.chkAttributesReadOnly = new CheckBox();
			this.chkAttributesHidden = new CheckBox();

			this.grpChangeFileAttributes.SuspendLayout();
			this.SuspendLayout();

			this.grpChangeFileAttributes.Controls.Add(this.chkAttributesArchive);
			this.grpChangeFileAttributes.Controls.Add(this.chkAttributesEncrypted);
			this.grpChangeFileAttributes.Controls.Add(this.chkAttributesCompressed);
			this.grpChangeFileAttributes.Controls.Add(this.chkAttributesSystem);
			this.grpChangeFileAttributes.Controls.Add(this.chkAttributesTemporary);
			this.grpChangeFileAttributes.Controls.Add(this.chkAttributesOffline);
			this.grpChangeFileAttributes.Controls.Add(this.chkAttributesReadOnly);
			this.grpChangeFileAttributes.Controls.Add(this.chkAttributesHidden);
			this.grpChangeFileAttributes.Dock = System.Windows.Forms.DockStyle.Fill;
			this.grpChangeFileAttributes.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
			this.grpChangeFileAttributes.Location = new System.Drawing.Point(0, 0);
			this.grpChangeFileAttributes.Name = "grpChangeFileAttributes";
			this.grpChangeFileAttributes.Size = new System.Drawing.Size(168, 300);
			this.grpChangeFileAttributes.TabIndex = 1;
			this.grpChangeFileAttributes.TabStop = false;
			this.grpChangeFileAttributes.Tag = "CA";
			this.grpChangeFileAttributes.Text = "Change Attributes";

			//
			//chkAttributesArchive
			//
			this.chkAttributesArchive.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
			this.chkAttributesArchive.Location = new System.Drawing.Point(40, 260);
			this.chkAttributesArchive.Name = "chkAttributesArchive";
			this.chkAttributesArchive.Size = new System.Drawing.Size(88, 20);
			this.chkAttributesArchive.TabIndex = 7;
			this.chkAttributesArchive.Text = "Archi&ve";
			this.chkAttributesArchive.CheckedChanged += new EventHandler(Attributes_CheckedChanged);
			//
			//chkAttributesEncrypted
			//
			this.chkAttributesEncrypted.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
			this.chkAttributesEncrypted.Location = new System.Drawing.Point(40, 228);
			this.chkAttributesEncrypted.Name = "chkAttributesEncrypted";
			this.chkAttributesEncrypted.Size = new System.Drawing.Size(88, 20);
			this.chkAttributesEncrypted.TabIndex = 6;
			this.chkAttributesEncrypted.Text = "&Encrypted";
			this.chkAttributesEncrypted.CheckedChanged += new EventHandler(Attributes_CheckedChanged);
			//
			//chkAttributesCompressed
			//
			this.chkAttributesCompressed.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
			this.chkAttributesCompressed.Location = new System.Drawing.Point(40, 196);
			this.chkAttributesCompressed.Name = "chkAttributesCompressed";
			this.chkAttributesCompressed.Size = new System.Drawing.Size(88, 20);
			this.chkAttributesCompressed.TabIndex = 5;
			this.chkAttributesCompressed.Text = "Co&mpressed";
			this.chkAttributesCompressed.CheckedChanged += new EventHandler(Attributes_CheckedChanged);

			//
			//chkAttributesSystem
			//
			this.chkAttributesSystem.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
			this.chkAttributesSystem.Location = new System.Drawing.Point(40, 68);
			this.chkAttributesSystem.Name = "chkAttributesSystem";
			this.chkAttributesSystem.Size = new System.Drawing.Size(88, 20);
			this.chkAttributesSystem.TabIndex = 1;
			this.chkAttributesSystem.Text = "S&ystem";
			this.chkAttributesSystem.CheckedChanged += new EventHandler(Attributes_CheckedChanged);
			//
			//chkAttributesTemporary
			//
			this.chkAttributesTemporary.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
			this.chkAttributesTemporary.Location = new System.Drawing.Point(40, 100);
			this.chkAttributesTemporary.Name = "chkAttributesTemporary";
			this.chkAttributesTemporary.Size = new System.Drawing.Size(88, 20);
			this.chkAttributesTemporary.TabIndex = 2;
			this.chkAttributesTemporary.Text = "&Temporary";
			this.chkAttributesTemporary.CheckedChanged += new EventHandler(Attributes_CheckedChanged);
			//
			//chkAttributesOffline
			//
			this.chkAttributesOffline.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, Convert.ToByte(0));
			this.chkAttributesOffline.Location = new Point(40, 164);
			this.chkAttributesOffline.Name = "chkAttributesOffline";
			this.chkAttributesOffline.Size = new Size(88, 20);
			this.chkAttributesOffline.TabIndex = 4;
			this.chkAttributesOffline.Text = "&Off Line";
			this.chkAttributesOffline.CheckedChanged += new EventHandler(Attributes_CheckedChanged);
			//
			//chkAttributesReadOnly
			//
			this.chkAttributesReadOnly.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, Convert.ToByte(0));
			this.chkAttributesReadOnly.Location = new Point(40, 132);
			this.chkAttributesReadOnly.Name = "chkAttributesReadOnly";
			this.chkAttributesReadOnly.Size = new Size(88, 20);
			this.chkAttributesReadOnly.TabIndex = 3;
			this.chkAttributesReadOnly.Text = "Read On&ly";
			this.chkAttributesReadOnly.CheckedChanged += new EventHandler(Attributes_CheckedChanged);
			//
			//chkAttributesHidden
			//
			this.chkAttributesHidden.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, Convert.ToByte(0));
			this.chkAttributesHidden.Location = new Point(40, 36);
			this.chkAttributesHidden.Name = "chkAttributesHidden";
			this.chkAttributesHidden.Size = new Size(88, 20);
			this.chkAttributesHidden.TabIndex = 0;
			this.chkAttributesHidden.Text = "Hidde&n";
			this.chkAttributesHidden.CheckedChanged += new EventHandler(Attributes_CheckedChanged);

			this.AutoScaleDimensions = new System.Drawing.SizeF(6.0F, 13.0F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Controls.Add(this.grpChangeFileAttributes);
			this.Name = "ChangeAttributes";
			this.grpChangeFileAttributes.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		public ChangeAttributes()
		{

			//This call is required by the Windows Form Designer.
			InitializeComponent();

		}

		private void Attributes_CheckedChanged(System.Object sender, System.EventArgs e)
		{
			// The box just ticked wins: ticking Compressed clears Encrypted, and the other way round.
			if (chkAttributesEncrypted.Checked && (sender != chkAttributesCompressed))
			{
				chkAttributesCompressed.Checked = false;
			}
			else if (chkAttributesCompressed.Checked)
			{
				chkAttributesEncrypted.Checked = false;
			}

			ShowPreview(sender, e);

		}
	}

}
