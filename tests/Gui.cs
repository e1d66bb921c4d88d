using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Zenretro.Common.Controls;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// Runs a test on a UI thread against the main window, as a user would drive it: dialogs that
    /// the window opens are answered by a timer, with Answer.
    /// </summary>
    public static class Gui
    {
        /// <summary>How the next question (Yes/No) is answered; other messages get OK.</summary>
        public static DialogResult Answer = DialogResult.Yes;

        /// <summary>When set, answers the folder question by clicking the button with this number (0 cancels).</summary>
        public static int FolderAnswer = 1;

        /// <summary>When set, also ticks "always" in the folder question.</summary>
        public static bool FolderAlways;

        /// <summary>What to type into a file dialog's name box (quoted names for several).</summary>
        public static string FileDialogAnswer;

        /// <summary>Every message the window showed, by caption.</summary>
        public static readonly List<string> Shown = new List<string>();

        public static void Run(Action body)
        {
            Exception failure = null;
            Thread thread = new Thread(() =>
            {
                Answer = DialogResult.Yes;
                FolderAnswer = 1;
                FolderAlways = false;
                Shown.Clear();
                FileDialogAnswer = null;
                pending = null;
                // Each test starts from a first start's settings.
                foreach (string settings in Directory.GetFiles(Zenretro.Common.FileSystemLogic.Main.UserAppDataFolderPath, "*.config"))
                    File.Delete(settings);
                System.Windows.Forms.Timer answerer = new System.Windows.Forms.Timer { Interval = 50 };
                answerer.Tick += (s, e) => AnswerDialogs();
                answerer.Start();
                try { body(); }
                catch (Exception e) { failure = e; }
                finally
                {
                    answerer.Stop();
                    foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                        form.Dispose();
                }
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            if (!thread.Join(TimeSpan.FromMinutes(2)))
                throw new TimeoutException("the window did not finish");
            if (failure != null)
                throw new Exception("failed on the UI thread", failure);
        }

        private static void AnswerDialogs()
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
            {
                if (pending != null && form.Visible && form.Modal && pending(form))
                {
                    pending = null;
                    continue;
                }
                if (form is InfoMessageForm message && form.Visible)
                {
                    Shown.Add(form.Text);
                    form.DialogResult = form.AcceptButton is Button ok && ok.DialogResult == DialogResult.OK ? DialogResult.OK : Answer;
                }
                else if (form.GetType().Name == "DialogForm" && form.Visible)
                {
                    // Mono's file and folder dialogs: type the answer and press the OK button.
                    object dialog = Application.OpenForms.OfType<RenameWizardForm>()
                        .SelectMany(main => new CommonDialog[] { main.openFileDialog, main.saveFileDialog, FolderDialog(main) })
                        .FirstOrDefault(d => Field(d, typeof(CommonDialog), "form") == form);
                    if (dialog is FileDialog files)
                    {
                        ((ComboBox)Field(files, typeof(FileDialog), "fileNameComboBox")).Text = FileDialogAnswer;
                        ((Button)Field(files, typeof(FileDialog), "openSaveButton")).PerformClick();
                    }
                    else if (dialog is FolderBrowserDialog)
                        ((Button)Field(dialog, typeof(FolderBrowserDialog), "okButton")).PerformClick();
                }
                else if (form is Zenretro.RenameMaestro.GUI.RecursiveFolderForm folder && form.Visible)
                {
                    Shown.Add(form.Name);
                    folder.chkAlwaysAnswer.Checked = FolderAlways;
                    folder.Tag = FolderAnswer;
                    folder.Close();
                }
            }
        }

        private static object Field(object owner, Type type, string name) =>
            type.GetField(name, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(owner);

        /// <summary>A control of a dialog that the dialog keeps to itself.</summary>
        internal static T Part<T>(this Form dialog, string name) => (T)Field(dialog, dialog.GetType(), name);

        /// <summary>Runs once on the next dialog of this type that shows, then lets it close.</summary>
        internal static void When<T>(Action<T> act) where T : Form => pending = form =>
        {
            if (!(form is T typed))
                return false;
            // Posted, so that dialogs it opens in turn are answered by the next ticks.
            typed.BeginInvoke((Action)(() => act(typed)));
            return true;
        };

        private static Func<Form, bool> pending;

        internal static FolderBrowserDialog FolderDialog(RenameWizardForm form) =>
            (FolderBrowserDialog)Field(form, typeof(RenameWizardForm), "folderBrowserDialog");

        /// <summary>Calls one of the list view's own handlers, as a key press, click or drop would.</summary>
        internal static void Raise(this Zenretro.Common.FileSystemControls.ZenretroListView view, string handler, EventArgs args)
        {
            typeof(Zenretro.Common.FileSystemControls.ZenretroListView)
                .GetMethod(handler, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                .Invoke(view, new object[] { view.ListView, args });
            Pump();
        }

        /// <summary>Lets the window handle what is waiting, for about the given time.</summary>
        public static void Pump(int milliseconds = 300)
        {
            DateTime until = DateTime.Now.AddMilliseconds(milliseconds);
            do
            {
                Application.DoEvents();
                Thread.Sleep(10);
            } while (DateTime.Now < until);
        }

        /// <summary>Opens the main window with these paths, as the command line does.</summary>
        internal static RenameWizardForm Start(params string[] paths)
        {
            // Mono's file dialogs record the machine's drives in a static table and refuse to record
            // one twice, so a second window in one process needs the table emptied first.
            (typeof(Form).Assembly.GetType("System.Windows.Forms.MWFVFS")
                ?.GetField("MyComputerDevicesPrefix", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic)
                ?.GetValue(null) as System.Collections.IDictionary)?.Clear();
            RenameWizardForm form = new RenameWizardForm(paths);
            form.Show();
            Pump(500);
            return form;
        }

        /// <summary>Opens the main window with the folder's entries.</summary>
        internal static RenameWizardForm Start(TempFolder folder) =>
            Start(Directory.GetFileSystemEntries(folder.Path).OrderBy(p => p, StringComparer.Ordinal).ToArray());

        /// <summary>Picks the action at this place in the action list (ER, CC, CT, ID, IN, IF, IL, IT, TT, RT).</summary>
        internal static void Pick(this RenameWizardForm form, int index)
        {
            form.lstActions.SelectedIndex = index;
            Pump();
        }

        /// <summary>Keeps a step that inserts this text at the end of each name.</summary>
        internal static void KeepInsertText(this RenameWizardForm form, string text)
        {
            form.Pick(7);
            form.actInsertText.txtInsertTextFreeForm.Text = text;
            Pump();
            form.btnNext.Press();
        }

        /// <summary>Keeps a step that changes the names to upper case.</summary>
        internal static void KeepUpperCase(this RenameWizardForm form)
        {
            form.Pick(1);
            form.actChangeCase.cboChangeCaseOptions.SelectedIndex = 0;
            Pump();
            form.btnNext.Press();
        }

        internal static void Press(this Button button)
        {
            button.PerformClick();
            Pump();
        }

        internal static string[] Names(this Zenretro.Common.FileSystemControls.ZenretroListView view) =>
            view.VirtualListFiles.Select(f => f.Name).ToArray();
    }
}
