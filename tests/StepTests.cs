using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using Zenretro.Common.FileSystemLogic;

namespace Tests
{
    /// <summary>
    /// Keeping, reviewing, resetting and deleting steps, and what Finish shows afterwards.
    /// </summary>
    public class StepTests
    {
        /// <summary>Opens the window on the folder with two kept steps: insert "_x" at the end, then upper case.</summary>
        private static RenameWizardForm TwoSteps(TempFolder folder)
        {
            // The order matters to callers: upper case runs after insert, so the preview is
            // A_X.txt.
            RenameWizardForm form = Gui.Start(folder);
            form.KeepInsertText("_x");
            form.KeepUpperCase();
            return form;
        }

        [Fact]
        public void AKeptStepIsReviewedWithItsPanelFilledAndPreviousAndNextMoveBetweenSteps()
        {
            using (TempFolder folder = new TempFolder("a.txt"))
                Gui.Run(() =>
                {
                    RenameWizardForm form = TwoSteps(folder);
                    // Index 0 is the first kept step, the insert-text one.
                    form.cboMyActions.SelectedIndex = 0;
                    Gui.Pump();
                    Assert.True(form.actInsertText.Visible);
                    Assert.Equal("_x", form.actInsertText.txtInsertTextFreeForm.Text);
                    form.btnNext.Press();
                    Assert.True(form.actChangeCase.Visible);
                    // The Change Case panel comes back with the option it was kept with.
                    Assert.Equal(0, form.actChangeCase.cboChangeCaseOptions.SelectedIndex);
                    form.btnPrevious.Press();
                    Assert.True(form.actInsertText.Visible);
                    Assert.Equal(new[] { "a_x.txt" }, form.vwPreview.Names());
                    form.Close();
                });
        }

        [Fact]
        public void ResetClearsTheStepsPanel()
        {
            using (TempFolder folder = new TempFolder("a.txt"))
                Gui.Run(() =>
                {
                    RenameWizardForm form = Gui.Start(folder);
                    form.Pick(7);
                    form.actInsertText.txtInsertTextFreeForm.Text = "_x";
                    Gui.Pump();
                    // On a step not yet kept, this button clears the panel instead of deleting a
                    // step, so nothing is asked.
                    form.btnDeleteAction.Press();
                    Assert.Equal("", form.actInsertText.txtInsertTextFreeForm.Text);
                    Assert.Equal(new[] { "a.txt" }, form.vwPreview.Names());
                    form.Close();
                });
        }

        [Fact]
        public void ANewStepResetOrDiscardedLeavesThePreviewAtWhatFinishWrites()
        {
            using (TempFolder folder = new TempFolder("a.txt"))
                Gui.Run(() =>
                {
                    RenameWizardForm form = Gui.Start(folder);
                    form.KeepInsertText("_x");
                    // A new, unkept step is opened on top of one kept step.
                    form.Pick(7);
                    form.actInsertText.txtInsertTextFreeForm.Text = "zz";
                    Gui.Pump();
                    form.btnDeleteAction.Press();
                    // Resetting the unkept step must leave the preview at the kept steps only.
                    Assert.Equal(new[] { "a_x.txt" }, form.vwPreview.Names());
                    form.actInsertText.txtInsertTextFreeForm.Text = "zz";
                    Gui.Pump();
                    // Leaving the unkept step with Previous discards it. Finish must then write
                    // only "_x".
                    form.btnPrevious.Press();
                    Assert.Equal(new[] { "a_x.txt" }, form.vwPreview.Names());
                    form.btnFinish.Press();
                    Assert.Equal(new[] { "a_x.txt" }, folder.Names());
                    form.Close();
                });
        }

        [Fact]
        public void PickingAnActionPutsTheFocusInItsPanel()
        {
            using (TempFolder folder = new TempFolder("a.txt"))
                Gui.Run(() =>
                {
                    RenameWizardForm form = Gui.Start(folder);
                    form.lstActions.Focus();
                    form.Pick(7);
                    Assert.True(form.actInsertText.ContainsFocus);
                    form.Close();
                });
        }

