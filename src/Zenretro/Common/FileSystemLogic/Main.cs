/*
 * Holds the state of one batch rename: the original and current file lists, the queued action
 * strings, and the errors of the last commit or undo. A preview picks a single-action class by the
 * first two characters of an action string and gets back a new list. The full preview chains every
 * action, each taking the previous result, and CommitChanges applies that final list to disk index
 * by index. UndoCommitChanges moves current entries back to their originals. TrialPeriod and
 * FirstRun are fixed when the object is built, while Licencee can be re-read with RefreshLicence.
 */
using System; 
using System.Collections.Generic;
using System.IO;
using Zenretro.Common.FileSystemLogic.SingleActions;
using Zenretro.Security;
using Zenretro.Common.FileSystemLogic;

namespace Zenretro.Common.FileSystemLogic
{
    public class Main
    {
        public const string SectionDelim = "&%:$";

        /// <summary>
        /// The number of files, counted from the top of the list, that an unlicensed user may rename
        /// in one go.
        /// </summary>
        public static int MaxTrialFileCount = 5;

        /// <summary>
        /// Null unless the licence file verified; RefreshLicence resets it before every read.
        /// </summary>
        private string licencee;
        private readonly string licenceSalt;
        private readonly int licenceNumberMinimum;
        private readonly int licenceNumberMaximum;
        private readonly bool trialPeriod;
        /// <summary>
        /// Set only by TimedLicenceOK, so it stays null when there is no trial file. It can hold a
        /// date even when the trial has expired, because it is assigned before the 30-day check.
        /// </summary>
        private DateTime? firstUsed;
        private readonly Actions actions = new Actions();
        /// <summary>
        /// The two licence file names differ only by a space. RefreshLicence copies a file under
        /// the second name over the first and deletes it before reading.
        /// </summary>
        private readonly string boughtPath = UserAppDataFolderPath + @"RenameMaestroLicence.txt";
        private readonly string oldBoughtPath = UserAppDataFolderPath + @"RenameMaestro Licence.txt";
        private readonly Files files = new Files();
        private readonly List<RenameError> renameErrors = new List<RenameError>();
        private readonly SecurityCentral security = new SecurityCentral();
        /// <summary>
        /// Trial file, whose encrypted content holds a date written as dd/MM/yyyy.
        /// </summary>
        private readonly string timedPath = UserAppDataFolderPath + @"RenameMaestroInitial.txt";

        /// <summary>
        /// Trial state and licence are checked independently; both may be set. The licence is
        /// verified with licenceSalt, and its number must lie between the two bounds.
        /// </summary>
        public Main(string settingA, string settingB, int licenceNumberMinimum, int licenceNumberMaximum, object owner, string settingF, string licenceSalt, bool interactive)
        {
            // Field initializers have already read UserAppDataFolderPath, and so created the
            // folder, before this body runs.
            this.licenceSalt = licenceSalt;
            this.licenceNumberMinimum = licenceNumberMinimum;
            this.licenceNumberMaximum = licenceNumberMaximum;

            // TimedLicenceOK is only reached when the trial file exists. It may rewrite that file,
            // and it sets firstUsed whenever a date is written or parsed.
            if (File.Exists(timedPath) && TimedLicenceOK())
            {
                trialPeriod = true;
            }

            RefreshLicence();
        }

