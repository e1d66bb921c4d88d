/*
 * Edits one rename action that puts a chosen metadata tag's value into a chosen part of a file
 * name. It converts the action between its controls and a string of keyed sections through
 * SetAction and GetAction. FilesListAltered takes a new file collection and keeps the
 * RetrievalSucceeded subscription on it. If every file's metadata has already been retrieved, it
 * fills the lists at once. Otherwise a loading overlay is shown while a background thread polls
 * retrieval, and when retrieval ends metaDataSucceeded runs on the UI thread. AllowPreview is
 * turned off around bulk control changes, so handlers do not preview a half-set state.
 */
using System;


using System.ComponentModel;

using System.Drawing;

using System.Text;

using System.Threading;

using System.Windows.Forms;

using Zenretro.Common.FileSystemLogic.MetaData;
using Zenretro.Common.Controls;
using Zenretro.Common.FileSystemLogic;

public class FileInfoPanel : ActionEditorPanel
{
	public FileInfoPanel()
	{
		InitializeComponent();
	}



	/// <summary>
	/// Null until the first FilesListAltered call, and the handlers return early while it is null.
	/// Replacing it also moves the RetrievalSucceeded subscription.
	/// </summary>
	private FileInformationCollection allFiles;

	private const string ACTION_CODE = "IF&%:$";
	private const string SEPARATOR_SECTION = "Se*";
	private const string GOOD_VALUE = nameof(GOOD_VALUE);
	private const string BAD_VALUE = nameof(BAD_VALUE);
	private const string DIVISION_TAURUS_SORT_OF = nameof(DIVISION_TAURUS_SORT_OF);
	private static readonly string[] LOADING_MESSAGES = { nameof(LOADING_MESSAGES) };


	/// <summary>
	/// Set by LatestConfiguration. GetAction reads its Separator and the tag handler calls
	/// ShowOneTimeMessage on it, so it must be set before either one runs.
	/// </summary>
	private MessageSettings ourConfiguration;
	private System.ComponentModel.IContainer components;
	internal System.Windows.Forms.GroupBox grpUseFileInfo;
	internal System.Windows.Forms.ListBox lstUseFileInfoTags;
	internal System.Windows.Forms.Label lblUseFileInfoDatesFormat;
	internal System.Windows.Forms.ComboBox cboUseFileInfoDatesFormat;
	internal StartingPositionPicker splUseFileInfo;
	internal System.Windows.Forms.Label label25;
	internal System.Windows.Forms.ComboBox cboUseFileInfoArea;
	internal System.Windows.Forms.Label label1;
	internal System.Windows.Forms.ComboBox cboUseFileInfoDirectories;
	private ContainerLabel ttbLoadingMessage;
	private ContainerLabel ttbLoadingCount;
	private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
	private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;






	internal override bool CanShowPreview
	{
	    get
	    {


			// Preview needs a selected directory; an index of -1 means none is selected.
			return  cboUseFileInfoDirectories.SelectedIndex >= 0;
		}

	}






	internal override void Deselect()
	{


	}






	internal override void LatestConfiguration
	(MessageSettings config)
	{

		this.ourConfiguration = config;

	}






