// Stand-in for the vendor framework base form Velmeren.FormControl.Forms.VelmerenFormBase: a plain
// Windows Forms Form with the DisplayControled flag the designers set.
using System.ComponentModel;
using System.Windows.Forms;

namespace Velmeren.FormControl.Forms
{
    public class VelmerenFormBase : Form
    {
        /// <summary>Set by the designer files; kept, not acted on.</summary>
        [DefaultValue(false)]
        public bool DisplayControled { get; set; }
    }
}