        /// <summary>
        /// Reads the licence file again; Licencee is set only when the file verifies.
        /// </summary>
        public void RefreshLicence()
        {
            // Cleared first so that a licence file that has since gone or fails to verify leaves
            // the program unlicensed after an earlier success.
            licencee = null;

            if (File.Exists(boughtPath) || File.Exists(oldBoughtPath))
            {
                // When both names exist, the file at boughtPath is overwritten by the other one.
                // This happens before the read, so only boughtPath is ever parsed.
                if (File.Exists(oldBoughtPath))
                {
                    File.Copy(oldBoughtPath, boughtPath, true);
                    File.Delete(oldBoughtPath);
                }

                try
                {
                    using (StreamReader sr = File.OpenText(boughtPath))
                    {
                        string raw = sr.ReadToEnd();
                        sr.Close();

                        // The file is read as three CRLF-terminated lines: name, number, encrypted
                        // name. For "Name\r\n42\r\nXYZ\r\n" (15 characters), firstLineEnd is 4 and
                        // secondLineEnd is 8, so the number is "42". The third part starts at 10
                        // and is 15 - 8 - 4 = 3 characters long ("XYZ"), which drops the final
                        // CRLF.
                        int firstLineEnd = raw.IndexOf("\r\n");
                        int secondLineEnd = raw.IndexOf("\r\n", firstLineEnd + 2);

                        string vernam = raw.Substring(firstLineEnd + 2, secondLineEnd - (firstLineEnd + 2));
                        int number = Convert.ToInt32(vernam);
                        // A number outside the bounds returns with licencee still null.
                        if (number < licenceNumberMinimum || number > licenceNumberMaximum)
                        {
                            return;
                        }
                        // Verification encrypts the first line again with the salt and the file's
                        // own number, and requires an exact string match with the third line.
                        string licenceeCrypted = security.Encrypt(raw.Substring(0, firstLineEnd), licenceSalt, number);
                        string licenceeFromFile = raw.Substring(secondLineEnd + 2, raw.Length - secondLineEnd - 4);

                        if (licenceeCrypted == licenceeFromFile)
                        {
                            licencee = raw.Substring(0, firstLineEnd);
                        }
                    }
                }
                catch (Exception)
                {
                    // Any read, parse or verification failure leaves Licencee empty: the program
                    // counts any non-empty Licencee as licensed.
                    licencee = null;
                }
            }
        }

        public DateTime? FirstRun
        {
            get 
            { 
                return firstUsed; 
            }
        }

        public Actions Actions
        {
            get 
            { 
                return actions; 
            }
        }

        public Files Files
        {
            get 
            { 
                return files; 
            }
        }

        public string Licencee
        {
            get
            {
                return licencee;
            }
        }

        public bool TrialPeriod
        {
            get
            {
                return trialPeriod;
            }
        }

        public List<RenameError> RenameErrors
        {
            get
            {
                return renameErrors;
            }
        }

        /// <summary>
        /// Returns true while the trial is running; every failure, including a missing key, an
        /// unparsable date or a write error, lands in the catch and returns false. When the
        /// decrypted text equals the literal checked below, the file is rewritten with today's
        /// date, so the trial starts now. Otherwise the stored date is parsed and must be no later
        /// than today and no more than 30 days back.
        /// </summary>
        private bool TimedLicenceOK()
        {
            string raw, lastUsedUnprocessed;
            int vernam;
            bool output;

            try
            {
                using (StreamReader sr = File.OpenText(timedPath))
                {
                    raw = sr.ReadToEnd();
                    sr.Close();

                    // The trial file is decrypted with a fixed key, not with licenceSalt.
                    security.Decrypt(raw, "TRIAL_KEY_PLACEHOLDER", out lastUsedUnprocessed, out vernam);

                    if (lastUsedUnprocessed == "13/13/2013")
                    {
                        File.Delete(timedPath);

                        using (StreamWriter sw = File.CreateText(timedPath))
                        {
                            firstUsed = DateTime.Now.Date;
                            // Encrypted with the same fixed key and number 1, in the dd/MM/yyyy
                            // form that the Convert.ToDateTime call in the other branch reads
                            // back.
                            sw.WriteLine(security.Encrypt(firstUsed.Value.ToString("dd/MM/yyyy"), "TRIAL_KEY_PLACEHOLDER", 1));
                            sw.Flush();
                            sw.Close();
                        }

                        output = true;
                    }
                    else
                    {
                        firstUsed = Convert.ToDateTime(lastUsedUnprocessed, ActionBase.ukCulture);

                        // Both dates are at midnight and DateTime.Now carries the time of day. A
                        // stored day D is therefore accepted through day D+29 and on D+30 only at
                        // exactly midnight. A stored date later than today is rejected.
                        if (firstUsed.Value.AddDays(30) >= DateTime.Now && firstUsed <= DateTime.Now.Date)
                        {
                            output = true;
                        }
                        else
                        {
                            // The throw sends an expired or future date to the catch, which
                            // returns false; firstUsed keeps the parsed date.
                            throw new Exception();
                        }
                    }
                }
            }
            catch (Exception)
            {
                output = false;
            }

            return output;
        }