	internal override void FilesListAltered
	(FileInformationCollection allFiles)
	{


		// The selections are saved as names before anything clears the lists, so metaDataSucceeded
		// can select them again. An empty string stands for no selection.
		string selectedDirectoryName;
		if (cboUseFileInfoDirectories.SelectedIndex >= 0)
		{
		    selectedDirectoryName = cboUseFileInfoDirectories.SelectedItem.ToString();
		}
		else
		{
		    selectedDirectoryName = "";
		}
		string selectedTagName;
		if (lstUseFileInfoTags.SelectedIndex >= 0)
		{
		    selectedTagName = ((TagAbstract)lstUseFileInfoTags.SelectedItem).Name;
		}
		else
		{
		    selectedTagName = "";
		}






		// Unsubscribing from the previous collection first means a repeated call with the same
		// collection still leaves one subscription.
		if (this.allFiles != null)
		{
		    this.allFiles.MetaDataManager.RetrievalSucceeded -= new EventHandler(FileInformation_RetrievalComplete);
		}
		this.allFiles = allFiles;
		this.allFiles.MetaDataManager.RetrievalSucceeded += new EventHandler(FileInformation_RetrievalComplete);
		this.ttbLoadingCount.Text = "";
		this.ttbLoadingMessage.Text = "";

		// Everything is loaded once the success count reaches the file count; for example, 10
		// files with 10 successes.
		if (allFiles.MetaDataManager.RetrievalSuccess == allFiles.Count)
		{

			this.ttbLoadingCount.Visible = false;
			this.ttbLoadingMessage.Visible = false;
			this.tableLayoutPanel3.SendToBack();
			metaDataSucceeded(selectedDirectoryName, selectedTagName);
		}
		else
		{

			// The overlay covers the tag controls, and Finish stays disabled until loading ends.
			this.tableLayoutPanel3.BringToFront();
			this.ttbLoadingCount.Visible = true;				
			this.ttbLoadingMessage.Visible = true;
			if (this.Visible)
			{

				((RenameWizardForm)this.ParentForm).btnFinish.Enabled = false;
			}
			this.allFiles.MetaDataManager.RetrieveAllMetaDataAsync(true);
			Thread thread = new Thread(delegate() {doRetrieveMetadata(selectedDirectoryName, selectedTagName);});
			thread.IsBackground = true;
			thread.Start();
			

			// Called directly to write the current success count into the message label before any
			// retrieval event arrives.
			FileInformation_RetrievalComplete(null, null);
			Thread.Sleep(100);

		}


	}



	private void FileInformation_RetrievalComplete(object sender, EventArgs e)
	{
		
		if (this.allFiles == null)
		{
		    return;
		}
		// Label updates are marshalled to the UI thread. allFiles is checked again inside because
		// it may change before the delegate runs.
		this.Invoke(new MethodInvoker(delegate() {

				if (this.allFiles != null && 
					this.allFiles.MetaDataManager != null)
				{
				    this.ttbLoadingMessage.Text = GOOD_VALUE + 
						this.allFiles.MetaDataManager.RetrievalSuccess + 
						BAD_VALUE;
				}

				}));

		

	}
	/// <summary>
	/// Runs on the background thread. Each pass shows the next loading message, waits 500 ms and
	/// restarts retrieval if it has stopped. The loop ends when the collection or manager is gone
	/// or every file has succeeded; then Finish is enabled and metaDataSucceeded runs on the UI
	/// thread.
	/// </summary>
	private void doRetrieveMetadata(string selectedDirectoryName, string selectedTagName)
	{
		int messageNumber = -1;
		MethodInvoker message;
		do
		{
			// The index cycles through the messages. With the single entry here it goes from -1 to
			// 0, then wraps back to 0 on each later pass.
			if (messageNumber < LOADING_MESSAGES.Length - 1)
			{
			    messageNumber++;
			}
			else
			{
			    messageNumber = 0;
			}
			message = 
				(
						delegate() {
						this.ttbLoadingCount.Text = 
							Environment.NewLine + Environment.NewLine + 
							DIVISION_TAURUS_SORT_OF + 
							Environment.NewLine + Environment.NewLine + 
						 	LOADING_MESSAGES[messageNumber];
					if (this.Visible)
					{

						((RenameWizardForm)this.ParentForm).btnFinish.Enabled = false;
					}
				}
				);
	


			this.Invoke(message);
			Thread.Sleep(500);
			if (this.allFiles == null || 
				this.allFiles.MetaDataManager == null)
			{
				break;
			}
			// Retrieval is started again with false whenever the manager has stopped before every
			// file succeeded.
			if (! this.allFiles.MetaDataManager.StillRetrieving)
			{
			    this.allFiles.MetaDataManager.RetrieveAllMetaDataAsync(
					false);
			}

		} 
		while (this.allFiles != null && this.allFiles.MetaDataManager != null 
				&& this.allFiles.MetaDataManager.RetrievalSuccess < this.allFiles.Count);
		if (this.Visible)
		{

			this.Invoke(new MethodInvoker(delegate() {

			((RenameWizardForm)this.ParentForm).btnFinish.Enabled = true;}

					));
		}

		this.Invoke
		(new MethodInvoker
		(delegate() {this.metaDataSucceeded
		(selectedDirectoryName, selectedTagName);})
		);


	}



