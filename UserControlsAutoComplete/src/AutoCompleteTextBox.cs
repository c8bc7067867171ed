/*
 * A subclass supplies the search through GetData, and the DropDownGrid setter must run before any
 * typing, because the key, text and leave handlers use the grid without a null check. Typing moves
 * the grid onto the form on first use, refills it and sizes it under the box. Choosing a row goes
 * through SelectRow, which records the result and writes the text through SetText, so no new
 * search starts. It then pushes bound columns into other controls by reflection. _selectedValue is
 * what NotNull restores on leave.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace UserControls.AutoComplete
{
    /// <summary>
    /// 自动完成文本框：输入时按 GetData(输入, false) 检索，结果显示在文本框下方的下拉表格中；
    /// 上下键移动，回车或单击选中(Text 取选中行的 ResultColumnName 列，推送 BindControl 绑定，
    /// 触发 AfterSelect)，Esc 关闭。
    /// </summary>
    public abstract class AutoCompleteTextBox : TextBox
    {
        private DataGridView _dropDownGrid;
        private Size _dropDownSize;
        private bool _selecting;
        private string _selectedValue = "";
        /// <summary>
        /// Each entry maps a target object to its property name and source column; entries are
        /// applied in the order added, duplicates included.
        /// </summary>
        private readonly List<KeyValuePair<object, string[]>> _bindings = new List<KeyValuePair<object, string[]>>();

        [Category("自定义事件")]
        [Description("选择数据后发生")]
        public event EventHandler AfterSelect;

        /// <summary>
        /// 下拉表格：列由各自的设计器给出，数据由 GetData 填入。
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public DataGridView DropDownGrid
        {
            get { return _dropDownGrid; }
            set
            {
                _dropDownGrid = value;
                // The size is read before undocking, so a grid docked to fill a 429 by 248 host
                // keeps 429 as the minimum drop-down width and 248 as the height cap.
                _dropDownSize = value.Size;
                value.Dock = DockStyle.None;
                value.Visible = false;
                value.AutoGenerateColumns = false;
                value.AllowUserToAddRows = false;
                value.AllowUserToDeleteRows = false;
                value.ReadOnly = true;
                value.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                value.MultiSelect = false;
                // The header row has index -1 and is ignored; each assignment of this property
                // adds one more handler to the grid given.
                value.CellClick += (sender, e) => { if (e.RowIndex >= 0) SelectRow(e.RowIndex); };
            }
        }

        /// <summary>
        /// 选中行中写入 Text 的列。
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string ResultColumnName { get; set; }

        [Category("样式-下拉")]
        [Description("下拉表格是否按其设计宽度显示各列(否则与文本框同宽)")]
        [DefaultValue(true)]
        public bool DropDownAutoSuitWidth { get; set; } = true;

        [Category("样式-下拉")]
        [Description("默认值，按精确匹配检索后选中")]
        [DefaultValue(null)]
        public string DefaultValue { get; set; }

        [Category("样式-下拉")]
        [Description("不允许为空：清空或未选中时恢复上次选中的值")]
        [DefaultValue(false)]
        public bool NotNull { get; set; }

        protected abstract DataTable GetData(string keyword, bool defaultvalue);

        /// <summary>
        /// 选中数据后把选中行的 columnName 列写入 control 的 propertyName 属性。
        /// </summary>
        public void BindControl(object control, string propertyName, string columnName)
        {
            _bindings.Add(new KeyValuePair<object, string[]>(control, new[] { propertyName, columnName }));
        }

        /// <summary>
        /// 清空文本和上次选中的值，再按默认值重新选中。
        /// </summary>
        public void Reset()
        {
            // Cleared first so that a NotNull box left straight after Reset restores an empty
            // text.
            _selectedValue = "";
            SetText("");
            if (Created)
                SelectDefaultValue();
        }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            if (!DesignMode)
                SelectDefaultValue();
        }

        private void SelectDefaultValue()
        {
            if (string.IsNullOrEmpty(DefaultValue))
                return;
            DataTable dt = GetData(DefaultValue, true);
            if (dt.Rows.Count > 0)
                SelectRow(dt.Rows[0]);
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            // Text set through SetText, or changed while the box lacks focus, starts no search.
            if (_selecting || !Focused)
                return;
            // 表格放到窗体上(隐藏)后才有绑定上下文，才会生成行。
            Form form = FindForm();
            // FindForm must return a form here; the grid is added once and then stays on it.
            if (_dropDownGrid.Parent != form)
                form.Controls.Add(_dropDownGrid);
            _dropDownGrid.DataSource = GetData(Text, false);
            if (_dropDownGrid.Rows.Count == 0)
                HideDropDown();
            else
                ShowDropDown();
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (_dropDownGrid.Visible)
            {
                int row = _dropDownGrid.CurrentRow == null ? -1 : _dropDownGrid.CurrentRow.Index;
                switch (e.KeyCode)
                {
                    case Keys.Down:
                        // With 5 rows and row 4 current, Min(5, 4) keeps row 4; with no current
                        // row, -1 + 1 gives row 0.
                        MoveTo(Math.Min(row + 1, _dropDownGrid.Rows.Count - 1));
                        e.Handled = true;
                        break;
                    case Keys.Up:
                        MoveTo(Math.Max(row - 1, 0));
                        e.Handled = true;
                        break;
                    case Keys.Enter:
                        if (row >= 0)
                            SelectRow(row);
                        // SuppressKeyPress also stops the KeyPress that would follow, even when no
                        // row is current.
                        e.SuppressKeyPress = true;
                        break;
                    case Keys.Escape:
                        HideDropDown();
                        e.SuppressKeyPress = true;
                        break;
                }
            }
            base.OnKeyDown(e);
        }

        protected override void OnLeave(EventArgs e)
        {
            HideDropDown();
            // If the user picked A01, then typed A0 and tabbed away, the text returns to A01.
            if (NotNull && Text != _selectedValue)
                SetText(_selectedValue);
            base.OnLeave(e);
        }

        private void MoveTo(int row)
        {
            // CurrentCell must be a visible cell, so the first visible column is used; with
            // full-row selection this selects the whole row, and with no visible column nothing
            // moves.
            foreach (DataGridViewColumn column in _dropDownGrid.Columns)
            {
                if (column.Visible)
                {
                    _dropDownGrid.CurrentCell = _dropDownGrid.Rows[row].Cells[column.Index];
                    return;
                }
            }
        }

        private void SelectRow(int row)
        {
            // The grid is bound to a DataTable, so each bound item is a DataRowView whose Row is
            // the source row.
            SelectRow(((DataRowView)_dropDownGrid.Rows[row].DataBoundItem).Row);
        }

        private void SelectRow(DataRow row)
        {
            HideDropDown();
            _selectedValue = row[ResultColumnName].ToString();
            SetText(_selectedValue);
            SelectionStart = Text.Length;
            foreach (KeyValuePair<object, string[]> binding in _bindings)
            {
                var property = binding.Key.GetType().GetProperty(binding.Value[0]);
                object value = row[binding.Value[1]];
                // DBNull becomes null; other values are converted to the property's type, so an
                // int column can fill a string property.
                property.SetValue(binding.Key, value == DBNull.Value ? null : Convert.ChangeType(value, property.PropertyType), null);
            }
            AfterSelect?.Invoke(this, EventArgs.Empty);
        }

        private void SetText(string text)
        {
            _selecting = true;
            Text = text;
            _selecting = false;
        }

        private void ShowDropDown()
        {
            Form form = FindForm();
            // With a grid designed 429 wide, a box 200 wide gets a drop-down 429 wide and a box
            // 500 wide gets one 500 wide.
            int width = DropDownAutoSuitWidth ? Math.Max(_dropDownSize.Width, Width) : Width;
            // Header plus every row plus 2, capped by the designed height: a header of 23 and
            // three rows of 23 give 94.
            int height = _dropDownGrid.ColumnHeadersHeight + 2;
            foreach (DataGridViewRow row in _dropDownGrid.Rows)
                height += row.Height;
            // The box's bottom-left corner goes from parent to screen to form coordinates, so
            // nesting the box in panels does not shift the grid.
            _dropDownGrid.Bounds = new Rectangle(form.PointToClient(Parent.PointToScreen(new Point(Left, Bottom))), new Size(width, Math.Min(height, _dropDownSize.Height)));
            _dropDownGrid.Visible = true;
            _dropDownGrid.BringToFront();
            // Makes the first row current so Enter selects it at once.
            MoveTo(0);
        }

        private void HideDropDown()
        {
            _dropDownGrid.Visible = false;
        }
    }
}
