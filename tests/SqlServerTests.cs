using System;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Text;
using ClassLibrary.UserClass;
using Xunit;

namespace CALDERA.Tests
{
    /// <summary>
    /// The library's SQL Server executers against the SQL Server stand-in that .ci/run starts
    /// (tests/App.config points SQLCONNECTIONSTRING at it), with the program's own statements.
    /// </summary>
    public class SqlServerTests
    {
        static string NewCode() => Guid.NewGuid().ToString("N").Substring(0, 12);

        [Fact]
        public void LanguagePackLoadsThroughTheDefaultConnection()
        {
            // CALDERAMain's language switch; the default-connection overload checks the setup
            // and opens the connection first, and must not prompt for the stored password.
            DataTable zh = SqlCommandExecuter.ExecuteQuery("select BianHao,MiaoShu,ZhongWen as NeiRong from BD_JC_YuYanBao");
            DataTable en = SqlCommandExecuter.ExecuteQuery("select BianHao,MiaoShu,YingWen as NeiRong  from BD_JC_YuYanBao");
            Assert.Equal("连接测试", YuYanBao.YuYanBaoNeiRong(zh, "LianJie"));
            Assert.Equal("Connection Test", YuYanBao.YuYanBaoNeiRong(en, "LianJie"));
            Assert.Equal("暂停", YuYanBao.YuYanBaoNeiRong(zh, "ZanTing"));
            Assert.Equal("No", YuYanBao.YuYanBaoNeiRong(en, "Fou"));
            int.Parse(YuYanBao.YuYanBaoNeiRong(zh, "ZiHao"));
            Assert.Equal(64, SqlCommandExecuter.ExecuteQuery("select XuHao, TongDaoMingCheng,YanSe,XianDuan ,KuanDu ,JianGe ,XDanWei ,XCong  ,XDao ,YDanWei ,YCong ,YDao  from BD_JC_TongDao  ").Rows.Count);
        }

        [Fact]
        public void NewProjectBatchStoresTheProjectAndItsChannelsWithDefaults()
        {
            // XinJianXiangMu's save: one batch, begin tran, two inserts, the second from a
            // parenthesised union of selects, commit.
            string code = NewCode();
            var ps = new System.Collections.Generic.List<SqlParameter>
            {
                new SqlParameter("@XiangMuCode", code), new SqlParameter("@XiangMuName", "项目一"), new SqlParameter("@MuBanName", "模板"),
                new SqlParameter("@CaiJiPinLv", "60"), new SqlParameter("@CaiJiCiShu", "100"), new SqlParameter("@JiLiDianYa", "1"), new SqlParameter("@JiLiPinLv", "1000"),
            };
            var sql = new StringBuilder("begin tran     insert into BD_YW_XiangMu (XiangMuCode,XiangMuName,MuBanName,KaiShiTime,CaiJiPinLv,CaiJiCiShu,JiLiDianYa,JiLiPinLv) values (@XiangMuCode,@XiangMuName,@MuBanName,getdate(),@CaiJiPinLv,@CaiJiCiShu,@JiLiDianYa,@JiLiPinLv) ");
            sql.Append(" insert into BD_YW_XMTongDao (XiangMuCode,TongDaoMingCheng,YanSe,XianDuan,KuanDu,JianGe,XDanWei,XCong,XDao,YDanWei,YCong,YDao,ShiFouQiYong)( ");
            for (int i = 0; i < 3; i++)
            {
                sql.Append(" select @XiangMuCode,@TongDaoMingCheng" + i + ",\t@YanSe" + i + ",'1','2','10','min','0','100','V','0','5',@ShiFouQiYong" + i + " union all ");
                ps.Add(new SqlParameter("@TongDaoMingCheng" + i, "CH" + (i + 1)));
                ps.Add(new SqlParameter("@YanSe" + i, "#FF0000"));
                ps.Add(new SqlParameter("@ShiFouQiYong" + i, i == 1 ? "False" : "True"));
            }
            string text = sql.ToString();
            SqlCommandExecuter.ExecuteQuery(text.Substring(0, text.Length - 10) + " )  commit ", ps.ToArray());

            DataTable project = SqlCommandExecuter.ExecuteQuery("select  * from  dbo.BD_YW_XiangMu where XiangMuCode=@XiangMuCode", new SqlParameter("@XiangMuCode", code));
            Assert.Equal("项目一", project.Rows[0]["XiangMuName"]);
            Assert.Equal("是", project.Rows[0]["ShiFouQiYong"]);
            Assert.Equal("否", project.Rows[0]["ShiFouWanCheng"]);
            Assert.IsType<DateTime>(project.Rows[0]["AddDateTime"]);
            Assert.Equal(1, SqlCommandExecuter.ExecuteQuery("select * from BD_YW_XiangMu  where ShiFouQiYong='是' order by KaiShiTime desc")
                .Select("XiangMuCode='" + code + "'").Length);

            // XiangMuTongDao numbers the channels over all of them, then keeps the enabled ones.
            DataTable enabled = SqlCommandExecuter.ExecuteQuery("select * from ( select  ROW_NUMBER() OVER(ORDER BY id) as PaiXu,* from  dbo.BD_YW_XMTongDao where XiangMuCode=@XiangMuCode)a  where   ShiFouQiYong='True' ", new SqlParameter("@XiangMuCode", code));
            Assert.Equal(new[] { "1:CH1", "3:CH3" }, enabled.Rows.Cast<DataRow>().Select(r => r["PaiXu"] + ":" + r["TongDaoMingCheng"]).ToArray());
        }