	/// <summary>
	/// Rebuilds the directory list from the collection and restores the saved directory and tag. It
	/// then hides the overlay and previews once.
	/// </summary>
	private void metaDataSucceeded
	(string selectedDirectoryName, string selectedTagName)
	{


		if (this.allFiles == null)
			{
			    return;
			}
		this.cboUseFileInfoDirectories.Items.Clear();
		this.cboUseFileInfoDirectories.Items.AddRange(
			this.allFiles.MetaDataManager.UniqueDirectoryNames().ToArray());
		ActionEditorPanel.AllowPreview = false;
		// A single directory is selected automatically; otherwise the saved name is tried.
		if (this.cboUseFileInfoDirectories.Items.Count == 1)
		{

			this.cboUseFileInfoDirectories.SelectedIndex = 0;
		}
		else
		{

			this.cboUseFileInfoDirectories.SelectedItem = 
				selectedDirectoryName;
		}
		// Called directly so the tag list is rebuilt for whatever ended up selected, including no
		// selection, which leaves it empty.
		this.cboUseFileInfoDirectories_SelectedIndexChanged(
			null, null);

		// FindStringExact returns -1 when the saved name is missing, which leaves no tag selected.
		this.lstUseFileInfoTags.SelectedIndex = 
			this.lstUseFileInfoTags.FindStringExact(selectedTagName);


		if (this.lstUseFileInfoTags.SelectedItem == null)
		{

			activityDatesFormat(false);
		}


		this.tableLayoutPanel3.SendToBack();
		this.ttbLoadingCount.Visible = false;				
		this.ttbLoadingMessage.Visible = false;
		ActionEditorPanel.AllowPreview = true;
		this.ShowPreview(null, null);



			}




	
	/// <summary>
	/// Returns the controls to their defaults. Both lists stay empty until the next
	/// FilesListAltered.
	/// </summary>
	internal override void Reset()
	{



		this.cboUseFileInfoArea.SelectedIndex = 0;
		this.splUseFileInfo.SelectedPosition = 
			StartingPositionPicker.StartingPosition.End;
		this.splUseFileInfo.StartingPositionClear();
		this.cboUseFileInfoDatesFormat.SelectedIndex = 0;
		this.cboUseFileInfoDirectories.Items.Clear();
		this.lstUseFileInfoTags.Items.Clear();
		activityDatesFormat(false);
				

	}



	internal override void SetAction(string action)
	{

		ActionEditorPanel.AllowPreview = false;
		cboUseFileInfoArea.SelectedIndex = FindAreaSection(action);

		this.splUseFileInfo.SelectedPosition = 
			FindStartingCode(action);
		this.splUseFileInfo.PositionValue = 
			FindStartingPos(action);
		// The directory must be set before the tag search, because the directory handler clears
		// and refills the tag list.
		this.cboUseFileInfoDirectories.SelectedItem  
			= FindSection(action, ActionXMLText.DIRECTORY_SECTION);

		string dateFormat = 
			FindSection(action, ActionXMLText.DATE_FORMAT_SECTION);
		this.cboUseFileInfoDatesFormat.Text = dateFormat;
		string tagName = FindSection(action, 
					ActionXMLText.TAG_SECTION);
		// Tags are matched by Name; no tag is selected when none matches.
		for (int tagNo = 0; 
			tagNo < this.lstUseFileInfoTags.Items.Count; tagNo++)
		{

			if (((TagAbstract)this.lstUseFileInfoTags.Items[tagNo]).Name 
					== tagName)
			{
			    this.lstUseFileInfoTags.SelectedIndex = tagNo;
			    break;
			}
		}

		// The date format controls are shown only when the action string contained a date format
		// section.
		activityDatesFormat(dateFormat != null);
		ActionEditorPanel.AllowPreview = true;

	}






