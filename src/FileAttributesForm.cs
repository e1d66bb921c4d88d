/*
 * Shows eight file-attribute check boxes stacked inside one group box that fills the panel. Every
 * box sends its CheckedChanged event to a single handler, which keeps Compressed and Encrypted
 * from both being ticked and then calls the base ShowPreview. CanShowPreview, GetAction and
 * RefreshControls add nothing beyond fixed results.
 */
using Zenretro.Common.Controls;
using Zenretro.Common.FileSystemLogic;
using Zenretro.Common.FileSystemControls;
using System;
using System.Security.Permissions;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
public class FileAttributesForm : ActionEditorPanel
{
    public FileAttributesForm()
    {
        InitializeComponent();
    }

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

    /// <summary>
    /// Returns false whatever boxes are ticked.
    /// </summary>
    internal override bool CanShowPreview
    {
        get
        {
            return false;
        }
    }

    internal override void RefreshControls()
    {
    }


    private void chkAttributes_CheckedChanged(object sender, System.EventArgs e)
    {
        // The box just ticked wins: ticking Compressed clears Encrypted, and the other way round.
        // Clearing the other box raises CheckedChanged again, and that nested pass only refreshes
        // the preview, so each click can refresh twice.
        if(chkAttributesEncrypted.Checked == true && sender != chkAttributesCompressed)
        {
            chkAttributesCompressed.Checked = false;
        }
        else  if(chkAttributesCompressed.Checked == true)
        {
            chkAttributesEncrypted.Checked = false;
        }
        ShowPreview(sender, e);
    }

    /// <summary>
    /// Returns an empty string regardless of the boxes' state.
    /// </summary>
    internal override string GetAction()
    {
        return "";
    }

