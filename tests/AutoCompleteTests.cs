using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using UserControls.AutoComplete;
using Xunit;

namespace CALDERA.Tests
{
    /// <summary>
    /// The auto-complete boxes on a shown form against the SQL Server stand-in that .ci/run starts
    /// (the ODBC phrase box through unixODBC and FreeTDS), with the sample rows of CALDERA.sql.
    /// Typing is the box's text changing while it has the focus; keys and clicks go to the
    /// control's own key and cell-click handlers.
    /// </summary>
    public class AutoCompleteTests
    {
        /// <summary>
        /// The extra TextBox is added after the given controls, so with two boxes it sits at
        /// Controls[2]; moving focus there makes a box lose focus. DoEvents after Show lets the
        /// form handle its pending messages before any typing starts.
        /// </summary>
        static Form Show(params Control[] controls)
        {
            Form form = new Form();
            form.Controls.AddRange(controls);
            form.Controls.Add(new TextBox { Top = 200 });
            form.Show();
            Application.DoEvents();
            return form;
        }

        /// <summary>
        /// Focus must succeed, because a text change counts as typing only while the box has the
        /// focus; a box that is not on a shown form fails here. DoEvents then lets the messages
        /// from the change be handled before the test reads the grid.
        /// </summary>
        static void Type(AutoCompleteTextBox box, string text)
        {
            Assert.True(box.Focus());
            box.Text = text;
            Application.DoEvents();
        }

        /// <summary>
        /// OnKeyDown is protected, so it is called by reflection. It raises KeyDown and runs any
        /// override, but no window message is sent and KeyPress and KeyUp are not raised. The keys
        /// go in order and carry no modifiers.
        /// </summary>
        static void Press(Control box, params Keys[] keys)
        {
            MethodInfo onKeyDown = typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance);
            foreach (Keys key in keys)
                onKeyDown.Invoke(box, new object[] { new KeyEventArgs(key) });
        }

