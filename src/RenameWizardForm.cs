/*
 * Runs a step-by-step rename wizard. The user gathers files in the left list view, picks an action
 * on the start page, and edits it in that action's panel while the right list view previews the
 * result. Each step is stored twice, in parallel: wizardSteps holds its panel code, caption and
 * resulting listing, and fslMain.Actions holds its rule string. actionCounter points at the step
 * being edited, and reviewMode marks revisiting saved steps through cboMyActions. ShowPreview
 * chains the step results, and btnFinish either commits them or undoes a commit. Window placement
 * and options persist in config, and a file-system watcher lets a later start hand paths to this
 * window.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

internal class RenameWizardForm : Zenretro.RenameMaestro.GUI.BaseForm
{
    internal const string argumentFileCache = "watcher.config";
    private const string HomeButtonCaption = "   &Home";
    private const string ClearAllActionsCaption = "   Clear All Actions";

    /// <summary>
    /// Handed to the Main constructor in NewMainLogic.
    /// </summary>
    internal static string rmLicenceSalt = StringTable.kx;
    internal static string versionString;
    /// <summary>
    /// Computed once when the type is first used, from the executable's folder and a StringTable
    /// entry.
    /// </summary>
    internal static readonly string HelpFilePath = System.IO.Path.Combine(Application.StartupPath, StringTable.kz);

    /// <summary>
    /// Loaded once in the constructor. It is saved on Load, on closing and when a folder answer is
    /// marked to be remembered.
    /// </summary>
    internal readonly MessageSettings config;
    internal readonly Zenretro.Common.FileSystemLogic.Main fslMain;
    /// <summary>
    /// One entry per step, with step n at index n-1. Every add or remove of a step in this class
    /// also does the same to fslMain.Actions, so both lists keep equal length and order.
    /// </summary>
    internal readonly List<FileListing> wizardSteps;
    /// <summary>
    /// 1-based number of the step being edited. 0 means no step is open, and ShowPreview then
    /// returns at once.
    /// </summary>
    internal int actionCounter = 0;
    private Zenretro.RenameMaestro.GUI.SplashForm aboutForm;
    /// <summary>
    /// Set while one list view's selection is copied to the other, so the copied change does not
    /// echo back through the other view's handler.
    /// </summary>
    internal bool ignoreListViewSelection = false;
    /// <summary>
    /// True from the constructor until Load. While it is set, MakeStarterVisible and
    /// PreviewNextEnable do nothing and AddFiles shows no dialogs, so command-line paths can be
    /// added before the window is shown.
    /// </summary>
    private bool silentMode;
    private bool suppressActionSelection = false;
    /// <summary>
    /// True when a saved step was opened from cboMyActions. It switches Previous, Next and the
    /// delete button from cancelling and resetting a new step to moving between and deleting saved
    /// steps.
    /// </summary>
    internal bool reviewMode = false;

    private System.ComponentModel.IContainer components;
    internal OpenFileDialog openFileDialog;
    internal Button btnNext;
    internal Button btnPrevious;
    internal Button btnFinish;
    internal Zenretro.Common.FileSystemControls.ZenretroListView vwOriginal;
    internal Button btnDeleteAction;
    internal Zenretro.Common.FileSystemControls.ZenretroListView vwPreview;
    internal SplitContainer split2;
    internal ColumnHeader colFileName;
    internal ColumnHeader colFileSize;
    internal ColumnHeader colFileModified;
    internal ColumnHeader colFileAccessed;
    internal ColumnHeader colFileCreated;
    internal ColumnHeader colFileAttributes;
    internal ColumnHeader colFilePath;
    internal SplitContainer split1;
    internal ColumnHeader columnHeader1;
    internal ColumnHeader columnHeader2;
    internal ColumnHeader columnHeader3;
    internal ColumnHeader columnHeader4;
    internal ColumnHeader columnHeader5;
    internal ColumnHeader columnHeader6;
    internal ColumnHeader columnHeader7;
    private FolderBrowserDialog folderBrowserDialog;
    internal Label lblOriginalTitle;
    internal Label lblPreviewTitle;
    internal InsertDatesControl actInsertDateTime;
    internal FileAttributesForm actChangeAttributes;
    internal ReplaceTextPanel actFindAndReplaceText;
    internal InsertTextPanel actInsertText;
    internal TruncateTextControl actDeleteText;
    internal InsertNumbersPanel actInsertNumbers;
    internal ChangeCaseControl actChangeCase;
    internal EasyRenameControl actEasyRename;
    internal InsertLettersPanel actInsertLetters;
    internal DateChangePage actChangeTimestamps;
    internal FileInfoPanel actUseFileInfo;
    internal Button btnReturnHome;
    internal SaveFileDialog saveFileDialog;
    internal Label lblRenameError;
    private ToolTip toolTip;
    private TableLayoutPanel tblWizard;
    internal GroupBox grpMyActions;
    private Label lblMyActionsInfo;
    internal ComboBox cboMyActions;
    internal GroupBox grpFilesAlter;
    internal Button btnAddFolders;
    internal Button btnFilesRemove;
    internal Button btnFilesAdd;
    internal GroupBox grpActions;
    internal ListBox lstActions;
    private TableLayoutPanel tblStarter;
    internal GroupBox grpAboutOptions;
    internal Button btnHelp;
    internal Button btnOptions;
    internal Button btnAbout;
    /// <summary>
    /// The panel of the current step. SelectAction replaces the designer instance with one of the
    /// act* panels, and btnReturnHome_Click sets it to null.
    /// </summary>
    internal ActionEditorPanel actionSelected;

    /// <summary>
    /// Static time of the most recent watcher change. LoadIncomingFiles waits until half a second
    /// passes without a newer one.
    /// </summary>
    private static DateTime lastWatcherChange;
    /// <summary>
    /// Each watcher change starts its own thread, and this lock makes those threads run
    /// LoadIncomingFiles one at a time.
    /// </summary>
    private readonly object watcherLock;
    private System.IO.FileSystemWatcher argumentWatcher;
    /// <summary>
    /// Reset at the start of every AddFiles call and raised by Files_FileAdded. A value of zero
    /// after the loop means nothing was added.
    /// </summary>
    private int filesAddedCount;
    /// <summary>
    /// Last folder answer. It is not reset between AddFiles calls, so in silent mode an earlier
    /// answer is reused; 0 means no answer yet.
    /// </summary>
    private short folderAddOption;

    /// <summary>
    /// Loads the settings and the logic, builds the window, shows the start-up splash (which primes
    /// every step panel) and adds the paths given on the command line.
    /// </summary>
    internal RenameWizardForm(string[] args)
    {
        // Stays true until RenameWizardForm_Load clears it, covering the splash and the
        // command-line files below.
        silentMode = true;
        watcherLock = new object();
        wizardSteps = new List<FileListing>();
        config = Zenretro.Common.Controls.ZenretroConfigUtility.LoadConfig<MessageSettings>();
        // NewMainLogic builds a new instance on every read, so it is read once and kept.
        fslMain = NewMainLogic;
        Version version = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version;
        versionString = version.Major + "." + version.Minor + "." + version.Revision;
        // Must run before the lines below, which use the controls it creates.
        InitializeComponent();
        // InitializeComponent sets VirtualMode to false on both views, so it is switched on here
        // afterwards.
        vwOriginal.VirtualMode = true;
        vwPreview.VirtualMode = true;
        // The handlers are attached to the inner ListView, since they need item indexes and the
        // Selected flag of single items.
        vwOriginal.ListView.ItemSelectionChanged += vwOriginal_ItemSelectionChanged;
        vwPreview.ListView.ItemSelectionChanged += vwPreview_ItemSelectionChanged;
        // Ten panels are wired here. actInsertDateTime is not in the array, because
        // InitializeComponent already wires its ShowPreviewPlease.
        foreach (ActionEditorPanel panel in new ActionEditorPanel[] { actEasyRename, actChangeCase, actChangeTimestamps, actInsertNumbers, actUseFileInfo, actInsertLetters, actInsertText, actChangeAttributes, actDeleteText, actFindAndReplaceText })
        {
            panel.ShowPreviewPlease += ShowPreview;
        }
        // Each added file raises filesAddedCount, which AddFiles uses to tell whether anything was
        // added.
        fslMain.Files.FileAdded += Files_FileAdded;
        fslMain.Files.MetaDataRetrieved += Files_MetaDataRetrieved;
        // Binds the original view to the original files and the preview to a fresh Clone of them
        // before any step exists.
        ResetPreview();
        aboutForm = new Zenretro.RenameMaestro.GUI.SplashForm { Owner = this };
        aboutForm.LoadMe();
        // These paths are added while silentMode is still true, so no dialogs appear. A folder
        // with no saved answer gets option 1, the folder alone.
        if (args.Length > 0)
        {
            AddFiles(args);
        }
    }

    /// <summary>
    /// Each read creates a separate Main, passing the numbers 0 and 1000000 and true as given, with
    /// the licence salt.
    /// </summary>
    internal static Zenretro.Common.FileSystemLogic.Main NewMainLogic
    {
        get
        {
            return new Zenretro.Common.FileSystemLogic.Main(StringTable.ᙊᙂ, StringTable.ᙘᙂ, 0, 1000000, null, StringTable.ᙎᙂ, rmLicenceSalt, true);
        }
    }

    private void Files_MetaDataRetrieved(object sender, EventArgs e)
    {
        // The sender is passed on as a FileInformationCollection. If it is of another type, the as
        // cast passes null.
        fslMain.Files.MetaDataRetrievedUpdateStatus(sender as Zenretro.Common.FileSystemLogic.FileInformationCollection);
    }

    private void RenameWizardForm_Load(object sender, EventArgs e)
    {
        // The window stays hidden while its saved size, place and splitters are applied, and is
        // shown again further down.
        this.Visible = false;
        UpdateTitle();
        // Places the two labels from the designer splitter distances. They are placed again at the
        // end, once the saved distances are set.
        RenameWizardForm_ResizeEnd(null, null);
        // Cleared here so that MakeStarterVisible and PreviewNextEnable, which return early in
        // silent mode, take effect from now on.
        silentMode = false;
        WindowState = FormWindowState.Normal;
        // The saved place is kept: the window is not centred again when it is shown.
        StartPosition = FormStartPosition.Manual;
        Left = config.PosLeft;
        Top = config.PosTop;
        Width = config.Width;
        Height = config.Height;
        // split1 follows the restored window with fixed margins: a 1000 by 700 window gives split1
        // 968 px wide and 629 px high.
        split1.Height = Height - 71;
        split1.Width = Width - 32;
        Visible = true;
        // The window is maximised only after the normal bounds have been applied, so those bounds
        // stay the restore size.
        WindowState = config.Maximised ? FormWindowState.Maximized : FormWindowState.Normal;
        // The saved splitter distances are applied after the window state, so they refer to the
        // final split sizes.
        split2.SplitterDistance = config.Split2Distance;
        split1.SplitterDistance = config.Split1Distance;
        // Runs again with the restored splitters, putting the preview title and error label in
        // their final places.
        RenameWizardForm_ResizeEnd(this, null);
        MakeStarterVisible(true);
        tblWizard.Visible = true;
        vwOriginal.ListViewSelectedColour = Color.Azure;
        TopMost = config.KeepOnTop;
        // UsageCount is raised on every load and saved at once, so it counts starts of the form.
        ++config.UsageCount;
        Zenretro.Common.Controls.ZenretroConfigUtility.SaveConfig(config);
        // Paths handed over by a later start are added from now on, when the window can take them.
        StartArgumentWatcher();
    }

    private void lstActions_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Clearing the selection below leaves Text empty, and that event, or any change while the
        // flag is set, is ignored.
        if (lstActions.Text.Trim() == "" || suppressActionSelection)
        {
            return;
        }
        // The action is read, and later changes of the list ignored, before the DoEvents below can
        // pass on keys that the list still takes under Mono.
        suppressActionSelection = true;
        string actionCode = GetSelectedActionCode();
        ActionEditorPanel.AllowPreview = false;
        reviewMode = false;
        // If a commit has left the Finish button in its other caption, the current listing becomes
        // the originals before the new step starts.
        AdoptCommittedFiles();
        SetFinishButton(true);
        UpdateReturnHomeButton();
        MakeStarterVisible(false);
        // In new-step mode actionCounter equals wizardSteps.Count, so this always appends. With 2
        // steps, the counter becomes 3, and a third FileListing and a placeholder Actions entry
        // are added.
        ++actionCounter;
        if (wizardSteps.Count < actionCounter)
        {
            wizardSteps.Add(new FileListing());
            fslMain.Actions.Add(StringTable.ᙾᙂ);
        }
        if (wizardSteps.Count == 1)
        {
            // The first step starts from the original files as its entries.
            wizardSteps[0].Entries = fslMain.Files.OriginalFiles;
        }
        // Location holds the panel code, which SelectAction maps to a panel through
        // GetActionControl.
        wizardSteps[actionCounter - 1].Location = actionCode;
        SelectAction(wizardSteps[actionCounter - 1].Location);
        PreviewNextEnable(true);
        // Clearing the selection raises SelectedIndexChanged again, and the flag, still set, makes
        // that nested call return at once.
        lstActions.SelectedIndex = -1;
        suppressActionSelection = false;
        ActionEditorPanel.AllowPreview = true;
        ShowPreview(sender, e);
        // The keys go to the opened panel from now on, not to the disabled list.
        actionSelected.SelectNextControl(null, true, true, true, false);
        actionSelected.ActiveControl?.Focus();
    }

    private void cboMyActions_SelectedIndexChanged(object sender, EventArgs e)
    {
        Cursor = Cursors.WaitCursor;
        // btnPrevious_Click sets the index to -1 when there are no items. Then only the focus
        // moves and no step is opened.
        if (cboMyActions.SelectedIndex < 0)
        {
            btnFinish.Focus();
            Cursor = Cursors.Default;
            return;
        }
        // Previews are held off while the panel is filled from the saved step, and the earlier
        // setting is put back afterwards.
        bool wasReady = ActionEditorPanel.AllowPreview;
        ActionEditorPanel.AllowPreview = false;
        reviewMode = true;
        // The combo is 0-based and steps are 1-based: index 0 opens step 1.
        actionCounter = cboMyActions.SelectedIndex + 1;
        AdoptCommittedFiles();
        MakeStarterVisible(false);
        SelectAction(wizardSteps[cboMyActions.SelectedIndex].Location);
        // Fills the chosen panel from the saved step's data.
        WizardStepBinder.PopulateGroup(this, wizardSteps[cboMyActions.SelectedIndex]);
        PreviewNextEnable(true);
        ActionEditorPanel.AllowPreview = wasReady;
        // Which sender is passed depends on the Finish caption. ShowPreview compares the sender's
        // ToString with StringTable entries to pick its path.
        ShowPreview(btnFinish.Text == StringTable.ᙒᙂ ? StringTable.ᙔᙂ : null, null);
        cboMyActions.Focus();
        Cursor = Cursors.Default;
    }

    private void RenameWizardForm_FormClosing(object sender, FormClosingEventArgs e)
    {
        // Sets Closing on the file collection before anything else runs on close.
        fslMain.Files.Closing = true;
        // The watcher stops raising events, so no new handover threads start while the window
        // closes.
        if (argumentWatcher != null)
        {
            argumentWatcher.EnableRaisingEvents = false;
        }
        config.Split1Distance = split1.SplitterDistance;
        config.Split2Distance = split2.SplitterDistance;
        // Bounds are saved only for a normal window. A maximised one saves just the flag, and a
        // minimised one saves neither.
        if (WindowState == FormWindowState.Normal)
        {
            config.PosLeft = Left;
            config.PosTop = Top;
            config.Width = Width;
            config.Height = Height;
            config.Maximised = false;
        }
        else if (WindowState == FormWindowState.Maximized)
        {
            config.Maximised = true;
        }
        Zenretro.Common.Controls.ZenretroConfigUtility.SaveConfig(config);
    }

    private void lblOriginalTitle_Click(object sender, EventArgs e)
    {
        vwOriginal.Focus();
    }

    private void lblPreviewTitle_Click(object sender, EventArgs e)
    {
        vwPreview.Focus();
    }

    private void RenameWizardForm_KeyDown(object sender, KeyEventArgs e)
    {
        // Each shortcut first checks that the button is enabled and that its tooltip matches,
        // because PreviewNextEnable swaps tooltips between new-step and review modes. Any
        // exception thrown by the handlers is dropped.
        try
        {
            if (e.Alt)
            {
                switch (e.KeyCode)
                {
                    case Keys.C:
                        if (btnPrevious.Enabled && toolTip.GetToolTip(btnPrevious) == StringTable.ᙖᙂ)
                        {
                            btnPrevious_Click(this, null);
                        }
                        break;
                    case Keys.D:
                        if (btnDeleteAction.Enabled && toolTip.GetToolTip(btnDeleteAction) == StringTable.ᙙᙂ)
                        {
                            btnDeleteAction_Click(this, null);
                        }
                        break;
                    case Keys.R:
                        if (btnDeleteAction.Enabled && toolTip.GetToolTip(btnDeleteAction) == StringTable.ᙀᙂ)
                        {
                            btnDeleteAction_Click(this, null);
                        }
                        break;
                    case Keys.P:
                        if (btnPrevious.Enabled && toolTip.GetToolTip(btnPrevious) == StringTable.ᙚᙂ)
                        {
                            btnPrevious_Click(this, null);
                        }
                        break;
                    case Keys.S:
                        if (btnNext.Enabled)
                        {
                            btnNext_Click(this, null);
                        }
                        break;
                }
            }
        }
        catch (Exception)
        {
        }
    }

    private void btnHelp_Click(object sender, EventArgs e)
    {
        ShowHelp();
    }

    private void vwOriginal_FilesDragDropped(object sender, Zenretro.Common.FileSystemControls.FilesToAddEventArgs e)
    {
        // Invoke runs AddFiles on the UI thread. A null Position becomes -1, the same position
        // AddFiles(paths) uses.
        base.Invoke(new MethodInvoker(() => AddFiles(e.Files, e.Position ?? -1)));
    }

    private void vwOriginal_FilesMoved(object sender, Zenretro.Common.FileSystemControls.FilesMovedEventArgs e)
    {
        // Moves the files in the logic's collection, and both views are redrawn from it.
        fslMain.Files.MoveRange(e.FileIndexes, e.ToPosition);
        vwOriginal.ListView.Invalidate();
        vwPreview.ListView.Invalidate();
    }

    private void vwOriginal_FilesRemoved(object sender, Zenretro.Common.FileSystemControls.FilesEventArgs e)
    {
        // A pending commit is adopted first, so removals act on the current originals.
        AdoptCommittedFiles();
        // A null FileGuids means every file was removed. The preview's virtual list is then
        // cleared directly instead of being recomputed.
        if (e.FileGuids == null)
        {
            fslMain.Files.ClearAll();
            vwOriginal.ListView.Invalidate();
            vwPreview.VirtualListFiles.Clear();
            vwPreview.ListView.Invalidate();
            vwOriginal.ColumnAutoFit();
            vwPreview.ColumnAutoFit();
        }
        else
        {
            foreach (string guid in e.FileGuids)
            {
                fslMain.Files.Remove(guid);
                foreach (FileListing wizardStep in wizardSteps)
                {
                    // Each step's listing loses the same file. An exception for a step whose
                    // Entries does not hold the guid, or is null, is dropped.
                    try
                    {
                        wizardStep.Entries.Remove(guid);
                    }
                    catch
                    {
                    }
                }
            }
            // Recomputes the preview after the removals, keyed by a StringTable entry as sender.
            ShowPreview(StringTable.ᙞᙂ, null);
            vwOriginal.ListView.Invalidate();
            vwPreview.ListView.Invalidate();
        }
        AdviseCurrentActionFilesHaveChanged();
        UpdateTitles();
        UpdateRemoveButton();
        SetFinishButton(true);
        vwPreview.ListView.SelectedIndices.Clear();
    }

    private void vwOriginal_CursorChanged(object sender, EventArgs e)
    {
        Cursor = vwOriginal.Cursor;
    }

    private void vwOriginal_FilesSorted(object sender, Zenretro.Common.FileSystemControls.FilesSortedEventArgs e)
    {
        // A sort raised off the UI thread is handed to the UI thread and handled there instead.
        if (InvokeRequired)
        {
            base.Invoke(new MethodInvoker(() => vwOriginal_FilesSorted(sender, e)));
            return;
        }
        System.Windows.Forms.SortOrder sort = e.SortOrder;
        // A sort in the original view is applied to CurrentFiles; vwPreview_FilesSorted below
        // sorts OriginalFiles instead.
        fslMain.Files.CurrentFiles.Sort(e.ColumnName, ref sort);
        // The selection indexes are copied across with the guard set, so the selection handlers do
        // not mirror them back.
        ignoreListViewSelection = true;
        vwPreview.SelectedIndexes = vwOriginal.SelectedIndexes;
        ignoreListViewSelection = false;
        // The preview is recomputed only when at least one step exists.
        if (wizardSteps.Count > 0)
        {
            ShowPreview(StringTable.ᙠᙂ, null);
        }
        vwPreview.ListView.Invalidate();
        Cursor = Cursors.Default;
    }

    private void vwPreview_FilesSorted(object sender, Zenretro.Common.FileSystemControls.FilesSortedEventArgs e)
    {
        if (InvokeRequired)
        {
            base.Invoke(new MethodInvoker(() => vwPreview_FilesSorted(sender, e)));
            return;
        }
        System.Windows.Forms.SortOrder sort = e.SortOrder;
        fslMain.Files.OriginalFiles.Sort(e.ColumnName, ref sort);
        ignoreListViewSelection = true;
        vwOriginal.SelectedIndexes = vwPreview.SelectedIndexes;
        ignoreListViewSelection = false;
        if (wizardSteps.Count > 0)
        {
            ShowPreview(StringTable.ᙢᙂ, null);
        }
        vwOriginal.ListView.Invalidate();
        Cursor = Cursors.Default;
    }

    private void btnDeleteAction_Click(object sender, EventArgs e)
    {
        // The delete button has two roles, told apart by its tooltip. In the first role it resets
        // the current panel (reset true) and previews again, leaving the step in place.
        if (toolTip.GetToolTip(btnDeleteAction) == StringTable.ᙤᙂ)
        {
            ActionEditorPanel.AllowPreview = false;
            SelectAction(wizardSteps[actionCounter - 1].Location, true, true);
            ActionEditorPanel.AllowPreview = true;
            ShowPreview(null, null);
        }
        else
        {
            DialogResult answer;
            using (Zenretro.Common.Controls.InfoMessageForm question = new Zenretro.Common.Controls.InfoMessageForm(StringTable.ᙦᙂ, StringTable.ᙨᙂ, MessageBoxIcon.Question, false))
            {
                answer = question.ShowDialog(this);
            }
            if (answer == DialogResult.Yes)
            {
                ActionEditorPanel.AllowPreview = false;
                SelectAction(wizardSteps[actionCounter - 1].Location, false, true);
                // The step is removed from both parallel lists at the same index.
                fslMain.Actions.RemoveAt(actionCounter - 1);
                wizardSteps.RemoveAt(actionCounter - 1);
                // Keeps the counter in range. Deleting step 3 of 3 leaves 2 steps, and Math.Min(3,
                // 2) gives 2. Deleting step 2 of 3 keeps 2, which now shows the former step 3.
                actionCounter = Math.Min(actionCounter, wizardSteps.Count);
                WizardStepBinder.GenerateMyActionsList(this);
                if (actionCounter == 0)
                {
                    MakeStarterVisible(true);
                    PreviewNextEnable(false);
                    ResetPreview();
                }
                else
                {
                    MyActionsLaf(true);
                    PreviewNextEnable(true);
                    // Setting the index runs cboMyActions_SelectedIndexChanged. AllowPreview is
                    // still false then, so that handler does not preview, and the single
                    // ShowPreview below does.
                    cboMyActions.SelectedIndex = actionCounter - 1;
                    ActionEditorPanel.AllowPreview = true;
                    ShowPreview(StringTable.ᙪᙂ, null);
                }
                // Previews are switched back on in both branches, also after the last step was
                // deleted.
                ActionEditorPanel.AllowPreview = true;
            }
        }
    }

    private void btnNext_Click(object sender, EventArgs e)
    {
        // The step's caption is taken from its rule string. MyActionsLaf treats a step with a null
        // Caption as one that was never confirmed.
        wizardSteps[actionCounter - 1].Caption = fslMain.Actions[actionCounter - 1];
        // Confirming a new step, or the last saved step in review, returns to the start page with
        // the counter at the step count.
        if (!reviewMode || actionCounter == wizardSteps.Count)
        {
            reviewMode = false;
            actionCounter = wizardSteps.Count;
            MakeStarterVisible(true);
            PreviewNextEnable(false);
            WizardStepBinder.GenerateMyActionsList(this);
            MyActionsLaf(true);
        }
        else
        {
            // In review, Next moves to the following saved step. Reviewing step 1 of 3 moves the
            // counter to 2 and selects combo index 1 with previews held off, then previews once.
            ++actionCounter;
            PreviewNextEnable(true);
            WizardStepBinder.GenerateMyActionsList(this);
            MyActionsLaf(true);
            ActionEditorPanel.AllowPreview = false;
            cboMyActions.SelectedIndex = actionCounter - 1;
            ActionEditorPanel.AllowPreview = true;
            ShowPreview(null, null);
        }
    }

    internal void btnPrevious_Click(object sender, EventArgs e)
    {
        // The counter moves back first. In new-step mode, the step at the new value is the one
        // being cancelled, and it is removed from both lists.
        --actionCounter;
        if (!reviewMode)
        {
            wizardSteps.RemoveAt(actionCounter);
            fslMain.Actions.RemoveAt(actionCounter);
        }
        if (!reviewMode || actionCounter == 0)
        {
            MakeStarterVisible(true);
            PreviewNextEnable(false);
            if (wizardSteps.Count == 0)
            {
                ResetPreview();
            }
            else
            {
                // The preview falls back to the result of the last remaining step.
                fslMain.Files.CurrentFiles = wizardSteps[wizardSteps.Count - 1].Entries;
                vwPreview.VirtualListFiles = fslMain.Files.CurrentFiles;
                vwPreview.HighlightChanges(fslMain.Files.OriginalFiles, fslMain.Files.CurrentFiles);
            }
            vwPreview.ListView.Invalidate();
        }
        else
        {
            PreviewNextEnable(true);
            if (cboMyActions.Items.Count > 0)
            {
                // In review, selecting the previous combo item opens that step through
                // cboMyActions_SelectedIndexChanged.
                cboMyActions.SelectedIndex = actionCounter - 1;
            }
            else
            {
                cboMyActions.SelectedIndex = -1;
            }
        }
        UpdateRemoveButton();
    }

    private void btnReturnHome_Click(object sender, EventArgs e)
    {
        reviewMode = false;
        Cursor = Cursors.WaitCursor;
        if (actionSelected != null)
        {
            // The open panel is released and a collection of generation 2 is requested after
            // dropping the reference.
            actionSelected.Deselect();
            actionSelected = null;
            GC.Collect(2, GCCollectionMode.Optimized);
        }
        // The button's role depends on its caption. With this caption and no steps it simply
        // returns home; with steps it asks before clearing every action.
        if (btnReturnHome.Text == StringTable.ᙬᙂ)
        {
            if (wizardSteps.Count == 0)
            {
                actionCounter = 0;
                MakeStarterVisible(true);
                PreviewNextEnable(false);
            }
            else
            {
                DialogResult answer;
                using (Zenretro.Common.Controls.InfoMessageForm question = new Zenretro.Common.Controls.InfoMessageForm(StringTable.fs, StringTable.ᙰᙂ, MessageBoxIcon.Question, false))
                {
                    answer = question.ShowDialog(this);
                }
                if (answer == DialogResult.Yes)
                {
                    fslMain.Actions.Clear();
                    wizardSteps.Clear();
                    actionCounter = 0;
                    AdoptCommittedFiles();
                    ResetPreview();
                    UpdateRemoveButton();
                    MakeStarterVisible(true);
                    PreviewNextEnable(false);
                    vwPreview.ColumnAutoFit();
                }
            }
        }
        else if (btnReturnHome.Text == StringTable.ᙲᙂ)
        {
            actionCounter = wizardSteps.Count;
            MakeStarterVisible(true);
            PreviewNextEnable(false);
            WizardStepBinder.GenerateMyActionsList(this);
            ShowPreview(StringTable.ᝂᙂ, null);
        }
        vwPreview.Refresh();
        Cursor = Cursors.Default;
    }

    private void btnFinish_Click(object sender, EventArgs e)
    {
        Cursor = Cursors.WaitCursor;
        // Finish works as a toggle keyed on its caption. With this caption it undoes the last
        // commit and puts both views and the step preview back.
        if (btnFinish.Text == StringTable.ᝄᙂ)
        {
            fslMain.UndoCommitChanges();
            lblRenameError.Visible = false;
            vwOriginal.VirtualListFiles = fslMain.Files.OriginalFiles;
            vwOriginal.HighlightMissing(fslMain.RenameErrors);
            vwOriginal.ColumnAutoFit();
            vwPreview.HighlightErrors(fslMain.RenameErrors, false);
            fslMain.Files.CurrentFiles = wizardSteps[wizardSteps.Count - 1].Entries;
            vwPreview.HighlightChanges(fslMain.Files.OriginalFiles, fslMain.Files.CurrentFiles);
            UpdateReturnHomeButton();
            SetFinishButton(true);
        }
        else
        {
            DialogResult answer;
            using (Zenretro.Common.Controls.InfoMessageForm question = new Zenretro.Common.Controls.InfoMessageForm(StringTable.ᝆᙂ, StringTable.ᝈᙂ, MessageBoxIcon.Question, false))
            {
                answer = question.ShowDialog(this);
            }
            if (answer == DialogResult.Yes)
            {
                Refresh();
                Cursor = Cursors.WaitCursor;
                // With a licensee set, the whole original list is cloned for committing. With an
                // empty one only the first MaxTrialFileCount files are taken: with a limit of 10
                // and 25 files, 10 are committed.
                fslMain.Files.CurrentFiles = !string.IsNullOrEmpty(fslMain.Licencee) ? fslMain.Files.OriginalFiles.Clone(true, false) : fslMain.Files.OriginalFiles.GetRange(0, Zenretro.Common.FileSystemLogic.Main.MaxTrialFileCount);
                fslMain.CommitChanges();
                vwOriginal.VirtualListFiles = fslMain.Files.CurrentFiles;
                if (string.IsNullOrEmpty(fslMain.Licencee))
                {
                    // The originals beyond the limit are appended to the view after the committed
                    // ones, so the view still lists every file: 10 committed plus 15 from the
                    // originals.
                    vwOriginal.VirtualListFiles.AddRange(fslMain.Files.OriginalFiles.GetRange(Zenretro.Common.FileSystemLogic.Main.MaxTrialFileCount));
                }
                vwOriginal.HighlightMissing(fslMain.RenameErrors);
                vwOriginal.ColumnAutoFit();
                // Changes are highlighted between the list the preview showed and the committed
                // list.
                vwPreview.HighlightChanges(vwPreview.VirtualListFiles, fslMain.Files.CurrentFiles);
                vwPreview.HighlightErrors(fslMain.RenameErrors, true);
                config.ShowOneTimeMessage(fslMain.RenameErrors.Count > 0 ? StringTable.ᝊᙂ : StringTable.fu, this);
                UpdateReturnHomeButton();
                // Switches the button to its undo caption and shows the error label when
                // RenameErrors has entries.
                SetFinishButton(false);
            }
        }
        vwPreview.ListView.Invalidate();
        vwPreview.AutoResizeColumnsAfterInvalidating = true;
        Cursor = Cursors.Default;
    }

    private void btnAbout_Click(object sender, EventArgs e)
    {
        // A new splash is built on each click, replacing the one from the constructor. The licence
        // is then refreshed and the title rebuilt.
        aboutForm = new Zenretro.RenameMaestro.GUI.SplashForm { Owner = this, fromAboutButton = true };
        aboutForm.ShowDialog(this);
        fslMain.RefreshLicence();
        UpdateTitle();
    }

    private void btnOptions_Click(object sender, EventArgs e)
    {
        using (SettingsForm settings = new SettingsForm())
        {
            settings.ShowDialog(this);
        }
        // Under Mono the window's controls report themselves disabled while the dialog is open,
        // so Finish and Home, which an import sets up then, follow the start page again now.
        btnFinish.Visible = lstActions.Enabled;
        UpdateReturnHomeButton();
        ConfigurationChanged();
    }

    private void RenameWizardForm_SizeChanged(object sender, EventArgs e)
    {
        if (WindowState == FormWindowState.Maximized)
        {
            RenameWizardForm_ResizeEnd(null, null);
        }
    }

    private void RenameWizardForm_ResizeEnd(object sender, EventArgs e)
    {
        // The preview title sits past both splitters plus 16 px: distances 335 and 200 give 551.
        lblPreviewTitle.Left = split1.SplitterDistance + 16 + split2.SplitterDistance;
        // Right-aligns the error label to split1's width.
        lblRenameError.Left = split1.Width - lblRenameError.Width;
    }

    private void split1_SplitterMoved(object sender, SplitterEventArgs e)
    {
        // Keeps at least 410 px to the right of the first splitter. The limit is tested against
        // the form width but set from split1's width: with a 1000 px form, a 968 px split1 and a
        // distance of 700, 700 > 590, so it becomes 558.
        if (split1.SplitterDistance > Width - 410)
        {
            split1.SplitterDistance = split1.Width - 410;
        }
        RenameWizardForm_ResizeEnd(null, null);
    }

    private void split2_SplitterMoved(object sender, SplitterEventArgs e)
    {
        // Keeps at least 200 px for the preview. split1 is checked first, then a 600 px split2
        // with a distance of 450 (150 left) is set to 400.
        if (split2.Width - split2.SplitterDistance < 200)
        {
            split1_SplitterMoved(null, null);
            split2.SplitterDistance = split2.Width - 200;
        }
        RenameWizardForm_ResizeEnd(null, null);
    }

    private void vwOriginal_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
    {
        // Mirroring happens only when both views hold the same number of items, so an index means
        // the same file in each. It is skipped for unnamed items, in silent mode, while loading
        // and while the guard is set.
        if ((e.Item != null && e.Item.Name == "") || silentMode || vwOriginal.IsLoading || ignoreListViewSelection || vwOriginal.ListView.Items.Count != vwPreview.ListView.Items.Count)
        {
            return;
        }
        ignoreListViewSelection = true;
        if (e.Item != null && e.ItemIndex > -1)
        {
            // The preview item at the same index takes the same Selected state. A null item with
            // no selection left clears the other view.
            vwPreview.ListView.Items[e.ItemIndex].Selected = vwOriginal.ListView.Items[e.ItemIndex].Selected;
        }
        else if (vwOriginal.ListView.SelectedIndices.Count == 0)
        {
            vwPreview.ListView.SelectedIndices.Clear();
        }
        ignoreListViewSelection = false;
        UpdateRemoveButton();
    }

    private void vwPreview_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
    {
        // Same mirroring in the other direction, with fewer guards than the handler above.
        if (ignoreListViewSelection || vwOriginal.ListView.Items.Count != vwPreview.ListView.Items.Count)
        {
            return;
        }
        ignoreListViewSelection = true;
        if (e.Item != null && e.ItemIndex > -1)
        {
            vwOriginal.ListView.Items[e.ItemIndex].Selected = vwPreview.ListView.Items[e.ItemIndex].Selected;
        }
        else if (vwPreview.ListView.SelectedIndices.Count == 0)
        {
            vwOriginal.ListView.SelectedIndices.Clear();
        }
        ignoreListViewSelection = false;
        UpdateRemoveButton();
    }

    private void ResetPreview()
    {
        vwOriginal.VirtualListFiles = fslMain.Files.OriginalFiles;
        vwOriginal.ListView.Invalidate();
        // The preview's colours and tooltips are cleared before it is bound to a new Clone of the
        // originals.
        vwPreview.FontColour.Clear();
        vwPreview.ToolTip.Clear();
        fslMain.Files.CurrentFiles = fslMain.Files.OriginalFiles.Clone(true, false);
        vwPreview.VirtualListFiles = fslMain.Files.CurrentFiles;
        vwPreview.ListView.Invalidate();
    }

    private void btnFilesAdd_Click(object sender, EventArgs e)
    {
        // The dialog is reset on each use, then set up again: no filter, multiple selection, and
        // shortcuts returned as themselves (DereferenceLinks false).
        openFileDialog.Reset();
        openFileDialog.Title = StringTable.ᝎᙂ;
        openFileDialog.InitialDirectory = config.FilesLocation;
        openFileDialog.Filter = "";
        openFileDialog.Multiselect = true;
        // Any exception from setting AutoUpgradeEnabled is dropped and the dialog opens anyway.
        try
        {
            openFileDialog.AutoUpgradeEnabled = true;
        }
        catch (Exception)
        {
        }
        openFileDialog.DereferenceLinks = false;
        if (openFileDialog.ShowDialog(this) == DialogResult.OK)
        {
            Cursor = Cursors.WaitCursor;
            AddFiles(openFileDialog.FileNames);
            // Stores the first selected file's path. btnAddFolders_Click later starts in that
            // file's folder.
            config.FilesLocation = openFileDialog.FileName;
            AdoptCommittedFiles();
            SetFinishButton(true);
            ShowPreview(StringTable.fv, null);
            Cursor = Cursors.Default;
        }
    }

    private void btnAddFolders_Click(object sender, EventArgs e)
    {
        folderBrowserDialog.Reset();
        folderBrowserDialog.Description = StringTable.fx;
        folderBrowserDialog.ShowNewFolderButton = false;
        System.IO.FileInfo sourceFileNamesInfo = new System.IO.FileInfo(config.FilesLocation);
        // If FilesLocation is a folder it is used as is. Otherwise it is cut before its last
        // separator, taken from a StringTable entry, giving the folder of the stored file.
        if ((sourceFileNamesInfo.Attributes & System.IO.FileAttributes.Directory) == System.IO.FileAttributes.Directory)
        {
            folderBrowserDialog.SelectedPath = config.FilesLocation;
        }
        else
        {
            folderBrowserDialog.SelectedPath = config.FilesLocation.Substring(0, config.FilesLocation.LastIndexOf(StringTable.fz));
        }
        if (folderBrowserDialog.ShowDialog(this) == DialogResult.OK)
        {
            Cursor = Cursors.WaitCursor;
            AddFiles(new string[] { folderBrowserDialog.SelectedPath });
            config.FilesLocation = folderBrowserDialog.SelectedPath;
            AdoptCommittedFiles();
            SetFinishButton(true);
            ShowPreview(StringTable.gb, null);
            Cursor = Cursors.Default;
        }
    }

    private void btnFilesRemove_Click(object sender, EventArgs e)
    {
        this.Cursor = Cursors.WaitCursor;
        // Shows a one-time message keyed by a StringTable entry before the selected items are
        // deleted from the view.
        config.ShowOneTimeMessage(StringTable.ᝀᙂ, this);
        vwOriginal.DeleteSelectedItems();
        UpdateReturnHomeButton();
        SetFinishButton(true);
        AdviseCurrentActionFilesHaveChanged();
        UpdateRemoveButton();
        ShowPreview(StringTable.ge, null);
        // Removing every file returns the wizard to the start page.
        if (vwOriginal.ListView.Items.Count == 0)
        {
            MakeStarterVisible(true);
            PreviewNextEnable(false);
        }
        GC.Collect(2, GCCollectionMode.Optimized);
        this.Cursor = Cursors.Default;
    }

    internal void ShowPreview(object sender, EventArgs e)
    {
        try
        {
            // Nothing is previewed while previews are held off or before any step exists.
            if (!ActionEditorPanel.AllowPreview || actionCounter == 0)
            {
                Cursor = Cursors.Default;
                return;
            }
            Cursor = Cursors.WaitCursor;
            // A step whose panel code matches this entry waits, sleeping half a second per round
            // and pumping messages, while file metadata is still being read. The loop ends if the
            // step's code no longer matches the second entry, and returns if the window was
            // disposed.
            for (int i = 0; i < wizardSteps.Count; ++i)
            {
                if (wizardSteps[i].Location == StringTable.gg)
                {
                    Cursor = Cursors.WaitCursor;
                    while (fslMain.Files.OriginalFiles.MetaDataManager.StillRetrieving)
                    {
                        if (wizardSteps[i].Location != StringTable.gi)
                        {
                            break;
                        }
                        System.Threading.Thread.Sleep(500);
                        Application.DoEvents();
                        if (IsDisposed)
                        {
                            return;
                        }
                    }
                    Cursor = Cursors.Default;
                }
            }
            // Checked again because DoEvents above may have run handlers that changed AllowPreview
            // or the counter.
            if (!ActionEditorPanel.AllowPreview || actionCounter == 0)
            {
                Cursor = Cursors.Default;
                return;
            }
            // A pending commit is adopted first, so the chain starts from the current originals.
            AdoptCommittedFiles();
            vwOriginal.VirtualListFiles = fslMain.Files.OriginalFiles;
            vwPreview.VirtualListFiles = fslMain.Files.CurrentFiles;
            SetFinishButton(true);
            // The open panel's rule for this step. A sender matching one StringTable entry
            // replaces it with another entry.
            string currentActionRule = actionSelected == null ? null : actionSelected.GetAction();
            if (sender != null && sender.ToString() == StringTable.ᝠᙂ)
            {
                currentActionRule = StringTable.ᝢᙂ;
            }
            btnFinish.Enabled = vwOriginal.ListView.Items.Count > 0;
            if (string.IsNullOrEmpty(currentActionRule))
            {
                // With no rule for the current step, later steps show the output of the steps
                // before it, while step 1 has nothing to show beyond the originals.
                if (actionCounter != 1)
                {
                    fslMain.Files.CurrentFiles = wizardSteps[actionCounter - 2].Entries;
                    vwPreview.VirtualListFiles = fslMain.Files.CurrentFiles;
                    vwPreview.HighlightChanges(fslMain.Files.OriginalFiles, fslMain.Files.CurrentFiles);
                }
                else
                {
                    ResetPreview();
                }
                btnNext.Enabled = false;
                btnFinish.Enabled = vwOriginal.ListView.Items.Count > 0;
            }
            else
            {
                // This sender rebuilds every step in order from a fresh Clone of the originals.
                // Step i+1 reads CurrentFiles, which holds step i's result, so a change in an
                // early step flows through all later ones.
                if (sender != null && sender.ToString() == StringTable.ᝤᙂ)
                {
                    fslMain.Files.CurrentFiles = fslMain.Files.OriginalFiles.Clone(true, false);
                    for (int i = 0; i < wizardSteps.Count; ++i)
                    {
                        wizardSteps[i].Entries = fslMain.PreviewOneActionsChanges(i + 1);
                        fslMain.Files.CurrentFiles = wizardSteps[i].Entries;
                    }
                }
                else
                {
                    // Otherwise only the current step is rebuilt, from the previous step's
                    // entries. For step 3, it reads wizardSteps[1].Entries, stores the rule in
                    // Actions[2], and sets wizardSteps[2].Entries = PreviewOneActionsChanges(3).
                    // Later steps keep their earlier results.
                    if (actionCounter != 1)
                    {
                        fslMain.Files.CurrentFiles = wizardSteps[actionCounter >= 2 ? actionCounter - 2 : 0].Entries;
                    }
                    else
                    {
                        fslMain.Files.CurrentFiles = fslMain.Files.OriginalFiles.Clone(true, false);
                    }
                    fslMain.Actions[actionCounter - 1] = currentActionRule;
                    wizardSteps[actionCounter - 1].Entries = fslMain.PreviewOneActionsChanges(actionCounter);
                }
                fslMain.Files.CurrentFiles = wizardSteps[actionCounter - 1].Entries;
                vwPreview.VirtualListFiles = fslMain.Files.CurrentFiles;
                vwPreview.HighlightChanges(fslMain.Files.OriginalFiles, fslMain.Files.CurrentFiles);
                btnNext.Enabled = true;
            }
            vwPreview.ListView.Invalidate();
            vwPreview.AutoResizeColumnsAfterInvalidating = true;
        }
        catch (Exception)
        {
        }
        finally
        {
            Cursor = Cursors.Default;
        }
    }

    private void RenameWizardForm_CursorChanged(object sender, EventArgs e)
    {
        // Keeps both list views' cursors the same as the form's, the reverse of
        // vwOriginal_CursorChanged.
        vwOriginal.Cursor = Cursor;
        vwPreview.Cursor = Cursor;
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
    /// Creates every control. The action panels are added to the form hidden and outside the wizard
    /// column; SelectAction later moves the one in use into row 1 of tblWizard.
    /// </summary>
    internal void InitializeComponent()
    {
        components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RenameWizardForm));
        openFileDialog = new OpenFileDialog();
        btnFinish = new Button();
        split2 = new SplitContainer();
        btnReturnHome = new Button();
        btnDeleteAction = new Button();
        btnPrevious = new Button();
        btnNext = new Button();
        tblWizard = new TableLayoutPanel();
        grpMyActions = new GroupBox();
        lblMyActionsInfo = new Label();
        cboMyActions = new ComboBox();
        vwPreview = new Zenretro.Common.FileSystemControls.ZenretroListView();
        columnHeader1 = new ColumnHeader();
        columnHeader2 = new ColumnHeader();
        columnHeader3 = new ColumnHeader();
        columnHeader4 = new ColumnHeader();
        columnHeader5 = new ColumnHeader();
        columnHeader6 = new ColumnHeader();
        columnHeader7 = new ColumnHeader();
        vwOriginal = new Zenretro.Common.FileSystemControls.ZenretroListView();
        colFileName = new ColumnHeader();
        colFileSize = new ColumnHeader();
        colFileModified = new ColumnHeader();
        colFileAccessed = new ColumnHeader();
        colFileCreated = new ColumnHeader();
        colFileAttributes = new ColumnHeader();
        colFilePath = new ColumnHeader();
        split1 = new SplitContainer();
        folderBrowserDialog = new FolderBrowserDialog();
        saveFileDialog = new SaveFileDialog();
        lblOriginalTitle = new Label();
        lblPreviewTitle = new Label();
        lblRenameError = new Label();
        toolTip = new ToolTip(components);
        actionSelected = new ActionEditorPanel();
        actChangeCase = new ChangeCaseControl();
        actInsertLetters = new InsertLettersPanel();
        actEasyRename = new EasyRenameControl();
        actInsertNumbers = new InsertNumbersPanel();
        actDeleteText = new TruncateTextControl();
        actInsertText = new InsertTextPanel();
        actChangeTimestamps = new DateChangePage();
        actFindAndReplaceText = new ReplaceTextPanel();
        actChangeAttributes = new FileAttributesForm();
        actInsertDateTime = new InsertDatesControl();
        actUseFileInfo = new FileInfoPanel();
        grpFilesAlter = new GroupBox();
        btnAddFolders = new Button();
        btnFilesRemove = new Button();
        btnFilesAdd = new Button();
        grpActions = new GroupBox();
        lstActions = new ListBox();
        tblStarter = new TableLayoutPanel();
        grpAboutOptions = new GroupBox();
        btnHelp = new Button();
        btnOptions = new Button();
        btnAbout = new Button();
        split2.Panel1.SuspendLayout();
        split2.Panel2.SuspendLayout();
        split2.SuspendLayout();
        tblWizard.SuspendLayout();
        grpMyActions.SuspendLayout();
        split1.Panel1.SuspendLayout();
        split1.Panel2.SuspendLayout();
        split1.SuspendLayout();
        grpFilesAlter.SuspendLayout();
        grpActions.SuspendLayout();
        tblStarter.SuspendLayout();
        grpAboutOptions.SuspendLayout();
        SuspendLayout();
        openFileDialog.Filter = StringTable.ᝦᙂ;
        openFileDialog.Multiselect = true;
        btnFinish.Anchor = AnchorStyles.Bottom;
        btnFinish.Enabled = false;
        btnFinish.Font = new Font(StringTable.ᝨᙂ, 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
        btnFinish.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
        btnFinish.Location = new System.Drawing.Point(16, 362);
        btnFinish.Name = StringTable.ᝪᙂ;
        btnFinish.Size = new System.Drawing.Size(168, 27);
        btnFinish.TabIndex = 5;
        btnFinish.Text = StringTable.ᝬᙂ;
        btnFinish.Click += new System.EventHandler(this.btnFinish_Click);
        split2.BackColor = System.Drawing.Color.Transparent;
        split2.Dock = DockStyle.Fill;
        split2.Location = new System.Drawing.Point(0, 0);
        split2.Margin = new System.Windows.Forms.Padding(0);
        split2.Name = StringTable.ᝮᙂ;
        split2.Panel1.BackColor = System.Drawing.Color.Transparent;
        split2.Panel1.Controls.Add(btnReturnHome);
        split2.Panel1.Controls.Add(btnDeleteAction);
        split2.Panel1.Controls.Add(btnPrevious);
        split2.Panel1.Controls.Add(btnNext);
        split2.Panel1.Controls.Add(tblWizard);
        split2.Panel1.Controls.Add(btnFinish);
        split2.Panel1MinSize = 200;
        split2.Panel2.BackColor = System.Drawing.SystemColors.Control;
        split2.Panel2.Controls.Add(vwPreview);
        split2.Panel2MinSize = 0;
        split2.Size = new Size(544, 423);
        split2.SplitterDistance = 200;
        split2.TabIndex = 0;
        split2.TabStop = false;
        split2.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.split2_SplitterMoved);
        btnReturnHome.Anchor = AnchorStyles.Bottom;
        btnReturnHome.Font = new Font(StringTable.ᝰᙂ, 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
        btnReturnHome.Image = global::Zenretro.RenameMaestro.GUI.Properties.Resources.RemoveFile;
        btnReturnHome.Location = new System.Drawing.Point(16, 393);
        btnReturnHome.Name = StringTable.gm;
        btnReturnHome.Size = new System.Drawing.Size(168, 27);
        btnReturnHome.TabIndex = 7;
        btnReturnHome.TabStop = false;
        btnReturnHome.Text = StringTable.គᙂ;
        btnReturnHome.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        btnReturnHome.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
        btnReturnHome.Click += new System.EventHandler(this.btnReturnHome_Click);
        btnDeleteAction.Anchor = AnchorStyles.Bottom;
        btnDeleteAction.Font = new Font(StringTable.ងᙂ, 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        btnDeleteAction.ForeColor = System.Drawing.SystemColors.Control;
        btnDeleteAction.Image = global::Zenretro.RenameMaestro.GUI.Properties.Resources.Delete;
        btnDeleteAction.Location = new System.Drawing.Point(72, 364);
        btnDeleteAction.Name = StringTable.ឆᙂ;
        btnDeleteAction.Size = new System.Drawing.Size(56, 23);
        btnDeleteAction.TabIndex = 7;
        btnDeleteAction.Visible = false;
        btnDeleteAction.Click += new System.EventHandler(this.btnDeleteAction_Click);
        btnPrevious.Anchor = AnchorStyles.Bottom;
        btnPrevious.Enabled = false;
        btnPrevious.Font = new Font(StringTable.ឈᙂ, 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        btnPrevious.ForeColor = System.Drawing.SystemColors.Control;
        btnPrevious.Image = global::Zenretro.RenameMaestro.GUI.Properties.Resources.Previous;
        btnPrevious.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
        btnPrevious.Location = new System.Drawing.Point(16, 364);
        btnPrevious.Name = StringTable.ដᙂ;
        btnPrevious.Size = new System.Drawing.Size(56, 23);
        btnPrevious.TabIndex = 6;
        btnPrevious.Visible = false;
        btnPrevious.Click += new System.EventHandler(this.btnPrevious_Click);
        btnNext.Anchor = AnchorStyles.Bottom;
        btnNext.Enabled = false;
        btnNext.Font = new Font(StringTable.មᙂ, 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        btnNext.ForeColor = System.Drawing.SystemColors.Control;
        btnNext.Image = global::Zenretro.RenameMaestro.GUI.Properties.Resources.Save;
        btnNext.Location = new System.Drawing.Point(128, 364);
        btnNext.Name = StringTable.ណᙂ;
        btnNext.Size = new System.Drawing.Size(56, 23);
        btnNext.TabIndex = 8;
        btnNext.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
        toolTip.SetToolTip(this.btnNext, StringTable.gn);
        btnNext.Visible = false;
        btnNext.Click += new System.EventHandler(this.btnNext_Click);
        tblWizard.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        tblWizard.ColumnCount = 1;
        tblWizard.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
        tblWizard.Controls.Add(grpMyActions, 0, 0);
        tblWizard.Location = new System.Drawing.Point(14, 0);
        tblWizard.Margin = new System.Windows.Forms.Padding(0);
        tblWizard.MinimumSize = new System.Drawing.Size(172, 330);
        tblWizard.Name = StringTable.ធᙂ;
        tblWizard.RowCount = 2;
        tblWizard.RowStyles.Add(new RowStyle(SizeType.Absolute, 50F));
        tblWizard.RowStyles.Add(new RowStyle());
        tblWizard.Size = new System.Drawing.Size(172, 351);
        tblWizard.TabIndex = 9;
        grpMyActions.Controls.Add(lblMyActionsInfo);
        grpMyActions.Controls.Add(cboMyActions);
        grpMyActions.Dock = DockStyle.Fill;
        grpMyActions.Font = new Font(StringTable.បᙂ, 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        grpMyActions.Location = new System.Drawing.Point(3, 3);
        grpMyActions.MinimumSize = new System.Drawing.Size(162, 44);
        grpMyActions.Name = StringTable.ពᙂ;
        grpMyActions.Size = new System.Drawing.Size(166, 44);
        grpMyActions.TabIndex = 2;
        grpMyActions.TabStop = false;
        grpMyActions.Text = StringTable.កᙂ;
        lblMyActionsInfo.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
        lblMyActionsInfo.AutoSize = true;
        lblMyActionsInfo.Font = new Font(StringTable.រᙂ, 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        lblMyActionsInfo.ForeColor = System.Drawing.SystemColors.WindowText;
        lblMyActionsInfo.Location = new System.Drawing.Point(20, 20);
        lblMyActionsInfo.Name = StringTable.យᙂ;
        lblMyActionsInfo.Size = new System.Drawing.Size(117, 13);
        lblMyActionsInfo.TabIndex = 95;
        lblMyActionsInfo.Text = StringTable.ឞᙂ;
        lblMyActionsInfo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        lblMyActionsInfo.Visible = false;
        cboMyActions.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
        cboMyActions.BackColor = System.Drawing.Color.WhiteSmoke;
        cboMyActions.DropDownStyle = ComboBoxStyle.DropDownList;
        cboMyActions.Enabled = false;
        cboMyActions.Font = new Font(StringTable.ហᙂ, 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        cboMyActions.FormattingEnabled = true;
        cboMyActions.Location = new System.Drawing.Point(8, 16);
        cboMyActions.Name = StringTable.អᙂ;
        cboMyActions.Size = new System.Drawing.Size(150, 22);
        cboMyActions.TabIndex = 1;
        cboMyActions.SelectedIndexChanged += new System.EventHandler(this.cboMyActions_SelectedIndexChanged);
        vwPreview.AutoResizeColumnsAfterInvalidating = false;
        vwPreview.BackColor = System.Drawing.Color.WhiteSmoke;
        vwPreview.ContextMenuStrip = false;
        vwPreview.Cursor = Cursors.Default;
        vwPreview.Dock = DockStyle.Fill;
        vwPreview.Font = new Font(StringTable.ឦᙂ, 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        vwPreview.ListViewSelectedColour = System.Drawing.Color.Black;
        vwPreview.Location = new System.Drawing.Point(0, 0);
        vwPreview.Margin = new System.Windows.Forms.Padding(0);
        vwPreview.MaxFileCount = 0;
        vwPreview.Name = StringTable.ឪᙂ;
        vwPreview.Size = new System.Drawing.Size(340, 423);
        vwPreview.TabIndex = 0;
        vwPreview.TabStop = false;
        vwPreview.VirtualListFiles = null;
        vwPreview.VirtualMode = false;
        vwPreview.FilesSorted += new System.EventHandler<Zenretro.Common.FileSystemControls.FilesSortedEventArgs>(this.vwPreview_FilesSorted);
        columnHeader1.Text = StringTable.ឲᙂ;
        columnHeader1.Width = 50;
        columnHeader2.Text = StringTable.gq;
        columnHeader2.Width = 50;
        columnHeader3.Text = StringTable.gs;
        columnHeader3.Width = 90;
        columnHeader4.Text = StringTable.gu;
        columnHeader4.Width = 90;
        columnHeader5.Text = StringTable.gw;
        columnHeader5.Width = 90;
        columnHeader6.Text = StringTable.gy;
        columnHeader7.Text = StringTable.ha;
        columnHeader7.Width = 90;
        vwOriginal.AllowDrop = true;
        vwOriginal.AutoResizeColumnsAfterInvalidating = false;
        vwOriginal.BackColor = System.Drawing.Color.WhiteSmoke;
        vwOriginal.ContextMenuStrip = true;
        vwOriginal.Cursor = Cursors.Default;
        vwOriginal.Dock = DockStyle.Fill;
        vwOriginal.Font = new Font(StringTable.he, 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        vwOriginal.ListViewSelectedColour = System.Drawing.Color.Black;
        vwOriginal.Location = new System.Drawing.Point(0, 0);
        vwOriginal.Margin = new System.Windows.Forms.Padding(0);
        vwOriginal.MaxFileCount = 0;
        vwOriginal.Name = StringTable.hi;
        vwOriginal.Size = new System.Drawing.Size(335, 423);
        vwOriginal.TabIndex = 1;
        vwOriginal.TabStop = false;
        vwOriginal.VirtualListFiles = null;
        vwOriginal.VirtualMode = false;
        vwOriginal.FilesDragDropped += new System.EventHandler<Zenretro.Common.FileSystemControls.FilesToAddEventArgs>(this.vwOriginal_FilesDragDropped);
        vwOriginal.FilesMoved += new System.EventHandler<Zenretro.Common.FileSystemControls.FilesMovedEventArgs>(this.vwOriginal_FilesMoved);
        vwOriginal.FilesSorted += new System.EventHandler<Zenretro.Common.FileSystemControls.FilesSortedEventArgs>(this.vwOriginal_FilesSorted);
        vwOriginal.FilesRemoved += new System.EventHandler<Zenretro.Common.FileSystemControls.FilesEventArgs>(this.vwOriginal_FilesRemoved);
        vwOriginal.CursorChanged += new System.EventHandler(this.vwOriginal_CursorChanged);
        colFileName.Text = StringTable.hp;
        colFileName.Width = 50;
        colFileSize.Text = StringTable.hr;
        colFileSize.Width = 50;
        colFileModified.Text = StringTable.ht;
        colFileModified.Width = 90;
        colFileAccessed.Text = StringTable.hv;
        colFileAccessed.Width = 90;
        colFileCreated.Text = StringTable.hx;
        colFileCreated.Width = 90;
        colFileAttributes.Text = StringTable.hz;
        colFilePath.Text = StringTable.ib;
        colFilePath.Width = 90;
        split1.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
        split1.BackColor = System.Drawing.Color.Transparent;
        split1.Font = new Font(StringTable.id, 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        split1.Location = new System.Drawing.Point(9, 26);
        split1.Margin = new System.Windows.Forms.Padding(0);
        split1.Name = StringTable.ig;
        split1.Panel1.BackColor = System.Drawing.SystemColors.Control;
        split1.Panel1.Controls.Add(vwOriginal);
        split1.Panel1MinSize = 250;
        split1.Panel2.BackColor = System.Drawing.Color.Transparent;
        split1.Panel2.Controls.Add(split2);
        split1.Panel2.Font = new Font(StringTable.ii, 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        split1.Panel2MinSize = 0;
        split1.Size = new Size(883, 423);
        split1.SplitterDistance = 335;
        split1.TabIndex = 79;
        split1.TabStop = false;
        split1.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.split1_SplitterMoved);
        folderBrowserDialog.ShowNewFolderButton = false;
        saveFileDialog.FileName = StringTable.ik;
        saveFileDialog.Filter = StringTable.il;
        lblOriginalTitle.AutoSize = true;
        lblOriginalTitle.BackColor = System.Drawing.Color.Transparent;
        lblOriginalTitle.Font = new Font(StringTable.io, 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
        lblOriginalTitle.Location = new System.Drawing.Point(10, 9);
        lblOriginalTitle.Name = StringTable.iq;
        lblOriginalTitle.Size = new System.Drawing.Size(78, 13);
        lblOriginalTitle.TabIndex = 0;
        lblOriginalTitle.Text = StringTable.it;
        lblOriginalTitle.Click += new System.EventHandler(this.lblOriginalTitle_Click);
        lblPreviewTitle.AutoSize = true;
        lblPreviewTitle.BackColor = System.Drawing.Color.Transparent;
        lblPreviewTitle.Font = new Font(StringTable.iv, 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
        lblPreviewTitle.Location = new System.Drawing.Point(548, 9);
        lblPreviewTitle.Name = StringTable.ix;
        lblPreviewTitle.Size = new System.Drawing.Size(112, 13);
        lblPreviewTitle.TabIndex = 1;
        lblPreviewTitle.Text = StringTable.iz;
        lblPreviewTitle.Click += new System.EventHandler(this.lblPreviewTitle_Click);
        lblRenameError.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
        lblRenameError.AutoSize = true;
        lblRenameError.BackColor = System.Drawing.Color.Transparent;
        lblRenameError.Font = new Font(StringTable.jb, 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
        lblRenameError.ForeColor = System.Drawing.Color.Red;
        lblRenameError.Location = new System.Drawing.Point(784, 9);
        lblRenameError.Name = StringTable.ᠾᙂ;
        lblRenameError.Size = new System.Drawing.Size(112, 13);
        lblRenameError.TabIndex = 93;
        lblRenameError.Text = StringTable.je;
        lblRenameError.Visible = false;
        actionSelected.BackColor = System.Drawing.Color.Transparent;
        actionSelected.Font = new Font(StringTable.jg, 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        actionSelected.Location = new System.Drawing.Point(1136, 29);
        actionSelected.Margin = new System.Windows.Forms.Padding(0);
        actionSelected.MinimumSize = new System.Drawing.Size(168, 300);
        actionSelected.Name = StringTable.ji;
        actionSelected.Size = new System.Drawing.Size(168, 300);
        actionSelected.TabIndex = 101;
        actionSelected.Visible = false;
        actChangeCase.BackColor = System.Drawing.Color.Transparent;
        actChangeCase.Font = new Font(StringTable.jj, 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        actChangeCase.Location = new System.Drawing.Point(1113, 48);
        actChangeCase.Margin = new System.Windows.Forms.Padding(0);
        actChangeCase.MinimumSize = new System.Drawing.Size(168, 300);
        actChangeCase.Name = StringTable.jl;
        actChangeCase.Size = new System.Drawing.Size(168, 300);
        actChangeCase.TabIndex = 90;
        actChangeCase.Visible = false;
        actInsertLetters.BackColor = System.Drawing.Color.Transparent;
        actInsertLetters.Font = new Font(StringTable.jn, 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        actInsertLetters.Location = new System.Drawing.Point(1276, 392);
        actInsertLetters.MinimumSize = new System.Drawing.Size(168, 300);
        actInsertLetters.Name = StringTable.jp;
        actInsertLetters.Size = new System.Drawing.Size(168, 300);
        actInsertLetters.TabIndex = 92;
        actInsertLetters.Visible = false;
        actEasyRename.BackColor = System.Drawing.Color.Transparent;
        actEasyRename.Font = new Font(StringTable.ᠠᙂ, 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        actEasyRename.Location = new System.Drawing.Point(1102, 392);
        actEasyRename.MinimumSize = new System.Drawing.Size(168, 300);
        actEasyRename.Name = StringTable.ᠢᙂ;
        actEasyRename.Size = new System.Drawing.Size(168, 300);
        actEasyRename.TabIndex = 91;
        actEasyRename.Visible = false;
        actInsertNumbers.BackColor = System.Drawing.Color.Transparent;
        actInsertNumbers.Font = new Font(StringTable.ᠤᙂ, 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        actInsertNumbers.Location = new System.Drawing.Point(928, 392);
        actInsertNumbers.MinimumSize = new System.Drawing.Size(168, 300);
        actInsertNumbers.Name = StringTable.ᠦᙂ;
        actInsertNumbers.Size = new System.Drawing.Size(168, 300);
        actInsertNumbers.TabIndex = 89;
        actInsertNumbers.Visible = false;
        actDeleteText.BackColor = System.Drawing.Color.Transparent;
        actDeleteText.Font = new Font(StringTable.ᠨᙂ, 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        actDeleteText.Location = new System.Drawing.Point(715, 501);
        actDeleteText.MinimumSize = new System.Drawing.Size(168, 300);
        actDeleteText.Name = StringTable.ᠪᙂ;
        actDeleteText.Size = new System.Drawing.Size(168, 300);
        actDeleteText.TabIndex = 88;
        actDeleteText.Visible = false;
        actInsertText.BackColor = System.Drawing.Color.Transparent;
        actInsertText.Font = new Font(StringTable.ᠬᙂ, 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        actInsertText.Location = new System.Drawing.Point(9, 501);
        actInsertText.MinimumSize = new System.Drawing.Size(168, 300);
        actInsertText.Name = StringTable.ᠮᙂ;
        actInsertText.Size = new System.Drawing.Size(168, 300);
        actInsertText.TabIndex = 87;
        actInsertText.Visible = false;
        actChangeTimestamps.BackColor = System.Drawing.Color.Transparent;
        actChangeTimestamps.Font = new Font(StringTable.ᠰᙂ, 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        actChangeTimestamps.Location = new System.Drawing.Point(536, 501);
        actChangeTimestamps.MinimumSize = new System.Drawing.Size(168, 300);
        actChangeTimestamps.Name = StringTable.ᠲᙂ;
        actChangeTimestamps.Size = new System.Drawing.Size(168, 300);
        actChangeTimestamps.TabIndex = 96;
        actFindAndReplaceText.BackColor = System.Drawing.Color.Transparent;
        actFindAndReplaceText.Font = new Font(StringTable.ᡂᙂ, 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        actFindAndReplaceText.Location = new System.Drawing.Point(187, 501);
        actFindAndReplaceText.MinimumSize = new System.Drawing.Size(168, 300);
        actFindAndReplaceText.Name = StringTable.ᡄᙂ;
        actFindAndReplaceText.Size = new System.Drawing.Size(168, 300);
        actFindAndReplaceText.TabIndex = 86;
        actFindAndReplaceText.Visible = false;
        actChangeAttributes.BackColor = System.Drawing.Color.Transparent;
        actChangeAttributes.Font = new Font(StringTable.ᡆᙂ, 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        actChangeAttributes.Location = new System.Drawing.Point(928, 47);
        actChangeAttributes.MaximumSize = new System.Drawing.Size(168, 300);
        actChangeAttributes.MinimumSize = new System.Drawing.Size(168, 300);
        actChangeAttributes.Name = StringTable.ᡈᙂ;
        actChangeAttributes.Size = new System.Drawing.Size(168, 300);
        actChangeAttributes.TabIndex = 84;
        actChangeAttributes.Visible = false;
        actInsertDateTime.Anchor = AnchorStyles.Top;
        actInsertDateTime.BackColor = System.Drawing.Color.Transparent;
        actInsertDateTime.Font = new Font(StringTable.ᡊᙂ, 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        actInsertDateTime.Location = new System.Drawing.Point(359, 501);
        actInsertDateTime.MinimumSize = new System.Drawing.Size(168, 300);
        actInsertDateTime.Name = StringTable.ᡘᙂ;
        actInsertDateTime.Size = new System.Drawing.Size(168, 300);
        actInsertDateTime.TabIndex = 82;
        actInsertDateTime.Tag = StringTable.ᡎᙂ;
        actInsertDateTime.Visible = false;
        actInsertDateTime.ShowPreviewPlease += new System.EventHandler(this.ShowPreview);
        actUseFileInfo.BackColor = System.Drawing.Color.Transparent;
        actUseFileInfo.Font = new Font(StringTable.jq, 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        actUseFileInfo.Location = new System.Drawing.Point(951, 154);
        actUseFileInfo.MinimumSize = new System.Drawing.Size(168, 300);
        actUseFileInfo.Name = StringTable.ᡒᙂ;
        actUseFileInfo.Size = new System.Drawing.Size(168, 300);
        actUseFileInfo.TabIndex = 97;
        grpFilesAlter.Controls.Add(btnAddFolders);
        grpFilesAlter.Controls.Add(btnFilesRemove);
        grpFilesAlter.Controls.Add(btnFilesAdd);
        grpFilesAlter.Dock = DockStyle.Fill;
        grpFilesAlter.Font = new Font(StringTable.ᡔᙂ, 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        grpFilesAlter.Location = new System.Drawing.Point(3, 179);
        grpFilesAlter.MinimumSize = new System.Drawing.Size(162, 48);
        grpFilesAlter.Name = StringTable.ᡖᙂ;
        grpFilesAlter.Size = new System.Drawing.Size(162, 49);
        grpFilesAlter.TabIndex = 4;
        grpFilesAlter.TabStop = false;
        grpFilesAlter.Text = StringTable.ᡀᙂ;
        btnAddFolders.Anchor = AnchorStyles.Top;
        btnAddFolders.Image = global::Zenretro.RenameMaestro.GUI.Properties.Resources.Folder;
        btnAddFolders.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
        btnAddFolders.Location = new System.Drawing.Point(58, 18);
        btnAddFolders.Name = StringTable.ᡚᙂ;
        btnAddFolders.Size = new System.Drawing.Size(66, 24);
        btnAddFolders.TabIndex = 1;
        btnAddFolders.Tag = "";
        btnAddFolders.Text = StringTable.ᡙᙂ;
        btnAddFolders.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        btnAddFolders.Click += new System.EventHandler(this.btnAddFolders_Click);
        btnFilesRemove.Anchor = AnchorStyles.Top;
        btnFilesRemove.Enabled = false;
        btnFilesRemove.Image = global::Zenretro.RenameMaestro.GUI.Properties.Resources.FileDelete;
        btnFilesRemove.Location = new System.Drawing.Point(127, 18);
        btnFilesRemove.Name = StringTable.ᡞᙂ;
        btnFilesRemove.Size = new System.Drawing.Size(32, 24);
        btnFilesRemove.TabIndex = 2;
        btnFilesRemove.Tag = "";
        btnFilesRemove.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        btnFilesRemove.Click += new System.EventHandler(this.btnFilesRemove_Click);
        btnFilesAdd.Anchor = AnchorStyles.Top;
        btnFilesAdd.Image = global::Zenretro.RenameMaestro.GUI.Properties.Resources.File;
        btnFilesAdd.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
        btnFilesAdd.Location = new System.Drawing.Point(3, 18);
        btnFilesAdd.Name = StringTable.ᡠᙂ;
        btnFilesAdd.Size = new System.Drawing.Size(52, 24);
        btnFilesAdd.TabIndex = 0;
        btnFilesAdd.Tag = "";
        btnFilesAdd.Text = StringTable.ᡢᙂ;
        btnFilesAdd.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        btnFilesAdd.Click += new System.EventHandler(this.btnFilesAdd_Click);
        grpActions.BackColor = System.Drawing.Color.Transparent;
        grpActions.Controls.Add(lstActions);
        grpActions.Dock = DockStyle.Fill;
        grpActions.Font = new Font(StringTable.ᡤᙂ, 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        grpActions.Location = new System.Drawing.Point(3, 3);
        grpActions.MinimumSize = new System.Drawing.Size(162, 169);
        grpActions.Name = StringTable.ᡦᙂ;
        grpActions.Padding = new System.Windows.Forms.Padding(6);
        grpActions.Size = new System.Drawing.Size(162, 170);
        grpActions.TabIndex = 4;
        grpActions.TabStop = false;
        grpActions.Text = StringTable.ᡨᙂ;
        lstActions.Dock = DockStyle.Fill;
        lstActions.Font = new Font(StringTable.ᡪᙂ, 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
        lstActions.ItemHeight = 14;
        lstActions.Items.AddRange(new object[] { StringTable.ᡬᙂ, StringTable.ᡮᙂ, StringTable.ᡰᙂ, StringTable.ᡲᙂ, StringTable.ᢂᙂ, StringTable.ᢄᙂ, StringTable.js, StringTable.ᢈᙂ, StringTable.ᢊᙂ, StringTable.ᢘᙂ });
        lstActions.Location = new System.Drawing.Point(6, 20);
        lstActions.Name = StringTable.ᢎᙂ;
        lstActions.Size = new System.Drawing.Size(150, 144);
        lstActions.TabIndex = 1;
        lstActions.SelectedIndexChanged += new System.EventHandler(this.lstActions_SelectedIndexChanged);
        tblStarter.BackColor = System.Drawing.Color.Transparent;
        tblStarter.ColumnCount = 1;
        tblStarter.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
        tblStarter.Controls.Add(grpActions, 0, 0);
        tblStarter.Controls.Add(grpAboutOptions, 0, 2);
        tblStarter.Controls.Add(grpFilesAlter, 0, 1);
        tblStarter.Location = new System.Drawing.Point(928, 26);
        tblStarter.Margin = new System.Windows.Forms.Padding(0);
        tblStarter.MinimumSize = new System.Drawing.Size(168, 286);
        tblStarter.Name = StringTable.ᢾᙂ;
        tblStarter.RowCount = 3;
        tblStarter.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
        tblStarter.RowStyles.Add(new RowStyle(SizeType.Absolute, 55F));
        tblStarter.RowStyles.Add(new RowStyle(SizeType.Absolute, 55F));
        tblStarter.Size = new System.Drawing.Size(168, 286);
        tblStarter.TabIndex = 100;
        grpAboutOptions.Controls.Add(btnHelp);
        grpAboutOptions.Controls.Add(btnOptions);
        grpAboutOptions.Controls.Add(btnAbout);
        grpAboutOptions.Dock = DockStyle.Fill;
        grpAboutOptions.Font = new Font(StringTable.ᢒᙂ, 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        grpAboutOptions.Location = new System.Drawing.Point(3, 234);
        grpAboutOptions.MinimumSize = new System.Drawing.Size(162, 48);
        grpAboutOptions.Name = StringTable.ᢔᙂ;
        grpAboutOptions.Size = new System.Drawing.Size(162, 49);
        grpAboutOptions.TabIndex = 5;
        grpAboutOptions.TabStop = false;
        grpAboutOptions.Text = StringTable.ᢖᙂ;
        btnHelp.Anchor = AnchorStyles.Top;
        btnHelp.Image = global::Zenretro.RenameMaestro.GUI.Properties.Resources.Help;
        btnHelp.Location = new System.Drawing.Point(66, 18);
        btnHelp.Name = StringTable.ᢀᙂ;
        btnHelp.Size = new System.Drawing.Size(24, 24);
        btnHelp.TabIndex = 2;
        btnHelp.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
        btnOptions.Anchor = AnchorStyles.Top;
        btnOptions.Image = global::Zenretro.RenameMaestro.GUI.Properties.Resources.ConfigurationTools;
        btnOptions.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
        btnOptions.Location = new System.Drawing.Point(91, 18);
        btnOptions.Name = StringTable.ᢚᙂ;
        btnOptions.Size = new System.Drawing.Size(68, 24);
        btnOptions.TabIndex = 1;
        btnOptions.Text = StringTable.ᢙᙂ;
        btnOptions.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        btnOptions.Click += new System.EventHandler(this.btnOptions_Click);
        btnAbout.Anchor = AnchorStyles.Top;
        btnAbout.Image = global::Zenretro.RenameMaestro.GUI.Properties.Resources.Favorites;
        btnAbout.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
        btnAbout.Location = new System.Drawing.Point(3, 18);
        btnAbout.Name = StringTable.ᢞᙂ;
        btnAbout.Size = new System.Drawing.Size(62, 24);
        btnAbout.TabIndex = 0;
        btnAbout.Text = StringTable.ᢠᙂ;
        btnAbout.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        btnAbout.Click += new System.EventHandler(this.btnAbout_Click);
        AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        AutoScaleMode = AutoScaleMode.Font;
        this.BackColor = System.Drawing.SystemColors.Control;
        ClientSize = new System.Drawing.Size(1377, 762);
        Controls.Add(actionSelected);
        Controls.Add(tblStarter);
        Controls.Add(actUseFileInfo);
        Controls.Add(actChangeTimestamps);
        Controls.Add(actChangeCase);
        Controls.Add(actInsertLetters);
        Controls.Add(actEasyRename);
        Controls.Add(actInsertNumbers);
        Controls.Add(lblRenameError);
        Controls.Add(actDeleteText);
        Controls.Add(actInsertText);
        Controls.Add(actFindAndReplaceText);
        Controls.Add(actChangeAttributes);
        Controls.Add(actInsertDateTime);
        Controls.Add(split1);
        Controls.Add(lblPreviewTitle);
        Controls.Add(lblOriginalTitle);
        Font = new Font(StringTable.ᢢᙂ, 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        MinimumSize = new System.Drawing.Size(766, 500);
        Name = StringTable.ᢦᙂ;
        SizeGripStyle = SizeGripStyle.Show;
        StartPosition = FormStartPosition.CenterScreen;
        Text = StringTable.ᢨᙂ;
        CursorChanged += new EventHandler(this.RenameWizardForm_CursorChanged);
        Load += new EventHandler(this.RenameWizardForm_Load);
        SizeChanged += new EventHandler(this.RenameWizardForm_SizeChanged);
        FormClosing += new FormClosingEventHandler(this.RenameWizardForm_FormClosing);
        KeyDown += new KeyEventHandler(this.RenameWizardForm_KeyDown);
        ResizeEnd += new EventHandler(this.RenameWizardForm_ResizeEnd);
        split2.Panel1.ResumeLayout(false);
        split2.Panel2.ResumeLayout(false);
        split2.ResumeLayout(false);
        tblWizard.ResumeLayout(false);
        grpMyActions.ResumeLayout(false);
        grpMyActions.PerformLayout();
        split1.Panel1.ResumeLayout(false);
        split1.Panel2.ResumeLayout(false);
        split1.ResumeLayout(false);
        grpFilesAlter.ResumeLayout(false);
        grpActions.ResumeLayout(false);
        tblStarter.ResumeLayout(false);
        grpAboutOptions.ResumeLayout(false);
        ResumeLayout(false);
        PerformLayout();
    }

    private void StartArgumentWatcher()
    {
        // The first watcher watches a folder built from a StringTable entry. If its constructor
        // throws, for instance because that folder does not exist, the code falls back below.
        argumentWatcher = null;
        try
        {
            argumentWatcher = new System.IO.FileSystemWatcher(System.IO.Path.Combine(Zenretro.Common.FileSystemLogic.Main.UserAppDataFolderPath, StringTable.ᢪᙂ));
        }
        catch (Exception)
        {
            System.IO.FileStream writer = null;
            try
            {
                // The fallback first creates a file in the user data folder and closes it at once.
                // Any failure there is ignored.
                writer = System.IO.File.Create(System.IO.Path.Combine(Zenretro.Common.FileSystemLogic.Main.UserAppDataFolderPath, StringTable.jw));
            }
            catch (Exception)
            {
            }
            finally
            {
                if (writer != null)
                {
                    writer.Close();
                }
            }
            try
            {
                // Then it watches the whole user data folder with a filter from a StringTable
                // entry. If this also throws, argumentWatcher stays null and no handover happens.
                argumentWatcher = new System.IO.FileSystemWatcher(Zenretro.Common.FileSystemLogic.Main.UserAppDataFolderPath, StringTable.jy);
            }
            catch (Exception)
            {
            }
        }
        if (argumentWatcher == null)
        {
            return;
        }
        // Only last-write changes raise events, so creations, renames and deletions alone are not
        // reported.
        argumentWatcher.NotifyFilter = System.IO.NotifyFilters.LastWrite;
        argumentWatcher.Changed += new System.IO.FileSystemEventHandler(this.ArgumentWatcher_Changed);
        argumentWatcher.EnableRaisingEvents = true;
        argumentWatcher.IncludeSubdirectories = false;
    }

    private void ArgumentWatcher_Changed(object sender, System.IO.FileSystemEventArgs e)
    {
        if (e.ChangeType == System.IO.WatcherChangeTypes.Changed)
        {
            // Runs on a watcher thread. The time is recorded on every change, and each change
            // starts a new thread, which waits on watcherLock in LoadIncomingFiles.
            lastWatcherChange = DateTime.Now;
            System.Threading.Thread thread = new System.Threading.Thread(new System.Threading.ThreadStart(WatcherThreadStart));
            thread.Start();
        }
    }

    private void LoadIncomingFiles()
    {
        lock (watcherLock)
        {
            // If the file is already gone, for example because an earlier thread took it, there is
            // nothing to do.
            if (!System.IO.File.Exists(System.IO.Path.Combine(Zenretro.Common.FileSystemLogic.Main.UserAppDataFolderPath, StringTable.ᢰᙂ)))
            {
                return;
            }
            base.Invoke(new MethodInvoker(() => Cursor = Cursors.WaitCursor));
            // Waits until no change has arrived for 5,000,000 ticks, half a second at 100 ns per
            // tick, so several quick writes are read once.
            while (DateTime.Now.Subtract(lastWatcherChange) < new TimeSpan(5000000L))
            {
                System.Threading.Thread.Sleep(100);
                Application.DoEvents();
            }
            DateTime startTime = DateTime.Now;
            List<string> pendingNames = new List<string>();
            // Tries for up to one second to read and delete the entries. A failed try is repeated
            // unless the file no longer exists.
            while (startTime.AddSeconds(1) > DateTime.Now)
            {
                try
                {
                    string contents = System.IO.File.ReadAllText(System.IO.Path.Combine(Zenretro.Common.FileSystemLogic.Main.UserAppDataFolderPath, StringTable.ᢲᙂ));
                    System.IO.File.Delete(System.IO.Path.Combine(Zenretro.Common.FileSystemLogic.Main.UserAppDataFolderPath, StringTable.ᣂᙂ));
                    // Lines are split on newlines, and repeats are dropped: "a\na\nb" gives a and
                    // b.
                    foreach (string name in contents.Split('\n'))
                    {
                        if (!pendingNames.Contains(name))
                        {
                            pendingNames.Add(name);
                        }
                    }
                    break;
                }
                catch (Exception)
                {
                    if (!System.IO.File.Exists(System.IO.Path.Combine(Zenretro.Common.FileSystemLogic.Main.UserAppDataFolderPath, StringTable.ᣄᙂ)))
                    {
                        break;
                    }
                }
            }
            // This method runs on a worker thread, so adding files, which touches the list views,
            // has to be marshalled to the UI thread, unless the window has closed meanwhile.
            if (IsDisposed || !IsHandleCreated)
            {
                return;
            }
            base.Invoke(new MethodInvoker(() => { AddFiles(pendingNames.ToArray()); Cursor = Cursors.Default; }));
        }
    }

    internal void MakeStarterVisible(bool visible)
    {
        if (silentMode)
        {
            return;
        }
        // All eleven action panels are hidden and disabled, whether the start page is being shown
        // or left.
        actUseFileInfo.Enabled = false;
        actUseFileInfo.Visible = false;
        actEasyRename.Enabled = false;
        actEasyRename.Visible = false;
        actChangeCase.Enabled = false;
        actChangeCase.Visible = false;
        actChangeTimestamps.Enabled = false;
        actChangeTimestamps.Visible = false;
        actDeleteText.Enabled = false;
        actDeleteText.Visible = false;
        actInsertText.Enabled = false;
        actInsertText.Visible = false;
        actFindAndReplaceText.Enabled = false;
        actFindAndReplaceText.Visible = false;
        actInsertLetters.Enabled = false;
        actInsertLetters.Visible = false;
        actInsertNumbers.Enabled = false;
        actInsertNumbers.Visible = false;
        actInsertDateTime.Enabled = false;
        actInsertDateTime.Visible = false;
        actChangeAttributes.Enabled = false;
        actChangeAttributes.Visible = false;
        // Finish is usable only on the start page, with at least one file listed and at least one
        // action.
        btnFinish.Enabled = visible && vwOriginal.ListView.Items.Count > 0 && fslMain.Actions.Count > 0;
        grpFilesAlter.Enabled = visible;
        grpAboutOptions.Enabled = visible;
        grpActions.Enabled = visible;
        UpdateRemoveButton();
        MyActionsLaf(visible);
        // Pumps messages so the layout changes are painted before the caller goes on.
        Application.DoEvents();
    }

    private void AddFiles(string[] paths)
    {
        AddFiles(paths, -1);
    }

    private void AddFiles(string[] paths, int position)
    {
        // A null array is ignored. An empty one adds nothing and ends through the early return
        // below.
        if (paths == null)
        {
            return;
        }
        Cursor = Cursors.WaitCursor;
        // Previews are held off while files are added one by one, and switched back on before
        // the method ends, also when nothing was added and it returns early.
        ActionEditorPanel.AllowPreview = false;
        filesAddedCount = 0;
        // Records whether files were already listed. It both triggers this message and is passed
        // on to each Files.Add call.
        bool show1TimeMessage = vwOriginal.VirtualListFiles.Count > 0;
        if (show1TimeMessage)
        {
            config.ShowOneTimeMessage(StringTable.ᣆᙂ, this);
        }
        for (int i = 0; i < paths.Length; ++i)
        {
            if (IsDisposed)
            {
                break;
            }
            var fileInfo = new Zenretro.Common.FileSystemLogic.FileInformation(paths[i]);
            // Paths whose FileInformation has no FullName are skipped without notice.
            if (fileInfo.FullName != null)
            {
                if (!fileInfo.IsDirectory)
                {
                    // Names listed in Ignores are never added. Folders are matched by their
                    // name plus a suffix.
                    if (config.Ignores.Contains(fileInfo.Name))
                    {
                        if (!silentMode)
                        {
                            config.ShowOneTimeMessage(StringTable.ᣈᙂ, this);
                        }
                    }
                    else
                    {
                        fslMain.Files.Add(fileInfo, position, show1TimeMessage);
                    }
                }
                else if (!config.Ignores.Contains(fileInfo.Name + StringTable.ᣊᙂ))
                {
                    // A saved "always" answer in config.FolderContentAddition overrides the
                    // remembered choice, and then no dialog is shown.
                    if (config.FolderContentAddition != 0)
                    {
                        folderAddOption = config.FolderContentAddition;
                    }
                    // In silent mode no dialog can be shown, so an unset choice falls back to 1,
                    // which adds only the folder itself.
                    if (silentMode && folderAddOption == 0)
                    {
                        folderAddOption = 1;
                    }
                    else if (!silentMode && config.FolderContentAddition == 0)
                    {
                        using (var dialog = new Zenretro.RenameMaestro.GUI.RecursiveFolderForm(fileInfo.Name))
                        {
                            dialog.ShowDialog(this);
                            // The dialog reports its answer through Tag, and the answer is kept in
                            // folderAddOption for the next folder in the same batch.
                            folderAddOption = Convert.ToInt16(dialog.Tag);
                            if (dialog.chkAlwaysAnswer.Checked)
                            {
                                config.FolderContentAddition = folderAddOption;
                                Zenretro.Common.Controls.ZenretroConfigUtility.SaveConfig(config);
                            }
                        }
                        // An answer of 0 from the dialog skips this folder entirely, even its own
                        // entry.
                        if (folderAddOption == 0)
                        {
                            continue;
                        }
                    }
                    // The answers are those of Utility.RecurseFolderOptions: 1 adds just the
                    // folder; 2 to 5 add the folder and what it holds: 2 its files, 3 its folders,
                    // 4 both, 5 everything at all levels.
                    fslMain.Files.Add(fileInfo, position, show1TimeMessage);
                    // The flags follow the option: 3 gives files false, folders true, all levels
                    // false; 5 gives all three true.
                    if (folderAddOption > 1)
                    {
                        fslMain.Files.AddRecursively(fileInfo, folderAddOption != 3, folderAddOption != 2, folderAddOption == 5, config.Ignores, show1TimeMessage);
                    }
                }
            }
        }
        UpdateTitles();
        // Nothing was added: previews are switched back on and the list views are left as they
        // were.
        if (filesAddedCount <= 0)
        {
            ActionEditorPanel.AllowPreview = true;
            Cursor = Cursors.Default;
            return;
        }
        // After a non-empty batch, a forced full collection and a short pause come before the
        // views are redrawn and autofitted.
        GC.Collect(2, GCCollectionMode.Forced);
        System.Threading.Thread.Sleep(100);
        vwOriginal.ListView.Invalidate();
        vwOriginal.ColumnAutoFit();
        ActionEditorPanel.AllowPreview = true;
        ShowPreview(StringTable.ᣘᙂ, null);
        vwPreview.ListView.Invalidate();
        vwPreview.ColumnAutoFit();
        AdviseCurrentActionFilesHaveChanged();
        UpdateRemoveButton();
        Cursor = Cursors.Default;
    }

    private void Files_FileAdded(object sender, Zenretro.Common.FileSystemLogic.FileAddedEventArgs e)
    {
        ++filesAddedCount;
        // Every 50th file updates the titles and pumps messages, so 120 files refresh the count at
        // 50 and 100.
        if (filesAddedCount % 50 == 0)
        {
            UpdateTitles();
            Application.DoEvents();
        }
    }

    private string GetSelectedActionCode()
    {
        // Maps the ten start-list entries by position to their panel codes. An index outside 0 to
        // 9 throws.
        switch (lstActions.SelectedIndex)
        {
            case 0: return StringTable.ᣎᙂ;
            case 1: return StringTable.jz;
            case 2: return StringTable.ᣒᙂ;
            case 3: return StringTable.ᣔᙂ;
            case 4: return StringTable.ᣖᙂ;
            case 5: return StringTable.ᣀᙂ;
            case 6: return StringTable.ᣚᙂ;
            case 7: return StringTable.ᣙᙂ;
            case 8: return StringTable.ᣞᙂ;
            case 9: return StringTable.ᣠᙂ;
            default: throw new Exception(StringTable.ᣢᙂ);
        }
    }

    private ActionEditorPanel GetActionControl(string code)
    {
        // Maps a panel code to its panel, covering eleven codes, and returns null for any other.
        if (code == StringTable.ᣤᙂ) return actEasyRename;
        if (code == StringTable.ᣦᙂ) return actChangeCase;
        if (code == StringTable.ᣨᙂ) return actChangeTimestamps;
        if (code == StringTable.ᣪᙂ) return actInsertDateTime;
        if (code == StringTable.ᣬᙂ) return actInsertNumbers;
        if (code == StringTable.ᣮᙂ) return actUseFileInfo;
        if (code == StringTable.ᣰᙂ) return actInsertLetters;
        if (code == StringTable.ᣲᙂ) return actInsertText;
        if (code == StringTable.ᤂᙂ) return actChangeAttributes;
        if (code == StringTable.ᤄᙂ) return actDeleteText;
        if (code == StringTable.ᤆᙂ) return actFindAndReplaceText;
        return null;
    }

    internal void SelectAction(string groupBoxCode)
    {
        SelectAction(groupBoxCode, true, false);
    }

    internal void SelectAction(string groupBoxCode, bool makeVisible, bool reset)
    {
        actionSelected = GetActionControl(groupBoxCode);
        // The panel's settings are reset when the caller asks, or when the panel reports it cannot
        // show a preview.
        if (reset || !actionSelected.CanShowPreview)
        {
            actionSelected.Reset();
        }
        // The start table leaves row 1 of tblWizard and the chosen panel takes its place, filling
        // the row.
        tblWizard.Controls.Remove(tblStarter);
        tblWizard.Controls.Add(actionSelected, 0, 1);
        actionSelected.Visible = true;
        actionSelected.Dock = DockStyle.Fill;
        // Before the window is shown, only the swap is made. Positioning, refreshing and notifying
        // the panel wait until it is visible.
        if (!Visible)
        {
            return;
        }
        actionSelected.Visible = makeVisible;
        actionSelected.RefreshControls();
        actionSelected.Enabled = true;
        actionSelected.Left = grpActions.Left;
        actionSelected.Top = grpMyActions.Top + grpMyActions.Height + 5;
        actionSelected.BringToFront();
        AdviseCurrentActionFilesHaveChanged();
        ConfigurationChanged();
    }

    internal void AdviseCurrentActionFilesHaveChanged()
    {
        if (actionSelected != null)
        {
            // Gives the open panel the current originals, so settings that depend on the file list
            // can update.
            actionSelected.FilesListAltered(fslMain.Files.OriginalFiles);
        }
    }

    internal void ConfigurationChanged()
    {
        // Only a visible panel receives the current configuration.
        if (actionSelected != null && actionSelected.Visible)
        {
            actionSelected.LatestConfiguration(config);
        }
    }

    internal void PreviewNextEnable(bool enable)
    {
        if (silentMode)
        {
            return;
        }
        // Previews are held off while the buttons change, and the earlier setting is restored at
        // the end.
        bool wasReady = ActionEditorPanel.AllowPreview;
        ActionEditorPanel.AllowPreview = false;
        UpdateReturnHomeButton();
        SetFinishButton(true);
        btnPrevious.Visible = enable;
        btnDeleteAction.Visible = enable;
        btnNext.Visible = enable;
        // Under Mono these anchored buttons, hidden while the window takes its size, keep their
        // old place, so they are put back in their row, the one above Home.
        btnPrevious.Top = btnDeleteAction.Top = btnNext.Top = btnReturnHome.Top - 29;
        // In review, step 1 has no step before it, so Previous is disabled.
        if (reviewMode && actionCounter == 1)
        {
            btnPrevious.Enabled = false;
        }
        else
        {
            btnPrevious.Enabled = enable;
        }
        btnNext.Enabled = enable;
        // The tooltips set here are what RenameWizardForm_KeyDown and btnDeleteAction_Click
        // compare against to tell the two modes apart.
        if (!reviewMode)
        {
            toolTip.SetToolTip(btnPrevious, StringTable.ᤈᙂ);
            btnPrevious.Image = global::Zenretro.RenameMaestro.GUI.Properties.Resources.Cancel;
            btnDeleteAction.Enabled = true;
            toolTip.SetToolTip(btnDeleteAction, StringTable.ᤊᙂ);
            btnDeleteAction.Image = global::Zenretro.RenameMaestro.GUI.Properties.Resources.Reset;
        }
        else
        {
            toolTip.SetToolTip(btnPrevious, StringTable.ᤘᙂ);
            btnPrevious.Image = global::Zenretro.RenameMaestro.GUI.Properties.Resources.Previous;
            btnDeleteAction.Enabled = enable;
            toolTip.SetToolTip(btnDeleteAction, StringTable.ᤎᙂ);
            btnDeleteAction.Image = global::Zenretro.RenameMaestro.GUI.Properties.Resources.Delete;
        }
        Application.DoEvents();
        ActionEditorPanel.AllowPreview = wasReady;
    }

    private void UpdateTitles()
    {
        // The count is read from the original view's virtual list.
        lblOriginalTitle.Text = StringTable.kb + vwOriginal.VirtualListFiles.Count + StringTable.ᤒᙂ;
        lblPreviewTitle.Text = StringTable.ᤔᙂ;
    }

    private void AdoptCommittedFiles()
    {
        // Keyed on the Finish caption: when it matches this entry, a Clone of the current listing
        // becomes the originals, so later steps start from it.
        if (btnFinish.Text == StringTable.ᤖᙂ)
        {
            fslMain.Files.OriginalFiles = fslMain.Files.CurrentFiles.Clone(true, false);
        }
    }

    private void UpdateRemoveButton()
    {
        btnFilesRemove.Enabled = vwOriginal.ListView.SelectedIndices.Count > 0;
    }

    private void SetFinishButton(bool renameMode)
    {
        lblRenameError.Visible = false;
        // Finish needs at least one listed file and one action. It is shown only while lstActions
        // reports enabled, which a WinForms control does not while its parent grpActions is
        // disabled.
        btnFinish.Enabled = vwOriginal.ListView.Items.Count > 0 && fslMain.Actions.Count > 0;
        btnFinish.Visible = lstActions.Enabled;
        if (renameMode)
        {
            btnFinish.Text = StringTable.ᤀᙂ;
            btnFinish.Image = global::Zenretro.RenameMaestro.GUI.Properties.Resources.Rename;
            btnFinish.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            return;
        }
        // The undo caption. The error label becomes visible only if the last commit recorded
        // rename errors.
        btnFinish.Text = StringTable.ᤚᙂ;
        btnFinish.Image = global::Zenretro.RenameMaestro.GUI.Properties.Resources.Undo;
        btnFinish.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
        lblRenameError.Visible = fslMain.RenameErrors.Count > 0;
    }

    private void UpdateReturnHomeButton()
    {
        // The caption follows whether the start list is enabled. The image and the enabled state
        // then compare that caption with further StringTable entries.
        btnReturnHome.Text = lstActions.Enabled ? StringTable.ᤞᙂ : StringTable.ᤙᙂ;
        btnReturnHome.Image = btnReturnHome.Text == StringTable.kf ? global::Zenretro.RenameMaestro.GUI.Properties.Resources.RemoveFile : global::Zenretro.RenameMaestro.GUI.Properties.Resources.Home;
        btnReturnHome.Enabled = btnReturnHome.Text != StringTable.kh || cboMyActions.Enabled;
    }

    internal void MyActionsLaf(bool enable)
    {
        if (actionSelected != null)
        {
            tblWizard.Controls.Remove(actionSelected);
        }
        // Puts the start table back into row 1 in place of any open panel.
        tblWizard.Controls.Add(tblStarter, 0, 1);
        tblStarter.Dock = DockStyle.Fill;
        cboMyActions.Visible = true;
        lblMyActionsInfo.Visible = false;
        if (cboMyActions.SelectedIndex < 0 || lstActions.Enabled)
        {
            grpMyActions.Text = StringTable.kj + wizardSteps.Count + StringTable.kl;
        }
        else
        {
            // Shows the position within the steps: combo index 1 of 3 steps builds kn + "2" + kp +
            // "3" + ")".
            grpMyActions.Text = StringTable.kn + (cboMyActions.SelectedIndex + 1) + StringTable.kp + wizardSteps.Count + ")";
        }
        if (enable || reviewMode)
        {
            if (wizardSteps.Count > 0)
            {
                // Caption is set only in btnNext_Click. A last step with a null Caption was never
                // confirmed, and btnPrevious_Click is called on it.
                if (wizardSteps[wizardSteps.Count - 1].Caption == null)
                {
                    btnPrevious_Click(this, null);
                }
                else
                {
                    config.ShowOneTimeMessage(StringTable.kr, this);
                    cboMyActions.Enabled = true;
                }
            }
            else
            {
                cboMyActions.Enabled = false;
            }
        }
        else
        {
            // When leaving the start page outside review, the combo is hidden and disabled and an
            // info label takes its place.
            lblMyActionsInfo.Text = StringTable.kt;
            lblMyActionsInfo.Visible = true;
            cboMyActions.Visible = false;
            cboMyActions.Enabled = false;
        }
    }

    private void UpdateTitle()
    {
        this.Text = StringTable.kv;
    }

    private void WatcherThreadStart()
    {
        // Thread entry for the watcher threads. LoadIncomingFiles itself passes all UI work to the
        // UI thread through Invoke.
        LoadIncomingFiles();
    }
}
