/*
 * Edits one change-case rename action. Reset puts the controls back to their defaults. GetAction
 * turns the current choices into an encoded action string, or null while the choices are
 * incomplete. Every handler ends in ShowPreview. The "all of the text" checkbox goes through the
 * count-box handler, so toggling it also sets the enabled state, normalises the count and
 * refreshes the preview.
 */
using System;


using System.ComponentModel;






 public partial class ChangeCaseControl
  {
   public ChangeCaseControl()
   {
    //This call is required by the Windows Form Designer.
    InitializeComponent();
    // The case rules count positions from the start only, so the end position is not offered.
    this.splChangeCase.RemoveDropDownItem(StartingPositionPicker.StartingPosition.End);
   }

   /// <summary>
   /// Only the area choice is checked here, so preview can be allowed while GetAction still returns
   /// null for a missing case option.
   /// </summary>
   internal override bool CanShowPreview => this.cboChangeCaseArea.SelectedIndex >= 0;

   internal override void RefreshControls() {
    // Replays the checkbox handler to re-sync enabled states; the null sender and args are never
    // read.
    this.chkChangeCaseAll_CheckedChanged(null, null);
   }

   internal override void Reset() {
    this.cboChangeCaseArea.SelectedIndex = 0;
    this.txtChangeCaseAll.Text = "";
    this.splChangeCase.SelectedPosition = StartingPositionPicker.StartingPosition.Start;
    this.splChangeCase.StartingPositionClear();
    this.cboChangeCaseOptions.SelectedIndex = 0;
    // Checked is set last. If it was already true, CheckedChanged does not fire, so the count
    // controls keep whatever enabled state they had.
    this.chkChangeCaseAll.Checked = true;
   }

   /// <summary>
   /// The whole text ("Wh*1000" from the start), or a count of characters from the chosen
   /// position, changed to the case at the option's index ("Ch*"); null while incomplete.
   /// </summary>
   internal override string GetAction() {
    // SelectedIndex is -1 when nothing is picked in a combo.
    if (this.cboChangeCaseOptions.SelectedIndex < 0 || this.cboChangeCaseArea.SelectedIndex < 0)
     return null;
    string action = "CC&%:$" + BuildAreaText(this.cboChangeCaseArea);
    // When checked, the count box and position picker are ignored and a fixed whole-text segment
    // is used instead.
    if (this.chkChangeCaseAll.Checked)
     action += "spl*B&%:$Wh*1000&%:$";
    else if (this.txtChangeCaseAll.NumericValue > 0 && StartingPositionIsValid(this.splChangeCase))
     action += BuildStartingCode(this.splChangeCase) + "Wh*" + this.txtChangeCaseAll.NumericValue + "&%:$";
    else
     return null;
    // Example: with the checkbox on and "First Letters Case" (index 2) chosen, the string ends
    // with "spl*B&%:$Wh*1000&%:$Ch*2&%:$".
    return action + "Ch*" + this.cboChangeCaseOptions.SelectedIndex + "&%:$";
   }

  #region Event Handling

   private void cboChangeCaseArea_SelectedIndexChanged(object sender, System.EventArgs e)
   {
    this.ShowPreview(null, null);
   }


   private void splChangeCase_StartingPostionList_Changed(object sender, System.EventArgs e) {
    this.ShowPreview(null, null);
   }


   internal void chkChangeCaseAll_CheckedChanged(object sender, System.EventArgs e) {
    if (this.chkChangeCaseAll.Checked) {
     this.lblChangeCaseAll1.Enabled = false;
     this.lblChangeCaseAll2.Enabled = false;
     this.txtChangeCaseAll.Enabled = false;
     this.splChangeCase.IsPositionEnabled = false;
    } else {
     this.lblChangeCaseAll1.Enabled = true;
     this.lblChangeCaseAll2.Enabled = true;
     this.txtChangeCaseAll.Enabled = true;
     this.splChangeCase.IsPositionEnabled = true;
    }

    // Runs the count handler, which restores the count and refreshes the preview after any toggle.
    this.txtChangeCaseAll_TextHasChanged(sender, e);
   }


   private void txtChangeCaseAll_TextHasChanged(object sender, System.EventArgs e)
   {
    // An empty or "0" count is replaced by 1, so the count the action uses stays positive.
    if (this.txtChangeCaseAll.Text.Length == 0 || this.txtChangeCaseAll.Text == "0") {
     this.txtChangeCaseAll.Text = "1";
    }
    this.ShowPreview(null, null);
   }


   private void cboChangeCaseOptions_SelectedIndexChanged(object sender, System.EventArgs e) {
    this.ShowPreview(null, null);
   }

  #endregion

 }


