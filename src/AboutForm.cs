/*
 * Shows a fixed-size about window that either stays on top as a plain about box or, when opened
 * another way, steps the owning RenameWizardForm through every entry of its action list while on
 * screen. AboutForm_Load reads fromAboutButton to choose between the two, so the flag must be set
 * before the form first shows.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;

/// <summary>
/// Present an about window with a picture, designer and version number.
/// </summary>
internal class AboutForm : Zenretro.RenameMaestro.GUI.BaseForm
{
    internal AboutForm()
    {
        InitializeComponent();
    }

    internal bool fromAboutButton;
    private System.ComponentModel.IContainer components = null;
    private Button btnCheckNew;
    private PictureBox pictureBox1;
    private Label lblProcessing;
    private Label lblVersion;
    private Label lblDesigner;

    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void AboutForm_Load(object sender, EventArgs e)
    {
        // Make not visible
        this.Visible = false;
        lblProcessing.Visible = false;

        if (fromAboutButton == true)
        {
            this.TopMost = true;
        }
        else
        {
            // Centring and repainting before becoming visible lets the window appear in place
            // before the long Process_All loop starts.
            this.CenterToScreen();

            // Show it once for loading and to get it centered
            lblDesigner.Refresh();
            pictureBox1.Refresh();
            this.Refresh();

            this.Visible = true;

            // Process the whole list
            Process_All();
        }
    }

    internal void LoadMe()
    {
        // Make sure it is visible for at least a second
        Stopwatch stopwatch = new Stopwatch();
        stopwatch.Start();

        this.TopMost = false;
        btnCheckNew.Visible = false;

        this.Visible = true;

        stopwatch.Stop();
        // The stopwatch spans only the few statements above, so this compares that short span with
        // one second; when it is shorter, the form is repainted and the thread blocks a full
        // second before hiding.
        if (stopwatch.ElapsedMilliseconds < 1000)
        {
            // If it was not shown long enough for the user to see, sleep an additional 1 second
            this.Refresh();
            System.Threading.Thread.Sleep(1000);
        }

        this.Hide();
    }

    private void Process_All()
    {
        // Show it onscreen
        lblProcessing.Visible = true;

        // Owner must be a RenameWizardForm. Each index is selected and btnPrevious_Click run for
        // it, with DoEvents letting the wizard repaint between items; an exception on one item is
        // dropped and the loop continues.
        for (int i = 0; i < ((RenameWizardForm)Owner).lstActions.Items.Count; i++)
        {
            try
            {
                ((RenameWizardForm)Owner).lstActions.SelectedIndex = i;
                ((RenameWizardForm)Owner).btnPrevious_Click(null, null);
                Application.DoEvents();
            }
            catch (Exception) { }
        }

        lblProcessing.Visible = false;
    }

    private void btnHome_Click(object sender, EventArgs e)
    {
        this.Hide();
    }

    private void AboutForm_KeyUp(object sender, KeyEventArgs e)
    {
        if (e.KeyCode == Keys.Escape)
        {
            Hide();
        }
    }

    /// <summary>
    /// Open the homepage upon user click.
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void lblDesigner_Click(object sender, EventArgs e)
    {
        try
        {
            // The current versionString is appended after a literal v; if launching fails, the
            // click does nothing.
            Process.Start("http://www.product-home.example/welcome.php?version=v" + RenameWizardForm.versionString
                + "&Newuser=1");
        }
        catch (Exception){}
    }

    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AboutForm));
        this.lblProcessing = new Label();
        this.lblVersion = new Label();
        this.pictureBox1 = new PictureBox();
        this.btnCheckNew = new Button();
        this.lblDesigner = new Label();
        ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
        this.SuspendLayout();
        // 
        // lblProcessing
        // 
        this.lblProcessing.Font = new Font(StringTable.LblProcessingFont, 12F, FontStyle.Bold);
        this.lblProcessing.Location = new Point(180, 174);
        this.lblProcessing.Name = StringTable.LblProcessingName;
        this.lblProcessing.Size = new Size(166, 23);
        this.lblProcessing.TabIndex = 9;
        this.lblProcessing.Text = StringTable.LblProcessingText;
        this.lblProcessing.TextAlign = ContentAlignment.MiddleCenter;
        // 
        // lblVersion
        // 
        this.lblVersion.Font = new Font(StringTable.LblVersionFont, 12F, FontStyle.Bold);
        this.lblVersion.Location = new Point(12, 174);
        this.lblVersion.Name = StringTable.LblVersionName;
        this.lblVersion.Size = new Size(166, 23);
        this.lblVersion.TabIndex = 10;
        this.lblVersion.Text = StringTable.LblVersionText;
        this.lblVersion.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // pictureBox1
        // 
        this.pictureBox1.Location = new Point(12, 12);
        this.pictureBox1.Name = StringTable.PictureBox1Name;
        this.pictureBox1.Size = new Size(500, 104);
        this.pictureBox1.SizeMode = PictureBoxSizeMode.AutoSize;
        this.pictureBox1.TabIndex = 5;
        this.pictureBox1.TabStop = false;
        // 
        // btnCheckNew
        // 
        this.btnCheckNew.Font = new Font(StringTable.BtnCheckNewFont, 14.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
        this.btnCheckNew.Image = Zenretro.RenameMaestro.GUI.Properties.Resources.HomeCheck;
        this.btnCheckNew.Location = new Point(412, 164);
        this.btnCheckNew.Name = StringTable.BtnCheckNewName;
        this.btnCheckNew.Size = new Size(100, 41);
        this.btnCheckNew.TabIndex = 3;
        this.btnCheckNew.Text = StringTable.BtnCheckNewText;
        this.btnCheckNew.TextImageRelation = TextImageRelation.ImageBeforeText;
        this.btnCheckNew.UseVisualStyleBackColor = true;
        this.btnCheckNew.Click += new EventHandler(this.btnHome_Click);
        // 
        // lblDesigner
        // 
        this.lblDesigner.AutoSize = true;
        this.lblDesigner.Cursor = Cursors.Hand;
        this.lblDesigner.Font = new Font(StringTable.LblDesignerFont, 18F, FontStyle.Bold | FontStyle.Underline, GraphicsUnit.Point, ((byte)(0)));
        this.lblDesigner.ForeColor = Color.Blue;
        this.lblDesigner.Location = new Point(149, 130);
        this.lblDesigner.Name = StringTable.LblDesignerName;
        this.lblDesigner.Size = new Size(228, 29);
        this.lblDesigner.TabIndex = 13;
        this.lblDesigner.Text = StringTable.LblDesignerText;
        this.lblDesigner.Click += new EventHandler(this.lblDesigner_Click);
        // 
        // AboutForm
        // 
        this.AutoScaleDimensions = new SizeF(6F, 13F);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.ClientSize = new Size(526, 219);
        this.Controls.Add(this.lblDesigner);
        this.Controls.Add(this.pictureBox1);
        this.Controls.Add(this.btnCheckNew);
        this.Controls.Add(this.lblProcessing);
        this.Controls.Add(this.lblVersion);
        this.Font = new Font(StringTable.AboutFormFont, 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        this.FormBorderStyle = FormBorderStyle.FixedSingle;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = StringTable.AboutFormName;
        this.ShowInTaskbar = false;
        this.StartPosition = FormStartPosition.CenterParent;
        this.Text = StringTable.AboutFormText;
        this.TopMost = true;
        this.Load += new EventHandler(this.AboutForm_Load);
        this.KeyUp += new KeyEventHandler(this.AboutForm_KeyUp);
        ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();
    }
}
