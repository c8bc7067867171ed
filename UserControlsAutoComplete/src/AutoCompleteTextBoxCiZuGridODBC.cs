/*
 * Holds the designed grid whose DataGridView AutoCompleteTextBoxCiZuODBC uses as its drop-down
 * list.
 */
using System.Windows.Forms;

namespace UserControls.AutoComplete
{
    internal partial class AutoCompleteTextBoxCiZuGridODBC : UserControl
    {
        public AutoCompleteTextBoxCiZuGridODBC()
        {
            InitializeComponent();
        }
    }
}
