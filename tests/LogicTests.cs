using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Threading;
using Xunit;
using Zenretro.Common.FileSystemLogic;
using static Tests.Steps;

namespace Tests
{
    /// <summary>
    /// Each action code renames real files through Main, in the rule format its panel builds,
    /// then Undo puts the names back.
    /// </summary>
    public class ActionCodeTests
    {
        /// <summary>
        /// Runs one rule over real files: the preview must match, every file must commit without
        /// errors, and Undo must restore the exact original set. Folder contents are compared after
        /// ordinal sorting because the folder's listing order is not the preview order.
        /// </summary>
        private static void RenamesAndUndoes(string[] names, string rule, string[] expected)
        {
            using (TempFolder folder = new TempFolder(names))
            {
                Main main = With(folder, rule);
                Assert.Equal(expected, Preview(main).ToArray());
                Assert.Equal(names.Length, Commit(main));
                Assert.Empty(main.RenameErrors);
                Assert.Equal(expected.OrderBy(n => n, StringComparer.Ordinal), folder.Names());
                // Undo has to come after the folder check, or the check would see the original
                // names again.
                main.UndoCommitChanges();
                Assert.Equal(names.OrderBy(n => n, StringComparer.Ordinal), folder.Names());
            }
        }

        /// <summary>
        /// From 1 to 3 gives Trip1, Trip2, Trip3. Each extension is kept, and "readme" has none, so
        /// it stays bare.
        /// </summary>
        [Fact]
        public void EasyRenameNumbersEachName() =>
            RenamesAndUndoes(new[] { "holiday3.jpg", "notes.txt", "readme" },
                "ER&%:$Ar*N&%:$spl*B&%:$Text*Trip&%:$Fr*1&%:$To*3&%:$Curr*0&%:$",
                new[] { "Trip1.jpg", "Trip2.txt", "Trip3" });

        [Fact]
        public void ChangeCaseUpperCasesNames() =>
            RenamesAndUndoes(new[] { "Mixed Case.txt", "lower" },
                "CC&%:$Ar*N&%:$spl*B&%:$Wh*1000&%:$Ch*0&%:$",
                new[] { "MIXED CASE.txt", "LOWER" });

        [Fact]
        public void DeleteTextRemovesLeadingCharacters() =>
            RenamesAndUndoes(new[] { "IMG_0001.jpg", "IMG_0002.jpg" },
                "TT&%:$Ar*N&%:$spl*B&%:$Wh*4&%:$",
                new[] { "0001.jpg", "0002.jpg" });

        [Fact]
        public void FindAndReplaceReplacesEveryMatch() =>
            RenamesAndUndoes(new[] { "keep.txt", "old-old.txt" },
                "RT&%:$Ar*N&%:$spl*B&%:$Fi*old&%:$Re*new&%:$Ma*0&%:$Oc*0&%:$",
                new[] { "keep.txt", "new-new.txt" });

        /// <summary>
        /// Starting at 25/12/2020, the second file gets the next day: a_20201225, b_20201226.
        /// </summary>
        [Fact]
        public void InsertDateStepsPerFile() =>
            RenamesAndUndoes(new[] { "a.txt", "b.txt" },
                "ID&%:$Ar*N&%:$spl*E&%:$Fr*25/12/2020 00:00:00&%:$Fo*_yyyyMMdd&%:$IncDig*1&%:$IncTyp*3&%:$To*31/12/2020 00:00:00&%:$",
                new[] { "a_20201225.txt", "b_20201226.txt" });

        /// <summary>
        /// Letters count up from A, one per file in listing order: x gets A, y gets B, z gets C.
        /// </summary>
        [Fact]
        public void InsertLettersCountsUp() =>
            RenamesAndUndoes(new[] { "x.txt", "y.txt", "z.txt" },
                "IL&%:$Ar*N&%:$spl*B&%:$Fr*A&%:$To*Z&%:$Incr*+1&%:$Case*U&%:$",
                new[] { "Ax.txt", "By.txt", "Cz.txt" });

