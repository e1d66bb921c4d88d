using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using Zenretro.Common.FileSystemLogic;
using static Tests.Steps;

namespace Tests
{
    /// <summary>
    /// The rules, branches and error paths that the rename jobs rest on.
    /// </summary>
    public class LogicRuleTests
    {
        [Fact]
        public void AFileDeletedBeforeCommitIsRecordedAsMissingAndTheRestAreRenamed()
        {
            using (TempFolder folder = new TempFolder("a.txt", "b.txt"))
            {
                Main main = With(folder, "IT&%:$Ar*N&%:$spl*B&%:$Text*x&%:$");
                Preview(main);
                // Deleted after the preview, so the preview still lists it and the commit meets
                // the missing file.
                File.Delete(folder.Of("a.txt"));
                // The count is the number of files renamed, here only b.txt.
                Assert.Equal(1, Commit(main));
                RenameError error = Assert.Single(main.RenameErrors);
                // The error is keyed by the Guid from the original list.
                Assert.Equal(main.Files.OriginalFiles[0].Guid, error.FileGuid);
                Assert.Equal(Main.FileNotFoundError, error.Error);
                Assert.Equal(new[] { "xb.txt" }, folder.Names());
            }
        }

        [Fact]
        public void WithoutALicenceOnlyTheFirstFilesAreRenamed()
        {
            // Two more files than the trial allows. Two-digit numbers keep name order and number
            // order the same below 100.
            string[] names = Enumerable.Range(1, Main.MaxTrialFileCount + 2).Select(i => "f" + i.ToString("00")).ToArray();
            using (TempFolder folder = new TempFolder(names))
            {
                Main main = With(folder, "IT&%:$Ar*N&%:$spl*B&%:$Text*x&%:$");
                Assert.True(string.IsNullOrEmpty(main.Licencee));
                // Exactly MaxTrialFileCount files are renamed, and the last two keep their names.
                Assert.Equal(Main.MaxTrialFileCount, Commit(main));
                Assert.Equal(Main.MaxTrialFileCount, folder.Names().Count(n => n.StartsWith("x")));
                // Undo reverts just those, restoring every original name.
                Assert.Equal(Main.MaxTrialFileCount, main.UndoCommitChanges());
                Assert.Equal(names, folder.Names());
            }
        }

        [Fact]
        public void ALicenceFileThatDoesNotVerifyLeavesTheProgramUnlicensed()
        {
            // The licence file lives in the user settings folder. It is deleted afterwards so
            // other tests run unlicensed.
            string licence = Path.Combine(Main.UserAppDataFolderPath, "RenameMaestroLicence.txt");
            try
            {
                // First a well-formed file whose key does not verify, then a file with no
                // structure. Neither may set a licencee, whether on start or on RefreshLicence.
                File.WriteAllText(licence, "Somebody\r\n000001\r\nnot-a-key\r\n");
                Main main = Logic();
                Assert.True(string.IsNullOrEmpty(main.Licencee));
                File.WriteAllText(licence, "garbage");
                main.RefreshLicence();
                Assert.True(string.IsNullOrEmpty(main.Licencee));
            }
            finally
            {
                File.Delete(licence);
            }
        }

        [Fact]
        public void InsertLettersWithoutADirectionInsertsTheSameLetters()
        {
            // Both names get the same letter, Q.
            using (TempFolder folder = new TempFolder("a.txt", "b.txt"))
                Assert.Equal(new[] { "Qa.txt", "Qb.txt" },
                    Preview(With(folder, "IL&%:$Ar*N&%:$spl*B&%:$Fr*Q&%:$To*Q&%:$Incr*&%:$")).ToArray());
        }

