/*
 * Auto-complete text box for customer records: GetData queries OCRD in the database named by
 * Globalspace.commonDB and returns Cardcode and CardName sorted by code, while the constructor
 * binds the drop-down grid and sets CardCode as the result column.
 */
using ClassLibrary;
using ClassLibrary.UserClass;
using System.Data;
using System.Data.SqlClient;

namespace UserControls.AutoComplete
{
    /// <summary>
    /// SAP客户主数据文本框
    /// </summary>
    public class AutoCompleteTextBoxSAPCard : AutoCompleteTextBox
    {
        public AutoCompleteTextBoxSAPCard()
        {
            this.DropDownGrid = (new AutoCompleteTextBoxSAPCardGrid()).DataGridView;
            this.ResultColumnName = "CardCode";
        }

        /// <summary>
        /// 获取下拉菜单数据集
        /// </summary>
        /// <param name="keyword">关键词</param>
        /// <param name="defaultvalue">是否精确匹配</param>
        protected override DataTable GetData(string keyword, bool defaultvalue)
        {
            // Exact mode: the keyword must equal either the code or the name.
            if (defaultvalue)
            {
                SqlBuilder builder = new SqlBuilder();
                builder.AppendLine("select Cardcode,CardName");
                // db..OCRD is a SQL Server three-part name with the schema left out, so the table
                // resolves in the default schema of the commonDB database.
                builder.AppendLine("from " + Globalspace.commonDB + "..OCRD");
                builder.AppendLine("where (Cardcode=@keyword or CardName=@keyword)");
                builder.AppendLine("order by Cardcode asc");
                SqlParameterBuilder parameters = new SqlParameterBuilder();
                parameters.AddParameter("@Keyword", SqlDbType.VarChar, 200, keyword);
                return SqlCommandExecuter.ExecuteQuery(builder.Sql, parameters.Parameters);
            }
            else
            {
                SqlBuilder builder = new SqlBuilder();
                builder.AppendLine("select Cardcode,CardName");
                builder.AppendLine("from " + Globalspace.commonDB + "..OCRD");
                builder.AppendLine("where (Cardcode like @keyword or CardName like @keyword)");
                builder.AppendLine("order by Cardcode asc");
                SqlParameterBuilder parameters = new SqlParameterBuilder();
                // Fuzzy mode wraps the keyword in % on both sides, so it matches anywhere: ab
                // searches like '%ab%'. Unlike the person box, there is no minimum keyword length.
                parameters.AddParameter("@Keyword", SqlDbType.VarChar, 200, "%" + keyword + "%");
                return SqlCommandExecuter.ExecuteQuery(builder.Sql, parameters.Parameters);
            }
        }
    }
}
