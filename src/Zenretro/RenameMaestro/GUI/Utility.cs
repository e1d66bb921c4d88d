using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Globalization;
using Zenretro.Common.FileSystemLogic;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using System.IO;

namespace Zenretro.RenameMaestro.GUI
{
    internal static class Utility
    {
        // provide a common list of these for maintnebce simplicity
        private static readonly List<string> recurseFolderOptions = new List<string>();
        /// <summary>
        /// Filled on first read and reused afterwards. The position of each text in the list is its
        /// option index.
        /// </summary>
        public static List<string> RecurseFolderOptions
        {
            get
            {
                if (recurseFolderOptions.Count > 0) return recurseFolderOptions;

                recurseFolderOptions.Add("Ask me every time I add a folder");
                recurseFolderOptions.Add("Just add the folder");
                recurseFolderOptions.Add("Add the folder and all files immediately within it");
                recurseFolderOptions.Add("Add the folder and all folders immediately within it");
                recurseFolderOptions.Add("Add the folder and everything immediately within it");
                recurseFolderOptions.Add("Add the folder and everything within it at all levels");

                return recurseFolderOptions;
            }
        }
        // used for UK-based system support
        internal static readonly CultureInfo ukCulture = new CultureInfo("en-GB", false);

#if VERSION_A_MAIN_WINDOW // filled the older main window's panels; WizardStepBinder does this now
        /// <summary>
        /// Restores one saved step into its panel's controls. Codes CA, CT and IF have no fields to
        /// restore here.
        /// </summary>
        internal static void PopulateGroup(MainForm form, WizardStep wizardStep)
        {
            switch (wizardStep.GroupBoxCode)
            {
                case "ER":
                    form.actEasyRename.txtEasyRenameFreeForm.Text = FindSection(wizardStep.Action, "Text*");
                    form.actEasyRename.numEasyRenameFrom.Text = FindSection(wizardStep.Action, "Fr*");
                    form.actEasyRename.numEasyRenameTo.Text = FindSection(wizardStep.Action, "To*");
                    form.actEasyRename.chkEasyRenameCurrent.Checked = FindSectionAsBool(wizardStep.Action, "Curr*");
                    break;
                case "CA":
                    break;
                case "CC":
                    form.actChangeCase.cboChangeCaseArea.SelectedIndex = FindAreaSection(wizardStep.Action);
                    form.actChangeCase.splChangeCase.SelectedText = FindStartingCode(wizardStep.Action);
                    form.actChangeCase.splChangeCase.StartingPosition = FindStartingPos(wizardStep.Action);
                    form.actChangeCase.cboChangeCaseOptions.SelectedIndex = FindSectionAsInt(wizardStep.Action, "Ch*");
                    // A count of 1000 means "all", which ticks the All box instead of filling in a
                    // number.
                    int howMuch = FindSectionAsInt(wizardStep.Action, "Wh*");
                    if (howMuch == 1000)
                    {
                        form.actChangeCase.chkChangeCaseAll.Checked = true;
                    }
                    else
                    {
                        form.actChangeCase.chkChangeCaseAll.Checked = false;
                        form.actChangeCase.txtChangeCaseAll.Text = howMuch.ToString();
                    }
                    break;
                case "CT":
                    break;
                case "TT":
                    form.actDeleteText.cboDeleteTextArea.SelectedIndex = FindAreaSection(wizardStep.Action);
                    form.actDeleteText.splDeleteText.SelectedText = FindStartingCode(wizardStep.Action);
                    form.actDeleteText.splDeleteText.StartingPosition = FindStartingPos(wizardStep.Action);
                    int amountToDelete = FindSectionAsInt(wizardStep.Action, "Wh*");
                    if (amountToDelete == 1000)
                    {
                        form.actDeleteText.chkDeleteTextAll.Checked = true;
                        form.actDeleteText.txtDeleteTextAll.Text = "";
                    }
                    else
                    {
                        form.actDeleteText.chkDeleteTextAll.Checked = false;
                        form.actDeleteText.txtDeleteTextAll.Text = amountToDelete.ToString();
                    }
                    break;
                case "RT":
                    form.actFindAndReplaceText.cboReplaceArea.SelectedIndex = FindAreaSection(wizardStep.Action);
                    form.actFindAndReplaceText.splReplaceText.SelectedText = FindStartingCode(wizardStep.Action);
                    form.actFindAndReplaceText.splReplaceText.StartingPosition = FindStartingPos(wizardStep.Action);
                    form.actFindAndReplaceText.txtReplaceFind.Text = FindSection(wizardStep.Action, "Fi*");
                    form.actFindAndReplaceText.txtReplaceReplace.Text = FindSection(wizardStep.Action, "Re*");
                    form.actFindAndReplaceText.chkReplaceMatch.Checked = FindSectionAsBool(wizardStep.Action, "Ma*");
                    form.actFindAndReplaceText.chkReplaceOccurrence.Checked = FindSectionAsBool(wizardStep.Action, "Oc*");
                    break;
                case "ID":
                    form.actInsertDateTime.cboInsertDatesArea.SelectedIndex = FindAreaSection(wizardStep.Action);
                    form.actInsertDateTime.splInsertDates.SelectedText = FindStartingCode(wizardStep.Action);
                    form.actInsertDateTime.splInsertDates.StartingPosition = FindStartingPos(wizardStep.Action);
                    form.actInsertDateTime.datInsertDatesFromDate.Value = FindSectionAsDateTime(wizardStep.Action, "Fr*").Date;
                    form.actInsertDateTime.datInsertDatesFromTime.Text = FindSectionAsDateTime(wizardStep.Action, "Fr*").ToString("HH:mm:ss", ukCulture); // make sure as a time
                    form.actInsertDateTime.cboInsertDatesFormat.Text = FindSection(wizardStep.Action, "Fo*");
                    if (FindSection(wizardStep.Action, "IncTyp*") != null)
                    {
                        form.actInsertDateTime.chkInsertDatesIncrement.Checked = true;
                        form.actInsertDateTime.cboInsertDatesIncrement.SelectedIndex = FindSectionAsInt(wizardStep.Action, "IncTyp*");
                        form.actInsertDateTime.datInsertDatesToDate.Value = FindSectionAsDateTime(wizardStep.Action, "To*").Date;
                        form.actInsertDateTime.datInsertDatesToTime.Text = FindSectionAsDateTime(wizardStep.Action, "To*").ToString("HH:mm:ss", ukCulture); // make sure as a time
                        form.actInsertDateTime.numInsertDatesIncr.Value = FindSectionAsInt(wizardStep.Action, "IncDig*");
                    }
                    else
                    {
                        form.actInsertDateTime.chkInsertDatesIncrement.Checked = false;
                    }
                    // Calls the handler directly after setting the checkbox, so its logic runs for
                    // the restored state.
                    form.actInsertDateTime.chkInsertDatesIncrement_CheckedChanged(null, null);
                    break;
                case "IF":
                    break;
                case "IL":
                    form.actInsertLetters.cboInsertLettersArea.SelectedIndex = FindAreaSection(wizardStep.Action);
                    form.actInsertLetters.splInsertLetters.SelectedText = FindStartingCode(wizardStep.Action);
                    form.actInsertLetters.splInsertLetters.StartingPosition = FindStartingPos(wizardStep.Action);
                    form.actInsertLetters.txtInsertLettersFrom.Text = FindSection(wizardStep.Action, "Fr*");
                    // Preview is forced on only while the To text is set, and the previous value
                    // is put back once the ascending option is chosen.
                    bool oldAllow = GroupBoxUtility.allowPreview;
                    GroupBoxUtility.allowPreview = true;
                    form.actInsertLetters.txtInsertLettersTo.Text = FindSection(wizardStep.Action, "To*");
                    string increment = FindSection(wizardStep.Action, "Incr*");
                    if (increment != null)
                    {
                        string caseIncr = FindSection(wizardStep.Action, "Case*");
                        for (int index = 0; index < form.actInsertLetters.cboInsertLettersAsc.Items.Count; index++)
                        {
                            string thisOption = form.actInsertLetters.cboInsertLettersAsc.Items[index].ToString();
                            if (thisOption.StartsWith(increment))
                            {
                                // A Case value of "l" selects the all-lowercase option and "U" the
                                // all-uppercase one. Any other value leaves the selection
                                // unchanged.
                                if ((caseIncr == "l" && thisOption == thisOption.ToLower()) || (caseIncr == "U" && thisOption == thisOption.ToUpper()))
                                {
                                    form.actInsertLetters.cboInsertLettersAsc.SelectedIndex = index;
                                    break;
                                }
                            }
                        }
                    }
                    GroupBoxUtility.allowPreview = oldAllow;
                    break;
                case "IN":
                    form.actInsertNumbers.cboInsertNumbersArea.SelectedIndex = FindAreaSection(wizardStep.Action);
                    form.actInsertNumbers.splInsertNumbers.SelectedText = FindStartingCode(wizardStep.Action);
                    form.actInsertNumbers.splInsertNumbers.StartingPosition = FindStartingPos(wizardStep.Action);
                    form.actInsertNumbers.numInsertNumbersFrom.Text = FindSection(wizardStep.Action, "Fr*");
                    form.actInsertNumbers.numInsertNumbersTo.Text = FindSection(wizardStep.Action, "To*");
                    form.actInsertNumbers.numInsertNumbersIncr.Value = FindSectionAsInt(wizardStep.Action, "Inc*");
                    string pad = FindSection(wizardStep.Action, "Pad*");
                    if (pad != null)
                    {
                        form.actInsertNumbers.chkInsertNumbersDigits.Checked = true;
                        // Picks the first digits option whose text contains the saved padding
                        // value.
                        for (int index = 0; index < form.actInsertNumbers.cboInsertNumbersDigits.Items.Count; index++)
                        {
                            if (form.actInsertNumbers.cboInsertNumbersDigits.Items[index].ToString().Contains(pad)) 
                            {
                                form.actInsertNumbers.cboInsertNumbersDigits.SelectedIndex = index;
                                break;
                            }
                        }
                    }
                    else
                    {
                        form.actInsertNumbers.chkInsertNumbersDigits.Checked = false;
                    }
                    form.actInsertNumbers.chkInsertNumbersCurrent.Checked = FindSectionAsBool(wizardStep.Action, "Curr*");
                    form.actInsertNumbers.chkNumberOfDigits_CheckedChanged(null, null);
                    break;
                case "IT":
                    form.actInsertText.cboInsertTextArea.SelectedIndex = FindAreaSection(wizardStep.Action);
                    form.actInsertText.splInsertText.SelectedText = FindStartingCode(wizardStep.Action);
                    form.actInsertText.splInsertText.StartingPosition = FindStartingPos(wizardStep.Action);
                    form.actInsertText.txtInsertTextFreeForm.Text = FindSection(wizardStep.Action, "Text*");
                    break;
            }
        }
        /// <summary>
        /// Rebuilds the action dropdown. Numbering starts at 1 and follows the order of the steps,
        /// and the list is left with nothing selected.
        /// </summary>
        internal static void GenerateMyActionsList(MainForm form)
        {
            int soFar = 0;
            form.cboMyActions.Items.Clear();
            foreach (WizardStep wizardStep in form.wizardSteps)
            {
                soFar++;
                string template = wizardStep.GroupBoxCode;
                string choice;
                switch (template)
                {
                    case "ER":
                        choice = "Easy rename '" + FindSection(wizardStep.Action, "Text*") + "'";
                        break;
                    case "CA":
                        choice = "Change attributes";
                        break;
                    case "CC":
                        choice = "Change to " + form.actChangeCase.cboChangeCaseOptions.Items[FindSectionAsInt(wizardStep.Action, "Ch*")];
                        break;
                    case "CT":
                        choice = "Change timestamps";
                        break;
                    case "TT":
                        choice = "Delete text";
                        break;
                    case "RT":
                        choice = "Replace '" + FindSection(wizardStep.Action, "Fi*") + "' with '" + FindSection(wizardStep.Action, "Re*") + "'";
                        break;
                    case "ID":
                        choice = "Insert '" + Convert.ToDateTime(FindSection(wizardStep.Action, "Fr*"), ukCulture).ToString(FindSection(wizardStep.Action, "Fo*")) + "'";
                        break;
                    case "IF":
                        choice = "Insert File info";
                        break;
                    case "IN":
                    case "IL":
                        choice = "Insert '" + FindSection(wizardStep.Action, "Fr*") + "' to '" + FindSection(wizardStep.Action, "To*") + "'";
                        break;
                    case "IT":
                        choice = "Insert '" + FindSection(wizardStep.Action, "Text*") + "'";
                        break;
                    default:
                        choice = "";
                        break;
                }
                // Labels longer than 21 characters keep their first 19 characters plus "...". For
                // example, a 25-character label becomes 22 characters long.
                if (choice.Length > 21) choice = choice.Substring(0, 19) + "...";
                form.cboMyActions.Items.Add(soFar + ": " + choice);
            }
            form.cboMyActions.SelectedIndex = -1;
        }
#endif