        [Fact]
        public void InsertLettersStopsAtTheLastLetter()
        {
            // Two letters for four files: Y and Z go to the first two, and the rest are left as
            // they are.
            using (TempFolder folder = new TempFolder("a", "b", "c", "d"))
                Assert.Equal(new[] { "Ya", "Zb", "c", "d" },
                    Preview(With(folder, "IL&%:$Ar*N&%:$spl*B&%:$Fr*Y&%:$To*Z&%:$Incr*+1&%:$Case*U&%:$")).ToArray());
            // A file with no extension takes no letter, and the last letter goes to the next one that has.
            using (TempFolder folder = new TempFolder("a.x", "b", "c.x", "d.x"))
                Assert.Equal(new[] { "a.Yx", "b", "c.Zx", "d.x" },
                    Preview(With(folder, "IL&%:$Ar*E&%:$spl*B&%:$Fr*Y&%:$To*Z&%:$Incr*+1&%:$Case*U&%:$")).ToArray());
        }

        [Fact]
        public void ChangeTimestampsCopiesTheModifiedTimeOntoTheAccessedTime()
        {
            using (TempFolder folder = new TempFolder("a.txt"))
            {
                // Preview changes the access time only in CurrentFiles. OriginalFiles keep the old
                // one until Commit writes it to disk.
                DateTime modified = new DateTime(2018, 1, 2, 3, 4, 5);
                File.SetLastWriteTime(folder.Of("a.txt"), modified);
                Main main = With(folder, "CT&%:$Ar*A&%:$Sr*M&%:$");
                Preview(main);
                Assert.Equal(modified, main.Files.CurrentFiles[0].LastAccessTime);
                Assert.NotEqual(modified, main.Files.OriginalFiles[0].LastAccessTime);
                Commit(main);
                Assert.Equal(modified, File.GetLastAccessTime(folder.Of("a.txt")));
            }
        }

        [Fact]
        public void AddingKeepsBothListsPairedAndSkipsAPathAlreadyListed()
        {
            using (TempFolder folder = new TempFolder("a", "b", "c"))
            {
                Main main = Logic();
                int added = 0;
                main.Files.FileAdded += (s, e) => added++;
                // a and c are appended, b is inserted at 1, then a is added again. The result is
                // a, b, c, and FileAdded is raised three times, not four.
                main.Files.Add(new FileInformation(folder.Of("a")), -1, false);
                main.Files.Add(new FileInformation(folder.Of("c")), -1, false);
                main.Files.Add(new FileInformation(folder.Of("b")), 1, false);
                main.Files.Add(new FileInformation(folder.Of("a")), -1, false);
                Assert.Equal(3, added);
                Assert.Equal(new[] { "a", "b", "c" }, main.Files.OriginalFiles.Select(f => f.Name));
                // A path that does not exist gives no FullName.
                Assert.Null(new FileInformation(folder.Of("missing")).FullName);

                // Moving index 0 to the count puts a last: b, c, a. Both lists keep the same Guids
                // in the same order.
                main.Files.MoveRange(new System.Collections.Generic.List<int> { 0 }, 3);
                Assert.Equal(new[] { "b", "c", "a" }, main.Files.OriginalFiles.Select(f => f.Name));
                Assert.Equal(main.Files.OriginalFiles.Select(f => f.Guid), main.Files.CurrentFiles.Select(f => f.Guid));

                // Removing by the Guid of c from the original list removes it from the current
                // list as well.
                main.Files.Remove(main.Files.OriginalFiles[1].Guid);
                Assert.Equal(new[] { "b", "a" }, main.Files.CurrentFiles.Select(f => f.Name));
            }
        }

