/*
 * Holds the designed grid whose DataGridView AutoCompleteTextBoxCiZu uses as its drop-down.
 */
using System.Windows.Forms;

namespace UserControls.AutoComplete
{
    internal partial class AutoCompleteTextBoxCiZuGrid : UserControl
    {
        public AutoCompleteTextBoxCiZuGrid()
        {
            InitializeComponent();
        }
    }
}
