using System.Windows.Forms;
using System.ComponentModel;
using Zenretro.Common.FileSystemLogic;
using System.Security;
using Zenretro.Common.FileSystemControls.Properties;

namespace Zenretro.Common.FileSystemControls
{
    /// <summary>
    /// This control provides the Virtual ListView used for the display of files.
    /// </summary>
    public class ZenretroVirtualListView : ListView
    {
        /// <summary>
        /// Fires the ItemSelectionChanged event when a range of virtual items changes its selection state.
        /// </summary>
        protected override void OnVirtualItemsSelectionRangeChanged(ListViewVirtualItemsSelectionRangeChangedEventArgs e)
        {
            base.OnVirtualItemsSelectionRangeChanged(e);

            // The range event carries no single item, so a null item and index -1 are passed;
            // handlers must not rely on the item or index here.
            this.FireItemSelectionChanged(new ListViewItemSelectionChangedEventArgs(null, -1, false));
        }

        /// <summary>
        /// Fires the ItemSelectionChanged event, which is protected by default.  This allows external code to fire the event.
        /// </summary>
        internal void FireItemSelectionChanged(ListViewItemSelectionChangedEventArgs e)
        {
            // Calls the base handler directly, so any override of OnItemSelectionChanged in this
            // class is bypassed.
            base.OnItemSelectionChanged(e);
        }

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the components container along with the control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only managed components are released, and only on an explicit dispose, never from
            // the finalizer.
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
    }
}
