using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Zenretro.RenameMaestro.GUI.UserControls {
 public class ZenretroNumericUpDown : System.Windows.Forms.NumericUpDown {

  #region Private Methods

  // this is kind of overkill, since the control has a lot of inner works
  // that I don't understand, but at base it does the trick.  I wish there was
  // UpAll and DownAll methods so I could handle the event wholesale...
  protected override void OnTextChanged(System.EventArgs e) {
   base.OnTextChanged(e);

   // only react to text typed by the user
   if (!UserEdit) {
    return;
   }

   // A lone minus sign or empty text leaves Value as it is while the user is still typing.
   if (Text == "-" || Text == "") {
    return;
   }

   decimal tmp;
   // Unparsable or out-of-range text leaves Value unchanged.
   if (!decimal.TryParse(Text, out tmp) || tmp < Minimum || tmp > Maximum) {
    Value = Value;
    return;
   }

   Value = tmp;
  }


  /// <summary>
  /// Rewrites the text from Value on leaving, replacing anything typed that was not accepted.
  /// </summary>
  protected override void OnValidated(System.EventArgs e) {
   UpdateEditText();
   base.OnValidated(e);
  }


  private System.ComponentModel.IContainer components;

  protected override void Dispose(bool disposing) {
   if (disposing && components != null) {
    components.Dispose();
   }
   base.Dispose(disposing);
  }


  private void InitializeComponent() {
   this.components = new System.ComponentModel.Container();
   this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
  }

  #endregion

 }

}
