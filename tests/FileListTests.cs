using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using Zenretro.Common.FileSystemLogic;

namespace Tests
{
    /// <summary>
    /// Filling and arranging the file list in the window.
    /// </summary>
    public class FileListTests
    {
        /// <summary>
        /// Creates the folder with these files, opens the main window on the UI thread, runs the
        /// body and closes the window. The folder is removed only after Gui.Run has returned, when
        /// the window is already closed and disposed.
        /// </summary>
        private static void InWindow(string[] names, Action<RenameWizardForm, TempFolder> body)
        {
            using (TempFolder folder = new TempFolder(names))
                Gui.Run(() =>
                {
                    RenameWizardForm form = Gui.Start();
                    body(form, folder);
                    form.Close();
                });
        }

        [Fact]
        public void FilesPickedInTheDialogAreAddedButIgnoredNamesAreNot() =>
            InWindow(new[] { "a.txt", "b.txt", "Thumbs.db" }, (form, folder) =>
            {
                form.config.FilesLocation = folder.Path;
                // Thumbs.db is picked explicitly and is in the folder, yet it must not be listed
                // in either view.
                Gui.FileDialogAnswer = "\"a.txt\" \"b.txt\" \"Thumbs.db\"";
                form.btnFilesAdd.Press();
                // Sorted because only the set of names is checked here, not the order they were
                // added in.
                Assert.Equal(new[] { "a.txt", "b.txt" }, form.vwOriginal.Names().OrderBy(n => n));
                Assert.Equal(new[] { "a.txt", "b.txt" }, form.vwPreview.Names().OrderBy(n => n));
            });

        [Fact]
        public void AddingAFileAlreadyListedLeavesThePreviewFollowingThePanels() =>
            InWindow(new[] { "a.txt" }, (form, folder) =>
            {
                form.config.FilesLocation = folder.Path;
                Gui.FileDialogAnswer = "a.txt";
                // The first press lists a.txt. After a step is kept, the second press offers the
                // same path again.
                form.btnFilesAdd.Press();
                form.KeepUpperCase();
                form.btnFilesAdd.Press();
                // Each selection is pumped so the preview is rebuilt before the next change. The
                // preview must still hold one row, not a duplicate.
                form.cboMyActions.SelectedIndex = 0;
                Gui.Pump();
                form.actChangeCase.cboChangeCaseOptions.SelectedIndex = 1;
                Gui.Pump();
                Assert.Equal(new[] { "a.txt" }, form.vwPreview.Names());
            });

        /// <summary>
        /// The number is the button pressed in the folder question. Tree holds top.txt and sub, and
        /// sub holds deep.txt. Answer 4, for example, adds tree, sub and top.txt but not deep.txt.
        /// </summary>
        [Theory]
        [InlineData(1, new[] { "tree" })]
        [InlineData(2, new[] { "tree", "top.txt" })]
        [InlineData(3, new[] { "tree", "sub" })]
        [InlineData(4, new[] { "tree", "sub", "top.txt" })]
        [InlineData(5, new[] { "tree", "sub", "deep.txt", "top.txt" })]
        public void EachFolderAnswerAddsWhatItsCaptionSays(int answer, string[] expected) =>
            InWindow(new string[0], (form, folder) =>
            {
                Directory.CreateDirectory(Path.Combine(folder.Path, "tree", "sub"));
                File.WriteAllText(Path.Combine(folder.Path, "tree", "top.txt"), "");
                File.WriteAllText(Path.Combine(folder.Path, "tree", "sub", "deep.txt"), "");
                // The answerer only presses OK in the folder dialog, so the folder added is the
                // one the dialog opens at, expected here to be tree.
                form.config.FilesLocation = folder.Of("tree");
                Gui.FolderAnswer = answer;
                form.btnAddFolders.Press();
                Assert.Equal(expected.OrderBy(n => n), form.vwOriginal.Names().OrderBy(n => n));
            });

