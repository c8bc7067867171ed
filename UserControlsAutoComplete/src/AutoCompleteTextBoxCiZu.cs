/*
 * Autocomplete text box that looks up rows of DB_JiChu_YuZhiCiZuMingXi for one type number, given
 * by the CiZu setting, and returns YuZhiMingCheng. The constructor gives the base class a
 * drop-down grid whose columns bind to id, YuZhiBianHao, YuZhiMingCheng and KuaiJieBianMa. GetData
 * supplies the rows, ordered by PaiXu.
 */
using System.Data;

using ClassLibrary.UserClass;
using UserControls.AutoComplete.Helpers;

namespace UserControls.AutoComplete
{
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
            this.ResultColumnName = "YuZhiMingCheng";
        }

        protected override DataTable GetData(string keyword, bool defaultvalue)
        {
            SqlBuilder sb = new SqlBuilder();
            sb.AppendLine("select id,YuZhiBianHao,YuZhiMingCheng,KuaiJieBianMa,PaiXu,LeiXingBianHao,LeiXingMingCheng");
            sb.AppendLine("from DB_JiChu_YuZhiCiZuMingXi");
            // Both fragments use the one @Keyword parameter that is bound below.
            sb.AppendLine("where LeiXingBianHao=@LeiXingBianHao and (" + (defaultvalue ? "YuZhiMingCheng=@Keyword" : "KuaiJieBianMa like @Keyword") + ")");
            sb.AppendLine("Order by PaiXu");

            SqlParameterBuilder pb = new SqlParameterBuilder();
            // A default value must equal YuZhiMingCheng exactly. Otherwise the keyword is a prefix
            // of KuaiJieBianMa, so "ab" is sent as "ab%".
            pb.AddParameter("@LeiXingBianHao", SqlDbType.Int, _cizu);
            pb.AddParameter("@Keyword", SqlDbType.VarChar, 200, defaultvalue ? keyword : keyword + "%");

            return SqlCommandExecuter.ExecuteQuery(sb.Sql, pb.Parameters);
        }
    }
}
