using System; 
using System.Collections.Generic;
using System.IO;
using Zenretro.RenameMaestro.Logic.SingleActions;
using Zenretro.Security;
using Zenretro.RenameMaestro.Logic;

namespace Zenretro.RenameMaestro.Logic
{
    /// <summary>
    /// Holds the action list and the file lists, applies the actions in order, commits or undoes
    /// the renames, and tracks the licence and trial state.
    /// </summary>
    public class RenameMaestroMain
    {
        public const string SectionDelim = "&%:$";

        private readonly string licencee;
        private readonly bool trialPeriod;
        private DateTime? firstUsed;
        private readonly Actions actions = new Actions();
        private readonly string boughtPath = UserAppDataFolderPath + @"RenameMaestroLicence.txt";
        private readonly string oldBoughtPath = UserAppDataFolderPath + @"RenameMaestro Licence.txt";
        private readonly Files files = new Files();
        private readonly List<RenameError> renameErrors = new List<RenameError>();
        private readonly SecurityCentral security = new SecurityCentral();
        private readonly string timedPath = UserAppDataFolderPath + @"RenameMaestroInitial.txt";

        /// <summary>
        /// Trial state and licence are checked independently; both may be set.
        /// </summary>
        public RenameMaestroMain()
        {
            if (File.Exists(timedPath) && TimedLicenceOK())
            {
                trialPeriod = true;
            }

            if (File.Exists(boughtPath) || File.Exists(oldBoughtPath))
            {
                // A licence file under the older name is copied to the new name and then removed,
                // so later runs read only the new one.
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

                        // The file holds three CRLF-ended lines: the licensee, a number, and the
                        // encrypted licensee. The last line ending is not part of the compared
                        // text.
                        int firstLineEnd = raw.IndexOf("\r\n");
                        int secondLineEnd = raw.IndexOf("\r\n", firstLineEnd + 2);

                        string vernam = raw.Substring(firstLineEnd + 2, secondLineEnd - (firstLineEnd + 2));
                        string licenceeCrypted = security.Encrypt(raw.Substring(0, firstLineEnd), "LICENCE_KEY_PLACEHOLDER", Convert.ToInt32(vernam));
                        string licenceeFromFile = raw.Substring(secondLineEnd + 2, raw.Length - secondLineEnd - 4);

                        // If the check fails, the licensee stays null and no error text is set.
                        if (licenceeCrypted == licenceeFromFile)
                        {
                            licencee = raw.Substring(0, firstLineEnd);
                        }
                    }
                }
                catch (Exception)
                {
                    // Any read or parse failure puts this message in Licencee. Callers can tell it
                    // apart from a real licensee by the "ERROR:" prefix.
                    licencee = "ERROR:There seems to be a problem reading your licence file 'RenameMaestroLicence.txt'.\nPlease make sure it isn't open already and try opening RenameMaestro again.";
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
        /// Returns true while the trial is within 30 days of the first-use date. Any error or an
        /// expired date gives false.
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

                    security.Decrypt(raw, "TRIAL_KEY_PLACEHOLDER", out lastUsedUnprocessed, out vernam);

                    // This marker value means the trial has not started, so today's date is
                    // written as the first-use date.
                    if (lastUsedUnprocessed == "13/13/2013")
                    {
                        File.Delete(timedPath);

                        using (StreamWriter sw = File.CreateText(timedPath))
                        {
                            firstUsed = DateTime.Now.Date;
                            sw.WriteLine(security.Encrypt(firstUsed.Value.ToString("dd/MM/yyyy"), "TRIAL_KEY_PLACEHOLDER", 1));
                            sw.Flush();
                            sw.Close();
                        }

                        output = true;
                    }
                    else
                    {
                        // The stored date is parsed as dd/MM/yyyy to match how it is written
                        // above.
                        firstUsed = Convert.ToDateTime(lastUsedUnprocessed, ActionBase.ukCulture);

                        // A first-use date in the future is also rejected.
                        if (firstUsed.Value.AddDays(30) >= DateTime.Now && firstUsed <= DateTime.Now.Date)
                        {
                            output = true;
                        }
                        else
                        {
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
        /// actionIndex starts at 1. Only this one action is applied, to the current file list.
        /// </summary>
        public List<FileInformation> PreviewChanges(int actionIndex)
        {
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
                default: // No action to preview
                {
                    return this.Files.CurrentFiles;
                }
            }
        }

        public List<FileInformation> PreviewAllChanges()
        {
            // The actions run on a copy of the list, so previewing leaves CurrentFiles alone until
            // a commit.
            List<FileInformation> tempCurrent = new List<FileInformation>(this.Files.CurrentFiles);

            for (int loop = 0; loop < this.Actions.Count; loop++)
            {
                switch (this.Actions[loop].Substring(0, 2))
                {
                    case ("ER"):
                    {
                        // Numbering actions also get the original names, because their counters
                        // use the original digits.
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
                }
            }

            return tempCurrent;
        }

        /// <summary>
        /// Renames each original path to its fully previewed name and returns the count that
        /// succeeded. Failures are recorded by index and do not stop the loop.
        /// </summary>
        public int CommitChanges()
        {
            int outcome = 0;
            this.RenameErrors.Clear();

            List<FileInformation> previewAll = this.PreviewAllChanges();

            for (int loop = 0; loop < this.Files.OriginalFiles.Count; loop++)
            {
                // Files and folders need different move calls; a path that is neither is recorded
                // as missing.
                if (File.Exists(this.Files.OriginalFiles[loop].FullName))
                {
                    try
                    {
                        File.Move(this.Files.OriginalFiles[loop].FullName, previewAll[loop].FullName);
                        // Only successful moves update CurrentFiles, so a later undo skips entries
                        // that failed.
                        this.Files.CurrentFiles[loop] = new FileInformation(previewAll[loop]);
                        outcome++;
                    }
                    catch (Exception e)
                    {
                        this.RenameErrors.Add(new RenameError(loop, e.Message));
                    }
                }
                else if (Directory.Exists(this.Files.OriginalFiles[loop].FullName))
                {
                    try
                    {
                        Directory.Move(this.Files.OriginalFiles[loop].FullName, previewAll[loop].FullName);
                        this.Files.CurrentFiles[loop] = new FileInformation(previewAll[loop]);
                        outcome++;
                    }
                    catch (Exception e)
                    {
                        this.RenameErrors.Add(new RenameError(loop, e.Message));
                    }
                }
                else
                {
                    this.RenameErrors.Add(new RenameError(loop, "Unable to find this file; has it been moved or deleted?"));
                }
            }

            return outcome;
        }

        /// <summary>
        /// Moves every current path that differs from its original back to the original and returns
        /// the count moved.
        /// </summary>
        public int UndoCommitChanges()
        {
            int outcome = 0;
            this.RenameErrors.Clear();

            for (int loop = 0; loop < this.Files.currentFiles.Count; loop++)
            {
                if (File.Exists(this.Files.CurrentFiles[loop].FullName))
                {
                    try
                    {
                        // Entries that were never renamed are skipped without counting as errors.
                        if (this.Files.CurrentFiles[loop].FullName != this.Files.OriginalFiles[loop].FullName)
                        {
                            File.Move(this.Files.CurrentFiles[loop].FullName, this.Files.OriginalFiles[loop].FullName);
                            this.Files.CurrentFiles[loop] = new FileInformation(this.Files.OriginalFiles[loop]);
                            outcome++;
                        }
                    }
                    catch (Exception e)
                    {
                        this.RenameErrors.Add(new RenameError(loop, e.Message));
                    }
                }
                else if (Directory.Exists(this.Files.CurrentFiles[loop].FullName))
                {
                    try
                    {
                        if (this.Files.CurrentFiles[loop].FullName != this.Files.OriginalFiles[loop].FullName)
                        {
                            Directory.Move(this.Files.CurrentFiles[loop].FullName, this.Files.OriginalFiles[loop].FullName);
                            this.Files.CurrentFiles[loop] = new FileInformation(this.Files.OriginalFiles[loop]);
                            outcome++;
                        }                        
                    }
                    catch (Exception e)
                    {
                        this.RenameErrors.Add(new RenameError(loop, e.Message));
                    }
                }
                else
                {
                    this.RenameErrors.Add(new RenameError(loop, "Unable to find this file; has it been moved or deleted?"));
                }
            }

            return outcome;
        }

        /// <summary>
        /// Reading this property creates the app folder when it does not exist. The result always
        /// ends with a backslash.
        /// </summary>
        public static string UserAppDataFolderPath
        {
            get
            {
                string appdatapath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);

                if (!Directory.Exists(appdatapath + @"\RenameMaestro"))
                {
                    Directory.CreateDirectory(appdatapath + @"\RenameMaestro");
                }

                return appdatapath + @"\RenameMaestro\";
            }
        }
    }
}