        /// <summary>
        /// The "spl*" value is a one-letter code followed by a number, so "P3" gives 3. A missing
        /// or non-numeric value gives 0.
        /// </summary>
        internal static int FindStartingPos(string action)
        {
            try
            {
                return Convert.ToInt32(FindSection(action, "spl*").Substring(1));
            }
            catch (Exception) 
            {
                return 0;
            }
        }
        /// <summary>
        /// A step is stored as "&amp;%:$" + name + value, with each value ending at the next
        /// "&amp;%:$". For example, "&amp;%:$Fr*5&amp;%:$To*9&amp;%:$" with "Fr*" gives "5". If the
        /// name is absent or nothing follows to end the value, the result is null.
        /// </summary>
        internal static string FindSection(string action, string section)
        {
            try
            {
                int whereFound = action.IndexOf("&%:$" + section);
                if (whereFound < 0) throw new Exception();
                whereFound = whereFound + section.Length + "&%:$".Length;
                return action.Substring(whereFound, action.IndexOf("&%:$", whereFound) - whereFound);
            }
            catch 
            {
                return null ;
            }
        }
        /// <summary>
        /// Maps the first letter of "spl*" to a starting position. Unknown letters fall back to
        /// Start.
        /// </summary>
        internal static UserControls.StartingPostionList.SelectedValue FindStartingCode(string action)
        {
            switch (FindSection(action, "spl*").Substring(0,1))
            {
                case "B":
                    return UserControls.StartingPostionList.SelectedValue.Start;
                case "E":
                    return UserControls.StartingPostionList.SelectedValue.End;
                case "P":
                    return UserControls.StartingPostionList.SelectedValue.StartPlus;
                case "M":
                    return UserControls.StartingPostionList.SelectedValue.EndMinus;
                default:
                    return UserControls.StartingPostionList.SelectedValue.Start;
            }
        }
        /// <summary>
        /// The returned value is a combo box index. -1 leaves nothing selected.
        /// </summary>
        internal static int FindAreaSection(string action)
        {
            switch (FindSection(action, "Ar*"))
            {
                case "N":
                    return 0; // names only
                case "E":
                    return 1; // extensions only
                case "A":
                    return 2; // everything
                default:
                    return -1;
            }
        }
        /// <summary>
        /// Only the exact text "0" reads as false. Any other value, including a missing section,
        /// reads as true.
        /// </summary>
        internal static bool FindSectionAsBool(string action, string section)
        {
            return Convert.ToBoolean(FindSection(action, section) == "0" ? 0 : 1);
        }
        /// <summary>
        /// Convert.ToInt32 returns 0 for a null string, so a missing section reads as 0.
        /// </summary>
        internal static int FindSectionAsInt(string action, string section)
        {
            return Convert.ToInt32(FindSection(action, section));
        }
        /// <summary>
        /// Parsed with en-GB rules, so dates are day first. A missing section gives
        /// DateTime.MinValue.
        /// </summary>
        internal static DateTime FindSectionAsDateTime(string action, string section)
        {
            return Convert.ToDateTime(FindSection(action, section), ukCulture);
        }

