/*
 * Shows a splash and About window that reports the licence state and lets the user type and check
 * a licence key, which is then written to a licence file in the user's app-data folder. The
 * constructor reads the licence owner from the shared main logic object and sets boughtOk;
 * SplashForm_Load uses that flag and fromAboutButton to choose which group, captions and plea
 * labels to show. The Register button moves between three captions through RegisterButton, and
 * btnRegister_Click branches on the caption text, so the strings in both must match exactly. On
 * start-up, MainFormPrimer steps the owning wizard through its actions while the splash stays
 * painted. FileTypeIcons fetches a small shell icon for a file through the Win32 imports.
 */
using System;
using System.Drawing;
using System.Diagnostics;
using System.Threading;
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.IO;
using System.Reflection;
using Zenretro.Common.FileSystemLogic;
using Zenretro.RenameMaestro.GUI.UserControls;
using Zenretro.Security;

namespace Zenretro.RenameMaestro.GUI
{
	public class SplashForm : BaseForm
	{
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnRegister;
		private System.Windows.Forms.GroupBox grpRegister;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox txtPassword;
		private System.Windows.Forms.TextBox txtLicensee;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.GroupBox grpTimer;
		private System.Windows.Forms.Label lblPleaseWait;
		/// <summary>
		/// Seat count typed on registration; it feeds the key check, and its Number is null when
		/// the box is empty or unparsable.
		/// </summary>
		private Zenretro.RenameMaestro.GUI.UserControls.NumericTextBox numLicences;
		private System.Windows.Forms.PictureBox picBanner;
		private System.Windows.Forms.Label lblLoading;
		private System.Windows.Forms.Label lblVersion;
		private System.Windows.Forms.LinkLabel lnkRenameMaestro;
		/// <summary>
		/// A Label despite its prefix; it becomes visible only when the Thanks! caption is clicked.
		/// </summary>
		private System.Windows.Forms.Label picThanks;
		private System.Windows.Forms.Label lblPlea1;
		private System.Windows.Forms.Label lblPlea2;

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SplashForm));
            this.grpRegister = new System.Windows.Forms.GroupBox();
            this.numLicences = new Zenretro.RenameMaestro.GUI.UserControls.NumericTextBox();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.txtLicensee = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.grpTimer = new System.Windows.Forms.GroupBox();
            this.lblPleaseWait = new System.Windows.Forms.Label();
            this.lnkRenameMaestro = new System.Windows.Forms.LinkLabel();
            this.lblLoading = new System.Windows.Forms.Label();
            this.lblVersion = new System.Windows.Forms.Label();
            this.picBanner = new System.Windows.Forms.PictureBox();
            this.btnRegister = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.picThanks = new System.Windows.Forms.Label();
            this.lblPlea1 = new System.Windows.Forms.Label();
            this.lblPlea2 = new System.Windows.Forms.Label();
            this.grpRegister.SuspendLayout();
            this.grpTimer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBanner)).BeginInit();
            this.SuspendLayout();
            // 
            // grpRegister
            // 
            this.grpRegister.Controls.Add(this.numLicences);
            this.grpRegister.Controls.Add(this.txtPassword);
            this.grpRegister.Controls.Add(this.txtLicensee);
            this.grpRegister.Controls.Add(this.label3);
            this.grpRegister.Controls.Add(this.label2);
            this.grpRegister.Controls.Add(this.label1);
            this.grpRegister.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpRegister.Location = new System.Drawing.Point(183, 128);
            this.grpRegister.Name = "grpRegister";
            this.grpRegister.Size = new System.Drawing.Size(329, 141);
            this.grpRegister.TabIndex = 3;
            this.grpRegister.TabStop = false;
            this.grpRegister.Text = "Register";
            this.grpRegister.Visible = false;
            // 
            // numLicences
            // 
            this.numLicences.AllowDecimal = false;
            this.numLicences.AllowPlusAndMinusSigns = false;
            this.numLicences.Location = new System.Drawing.Point(252, 42);
            this.numLicences.MaxLength = 6;
            this.numLicences.Name = "numLicences";
            this.numLicences.Number = 1;
            this.numLicences.Size = new System.Drawing.Size(52, 21);
            this.numLicences.TabIndex = 4;
            this.numLicences.TextHasChanged += new System.EventHandler(this.Register_TextChanged);
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new System.Drawing.Point(24, 94);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.Size = new System.Drawing.Size(280, 21);
            this.txtPassword.TabIndex = 6;
            this.txtPassword.TextChanged += new System.EventHandler(this.Register_TextChanged);
            // 
            // txtLicensee
            // 
            this.txtLicensee.Location = new System.Drawing.Point(24, 42);
            this.txtLicensee.Name = "txtLicensee";
            this.txtLicensee.Size = new System.Drawing.Size(222, 21);
            this.txtLicensee.TabIndex = 2;
            this.txtLicensee.TextChanged += new System.EventHandler(this.Register_TextChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(249, 26);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(55, 13);
            this.label3.TabIndex = 3;
            this.label3.Text = "Licences";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(21, 78);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(61, 13);
            this.label2.TabIndex = 5;
            this.label2.Text = "Password";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(21, 26);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(97, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Customer Name";
            // 
            // grpTimer
            // 
            this.grpTimer.Controls.Add(this.lblPleaseWait);
            this.grpTimer.Controls.Add(this.lnkRenameMaestro);
            this.grpTimer.Location = new System.Drawing.Point(183, 50);
            this.grpTimer.Name = "grpTimer";
            this.grpTimer.Size = new System.Drawing.Size(329, 141);
            this.grpTimer.TabIndex = 0;
            this.grpTimer.TabStop = false;
            this.grpTimer.Visible = false;
            // 
            // lblPleaseWait
            // 
            this.lblPleaseWait.Font = new System.Drawing.Font("Tahoma", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPleaseWait.Location = new System.Drawing.Point(0, 0);
            this.lblPleaseWait.Name = "lblPleaseWait";
            this.lblPleaseWait.Size = new System.Drawing.Size(329, 141);
            this.lblPleaseWait.TabIndex = 0;
            this.lblPleaseWait.Text = "Please wait...";
            this.lblPleaseWait.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblPleaseWait.UseMnemonic = false;
            // 
            // lnkRenameMaestro
            // 
            this.lnkRenameMaestro.AutoSize = true;
            this.lnkRenameMaestro.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lnkRenameMaestro.LinkBehavior = System.Windows.Forms.LinkBehavior.AlwaysUnderline;
            this.lnkRenameMaestro.Location = new System.Drawing.Point(53, 117);
            this.lnkRenameMaestro.Name = "lnkRenameMaestro";
            this.lnkRenameMaestro.Size = new System.Drawing.Size(223, 19);
            this.lnkRenameMaestro.TabIndex = 12;
            this.lnkRenameMaestro.TabStop = true;
            this.lnkRenameMaestro.Text = "www.product-site.example";
            this.lnkRenameMaestro.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkRenameMaestro_LinkClicked);
            // 
            // lblLoading
            // 
            this.lblLoading.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.lblLoading.Location = new System.Drawing.Point(203, 297);
            this.lblLoading.Name = "lblLoading";
            this.lblLoading.Size = new System.Drawing.Size(166, 23);
            this.lblLoading.TabIndex = 9;
            this.lblLoading.Text = "Loading...";
            this.lblLoading.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblVersion
            // 
            this.lblVersion.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.lblVersion.Location = new System.Drawing.Point(203, 297);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new System.Drawing.Size(166, 23);
            this.lblVersion.TabIndex = 10;
            this.lblVersion.Text = "Version";
            this.lblVersion.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // picBanner
            // 
            this.picBanner.Location = new System.Drawing.Point(12, 12);
            this.picBanner.Name = "picBanner";
            this.picBanner.Size = new System.Drawing.Size(500, 104);
            this.picBanner.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picBanner.TabIndex = 5;
            this.picBanner.TabStop = false;
            // 
            // btnRegister
            // 
            this.btnRegister.Enabled = false;
            this.btnRegister.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRegister.Image = global::Zenretro.RenameMaestro.GUI.Properties.Resources.Register;
            this.btnRegister.Location = new System.Drawing.Point(26, 287);
            this.btnRegister.Name = "btnRegister";
            this.btnRegister.Size = new System.Drawing.Size(136, 41);
            this.btnRegister.TabIndex = 2;
            this.btnRegister.Text = " &Register";
            this.btnRegister.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnRegister.UseVisualStyleBackColor = true;
            this.btnRegister.Click += new System.EventHandler(this.btnRegister_Click);
            // 
            // btnOK
            // 
            this.btnOK.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOK.Image = global::Zenretro.RenameMaestro.GUI.Properties.Resources.HomeCheck;
            this.btnOK.Location = new System.Drawing.Point(412, 287);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(100, 41);
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "  &OK";
            this.btnOK.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // picThanks
            // 
            this.picThanks.AutoSize = true;
            this.picThanks.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.picThanks.Location = new System.Drawing.Point(26, 162);
            this.picThanks.Name = "picThanks";
            this.picThanks.Size = new System.Drawing.Size(137, 87);
            this.picThanks.TabIndex = 11;
            this.picThanks.Text = "Thank you\r\nfor buying\r\na licence!";
            this.picThanks.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblPlea1
            // 
            this.lblPlea1.AutoSize = true;
            this.lblPlea1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblPlea1.Font = new System.Drawing.Font("Tahoma", 12.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPlea1.Location = new System.Drawing.Point(25, 143);
            this.lblPlea1.Name = "lblPlea1";
            this.lblPlea1.Size = new System.Drawing.Size(138, 105);
            this.lblPlea1.TabIndex = 12;
            this.lblPlea1.Text = "Please\r\nsupport your\r\n  independent  \r\nsoftware\r\nvendor!";
            this.lblPlea1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblPlea1.Click += new System.EventHandler(this.lblPlea2_Click);
            // 
            // lblPlea2
            // 
            this.lblPlea2.AutoSize = true;
            this.lblPlea2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblPlea2.Font = new System.Drawing.Font("Tahoma", 8.25F, ((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline)), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPlea2.ForeColor = System.Drawing.Color.Blue;
            this.lblPlea2.Location = new System.Drawing.Point(16, 256);
            this.lblPlea2.Name = "lblPlea2";
            this.lblPlea2.Size = new System.Drawing.Size(156, 13);
            this.lblPlea2.TabIndex = 13;
            this.lblPlea2.Text = "www.product-site.example";
            this.lblPlea2.Click += new System.EventHandler(this.lblPlea2_Click);
            // 
            // SplashForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(526, 339);
            this.Controls.Add(this.lblPlea2);
            this.Controls.Add(this.lblLoading);
            this.Controls.Add(this.grpTimer);
            this.Controls.Add(this.picBanner);
            this.Controls.Add(this.btnRegister);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.lblVersion);
            this.Controls.Add(this.grpRegister);
            this.Controls.Add(this.lblPlea1);
            this.Controls.Add(this.picThanks);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SplashForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "RenameMaestro";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.SplashForm_Load);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.SplashForm_KeyUp);
            this.grpRegister.ResumeLayout(false);
            this.grpRegister.PerformLayout();
            this.grpTimer.ResumeLayout(false);
            this.grpTimer.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBanner)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

        /// <summary>
        /// Built by plain concatenation, so no separator is added between the folder path and the
        /// file name.
        /// </summary>
        readonly string boughtPath = Main.UserAppDataFolderPath + "RenameMaestroLicence.txt";
        readonly SecurityCentral security = new SecurityCentral();

        /// <summary>
        /// Read once at construction and read again after a licence file is written, so later reads
        /// see the new licence.
        /// </summary>
        Main renameMain = RenameWizardForm.NewMainLogic;

        public SplashForm()
		{
            Version version = Assembly.GetExecutingAssembly().GetName().Version;
			InitializeComponent();

			// grpTimer is moved onto grpRegister's spot so the two groups swap in place; the code
			// shows only one of them at a time.
			this.grpTimer.Top = this.grpRegister.Top;
			this.grpTimer.Left = this.grpRegister.Left;

			this.lblVersion.Text = "Version " + version.Major + "." + version.Minor + "." + version.Revision;

			this.lblVersion.Refresh();

			this.lblLoading.Visible = false;

			if (this.renameMain.TrialPeriod)
			{
				this.btnOK.Enabled = true;
				this.RegisterButton(true);
			}

            // No licence owner means unlicensed; the panel text is cleared and boughtOk stays
            // false.
            if (renameMain.Licencee == null)
            {
                this.lblPleaseWait.Text = "";
                this.boughtOk = false;
            }

            else if (renameMain.Licencee.StartsWith("ERROR:"))
            {
	            // The text after the six-character "ERROR:" prefix is the message; boughtOk keeps
	            // its false default.
	            MessageBox.Show
			        (
			        this,
			        renameMain.Licencee.Substring(6),
			        "RenameMaestro - Licence File Problem",
			        MessageBoxButtons.OK,
			        MessageBoxIcon.Stop
			        );
            }

            else
            {
	            this.lblPleaseWait.Text = "Licenced to:\n" + renameMain.Licencee;
	            this.boughtOk = true;
            }
        }

		private void SplashForm_Load(object sender, System.EventArgs e)
		{
			this.Visible = false;
			this.lblLoading.Visible = false;

			// About opens with the licence state shown; start-up instead centres, paints and
			// primes the main window.
			if (this.fromAboutButton)
			{
				this.TopMost = true;

				if (this.boughtOk)
				{
					this.btnOK.Enabled = true;
					this.RegisterButton(null);
					this.lblPleaseWait.Text = "Licenced to:\n" + this.renameMain.Licencee;
				}

				else
				{
                    RegisterButton(true);

					DateTime? first = this.renameMain.FirstRun;

                    // With no first-run date the form is shown and painted at once and OK is
                    // enabled.
                    if (first == null)
                    {
                        this.Visible = true;
					    this.lblPlea1.Refresh();
					    this.lblPlea2.Refresh();
					    this.picBanner.Refresh();
					    this.Refresh();

					    this.lblPleaseWait.Text = "Please buy a licence";
					    this.grpTimer.Visible = false;

					    this.btnOK.Enabled = true;
                    }

                    else
                    {
					    this.lblPleaseWait.Text = "First used on\n" + this.renameMain.FirstRun.Value.ToString("dd/MM/yyyy");						
                    }
				}

				// Common
                this.grpTimer.Visible = true;

				this.grpRegister.Visible = false;
			}

			else
			{
				// Painting happens before MainFormPrimer, because priming runs on the UI thread
				// and only its DoEvents calls let the splash repaint.
				this.CenterToScreen();
				this.lblPlea1.Refresh();
				this.lblPlea2.Refresh();
				this.picBanner.Refresh();
				this.Refresh();
				this.Visible = true;

				if (this.boughtOk)
				{
					this.RegisterButton(null);
					this.MainFormPrimer();
				}

				else
				{
					this.RegisterButton(true);
					this.grpTimer.Visible = true;

					if (this.renameMain.FirstRun == null)
					{
						this.lblPleaseWait.Text = "Please buy a licence";
					}

					else
					{
						this.lblPleaseWait.Text = "First used on\n" + this.renameMain.FirstRun.Value.ToString("dd/MM/yyyy");
					}

					this.grpTimer.Refresh();

					this.MainFormPrimer();
				}
			}

			// Centres the label in the timer group: a 329x141 group and a 329x141 label give
			// offsets 0 and 0.
			this.lblPleaseWait.Top = (this.grpTimer.Height - this.lblPleaseWait.Height) / 2;
			this.lblPleaseWait.Left = (this.grpTimer.Width - this.lblPleaseWait.Width) / 2;
		}

		/// <summary>
		/// null gives the Thanks! caption and hides the plea labels, true gives Register, and false
		/// gives Cancel; every call also enables the button and hides picThanks.
		/// </summary>
		private void RegisterButton(bool? registerImage)
		{
			this.picThanks.Visible = false;
			this.btnRegister.Enabled = true;

			if (registerImage == null)
			{
				this.lblPlea1.Visible = false;
				this.lblPlea2.Visible = false;
				this.btnRegister.Text = " Thanks!";
				this.btnRegister.Image = Properties.Resources.Thanks;
			}

			else
			{
				this.lblPlea1.Visible = true;
				this.lblPlea2.Visible = true;

				if ((bool)registerImage)
				{
					this.btnRegister.Text = " &Register";
					this.btnRegister.Image = Properties.Resources.Register;
				}

				else
				{
					this.btnRegister.Text = "&Cancel";
					this.btnRegister.Image = Properties.Resources.RegisterCancel;
				}
			}

			this.picThanks.Refresh();
		}

		/// <summary>
		/// Shows the licensed state with both buttons disabled. If the setup took under 1000 ms, it
		/// repaints and blocks the calling thread for 1000 ms before hiding.
		/// </summary>
		internal void LoadMe()
		{
			Stopwatch sw = new Stopwatch();
			sw.Start();

			this.TopMost = false;

			this.btnOK.Enabled = false;
			this.RegisterButton(null);

			this.grpTimer.Visible = true;
			this.lblPleaseWait.Text = "Licenced to:\n" + this.renameMain.Licencee;
			this.Visible = true;

			this.btnRegister.Enabled = false;

			sw.Stop();

			if (sw.ElapsedMilliseconds < 1000)
			{
				this.Refresh();
				Thread.Sleep(1000);
			}

			this.Hide();
		}

		/// <summary>
		/// Owner must be the main window, which has built its controls already, or the casts throw.
		/// Each lstActions entry is selected in turn and btnPrevious_Click is run for it. DoEvents
		/// keeps the splash painting between steps.
		/// </summary>
		private void MainFormPrimer()
		{
			this.lblVersion.Visible = false;
			this.lblLoading.Visible = true;

			// The count is read again on each pass, and the owner is cast again for every access.
			for (int cx = 0; cx < ((RenameWizardForm)this.Owner).lstActions.Items.Count; cx++)
			{
				((RenameWizardForm)this.Owner).lstActions.SelectedIndex = cx;
				((RenameWizardForm)this.Owner).btnPrevious_Click(null, null);
				Application.DoEvents();
			}

			this.lblLoading.Visible = false;
			this.lblVersion.Visible = true;
		}

		/// <summary>
		/// Read in SplashForm_Load, so both flags must be set before the form is shown for that
		/// choice to take effect.
		/// </summary>
		internal bool boughtOk = false;
		internal bool fromAboutButton = false;

		private void btnRegister_Click(object sender, System.EventArgs e)
		{
			// The caption set by RegisterButton picks the branch. Thanks! reveals picThanks,
			// Register swaps to the entry group, and any other caption (Cancel) returns to the
			// timer group.
			if (this.btnRegister.Text == " Thanks!")
			{
				this.picThanks.Visible = true;
				this.lblPlea1.Visible = false;
				this.lblPlea2.Visible = false;
			}

			else if (this.btnRegister.Text == " &Register")
			{
				this.picThanks.Visible = false;
				this.lblPlea1.Visible = true;
				this.lblPlea2.Visible = true;

				this.grpTimer.Visible = false;
				this.grpRegister.Visible = true;

				this.RegisterButton(false);
				// Runs validation at once so OK reflects whatever the fields already hold.
				this.Register_TextChanged(null, null);
			}

			else
			{
				this.picThanks.Visible = false;
				this.lblPlea1.Visible = true;
				this.lblPlea2.Visible = true;

				this.RegisterButton(true);

				this.grpRegister.Visible = false;
				this.grpTimer.Visible = true;
				this.btnOK.Enabled = true;
			}
		}

		private void btnOK_Click(object sender, System.EventArgs e)
		{
			if (this.grpRegister.Visible)
			{
				// The key is checked again here, since OK may have been enabled on another path.
				if (this.KeyVerifies())
				{
					try
					{
						// The old file is removed before a new one is created. The file holds
						// three lines: the trimmed name, the seat count and the trimmed key.
						File.Delete(boughtPath);

						using (StreamWriter sw = File.CreateText(boughtPath))
						{
							sw.WriteLine(txtLicensee.Text.Trim());
							sw.WriteLine(this.numLicences.Number);
							sw.WriteLine(txtPassword.Text.Trim());
							sw.Flush();
							sw.Close();
						}

						// Takes a fresh main logic object so it reads the file just written.
						this.renameMain = RenameWizardForm.NewMainLogic;
					}

					catch (Exception)
					{
						MessageBox.Show
							(
							this,
							"There seems to be a problem writing to your licence file 'RenameMaestroLicence.txt'.\n\nPlease make sure it isn't open already and then try pressing OK again.",
							"RenameMaestro - Licence File Problem",
							MessageBoxButtons.OK,
							MessageBoxIcon.Stop
							);
					}

					finally
					{
						this.boughtOk = true;
					}
				}
			}

			// OK hides or closes the form in every case, whether or not a licence was written.
			this.HideOrClose();
		}

		/// <summary>
		/// Opened as a dialog (About), the form is closed, so that its owner takes input again under
		/// Mono; the start-up splash is only hidden.
		/// </summary>
		private void HideOrClose()
		{
			if (this.Modal)
				this.Close();
			else
				this.Hide();
		}

		/// <summary>
		/// The typed key verifies only when it is the one the licence check derives from the name
		/// and seat count with the program's licence salt; a salt the cipher cannot use verifies
		/// no key.
		/// </summary>
		private bool KeyVerifies()
		{
			try
			{
				return security.Encrypt(txtLicensee.Text.Trim(), RenameWizardForm.rmLicenceSalt, (int)this.numLicences.Number) == txtPassword.Text.Trim();
			}
			catch (System.Security.Cryptography.CryptographicException)
			{
				return false;
			}
		}

		private void Register_TextChanged(object sender, System.EventArgs e)
		{
			// An empty or unparsable seat count keeps OK disabled without trying the key. On a
			// match, focus moves to OK. This handler runs on each text change in all three fields.
			if (this.numLicences.Number != null)
			{
				if (this.KeyVerifies())
				{
					this.btnOK.Enabled = true;
                    this.btnOK.Focus();
					return;
				}
			}

			this.btnOK.Enabled = false;
		}

		private void SplashForm_KeyUp(object sender, KeyEventArgs e)
		{
			// Escape leaves only while OK is enabled, so it cannot skip a splash whose OK is
			// disabled; KeyPreview lets the form see the key first.
			if ((this.btnOK.Enabled) && (e.KeyCode == Keys.Escape))
			{
				this.HideOrClose();
			}
		}

		private void lnkRenameMaestro_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
            try
            {
                // The open runs on a new thread so the click handler returns at once, and failures
                // to start that thread are swallowed.
                ThreadStart ts = delegate
                {
                    OpenWithSystem("http://www.product-site.example");
                };

                new Thread(ts).Start();
            }

            catch
            {}
		}

		/// <summary>
		/// Both plea labels are wired to this handler.
		/// </summary>
		private void lblPlea2_Click(object sender, EventArgs e)
		{
			OpenWithSystem("http://www.product-site.example");
		}
	}

	/// <summary>
	/// Support for FileIcons
	/// </summary>
	class Win32
	{
		// icon constants
		internal const UInt32 SHGFI_ICON = 0x000000100; // get icon
		/// <summary>
		/// Zero, so OR-ing it in adds no bits; the shell gives the large icon when SHGFI_SMALLICON
		/// is absent.
		/// </summary>
		internal const UInt32 SHGFI_LARGEICON = 0x000000000; // get large icon
		internal const UInt32 SHGFI_SMALLICON = 0x000000001; // get small icon

		// extract icons
		[DllImport ("shell32.dll")]
		internal static extern IntPtr SHGetFileInfo(string pszPath, UInt32 dwFileAttributes, ref SHFILEINFO psfi, UInt32 cbSizeFileInfo, UInt32 uFlags);

		// release an icon handle that the shell handed out
		[DllImport ("user32.dll")]
		internal static extern bool DestroyIcon(IntPtr hIcon);
	}
	
	/// <summary>
	/// Returns the shell's small icon for a path, or the embedded FileIcon resource when anything
	/// in that lookup throws.
	/// </summary>
	class FileTypeIcons
	{
		// Retrieve the file icon associated with a specific file
		internal static System.Drawing.Icon GetFileIcon(RenameWizardForm frmMain, string fileName)
		{
			SHFILEINFO info = new SHFILEINFO();

			try
			{
				// The return value is ignored. If the shell finds no icon, hIcon stays zero and
				// FromHandle throws, so the catch supplies the fallback icon.
				Win32.SHGetFileInfo(fileName, 0, ref info, (UInt32)System.Runtime.InteropServices.Marshal.SizeOf(info), Win32.SHGFI_ICON | Win32.SHGFI_SMALLICON);
				// FromHandle does not own the handle, so a copy is kept and the shell's handle freed.
				System.Drawing.Icon icon = (System.Drawing.Icon)System.Drawing.Icon.FromHandle(info.hIcon).Clone();
				Win32.DestroyIcon(info.hIcon);
				return icon;
			}

			catch (Exception)
			{
                return Properties.Resources.FileIcon;
			}
		}
	}
}