	internal override string GetAction()
	{



		// Returns null when no directory or tag is selected or the position is not valid.
		string startingPositionCode = BuildStartingCode(
			this.splUseFileInfo);

		if (this.cboUseFileInfoDirectories.SelectedIndex < 0
			|| this.lstUseFileInfoTags.SelectedIndex < 0 
			|| ! StartingPositionIsValid(this.splUseFileInfo))
		{

			return null;
		}

		// The segments are written in this order: the code, area and position, then the directory,
		// the tag, the separator and an optional date format, each a keyed section. SetAction reads
		// the sections back by these keys.
		StringBuilder builder = new StringBuilder();
		builder.Append(ACTION_CODE);
		builder.Append(BuildAreaText(this.cboUseFileInfoArea));
		builder.Append(startingPositionCode);
		builder.Append(
			ActionXMLText.DIRECTORY_SECTION + 
			this.cboUseFileInfoDirectories.SelectedItem + 
			StringTable.EndOfString);
		builder.Append(
			ActionXMLText.TAG_SECTION + 
			((TagAbstract)this.lstUseFileInfoTags.SelectedItem).Name + 
			StringTable.EndOfString);


		builder.Append(
			SEPARATOR_SECTION + 
			this.ourConfiguration.Separator + 
			StringTable.EndOfString);

		// Visible only while a DateTime tag is selected, so the date format section is written
		// only for such tags.
		if (this.cboUseFileInfoDatesFormat.Visible)
		{

			builder.Append(ActionXMLText.DATE_FORMAT_SECTION + 
				this.cboUseFileInfoDatesFormat.Text + 
				StringTable.EndOfString);
		}



		return builder.ToString();

	}









	private void cboUseFileInfoArea_SelectedIndexChanged(object sender, 
		System.EventArgs e)

	{
		ShowPreview(sender, e);
	}



	private void splUseFileInfo_StartingPostionList_Changed
		(object sender, System.EventArgs e)
	{
		ShowPreview(sender, e);
	}



	private void cboUseFileInfoDatesFormat_KeyPress(object sender, 
		System.Windows.Forms.KeyPressEventArgs e)
	{


		// Key filtering is left to the shared handler in the base class.
		ReallyStupidCharacter_KeyPress(sender, e);


	}




	private void cboUseFileInfoDatesFormat_TextChanged(object sender, 
		System.EventArgs e)
	{
		ShowPreview(null, null);
	}





	private void cboUseFileInfoDirectories_SelectedIndexChanged(object sender, 
		System.EventArgs e)
	{


		// The tags are cleared and the date format hidden before the null check, so with no
		// collection the list stays empty.
		this.lstUseFileInfoTags.Items.Clear();
		activityDatesFormat(false);

		if (this.allFiles == null)
		{
		    return;
		}
		if (this.cboUseFileInfoDirectories.SelectedIndex >= 0)
		{

			this.lstUseFileInfoTags.Items.AddRange(
				this.allFiles.MetaDataManager.UniqueTagNames(
					this.cboUseFileInfoDirectories.SelectedItem.ToString()).ToArray());
		}


		ShowPreview(null, null);

	}


	private void lstUseFileInfoTags_SelectedIndexChanged(object sender, 
		System.EventArgs e)
	{

		// The date format controls appear only for a selected tag whose DataType is DateTime.
		this.ourConfiguration.ShowOneTimeMessage(
			"Thanks.  This product will be much better.", this);
		activityDatesFormat(
			(this.lstUseFileInfoTags.SelectedItem != null) && 
			(((TagAbstract)this.lstUseFileInfoTags.SelectedItem).DataType 
			== typeof(DateTime)));
		ShowPreview(null, null);


	}




	/// <summary>
	/// Shows or hides the date format label and combo, shrinking the tag list from 147 to 108
	/// pixels to make room.
	/// </summary>
	private void activityDatesFormat(bool enabled)

	{
		if (enabled)
		{
			// Scrolls a far-down selection to the top; for example, TopIndex 0 and SelectedIndex
			// 10 gives 0 < 3, so TopIndex becomes 10.
			if (this.lstUseFileInfoTags.TopIndex < 
				this.lstUseFileInfoTags.SelectedIndex - 7)
			{

				this.lstUseFileInfoTags.TopIndex =
					this.lstUseFileInfoTags.SelectedIndex;
			}
			this.lblUseFileInfoDatesFormat.Visible = true;
			this.cboUseFileInfoDatesFormat.Visible = true;

			this.lstUseFileInfoTags.Height = 108;
		}
		else
		{
			this.lblUseFileInfoDatesFormat.Visible = false;
			this.cboUseFileInfoDatesFormat.Visible = false;
			this.lstUseFileInfoTags.Height = 147;
		}










		this.Refresh();


	}







