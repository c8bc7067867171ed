using System.Data;

using ClassLibrary.UserClass;
using UserControls.AutoComplete.Helpers;

namespace UserControls.AutoComplete
{
    /// <summary>
    /// Suggests preset phrases of the chosen type. Entries match when their shortcut code starts
    /// with the keyword, and results are sorted by PaiXu.
    /// </summary>
    public class AutoCompleteTextBoxCiZu : AutoCompleteTextBox
    {
        private CiZu _cizu = CiZu.Custom;
        public CiZu CiZu
        {
            get { return _cizu; }
            set { _cizu = value; }
        }

        public AutoCompleteTextBoxCiZu()
            : base()
        {
            this.DropDownGrid = new AutoCompleteTextBoxCiZuGrid().DataGridView;
            // ResultColumnName is the column read from a picked row, so it must stay in the select
            // list below.
            this.ResultColumnName = "YuZhiMingCheng";
        }

        protected override DataTable GetData(string keyword, bool defaultvalue)
        {
            SqlBuilder sb = new SqlBuilder();
            sb.AppendLine("select id,YuZhiBianHao,YuZhiMingCheng,KuaiJieBianMa,PaiXu,LeiXingBianHao,LeiXingMingCheng");
            sb.AppendLine("from DB_JiChu_YuZhiCiZuMingXi");
            sb.AppendLine("where LeiXingBianHao=@LeiXingBianHao and (KuaiJieBianMa like @Keyword)");
            sb.AppendLine("Order by PaiXu");

            SqlParameterBuilder pb = new SqlParameterBuilder();
            // defaultvalue is ignored, so an exact lookup also matches by prefix. For example,
            // "ab" is sent as "ab%".
            pb.AddParameter("@LeiXingBianHao", SqlDbType.Int, _cizu);
            pb.AddParameter("@Keyword", SqlDbType.VarChar, 200, keyword + "%");

            return SqlCommandExecuter.ExecuteQuery(sb.Sql, pb.Parameters);
        }
    }
}
