using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Change timestamps and insert file information, picked in the window and run on real files.
    /// </summary>
    public class DateAndInfoPanelTests
    {
        [Fact]
        public void ChangeTimestampsSetsASteppedCustomDateAndUndoRestoresIt()
        {
            using (TempFolder folder = new TempFolder("a.txt", "b.txt"))
            {
                // A known earlier time lets the undo be checked exactly.
                DateTime old = new DateTime(2019, 5, 6, 7, 8, 9);
                foreach (string name in folder.Names())
                    File.SetLastWriteTime(folder.Of(name), old);
                Gui.Run(() =>
                {
                    RenameWizardForm form = Gui.Start(folder);
                    form.Pick(2);
                    DateChangePage page = form.actChangeTimestamps;
                    page.lstWhichDate.SelectedIndex = 1;
                    page.lstChangeHow.SelectedIndex = page.lstChangeHow.Items.Count - 1;
                    page.datChangeDatesFromDate.Value = new DateTime(2020, 2, 1);
                    page.datChangeDatesFromTime.Value = new DateTime(2020, 2, 1, 10, 0, 0);
                    // Step 2 in the unit at index 3. The first file gets Feb 1, the next gets Feb
                    // 1 + 2 = Feb 3, with the time kept at 10:00.
                    page.dateChangingBy1.chkDatesIncrement.Checked = true;
                    page.dateChangingBy1.cboDatesIncrement.SelectedIndex = 3;
                    page.dateChangingBy1.numDatesIncrement.Value = 2;
                    // The Mar 1 end leaves both steps in range.
                    page.dateChangingBy1.datDatesToDate.Value = new DateTime(2020, 3, 1);
                    Gui.Pump();
                    // Index 1 is b.txt, the second file.
                    Assert.Equal(new DateTime(2020, 2, 3, 10, 0, 0), form.vwPreview.VirtualListFiles[1].LastWriteTime);
                    form.btnNext.Press();
                    form.btnFinish.Press();
                    Assert.Equal(new DateTime(2020, 2, 1, 10, 0, 0), File.GetLastWriteTime(folder.Of("a.txt")));
                    Assert.Equal(new DateTime(2020, 2, 3, 10, 0, 0), File.GetLastWriteTime(folder.Of("b.txt")));
                    form.btnFinish.Press();
                    Assert.Equal(old, File.GetLastWriteTime(folder.Of("b.txt")));
                    form.Close();
                });
            }
        }

        [Fact]
        public void InsertFileInformationPutsEachPicturesWidthIntoItsName()
        {
            using (TempFolder folder = new TempFolder("plain.txt"))
            {
                // The tiny bitmaps have known widths, and only the PNG carries a PNG-IHDR
                // directory.
                using (Bitmap picture = new Bitmap(7, 3))
                    picture.Save(folder.Of("pic.png"), ImageFormat.Png);
                using (Bitmap picture = new Bitmap(9, 4))
                    picture.Save(folder.Of("photo.jpg"), ImageFormat.Jpeg);
                Gui.Run(() =>
                {
                    RenameWizardForm form = Gui.Start(folder);
                    form.Pick(5);
                    FileInfoPanel panel = form.actUseFileInfo;
                    // The metadata lists fill in the background. The loop polls up to 50 × 200 ms,
                    // about 10 s, until the directory appears.
                    for (int wait = 0; wait < 50 && !panel.cboUseFileInfoDirectories.Items.Contains("PNG-IHDR"); wait++)
                        Gui.Pump(200);
                    panel.cboUseFileInfoDirectories.SelectedItem = "PNG-IHDR";
                    Gui.Pump();
                    panel.lstUseFileInfoTags.SelectedIndex = panel.lstUseFileInfoTags.FindStringExact("Image Width");
                    Gui.Pump();
                    // Only pic.png gains "_7". The JPEG and the text file have no such tag and
                    // keep their names.
                    Assert.Equal(new[] { "photo.jpg", "pic_7.png", "plain.txt" }, form.vwPreview.Names());
                    form.btnNext.Press();
                    form.btnFinish.Press();
                    Assert.Equal(new[] { "photo.jpg", "pic_7.png", "plain.txt" }, folder.Names());
                    form.btnFinish.Press();
                    Assert.Equal(new[] { "photo.jpg", "pic.png", "plain.txt" }, folder.Names());
                    form.Close();
                });
            }
        }
    }
}
