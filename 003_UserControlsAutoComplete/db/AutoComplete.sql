-- The tables that the auto-complete boxes (003_UserControlsAutoComplete) read, with sample rows.
-- Chinese values are sent as varchar parameters: on a real SQL Server the database collation must be
-- a code page 936 one (Chinese_PRC_CI_AS).

-- 预置词组明细: LeiXingBianHao = the CiZu / CiZuODBC value (Custom = 0)
create table DB_JiChu_YuZhiCiZuMingXi (
    id int not null primary key,
    YuZhiBianHao nvarchar(50),
    YuZhiMingCheng nvarchar(200),
    KuaiJieBianMa nvarchar(50),
    PaiXu int,
    LeiXingBianHao int,
    LeiXingMingCheng nvarchar(50)
);
GO
insert into DB_JiChu_YuZhiCiZuMingXi (id, YuZhiBianHao, YuZhiMingCheng, KuaiJieBianMa, PaiXu, LeiXingBianHao, LeiXingMingCheng) values (1, N'001', N'合格', N'hg', 1, 0, N'自定义');
insert into DB_JiChu_YuZhiCiZuMingXi (id, YuZhiBianHao, YuZhiMingCheng, KuaiJieBianMa, PaiXu, LeiXingBianHao, LeiXingMingCheng) values (2, N'002', N'合格待复核', N'hgdfh', 2, 0, N'自定义');
insert into DB_JiChu_YuZhiCiZuMingXi (id, YuZhiBianHao, YuZhiMingCheng, KuaiJieBianMa, PaiXu, LeiXingBianHao, LeiXingMingCheng) values (3, N'003', N'不合格', N'bhg', 3, 0, N'自定义');
insert into DB_JiChu_YuZhiCiZuMingXi (id, YuZhiBianHao, YuZhiMingCheng, KuaiJieBianMa, PaiXu, LeiXingBianHao, LeiXingMingCheng) values (4, N'004', N'复测', N'fc', 4, 0, N'自定义');
GO

-- 数据字典: a category's entries have DicParentID = the DicID of its parent row; the Dictionary
-- enum's values are those DicIDs (检索字段 = 1); entry values under 检索字段 are SearchField names.
create table MD_Base_Dictionary (
    DicID int not null primary key,
    DicNo nvarchar(50),
    DicValue nvarchar(200) not null,
    DicLongSign nvarchar(200),
    DicShortSign nvarchar(50),
    DicNumSign nvarchar(50),
    DicState int not null default 1,
    DicParentID int not null default 0,
    DicOrder int not null default 0
);
GO
insert into MD_Base_Dictionary (DicID, DicNo, DicValue, DicLongSign, DicShortSign, DicNumSign, DicState, DicParentID, DicOrder) values (1, N'01', N'检索字段', N'jiansuoziduan', N'jszd', N'01', 1, 0, 1);
insert into MD_Base_Dictionary (DicID, DicNo, DicValue, DicLongSign, DicShortSign, DicNumSign, DicState, DicParentID, DicOrder) values (2, N'0101', N'姓名', N'xingming', N'xm', N'1', 1, 1, 1);
insert into MD_Base_Dictionary (DicID, DicNo, DicValue, DicLongSign, DicShortSign, DicNumSign, DicState, DicParentID, DicOrder) values (3, N'0102', N'档案号', N'danganhao', N'dah', N'2', 1, 1, 2);
insert into MD_Base_Dictionary (DicID, DicNo, DicValue, DicLongSign, DicShortSign, DicNumSign, DicState, DicParentID, DicOrder) values (4, N'0103', N'身份证号', N'shenfenzhenghao', N'sfzh', N'3', 1, 1, 3);
insert into MD_Base_Dictionary (DicID, DicNo, DicValue, DicLongSign, DicShortSign, DicNumSign, DicState, DicParentID, DicOrder) values (5, N'02', N'性别', N'xingbie', N'xb', N'02', 1, 0, 2);
insert into MD_Base_Dictionary (DicID, DicNo, DicValue, DicLongSign, DicShortSign, DicNumSign, DicState, DicParentID, DicOrder) values (6, N'0201', N'男', N'nan', N'n', N'1', 1, 5, 1);
insert into MD_Base_Dictionary (DicID, DicNo, DicValue, DicLongSign, DicShortSign, DicNumSign, DicState, DicParentID, DicOrder) values (7, N'0202', N'女', N'nv', N'nv', N'2', 1, 5, 2);
insert into MD_Base_Dictionary (DicID, DicNo, DicValue, DicLongSign, DicShortSign, DicNumSign, DicState, DicParentID, DicOrder) values (8, N'0203', N'未知', N'weizhi', N'wz', N'9', 0, 5, 3);
GO

-- 个人档案: HID is the household (null = none)
create table BD_Peo_Person (
    PID int not null primary key,
    HID int null,
    PerID nvarchar(50),
    PerXingMing nvarchar(50),
    PerLongSign nvarchar(200),
    PerShortSign nvarchar(50),
    PerNumSign nvarchar(50),
    PerXingBie nvarchar(10),
    PerShenFenZhengHao nvarchar(18),
    PerChuShengRiQi datetime
);
GO
insert into BD_Peo_Person (PID, HID, PerID, PerXingMing, PerLongSign, PerShortSign, PerNumSign, PerXingBie, PerShenFenZhengHao, PerChuShengRiQi) values (1, 1, N'P0001', N'张三', N'zhangsan', N'zs', N'9426', N'男', N'110101199001011234', '1990-01-01');
insert into BD_Peo_Person (PID, HID, PerID, PerXingMing, PerLongSign, PerShortSign, PerNumSign, PerXingBie, PerShenFenZhengHao, PerChuShengRiQi) values (2, 1, N'P0002', N'张三丰', N'zhangsanfeng', N'zsf', N'942673', N'男', N'110101198505052345', '1985-05-05');
insert into BD_Peo_Person (PID, HID, PerID, PerXingMing, PerLongSign, PerShortSign, PerNumSign, PerXingBie, PerShenFenZhengHao, PerChuShengRiQi) values (3, null, N'P0003', N'张丽', N'zhangli', N'zl', N'9454', N'女', N'310101199202023456', '1992-02-02');
insert into BD_Peo_Person (PID, HID, PerID, PerXingMing, PerLongSign, PerShortSign, PerNumSign, PerXingBie, PerShenFenZhengHao, PerChuShengRiQi) values (4, null, N'P0012', N'李四', N'lisi', N'ls', N'5474', N'女', N'310101198003034567', '1980-03-03');
GO

-- 个人子表档案: one person sub-table (SearchSubtabel.个人子表); PSID is its key, PID the person
create table BD_Peo_PersonSub (
    PSID int not null primary key,
    PID int not null
);
GO
insert into BD_Peo_PersonSub (PSID, PID) values (1, 1);
insert into BD_Peo_PersonSub (PSID, PID) values (2, 1);
insert into BD_Peo_PersonSub (PSID, PID) values (3, 4);
GO

-- SAP Business One business partners, read as <Globalspace.commonDB>..OCRD (CALDERA..OCRD)
create table OCRD (
    CardCode nvarchar(15) not null primary key,
    CardName nvarchar(100)
);
GO
insert into OCRD (CardCode, CardName) values (N'C0001', N'北京客户');
insert into OCRD (CardCode, CardName) values (N'C0002', N'上海客户');
insert into OCRD (CardCode, CardName) values (N'V0001', N'北京供应商');
GO
