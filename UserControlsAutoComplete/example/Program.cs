// Example of the auto-complete boxes: one box of each kind on a form, reading the CALDERA database
// on the SQL Server stand-in (the ODBC phrase box through unixODBC and FreeTDS). Beside each box
// a label bound with BindControl to one column of the picked row; the status line shows the last
// AfterSelect.
using System;
using System.Drawing;
using System.Windows.Forms;
using UserControls.AutoComplete;

static class Program
{
    static Form form;
    static Label status;

    [STAThread]
    static void Main()
    {
        form = new Form { Text = "UserControls.AutoComplete", ClientSize = new Size(1050, 600) };
        status = new Label { Dock = DockStyle.Bottom, Height = 24 };
        form.Controls.Add(status);

        Add("预置词组", new AutoCompleteTextBoxCiZu(), "KuaiJieBianMa");
        Add("预置词组(ODBC)", new AutoCompleteTextBoxCiZuODBC(), "KuaiJieBianMa");
        Add("数据字典(性别)", new AutoCompleteTextBoxDictionary { DicParent = 5 }, "DicID");
        Add("个人档案", new AutoCompleteTextBoxPerson { NotNull = true }, "PID");
        Add("个人子表档案", new AutoCompleteTextBoxPersonSub { SearchSubtabel = SearchSubtabel.个人子表 }, "SID");
        Add("SAP客户", new AutoCompleteTextBoxSAPCard(), "CardName");
        AutoCompleteTextBoxPersonEx personEx = new AutoCompleteTextBoxPersonEx();
        Add("个人档案(检索字段)", personEx, personEx.Person, "PID");
        AutoCompleteTextBoxPersonSubEx personSubEx = new AutoCompleteTextBoxPersonSubEx { SearchSubtabel = SearchSubtabel.个人子表 };
        Add("个人子表(检索字段)", personSubEx, personSubEx.PersonSub, "SID");

        Application.Run(form);
    }

    static void Add(string caption, AutoCompleteTextBox box, string column)
    {
        Add(caption, box, box, column);
    }

    static void Add(string caption, Control control, AutoCompleteTextBox box, string column)
    {
        int top = 12 + form.Controls.Count / 3 * 32;
        Label bound = new Label { Location = new Point(580, top + 3), AutoSize = true };
        form.Controls.Add(new Label { Text = caption, Location = new Point(10, top + 3), AutoSize = true });
        control.Location = new Point(160, top);
        control.Width = control is AutoCompleteTextBox ? 250 : 400;
        form.Controls.Add(control);
        form.Controls.Add(bound);
        box.BindControl(bound, "Text", column);
        box.AfterSelect += (sender, e) => status.Text = caption + ": " + box.Text;
    }
}