        /// <summary>
        /// Column index is always 0, so only the row index matters; OnCellClick raises CellClick
        /// the way a mouse click on that cell would.
        /// </summary>
        static void Click(DataGridView grid, int row)
        {
            typeof(DataGridView).GetMethod("OnCellClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(grid, new object[] { new DataGridViewCellEventArgs(0, row) });
        }

        /// <summary>
        /// The grid must already be visible. Each row's DataBoundItem is cast to DataRowView, so
        /// this works only when the grid is bound to a DataTable or DataView; otherwise the cast
        /// throws.
        /// </summary>
        static string[] Shown(AutoCompleteTextBox box, string column)
        {
            Assert.True(box.DropDownGrid.Visible);
            return box.DropDownGrid.Rows.Cast<DataGridViewRow>().Select(r => ((DataRowView)r.DataBoundItem)[column].ToString()).ToArray();
        }

        /// <summary>
        /// GetMethod looks the method up by name alone, so an overload of GetData would make it
        /// throw AmbiguousMatchException. Anything GetData throws comes back wrapped in
        /// TargetInvocationException. In the tests below, exact true matches the whole value and
        /// false matches as typed.
        /// </summary>
        static DataTable GetData(AutoCompleteTextBox box, string keyword, bool exact)
        {
            return (DataTable)box.GetType().GetMethod("GetData", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(box, new object[] { keyword, exact });
        }

        static string[] Column(DataTable table, string column)
        {
            return table.Rows.Cast<DataRow>().Select(r => r[column].ToString()).ToArray();
        }

        /// <summary>Shows box, types keyword, picks with the keys; returns the bound column's text.</summary>
        static string Pick(AutoCompleteTextBox box, string keyword, string column, string[] expected, params Keys[] keys)
        {
            Label bound = new Label();
            int selected = 0;
            box.BindControl(bound, "Text", column);
            box.AfterSelect += (sender, e) => selected++;
            using (Show(box, bound))
            {
                Type(box, keyword);
                Assert.Equal(expected, Shown(box, box.ResultColumnName));
                Press(box, keys);
                Assert.False(box.DropDownGrid.Visible);
                Assert.Equal(1, selected);
                return bound.Text;
            }
        }

        [Fact]
        public void PhraseBoxShowsPhrasesByShortcutAndPicksWithTheKeyboard()
        {
            AutoCompleteTextBoxCiZu box = new AutoCompleteTextBoxCiZu();
            // Down moves from the first row to the second, so Enter picks 合格待复核, whose
            // KuaiJieBianMa is hgdfh.
            Assert.Equal("hgdfh", Pick(box, "h", "KuaiJieBianMa", new[] { "合格", "合格待复核" }, Keys.Down, Keys.Enter));
            Assert.Equal("合格待复核", box.Text);
        }

        [Fact]
        public void OdbcPhraseBoxShowsPhrasesAndPicksWithAClick()
        {
            AutoCompleteTextBoxCiZuODBC box = new AutoCompleteTextBoxCiZuODBC();
            int selected = 0;
            box.AfterSelect += (sender, e) => selected++;
            using (Show(box))
            {
                Type(box, "b");
                // With "b", only 不合格 is shown; a click on row 0 picks it and raises AfterSelect
                // once, with no key needed.
                Assert.Equal(new[] { "不合格" }, Shown(box, "YuZhiMingCheng"));
                Click(box.DropDownGrid, 0);
                Assert.Equal("不合格", box.Text);
                Assert.Equal(1, selected);
            }
        }

        [Fact]
        public void DictionaryBoxShowsActiveEntriesOfItsParent()
        {
            // 未知 (n...) is inactive; 女 matches by its full pinyin nv.
            AutoCompleteTextBoxDictionary box = new AutoCompleteTextBoxDictionary { DicParent = 5 };
            // Of the two rows, Down then Enter picks the second, 女, whose DicID is 7.
            Assert.Equal("7", Pick(box, "n", "DicID", new[] { "男", "女" }, Keys.Down, Keys.Enter));
            Assert.Equal("女", box.Text);
        }

        [Fact]
        public void PersonBoxShowsPersonsByNameSignAndPicks()
        {
            AutoCompleteTextBoxPerson box = new AutoCompleteTextBoxPerson();
            // Two Downs walk from 张三 past 张三丰 to the third row, 张丽, whose PID is 3.
            Assert.Equal("3", Pick(box, "zh", "PID", new[] { "张三", "张三丰", "张丽" }, Keys.Down, Keys.Down, Keys.Enter));
            Assert.Equal("张丽", box.Text);
        }

        [Fact]
        public void PersonSubBoxShowsOneRowPerSubRecord()
        {
            AutoCompleteTextBoxPersonSub box = new AutoCompleteTextBoxPersonSub { SearchSubtabel = SearchSubtabel.个人子表 };
            // 张三 is shown twice, once for each of its sub records; Down then Enter picks the
            // second row, with SID 2.
            Assert.Equal("2", Pick(box, "zs", "SID", new[] { "张三", "张三" }, Keys.Down, Keys.Enter));
        }

        [Fact]
        public void SapCardBoxShowsCardsContainingTheKeyword()
        {
            AutoCompleteTextBoxSAPCard box = new AutoCompleteTextBoxSAPCard();
            // Enter with no arrow key picks the first shown row, C0001, and its CardName fills the
            // bound label.
            Assert.Equal("北京客户", Pick(box, "0001", "CardName", new[] { "C0001", "V0001" }, Keys.Enter));
            Assert.Equal("C0001", box.Text);
        }

        [Fact]
        public void PersonExSearchFieldChangesWhatThePersonBoxSearches()
        {
            AutoCompleteTextBoxPersonEx box = new AutoCompleteTextBoxPersonEx();
            using (Show(box))
            {
                // The default 姓名 is looked up and picked when the box is shown.
                Assert.Equal("姓名", box.SearchField.Text);
                int selected = 0;
                box.SearchFieldAfterSeleted += (sender, e) => selected++;
                // While the field is still 姓名, P001 matches no name, so the grid stays hidden.
                Type(box.Person, "P001");
                Assert.False(box.Person.DropDownGrid.Visible);
                // Enter picks the first field matching "d", 档案号. This raises
                // SearchFieldAfterSeleted once and sets Person.SearchFieldEx, after which P001 is
                // looked up as a file number.
                Type(box.SearchField, "d");
                Press(box.SearchField, Keys.Enter);
                Assert.Equal(1, selected);
                Assert.Equal("档案号", box.Person.SearchFieldEx);
                Type(box.Person, "P001");
                Assert.Equal(new[] { "李四" }, Shown(box.Person, "PerXingMing"));
            }
        }

        [Fact]
        public void PersonSubExSearchFieldChangesWhatThePersonSubBoxSearches()
        {
            AutoCompleteTextBoxPersonSubEx box = new AutoCompleteTextBoxPersonSubEx { SearchSubtabel = SearchSubtabel.个人子表 };
            using (Show(box))
            {
                // Enter picks the first field matching "sf". After that, 3101 finds only SID 3,
                // and Enter puts its name 李四 into the box.
                Type(box.SearchField, "sf");
                Press(box.SearchField, Keys.Enter);
                Type(box.PersonSub, "3101");
                Assert.Equal(new[] { "3" }, Shown(box.PersonSub, "SID"));
                Press(box.PersonSub, Keys.Enter);
                Assert.Equal("李四", box.PersonSub.Text);
            }
        }

        [Fact]
        public void ExactLookupMatchesTheWholeValueWhileTypingMatchesAPrefix()
        {
            AutoCompleteTextBoxPerson person = new AutoCompleteTextBoxPerson();
            // With the same keyword, exact finds only 张三, while the prefix lookup also returns
            // 张三丰.
            Assert.Equal(new[] { "张三" }, Column(GetData(person, "张三", true), "PerXingMing"));
            Assert.Equal(new[] { "张三", "张三丰" }, Column(GetData(person, "张三", false), "PerXingMing"));
            AutoCompleteTextBoxDictionary dictionary = new AutoCompleteTextBoxDictionary { Dictionary = Dictionary.检索字段 };
            Assert.Equal(new[] { "档案号" }, Column(GetData(dictionary, "档案号", true), "DicValue"));
            // d is only the start of 档案号, so an exact lookup finds no entry.
            Assert.Empty(Column(GetData(dictionary, "d", true), "DicValue"));
            // The phrase boxes find a default by its whole phrase name, not as a shortcut prefix.
            Assert.Equal(new[] { "合格" }, Column(GetData(new AutoCompleteTextBoxCiZu(), "合格", true), "YuZhiMingCheng"));
            Assert.Equal(new[] { "合格" }, Column(GetData(new AutoCompleteTextBoxCiZuODBC(), "合格", true), "YuZhiMingCheng"));
            // The SAP box matches code or name, exactly or anywhere inside.
            AutoCompleteTextBoxSAPCard card = new AutoCompleteTextBoxSAPCard();
            Assert.Equal(new[] { "C0001" }, Column(GetData(card, "北京客户", true), "CardCode"));
            // 0001 is only part of C0001 and V0001 and equals no whole code or name, so the exact
            // lookup is empty.
            Assert.Empty(Column(GetData(card, "0001", true), "CardCode"));
            Assert.Equal(new[] { "C0001", "V0001" }, Column(GetData(card, "北京", false), "CardCode"));
        }

        [Fact]
        public void SearchRangeKeepsPersonsWithOrWithoutAHousehold()
        {
            AutoCompleteTextBoxPerson person = new AutoCompleteTextBoxPerson { SearchRange = SearchRange.有家庭 };
            // With the 有家庭 range, zh finds 张三 and 张三丰. Setting the text 无家庭 switches the range,
            // leaving only 张丽.
            Assert.Equal(new[] { "张三", "张三丰" }, Column(GetData(person, "zh", false), "PerXingMing"));
            person.SearchRangeEx = "无家庭";
            Assert.Equal(new[] { "张丽" }, Column(GetData(person, "zh", false), "PerXingMing"));
            Assert.Equal(new[] { "张丽" }, Column(GetData(person, "张丽", true), "PerXingMing"));
            AutoCompleteTextBoxPersonSub sub = new AutoCompleteTextBoxPersonSub { SearchSubtabel = SearchSubtabel.个人子表, SearchRange = SearchRange.有家庭 };
            // With 有家庭, zs finds sub records 1 and 2, while ls finds nothing.
            Assert.Equal(new[] { "1", "2" }, Column(GetData(sub, "zs", false), "SID"));
            Assert.Empty(Column(GetData(sub, "ls", false), "SID"));
            // A range outside the enum finds nothing, in every field and both kinds of lookup.
            foreach (SearchField field in Enum.GetValues(typeof(SearchField)))
                foreach (bool exact in new[] { true, false })
                {
                    person.SearchField = field;
                    // C# allows the cast for any int, so 3 gives a SearchRange value that no named
                    // member has.
                    person.SearchRange = (SearchRange)3;
                    sub.SearchField = field;
                    sub.SearchRange = (SearchRange)3;
                    Assert.Empty(Column(GetData(person, "P0001", exact), "PID"));
                    Assert.Empty(Column(GetData(sub, "P0001", exact), "SID"));
                }
        }

        [Fact]
        public void SearchFieldChoosesTheSearchedColumnAndSearchWhereNarrowsIt()
        {
            AutoCompleteTextBoxPersonSub sub = new AutoCompleteTextBoxPersonSub { SearchSubtabel = SearchSubtabel.个人子表, SearchField = SearchField.档案号 };
            // With 档案号 as the field, P0001 matches both sub records 1 and 2 exactly, while the
            // name sign zs now matches nothing.
            Assert.Equal(new[] { "1", "2" }, Column(GetData(sub, "P0001", true), "SID"));
            Assert.Empty(Column(GetData(sub, "zs", false), "SID"));
            AutoCompleteTextBoxPerson person = new AutoCompleteTextBoxPerson { SearchField = SearchField.身份证号 };
            // Searching by 身份证号, the prefix 3101 finds 张丽 and 李四, and only 李四's full number
            // matches exactly.
            Assert.Equal(new[] { "张丽", "李四" }, Column(GetData(person, "3101", false), "PerXingMing"));
            Assert.Equal(new[] { "李四" }, Column(GetData(person, "310101198003034567", true), "PerXingMing"));
            // A text that names no field leaves the field as it was.
            person.SearchFieldEx = "电话";
            Assert.Equal(SearchField.身份证号, person.SearchField);
            // SearchWhere narrows the same lookup: 张丽 has PID 3, so PID > 3 leaves only 李四.
            person.SearchWhere = "PID > 3";
            Assert.Equal(new[] { "李四" }, Column(GetData(person, "3101", false), "PerXingMing"));
        }

        [Fact]
        public void ShortOrEmptyKeywordsFindNoPersonsButEveryCardAndEntry()
        {
            // The person boxes need two characters and still hand the grid its columns.
            DataTable none = GetData(new AutoCompleteTextBoxPerson(), "z", false);
            // One character is below the two the person boxes need, so no rows come back, yet the
            // table still has its PerXingMing column for the grid.
            Assert.Empty(none.Rows.Cast<DataRow>());
            Assert.True(none.Columns.Contains("PerXingMing"));
            Assert.Empty(GetData(new AutoCompleteTextBoxPersonSub { SearchSubtabel = SearchSubtabel.个人子表 }, "", false).Rows.Cast<DataRow>());
            // An empty keyword returns every row: all 3 cards, both active entries under parent 5,
            // and all 4 phrases.
            Assert.Equal(3, GetData(new AutoCompleteTextBoxSAPCard(), "", false).Rows.Count);
            Assert.Equal(new[] { "男", "女" }, Column(GetData(new AutoCompleteTextBoxDictionary { DicParent = 5 }, "", false), "DicValue"));
            Assert.Equal(4, GetData(new AutoCompleteTextBoxCiZu(), "", false).Rows.Count);
        }

        [Fact]
        public void NotNullBoxLeftEmptyGetsItsLastPickBack()
        {
            AutoCompleteTextBoxDictionary notNull = new AutoCompleteTextBoxDictionary { DicParent = 5, NotNull = true };
            AutoCompleteTextBoxDictionary free = new AutoCompleteTextBoxDictionary { DicParent = 5, Top = 30 };
            using (Form form = Show(notNull, free))
            {
                // Enter picks 女 from nv. Clearing the text and then typing into the other box
                // moves the focus away, so the NotNull box gets 女 back.
                Type(notNull, "nv");
                Press(notNull, Keys.Enter);
                Type(notNull, "");
                Type(free, "xyz");
                Assert.Equal("女", notNull.Text);
                // xyz matches nothing in free, so its grid stays hidden.
                Assert.False(free.DropDownGrid.Visible);
                // free has NotNull off, so losing the focus to the extra TextBox leaves its
                // unmatched text as typed.
                form.Controls[2].Focus();
                Application.DoEvents();
                Assert.Equal("xyz", free.Text);
            }
        }
    }
}