        [Fact]
        public void AnAlwaysAnswerIsRememberedAndNotAskedAgain() =>
            InWindow(new string[0], (form, folder) =>
            {
                Directory.CreateDirectory(folder.Of("one"));
                Directory.CreateDirectory(folder.Of("two"));
                File.WriteAllText(Path.Combine(folder.Of("two"), "x.txt"), "");
                // Answer 2 is given with "always" ticked for the first folder. The second add must
                // reuse 2 from the settings even though 0 would now cancel, and the question shows
                // only once.
                Gui.FolderAnswer = 2;
                Gui.FolderAlways = true;
                form.config.FilesLocation = folder.Of("one");
                form.btnAddFolders.Press();
                Gui.FolderAnswer = 0;
                form.config.FilesLocation = folder.Of("two");
                form.btnAddFolders.Press();
                Assert.Equal(2, form.config.FolderContentAddition);
                Assert.Equal(1, Gui.Shown.Count(s => s == "RecursiveFolderForm"));
                Assert.Equal(new[] { "one", "two", "x.txt" }, form.vwOriginal.Names().OrderBy(n => n));
            });

        [Fact]
        public void FilesDraggedInFromOutsideAreAddedWhereTheyAreDropped() =>
            InWindow(new[] { "a.txt", "b.txt", "c.txt" }, (form, folder) =>
            {
                form.config.FilesLocation = folder.Path;
                Gui.FileDialogAnswer = "\"a.txt\" \"b.txt\"";
                form.btnFilesAdd.Press();
                // A drop from outside carries full paths, unlike a drag between rows, which
                // carries the selected indices.
                DataObject data = new DataObject(DataFormats.FileDrop, new[] { folder.Of("c.txt") });
                // DragEventArgs takes screen coordinates, so a point 2 pixels inside the second
                // row is converted. c.txt must land before b.txt.
                System.Drawing.Point onSecond = form.vwOriginal.ListView.PointToScreen(form.vwOriginal.ListView.Items[1].Bounds.Location + new System.Drawing.Size(2, 2));
                form.vwOriginal.Raise("ListView_DragDrop", new DragEventArgs(data, 0, onSecond.X, onSecond.Y, DragDropEffects.Copy, DragDropEffects.Copy));
                Gui.Pump(800);
                Assert.Equal(new[] { "a.txt", "c.txt", "b.txt" }, form.vwOriginal.Names());
            });

        [Fact]
        public void RowsReorderSortAndStaySelectedInStepWithThePreview() =>
            InWindow(new[] { "b.txt", "a.txt", "c.txt" }, (form, folder) =>
            {
                form.config.FilesLocation = folder.Path;
                Gui.FileDialogAnswer = "\"b.txt\" \"a.txt\" \"c.txt\"";
                form.btnFilesAdd.Press();
                // Compared against the order as listed rather than the order typed in the dialog.
                string[] added = form.vwOriginal.Names();

                // Selecting in the original list must select the same row in the preview.
                form.vwOriginal.ListView.SelectedIndices.Add(0);
                Gui.Pump();
                Assert.Equal(new[] { 0 }, form.vwPreview.ListView.SelectedIndices.Cast<int>());

                // Row 0 dropped on row 2 gives rows in the order 1, 0, 2, and the preview must
                // match.
                DataObject rows = new DataObject(form.vwOriginal.ListView.SelectedIndices);
                System.Drawing.Point onLast = form.vwOriginal.ListView.PointToScreen(form.vwOriginal.ListView.Items[2].Bounds.Location + new System.Drawing.Size(2, 2));
                form.vwOriginal.Raise("ListView_DragDrop", new DragEventArgs(rows, 0, onLast.X, onLast.Y, DragDropEffects.Move, DragDropEffects.Move));
                Assert.Equal(new[] { added[1], added[0], added[2] }, form.vwOriginal.Names());
                Assert.Equal(form.vwOriginal.Names(), form.vwPreview.Names());

                // Clicking the name column sorts both lists ascending.
                form.vwOriginal.Raise("ListView_ColumnClick", new ColumnClickEventArgs(0));
                Assert.Equal(new[] { "a.txt", "b.txt", "c.txt" }, form.vwOriginal.Names());
                Assert.Equal(new[] { "a.txt", "b.txt", "c.txt" }, form.vwPreview.Names());
            });