	/// <summary>
	/// Disposes the designer's components before the base class disposes itself.
	/// </summary>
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






	/// <summary>
	/// tableLayoutPanel2 holds the inputs in rows 0 to 7, and tableLayoutPanel3 covers the same
	/// area with the two loading labels. The placeholder directory items are replaced by
	/// metaDataSucceeded.
	/// </summary>
	private void InitializeComponent()

	{
		this.grpUseFileInfo = new System.Windows.Forms.GroupBox();
		this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
		this.lstUseFileInfoTags = new System.Windows.Forms.ListBox();
		this.cboUseFileInfoDatesFormat = new System.Windows.Forms.ComboBox();
		this.cboUseFileInfoDirectories = new System.Windows.Forms.ComboBox();
		this.label1 = new System.Windows.Forms.Label();
		this.cboUseFileInfoArea = new System.Windows.Forms.ComboBox();
		this.splUseFileInfo = new StartingPositionPicker();
		this.lblUseFileInfoDatesFormat = new System.Windows.Forms.Label();
		this.label25 = new System.Windows.Forms.Label();
		this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
		this.ttbLoadingCount = new ContainerLabel();
		this.ttbLoadingMessage = new ContainerLabel();
		this.grpUseFileInfo.SuspendLayout();
		this.tableLayoutPanel2.SuspendLayout();
		this.tableLayoutPanel3.SuspendLayout();
		this.SuspendLayout();
		// 
		// grpUseFileInfo
		// 
		this.grpUseFileInfo.Controls.Add(this.tableLayoutPanel2);
		this.grpUseFileInfo.Controls.Add(this.tableLayoutPanel3);
		this.grpUseFileInfo.Dock = System.Windows.Forms.DockStyle.Fill;
		this.grpUseFileInfo.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.grpUseFileInfo.Location = new System.Drawing.Point(0, 0);
		this.grpUseFileInfo.Name = "grpUseFileInfo";
		this.grpUseFileInfo.Size = new System.Drawing.Size(168, 300);
		this.grpUseFileInfo.TabIndex = 10;
		this.grpUseFileInfo.TabStop = false;
		this.grpUseFileInfo.Tag = "File name positioning";
		this.grpUseFileInfo.Text = "File Name Positioning and Working with Metadata Tags";
		// 
		// tableLayoutPanel2
		// 
		this.tableLayoutPanel2.ColumnCount = 1;
		this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
		this.tableLayoutPanel2.Controls.Add(this.lstUseFileInfoTags, 0, 7);
		this.tableLayoutPanel2.Controls.Add(this.cboUseFileInfoDatesFormat, 0, 6);
		this.tableLayoutPanel2.Controls.Add(this.cboUseFileInfoDirectories, 0, 4);
		this.tableLayoutPanel2.Controls.Add(this.label1, 0, 3);
		this.tableLayoutPanel2.Controls.Add(this.cboUseFileInfoArea, 0, 1);
		this.tableLayoutPanel2.Controls.Add(this.splUseFileInfo, 0, 2);
		this.tableLayoutPanel2.Controls.Add(this.lblUseFileInfoDatesFormat, 0, 5);
		this.tableLayoutPanel2.Controls.Add(this.label25, 0, 0);
		this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
		this.tableLayoutPanel2.Location = new System.Drawing.Point(3, 17);
		this.tableLayoutPanel2.Name = "tableLayoutPanel2";
		this.tableLayoutPanel2.RowCount = 8;
		this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
		this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
		this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
		this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
		this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
		this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
		this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
		this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
		this.tableLayoutPanel2.Size = new System.Drawing.Size(162, 280);
		this.tableLayoutPanel2.TabIndex = 10;
		// 
		// lstUseFileInfoTags
		// 
		this.lstUseFileInfoTags.DisplayMember = "Label";
		this.lstUseFileInfoTags.Dock = System.Windows.Forms.DockStyle.Fill;
		this.lstUseFileInfoTags.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.lstUseFileInfoTags.HorizontalScrollbar = true;
		this.lstUseFileInfoTags.Location = new System.Drawing.Point(3, 176);
		this.lstUseFileInfoTags.Name = "lstUseFileInfoTags";
		this.lstUseFileInfoTags.Size = new System.Drawing.Size(156, 95);
		this.lstUseFileInfoTags.TabIndex = 6;
		this.lstUseFileInfoTags.SelectedIndexChanged += new System.EventHandler(this.lstUseFileInfoTags_SelectedIndexChanged);
		// 
		// cboUseFileInfoDatesFormat
		// 
		this.cboUseFileInfoDatesFormat.Dock = System.Windows.Forms.DockStyle.Fill;
		this.cboUseFileInfoDatesFormat.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.cboUseFileInfoDatesFormat.Items.AddRange(new object[] {
        "MM/dd/yyyy",
        "MM/dd/yy",
        "MMddyyyy",
        "MMddyy",
        "yyyy-MM-dd",
        "yyyy/MM/dd",
        "yyyyMMdd"});
		this.cboUseFileInfoDatesFormat.Location = new System.Drawing.Point(3, 149);
		this.cboUseFileInfoDatesFormat.Name = "cboUseFileInfoDatesFormat";
		this.cboUseFileInfoDatesFormat.Size = new System.Drawing.Size(156, 21);
		this.cboUseFileInfoDatesFormat.TabIndex = 0;
		this.cboUseFileInfoDatesFormat.Visible = false;
		this.cboUseFileInfoDatesFormat.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cboUseFileInfoDatesFormat_KeyPress);
		this.cboUseFileInfoDatesFormat.TextChanged += new System.EventHandler(this.cboUseFileInfoDatesFormat_TextChanged);
		// 
		// cboUseFileInfoDirectories
		// 
		this.cboUseFileInfoDirectories.Dock = System.Windows.Forms.DockStyle.Fill;
		this.cboUseFileInfoDirectories.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.cboUseFileInfoDirectories.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.cboUseFileInfoDirectories.Items.AddRange(new object[] {
        "Directory One",
        "Directory Two",
        "Directory Three"});
		this.cboUseFileInfoDirectories.Location = new System.Drawing.Point(3, 104);
		this.cboUseFileInfoDirectories.Name = "cboUseFileInfoDirectories";
		this.cboUseFileInfoDirectories.Size = new System.Drawing.Size(156, 21);
		this.cboUseFileInfoDirectories.TabIndex = 5;
		this.cboUseFileInfoDirectories.SelectedIndexChanged += new System.EventHandler(this.cboUseFileInfoDirectories_SelectedIndexChanged);
		// 
		// label1
		// 
		this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
		this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.label1.Location = new System.Drawing.Point(3, 86);
		this.label1.Name = "label1";
		this.label1.Size = new System.Drawing.Size(156, 15);
		this.label1.TabIndex = 4;
		this.label1.Text = "Directory";
		this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
		// 
		// cboUseFileInfoArea
		// 
		this.cboUseFileInfoArea.Dock = System.Windows.Forms.DockStyle.Fill;
		this.cboUseFileInfoArea.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.cboUseFileInfoArea.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.cboUseFileInfoArea.Items.AddRange(new object[] {
        "File Name Prefix",
        "Main File Name",
        "File Name Suffix"});
		this.cboUseFileInfoArea.Location = new System.Drawing.Point(3, 16);
		this.cboUseFileInfoArea.Name = "cboUseFileInfoArea";
		this.cboUseFileInfoArea.Size = new System.Drawing.Size(156, 21);
		this.cboUseFileInfoArea.TabIndex = 2;
		this.cboUseFileInfoArea.SelectedIndexChanged += new System.EventHandler(this.cboUseFileInfoArea_SelectedIndexChanged);
		// 
		// splUseFileInfo
		// 
		this.splUseFileInfo.Dock = System.Windows.Forms.DockStyle.Fill;
		this.splUseFileInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.splUseFileInfo.Location = new System.Drawing.Point(3, 43);
		this.splUseFileInfo.DigitCount = 3;
		this.splUseFileInfo.MinimumSize = new System.Drawing.Size(144, 40);
		this.splUseFileInfo.Name = "splUseFileInfo";
		this.splUseFileInfo.SelectedPosition = StartingPositionPicker.StartingPosition.Start;
		this.splUseFileInfo.Size = new System.Drawing.Size(156, 40);
		this.splUseFileInfo.PositionValue = null;
		this.splUseFileInfo.TabIndex = 3;
		this.splUseFileInfo.StartingPostionList_Changed += new System.EventHandler(this.splUseFileInfo_StartingPostionList_Changed);
		// 
		// lblUseFileInfoDatesFormat
		// 
		this.lblUseFileInfoDatesFormat.Dock = System.Windows.Forms.DockStyle.Fill;
		this.lblUseFileInfoDatesFormat.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.lblUseFileInfoDatesFormat.Location = new System.Drawing.Point(3, 128);
		this.lblUseFileInfoDatesFormat.Name = "lblUseFileInfoDatesFormat";
		this.lblUseFileInfoDatesFormat.Size = new System.Drawing.Size(156, 18);
		this.lblUseFileInfoDatesFormat.TabIndex = 7;
		this.lblUseFileInfoDatesFormat.Text = "Choose a format for input dates";
		this.lblUseFileInfoDatesFormat.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
		this.lblUseFileInfoDatesFormat.Visible = false;
		// 
		// label25
		// 
		this.label25.Dock = System.Windows.Forms.DockStyle.Fill;
		this.label25.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.label25.Location = new System.Drawing.Point(3, 0);
		this.label25.Name = "label25";
		this.label25.Size = new System.Drawing.Size(156, 13);
		this.label25.TabIndex = 1;
		this.label25.Text = "Name Part to Add";
		this.label25.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
		// 
		// tableLayoutPanel3
		// 
		this.tableLayoutPanel3.ColumnCount = 1;
		this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
		this.tableLayoutPanel3.Controls.Add(this.ttbLoadingCount, 0, 0);
		this.tableLayoutPanel3.Controls.Add(this.ttbLoadingMessage, 0, 1);
		this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
		this.tableLayoutPanel3.Location = new System.Drawing.Point(3, 17);
		this.tableLayoutPanel3.Name = "tableLayoutPanel3";
		this.tableLayoutPanel3.RowCount = 2;
		this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
		this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
		this.tableLayoutPanel3.Size = new System.Drawing.Size(162, 280);
		this.tableLayoutPanel3.TabIndex = 11;
		// 
		// ttbLoadingCount
		// 
		this.ttbLoadingCount.BackColor = System.Drawing.Color.Transparent;
		this.ttbLoadingCount.Dock = System.Windows.Forms.DockStyle.Fill;
		this.ttbLoadingCount.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.ttbLoadingCount.Location = new System.Drawing.Point(3, 3);
		this.ttbLoadingCount.Name = "ttbLoadingCount";
		this.ttbLoadingCount.Size = new System.Drawing.Size(156, 134);
		this.ttbLoadingCount.TabIndex = 9;
		this.ttbLoadingCount.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
		// 
		// ttbLoadingMessage
		// 
		this.ttbLoadingMessage.BackColor = System.Drawing.Color.Transparent;
		this.ttbLoadingMessage.Dock = System.Windows.Forms.DockStyle.Fill;
		this.ttbLoadingMessage.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.ttbLoadingMessage.Location = new System.Drawing.Point(3, 143);
		this.ttbLoadingMessage.Name = "ttbLoadingMessage";
		this.ttbLoadingMessage.Size = new System.Drawing.Size(156, 134);
		this.ttbLoadingMessage.TabIndex = 8;
		this.ttbLoadingMessage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
		// 
		// FileInfoPanel
		// 
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.Controls.Add(this.grpUseFileInfo);
		this.Name = "CommonFileInformation";
		this.grpUseFileInfo.ResumeLayout(false);
		this.tableLayoutPanel2.ResumeLayout(false);
		this.tableLayoutPanel3.ResumeLayout(false);
		this.ResumeLayout(false);

	}

}
