/*
 * Turns raw text frames from several indicator models into integer readings. DiBang picks the
 * parser by model name. A parser returns -1 when a frame fails its length or start-character
 * check, and lets int.Parse throw when the cut-out text is not a number. YanZhengZhongLiang checks
 * an actual value against a standard value. It first looks up a tolerance rule in
 * DB_JiChu_YuSheFanWei. The rule then applies either a relative range or an absolute range, the
 * latter taken from a detail table.
 */
using System;
using System.Data.SqlClient;

namespace ClassLibrary.UserClass
{
    #region 地磅分析

    public static class DiBangFenXi
    {
        /// <summary>
        /// 获取地磅上传衡器电子数据
        /// </summary>
        /// <param name="YiBiaoXingHao"></param>
        /// <param name="str"></param>
        /// <returns></returns>
        public static string DiBang(string YiBiaoXingHao, string str)
        {
            // An unrecognised model name skips every case and returns "0", not the parsers' "-1".
            string YingHao = "0";
            switch (YiBiaoXingHao)
            {
                case "D2008":
                    YingHao = D2008(str).ToString();
                    break;
                case "D2008F":
                    YingHao = D2008F(str).ToString();
                    break;
                case "EDP800":
                    YingHao = YingHaoEDP800(str).ToString();
                    break;
                case "EDI2000":
                    YingHao = YingHaoEDI2000(str).ToString();
                    break;
                case "EDP801D":
                    YingHao = YingHaoEDP801D(str).ToString();
                    break;
                case "IND245":
                    YingHao = IND245(str).ToString();
                    break;
            }
            return YingHao;
        }
        /// <summary>
        /// 处理D2008地磅上传的电子数据
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static int D2008(string str)
        {
            //封装的英哈代码
            string YingHaoSiJiMa = "-1";
            // The frame must start with the control character code 2 and be at least 10 long. Six
            // characters from index 2 are read, so index 1 is skipped. Example: STX, '+',
            // "001234", "ab" gives "001234", which parses to 1234.
            if (str.Length >= 10 && str.Substring(0, 1) == Convert.ToChar(2).ToString())
            {
                YingHaoSiJiMa = str.Substring(2, 6);
            }
            return int.Parse(YingHaoSiJiMa);
        }
        /// <summary>
        /// 处理D2008F地磅上传的电子数据
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static int D2008F(string str)
        {
            //封装的英哈
            string yingha = "-1";
            string NEWyingha = "-1";
            // Here the frame starts with '.' and the six digits arrive in reverse order. Example:
            // ".432100=" takes "432100", reverses it to "001234" and returns 1234.
            if (str.Length >= 8 && str.Substring(0, 1) == ".")
            {
                yingha = str.Substring(1, 6);
                NEWyingha = "";
                for (int i = yingha.Length - 1; i >= 0; i--)
                {
                    NEWyingha = NEWyingha + yingha.Substring(i, 1);
                }
            }
            // When the check fails, NEWyingha is still "-1", so the result is -1.
            return int.Parse(NEWyingha);
        }
        /// <summary>
        /// 处理EDP800地磅上传的电子数据
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static int YingHaoEDP800(string str)
        {
            string yingha = "-1";
            // There is no start-character check, only a length of at least 7. Five characters from
            // index 1 are scaled by 10, e.g. "X01234YZ" gives 1234 * 10 = 12340.
            if (str.Length >= 7)
            {
                yingha = (int.Parse(str.Substring(1, 5)) * 10).ToString();
            }
            return int.Parse(yingha);
        }
        /// <summary>
        /// 处理EDI2000地磅上传的电子数据
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static int YingHaoEDI2000(string str)
        {
            //封装的英哈代码
            string YingHaoSiJiMa = "-1";
            if (str.Length >= 10 && str.Substring(0, 1) == Convert.ToChar(2).ToString())
            {
                // This is the same check as D2008, but the six digits start at index 3.
                YingHaoSiJiMa = str.Substring(3, 6);
            }
            return int.Parse(YingHaoSiJiMa);
        }
        /// <summary>
        /// 处理EDP801D地磅上传的电子数据
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static int YingHaoEDP801D(string str)
        {
            //封装的英哈代码
            string YingHaoSiJiMa = "-1";
            // The length must be strictly greater than 10. Six digits are read from index 4.
            if (str.Length > 10 && str.Substring(0, 1) == Convert.ToChar(2).ToString())
            {
                YingHaoSiJiMa = str.Substring(4, 6);
                // A ':' at index 2 marks a negative value. Prefixing '-' makes "001234" parse as
                // -1234.
                if (str.Substring(2, 1) == ":")
                {
                    YingHaoSiJiMa = "-" + YingHaoSiJiMa;
                }
            }
            return int.Parse(YingHaoSiJiMa);
        }
        /// <summary>
        /// 处理IND245地磅上传的电子数据
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static int IND245(string str)
        {
            //封装的英哈代码
            string YingHaoSiJiMa = "-1";
            if (str.Length >= 16 && str.Substring(0, 1) == Convert.ToChar(2).ToString())
            {
                // Ten characters can exceed int.MaxValue (2147483647). In that case int.Parse
                // throws OverflowException.
                YingHaoSiJiMa = str.Substring(4, 10);
            }
            return int.Parse(YingHaoSiJiMa);
        }
        /// <summary>
        /// 验证单据重量的正确性
        /// </summary>
        /// <returns></returns>
        public static string YanZhengZhongLiang(string strDanJuLeiXing, string strWuLiaoZu, string strWuLiaoBianHao, string strBiaoZhunZhongLiang, string strShiJiZhongLiang)
        {
            // An empty string means the value passed, or that no rule or detail row was found.
            // Otherwise a message is returned.
            string returnString = "";
            // Both inputs must be decimal text, or decimal.Parse throws before any query runs.
            decimal deBiaoZhunZhongLiang = decimal.Parse(strBiaoZhunZhongLiang);
            decimal deShiJiZhongLiang = decimal.Parse(strShiJiZhongLiang);
            // The union collects rules at three levels: exact type, group and item; type and group
            // with no item; type only. The single row kept is the one with the lowest
            // YouXianDengJi. Null arguments are sent as empty strings so they can match the
            // isnull(...,'') comparisons.
            System.Data.DataTable dataTable = SqlCommandExecuter.ExecuteQuery("select top 1 id,YuSheLeiXing,YouXianDengJi,FanWeiCong,FanWeiDao from ( select id,YuSheLeiXing,YouXianDengJi,FanWeiCong,FanWeiDao from DB_JiChu_YuSheFanWei  where DanJuLeiXing=@DanJuLeiXing and WuLiaoZu=@WuLiaoZu and WuLiaoBianHao=@WuLiaoBianHao union all select id,YuSheLeiXing,YouXianDengJi,FanWeiCong,FanWeiDao from DB_JiChu_YuSheFanWei  where DanJuLeiXing=@DanJuLeiXing and isnull(WuLiaoZu,'')=@WuLiaoZu and isnull(WuLiaoBianHao,'')='' union all select id,YuSheLeiXing,YouXianDengJi,FanWeiCong,FanWeiDao from DB_JiChu_YuSheFanWei  where DanJuLeiXing=@DanJuLeiXing and isnull(WuLiaoZu,'')='' and isnull(WuLiaoBianHao,'')='' ) a order by YouXianDengJi",
                new SqlParameter[]
                {
                    new SqlParameter("@DanJuLeiXing", (object)strDanJuLeiXing ?? string.Empty),
                    new SqlParameter("@WuLiaoZu", (object)strWuLiaoZu ?? string.Empty),
                    new SqlParameter("@WuLiaoBianHao", (object)strWuLiaoBianHao ?? string.Empty)
                });
            if (dataTable.Rows.Count > 0)
            {
                // For the relative rule, the bounds are fractions of the standard value. Example:
                // standard 100, FanWeiCong -0.05, FanWeiDao 0.05 allows 95 to 105, so an actual
                // value of 94 is flagged.
                if (dataTable.Rows[0]["YuSheLeiXing"].ToString() == "百分比")
                {
                    decimal deFanWeiCong = decimal.Parse(dataTable.Rows[0]["FanWeiCong"].ToString());
                    decimal deFanWeiDao = decimal.Parse(dataTable.Rows[0]["FanWeiDao"].ToString());
                    // The same message is returned whether the value falls below or above the
                    // range.
                    if (deShiJiZhongLiang < deBiaoZhunZhongLiang * (1 + deFanWeiCong) || deShiJiZhongLiang > deBiaoZhunZhongLiang * (1 + deFanWeiDao))
                    {
                        returnString = "实际数量大于标准重量区间。";
                    }
                }
                else
                {
                    // DataRow lookup by name falls back to a case-insensitive match, so "ID" finds
                    // the selected "id" column.
                    string strIDD = dataTable.Rows[0]["ID"].ToString();
                    // The detail row used is the one whose ShiJiCong..ShiJiDao band contains the
                    // standard value. Its bounds are offsets added to the standard value, not
                    // fractions.
                    System.Data.DataTable dataTable2 = SqlCommandExecuter.ExecuteQuery("select top 1 ShiJiCong,ShiJiDao,FanWeiCong,FanWeiDao from DB_JiChu_YuSheFanWeiMingXi where FID=@FID and ShiJiCong<= @BiaoZhunZhongLiang and ShiJiDao>=@BiaoZhunZhongLiang",
                        new SqlParameter[]
                        {
                            new SqlParameter("@FID", strIDD),
                            new SqlParameter("@BiaoZhunZhongLiang", deBiaoZhunZhongLiang)
                        });
                    if (dataTable2.Rows.Count > 0)
                    {
                        decimal deFanWeiCong2 = decimal.Parse(dataTable2.Rows[0]["FanWeiCong"].ToString());
                        decimal deFanWeiDao2 = decimal.Parse(dataTable2.Rows[0]["FanWeiDao"].ToString());
                        // Example: standard 100, FanWeiCong2 -2, FanWeiDao2 3 allows 98 to 103.
                        if (deShiJiZhongLiang < deBiaoZhunZhongLiang + deFanWeiCong2 || deShiJiZhongLiang > deBiaoZhunZhongLiang + deFanWeiDao2)
                        {
                            returnString = "实际数量大于标准重量区间。";
                        }
                    }
                }
            }
            return returnString;
        }
    }
    #endregion
}
