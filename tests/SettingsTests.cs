using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The Options dialog: what it saves, and what the next start does with it.
    /// </summary>
    public class SettingsTests
    {
        [Fact]
        public void KeepOnTopIgnoreWordsAndSeparatorAreSavedAndAppliedAtTheNextStart()
        {
            using (TempFolder folder = new TempFolder())
            {
                // skip.txt and skipdir are added as ignore words below. Thumbs.db is taken off the
                // list, so only keep.txt, Thumbs.db and the folder itself should be listed.
                Directory.CreateDirectory(Path.Combine(folder.Path, "tree", "skipdir"));
                File.WriteAllText(Path.Combine(folder.Path, "tree", "skip.txt"), "");
                File.WriteAllText(Path.Combine(folder.Path, "tree", "keep.txt"), "");
                File.WriteAllText(Path.Combine(folder.Path, "tree", "Thumbs.db"), "");
                Gui.Run(() =>
                {
                    RenameWizardForm first = Gui.Start();
                    // The handler is set up before pressing Options, because the dialog opens
                    // during that press.
                    Gui.When<SettingsForm>(settings =>
                    {
                        settings.Part<CheckBox>("chkTopMost").Checked = true;
                        TextBox word = settings.Part<TextBox>("txtIgnoreWord");
                        word.Text = "skip.txt";
                        settings.btnAddIgnore.PerformClick();
                        word.Text = "skipdir\\";
                        settings.btnAddIgnore.PerformClick();
                        ListBox words = settings.Part<ListBox>("lstIgnoreWords");
                        words.SelectedItem = "Thumbs.db";
                        settings.btnRemoveIgnore.PerformClick();
                        settings.Part<TextBox>("txtSeparator").Text = "-";
                        settings.Part<Button>("btnSave").PerformClick();
                    });
                    first.btnOptions.Press();
                    // The first window closes before the second starts, so the second start reads
                    // what Save wrote.
                    first.Close();

                    RenameWizardForm second = Gui.Start();
                    Assert.True(second.TopMost);
                    Assert.Equal("-", second.config.Separator);
                    second.config.FilesLocation = Path.Combine(folder.Path, "tree");
                    Gui.FolderAnswer = 4;
                    second.btnAddFolders.Press();
                    // Ordinal order puts the capital T of Thumbs.db before keep.txt.
                    Assert.Equal(new[] { "Thumbs.db", "keep.txt", "tree" }, second.vwOriginal.Names().OrderBy(n => n, StringComparer.Ordinal));
                    second.Close();
                });
            }
        }

        [Fact]
        public void ExportedStepsAreImportedBackWithTheirPreview()
        {
            using (TempFolder folder = new TempFolder("a.txt"))
                Gui.Run(() =>
                {
                    RenameWizardForm form = Gui.Start(folder);
                    form.KeepInsertText("_x");
                    form.KeepUpperCase();

                    form.config.ExportLocation = folder.Path;
                    Gui.FileDialogAnswer = "steps";
                    Gui.When<SettingsForm>(settings => settings.btnExportActions.PerformClick());
                    form.btnOptions.Press();
                    Assert.True(File.Exists(folder.Of("steps.rma")));

                    // This press empties the preview, which shows the steps come back from the
                    // file and not from memory.
                    form.btnReturnHome.Press();
                    Assert.Equal(new[] { "a.txt" }, form.vwPreview.Names());

                    Gui.FileDialogAnswer = "steps.rma";
                    Gui.When<SettingsForm>(settings => settings.btnImportActions.PerformClick());
                    form.btnOptions.Press();
                    Assert.Equal(2, form.wizardSteps.Count);
                    // Insert runs before upper case, so the inserted "_x" is upper-cased too:
                    // a.txt becomes A_X.txt.
                    Assert.Equal(new[] { "A_X.txt" }, form.vwPreview.Names());
                    Assert.Equal(StringTable.ᤞᙂ, form.btnReturnHome.Text);
                    form.btnFinish.Press();
                    // The exported file sits in the same folder and must not be renamed with
                    // a.txt.
                    Assert.Equal(new[] { "A_X.txt", "steps.rma" }, folder.Names());
                    form.Close();
                });
        }

        [Fact]
        public void AnImportedFileInformationStepBeforeAnotherInsertsItsValueOnFinish()
        {
            using (TempFolder folder = new TempFolder())
            {
                using (System.Drawing.Bitmap picture = new System.Drawing.Bitmap(9, 4))
                    picture.Save(folder.Of("a.jpg"), System.Drawing.Imaging.ImageFormat.Jpeg);
                long size = new FileInfo(folder.Of("a.jpg")).Length;
                // Two steps, one per line. The first appends "-" and the file size, the second
                // puts "x" in front. For a size of 631, a.jpg becomes xa-631 bytes.jpg.
                File.WriteAllText(folder.Of("steps.rma"), "IF&%:$Ar*N&%:$spl*E&%:$Di*File&%:$Tg*File Size&%:$Se*-&%:$\nIT&%:$Ar*N&%:$spl*B&%:$Text*x&%:$\n");
                Gui.Run(() =>
                {
                    RenameWizardForm form = Gui.Start(folder.Of("a.jpg"));
                    form.config.ExportLocation = folder.Path;
                    Gui.FileDialogAnswer = "steps.rma";
                    Gui.When<SettingsForm>(settings => settings.btnImportActions.PerformClick());
                    form.btnOptions.Press();
                    form.btnFinish.Press();
                    Assert.Contains("xa-" + size + " bytes.jpg", folder.Names());
                    form.Close();
                });
            }
        }

        [Fact]
        public void ATipShowsOnceAgainAfterTheResetAndTheFolderAnswerIsForgotten()
        {
            using (TempFolder folder = new TempFolder("a.txt"))
                Gui.Run(() =>
                {
                    RenameWizardForm form = Gui.Start(folder);
                    form.KeepInsertText("_x");
                    // The tip is shown only for the first of two identical keeps.
                    form.KeepInsertText("_x");
                    Assert.Equal(1, Gui.Shown.Count(caption => caption == StringTable.kr));

                    // A non-zero value is set first so the test can show that the recursive-folder
                    // button sets it back to 0 in the saved config.
                    form.config.FolderContentAddition = 2;
                    Gui.When<SettingsForm>(settings =>
                    {
                        settings.btnResetTopTips.PerformClick();
                        settings.btnRecursiveFolder.PerformClick();
                        settings.Close();
                    });
                    form.btnOptions.Press();
                    form.KeepInsertText("_x");
                    // After the reset, the same tip appears once more, for a total of 2.
                    Assert.Equal(2, Gui.Shown.Count(caption => caption == StringTable.kr));
                    Assert.Equal(0, Zenretro.Common.Controls.ZenretroConfigUtility.LoadConfig<MessageSettings>().FolderContentAddition);
                    form.Close();
                });
        }
    }
}