        /// <summary>
        /// actionIndex starts at 1. Only this one action is applied, to the current file list; the
        /// result is a new list of new entries with the same Guids.
        /// </summary>
        public FileInformationCollection PreviewOneActionsChanges(int actionIndex)
        {
            return new FileInformationCollection(PreviewChanges(actionIndex));
        }

        /// <summary>
        /// Applies only the action at actionIndex - 1, and applies it to CurrentFiles, not to the
        /// output of earlier actions. ER and IN also receive OriginalFiles, because their
        /// current-number option reads the digits in the original names.
        /// </summary>
        private List<FileInformation> PreviewChanges(int actionIndex)
        {
            // Each action string must be at least two characters long, since its first two
            // characters choose the action.
            switch (this.Actions[actionIndex - 1].Substring(0, 2))
            {
                case ("ER"):
                {
                    return new EasyRename(this.Files.OriginalFiles, this.Files.CurrentFiles).DoAction(this.Actions[actionIndex - 1]);
                }
                case ("CA"):
                {
                    return new ChangeAttributes(this.Files.CurrentFiles).DoAction(this.Actions[actionIndex - 1]);
                }
                case ("ID"):
                {
                    return new InsertDatesTimes(this.Files.CurrentFiles).DoAction(this.Actions[actionIndex - 1]);
                }
                case ("IN"):
                {
                    return new InsertNumbers(this.Files.OriginalFiles, this.Files.CurrentFiles).DoAction(this.Actions[actionIndex - 1]);
                }
                case ("IL"):
                {
                    return new InsertLetters(this.Files.CurrentFiles).DoAction(this.Actions[actionIndex - 1]);
                }
                case ("IT"):
                {
                    return new InsertText(this.Files.CurrentFiles).DoAction(this.Actions[actionIndex - 1]);
                }
                case ("TT"):
                {
                    return new DeleteText(this.Files.CurrentFiles).DoAction(this.Actions[actionIndex - 1]);
                }
                case ("RT"):
                {
                    return new FindAndReplace(this.Files.CurrentFiles).DoAction(this.Actions[actionIndex - 1]);
                }
                case ("CC"):
                {
                    return new ChangeCase(this.Files.CurrentFiles).DoAction(this.Actions[actionIndex - 1]);
                }
                case ("CT"):
                {
                    return new ChangeTimestamps(this.Files.CurrentFiles).DoAction(this.Actions[actionIndex - 1]);
                }
                case ("IF"):
                {
                    // Missing metadata is fetched on OriginalFiles before InsertFileInfo runs;
                    // PreviewAllChanges does the same for each IF action.
                    this.Files.OriginalFiles.MetaDataManager.RetrieveMissingMetaData();
                    return new InsertFileInfo(this.Files.CurrentFiles).DoAction(this.Actions[actionIndex - 1]);
                }
                default: // No action to preview
                {
                    return this.Files.CurrentFiles.Clone(true, false);
                }
            }
        }

