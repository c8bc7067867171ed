using System.Windows.Forms;

namespace UserControls.AutoComplete
{
    internal partial class AutoCompleteTextBoxSAPCardGrid : UserControl
    {
        /// <summary>
        /// Only builds the designer-made grid for AutoCompleteTextBoxSAPCard.
        /// </summary>
        public AutoCompleteTextBoxSAPCardGrid()
        {
            InitializeComponent();
        }
    }
}
