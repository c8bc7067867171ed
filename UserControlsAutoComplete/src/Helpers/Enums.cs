namespace UserControls.AutoComplete.Helpers
{
    /// <summary>
    /// 预置词组类型：值即 DB_JiChu_YuZhiCiZuMingXi 的 LeiXingBianHao。
    /// </summary>
    public enum CiZu
    {
        Custom = 0
    }

    /// <summary>
    /// 预置词组类型(ODBC)：与 CiZu 取相同的值。
    /// </summary>
    public enum CiZuODBC
    {
        Custom = 0
    }
}
