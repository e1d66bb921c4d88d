/*
 * Holds one wizard step as a list of file records, an action string and a group box code, each
 * stored as given.
 */
using System;
using Zenretro.Common.FileSystemLogic;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Zenretro.RenameMaestro.GUI
{
    internal class WizardStep
    {
        private string action;
        private List<FileInformation> fileInfo;
        public List<FileInformation> FileInfo
        {
            get { return fileInfo; }
            set { fileInfo = value; }
        }
        public string Action
        {
            get { return action; }
            set { action = value; }
        }
        public string GroupBoxCode { get; set; }

        public override string ToString()
        {
            // A null list reads "No files"; three files with action "Trim" give "Files count: 3,
            // Action: Trim".
            return (fileInfo==null?"No files":("Files count: "+fileInfo.Count)) + ", Action: " + action;
        }
    }
}
