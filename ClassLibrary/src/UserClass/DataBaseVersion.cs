namespace ClassLibrary.UserClass
{
    /// <summary>
    /// Values are implicit: 0 for the first member and 1 for the second.
    /// </summary>
    public enum DataBaseVersion
    {
        /// <summary>
        /// Microsoft SQLServer2000数据库
        /// </summary>
        SqlServer2000,
        /// <summary>
        /// Microsoft SQLServer2005数据库
        /// </summary>
        SqlServer2005
    }
}
