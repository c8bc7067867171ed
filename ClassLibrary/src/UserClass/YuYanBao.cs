/*
 * Returns the NeiRong text of the row whose BianHao equals the given key, or "无效数据" when no row
 * matches.
 */
using System.Data;

namespace ClassLibrary.UserClass
{
    public static class YuYanBao
    {
        public static string YuYanBaoNeiRong(DataTable dt, string strBianHao)
        {
            string strNeiRong = "无效数据";
            // Every row is scanned without stopping, so with duplicate keys the last matching row
            // wins. For example, rows ("1","a") and ("1","b") give "b" for "1".
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                if (dt.Rows[i]["BianHao"].ToString() == strBianHao)
                {
                    strNeiRong = dt.Rows[i]["NeiRong"].ToString();
                }
            }
            return strNeiRong;
        }
    }
}