        [Fact]
        public void SmoothedChannelBatchWithThousandsOfSelectsKeepsThePointsInOrder()
        {
            // TDChuLi's save: the points are inlined as text, one select per point, far more than
            // SQLite takes in one compound select.
            string id = NewCode();
            var sql = new StringBuilder("begin tran     insert into BD_YW_PHTongDao (TongDaoID,XiangMuMingCheng,TongDaoMingCheng,AddDateTime) values ('" + id + "',@XiangMuMingCheng,@TongDaoMingCheng,getdate())  insert into BD_YW_PHTongDaoMX (TongDaoID,XuHao,ShuZhi)( ");
            for (int a = 0; a < 2000; a++)
                sql.Append(" select '" + id + "','" + a + "',\t'" + (a == 1 ? 1E-05 : a * 0.5).ToString(CultureInfo.InvariantCulture) + "' union all ");
            string text = sql.ToString();
            SqlCommandExecuter.ExecuteQuery(text.Substring(0, text.Length - 10) + " )  commit ",
                new SqlParameter("@XiangMuMingCheng", "项目"), new SqlParameter("@TongDaoMingCheng", "CH1"));

            DataTable dt = SqlCommandExecuter.ExecuteQuery(@"select XuHao,ShuZhi,'0000' as PingHeng from  dbo.BD_YW_PHTongDaoMX where TongDaoID=@TongDaoID ", new SqlParameter("@TongDaoID", id));
            Assert.Equal(2000, dt.Rows.Count);
            Assert.Equal(1E-05, (double)dt.Rows[1]["ShuZhi"]);
            Assert.Equal(999.5, (double)dt.Rows[1999]["ShuZhi"]);
            Assert.Equal(1999, (int)dt.Rows[1999]["XuHao"]);
            Assert.Equal("0000", dt.Rows[0]["PingHeng"]);
        }

        [Fact]
        public void ChannelSearchJoinsTheLikePatternInSql()
        {
            // QDTongDaoGuanLi builds the LIKE pattern with T-SQL string concatenation.
            string id = NewCode();
            SqlCommandExecuter.ExecuteQuery("begin tran     insert into BD_YW_QDTongDao (TongDaoID,XiangMuMingCheng,TongDaoMingCheng,AddDateTime)(  select '" + id + "','甲" + id + "乙','CH2',getdate() )  commit ");
            DataTable found = SqlCommandExecuter.ExecuteQuery("select * from BD_YW_QDTongDao where 1=1  and XiangMuMingCheng like '%' + @XiangMuMingCheng + '%'  order by AddDateTime desc ", new SqlParameter("@XiangMuMingCheng", id));
            Assert.Equal(id, Assert.Single(found.Rows.Cast<DataRow>())["TongDaoID"]);
        }

        [Fact]
        public void CommandScalarAndTryFormReportTheirResults()
        {
            string name = "模板" + NewCode();
            Assert.Equal(1, SqlCommandExecuter.ExecuteCommand(" insert into BD_JC_MuBan (MuBanMingCheng,CaiJiPinLv,CaiJiCiShu,JiLiDianYa,JiLiPinLv) values (@MuBanMingCheng,@CaiJiPinLv,@CaiJiCiShu,@JiLiDianYa,@JiLiPinLv)",
                new SqlParameter("@MuBanMingCheng", name), new SqlParameter("@CaiJiPinLv", "60"), new SqlParameter("@CaiJiCiShu", "10"),
                new SqlParameter("@JiLiDianYa", "1"), new SqlParameter("@JiLiPinLv", "1000")));
            object id = SqlCommandExecuter.ExecuteScalar("select id from BD_JC_MuBan where MuBanMingCheng=@n", new SqlParameter("@n", name));
            Assert.Equal(1, SqlCommandExecuter.ExecuteCommand("delete from BD_JC_MuBan where id = @id", new SqlParameter("@id", id)));

            DataTable dt;
            Assert.False(SqlCommandExecuter.ExecuteQuery("select * from BD_JC_MuBanX", out dt));
            Assert.True(SqlCommandExecuter.ExecuteQuery("select * from BD_JC_MuBan where id=@id", out dt, new SqlParameter("@id", id)));
            Assert.Empty(dt.Rows);
            var error = Assert.Throws<SqlException>(() => SqlCommandExecuter.ExecuteQuery("select * from BD_JC_MuBanX", ClassLibrary.Globalspace.SystemSqlConnectionString));
            Assert.StartsWith("Invalid object name 'BD_JC_MuBanX'.", error.Message);
        }

        [Fact]
        public void WrongPasswordIsRefusedWithALoginError()
        {
            string bad = ClassLibrary.Globalspace.SystemSqlConnectionString.Replace("Password=caldera", "Password=wrong");
            var error = Assert.Throws<SqlException>(() => SqlCommandExecuter.ExecuteQuery("select 1", bad));
            Assert.Equal(18456, error.Number);
        }

        [Fact]
        public void TransactionCommitsOrRollsBack()
        {
            foreach (bool commit in new[] { true, false })
            {
                string name = "事务" + NewCode();
                var tran = new SqlTransactionExecuter();
                tran.BeginTran();
                tran.ExecuteCommand("insert into BD_JC_MuBan (MuBanMingCheng) values (@n)", new SqlParameter("@n", name));
                Assert.True(Convert.ToInt32(tran.ExecuteScalar("select @@identity")) > 0);
                if (commit) tran.Commit(); else tran.Rollback();
                tran.Close();
                int count = Convert.ToInt32(SqlCommandExecuter.ExecuteScalar("select count(*) from BD_JC_MuBan where MuBanMingCheng=@n", new SqlParameter("@n", name)));
                Assert.Equal(commit ? 1 : 0, count);
            }
        }
    }
}
