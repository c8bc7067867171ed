/*
 * A DataGridView whose constructor clears the Selectable control style; nothing else differs from
 * the base grid.
 */
using System.Windows.Forms;

namespace UserControls.AutoComplete.Helpers
{
    /// <summary>
    /// 下拉表格：单击不抢走文本框的焦点，输入始终留在文本框中。
    /// </summary>
    public class DataGridViewEx : DataGridView
    {
        public DataGridViewEx()
        {
            SetStyle(ControlStyles.Selectable, false);
        }
    }
}
