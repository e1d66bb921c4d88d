using System;
using System.Linq;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Each name action picked in the window, set up in its panel, previewed, kept with Next,
    /// renamed with Finish and undone with the same button.
    /// </summary>
    public class ActionPanelTests
    {
        /// <summary>
        /// Finish is pressed twice. The first press renames and the second undoes, so the folder
        /// must end with the original names.
        /// </summary>
        private static void Renames(string[] names, int action, Action<RenameWizardForm> setUp, string[] expected)
        {
            using (TempFolder folder = new TempFolder(names))
                Gui.Run(() =>
                {
                    RenameWizardForm form = Gui.Start(folder);
                    form.Pick(action);
                    setUp(form);
                    // The preview only refreshes once queued window messages have been processed.
                    Gui.Pump();
                    Assert.Equal(expected, form.vwPreview.Names());
                    Assert.True(form.btnNext.Enabled);
                    form.btnNext.Press();
                    form.btnFinish.Press();
                    // The folder is compared in ordinal order, while the preview keeps the list
                    // order.
                    Assert.Equal(expected.OrderBy(n => n, StringComparer.Ordinal), folder.Names());
                    form.btnFinish.Press();
                    Assert.Equal(names.OrderBy(n => n, StringComparer.Ordinal), folder.Names());
                    form.Close();
                });
        }

        [Fact]
        public void EasyRename() =>
            Renames(new[] { "a.txt", "b.jpg", "c" }, 0, form =>
            {
                form.actEasyRename.txtEasyRenameFreeForm.Text = "Trip";
                // Counting runs from 1 to 3: Trip1, Trip2, Trip3. Each extension is kept, and "c",
                // which has none, gets none.
                form.actEasyRename.numEasyRenameFrom.Text = "1";
                form.actEasyRename.numEasyRenameTo.Text = "3";
            }, new[] { "Trip1.txt", "Trip2.jpg", "Trip3" });

        [Fact]
        public void ChangeCase() =>
            Renames(new[] { "Mixed Case.TXT", "lower" }, 1, form =>
            {
                // With this area ".TXT" is lowered too, so the extension is included.
                form.actChangeCase.cboChangeCaseArea.SelectedIndex = 2;
                form.actChangeCase.cboChangeCaseOptions.SelectedIndex = 1;
            }, new[] { "mixed case.txt", "lower" });

        [Fact]
        public void InsertDate() =>
            Renames(new[] { "a.txt", "b.txt" }, 3, form =>
            {
                // Only the date is formatted. The leading underscore is literal text, giving
                // "_20201225".
                form.actInsertDateTime.datInsertDatesFromDate.Value = new DateTime(2020, 12, 25);
                form.actInsertDateTime.cboInsertDatesFormat.Text = "_yyyyMMdd";
            }, new[] { "a_20201225.txt", "b_20201225.txt" });

        [Fact]
        public void InsertNumbers() =>
            Renames(new[] { "a.txt", "b.txt" }, 4, form =>
            {
                form.actInsertNumbers.numInsertNumbersFrom.Text = "8";
                form.actInsertNumbers.numInsertNumbersTo.Text = "20";
                form.actInsertNumbers.chkInsertNumbersDigits.Checked = true;
                // Two-digit padding turns 8 and 9 into "08" and "09". With two files the end value
                // of 20 is never reached.
                form.actInsertNumbers.cboInsertNumbersDigits.SelectedIndex = 1;
            }, new[] { "a08.txt", "b09.txt" });

        [Fact]
        public void InsertLetters() =>
            Renames(new[] { "x.txt", "y.txt", "z.txt" }, 6, form =>
            {
                form.actInsertLetters.txtInsertLettersFrom.Text = "A";
                form.actInsertLetters.txtInsertLettersTo.Text = "Z";
                form.actInsertLetters.cboInsertLettersAsc.SelectedItem = StringTable.ᣔᙃ;
            }, new[] { "xA.txt", "yB.txt", "zC.txt" });

        [Fact]
        public void InsertLettersFromAShorterStartThatSortsAfterTheEndCountsUp() =>
            Renames(new[] { "x.txt", "y.txt", "z.txt" }, 6, form =>
            {
                // Letters count up like spreadsheet columns: Z, then AA, then AB.
                form.actInsertLetters.txtInsertLettersFrom.Text = "Z";
                form.actInsertLetters.txtInsertLettersTo.Text = "AB";
            }, new[] { "xZ.txt", "yAA.txt", "zAB.txt" });

        [Fact]
        public void DeleteText() =>
            Renames(new[] { "IMG_0001.jpg", "IMG_0002.jpg" }, 8, form =>
            {
                // With All unchecked, 4 characters are removed, which here is the "IMG_" prefix.
                form.actDeleteText.chkDeleteTextAll.Checked = false;
                form.actDeleteText.txtDeleteTextAll.Text = "4";
            }, new[] { "0001.jpg", "0002.jpg" });

        [Fact]
        public void FindAndReplace() =>
            Renames(new[] { "keep.txt", "old-old.txt" }, 9, form =>
            {
                // Every match is replaced ("old-old" becomes "new-new"). Names without a match
                // stay the same.
                form.actFindAndReplaceText.txtReplaceFind.Text = "old";
                form.actFindAndReplaceText.txtReplaceReplace.Text = "new";
            }, new[] { "keep.txt", "new-new.txt" });

        [Fact]
        public void InsertText() =>
            Renames(new[] { "README", "a.txt" }, 7, form => form.actInsertText.txtInsertTextFreeForm.Text = "_v2",
                new[] { "README_v2", "a_v2.txt" });

        [Fact]
        public void ARequiredFieldLeftEmptyKeepsNextDisabledAndThePreviewUnchanged()
        {
            using (TempFolder folder = new TempFolder("a.txt"))
                Gui.Run(() =>
                {
                    RenameWizardForm form = Gui.Start(folder);
                    form.Pick(9);
                    // Find is left empty, so Next stays disabled and the preview is unchanged.
                    form.actFindAndReplaceText.txtReplaceReplace.Text = "new";
                    Gui.Pump();
                    Assert.False(form.btnNext.Enabled);
                    Assert.Equal(new[] { "a.txt" }, form.vwPreview.Names());
                    form.Close();
                });
        }

        [Fact]
        public void TwoStepsApplyInOrder()
        {
            using (TempFolder folder = new TempFolder("a.txt"))
                Gui.Run(() =>
                {
                    RenameWizardForm form = Gui.Start(folder);
                    form.Pick(7);
                    form.actInsertText.txtInsertTextFreeForm.Text = "_v";
                    Gui.Pump();
                    form.btnNext.Press();
                    // The second step works on the first step's result: "a_v.txt" becomes
                    // "A_V.txt", and the extension is left alone.
                    form.Pick(1);
                    form.actChangeCase.cboChangeCaseOptions.SelectedIndex = 0;
                    Gui.Pump();
                    Assert.Equal(new[] { "A_V.txt" }, form.vwPreview.Names());
                    form.btnNext.Press();
                    form.btnFinish.Press();
                    Assert.Equal(new[] { "A_V.txt" }, folder.Names());
                    form.Close();
                });
        }
    }
}