        /// <summary>
        /// Starts from a FileInformationCollection built from CurrentFiles and replaces tempCurrent
        /// with each action's output in list order, so later actions see earlier renames. A prefix
        /// with no case is skipped and leaves the list as it was. ER and IN still read
        /// OriginalFiles for their current-number option.
        /// </summary>
        public List<FileInformation> PreviewAllChanges()
        {
            List<FileInformation> tempCurrent = new FileInformationCollection(this.Files.CurrentFiles);

            for (int loop = 0; loop < this.Actions.Count; loop++)
            {
                switch (this.Actions[loop].Substring(0, 2))
                {
                    case ("ER"):
                    {
                        tempCurrent = new EasyRename(this.Files.OriginalFiles, tempCurrent).DoAction(this.Actions[loop]);
                        break;
                    }
                    case ("CA"):
                    {
                        tempCurrent = new ChangeAttributes(tempCurrent).DoAction(this.Actions[loop]);
                        break;
                    }
                    case ("ID"):
                    {
                        tempCurrent = new InsertDatesTimes(tempCurrent).DoAction(this.Actions[loop]);
                        break;
                    }
                    case ("IN"):
                    {
                        tempCurrent = new InsertNumbers(this.Files.OriginalFiles, tempCurrent).DoAction(this.Actions[loop]);
                        break;
                    }
                    case ("IL"):
                    {
                        tempCurrent = new InsertLetters(tempCurrent).DoAction(this.Actions[loop]);
                        break;
                    }
                    case ("IT"):
                    {
                        tempCurrent = new InsertText(tempCurrent).DoAction(this.Actions[loop]);
                        break;
                    }
                    case ("TT"):
                    {
                        tempCurrent = new DeleteText(tempCurrent).DoAction(this.Actions[loop]);
                        break;
                    }
                    case ("RT"):
                    {
                        tempCurrent = new FindAndReplace(tempCurrent).DoAction(this.Actions[loop]);
                        break;
                    }
                    case ("CC"):
                    {
                        tempCurrent = new ChangeCase(tempCurrent).DoAction(this.Actions[loop]);
                        break;
                    }
                    case ("CT"):
                    {
                        tempCurrent = new ChangeTimestamps(tempCurrent).DoAction(this.Actions[loop]);
                        break;
                    }
                    case ("IF"):
                    {
                        this.Files.OriginalFiles.MetaDataManager.RetrieveMissingMetaData();
                        tempCurrent = new InsertFileInfo(tempCurrent).DoAction(this.Actions[loop]);
                        break;
                    }
                }
            }

            return tempCurrent;
        }

        /// <summary>
        /// Renames each original path to its fully previewed name, and sets the timestamps the
        /// actions changed, for the entries of CurrentFiles (which may be fewer than the originals).
        /// Returns the count that succeeded. Failures are recorded by file and do not stop the loop.
        /// </summary>
        public int CommitChanges()
        {
            // Errors from an earlier commit or undo are cleared, so RenameErrors holds only this
            // run's failures.
            int outcome = 0;
            this.RenameErrors.Clear();

            // The preview is computed once. Its entries are then matched to OriginalFiles and
            // CurrentFiles by index, so it must not have more entries than either list.
            List<FileInformation> previewAll = this.PreviewAllChanges();

            for (int loop = 0; loop < previewAll.Count; loop++)
            {
                FileInformation original = this.Files.OriginalFiles[loop];
                // The original path is checked both as a file and as a directory. A missing one is
                // recorded with FileNotFoundError, and the loop carries on.
                if (File.Exists(original.FullName) || Directory.Exists(original.FullName))
                {
                    try
                    {
                        // An unchanged path skips the move but still goes through SetTimestamps.
                        if (original.FullName != previewAll[loop].FullName)
                        {
                            if (original.IsDirectory)
                                Directory.Move(original.FullName, previewAll[loop].FullName);
                            else
                                File.Move(original.FullName, previewAll[loop].FullName);
                        }
                        // SetTimestamps writes to the preview path, so it has to run after the
                        // move. It compares against the original so that only changed times are
                        // written.
                        SetTimestamps(previewAll[loop], original);
                        // Only successful changes update CurrentFiles, so a later undo skips entries
                        // that failed.
                        this.Files.CurrentFiles[loop] = new FileInformation(previewAll[loop]);
                        outcome++;
                    }
                    catch (Exception e)
                    {
                        // The index and Guid stored in RenameError let a caller match the failure
                        // to its entry.
                        this.RenameErrors.Add(new RenameError(loop, original.Guid, e.Message));
                    }
                }
                else
                {
                    this.RenameErrors.Add(new RenameError(loop, original.Guid, FileNotFoundError));
                }
            }

            return outcome;
        }