        [Fact]
        public void OutsideVirtualModeTheListAddsSortsWithFoldersFirstAndReportsSortsAndMoves()
        {
            using (TempFolder folder = new TempFolder("b.txt", "a.txt"))
                Gui.Run(() =>
                {
                    Directory.CreateDirectory(folder.Of("sub"));
                    // Not virtual, so rows are real ListView items. rows() reads those items
                    // rather than VirtualListFiles.
                    var view = new Zenretro.Common.FileSystemControls.ZenretroListView { VirtualMode = false, AllowDrop = true, Dock = DockStyle.Fill };
                    Form host = new Form();
                    host.Controls.Add(view);
                    host.Show();
                    // -1 appends in the given order. Adding does not sort, so the folder stays in
                    // the middle.
                    view.AddItems(new FileInformationCollection(new[] { "b.txt", "sub", "a.txt" }.Select(n => new FileInformation(folder.Of(n)))), -1);
                    Func<string[]> rows = () => view.ListView.Items.Cast<ListViewItem>().Select(i => i.Text).ToArray();
                    Assert.Equal(new[] { "b.txt", "sub", "a.txt" }, rows());
                    // Without extra information its column goes, so each cell stands under its own header.
                    Assert.Equal(view.ListView.Columns.Count + 1, view.ListView.Items[0].SubItems.Count);

                    List<SortOrder> sorts = new List<SortOrder>();
                    view.FilesSorted += (s, e) => sorts.Add(e.SortOrder);
                    // Four clicks on the name column alternate ascending and descending, each
                    // reported through FilesSorted. The rows go a, b, sub, then sub, b, a, then
                    // sub, a, b, then sub, b, a.
                    foreach (string[] expected in new[] { new[] { "a.txt", "b.txt", "sub" }, new[] { "sub", "b.txt", "a.txt" },
                                                          new[] { "sub", "a.txt", "b.txt" }, new[] { "sub", "b.txt", "a.txt" } })
                    {
                        view.Raise("ListView_ColumnClick", new ColumnClickEventArgs(0));
                        Assert.Equal(expected, rows());
                    }
                    Assert.Equal(new[] { SortOrder.Ascending, SortOrder.Descending, SortOrder.Ascending, SortOrder.Descending }, sorts.ToArray());

                    List<int> moved = new List<int>();
                    view.FilesMoved += (s, e) => { lock (moved) moved.AddRange(e.FileIndexes); };
                    view.ListView.SelectedIndices.Add(0);
                    Gui.Pump();
                    System.Drawing.Point onLast = view.ListView.PointToScreen(view.ListView.Items[2].Bounds.Location + new System.Drawing.Size(2, 2));
                    // The rows are sub, b.txt, a.txt here. Moving row 0 onto row 2 leaves b.txt,
                    // a.txt, sub, and FilesMoved reports index 0.
                    view.Raise("ListView_DragDrop", new DragEventArgs(new DataObject(view.ListView.SelectedIndices), 0, onLast.X, onLast.Y, DragDropEffects.Move, DragDropEffects.Move));
                    Gui.Pump(500);
                    Assert.Equal(new[] { "b.txt", "a.txt", "sub" }, rows());
                    lock (moved) Assert.Equal(new[] { 0 }, moved);
                    host.Close();
                });
        }

        [Fact]
        public void SelectAllRemoveClearAndOpenTheFolder() =>
            InWindow(new[] { "a.txt", "b.txt", "c.txt" }, (form, folder) =>
            {
                // The command run for Ctrl+F is expected to be recorded in this log, with explorer
                // and the folder of the selected row.
                string log = folder.Of("stub.log");
                Environment.SetEnvironmentVariable("STUB_LOG", log);
                form.config.FilesLocation = folder.Path;
                Gui.FileDialogAnswer = "\"a.txt\" \"b.txt\" \"c.txt\"";
                form.btnFilesAdd.Press();

                form.vwOriginal.ListView.SelectedIndices.Add(1);
                form.vwOriginal.Raise("ListView_KeyUp", new KeyEventArgs(Keys.Control | Keys.F));
                Gui.Pump(500);
                Assert.Contains("explorer " + folder.Path, File.ReadAllText(log));

                // Removes the selected row, b.txt, from both lists.
                form.btnFilesRemove.Press();
                Assert.Equal(new[] { "a.txt", "c.txt" }, form.vwOriginal.Names());
                Assert.Equal(new[] { "a.txt", "c.txt" }, form.vwPreview.Names());

                // Ctrl+A selects the two remaining rows.
                form.vwOriginal.Raise("ListView_KeyUp", new KeyEventArgs(Keys.Control | Keys.A));
                Assert.Equal(2, form.vwOriginal.ListView.SelectedIndices.Count);

                // Ctrl+Delete empties the files held by the logic as well as the view.
                form.vwOriginal.Raise("ListView_KeyUp", new KeyEventArgs(Keys.Control | Keys.Delete));
                Assert.Empty(form.vwOriginal.Names());
                Assert.Empty(form.fslMain.Files.CurrentFiles);
            });
    }
}
