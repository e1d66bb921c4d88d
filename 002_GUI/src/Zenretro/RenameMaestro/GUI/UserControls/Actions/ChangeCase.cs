using System;


using System.ComponentModel;





namespace Zenretro.RenameMaestro.GUI.UserControls.Actions {
 partial class ChangeCase
  {
   public ChangeCase()
   {
    //This call is required by the Windows Form Designer.
    InitializeComponent();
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
    // When the whole text is chosen, the character count and starting position no longer apply, so
    // their inputs are disabled.
    if (this.chkChangeCaseAll.Checked) {
     this.lblChangeCaseAll1.Enabled = false;
     this.lblChangeCaseAll2.Enabled = false;
     this.txtChangeCaseAll.Enabled = false;
     this.splChangeCase.Enabled = false;
    } else {
     this.lblChangeCaseAll1.Enabled = true;
     this.lblChangeCaseAll2.Enabled = true;
     this.txtChangeCaseAll.Enabled = true;
     this.splChangeCase.Enabled = true;
    }

    // Runs the count check too, so toggling also resets an empty or zero count and refreshes the
    // preview.
    this.txtChangeCaseAll_TextHasChanged(sender, e);
   }


   private void txtChangeCaseAll_TextHasChanged(object sender, System.EventArgs e)
   {
    // A count left empty or "0" becomes "1" before the preview is rebuilt.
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

}
