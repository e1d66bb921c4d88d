/*
 * A settings dialog that edits the configuration of the RenameWizardForm that owns it. When the
 * form is shown, it copies the owner's config into its controls. Save writes the controls back to
 * that config and persists it with ZenretroConfigUtility.SaveConfig. Import and export read and
 * write the owner's action list as a file, then rebuild the owner's wizard steps. The ignore-word
 * list, the separator box and the tip and folder-question reset buttons act on the same shared
 * config object. Every handler reaches the owner through mainForm, which is set only in the Shown
 * handler.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Zenretro.Common.Controls;
using Zenretro.Common.FileSystemControls;
using Zenretro.Common.FileSystemLogic;

internal class SettingsForm
	:Zenretro.RenameMaestro.GUI.BaseForm
{
	internal SettingsForm()
	{
		InitializeComponent();
	}

	/// <summary>
	/// Stays null if the owner is not a RenameWizardForm; the handlers below dereference it without
	/// checking.
	/// </summary>
	private RenameWizardForm mainForm;
	private IContainer components;
	private Button btnClose;
	private Button btnSave;
	private CheckBox chkTopMost;
	private GroupBox grpActions;
	internal Button btnImportActions;
	internal Button btnExportActions;
	private ToolTip toolTip;
	internal Button btnRecursiveFolder;
	internal Button btnResetTopTips;
	private GroupBox grpIgnore;
	internal Button btnRemoveIgnore;
	internal Button btnAddIgnore;
	private TextBox txtIgnoreWord;
	private ListBox lstIgnoreWords;
	private Label lblSeparator;
	private TextBox txtSeparator;

	private void btnClose_Click(object sender, EventArgs e)
	{
		base.Close();
	}

	private void btnSave_Click(object sender, EventArgs e)
	{
		// Applies on-top to the owner right away and stores it in config so it persists.
		base.Owner.TopMost = chkTopMost.Checked;
		mainForm.config.KeepOnTop = chkTopMost.Checked;
		// Sorting first means Ignores is rebuilt in sorted order; clearing it first lets removed
		// words disappear from config.
		lstIgnoreWords.Sorted =  true;
		mainForm.config.Ignores.Clear();
		mainForm.config.Separator = txtSeparator.Text;
		foreach (string s in lstIgnoreWords.Items)
		{
			mainForm.config.Ignores.Add(s);
		}
		// Closing after the save; btnSave also carries DialogResult.OK.
		ZenretroConfigUtility.SaveConfig<MessageSettings>(mainForm.config);
		base.Close();
	}

	private void SettingsForm_Shown(object sender, EventArgs e)
	{
		mainForm = base.Owner as RenameWizardForm;
		if (mainForm == null)
		{
			return;
		}
		// Export is offered only when the owner has at least one wizard step.
		btnExportActions.Enabled = mainForm.wizardSteps.Count > 0;
		chkTopMost.Checked = mainForm.config.KeepOnTop;
		// Sorts the config list in place, so the box opens sorted even before its Sorted flag is
		// set.
		mainForm.config.Ignores.Sort();
		lstIgnoreWords.Items.AddRange(mainForm.config.Ignores.ToArray());
		txtSeparator.Text = mainForm.config.Separator;
		// Enabled only while a nonzero folder answer is saved; btnRecursiveFolder_Click resets it
		// to zero.
		btnRecursiveFolder.Enabled = mainForm.config.FolderContentAddition != 0;
	}

	private void SettingsForm_KeyUp(object sender, KeyEventArgs e)
	{
		if (e.KeyCode == Keys.Escape)
		{
			base.Close();
		}
	}

	private void btnExportActions_Click(object sender, EventArgs e)
	{
		mainForm.saveFileDialog.InitialDirectory = mainForm.config.ExportLocation;
		mainForm.saveFileDialog.Title = StringTable.ExportDialogTitle;
		if (mainForm.saveFileDialog.ShowDialog(this) != DialogResult.OK)
		{
			return;
		}
		// A name without the actions extension gets the suffix appended, so typing "rules" saves
		// as "rules" plus the suffix.
		if (!mainForm.saveFileDialog.FileName.EndsWith(StringTable.ActionsFileExtension))
		{
			mainForm.saveFileDialog.FileName += StringTable.ActionsFileSuffix;
		}
		// The file content is exactly the action collection's ToString() text.
		File.WriteAllText(mainForm.saveFileDialog.FileName, mainForm.fslMain.Actions.ToString());
		mainForm.config.ExportLocation = Path.GetDirectoryName(mainForm.saveFileDialog.FileName);
		ZenretroConfigUtility.SaveConfig<MessageSettings>(mainForm.config);
		base.Close();
	}

	private void btnImportActions_Click(object sender, EventArgs e)
	{
		// Reset drops state left from earlier uses of this shared dialog. The save dialog's filter
		// is reused so both dialogs list the same file types.
		mainForm.openFileDialog.Reset();
		mainForm.openFileDialog.Title = StringTable.ImportDialogTitle;
		mainForm.openFileDialog.InitialDirectory = mainForm.config.ExportLocation;
		mainForm.openFileDialog.Filter = mainForm.saveFileDialog.Filter;
		mainForm.openFileDialog.Multiselect = false;
		// If setting AutoUpgradeEnabled throws, the exception is swallowed and the import
		// continues.
		try
		{
			mainForm.openFileDialog.AutoUpgradeEnabled = true;
		}
		catch (Exception)
		{
		}
		mainForm.openFileDialog.DereferenceLinks = false;
		if (mainForm.openFileDialog.ShowDialog(this) != DialogResult.OK)
		{
			return;
		}
		// Replacing existing actions needs confirmation; only a No answer cancels.
		if (mainForm.fslMain.Actions.Count > 0)
		{
			if (new InfoMessageForm(StringTable.ReplaceActionsCaption, StringTable.ReplaceActionsText, MessageBoxIcon.Question, false).ShowDialog(this) == DialogResult.No)
			{
				return;
			}
		}
		// The file is first loaded into a separate logic object, so an empty or unusable file is
		// rejected before the current actions are cleared.
		Main importedLogic = RenameWizardForm.NewMainLogic;
		importedLogic.Actions.Load(mainForm.openFileDialog.FileName);
		if (importedLogic.Actions.Count < 1)
		{
			new InfoMessageForm(StringTable.NoActionsCaption, StringTable.NoActionsText, MessageBoxIcon.Exclamation, false).ShowDialog(this);
			return;
		}
		mainForm.fslMain.Actions.Clear();
		mainForm.wizardSteps.Clear();
		mainForm.fslMain.Actions.Load(mainForm.openFileDialog.FileName);
		// Preview stays off while steps are rebuilt one by one and is switched back on afterwards.
		ActionEditorPanel.AllowPreview =  false;
		mainForm.actionCounter = 0;
		mainForm.reviewMode =  false;
		foreach (string action in mainForm.fslMain.Actions)
		{
			FileListing newListing = new FileListing();
			newListing.Caption = action;
			// The step location is the first two characters of the action, so an action shorter
			// than two characters makes Substring throw.
			newListing.Location = action.Substring(0, 2);
			mainForm.wizardSteps.Add(newListing);
			WizardStepBinder.PopulateGroup(mainForm, mainForm.wizardSteps[mainForm.wizardSteps.Count - 1]);
		}
		// Selects the last step that was added.
		mainForm.SelectAction(mainForm.wizardSteps[mainForm.wizardSteps.Count - 1].Location, false, false);
		ActionEditorPanel.AllowPreview =  true;
		mainForm.actionCounter = mainForm.fslMain.Actions.Count;
		mainForm.ShowPreview(StringTable.ImportedPreviewText, null);
		mainForm.MakeStarterVisible(true);
		mainForm.PreviewNextEnable(false);
		WizardStepBinder.GenerateMyActionsList(mainForm);
		mainForm.MyActionsLaf(true);
		mainForm.btnFinish.Focus();
		// The chosen file's folder is stored as the next initial directory for both the import and
		// export dialogs.
		mainForm.config.ExportLocation = Path.GetDirectoryName(mainForm.openFileDialog.FileName);
		ZenretroConfigUtility.SaveConfig<MessageSettings>(mainForm.config);
		base.Close();
	}

	private void btnAddIgnore_Click(object sender, EventArgs e)
	{
		try
		{
			// Exact, case-sensitive match; an existing word is selected instead of being added
			// twice.
			if (lstIgnoreWords.Items.Contains(txtIgnoreWord.Text))
			{
				// The word already exists select it
				lstIgnoreWords.SelectedItem = txtIgnoreWord.Text;
				txtIgnoreWord.Text = "";
			}
			else
			{
				mainForm.config.ShowOneTimeMessage(StringTable.IgnoreWordAddedTip, this);
				// Adds the text untrimmed; the Add button only requires that the trimmed text is
				// non-empty.
				lstIgnoreWords.Items.Add(txtIgnoreWord.Text);
				txtIgnoreWord.Text = "";
				lstIgnoreWords.Sorted =  true;
			}
		}
		catch (Exception)
		{
		}
	}

	private void btnRemoveIgnore_Click(object sender, EventArgs e)
	{
		try
		{
			// With nothing selected the index is -1 and RemoveAt throws. After removing the last
			// item, reselecting the same index throws. Both are caught, and the finally block
			// still refreshes the Remove button. For example, removing index 1 of three items
			// selects the word that moved into index 1.
			int selectedIndex = lstIgnoreWords.SelectedIndex;
			lstIgnoreWords.Items.RemoveAt(selectedIndex);
			lstIgnoreWords.SelectedIndex = selectedIndex;
		}
		catch
		{
		}
		finally
		{
			this.lstIgnoreWords_SelectedIndexChanged(this, e);
		}
	}

	private void lstIgnoreWords_SelectedIndexChanged(object sender, EventArgs e)
	{
		btnRemoveIgnore.Enabled = lstIgnoreWords.SelectedIndex >= 0;
		mainForm.config.ShowOneTimeMessage(StringTable.IgnoreListSelectedTip, this);
	}

	private void txtIgnoreWord_TextChanged(object sender, EventArgs e)
	{
		mainForm.config.ShowOneTimeMessage(StringTable.IgnoreWordTextChangedTip, this);
		// Typing clears the list selection, which disables Remove through SelectedIndexChanged.
		btnAddIgnore.Enabled = txtIgnoreWord.Text.Trim().Length > 0;
		lstIgnoreWords.SelectedItems.Clear();
	}

	private void txtIgnoreWord_KeyPress(object sender, KeyPressEventArgs e)
	{
		// A backslash returns before the shared key filter and the tip.
		if (e.KeyChar == '\\')
		{
			return;
		}
		else if ((e.KeyChar == '\r') && btnAddIgnore.Enabled)
		{
			// Enter adds the word, as the Add button would, then still goes through the shared key
			// filter below.
			btnAddIgnore_Click(sender, e);
		}
		ActionEditorPanel.ReallyStupidCharacter_KeyPress(sender, e);
		mainForm.config.ShowOneTimeMessage(StringTable.IgnoreWordKeyPressTip, this);
	}

	private void txtIgnoreWord_MouseClick(object sender, MouseEventArgs e)
	{
		mainForm.config.ShowOneTimeMessage(StringTable.IgnoreWordClickTip, this);
	}

	private void btnRecursiveFolder_Click(object sender, EventArgs e)
	{
		// Zero forgets the saved answer, so the folder question is asked again; this button is
		// enabled only while an answer is saved.
		mainForm.config.FolderContentAddition = 0;
		ZenretroConfigUtility.SaveConfig<MessageSettings>(mainForm.config);
		btnRecursiveFolder.Enabled =  false;
	}

	private void btnResetTopTips_Click(object sender, EventArgs e)
	{
		// Disabled after one use, since all tips are already reset.
		mainForm.config.ResetAllOneTimeMessages();
		btnResetTopTips.Enabled =  false;
	}

	private void txtSeparator_KeyPress(object sender, KeyPressEventArgs e)
	{
		ActionEditorPanel.ReallyStupidCharacter_KeyPress(sender, e);
	}

	private void Separator_Click(object sender, EventArgs e)
	{
		mainForm.config.ShowOneTimeMessage(StringTable.SeparatorClickTip, this);
		// Persists config right after the tip, without waiting for Save.
		ZenretroConfigUtility.SaveConfig<MessageSettings>(mainForm.config);
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && (components != null))
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// Builds and wires the controls. Export, Add and Remove start disabled until the Shown handler
	/// and the input handlers enable them. CancelButton is btnClose, so Escape and the Close button
	/// both give DialogResult.Cancel.
	/// </summary>
	private void InitializeComponent()
	{
		this.components = new Container();
		ComponentResourceManager resources = new ComponentResourceManager(typeof(SettingsForm));
		this.grpActions = new GroupBox();
		this.btnImportActions = new Button();
		this.btnExportActions = new Button();
		this.toolTip = new ToolTip(this.components);
		this.btnRecursiveFolder = new Button();
		this.btnResetTopTips = new Button();
		this.btnRemoveIgnore = new Button();
		this.btnAddIgnore = new Button();
		this.chkTopMost = new CheckBox();
		this.btnSave = new Button();
		this.btnClose = new Button();
		this.grpIgnore = new GroupBox();
		this.txtIgnoreWord = new TextBox();
		this.lstIgnoreWords = new ListBox();
		this.lblSeparator = new Label();
		this.txtSeparator = new TextBox();
		this.grpActions.SuspendLayout();
		this.grpIgnore.SuspendLayout();
		base.SuspendLayout();
		this.grpActions.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
		this.grpActions.Controls.Add(this.btnImportActions);
		this.grpActions.Controls.Add(this.btnExportActions);
		this.grpActions.Location = new Point(20, 115);
		this.grpActions.Name = StringTable.GroupActionsName;
		this.grpActions.Size = new Size(279, 55);
		this.grpActions.TabIndex = 4;
		this.grpActions.TabStop =  false;
		this.grpActions.Text = StringTable.GroupActionsText;
		this.btnImportActions.Image = Zenretro.RenameMaestro.GUI.Properties.Resources.Import;
		this.btnImportActions.Location = new Point(14, 20);
		this.btnImportActions.Name = StringTable.ImportButtonName;
		this.btnImportActions.Size = new Size(110, 24);
		this.btnImportActions.TabIndex = 0;
		this.btnImportActions.Tag = StringTable.ImportButtonTag;
		this.btnImportActions.Text = StringTable.ImportButtonText;
		this.btnImportActions.TextImageRelation = TextImageRelation.ImageBeforeText;
		this.toolTip.SetToolTip(this.btnImportActions, StringTable.ImportButtonToolTip);
		this.btnImportActions.Click +=  new EventHandler(this.btnImportActions_Click);
		this.btnExportActions.Anchor = AnchorStyles.Top | AnchorStyles.Right;
		this.btnExportActions.Enabled =  false;
		this.btnExportActions.Image = Zenretro.RenameMaestro.GUI.Properties.Resources.Export;
		this.btnExportActions.Location = new Point(154, 20);
		this.btnExportActions.Name = StringTable.ExportButtonName;
		this.btnExportActions.Size = new Size(110, 24);
		this.btnExportActions.TabIndex = 1;
		this.btnExportActions.Tag = StringTable.ExportButtonTag;
		this.btnExportActions.Text = StringTable.ExportButtonText;
		this.btnExportActions.TextImageRelation = TextImageRelation.ImageBeforeText;
		this.toolTip.SetToolTip(this.btnExportActions, StringTable.ExportButtonToolTip);
		this.btnExportActions.Click +=  new EventHandler(this.btnExportActions_Click);
		this.btnRecursiveFolder.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
		this.btnRecursiveFolder.Image = Zenretro.RenameMaestro.GUI.Properties.Resources.Symbol_Chat;
		this.btnRecursiveFolder.Location = new Point(20, 44);
		this.btnRecursiveFolder.Name = StringTable.RecursiveFolderButtonName;
		this.btnRecursiveFolder.Size = new Size(279, 24);
		this.btnRecursiveFolder.TabIndex = 1;
		this.btnRecursiveFolder.Tag = StringTable.RecursiveFolderButtonTag;
		this.btnRecursiveFolder.Text = StringTable.RecursiveFolderButtonText;
		this.btnRecursiveFolder.TextImageRelation = TextImageRelation.ImageBeforeText;
		this.toolTip.SetToolTip(this.btnRecursiveFolder, StringTable.RecursiveFolderButtonToolTip);
		this.btnRecursiveFolder.Click +=  new EventHandler(this.btnRecursiveFolder_Click);
		this.btnResetTopTips.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
		this.btnResetTopTips.Image = Zenretro.RenameMaestro.GUI.Properties.Resources.ThumbsUp16;
		this.btnResetTopTips.Location = new Point(20, 183);
		this.btnResetTopTips.Name = StringTable.ResetTipsButtonName;
		this.btnResetTopTips.Size = new Size(279, 24);
		this.btnResetTopTips.TabIndex = 5;
		this.btnResetTopTips.Tag = StringTable.ResetTipsButtonTag;
		this.btnResetTopTips.Text = StringTable.ResetTipsButtonText;
		this.btnResetTopTips.TextImageRelation = TextImageRelation.ImageBeforeText;
		this.toolTip.SetToolTip(this.btnResetTopTips, StringTable.ResetTipsButtonToolTip);
		this.btnResetTopTips.Click +=  new EventHandler(this.btnResetTopTips_Click);
		this.btnRemoveIgnore.Anchor = AnchorStyles.Top | AnchorStyles.Right;
		this.btnRemoveIgnore.Enabled =  false;
		this.btnRemoveIgnore.Font = new Font(StringTable.RemoveIgnoreFontName, 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
		this.btnRemoveIgnore.Image = Zenretro.RenameMaestro.GUI.Properties.Resources.FileDelete;
		this.btnRemoveIgnore.Location = new Point(238, 18);
		this.btnRemoveIgnore.Name = StringTable.RemoveIgnoreButtonName;
		this.btnRemoveIgnore.Size = new Size(31, 23);
		this.btnRemoveIgnore.TabIndex = 2;
		this.toolTip.SetToolTip(this.btnRemoveIgnore, StringTable.RemoveIgnoreToolTip);
		this.btnRemoveIgnore.Click +=  new EventHandler(this.btnRemoveIgnore_Click);
		this.btnAddIgnore.Anchor = AnchorStyles.Top | AnchorStyles.Right;
		this.btnAddIgnore.Enabled =  false;
		this.btnAddIgnore.Font = new Font(StringTable.AddIgnoreFontName, 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
		this.btnAddIgnore.Image = Zenretro.RenameMaestro.GUI.Properties.Resources.FileAdd;
		this.btnAddIgnore.Location = new Point(201, 18);
		this.btnAddIgnore.Name = StringTable.AddIgnoreButtonName;
		this.btnAddIgnore.Size = new Size(31, 23);
		this.btnAddIgnore.TabIndex = 1;
		this.toolTip.SetToolTip(this.btnAddIgnore, StringTable.AddIgnoreToolTip);
		this.btnAddIgnore.Click +=  new EventHandler(this.btnAddIgnore_Click);
		this.chkTopMost.Anchor = AnchorStyles.Top;
		this.chkTopMost.Font = new Font(StringTable.TopMostFontName, 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
		this.chkTopMost.Location = new Point(26, 12);
		this.chkTopMost.Name = StringTable.TopMostCheckBoxName;
		this.chkTopMost.Size = new Size(211, 24);
		this.chkTopMost.TabIndex = 0;
		this.chkTopMost.Text = StringTable.TopMostCheckBoxText;
		this.btnSave.Anchor = AnchorStyles.Bottom;
		this.btnSave.DialogResult = DialogResult.OK;
		this.btnSave.Font = new Font(StringTable.SaveFontName, 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
		this.btnSave.Image = Zenretro.RenameMaestro.GUI.Properties.Resources.SaveMultiple;
		this.btnSave.ImageAlign = ContentAlignment.MiddleRight;
		this.btnSave.Location = new Point(43, 416);
		this.btnSave.Name = StringTable.SaveButtonName;
		this.btnSave.Size = new Size(84, 28);
		this.btnSave.TabIndex = 7;
		this.btnSave.Text = StringTable.SaveButtonText;
		this.btnSave.TextImageRelation = TextImageRelation.ImageBeforeText;
		this.btnSave.Click +=  new EventHandler(this.btnSave_Click);
		this.btnClose.Anchor = AnchorStyles.Bottom;
		this.btnClose.DialogResult = DialogResult.Cancel;
		this.btnClose.Font = new Font(StringTable.CloseFontName, 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
		this.btnClose.Image = Zenretro.RenameMaestro.GUI.Properties.Resources.Close;
		this.btnClose.ImageAlign = ContentAlignment.MiddleRight;
		this.btnClose.Location = new Point(192, 416);
		this.btnClose.Name = StringTable.CloseButtonName;
		this.btnClose.Size = new Size(84, 28);
		this.btnClose.TabIndex = 8;
		this.btnClose.Text = StringTable.CloseButtonText;
		this.btnClose.TextImageRelation = TextImageRelation.ImageBeforeText;
		this.btnClose.Click +=  new EventHandler(this.btnClose_Click);
		this.grpIgnore.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
		this.grpIgnore.Controls.Add(this.btnRemoveIgnore);
		this.grpIgnore.Controls.Add(this.btnAddIgnore);
		this.grpIgnore.Controls.Add(this.txtIgnoreWord);
		this.grpIgnore.Controls.Add(this.lstIgnoreWords);
		this.grpIgnore.Location = new Point(20, 224);
		this.grpIgnore.Name = StringTable.GroupIgnoreName;
		this.grpIgnore.Size = new Size(279, 175);
		this.grpIgnore.TabIndex = 6;
		this.grpIgnore.TabStop =  false;
		this.grpIgnore.Text = StringTable.GroupIgnoreText;
		this.txtIgnoreWord.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
		this.txtIgnoreWord.Location = new Point(6, 20);
		this.txtIgnoreWord.MaxLength = 150;
		this.txtIgnoreWord.Name = StringTable.IgnoreWordTextBoxName;
		this.txtIgnoreWord.Size = new Size(189, 21);
		this.txtIgnoreWord.TabIndex = 0;
		this.txtIgnoreWord.TextChanged +=  new EventHandler(this.txtIgnoreWord_TextChanged);
		this.txtIgnoreWord.MouseClick +=  new MouseEventHandler(this.txtIgnoreWord_MouseClick);
		this.txtIgnoreWord.KeyPress +=  new KeyPressEventHandler(this.txtIgnoreWord_KeyPress);
		this.lstIgnoreWords.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
		this.lstIgnoreWords.FormattingEnabled =  true;
		this.lstIgnoreWords.Location = new Point(6, 47);
		this.lstIgnoreWords.Name = StringTable.IgnoreListBoxName;
		this.lstIgnoreWords.Size = new Size(265, 121);
		this.lstIgnoreWords.TabIndex = 3;
		this.lstIgnoreWords.SelectedIndexChanged +=  new EventHandler(this.lstIgnoreWords_SelectedIndexChanged);
		this.lblSeparator.AutoSize =  true;
		this.lblSeparator.Location = new Point(30, 87);
		this.lblSeparator.Name = StringTable.SeparatorLabelName;
		this.lblSeparator.Size = new Size(216, 13);
		this.lblSeparator.TabIndex = 2;
		this.lblSeparator.Text = StringTable.SeparatorLabelText;
		this.lblSeparator.Click +=  new EventHandler(this.Separator_Click);
		this.txtSeparator.Anchor = AnchorStyles.Top | AnchorStyles.Right;
		this.txtSeparator.Location = new Point(248, 84);
		this.txtSeparator.MaxLength = 5;
		this.txtSeparator.Name = StringTable.SeparatorTextBoxName;
		this.txtSeparator.Size = new Size(41, 21);
		this.txtSeparator.TabIndex = 3;
		this.txtSeparator.Click +=  new EventHandler(this.Separator_Click);
		this.txtSeparator.KeyPress +=  new KeyPressEventHandler(this.txtSeparator_KeyPress);
		base.AutoScaleDimensions = new SizeF(6f, 13f);
		base.AutoScaleMode = AutoScaleMode.Font;
		base.CancelButton = this.btnClose;
		base.ClientSize = new Size(318, 460);
		base.Controls.Add(this.txtSeparator);
		base.Controls.Add(this.lblSeparator);
		base.Controls.Add(this.grpIgnore);
		base.Controls.Add(this.btnResetTopTips);
		base.Controls.Add(this.btnRecursiveFolder);
		base.Controls.Add(this.grpActions);
		base.Controls.Add(this.btnClose);
		base.Controls.Add(this.btnSave);
		base.Controls.Add(this.chkTopMost);
		this.Font = new Font(StringTable.FormFontName, 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
		base.MaximizeBox =  false;
		base.MinimizeBox =  false;
		this.MinimumSize = new Size(326, 462);
		base.Name = StringTable.FormName;
		base.ShowInTaskbar =  false;
		base.StartPosition = FormStartPosition.CenterParent;
		this.Text = StringTable.FormText;
		this.Shown +=  new EventHandler(this.SettingsForm_Shown);
		this.KeyUp +=  new KeyEventHandler(this.SettingsForm_KeyUp);
		this.grpActions.ResumeLayout(false);
		this.grpIgnore.ResumeLayout(false);
		this.grpIgnore.PerformLayout();
		base.ResumeLayout(false);
		base.PerformLayout();
	}
}
