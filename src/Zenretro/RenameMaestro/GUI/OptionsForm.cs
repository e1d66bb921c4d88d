/*
 * Options dialog, shown with the main window as its Owner, that reads settings from the owner's
 * config when shown, and writes them back and saves them on OK. It edits keep-on-top, how folder
 * contents are added, and a sorted list of names to skip. It can also export the main window's
 * action list to a .rma file or import one. Import rebuilds the main window's wizard steps from
 * the loaded actions and refreshes its preview and action list. The handlers that read settings
 * cast Owner to MainForm, so that owner must be set before the form is shown.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace Zenretro.RenameMaestro.GUI {
	/// <summary>
	/// Summary description for Options.
	/// </summary>
	internal class OptionsForm : BaseForm {
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
        private Button btnCancel;
        private Button btnOK;
        private CheckBox chkKeepOnTop;
        private ComboBox cboRecursiveFolderOptions;
        private Label label1;
        private GroupBox groupBox1;
        internal Button btnImportActions;
        internal Button btnExportActions;
        private Label label2;
        private ListBox lstIgnore;
        private TextBox txtIgnore;
        internal Button btnAddIgnore;
        internal Button btnRemoveIgnore;

		protected override void Dispose( bool disposing ) {
			if( disposing ) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

        private ToolTip toolTip1;

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OptionsForm));
            this.cboRecursiveFolderOptions = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnImportActions = new System.Windows.Forms.Button();
            this.btnExportActions = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.lstIgnore = new System.Windows.Forms.ListBox();
            this.txtIgnore = new System.Windows.Forms.TextBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.btnRemoveIgnore = new System.Windows.Forms.Button();
            this.btnAddIgnore = new System.Windows.Forms.Button();
            this.chkKeepOnTop = new System.Windows.Forms.CheckBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // cboRecursiveFolderOptions
            // 
            this.cboRecursiveFolderOptions.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboRecursiveFolderOptions.FormattingEnabled = true;
            this.cboRecursiveFolderOptions.Location = new System.Drawing.Point(20, 65);
            this.cboRecursiveFolderOptions.Name = "cboRecursiveFolderOptions";
            this.cboRecursiveFolderOptions.Size = new System.Drawing.Size(279, 21);
            this.cboRecursiveFolderOptions.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(17, 49);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(122, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "When adding a folder...";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnImportActions);
            this.groupBox1.Controls.Add(this.btnExportActions);
            this.groupBox1.Location = new System.Drawing.Point(20, 104);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(279, 55);
            this.groupBox1.TabIndex = 3;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Multiple Actions";
            // 
            // btnImportActions
            // 
            this.btnImportActions.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnImportActions.Image = global::Zenretro.RenameMaestro.GUI.Properties.Resources.Import;
            this.btnImportActions.Location = new System.Drawing.Point(14, 20);
            this.btnImportActions.Name = "btnImportActions";
            this.btnImportActions.Size = new System.Drawing.Size(110, 24);
            this.btnImportActions.TabIndex = 0;
            this.btnImportActions.Tag = "Import an action list into RenameMaestro.";
            this.btnImportActions.Text = "&Import Actions";
            this.btnImportActions.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTip1.SetToolTip(this.btnImportActions, "This overwrites existing actions");
            this.btnImportActions.Click += new System.EventHandler(this.btnImportActions_Click);
            // 
            // btnExportActions
            // 
            this.btnExportActions.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnExportActions.Enabled = false;
            this.btnExportActions.Image = global::Zenretro.RenameMaestro.GUI.Properties.Resources.Export;
            this.btnExportActions.Location = new System.Drawing.Point(154, 20);
            this.btnExportActions.Name = "btnExportActions";
            this.btnExportActions.Size = new System.Drawing.Size(110, 24);
            this.btnExportActions.TabIndex = 1;
            this.btnExportActions.Tag = "Import an action list to a file.";
            this.btnExportActions.Text = "&Export Actions";
            this.btnExportActions.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTip1.SetToolTip(this.btnExportActions, "For re-use another time");
            this.btnExportActions.Click += new System.EventHandler(this.btnExportActions_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(17, 185);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(254, 13);
            this.label2.TabIndex = 4;
            this.label2.Text = "When adding files or folders, ignore these names...";
            // 
            // lstIgnore
            // 
            this.lstIgnore.FormattingEnabled = true;
            this.lstIgnore.Location = new System.Drawing.Point(20, 229);
            this.lstIgnore.Name = "lstIgnore";
            this.lstIgnore.Size = new System.Drawing.Size(279, 121);
            this.lstIgnore.TabIndex = 8;
            this.lstIgnore.SelectedIndexChanged += new System.EventHandler(this.lstIgnore_SelectedIndexChanged);
            // 
            // txtIgnore
            // 
            this.txtIgnore.Location = new System.Drawing.Point(20, 203);
            this.txtIgnore.MaxLength = 150;
            this.txtIgnore.Name = "txtIgnore";
            this.txtIgnore.Size = new System.Drawing.Size(205, 21);
            this.txtIgnore.TabIndex = 5;
            this.txtIgnore.TextChanged += new System.EventHandler(this.txtIgnore_TextChanged);
            this.txtIgnore.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtIgnore_KeyPress);
            // 
            // btnRemoveIgnore
            // 
            this.btnRemoveIgnore.Enabled = false;
            this.btnRemoveIgnore.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRemoveIgnore.Image = global::Zenretro.RenameMaestro.GUI.Properties.Resources.FileDelete;
            this.btnRemoveIgnore.Location = new System.Drawing.Point(268, 201);
            this.btnRemoveIgnore.Name = "btnRemoveIgnore";
            this.btnRemoveIgnore.Size = new System.Drawing.Size(31, 23);
            this.btnRemoveIgnore.TabIndex = 7;
            this.toolTip1.SetToolTip(this.btnRemoveIgnore, "Remove this name");
            this.btnRemoveIgnore.Click += new System.EventHandler(this.btnRemoveIgnore_Click);
            // 
            // btnAddIgnore
            // 
            this.btnAddIgnore.Enabled = false;
            this.btnAddIgnore.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAddIgnore.Image = global::Zenretro.RenameMaestro.GUI.Properties.Resources.FileAdd;
            this.btnAddIgnore.Location = new System.Drawing.Point(231, 201);
            this.btnAddIgnore.Name = "btnAddIgnore";
            this.btnAddIgnore.Size = new System.Drawing.Size(31, 23);
            this.btnAddIgnore.TabIndex = 6;
            this.toolTip1.SetToolTip(this.btnAddIgnore, "Add this name");
            this.btnAddIgnore.Click += new System.EventHandler(this.btnAddIgnore_Click);
            // 
            // chkKeepOnTop
            // 
            this.chkKeepOnTop.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.chkKeepOnTop.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkKeepOnTop.Location = new System.Drawing.Point(20, 12);
            this.chkKeepOnTop.Name = "chkKeepOnTop";
            this.chkKeepOnTop.Size = new System.Drawing.Size(211, 24);
            this.chkKeepOnTop.TabIndex = 0;
            this.chkKeepOnTop.Text = "&Always keep RenameMaestro on top";
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOK.Image = global::Zenretro.RenameMaestro.GUI.Properties.Resources.SaveMultiple;
            this.btnOK.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnOK.Location = new System.Drawing.Point(43, 379);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(84, 28);
            this.btnOK.TabIndex = 9;
            this.btnOK.Text = "&OK";
            this.btnOK.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.Image = global::Zenretro.RenameMaestro.GUI.Properties.Resources.Close;
            this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCancel.Location = new System.Drawing.Point(192, 379);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(84, 28);
            this.btnCancel.TabIndex = 10;
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // OptionsForm
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(318, 431);
            this.Controls.Add(this.btnRemoveIgnore);
            this.Controls.Add(this.btnAddIgnore);
            this.Controls.Add(this.txtIgnore);
            this.Controls.Add(this.lstIgnore);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.cboRecursiveFolderOptions);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.chkKeepOnTop);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OptionsForm";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Options";
            this.Shown += new System.EventHandler(this.OptionsForm_Shown);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.OptionsForm_KeyUp);
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
		#endregion

		internal OptionsForm() {
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Nothing is written to the config, so edits made in the dialog are dropped.
		/// </summary>
		private void btnCancel_Click(object sender, EventArgs e) {
            Close();
		}
        
		private void btnOK_Click(object sender, EventArgs e) {
			MainForm tempo = this.Owner as MainForm;

		    // The owner changes at once, not only in the saved config.
		    this.Owner.TopMost = this.chkKeepOnTop.Checked;

            tempo.config.KeepOnTop = this.chkKeepOnTop.Checked;
            // The combo index is stored as the option number, so the order of
            // Utility.RecurseFolderOptions must match the stored values.
            tempo.config.FolderContentAddition = (Int16)cboRecursiveFolderOptions.SelectedIndex;
            lstIgnore.Sorted = true;
            // Ignores is rebuilt from the list box, so removals made here take effect; setting
            // Sorted first makes the saved order alphabetical.
            tempo.config.Ignores.Clear();
            foreach (String s in lstIgnore.Items) {
                tempo.config.Ignores.Add(s);
            }

            Utility.SaveConfig(tempo.config);
            Close();
		}

		private void OptionsForm_Shown(object sender, EventArgs e) {
			MainForm tempo = this.Owner as MainForm;

            // Export needs at least one wizard step; otherwise the button stays disabled, as the
            // designer left it.
            btnExportActions.Enabled = tempo.wizardSteps.Count > 0;

			chkKeepOnTop.Checked = tempo.config.KeepOnTop;
            // This sorts the config's own list in place, not just the displayed copy.
            tempo.config.Ignores.Sort();
            lstIgnore.Items.AddRange(tempo.config.Ignores.ToArray());
			cboRecursiveFolderOptions.Items.AddRange(Utility.RecurseFolderOptions.ToArray());
            // This must follow the AddRange above, because setting an index on an empty combo
            // throws ArgumentOutOfRangeException.
            cboRecursiveFolderOptions.SelectedIndex = tempo.config.FolderContentAddition;
		}

		private void OptionsForm_KeyUp(object sender, KeyEventArgs e) {
			if(e.KeyCode == Keys.Escape) {
				Close();
			}
		}

        private void btnExportActions_Click(object sender, EventArgs e) {
            MainForm mf = this.Owner as MainForm;

            mf.saveFileDialog.InitialDirectory = mf.config.ExportLocation;
            mf.saveFileDialog.Title = "Export Actions";

            DialogResult dr = mf.saveFileDialog.ShowDialog(this);
            if (dr != DialogResult.OK)
                return;

            // .rma is appended only when missing: "list" becomes "list.rma", while "list.rma"
            // stays as it is.
            if (!mf.saveFileDialog.FileName.EndsWith(".rma"))
                mf.saveFileDialog.FileName = mf.saveFileDialog.FileName + ".rma";

            File.WriteAllText(mf.saveFileDialog.FileName, mf.renameMain.Actions.ToString());
            // The full file name is stored, and both import and export use it as the next
            // InitialDirectory.
            mf.config.ExportLocation = mf.saveFileDialog.FileName;
            Utility.SaveConfig(mf.config);
            Close();
        }

        private void btnImportActions_Click(object sender, EventArgs e) {
            MainForm mf = this.Owner as MainForm;

            // Reset clears settings left by earlier uses of the shared dialog before new ones are
            // set.
            mf.openFileDialog.Reset(); // Mono update fix
            mf.openFileDialog.Title = "Import Actions";
            mf.openFileDialog.InitialDirectory = mf.config.ExportLocation;
            // The save dialog's filter is copied so both dialogs offer the same file types.
            mf.openFileDialog.Filter = mf.saveFileDialog.Filter;
            mf.openFileDialog.Multiselect = false;
            // Any exception from setting AutoUpgradeEnabled is swallowed, so the dialog still
            // opens.
            try {
                mf.openFileDialog.AutoUpgradeEnabled = true;
            }
            catch (Exception) {}

            mf.openFileDialog.DereferenceLinks = false;  // Mono fix, just incase

            DialogResult dr = mf.openFileDialog.ShowDialog(this);
            if (dr != DialogResult.OK)
                return;

            // handle any existing actions
            if (mf.renameMain.Actions.Count > 0) {
                // already have existing
                DialogResult dr2 = MessageBox.Show(this,
                    "Are you sure you want to overwrite your existing actions?", "RenameMaestro - Confirm Action Overwrite",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                if (dr2 == DialogResult.No) {
                    return;
                }
            }

            // Both lists are cleared before loading, so if the file yields no actions the main
            // window is left with none.
            mf.renameMain.Actions.Clear();
            mf.wizardSteps.Clear();

            mf.renameMain.Actions.Load(mf.openFileDialog.FileName);
            if (mf.renameMain.Actions.Count < 1) {
                System.Windows.Forms.MessageBox.Show(this, "No actions could be found in this RenameMaestro action file!",
                    "RenameMaestro - No Actions Found", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // Preview is held off while the groups are filled, then turned back on after the last
            // group is selected.
            GroupBoxUtility.allowPreview = false;
            mf.reviewMode = false;
            mf.singleActionMode = false; // make sure we don't loop with any errors

            // load groups
            WizardStep ws;
            foreach (String s in mf.renameMain.Actions) {
                ws = new WizardStep();
                ws.Action = s;
                // The first two characters of an action name its group, as "IT" does for insert
                // text.
                ws.GroupBoxCode = s.Substring(0, 2);
                mf.wizardSteps.Add(ws);
                Utility.PopulateGroup(mf, mf.wizardSteps[mf.wizardSteps.Count-1]);
            }
            // The last imported group is the one shown; the list cannot be empty here because of
            // the count check above.
            GroupBoxUtility.SelectGroup(mf, mf.wizardSteps[mf.wizardSteps.Count - 1].GroupBoxCode, false, false);
            GroupBoxUtility.allowPreview = true;

            mf.actionCounter = mf.renameMain.Actions.Count;

            // With the sorters removed, both lists keep their current item order for the full
            // preview.
            mf.vwOriginal.ListViewItemSorter = null;
            mf.vwPreview.ListViewItemSorter = null;
            mf.ShowPreview("FullPreview", null);

            mf.MakeStarterVisible(true);
            mf.PreviewNextEnable(false);
            Utility.GenerateMyActionsList(mf);
            mf.MyActionsLaf(true);
            mf.btnFinish.Focus();

            mf.config.ExportLocation = mf.openFileDialog.FileName;
            Utility.SaveConfig(mf.config);
            Close();
        }

        private void btnAddIgnore_Click(object sender, EventArgs e) {
            try {
                // A name already listed is not added again; matching is exact, case included.
                if (lstIgnore.Items.Contains(txtIgnore.Text)) {
                    lstIgnore.SelectedItem = txtIgnore.Text;
                    txtIgnore.Text = "";
                    return;
                }

                lstIgnore.Items.Add(txtIgnore.Text);
                txtIgnore.Text = "";
                // Setting Sorted after the add moves the new entry into alphabetical place.
                lstIgnore.Sorted = true;
            }
            catch (Exception) { }
        }

        private void btnRemoveIgnore_Click(object sender, EventArgs e) {
            try {
                // After removal, the same index points at the next entry. If the removed entry was
                // the last one, the setter throws and the catch absorbs it.
                int i = lstIgnore.SelectedIndex;
                lstIgnore.Items.RemoveAt(i);
                lstIgnore.SelectedIndex = i;
            }
            catch {}
            finally {
                // This runs in finally so the Remove button matches the selection even after an
                // exception.
                lstIgnore_SelectedIndexChanged(this, e);
            }
        }

        private void lstIgnore_SelectedIndexChanged(object sender, EventArgs e) {
            this.btnRemoveIgnore.Enabled = (lstIgnore.SelectedIndex >= 0);
        }

        private void txtIgnore_TextChanged(object sender, EventArgs e) {
            // Whitespace-only text leaves Add disabled. Typing also drops any list selection.
            this.btnAddIgnore.Enabled = txtIgnore.Text.Trim().Length > 0;
            lstIgnore.SelectedItems.Clear();
        }

        private void txtIgnore_KeyPress(object sender, KeyPressEventArgs e) {
            // Characters that are invalid in file names are rejected; backspace is let through.
            Zenretro.RenameMaestro.GUI.UserControls.Actions.ActionControl.ReallyStupidCharacter_KeyPress(sender, e);
        }
    }
}
