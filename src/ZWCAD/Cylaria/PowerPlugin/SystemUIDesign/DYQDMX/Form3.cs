/*
 * Shows a window with four tabs, each filled by a docked data grid.
 */
using System.Windows.Forms;

namespace ZWCAD.Cylaria.PowerPlugin.SystemUIDesign.DYQDMX
{
    public partial class Form3 : Form
    {
        public Form3()
        {
            // Creates the tab and grid fields, which stay null until then.
            InitializeComponent();
        }
    }

}