        [Fact]
        public void AStepIsDeletedOnlyAfterConfirming()
        {
            using (TempFolder folder = new TempFolder("a.txt"))
                Gui.Run(() =>
                {
                    RenameWizardForm form = TwoSteps(folder);
                    form.cboMyActions.SelectedIndex = 0;
                    Gui.Pump();
                    // Answering No must keep both steps. Only Yes removes the one being reviewed.
                    Gui.Answer = DialogResult.No;
                    form.btnDeleteAction.Press();
                    Assert.Equal(2, form.fslMain.Actions.Count);
                    Gui.Answer = DialogResult.Yes;
                    form.btnDeleteAction.Press();
                    Assert.Equal(1, form.fslMain.Actions.Count);
                    // The insert step is gone and upper case alone remains, so a.txt becomes
                    // A.txt.
                    Assert.Equal(new[] { "A.txt" }, form.vwPreview.Names());
                    form.Close();
                });
        }

        [Fact]
        public void HomeReturnsToTheStarterAndClearAllRemovesEveryStepAfterConfirming()
        {
            using (TempFolder folder = new TempFolder("a.txt"))
                Gui.Run(() =>
                {
                    RenameWizardForm form = TwoSteps(folder);
                    // While a new step is open, the action list is locked.
                    form.Pick(7);
                    Assert.False(form.lstActions.Enabled);
                    // The first Home press only leaves the open step and keeps both kept steps.
                    form.btnReturnHome.Press();
                    Assert.True(form.lstActions.Enabled);
                    Assert.Equal(2, form.fslMain.Actions.Count);
                    // The second press clears every step and the preview returns to the original
                    // name.
                    form.btnReturnHome.Press();
                    Assert.Equal(0, form.fslMain.Actions.Count);
                    Assert.Empty(form.wizardSteps);
                    Assert.Equal(new[] { "a.txt" }, form.vwPreview.Names());
                    form.Close();
                });
        }

        [Fact]
        public void AFileDeletedBeforeFinishIsHighlightedWithItsError()
        {
            using (TempFolder folder = new TempFolder("a.txt", "b.txt"))
                Gui.Run(() =>
                {
                    RenameWizardForm form = Gui.Start(folder);
                    form.KeepInsertText("_x");
                    // a.txt vanishes after the preview was built, so Finish renames only b.txt and
                    // reports a.txt.
                    File.Delete(folder.Of("a.txt"));
                    form.btnFinish.Press();
                    Assert.Equal(new[] { "b_x.txt" }, folder.Names());
                    // Index 0 is a.txt, the first name in ordinal order.
                    Assert.Equal(Color.Orange, form.vwOriginal.FontColour[0]);
                    Assert.True(form.lblRenameError.Visible);
                    Assert.Equal(Main.FileNotFoundError, form.vwPreview.ToolTip[0]);
                    form.Close();
                });
        }

        [Fact]
        public void WithoutALicenceOnlyTheFirstFilesAreRenamedAndTheRestStayListed()
        {
            // Two more files than the trial limit, so exactly two must stay unrenamed.
            string[] names = Enumerable.Range(1, Main.MaxTrialFileCount + 2).Select(i => "f" + i + ".txt").ToArray();
            using (TempFolder folder = new TempFolder(names))
                Gui.Run(() =>
                {
                    RenameWizardForm form = Gui.Start(folder);
                    form.KeepInsertText("_x");
                    form.btnFinish.Press();
                    Assert.Equal(Main.MaxTrialFileCount, folder.Names().Count(n => n.EndsWith("_x.txt")));
                    Assert.Equal(names.Length, form.vwOriginal.Names().Length);
                    // The files past the limit stay listed under their old names, in their
                    // original order.
                    Assert.Equal(names.Skip(Main.MaxTrialFileCount), form.vwOriginal.Names().Skip(Main.MaxTrialFileCount));
                    form.Close();
                });
        }
    }
}
