using System.Windows.Forms;

namespace Zenretro.Common.Controls {
    /// <summary>
    /// A label that holds a panel's status text.
    /// </summary>
    public class ContainerLabel : Label {
    }
}
