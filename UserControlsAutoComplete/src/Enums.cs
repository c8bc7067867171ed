namespace UserControls.AutoComplete
{
    /// <summary>
    /// 数据字典：每个值是其父级条目在 MD_Base_Dictionary 中的 DicID；Custom 时改用 DicParent。
    /// </summary>
    public enum Dictionary
    {
        Custom = 0,
        检索字段 = 1
    }

    /// <summary>
    /// 检索字段：成员名即检索字段字典的 DicValue。
    /// </summary>
    public enum SearchField
    {
        姓名,
        档案号,
        身份证号
    }

    /// <summary>
    /// 检索范围：全部、有家庭(HID不为空)、无家庭(HID为空)。
    /// </summary>
    public enum SearchRange
    {
        全部 = 0,
        有家庭 = 1,
        无家庭 = 2
    }

    /// <summary>
    /// 检索子表：与 SearchSubtableName、SearchSubtablePrimarykey 取相同的值。
    /// </summary>
    public enum SearchSubtabel
    {
        未定义 = 0,
        个人子表 = 1
    }

    /// <summary>
    /// 检索子表名称：成员名即表名。
    /// </summary>
    public enum SearchSubtableName
    {
        None = 0,
        BD_Peo_PersonSub = 1
    }

    /// <summary>
    /// 检索子表主键：成员名即主键列名。
    /// </summary>
    public enum SearchSubtablePrimarykey
    {
        None = 0,
        PSID = 1
    }
}
