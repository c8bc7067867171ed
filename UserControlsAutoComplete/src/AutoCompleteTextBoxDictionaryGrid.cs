using System.Windows.Forms;

namespace UserControls.AutoComplete
{
    internal partial class AutoCompleteTextBoxDictionaryGrid : UserControl
    {
        /// <summary>
        /// Only builds the designer-made grid for AutoCompleteTextBoxDictionary.
        /// </summary>
        public AutoCompleteTextBoxDictionaryGrid()
        {
            InitializeComponent();
        }
    }
}
