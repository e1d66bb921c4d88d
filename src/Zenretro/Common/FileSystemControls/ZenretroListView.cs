/*
 * Shows file information rows in a details-view list, in one of two modes. In the first, files are
 * added in batches as real items. In virtual mode, rows are built on demand from VirtualListFiles
 * through a contiguous block cache and a small ad hoc cache, and both are dropped on every
 * invalidation. Keys, context menu clicks and the public select or delete methods all go through
 * ListView_KeyUp. Removals, sorts and drag moves are reported through events so listeners can
 * update their own collections to match. Per-row colours and tooltips live in row-indexed lists
 * that the Highlight methods fill and that NewListViewItem applies, and IsLoading suppresses
 * selection handling while the code changes selection itself.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Zenretro.Common.Controls;
using Zenretro.Common.FileSystemControls.Properties;
using Zenretro.Common.FileSystemLogic;

namespace Zenretro.Common.FileSystemControls
{
    public class ZenretroListView : UserControl
    {
        /// <summary>
        /// Every invalidation of the list is hooked so the virtual caches are reset. Config is
        /// static, so it is loaded only by the first instance whose constructor finds it null, and
        /// later instances share it.
        /// </summary>
        public ZenretroListView()
        {
            InitializeComponent();
            ListView.Invalidated += ListView_InvalidatedEvent;
            AdHocCache = new Dictionary<int, ListViewItem>();
            AdHocImageCache = new Dictionary<int, int>();
            if (Config == null)
                Config = ZenretroConfigUtility.LoadConfig<FileSystemControlsConfig>();
        }

        #region ' Member Variables and Properties '

        /// <summary>
        /// Shared by all instances; the selection handler shows a one-time message through it and
        /// saves it back after each user selection change.
        /// </summary>
        private static FileSystemControlsConfig Config;


        /// <summary>
        /// Sort state for non-virtual mode only. SortingColumn starts at -1, so the first header
        /// click never matches it and always starts an ascending sort.
        /// </summary>
        private ListViewItemComparer.SortMode SortingDirection = ListViewItemComparer.SortMode.Ascending;
        private int SortingColumn = -1;

        /// <summary>
        /// These four items are added to or removed from the context menu by ListView_MouseUp,
        /// depending on the selection count and whether the list has any items.
        /// </summary>
        private readonly ToolStripMenuItem mnuIPresentationOptions = new ToolStripMenuItem();
        private readonly ToolStripMenuItem mnuOrganizeCheck = new ToolStripMenuItem();
        private readonly ToolStripMenuItem mnuOrganize = new ToolStripMenuItem();
        private readonly ToolStripMenuItem mnuPreview = new ToolStripMenuItem();

        /// <summary>
        /// Non-virtual mode only: keyed by item Name (the file guid), it holds the texts of sub
        /// items 1 onward as they were before ItemsExtraInfoDisplay blanked them, so
        /// ItemsExtraInfoClear can put them back.
        /// </summary>
        private Dictionary<string, List<string>> ExtraInfoOld = new Dictionary<string, List<string>>();

        /// <summary>
        /// Holds the header that ChangeLabelVisibility removed from position 1 while ExtraInfo was
        /// empty, so that it can be reinserted at the same place later.
        /// </summary>
        private ColumnHeader _previousColumn;

        private IContainer components;
        private ContextMenuStrip IListViewMenu;
        public ZenretroVirtualListView ListView;
        private ToolStripMenuItem mnuSelectAll;
        private ToolStripMenuItem mnuRemove;
        private ToolStripMenuItem mnuClearAll;
        private ToolStripMenuItem mnuFind;
        internal Label lblDragAndDrop;
        private ImageList SmallImages;
        internal ColumnHeader colFileName;
        internal ColumnHeader colFileSize;
        internal ColumnHeader colFileModified;
        internal ColumnHeader colFileAccessed;
        internal ColumnHeader colFileCreated;
        internal ColumnHeader colFileAttributes;
        internal ColumnHeader colFilePath;
        internal ColumnHeader colExtraInfo;

        /// <summary>
        /// Hides the inherited property with a bool: true attaches IListViewMenu to the inner list
        /// and false detaches any menu, and the getter reports whether a menu is attached.
        /// </summary>
        public bool ContextMenuStrip
        {
            get { return ListView.ContextMenuStrip != null; }
            set
            {
                ListView.ContextMenuStrip = value ? IListViewMenu : null;
            }
        }

        public bool VirtualMode
        {
            get { return ListView.VirtualMode; }
            set
            {
                ListView.VirtualMode = value;
            }
        }

        /// <summary>
        /// Backing data for virtual mode. Row index n shows VirtualListFiles[n], and FontColour and
        /// ToolTip are read with the same index.
        /// </summary>
        private FileInformationCollection _virtualListFileInformation;

        [Browsable(false)]
        public FileInformationCollection VirtualListFiles
        {
            get { return _virtualListFileInformation; }
            set { _virtualListFileInformation = value; }
        }

        /// <summary>
        /// True while the code changes rows or selection itself; the selection handlers and
        /// ChangeLabelVisibility return early while it is set.
        /// </summary>
        private bool isLoading;

        public bool IsLoading
        {
            get { return isLoading; }
            private set { isLoading = value; }
        }

        /// <summary>
        /// Caps the item count in non-virtual mode: AddItems stops once ListView.Items.Count
        /// reaches this value.
        /// </summary>
        private int _maxFileCount = 1000;

        public int MaxFileCount
        {
            get { return _maxFileCount; }
            set { _maxFileCount = value; }
        }

        private Color _listViewSelectedColour = Color.Black;

        public Color ListViewSelectedColour
        {
            get { return _listViewSelectedColour; }
            set { _listViewSelectedColour = value; }
        }

        /// <summary>
        /// Maps a file guid to the text for the extra info sub item. While it has any entry,
        /// NewListViewItem inserts one more sub item at position 1, which moves every later sub
        /// item up by one.
        /// </summary>
        private Dictionary<string, string> _extraInfo = new Dictionary<string, string>();

        public Dictionary<string, string> ExtraInfo
        {
            get { return _extraInfo; }
            set { _extraInfo = value; }
        }

        /// <summary>
        /// Colour per row index; rows at or past Count are drawn in WindowText. Filled through
        /// FontColourAdd.
        /// </summary>
        private List<Color> _fontColour = new List<Color>();

        public List<Color> FontColour
        {
            get { return _fontColour; }
            set { _fontColour = value; }
        }

        /// <summary>
        /// Tooltip per row index; rows at or past Count get an empty tooltip. Filled through
        /// ToolTipAdd.
        /// </summary>
        private List<string> _toolTip = new List<string>();

        public List<string> ToolTip
        {
            get { return _toolTip; }
            set { _toolTip = value; }
        }

        /// <summary>
        /// The getter returns a copy of the selected indexes. The setter clears the selection and
        /// applies the new one with IsLoading set, so the selection handlers don't run once per
        /// index; null only clears.
        /// </summary>
        public List<int> SelectedIndexes
        {
            get
            {
                List<int> selected = new List<int>();
                foreach (int i in ListView.SelectedIndices)
                {
                    selected.Add(i);
                }
                return selected;
            }
            set
            {
                IsLoading = true;
                ListView.SelectedIndices.Clear();
                if (value != null)
                {
                    foreach (int i in value)
                    {
                        ListView.SelectedIndices.Add(i);
                    }
                }
                IsLoading = false;
            }
        }

        /// <summary>
        /// Item Name holds the file guid (set in NewListViewItem), so this reports the selection as
        /// guids and the setter finds each row by that key. ColumnClick relies on this to keep the
        /// same files selected across a sort.
        /// </summary>
        public List<string> SelectedGuids
        {
            get
            {
                List<string> selected = new List<string>();
                foreach (int i in ListView.SelectedIndices)
                {
                    selected.Add(ListView.Items[i].Name);
                }
                return selected;
            }
            set
            {
                IsLoading = true;
                ListView.SelectedIndices.Clear();
                if (value != null)
                {
                    foreach (string guid in value)
                    {
                        ListView.SelectedIndices.Add(ListView.Items[guid].Index);
                    }
                }
                IsLoading = false;
            }
        }

        #endregion

        #region ' Virtual Functions '

        /// <summary>
        /// Prebuilt items for a contiguous range of rows starting at ListViewCacheFirstIndex; null
        /// means no range is held.
        /// </summary>
        private List<ListViewItem> ListViewCache
        {
            get;
            set;
        }

        private int ListViewCacheFirstIndex
        {
            get;
            set;
        }

        /// <summary>
        /// Rows built outside the block range, keyed by row index. AdHocImageCache maps a row index
        /// to its slot in SmallImages, so an icon is added only once per row until the caches are
        /// reset.
        /// </summary>
        private Dictionary<int, ListViewItem> AdHocCache
        {
            get;
            set;
        }

        private Dictionary<int, int> AdHocImageCache
        {
            get;
            set;
        }

        /// <summary>
        /// One-shot request: the next CacheVirtualItems call that builds a new block runs
        /// ColumnAutoFit and clears the flag. The extra info methods set it after invalidating, so
        /// the columns fit the rebuilt rows.
        /// </summary>
        public bool AutoResizeColumnsAfterInvalidating
        {
            get;
            set;
        }

        /// <summary>
        /// Runs on every invalidation. It resyncs VirtualListSize with the backing collection and
        /// drops every cache, so the next fetch rebuilds rows with the current data, ExtraInfo,
        /// colours and tooltips.
        /// </summary>
        private void ListView_InvalidatedEvent(object sender, InvalidateEventArgs e)
        {
            if (ListView != null && VirtualListFiles != null)
            {
                ListView.VirtualListSize = (int)VirtualListFiles.Count;
            }
            ListViewCache = null;
            AdHocCache = new Dictionary<int, ListViewItem>();
            AdHocImageCache = new Dictionary<int, int>();

            // Invoke runs the label update on the control's UI thread and waits for it to finish.
            this.Invoke(new MethodInvoker(() => EnableDisableDragDrop()));
        }

        private void ListView_ItemSelectionChanged(object sender, ListViewVirtualItemsSelectionRangeChangedEventArgs e)
        {
        }

        /// <summary>
        /// Looks up the row in order: first the block, then the ad hoc cache, and only then builds
        /// it. For example, a block with first index 10 and 20 items covers rows 10 to 29, so row
        /// 35 misses it and is built here.
        /// </summary>
        private void ListView_RetrieveVirtualItem(object sender, RetrieveVirtualItemEventArgs e)
        {
            // Check for cache hit
            if (ListViewCache != null && e.ItemIndex >= ListViewCacheFirstIndex && e.ItemIndex < ListViewCacheFirstIndex + ListViewCache.Count)
            {
                e.Item = ListViewCache[e.ItemIndex - ListViewCacheFirstIndex];
                return;
            }

            if (AdHocCache.ContainsKey(e.ItemIndex))
            {
                e.Item = AdHocCache[e.ItemIndex];
                return;
            }

            // A newly added icon is the last image, so its slot is Count - 1 right after the Add.
            if (!AdHocImageCache.ContainsKey(e.ItemIndex))
            {
                SmallImages.Images.Add(FileIconProvider.GetFileIcon(VirtualListFiles[e.ItemIndex]));
                AdHocImageCache.Add(e.ItemIndex, SmallImages.Images.Count - 1);
            }

            e.Item = NewListViewItem(VirtualListFiles[e.ItemIndex], AdHocImageCache[e.ItemIndex], e.ItemIndex);

            // Bounds the ad hoc cache: once it holds more than 50 entries it is emptied before
            // adding, so it never holds more than 51. AdHocImageCache is not cleared here, so a
            // row's icon slot is reused when the row is built again.
            if (AdHocCache.Count > 50) { AdHocCache.Clear(); }
            AdHocCache.Add(e.ItemIndex, e.Item);

            // Brings the column at position 1 in line with ExtraInfo before the new row is drawn.
            ChangeLabelVisibility();
        }

        /// <summary>
        /// The block is kept when the requested range lies inside it. EndIndex is inclusive: a
        /// start of 10 and an end of 29 give a count of 20.
        /// </summary>
        private void ListView_CacheVirtualItems(object sender, CacheVirtualItemsEventArgs e)
        {
            // Check If Required To Construct New Cache
            if (ListViewCache != null && e.StartIndex >= ListViewCacheFirstIndex && e.EndIndex <= ListViewCacheFirstIndex + ListViewCache.Count)
            {
                return;
            }

            ListViewCacheFirstIndex = e.StartIndex;
            Int32 count = e.EndIndex - e.StartIndex + 1;


            ChangeLabelVisibility();

            ListViewCache = new List<ListViewItem>(count);
            AdHocCache = new Dictionary<int, ListViewItem>();
            AdHocImageCache = new Dictionary<int, int>();

            // The icon list is emptied for the new block, so the ad hoc caches reset just above
            // must go as well, because their image slots would point at removed images.
            SmallImages.Images.Clear();

            // Fill Cache
            for (int i = 0; i < count; i++)
            {
                // SmallImages was just cleared, so after each Add the image slot is Count - 1,
                // which equals i: the row at StartIndex + i uses image i.
                int index = i + ListViewCacheFirstIndex;

                SmallImages.Images.Add(FileIconProvider.GetFileIcon(VirtualListFiles[index]));

                ListViewItem item = NewListViewItem(VirtualListFiles[index], SmallImages.Images.Count - 1, e.StartIndex + i);
                ListViewCache.Add(item);
            }

            // Columns are fitted only when a caller set the one-shot flag, and the flag is cleared
            // first so later block rebuilds don't fit again.
            if (!AutoResizeColumnsAfterInvalidating) { return; }
            AutoResizeColumnsAfterInvalidating = false;
            ColumnAutoFit();
        }

        /// <summary>
        /// Searches the whole collection for the file whose Guid equals the search text exactly and
        /// stops at the first match. With no match, e.Index is left as it was.
        /// </summary>
        private void ListView_SearchForVirtualItem(object sender, SearchForVirtualItemEventArgs e)
        {
            for (int i = 0; i < VirtualListFiles.Count; i++)
            {
                if (VirtualListFiles[i].Guid == e.Text)
                {
                    e.Index = i;
                    return;
                }
            }
        }

        #endregion

        /// <summary>
        /// Writes over the entry at index if it exists and otherwise appends at the end, whatever
        /// the index. Rows stay aligned only when callers go in ascending order from the current
        /// Count. For example, with Count 3 a call for index 5 lands at position 3. The Highlight
        /// methods loop from row 0 upward for this reason.
        /// </summary>
        public void FontColourAdd(int index, Color colour)
        {
            if (FontColour.Count > index)
            {
                FontColour[index] = colour;
            }
            else
            {
                FontColour.Add(colour);
            }
        }

        /// <summary>
        /// Same write-over-or-append rule as FontColourAdd, so tooltips stay aligned with rows only
        /// when filled in ascending order.
        /// </summary>
        public void ToolTipAdd(int index, string text)
        {
            if (ToolTip.Count > index)
            {
                ToolTip[index] = text;
            }
            else
            {
                ToolTip.Add(text);
            }
        }

        public event EventHandler<FilesAddedEventArgs> NonVirtualFilesAdded;
        public event EventHandler<FilesSortedEventArgs> FilesSorted;
        public event EventHandler<FilesToAddEventArgs> FilesDragDropped;
        public event EventHandler<FilesMovedEventArgs> FilesMoved;
        public event EventHandler<FilesEventArgs> FilesRemoved;

        /// <summary>
        /// The image slot passed is the icon count read before the icon is added, which is exactly
        /// where the icon then lands. An indexPos of -1 appends. Any other value inserts there and
        /// advances indexPos, so the next file goes after this one and a batch keeps its order.
        /// </summary>
        private bool AddFileListViewItem(FileInformation file, ref int indexPos)
        {
            if (file == null)
            {
                return false;
            }

            ListViewItem lvi = NewListViewItem(file, SmallImages.Images.Count, indexPos == -1 ? ListView.Items.Count : indexPos);
            SmallImages.Images.Add(FileIconProvider.GetFileIcon(file));
            if (indexPos == -1)
            {
                ListView.Items.Add(lvi);
            }
            else
            {
                ListView.Items.Insert(indexPos, lvi);
                indexPos++;
            }
            return true;
        }

        /// <summary>
        /// Adds the whole collection by calling the range overload with 0 to Count.
        /// </summary>
        public void AddItems(FileInformationCollection files, int indexPos)
        {
            AddItems(files, 0, files.Count, indexPos);
        }

        /// <summary>
        /// Adds files[startingIndex] up to but not including files[finishingIndex]. It does nothing
        /// in virtual mode or when files is null.
        /// </summary>
        public void AddItems(FileInformationCollection files, int startingIndex, int finishingIndex, int indexPos)
        {
            if (ListView.VirtualMode || files == null) return;
            ChangeLabelVisibility();
            IsLoading = true;
            int count = 0;

            for (int i = startingIndex; i < finishingIndex; i++)
            {
                // DoEvents below lets other messages run, so the control can be disposed mid-loop.
                // The loop stops then, or when the cap is reached.
                if (ListView.Items.Count >= MaxFileCount || IsDisposed) break;

                if (AddFileListViewItem(files[i], ref indexPos))
                {
                    count++;
                }

                // On every i that is a multiple of 100 (0, 100, 200 and so on, counted on i rather
                // than on the position in the range), the loop pumps messages, updates the drop
                // label and reports the running count to each listener asynchronously. It then
                // pauses for 100 ms.
                if (i % 100 == 0)
                {
                    Application.DoEvents();
                    EnableDisableDragDrop();
                    if (NonVirtualFilesAdded != null)
                    {
                        // http://msdn.microsoft.com/en-gb/library/system.eventhandler.aspx
                        Delegate[] delegates = NonVirtualFilesAdded.GetInvocationList();
                        for (int j = 0; j < delegates.Length; j++)
                        {
                            EventHandler<FilesAddedEventArgs> method = (EventHandler<FilesAddedEventArgs>)delegates[j];
                            method.BeginInvoke(this, new FilesAddedEventArgs(count), null, null);
                        }
                    }
                    Thread.Sleep(100);
                }
            }

            // When nothing was added, the sorter and column widths are left as they were.
            if (count == 0)
            {
                IsLoading = false;
                return;
            }

            // Clearing the sorter keeps the rows in insertion order.
            ListView.ListViewItemSorter = null;

            ColumnAutoFit();
            EnableDisableDragDrop();
            IsLoading = false;
        }

        /// <summary>
        /// Handles two kinds of drop. External file drops are passed to FilesDragDropped listeners
        /// with the target row, or null if the drop missed every row. Without file data it is an
        /// internal move of the selected rows to the row under the pointer.
        /// </summary>
        private void ListView_DragDrop(object sender, DragEventArgs e)
        {
            if (!AllowDrop) { return; }

            string[] sourcepath = (string[])e.Data.GetData(DataFormats.FileDrop);

            Point cp = ListView.PointToClient(new Point(e.X, e.Y));
            ListViewItem dragToItem = ListView.GetItemAt(cp.X, cp.Y);

            Cursor = Cursors.WaitCursor;

            if (sourcepath != null)
            {
                if (FilesDragDropped != null)
                {
                    foreach (EventHandler<FilesToAddEventArgs> eh in FilesDragDropped.GetInvocationList())
                    {
                        eh.BeginInvoke(this, new FilesToAddEventArgs(sourcepath, dragToItem?.Index), null, null);
                    }
                }
            }
            else
            {
                // An internal move needs a selection and a target row; otherwise the drop is
                // ignored.
                if (ListView.SelectedIndices.Count == 0 || dragToItem == null)
                {
                    Cursor = Cursors.Default;
                    return;
                }

                if (!ListView.VirtualMode)
                {
                    ListView.ListViewItemSorter = null;

                    // Get the selected items from the ListView
                    ListViewItem[] selectedItems = new ListViewItem[ListView.SelectedIndices.Count];

                    for (int i = 0; i <= ListView.SelectedIndices.Count - 1; i++)
                    {
                        selectedItems[i] = ListView.SelectedItems[i];
                    }

                    // Move each of the selected items
                    for (int i = 0; i < selectedItems.GetLength(0); i++)
                    {
                        // The target's index is read again on each pass because earlier moves
                        // shift it. If the target is one of the moved rows, the remaining moves
                        // are abandoned. For example, moving row 5 onto row 2 removes 5 and
                        // inserts at 2, and the old target moves to 3.
                        int dragToIndex = dragToItem.Index;
                        if (dragToIndex == selectedItems[i].Index)
                        {
                            Cursor = Cursors.Default;
                            return;
                        }

                        // Listeners hear of each single-row move, asynchronously, before the list
                        // itself changes.
                        if (FilesMoved != null)
                        {
                            // http://msdn.microsoft.com/en-gb/library/system.eventhandler.aspx
                            Delegate[] delegates = FilesMoved.GetInvocationList();
                            for (int j = 0; j < delegates.Length; j++)
                            {
                                EventHandler<FilesMovedEventArgs> method = (EventHandler<FilesMovedEventArgs>)delegates[j];
                                method.BeginInvoke(this, new FilesMovedEventArgs(new List<int> { selectedItems[i].Index }, dragToIndex), null, null);
                            }
                        }

                        ListViewItem clonedLVItem = (ListViewItem)selectedItems[i].Clone();
                        // Name is set on the clone so that lookups by guid key still find the row
                        // after the move.
                        clonedLVItem.Name = selectedItems[i].Name;
                        ListView.Items.RemoveAt(selectedItems[i].Index);
                        ListView.Items.Insert(dragToIndex, clonedLVItem);
                        clonedLVItem.Selected = true;
                    }
                }
                else
                {
                    // http://msdn.microsoft.com/en-gb/library/system.eventhandler.aspx
                    if (FilesMoved != null)
                    {
                        Delegate[] delegates = FilesMoved.GetInvocationList();
                        for (int j = 0; j < delegates.Length; j++)
                        {
                            EventHandler<FilesMovedEventArgs> method = (EventHandler<FilesMovedEventArgs>)delegates[j];
                            method(this, new FilesMovedEventArgs(SelectedIndexes, dragToItem.Index));
                        }
                    }

                    ListView.SelectedIndices.Clear();
                }
            }

            Cursor = Cursors.Default;
        }

        /// <summary>
        /// File drops get All effects. For anything else, only data that carries one configured
        /// format name is allowed, as a Move.
        /// </summary>
        private void ListView_DragEnter(object sender, DragEventArgs e)
        {
            if (!AllowDrop) { return; }

            e.Effect = e.Data.GetDataPresent(DataFormats.FileDrop) ? DragDropEffects.All : DragDropEffects.None;

            if (e.Effect != DragDropEffects.None) { return; }
            for (int i = 0; i <= e.Data.GetFormats().Length - 1; i++)
            {
                if (e.Data.GetFormats()[i].Equals(SecureStrings.Setting12))
                {
                    e.Effect = DragDropEffects.Move;
                }
            }
        }

        /// <summary>
        /// Starts an internal move drag that carries the selected index collection as its data, so
        /// DragDrop sees no file list and takes the move path.
        /// </summary>
        private void ListView_ItemDrag(object sender, ItemDragEventArgs e)
        {
            if (!AllowDrop) { return; }

            ListView.DoDragDrop(ListView.SelectedIndices, DragDropEffects.Move);
        }

        /// <summary>
        /// In virtual mode the collection sorts itself by the header text and reports the chosen
        /// order in so. Selection is saved as guids beforehand and restored after the invalidation,
        /// so the same files stay selected at their new positions.
        /// </summary>
        private void ListView_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            if (ListView.VirtualMode)
            {
                Cursor = Cursors.WaitCursor;
                IsLoading = true;
                List<string> currentlySelectedGuids = SelectedGuids;
                IsLoading = false;
                SortOrder so = SortOrder.None;
                VirtualListFiles.Sort(ListView.Columns[e.Column].Text, ref so);
                ListView.Invalidate();
                SelectedGuids = currentlySelectedGuids;
                if (FilesSorted != null)
                {
                    // http://msdn.microsoft.com/en-gb/library/system.eventhandler.aspx
                    Delegate[] delegates = FilesSorted.GetInvocationList();
                    for (int j = 0; j < delegates.Length; j++)
                    {
                        EventHandler<FilesSortedEventArgs> method = (EventHandler<FilesSortedEventArgs>)delegates[j];
                        method(this, new FilesSortedEventArgs(ListView.Columns[e.Column].Text, so));
                    }
                }
                Cursor = Cursors.Default;
                return;
            }

            // A different column (or a sender whose text matches a configured string) restarts at
            // Ascending. Clicking the same column again cycles Ascending, Descending,
            // AscendingFolder, DescendingFolder, then back to Ascending.
            if (sender.ToString() == SecureStrings.Setting13 || e.Column != SortingColumn)
            {
                SortingColumn = e.Column;
                ListView.ListViewItemSorter = new ListViewItemComparer(e.Column, ListViewItemComparer.SortMode.Ascending);
                SortingDirection = ListViewItemComparer.SortMode.Ascending;
            }
            else
            {
                switch (SortingDirection)
                {
                    case ListViewItemComparer.SortMode.Ascending:
                        SortingDirection = ListViewItemComparer.SortMode.Descending;
                        break;
                    case ListViewItemComparer.SortMode.Descending:
                        SortingDirection = ListViewItemComparer.SortMode.AscendingFolder;
                        break;
                    case ListViewItemComparer.SortMode.AscendingFolder:
                        SortingDirection = ListViewItemComparer.SortMode.DescendingFolder;
                        break;
                    default:
                        SortingDirection = ListViewItemComparer.SortMode.Ascending;
                        break;
                }
                ListView.ListViewItemSorter = new ListViewItemComparer(e.Column, SortingDirection);
            }
            ListView.Sort();
            // Listeners get the column and direction, as in virtual mode, and sort their own
            // collection to match the display.
            if (FilesSorted != null)
            {
                // http://msdn.microsoft.com/en-gb/library/system.eventhandler.aspx
                Delegate[] delegates = FilesSorted.GetInvocationList();
                // Listeners get only Ascending or Descending; each folder mode is reported as its
                // plain direction.
                for (int i = 0; i < delegates.Length; i++)
                {
                    EventHandler<FilesSortedEventArgs> method = (EventHandler<FilesSortedEventArgs>)delegates[i];
                    method(this, new FilesSortedEventArgs(ListView.Columns[e.Column].Text,
                        SortingDirection == ListViewItemComparer.SortMode.Descending || SortingDirection == ListViewItemComparer.SortMode.DescendingFolder ? SortOrder.Descending : SortOrder.Ascending));
                }
            }
        }

        /// <summary>
        /// Builds a row with sub items in this order: name, extra info (only while ExtraInfo has
        /// entries), size, modified, accessed, created, attributes, directory, and a flag. The
        /// order must match the columns set up in InitializeComponent and the sub-item index used
        /// by Ctrl+F.
        /// </summary>
        private ListViewItem NewListViewItem(FileInformation fileInfo, int imageindex, int infoindex)
        {
            // Name holds the guid so rows can be found by key. UseItemStyleForSubItems is false so
            // that each sub item's ForeColor is drawn.
            ListViewItem lvi = new ListViewItem
            {
                Name = fileInfo.Guid,
                Text = fileInfo.Name,
                UseItemStyleForSubItems = false
            };

            if (ExtraInfo.Count > 0)
            {
                if (ExtraInfo.ContainsKey(fileInfo.Guid))
                {
                    lvi.SubItems.Add(ExtraInfo[fileInfo.Guid]);
                }
                else
                {
                    lvi.SubItems.Add("");
                }
            }

            if (fileInfo.SizeInBytes != null)
            {
                lvi.SubItems.Add(((long)fileInfo.SizeInBytes).ToString(SecureStrings.Setting14));
            }
            else
            {
                lvi.SubItems.Add("");
            }

            lvi.SubItems.Add(fileInfo.LastWriteTime.ToString(SecureStrings.Setting15));
            lvi.SubItems.Add(fileInfo.LastAccessTime.ToString(SecureStrings.Setting16));
            lvi.SubItems.Add(fileInfo.CreationTime.ToString(SecureStrings.Setting17));
            lvi.SubItems.Add(fileInfo.AttributesAsText);
            lvi.SubItems.Add(fileInfo.DirectoryName);
            // The flag is "1" when sub item 1 is empty. With no ExtraInfo that is the size text,
            // so a file without a size gets "1". With ExtraInfo present it marks files that have
            // no extra text.
            lvi.SubItems.Add(lvi.SubItems[1].Text == "" ? "1" : "0");
            lvi.ImageIndex = imageindex;

            foreach (ListViewItem.ListViewSubItem item in lvi.SubItems)
            {
                // Every sub item of the row gets the same colour; rows beyond FontColour use
                // WindowText.
                item.ForeColor = FontColour.Count <= infoindex ? SystemColors.WindowText : FontColour[infoindex];
            }

            lvi.ToolTipText = ToolTip.Count <= infoindex ? "" : ToolTip[infoindex];

            return lvi;
        }

        /// <summary>
        /// In non-virtual mode a width of -2 asks the list to size each column to fit its header
        /// and contents. In virtual mode, headers and up to the first 200 rows are measured
        /// instead. Column 0 gets 20 extra pixels for the icon and every column gets 12 more. For
        /// example, a 40-pixel header and a widest name of 90 give max(40, 110) + 12 = 122.
        /// </summary>
        public void ColumnAutoFit()
        {
            if (!ListView.VirtualMode)
            {
                for (int i = 0; i < ListView.Columns.Count; i++)
                {
                    ListView.Columns[i].Width = -2;
                }
                return;
            }
            // A virtual list cannot size itself on every platform (Mono enumerates the items,
            // which a virtual list refuses), so the headers and the first rows are measured, each
            // row fetched once.
            int[] widths = new int[ListView.Columns.Count];
            for (int i = 0; i < widths.Length; i++)
                widths[i] = TextRenderer.MeasureText(ListView.Columns[i].Text, ListView.Font).Width;
            for (int row = 0; row < ListView.VirtualListSize && row < 200; row++)
            {
                // Reading Items on a virtual list goes through RetrieveVirtualItem, so this can
                // fill the ad hoc cache.
                ListViewItem item = ListView.Items[row];
                for (int i = 0; i < widths.Length && i < item.SubItems.Count; i++)
                    widths[i] = Math.Max(widths[i], TextRenderer.MeasureText(item.SubItems[i].Text, ListView.Font).Width + (i == 0 ? 20 : 0));
            }
            for (int i = 0; i < widths.Length; i++)
                ListView.Columns[i].Width = widths[i] + 12;
        }

        /// <summary>
        /// Both public actions reuse the key handler with a synthetic key and a null sender, so
        /// menu, keyboard and code paths behave the same.
        /// </summary>
        public void SelectAllItems()
        {
            ListView_KeyUp(null, new KeyEventArgs(Keys.A | Keys.Control));
        }

        public void DeleteSelectedItems()
        {
            ListView_KeyUp(null, new KeyEventArgs(Keys.Delete));
        }

        /// <summary>
        /// Plain Delete with a selection removes the selected rows. Every other key goes through
        /// the switch below, which handles Escape, Ctrl+Delete, Ctrl+A and Ctrl+F.
        /// </summary>
        private void ListView_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Delete && ListView.SelectedIndices.Count > 0)
            {
                {
                    Cursor = Cursors.WaitCursor;
                    ListView.ListViewItemSorter = null;
                    IsLoading = true;
                    List<string> currentlySelectedGuids = new List<string>();
                    // The guids are collected before the selection is cleared. Listeners run
                    // synchronously and remove the files from VirtualListFiles, so VirtualListSize
                    // is read only after they return.
                    if (ListView.VirtualMode)
                    {
                        for (int i = 0; i < ListView.SelectedIndices.Count; i++)
                        {
                            currentlySelectedGuids.Add(ListView.Items[ListView.SelectedIndices[i]].Name);
                        }
                        ListView.SelectedIndices.Clear();

                        if (FilesRemoved != null)
                        {
                            // http://msdn.microsoft.com/en-gb/library/system.eventhandler.aspx
                            Delegate[] delegates = FilesRemoved.GetInvocationList();
                            for (int j = 0; j < delegates.Length; j++)
                            {
                                EventHandler<FilesEventArgs> method = (EventHandler<FilesEventArgs>)delegates[j];
                                method(this, new FilesEventArgs(currentlySelectedGuids));
                            }
                        }

                        ListView.VirtualListSize = VirtualListFiles.Count;
                        ListView.Invalidate();
                        ColumnAutoFit();
                    }
                    else
                    {
                        // Removing a row shifts the later rows down, so i is stepped back to look
                        // at the same position again.
                        for (int i = 0; i < ListView.Items.Count; i++)
                        {
                            {
                                if (ListView.Items[i].Selected)
                                {
                                    string guid = ListView.Items[i].Name;
                                    try
                                    {
                                        // A failed removal is swallowed, and the guid is still
                                        // reported as removed.
                                        ListView.Items.RemoveByKey(guid);
                                    }
                                    catch
                                    {
                                        // ignored
                                    }
                                    currentlySelectedGuids.Add(guid);
                                    i = i - 1;
                                    // Pauses 10 ms each time the remaining count is a multiple of
                                    // 100.
                                    if (ListView.Items.Count%100 == 0)
                                    {
                                        Thread.Sleep(10);
                                    }
                                }
                            }
                        }

                        if (FilesRemoved != null)
                        {
                            // http://msdn.microsoft.com/en-gb/library/system.eventhandler.aspx
                            Delegate[] delegates = FilesRemoved.GetInvocationList();
                            for (int j = 0; j < delegates.Length; j++)
                            {
                                EventHandler<FilesEventArgs> method = (EventHandler<FilesEventArgs>)delegates[j];
                                method.BeginInvoke(this, new FilesEventArgs(currentlySelectedGuids), null, null);
                            }
                        }
                        ListView.Refresh();
                    }

                    IsLoading = false;
                    // Requests a generation-2 collection; Optimized lets the runtime decide
                    // whether to run it now.
                    GC.Collect(2, GCCollectionMode.Optimized);
                    Cursor = Cursors.Default;
                }
            }
            else
            {
                switch (e.KeyData)
                {
                    case Keys.Escape:
                        ListView.SelectedIndices.Clear();
                        break;
                    // Ctrl+Delete clears everything. In non-virtual mode the list is cleared here
                    // and listeners are told asynchronously with a null list. In virtual mode
                    // listeners are told synchronously so they can empty the backing collection
                    // before the refresh.
                    case Keys.Control | Keys.Delete:
                        Cursor = Cursors.WaitCursor;
                        ListView.ListViewItemSorter = null;
                        if (!ListView.VirtualMode)
                        {
                            ListView.Items.Clear();
                            ListView.Invalidate();
                            if (FilesRemoved != null)
                            {
                                Delegate[] delegates = FilesRemoved.GetInvocationList();
                                for (int j = 0; j < delegates.Length; j++)
                                {
                                    EventHandler<FilesEventArgs> method = (EventHandler<FilesEventArgs>)delegates[j];
                                    method.BeginInvoke(this, new FilesEventArgs(null), null, null);
                                }
                            }
                        }
                        else if (FilesRemoved != null)
                        {
                            Delegate[] delegates = FilesRemoved.GetInvocationList();
                            for (int j = 0; j < delegates.Length; j++)
                            {
                                EventHandler<FilesEventArgs> method = (EventHandler<FilesEventArgs>)delegates[j];
                                method(this, new FilesEventArgs(null));
                            }
                        }
                        ListView.Refresh();
                        ColumnAutoFit();
                        GC.Collect(2, GCCollectionMode.Forced);
                        Cursor = Cursors.Default;
                        break;
                    case Keys.Control | Keys.A:
                        Cursor = Cursors.WaitCursor;
                        IsLoading = true;

                        // Selects every row one by one while pumping messages. IsLoading
                        // suppresses the per-row handling, and afterwards one selection-changed
                        // notification is raised with item index -1 to stand for the whole batch.
                        if (ListView.VirtualMode)
                        {
                            for (int i = 0; i < VirtualListFiles.Count; i++)
                            {
                                ListView.SelectedIndices.Add(i);
                                Application.DoEvents();
                            }
                            IsLoading = false;
                            ListView.FireItemSelectionChanged(new ListViewItemSelectionChangedEventArgs(null, -1, false));
                        }
                        else
                        {
                            for (int i = 0; i < ListView.Items.Count; i++)
                            {
                                ListView.Items[i].Selected = true;
                            }
                        }
                        IsLoading = false;
                        Cursor = Cursors.Default;
                        break;
                    // Starts a process with the first selected file's directory as its argument.
                    // Any failure, including having no selection, is swallowed.
                    case Keys.Control | Keys.F:
                        try
                        {
                            if (ListView.VirtualMode)
                            {
                                Process.Start(SecureStrings.Setting18, VirtualListFiles[ListView.SelectedIndices[0]].DirectoryName);
                            }
                            else
                            {
                                // Sub item 6 is the folder column unless the extra info column is
                                // present, which moves it to 7. The index counts sub items, not columns.
                                Process.Start(SecureStrings.Setting19, ListView.SelectedItems[0].SubItems[ExtraInfo.Count > 0 ? 7 : 6].Text);
                            }
                        }
                        catch
                        {
                            // ignored
                        }
                        break;
                }
            }

            // Runs after every key, so the drop label follows the current item count.
            EnableDisableDragDrop();
        }

        /// <summary>
        /// Maps each context menu item, by its Name, to the key action it shares a shortcut with.
        /// </summary>
        private void ListViewRightClickMenuItem_OnItemClick(object sender, ToolStripItemClickedEventArgs e)
        {
            string name = e.ClickedItem.Name;
            if (name == SecureStrings.Setting20)
            {
                ListView_KeyUp(null, new KeyEventArgs(Keys.Control | Keys.A));
            }
            else if (name == SecureStrings.Setting21)
            {
                ListView_KeyUp(null, new KeyEventArgs(Keys.Delete));
            }
            else if (name == SecureStrings.Setting22)
            {
                ListView_KeyUp(null, new KeyEventArgs(Keys.Control | Keys.Delete));
            }
            else if (name == SecureStrings.Setting23)
            {
                ListView_KeyUp(null, new KeyEventArgs(Keys.F | Keys.Control));
            }
        }

        /// <summary>
        /// Adjusts the context menu before it opens: items are removed by key or added depending on
        /// whether none, one or several rows are selected, and the last two items are added only
        /// when the list has rows.
        /// </summary>
        private void ListView_MouseUp(object sender, MouseEventArgs e)
        {
            IListViewMenu.AutoSize = true;
            if (ListView.SelectedIndices.Count == 0)
            {
                IListViewMenu.Items.RemoveByKey(SecureStrings.Setting24);
                IListViewMenu.Items.RemoveByKey(SecureStrings.Setting25);
            }
            else if (ListView.SelectedIndices.Count == 1)
            {
                IListViewMenu.Items.Add(mnuOrganize);
                IListViewMenu.Items.Add(mnuOrganizeCheck);
            }
            else
            {
                IListViewMenu.Items.RemoveByKey(SecureStrings.Setting26);
                IListViewMenu.Items.Add(mnuOrganizeCheck);
            }

            if (ListView.Items.Count == 0)
            {
                IListViewMenu.Items.RemoveByKey(SecureStrings.Setting27);
                IListViewMenu.Items.RemoveByKey(SecureStrings.Setting28);
                return;
            }
            IListViewMenu.Items.Add(mnuPreview);
            IListViewMenu.Items.Add(mnuIPresentationOptions);
        }

        /// <summary>
        /// Keeps the drop label centred over the list; this only happens while dropping is allowed.
        /// </summary>
        private void ZenretroListViewControl_Resize(object sender, EventArgs e)
        {
            if (!AllowDrop) { return; }
            {
                lblDragAndDrop.Left = (ListView.Width - lblDragAndDrop.Width) / 2;
                lblDragAndDrop.Top = (ListView.Height - lblDragAndDrop.Height) / 2;
            }
        }

        /// <summary>
        /// User selection changes only. Each one shows the one-time message and saves the config. A
        /// selected row gets ListViewSelectedColour, and also a bold font in non-virtual mode. A
        /// deselected row goes back to black with a regular font. Any extra info shown is then
        /// cleared.
        /// </summary>
        private void ListView_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            if (IsLoading) { return; }

            // ignore return value, just need to avoid the message boxes for nothing.
            Config.ShowOneTimeMessage(SecureStrings.Setting29, this);
            ZenretroConfigUtility.SaveConfig(Config);

            if (e.ItemIndex >= 0)
            {
                if (e.IsSelected)
                {
                    e.Item.ForeColor = ListViewSelectedColour;
                    if (!ListView.VirtualMode)
                    {
                        e.Item.Font = new Font(SecureStrings.Setting30, 8, FontStyle.Bold);
                    }
                }
                else
                {
                    e.Item.ForeColor = Color.Black;
                    if (!ListView.VirtualMode)
                    {
                        e.Item.Font = new Font(SecureStrings.Setting31, 8.25f, FontStyle.Regular);
                    }
                }
            }

            ItemsExtraInfoClear();
        }

        private void ListView_Enter(object sender, EventArgs e)
        {
            ListView.Focus();
        }

        private void ZenretroListViewControl_EnabledChanged(object sender, EventArgs e)
        {
            EnableDisableDragDrop();
        }

        /// <summary>
        /// Mirrors the cursor to the inner list, and the next handler mirrors it back, so the wait
        /// cursor shows over both controls.
        /// </summary>
        private void ZenretroListViewControl_CursorChanged(object sender, EventArgs e)
        {
            ListView.Cursor = Cursor;
        }

        private void ListView_CursorChanged(object sender, EventArgs e)
        {
            Cursor = ListView.Cursor;
        }

        /// <summary>
        /// Virtual mode only invalidates, so rows are rebuilt with the extra column, and then asks
        /// for a column fit. Non-virtual mode edits rows in place: the original texts are saved on
        /// the first display only, sub items from 1 on are blanked, the extra text goes into sub
        /// item 1, and the list scrolls to the last key enumerated.
        /// </summary>
        public void ItemsExtraInfoDisplay()
        {
            if (ExtraInfo.Count == 0) { return; }

            if (ListView.VirtualMode)
            {
                ListView.Invalidate();
                AutoResizeColumnsAfterInvalidating = true;
                return;
            }

            string lastIndex = "";
            foreach (var key in ExtraInfo.Keys)
            {
                if (!ExtraInfoOld.ContainsKey(key))
                {
                    var newKey = new List<string>();
                    for (int i = 1; i < ListView.Items[key].SubItems.Count; i++)
                    {
                        newKey.Add(ListView.Items[key].SubItems[i].Text);
                    }
                    ExtraInfoOld.Add(key, newKey);
                }

                for (int i = 1; i < ListView.Items[key].SubItems.Count; i++)
                {
                    ListView.Items[key].SubItems[i].Text = "";
                }
                ListView.Items[key].SubItems[1].Text = ExtraInfo[key];
                lastIndex = key;
            }

            ColumnAutoFit();
            ListView.EnsureVisible(ListView.Items[lastIndex].Index);
        }

        /// <summary>
        /// Virtual mode drops ExtraInfo and invalidates, so rows are rebuilt without the extra sub
        /// item. Non-virtual mode writes the saved texts back, where saved entry i - 1 belongs to
        /// sub item i, and then forgets them.
        /// </summary>
        public void ItemsExtraInfoClear()
        {
            if (ListView.VirtualMode)
            {
                if (ExtraInfo.Count > 0)
                {
                    ExtraInfo = new Dictionary<string, string>();
                    ListView.Invalidate();
                    AutoResizeColumnsAfterInvalidating = true;
                }
                return;
            }

            if (ExtraInfoOld.Count == 0)
            {
                return;
            }

            foreach (var kvp in ExtraInfoOld)
            {
                var ie = ListView.Items[kvp.Key];

                for (int i = 1; i < ie.SubItems.Count; i++)
                {
                    ie.SubItems[i].Text = kvp.Value[i - 1];
                }
            }

            ExtraInfoOld = new Dictionary<string, List<string>>();
        }

        /// <summary>
        /// Keeps the drop label in step with the selection. Outside IsLoading, a selection change
        /// also drops any extra info and rebuilds the rows.
        /// </summary>
        private void ZenretroListView_SelectedIndexChanged(object sender, EventArgs e)
        {
            EnableDisableDragDrop();

            if (ExtraInfo.Count == 0 || IsLoading) return;
            ExtraInfo = new Dictionary<string, string>();
            ListView.Invalidate();
            AutoResizeColumnsAfterInvalidating = true;
        }

        /// <summary>
        /// Resets the per-row state when the control loads, which discards any ExtraInfo, colours
        /// or tooltips set before then. It also copies the control's AllowDrop to the inner list
        /// and the drop label.
        /// </summary>
        private void ZenretroListViewControl_Load(object sender, EventArgs e)
        {
            ExtraInfo = new Dictionary<string, string>();
            FontColour = new List<Color>();
            ToolTip = new List<string>();
            ListView.AllowDrop = AllowDrop;
            lblDragAndDrop.Visible = AllowDrop;
        }

        /// <summary>
        /// A method that can be used in conjunction with an error collection to highlight any errors.
        /// </summary>
        /// <param name="errors">The errors collection retrieved from the RenameFunctions class.</param>
        public void HighlightMissing(List<RenameError> errors)
        {
            // Goes through every row from 0 in order so FontColourAdd and ToolTipAdd stay aligned
            // with the rows. Rows whose error text equals one configured value turn orange with a
            // fixed tooltip, and every other row is reset. The invalidation rebuilds the rows with
            // the new colours.
            if (VirtualListFiles == null) { return; }

            for (int c = 0; c < VirtualListFiles.Count; c++)
            {
                RenameError re = errors.Find(error => error.FileGuid == VirtualListFiles[c].Guid);
                if (re != null && re.Error == SecureStrings.Setting32)
                {
                    FontColourAdd(c, Color.Orange);
                    ToolTipAdd(c, SecureStrings.Setting33);
                }
                else
                {
                    FontColourAdd(c, SystemColors.WindowText);
                    ToolTipAdd(c, "");
                }
            }

            ListView.Invalidate();
        }

        /// <summary>
        /// A method that can be used in conjunction with an error collection to highlight any errors.
        /// </summary>
        /// <param name="errors">The errors collection retrieved from the RenameFunctions class.</param>
        /// <param name="dontReset">Set to true if the command was just called to reset the colours.</param>
        public void HighlightErrors(List<RenameError> errors, bool dontReset)
        {
            if (VirtualListFiles == null) { return; }
            // Rows with an error turn red, with the error text as their tooltip. Rows without an
            // error are reset to the default colour and an empty tooltip only when dontReset is
            // false.
            for (int c = 0; c < VirtualListFiles.Count; c++)
            {
                RenameError re = errors.Find(error => error.FileGuid == VirtualListFiles[c].Guid);
                if (re == null)
                {
                    // if we are strictly resetting the colors we don't want to
                    // add in the default font, as that wouldn't be helpful as only
                    // default items would show. Let's not add the default font if
                    // we are resetting the colours.
                    if (!dontReset)
                    {
                        FontColourAdd(c, SystemColors.WindowText);
                        ToolTipAdd(c, "");
                    }
                }
                else
                {
                    FontColourAdd(c, Color.Red);
                    ToolTipAdd(c, re.Error);
                }
            }

            ListView.Invalidate();
        }

        /// <summary>
        /// A method that can be used early on in the rename logic to see if anything
        /// is going to change when we call Commit().
        /// </summary>
        /// <param name="original">A collection of the original files.</param>
        /// <param name="current">A collection of the files as they would be if there were changed.</param>
        public void HighlightChanges(FileInformationCollection original, FileInformationCollection current)
        {
            // Compares files position by position and does nothing when original has a different
            // count than VirtualListFiles. A row turns green when its full name, attributes or any
            // of the three timestamps differ between original and current.
            if (VirtualListFiles == null || original.Count != VirtualListFiles.Count) { return; }
            // all indexes are the same, let's just match the two columns
            // keeping things simple, not using linq etc
            for (int i = 0; i < original.Count; i++)
            {
                if (original[i].FullName != current[i].FullName ||
                    original[i].AttributesAsText != current[i].AttributesAsText ||
                    original[i].CreationTime != current[i].CreationTime ||
                    original[i].LastWriteTime != current[i].LastWriteTime ||
                    original[i].LastAccessTime != current[i].LastAccessTime)
                {
                    FontColourAdd(i, Color.Green);
                    ToolTipAdd(i, "");
                }
                else
                {
                    FontColourAdd(i, SystemColors.WindowText);
                    ToolTipAdd(i, "");
                }
            }

            ListView.Invalidate();
        }

        private void EnableDisableDragDrop()
        {
            // The drop label shows only when dropping is allowed, the list is enabled and it has
            // no rows.
            lblDragAndDrop.Visible = AllowDrop && ListView.Enabled && ListView.Items.Count == 0;
        }

        /// <summary>
        /// Adds or removes the column at position 1 so that the column set matches the sub items
        /// NewListViewItem builds while ExtraInfo is or isn't empty. IsLoading guards against
        /// re-entry, and it also silences the selection handlers while the columns change.
        /// </summary>
        private void ChangeLabelVisibility()
        {
            if (IsLoading) { return; }

            IsLoading = true;
            if (ExtraInfo.Count > 0)
            {
                if (ListView.Columns[1].Text != SecureStrings.Setting34)
                {
                    ListView.Columns.Insert(1, _previousColumn);
                }
            }
            else
            {
                if (ListView.Columns[1].Text == SecureStrings.Setting35)
                {
                    _previousColumn = ListView.Columns[1];
                    ListView.Columns.Remove(ListView.Columns[1]);
                }
            }
            IsLoading = false;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The column order here must match the sub-item order built by NewListViewItem; the extra
        /// info column starts with zero width. The drop label forwards its drag events to the
        /// list's handlers, so a drop on the empty-list label works like a drop on the list. Both
        /// selection events go to overloads of ListView_ItemSelectionChanged.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.IListViewMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuRemove = new ToolStripMenuItem();
            this.mnuFind = new ToolStripMenuItem();
            this.mnuSelectAll = new ToolStripMenuItem();
            this.mnuClearAll = new ToolStripMenuItem();
            this.ListView = new ZenretroVirtualListView();
            this.colFileName = new ColumnHeader();
            this.colExtraInfo = new ColumnHeader();
            this.colFileSize = new ColumnHeader();
            this.colFileModified = new ColumnHeader();
            this.colFileAccessed = new ColumnHeader();
            this.colFileCreated = new ColumnHeader();
            this.colFileAttributes = new ColumnHeader();
            this.colFilePath = new ColumnHeader();
            this.SmallImages = new ImageList(this.components);
            this.lblDragAndDrop = new Label();
            this.IListViewMenu.SuspendLayout();
            this.SuspendLayout();
            //
            // IListViewMenu
            //
            this.IListViewMenu.AllowMerge = false;
            this.IListViewMenu.DropShadowEnabled = false;
            this.IListViewMenu.Items.AddRange(new ToolStripItem[] {
                this.mnuRemove,
                this.mnuFind,
                this.mnuSelectAll,
                this.mnuClearAll});
            this.IListViewMenu.Name = SecureStrings.Setting36;
            this.IListViewMenu.RenderMode = ToolStripRenderMode.System;
            this.IListViewMenu.ShowItemToolTips = false;
            this.IListViewMenu.Size = new Size(194, 92);
            this.IListViewMenu.ItemClicked += new ToolStripItemClickedEventHandler(this.ListViewRightClickMenuItem_OnItemClick);
            //
            // mnuRemove
            //
            this.mnuRemove.AutoSize = false;
            this.mnuRemove.Image = Resources.FileDelete;
            this.mnuRemove.Name = SecureStrings.Setting37;
            this.mnuRemove.ShortcutKeys = Keys.Delete;
            this.mnuRemove.Size = new Size(170, 22);
            this.mnuRemove.Text = SecureStrings.Setting38;
            //
            // mnuFind
            //
            this.mnuFind.AutoSize = false;
            this.mnuFind.Image = Resources.MenuFind;
            this.mnuFind.Name = SecureStrings.Setting39;
            this.mnuFind.ShortcutKeys = Keys.F | Keys.Control;
            this.mnuFind.Size = new Size(170, 22);
            this.mnuFind.Text = SecureStrings.Setting40;
            //
            // mnuSelectAll
            //
            this.mnuSelectAll.AutoSize = false;
            this.mnuSelectAll.Image = Resources.Globe;
            this.mnuSelectAll.Name = SecureStrings.Setting41;
            this.mnuSelectAll.ShortcutKeys = Keys.A | Keys.Control;
            this.mnuSelectAll.Size = new Size(170, 22);
            this.mnuSelectAll.Text = SecureStrings.Setting42;
            //
            // mnuClearAll
            //
            this.mnuClearAll.AutoSize = false;
            this.mnuClearAll.Image = Resources.RemoveFile;
            this.mnuClearAll.Name = SecureStrings.Setting43;
            this.mnuClearAll.ShortcutKeys = Keys.Delete | Keys.Control;
            this.mnuClearAll.Size = new Size(170, 22);
            this.mnuClearAll.Text = SecureStrings.Setting44;
            //
            // ListView
            //
            this.ListView.AllowDrop = true;
            this.ListView.AutoArrange = false;
            this.ListView.Columns.AddRange(new ColumnHeader[] {
                this.colFileName,
                this.colExtraInfo,
                this.colFileSize,
                this.colFileModified,
                this.colFileAccessed,
                this.colFileCreated,
                this.colFileAttributes,
                this.colFilePath});
            this.ListView.ContextMenuStrip = this.IListViewMenu;
            this.ListView.Dock = DockStyle.Fill;
            this.ListView.HideSelection = false;
            this.ListView.Location = new Point(0, 0);
            this.ListView.Margin = new Padding(0);
            this.ListView.Name = SecureStrings.Setting45;
            this.ListView.ShowItemToolTips = true;
            this.ListView.Size = new Size(288, 251);
            this.ListView.SmallImageList = this.SmallImages;
            this.ListView.TabIndex = 1;
            this.ListView.TabStop = false;
            this.ListView.UseCompatibleStateImageBehavior = false;
            this.ListView.View = View.Details;
            this.ListView.CursorChanged += new EventHandler(this.ListView_CursorChanged);
            this.ListView.EnabledChanged += new EventHandler(this.ZenretroListViewControl_EnabledChanged);
            this.ListView.SearchForVirtualItem += new SearchForVirtualItemEventHandler(this.ListView_SearchForVirtualItem);
            this.ListView.VirtualItemsSelectionRangeChanged += new ListViewVirtualItemsSelectionRangeChangedEventHandler(this.ListView_ItemSelectionChanged);
            this.ListView.SelectedIndexChanged += new EventHandler(this.ZenretroListView_SelectedIndexChanged);
            this.ListView.MouseUp += new MouseEventHandler(this.ListView_MouseUp);
            this.ListView.DragDrop += new DragEventHandler(this.ListView_DragDrop);
            this.ListView.ColumnClick += new ColumnClickEventHandler(this.ListView_ColumnClick);
            this.ListView.RetrieveVirtualItem += new RetrieveVirtualItemEventHandler(this.ListView_RetrieveVirtualItem);
            this.ListView.ItemSelectionChanged += new ListViewItemSelectionChangedEventHandler(this.ListView_ItemSelectionChanged);
            this.ListView.DragEnter += new DragEventHandler(this.ListView_DragEnter);
            this.ListView.KeyUp += new KeyEventHandler(this.ListView_KeyUp);
            this.ListView.CacheVirtualItems += new CacheVirtualItemsEventHandler(this.ListView_CacheVirtualItems);
            this.ListView.ItemDrag += new ItemDragEventHandler(this.ListView_ItemDrag);
            //
            // colFileName
            //
            this.colFileName.Text = SecureStrings.Setting46;
            this.colFileName.Width = 50;
            //
            // colExtraInfo
            //
            this.colExtraInfo.Text = SecureStrings.Setting47;
            this.colExtraInfo.Width = 0;
            //
            // colFileSize
            //
            this.colFileSize.Text = SecureStrings.Setting48;
            this.colFileSize.TextAlign = HorizontalAlignment.Right;
            this.colFileSize.Width = 50;
            //
            // colFileModified
            //
            this.colFileModified.Text = SecureStrings.Setting49;
            this.colFileModified.Width = 90;
            //
            // colFileAccessed
            //
            this.colFileAccessed.Text = SecureStrings.Setting50;
            this.colFileAccessed.Width = 90;
            //
            // colFileCreated
            //
            this.colFileCreated.Text = SecureStrings.Setting51;
            this.colFileCreated.Width = 90;
            //
            // colFileAttributes
            //
            this.colFileAttributes.Text = SecureStrings.Setting52;
            //
            // colFilePath
            //
            this.colFilePath.Text = SecureStrings.Setting53;
            this.colFilePath.Width = 90;
            //
            // SmallImages
            //
            this.SmallImages.ColorDepth = ColorDepth.Depth32Bit;
            this.SmallImages.ImageSize = new Size(16, 16);
            this.SmallImages.TransparentColor = Color.Transparent;
            //
            // lblDragAndDrop
            //
            this.lblDragAndDrop.AllowDrop = true;
            this.lblDragAndDrop.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            this.lblDragAndDrop.BackColor = SystemColors.Window;
            this.lblDragAndDrop.Font = new Font(SecureStrings.Setting54, 15.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.lblDragAndDrop.Location = new Point(65, 60);
            this.lblDragAndDrop.MaximumSize = new Size(150, 150);
            this.lblDragAndDrop.MinimumSize = new Size(137, 131);
            this.lblDragAndDrop.Name = SecureStrings.Setting55;
            this.lblDragAndDrop.Size = new Size(150, 131);
            this.lblDragAndDrop.TabIndex = 1;
            this.lblDragAndDrop.Text = SecureStrings.Setting56;
            this.lblDragAndDrop.TextAlign = ContentAlignment.MiddleCenter;
            this.lblDragAndDrop.DragDrop += new DragEventHandler(this.ListView_DragDrop);
            this.lblDragAndDrop.DragEnter += new DragEventHandler(this.ListView_DragEnter);
            //
            // ZenretroListView
            //
            this.Controls.Add(this.lblDragAndDrop);
            this.Controls.Add(this.ListView);
            this.Font = new Font(SecureStrings.Setting57, 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.Name = SecureStrings.Setting58;
            this.Size = new Size(288, 251);
            this.Load += new EventHandler(this.ZenretroListViewControl_Load);
            this.CursorChanged += new EventHandler(this.ZenretroListViewControl_CursorChanged);
            this.Resize += new EventHandler(this.ZenretroListViewControl_Resize);
            this.Enter += new EventHandler(this.ListView_Enter);
            this.EnabledChanged += new EventHandler(this.ZenretroListViewControl_EnabledChanged);
            this.IListViewMenu.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