        /// <summary>
        /// Starting at 9 with padding 3 gives 009 and then 010. The padding has to survive the
        /// carry into a second digit.
        /// </summary>
        [Fact]
        public void InsertNumbersPadsAndCounts() =>
            RenamesAndUndoes(new[] { "a.txt", "b.txt" },
                "IN&%:$Ar*N&%:$spl*E&%:$Fr*9&%:$Inc*1&%:$To*20&%:$Pad*3&%:$Curr*0&%:$",
                new[] { "a009.txt", "b010.txt" });

        [Fact]
        public void InsertTextAppendsToNames() =>
            RenamesAndUndoes(new[] { "README", "a.txt" },
                "IT&%:$Ar*N&%:$spl*E&%:$Text*_v2&%:$",
                new[] { "README_v2", "a_v2.txt" });

        [Fact]
        public void ChangeTimestampsSetsSteppedDatesAndUndoRestoresThem()
        {
            // Both files start from a known old time so Undo has a definite value to restore.
            using (TempFolder folder = new TempFolder("a.txt", "b.txt"))
            {
                DateTime old = new DateTime(2019, 5, 6, 7, 8, 9);
                foreach (string name in folder.Names())
                    File.SetLastWriteTime(folder.Of(name), old);
                Main main = With(folder, "CT&%:$Ar*M&%:$Sr*X&%:$Fr*01/02/2020 10:00:00&%:$IncDig*2&%:$IncTyp*3&%:$To*10/02/2020 10:00:00&%:$");
                Preview(main);
                // Index 1 is b.txt because the files are added in ordinal order. Its preview is
                // two days after the start: 1 Feb plus 2 gives 3 Feb.
                Assert.Equal(new DateTime(2020, 2, 3, 10, 0, 0), main.Files.CurrentFiles[1].LastWriteTime);
                Assert.Equal(2, Commit(main));
                Assert.Equal(new DateTime(2020, 2, 1, 10, 0, 0), File.GetLastWriteTime(folder.Of("a.txt")));
                Assert.Equal(new DateTime(2020, 2, 3, 10, 0, 0), File.GetLastWriteTime(folder.Of("b.txt")));
                Assert.Equal(2, main.UndoCommitChanges());
                Assert.Equal(old, File.GetLastWriteTime(folder.Of("b.txt")));
            }
        }

        [Fact]
        public void InsertFileInformationPutsTheImageWidthIntoNames()
        {
            using (TempFolder folder = new TempFolder("plain.txt"))
            {
                using (Bitmap picture = new Bitmap(7, 3))
                    picture.Save(folder.Of("pic.png"), ImageFormat.Png);
                Main main = With(folder, "IF&%:$Ar*N&%:$spl*E&%:$Di*PNG-IHDR&%:$Tg*Image Width&%:$Se*_&%:$");
                var manager = main.Files.OriginalFiles.MetaDataManager;
                // Metadata arrives asynchronously. The loop waits until both files are read, 100
                // polls of 100 ms, so at most about 10 s.
                manager.RetrieveAllMetaDataAsync(true);
                for (int wait = 0; wait < 100 && manager.RetrievalSuccess < 2; wait++)
                    Thread.Sleep(100);
                Assert.Contains("PNG-IHDR", manager.UniqueDirectoryNames());
                Assert.Contains(manager.UniqueTagNames("PNG-IHDR"), tag => tag.Name == "Image Width");
                // Only the PNG has a PNG-IHDR width. plain.txt keeps its name, and the width 7
                // comes from the 7-by-3 bitmap.
                Assert.Equal(new[] { "pic_7.png", "plain.txt" }, Preview(main).ToArray());
                Commit(main);
                Assert.Equal(new[] { "pic_7.png", "plain.txt" }, folder.Names());
                main.UndoCommitChanges();
                Assert.Equal(new[] { "pic.png", "plain.txt" }, folder.Names());
            }
        }
    }
}
