/*
 * A position picker that combines a drop-down of four anchors with a number box, which is enabled
 * only for the two offset anchors. SelectedText maps between the drop-down captions and the
 * SelectedValue enum. StartingPosition reads the number and falls back to 1 when the box is
 * disabled or empty. Selection changes, number edits and the setters of SelectedText and
 * StartingPosition all raise StartingPostionList_Changed through ThrowChangedEvent. Enabled hides
 * the base property; it drives the drop-down and its label, and indirectly the number box.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Zenretro.RenameMaestro.GUI.UserControls
{
    public class StartingPostionList : UserControl
    {
        private System.ComponentModel.Container components = null;
        private Label lblWarning;
        private ComboBox cboStarting;
        private Label lblStarting;
        private NumericTextBox txtStarting;

        public enum SelectedValue
        {
            Start,
            StartPlus,
            End,
            EndMinus,
        }
        public StartingPostionList()
        {
            InitializeComponent();
        }
        /// <summary>
        /// This returns null when nothing is selected, and Start for a caption not matched below.
        /// Lookup is by caption text, so these strings must match the items added in
        /// InitializeComponent.
        /// </summary>
        public SelectedValue? SelectedText
        {
            get
            {
                if (cboStarting.SelectedIndex == -1) return null;
                switch (cboStarting.SelectedItem.ToString())
                {
                    case "The end minus...":
                        return SelectedValue.EndMinus;
                    case "The end":
                        return SelectedValue.End;
                    case "The start":
                        return SelectedValue.Start;
                    case "The start plus...":
                        return SelectedValue.StartPlus;
                }
                return SelectedValue.Start;
            }
            set
            {
                // A null value changes nothing but still raises the changed event. A value whose
                // caption was removed with RemoveDropDownItem leaves the selection as it was. A
                // real selection change also raises the event through the drop-down handler, so
                // listeners can be notified twice.
                if (value != null)
                {
                    string selectIt;
                    switch (value ?? SelectedValue.Start)
                    {
                        case SelectedValue.EndMinus:
                            selectIt = "The end minus...";
                            break;
                        case SelectedValue.End:
                            selectIt = "The end";
                            break;
                        case SelectedValue.Start:
                            selectIt = "The start";
                            break;
                        case SelectedValue.StartPlus:
                            selectIt = "The start plus...";
                            break;
                        default:
                            selectIt = "";
                            break;
                    }
                    for (int i = 0; i < cboStarting.Items.Count; i++)
                    {
                        if (cboStarting.Items[i].ToString() == selectIt)
                        {
                            cboStarting.SelectedIndex = i;
                            break;
                        }
                    }
                }
                ThrowChangedEvent();
            }
        }
        public int MaxLength
        {
            set { txtStarting.MaxLength = value; }
            get { return txtStarting.MaxLength; }
        }
        /// <summary>
        /// This hides Control.Enabled, so it applies only through a StartingPostionList-typed
        /// reference. The base Enabled and lblWarning are left untouched.
        /// </summary>
        public new bool Enabled
        {
            set
            {
                cboStarting.Enabled = value;
                lblStarting.Enabled = value;
                // This re-checks whether the number box may be enabled, normalises its text and
                // raises the changed event.
                cboStarting_SelectedIndexChanged(null, null);
            }
            get
            {
                // Reading the property also updates the number box's enabled state as a side
                // effect.
                txtStartingEnable();
                return cboStarting.Enabled;
            }
        }
        public int StartingPosition
        {
            get
            {
                // With "The end minus..." and "5" this returns 5. With "The end" it returns 1,
                // whatever the box holds.
                if (txtStarting.Enabled && txtStarting.Text.Length > 0)
                    return Convert.ToInt32(txtStarting.Text);
                else
                    return 1;
            }
            set
            {
                txtStarting.Text = value.ToString();
                ThrowChangedEvent();
            }
        }


        public event EventHandler StartingPostionList_Changed;

        void txtStartingEnable()
        {
            // An offset can be entered only for StartPlus and EndMinus, and only while the
            // drop-down itself is enabled.
            if (cboStarting.Enabled && (SelectedText == SelectedValue.StartPlus || SelectedText == SelectedValue.EndMinus))
                txtStarting.Enabled = true;
            else
                txtStarting.Enabled = false;
        }
        private void cboStarting_SelectedIndexChanged(object sender, EventArgs e)
        {
            txtStartingEnable();
            // The text handler normalises the number and raises the changed event, so each
            // selection change notifies listeners.
            txtStarting_TextHasChanged(null, null);
        }


        private void StartingPostionList_Resize(object sender, EventArgs e)
        {
            // The height stays fixed at 40, and the number box and warning marker are pinned to
            // the right edge. For example, a width of 144 gives a combo width of 108, a number box
            // at left 112 and the marker at 137, matching the designer layout.
            this.Size = new Size(this.Width, 40);
            cboStarting.Width = this.Width - 36;
            txtStarting.Left = this.Width - 32;
            lblWarning.Left = this.Width - 7;
        }
        public void RemoveDropDownItem(SelectedValue item)
        {
            // Removing an absent caption has no effect, and any exception from the removal is
            // swallowed.
            try
            {
                switch (item)
                {
                    case SelectedValue.Start:
                        cboStarting.Items.Remove("The start");
                        break;
                    case SelectedValue.End:
                        cboStarting.Items.Remove("The end");
                        break;
                    case SelectedValue.StartPlus:
                        cboStarting.Items.Remove("The start plus...");
                        break;
                    case SelectedValue.EndMinus:
                        cboStarting.Items.Remove("The end minus...");
                        break;
                }
            }
            catch { }
        }
        private void txtStarting_TextHasChanged(object sender, EventArgs e)
        {
            // Convert.ToInt32 followed by Math.Abs drops leading zeros, so "007" becomes "7". A
            // zero or empty box is then reset to "1", which keeps the value at 1 or more.
            if (txtStarting.Text != "")
                txtStarting.Text = Math.Abs(Convert.ToInt32(txtStarting.Text)).ToString();
            if (txtStarting.Text.Length == 0 || txtStarting.Text == "0")
                txtStarting.Text = "1";
            ThrowChangedEvent();
        }
        public void StartingPositionClear()
        {
            // StartingPosition reports 1 while the box is empty.
            txtStarting.Text = "";
        }
        /// <summary>
        /// Throws the user changed text or anything else event.
        /// </summary>
        private void ThrowChangedEvent()
        {
            // The sender is this control with empty EventArgs, not the inner control that changed.
            if (StartingPostionList_Changed != null)
            {
                StartingPostionList_Changed(this, new EventArgs());
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.cboStarting = new ComboBox();
            this.lblStarting = new Label();
            this.lblWarning = new Label();
            this.txtStarting = new NumericTextBox();
            this.SuspendLayout();
            // 
            // cboStarting
            // 
            this.cboStarting.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboStarting.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cboStarting.Items.AddRange(new object[] {
            "The start",
            "The start plus...",
            "The end",
            "The end minus..."});
            this.cboStarting.Location = new Point(0, 16);
            this.cboStarting.Name = "cboStarting";
            this.cboStarting.Size = new Size(108, 21);
            this.cboStarting.TabIndex = 11;
            this.cboStarting.SelectedIndexChanged += new EventHandler(this.cboStarting_SelectedIndexChanged);
            // 
            // lblStarting
            // 
            this.lblStarting.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblStarting.Location = new Point(0, 0);
            this.lblStarting.Name = "lblStarting";
            this.lblStarting.Size = new Size(88, 16);
            this.lblStarting.TabIndex = 9;
            this.lblStarting.Text = "&Beginning at";
            // 
            // lblWarning
            // 
            this.lblWarning.Font = new Font("Tahoma", 14.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblWarning.ForeColor = Color.Red;
            this.lblWarning.Location = new Point(137, 16);
            this.lblWarning.Name = "lblWarning";
            this.lblWarning.Size = new Size(11, 21);
            this.lblWarning.TabIndex = 13;
            this.lblWarning.Text = "!";
            this.lblWarning.TextAlign = ContentAlignment.TopCenter;
            this.lblWarning.Visible = false;
            // 
            // txtStarting
            // 
            this.txtStarting.AllowDecimal = false;
            this.txtStarting.AllowPlusAndMinusSigns = false;
            this.txtStarting.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtStarting.Location = new Point(112, 16);
            this.txtStarting.MaxLength = 3;
            this.txtStarting.Name = "txtStarting";
            this.txtStarting.Number = null;
            this.txtStarting.Size = new Size(24, 21);
            this.txtStarting.TabIndex = 12;
            this.txtStarting.TextHasChanged += new EventHandler(this.txtStarting_TextHasChanged);
            // 
            // StartingPostionList
            // 
            this.Controls.Add(this.lblWarning);
            this.Controls.Add(this.txtStarting);
            this.Controls.Add(this.cboStarting);
            this.Controls.Add(this.lblStarting);
            this.Name = "StartingPostionList";
            this.Size = new Size(144, 40);
            this.Resize += new EventHandler(this.StartingPostionList_Resize);
            this.ResumeLayout(false);
        }
    }
}