        [Fact]
        public void AddingAFolderAddsWhatWasAskedForAndSkipsIgnoredNames()
        {
            using (TempFolder folder = new TempFolder("top.txt", "Thumbs.db"))
            {
                Directory.CreateDirectory(folder.Of("sub"));
                File.WriteAllText(Path.Combine(folder.Of("sub"), "deep.txt"), "");
                Directory.CreateDirectory(folder.Of("skipped"));
                // A folder is ignored by its name with Files.FolderSuffix appended, a file by its
                // plain name.
                var ignore = new System.Collections.Generic.List<string> { "Thumbs.db", "skipped" + Files.FolderSuffix };
                FileInformation root = new FileInformation(folder.Path);

                Main filesOnly = Logic();
                // The three calls give only the top file, then only the top folder, then
                // everything including deep.txt. The skipped folder and Thumbs.db never appear.
                filesOnly.Files.AddRecursively(root, true, false, false, ignore, false);
                Assert.Equal(new[] { "top.txt" }, filesOnly.Files.OriginalFiles.Select(f => f.Name));

                Main foldersOnly = Logic();
                foldersOnly.Files.AddRecursively(root, false, true, false, ignore, false);
                Assert.Equal(new[] { "sub" }, foldersOnly.Files.OriginalFiles.Select(f => f.Name));

                Main everything = Logic();
                everything.Files.AddRecursively(root, true, true, true, ignore, false);
                Assert.Equal(new[] { "deep.txt", "sub", "top.txt" }, everything.Files.OriginalFiles.Select(f => f.Name).OrderBy(n => n));
            }
        }

        [Fact]
        public void GetRangeIsClampedAndCopiesKeepTheirGuids()
        {
            using (TempFolder folder = new TempFolder("a", "b"))
            {
                FileInformationCollection files = With(folder).Files.OriginalFiles;
                // A count past the end is clamped: 10 asked, 2 returned. The items are copies that
                // keep their Guid.
                FileInformationCollection first = files.GetRange(0, 10);
                Assert.Equal(2, first.Count);
                Assert.NotSame(files[0], first[0]);
                Assert.Equal(files[0].Guid, first[0].Guid);
                // A start past the end gives an empty collection.
                Assert.Empty(files.GetRange(5));
                Assert.Single(files.GetRange(1));
            }
        }

        [Fact]
        public void SortingByNameTogglesTheOrder()
        {
            using (TempFolder folder = new TempFolder("b", "a", "c"))
            {
                FileInformationCollection files = With(folder).Files.OriginalFiles;
                SortOrder order = SortOrder.None;
                // The order goes in as None each time and comes back toggled from the current
                // arrangement. b, a, c sorts ascending, then the next sort descends.
                files.Sort(SecureStrings.Setting46, ref order);
                Assert.Equal(SortOrder.Ascending, order);
                Assert.Equal(new[] { "a", "b", "c" }, files.Select(f => f.Name));
                order = SortOrder.None;
                files.Sort(SecureStrings.Setting46, ref order);
                Assert.Equal(SortOrder.Descending, order);
                Assert.Equal(new[] { "c", "b", "a" }, files.Select(f => f.Name));
            }
        }

        [Fact]
        public void DeleteTextLeavesNamesWithoutAnExtensionWithoutADot()
        {
            using (TempFolder folder = new TempFolder("notes"))
            {
                Directory.CreateDirectory(folder.Of("folder"));
                // The preview gives older and otes. The second step gives folde and note, adding
                // no dot to a name that had no extension.
                Assert.Equal(new[] { "older", "otes" }, Preview(With(folder, "TT&%:$Ar*A&%:$spl*B&%:$Wh*1&%:$")).ToArray());
                Commit(With(folder, "TT&%:$Ar*A&%:$spl*E&%:$Wh*1&%:$"));
                Assert.Equal(new[] { "folde", "note" }, folder.Names());
            }
        }

        [Fact]
        public void ExtensionAreaChangesOnlyExtensionsAndFoldersKeepDots()
        {
            using (TempFolder folder = new TempFolder("a.txt", "noext"))
            {
                Directory.CreateDirectory(folder.Of("dir.d"));
                // Only a.txt changes, to a.TXT. dir.d is a folder, so its dot is not taken as an
                // extension, and noext has none.
                Assert.Equal(new[] { "a.TXT", "dir.d", "noext" },
                    Preview(With(folder, "CC&%:$Ar*E&%:$spl*B&%:$Wh*1000&%:$Ch*0&%:$")).ToArray());
            }
        }
    }
}