        /// <summary>
        /// FileMode.Create replaces any earlier file completely. Every failure is swallowed, so
        /// settings can be lost without notice.
        /// </summary>
        internal static void SaveConfig(Configuration config)
        {
            try
            {
                string basePath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
                Directory.CreateDirectory(basePath + "\\RenameMaestro");
                using (Stream stream = File.Open(basePath + "\\RenameMaestro\\Configuration.txt", FileMode.Create))
                {
                    DataContractSerializer serializer = new DataContractSerializer(typeof(Configuration));
                    serializer.WriteObject(stream, config);
                    stream.Close();
                }
            }
            catch (Exception)
            {
                // do nothing
            }
        }
        /// <summary>
        /// Any failure, including a missing file on first run or unreadable content, yields a fresh
        /// Configuration with its defaults.
        /// </summary>
        internal static Configuration LoadConfig()
        {
            try
            {
                using (Stream stream = File.Open(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\RenameMaestro\\Configuration.txt", FileMode.Open))
                {
                    DataContractSerializer serializer = new DataContractSerializer(typeof(Configuration));
                    Configuration result = (Configuration)serializer.ReadObject(stream);
                    stream.Close();
                    return result;
                }
            }
            catch (Exception)
            {
                // if first time out, do nothing
                return new Configuration();
            }
        }

        /// <summary>
        /// Reparse points (junctions and symbolic links) are not entered, which keeps the walk from
        /// following links back into folders it has already covered. Each folder is listed before
        /// its own contents.
        /// </summary>
        internal static List<FileInformation> GetRecursiveFiles(FileInformation file, bool topOnly, bool includeFiles, bool includeFolders)
        {
            if ((file.Attributes & FileAttributes.ReparsePoint) == FileAttributes.ReparsePoint)
            {
                return new List<FileInformation>();
            }
            List<FileInformation> loadedFiles = new List<FileInformation>();
            foreach (string item in Directory.GetFiles(file.FullName, "*", SearchOption.TopDirectoryOnly))
            {
                FileInformation newFile = new FileInformation(item);
                if (includeFolders == false && newFile.IsDirectory == true) continue;
                if (includeFiles == false && newFile.IsDirectory == false) continue;
                loadedFiles.Add(newFile);
            }
            foreach (string item in Directory.GetDirectories(file.FullName))
            {
                FileInformation newFile = new FileInformation(item);
                if (includeFolders == true)
                {
                    loadedFiles.Add(newFile);
                }
                // Nested calls pass false for topOnly, so once deep recursion is chosen it
                // continues to every level.
                if (topOnly == false) loadedFiles.AddRange(GetRecursiveFiles(newFile, false, includeFiles, includeFolders));
            }
            return loadedFiles;
        }
    }

    /// <summary>
    /// The serializer writes the fields of this type, including private ones, so renaming a field
    /// breaks loading of settings saved earlier.
    /// </summary>
    [Serializable]
    internal class Configuration
    {
        string exportLocation = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
        internal string ExportLocation
        {
            get { return exportLocation; }
            set { exportLocation = value; }
        }
        string filesLocation = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
        internal string FilesLocation
        {
            get { return filesLocation; }
            set { filesLocation = value; }
        }
        internal short FolderContentAddition { get; set; }
        internal bool RemoveFileHasBeenUsed { get; set; }
        internal bool KeepOnTop { get; set; }
        internal int UsageCount { get; set; }
        bool singleActionMode = true;
        internal bool SingleActionMode
        {
            get { return singleActionMode; }
            set { singleActionMode = value; }
        }
        List<string> ignores = null;
        internal List<string> Ignores
        {
            get 
            {
                // The default ignore list is created on first read. Setting the list to null
                // brings the defaults back on the next read.
                if (ignores == null) ignores = new List<string>() { "Thumbs.db", "pagefile.sys", "ntldr", "MSDOS.SYS", "IO.SYS", "AUTOEXEC.BAT", "boot.ini", "NTDETECT.COM" };
                return ignores; 
            }
            set { ignores = value; }
        }
        internal bool IgnoreNotified { get; set; }
        internal int PosLeft { get; set; }
        internal int PosTop { get; set; }
        internal int Width { get; set; }
        internal int Height { get; set; }
        internal bool Maximised { get; set; }
    }

    /// <summary>
    /// This layout mirrors the Win32 SHFILEINFO structure, so field order and the fixed sizes (260
    /// and 80 characters) must not change.
    /// </summary>
    internal struct SHFILEINFO
    {
        internal IntPtr hIcon;
        internal int iIcon;
        internal uint dwAttributes;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
        public string szDisplayName;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]
        public string szTypeName;
    };
}