        /// <summary>
        /// The error recorded for a file that is no longer where the list says it is.
        /// </summary>
        public const string FileNotFoundError = "Unable to find this file; has it been moved or deleted?";

        /// <summary>
        /// Moves every current path that differs from its original back to the original, puts the
        /// original timestamps back, and returns the count restored.
        /// </summary>
        public int UndoCommitChanges()
        {
            int outcome = 0;
            this.RenameErrors.Clear();

            // Runs over the count of CurrentFiles and pairs each entry with the OriginalFiles
            // entry at the same index.
            for (int loop = 0; loop < this.Files.currentFiles.Count; loop++)
            {
                FileInformation current = this.Files.CurrentFiles[loop];
                FileInformation original = this.Files.OriginalFiles[loop];
                if (File.Exists(current.FullName) || Directory.Exists(current.FullName))
                {
                    try
                    {
                        // Entries that were never changed are skipped without counting as errors.
                        bool moved = current.FullName != original.FullName;
                        if (moved)
                        {
                            if (current.IsDirectory)
                                Directory.Move(current.FullName, original.FullName);
                            else
                                File.Move(current.FullName, original.FullName);
                        }
                        // SetTimestamps comes first in the condition so that it always runs. With
                        // moved first, the short-circuit would skip restoring the timestamps of
                        // moved entries.
                        if (SetTimestamps(original, current) || moved)
                        {
                            // After a restore the entry is rebuilt from the original, so
                            // CurrentFiles again matches OriginalFiles at this index.
                            this.Files.CurrentFiles[loop] = new FileInformation(original);
                            outcome++;
                        }
                    }
                    catch (Exception e)
                    {
                        this.RenameErrors.Add(new RenameError(loop, current.Guid, e.Message));
                    }
                }
                else
                {
                    this.RenameErrors.Add(new RenameError(loop, current.Guid, FileNotFoundError));
                }
            }

            return outcome;
        }

        /// <summary>
        /// Writes to the file at wanted.FullName each timestamp of wanted that differs from was;
        /// returns whether any was written.
        /// </summary>
        private static bool SetTimestamps(FileInformation wanted, FileInformation was)
        {
            // Each of the three times is compared and written on its own. If only LastWriteTime
            // differs, one call is made and true is returned. The IsDirectory flag of wanted
            // chooses between the Directory and File methods.
            bool changed = false;
            if (wanted.CreationTime != was.CreationTime)
            {
                if (wanted.IsDirectory) Directory.SetCreationTime(wanted.FullName, wanted.CreationTime);
                else File.SetCreationTime(wanted.FullName, wanted.CreationTime);
                changed = true;
            }
            if (wanted.LastWriteTime != was.LastWriteTime)
            {
                if (wanted.IsDirectory) Directory.SetLastWriteTime(wanted.FullName, wanted.LastWriteTime);
                else File.SetLastWriteTime(wanted.FullName, wanted.LastWriteTime);
                changed = true;
            }
            if (wanted.LastAccessTime != was.LastAccessTime)
            {
                if (wanted.IsDirectory) Directory.SetLastAccessTime(wanted.FullName, wanted.LastAccessTime);
                else File.SetLastAccessTime(wanted.FullName, wanted.LastAccessTime);
                changed = true;
            }
            return changed;
        }

        /// <summary>
        /// Reading this property creates the folder when it is absent. The trailing separator lets
        /// the path fields append a file name by plain concatenation. Because those fields read it
        /// in their initializers, every new Main creates the folder if needed.
        /// </summary>
        public static string UserAppDataFolderPath
        {
            get
            {
                string appdatapath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "RenameMaestro");

                if (!Directory.Exists(appdatapath))
                {
                    Directory.CreateDirectory(appdatapath);
                }

                return appdatapath + Path.DirectorySeparatorChar;
            }
        }
    }
}