    protected override void Dispose(bool disposing)
    {
        // The components container is disposed only on an explicit Dispose, not from the finalizer
        // path.
        if(disposing)
        {
            if(components != null)
            {
                components.Dispose();
            }
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Boxes sit at x=40, 32 px apart, from Hidden at y=36 to Archive at y=260. TabIndex 0–7
    /// follows that top-to-bottom order. Layout stays suspended until every property is set.
    /// </summary>
    private void InitializeComponent()
    {
        this.grpChangeFileAttributes = new System.Windows.Forms.GroupBox();
        this.chkAttributesArchive = new System.Windows.Forms.CheckBox();
        this.chkAttributesEncrypted = new System.Windows.Forms.CheckBox();
        this.chkAttributesCompressed = new System.Windows.Forms.CheckBox();
        this.chkAttributesSystem = new System.Windows.Forms.CheckBox();
        this.chkAttributesTemporary = new System.Windows.Forms.CheckBox();
        this.chkAttributesOffline = new System.Windows.Forms.CheckBox();
        this.chkAttributesReadOnly = new System.Windows.Forms.CheckBox();
        this.chkAttributesHidden = new System.Windows.Forms.CheckBox();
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
        this.grpChangeFileAttributes.Font = new System.Drawing.Font(StringTable.FileAttributesGroupFontName, 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,(byte)0);
        this.grpChangeFileAttributes.Location = new System.Drawing.Point(0, 0);
        this.grpChangeFileAttributes.Name = StringTable.FileAttributesGroupName;
        this.grpChangeFileAttributes.Size = new System.Drawing.Size(168, 300);
        this.grpChangeFileAttributes.TabIndex = 1;
        this.grpChangeFileAttributes.TabStop = false;
        this.grpChangeFileAttributes.Tag = StringTable.FileAttributesGroupTag;
        this.grpChangeFileAttributes.Text = StringTable.FileAttributesGroupText;

        this.chkAttributesArchive.Anchor = System.Windows.Forms.AnchorStyles.Left;
        this.chkAttributesArchive.Font = new System.Drawing.Font(StringTable.ArchiveCheckBoxFontName, 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,(byte)0);
        this.chkAttributesArchive.Location = new System.Drawing.Point(40, 260);
        this.chkAttributesArchive.Name = StringTable.ArchiveCheckBoxName;
        this.chkAttributesArchive.Size = new System.Drawing.Size(88, 20);
        this.chkAttributesArchive.TabIndex = 7;
        this.chkAttributesArchive.Text = StringTable.ArchiveCheckBoxText;
        this.chkAttributesArchive.CheckedChanged += new System.EventHandler(this.chkAttributes_CheckedChanged);

        this.chkAttributesEncrypted.Anchor = System.Windows.Forms.AnchorStyles.Left;
        this.chkAttributesEncrypted.Font = new System.Drawing.Font(StringTable.EncryptedCheckBoxFontName, 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,(byte)0);
        this.chkAttributesEncrypted.Location = new System.Drawing.Point(40, 228);
        this.chkAttributesEncrypted.Name = StringTable.EncryptedCheckBoxName;
        this.chkAttributesEncrypted.Size = new System.Drawing.Size(88, 20);
        this.chkAttributesEncrypted.TabIndex = 6;
        this.chkAttributesEncrypted.Text = StringTable.EncryptedCheckBoxText;
        this.chkAttributesEncrypted.CheckedChanged += new System.EventHandler(this.chkAttributes_CheckedChanged);

        this.chkAttributesCompressed.Anchor = System.Windows.Forms.AnchorStyles.Left;
        this.chkAttributesCompressed.Font = new System.Drawing.Font(StringTable.CompressedCheckBoxFontName, 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,(byte)0);
        this.chkAttributesCompressed.Location = new System.Drawing.Point(40, 196);
        this.chkAttributesCompressed.Name = StringTable.CompressedCheckBoxName;
        this.chkAttributesCompressed.Size = new System.Drawing.Size(88, 20);
        this.chkAttributesCompressed.TabIndex = 5;
        this.chkAttributesCompressed.Text = StringTable.CompressedCheckBoxText;
        this.chkAttributesCompressed.CheckedChanged += new System.EventHandler(this.chkAttributes_CheckedChanged);

        this.chkAttributesSystem.Anchor = System.Windows.Forms.AnchorStyles.Left;
        this.chkAttributesSystem.Font = new System.Drawing.Font(StringTable.SystemCheckBoxFontName, 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,(byte)0);
        this.chkAttributesSystem.Location = new System.Drawing.Point(40, 68);
        this.chkAttributesSystem.Name = StringTable.SystemCheckBoxName;
        this.chkAttributesSystem.Size = new System.Drawing.Size(88, 20);
        this.chkAttributesSystem.TabIndex = 1;
        this.chkAttributesSystem.Text = StringTable.SystemCheckBoxText;
        this.chkAttributesSystem.CheckedChanged += new System.EventHandler(this.chkAttributes_CheckedChanged);

        this.chkAttributesTemporary.Anchor = System.Windows.Forms.AnchorStyles.Left;
        this.chkAttributesTemporary.Font = new System.Drawing.Font(StringTable.TemporaryCheckBoxFontName, 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,(byte)0);
        this.chkAttributesTemporary.Location = new System.Drawing.Point(40, 100);
        this.chkAttributesTemporary.Name = StringTable.TemporaryCheckBoxName;
        this.chkAttributesTemporary.Size = new System.Drawing.Size(88, 20);
        this.chkAttributesTemporary.TabIndex = 2;
        this.chkAttributesTemporary.Text = StringTable.TemporaryCheckBoxText;
        this.chkAttributesTemporary.CheckedChanged += new System.EventHandler(this.chkAttributes_CheckedChanged);

        this.chkAttributesOffline.Anchor = System.Windows.Forms.AnchorStyles.Left;
        this.chkAttributesOffline.Font = new System.Drawing.Font(StringTable.OfflineCheckBoxFontName, 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,(byte)0);
        this.chkAttributesOffline.Location = new System.Drawing.Point(40, 164);
        this.chkAttributesOffline.Name = StringTable.OfflineCheckBoxName;
        this.chkAttributesOffline.Size = new System.Drawing.Size(88, 20);
        this.chkAttributesOffline.TabIndex = 4;
        this.chkAttributesOffline.Text = StringTable.OfflineCheckBoxText;
        this.chkAttributesOffline.CheckedChanged += new System.EventHandler(this.chkAttributes_CheckedChanged);

        this.chkAttributesReadOnly.Anchor = System.Windows.Forms.AnchorStyles.Left;
        this.chkAttributesReadOnly.Font = new System.Drawing.Font(StringTable.ReadOnlyCheckBoxFontName, 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,(byte)0);
        this.chkAttributesReadOnly.Location = new System.Drawing.Point(40, 132);
        this.chkAttributesReadOnly.Name = StringTable.ReadOnlyCheckBoxName;
        this.chkAttributesReadOnly.Size = new System.Drawing.Size(88, 20);
        this.chkAttributesReadOnly.TabIndex = 3;
        this.chkAttributesReadOnly.Text = StringTable.ReadOnlyCheckBoxText;
        this.chkAttributesReadOnly.CheckedChanged += new System.EventHandler(this.chkAttributes_CheckedChanged);

        this.chkAttributesHidden.Anchor = System.Windows.Forms.AnchorStyles.Left;
        this.chkAttributesHidden.Font = new System.Drawing.Font(StringTable.HiddenCheckBoxFontName, 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,(byte)0);
        this.chkAttributesHidden.Location = new System.Drawing.Point(40, 36);
        this.chkAttributesHidden.Name = StringTable.HiddenCheckBoxName;
        this.chkAttributesHidden.Size = new System.Drawing.Size(88, 20);
        this.chkAttributesHidden.TabIndex = 0;
        this.chkAttributesHidden.Text = StringTable.HiddenCheckBoxText;
        this.chkAttributesHidden.CheckedChanged += new System.EventHandler(this.chkAttributes_CheckedChanged);

        this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(this.grpChangeFileAttributes);
        this.Name = StringTable.FileAttributesFormName;
        this.grpChangeFileAttributes.ResumeLayout(false);
        this.ResumeLayout(false);
    }
}
