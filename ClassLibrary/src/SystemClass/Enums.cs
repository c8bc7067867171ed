namespace ClassLibrary.SystemClass
{
    /// <summary>
    /// 操作内容
    /// </summary>
    public enum Operation
    {
        /// <summary>
        /// Values are set explicitly and start at 1, so zero never names a valid operation.
        /// </summary>
        用户登录 = 1,
        系统运行 = 2
    }
    /// <summary>
    /// 操作结果原因
    /// </summary>
    public enum Reason
    {
        无此用户 = 1,
        用户无效 = 2,
        /// <summary>
        /// Values continue from the previous member: 3 here and 4 for the next.
        /// </summary>
        密码错误,
        未分科室
    }
    /// <summary>
    /// 操作结果
    /// </summary>
    public enum Result
    {
        /// <summary>
        /// Starts at 1, so the default value 0 is not a valid result.
        /// </summary>
        成功 = 1,
        失败 = 2,
        错误 = 3
    }
}
