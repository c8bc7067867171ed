/*
 * Runs the same lookup as AutoCompleteTextBoxCiZu through ODBC, with the same table, columns,
 * PaiXu order and exact-or-prefix rule. The type number is written into the SQL text as the quoted
 * integer value of CiZuODBC, while the keyword is bound as a parameter.
 */
using System.Data;
using System.Data.Odbc;
using ClassLibrary.UserClass;

using UserControls.AutoComplete.Helpers;

namespace UserControls.AutoComplete
{
    public class AutoCompleteTextBoxCiZuODBC : AutoCompleteTextBox
    {
        private CiZuODBC _cizuODBC = CiZuODBC.Custom;
        public CiZuODBC CiZuODBC
        {
            get { return _cizuODBC; }
            set { _cizuODBC = value; }
        }

        public AutoCompleteTextBoxCiZuODBC()
            : base()
        {
            this.DropDownGrid = new AutoCompleteTextBoxCiZuGridODBC().DataGridView;
            this.ResultColumnName = "YuZhiMingCheng";
        }

        protected override DataTable GetData(string keyword, bool defaultvalue)
        {
            // ODBC binds parameters by position, so the single ? takes this value whatever its
            // name. "ab" becomes "ab%" unless the flag is set.
            return OdbcCommandExecuter.ExecuteQueryOdbc("select id,YuZhiBianHao,YuZhiMingCheng,KuaiJieBianMa,PaiXu,LeiXingBianHao,LeiXingMingCheng from DB_JiChu_YuZhiCiZuMingXi where LeiXingBianHao='" + ((int)_cizuODBC).ToString() + "' and (" + (defaultvalue ? "YuZhiMingCheng = ?" : "KuaiJieBianMa like ?") + ") Order by PaiXu ", new OdbcParameter[] { new OdbcParameter("@Keyword", defaultvalue ? keyword : keyword + "%") });
        }
    }
}
