-- CALDERA database: every table that the program (CALDERA), its library (ClassLibrary)
-- and its controls (UserControlsAutoComplete) read or write, and the rows that no screen
-- creates: the language pack BD_JC_YuYanBao (every BianHao the forms look up, Chinese and English)
-- and the default channel table BD_JC_TongDao (one row per channel, up to 64).
-- On SQL Server: create database CALDERA collate Chinese_PRC_CI_AS, then run this script in it.
-- The SQL Server stand-in (stubs/SqlServer) runs it when it creates its database file.

-- Language pack: CALDERAMain selects BianHao, MiaoShu and ZhongWen or YingWen as NeiRong.
create table dbo.BD_JC_YuYanBao (
    id int identity(1,1) not null primary key,
    BianHao nvarchar(100) not null,
    MiaoShu nvarchar(200) null,
    ZhongWen nvarchar(max) null,
    YingWen nvarchar(max) null
)
GO
-- Default channels (TongTaoSheZhi), copied into each new project (XinJianXiangMu).
create table dbo.BD_JC_TongDao (
    id int identity(1,1) not null primary key,
    XuHao nvarchar(20) null,
    TongDaoMingCheng nvarchar(100) null,
    YanSe nvarchar(20) null,
    XianDuan nvarchar(50) null,
    KuanDu nvarchar(50) null,
    JianGe nvarchar(50) null,
    XDanWei nvarchar(50) null,
    XCong nvarchar(50) null,
    XDao nvarchar(50) null,
    YDanWei nvarchar(50) null,
    YCong nvarchar(50) null,
    YDao nvarchar(50) null
)
GO
-- Templates (MuBanGuanLi).
create table dbo.BD_JC_MuBan (
    id int identity(1,1) not null primary key,
    MuBanMingCheng nvarchar(100) null,
    CaiJiPinLv nvarchar(20) null,
    CaiJiCiShu nvarchar(20) null,
    JiLiDianYa nvarchar(20) null,
    JiLiPinLv nvarchar(20) null,
    SysDateTime datetime null default getdate()
)
GO
-- Projects (XinJianXiangMu, XiangMuGuanLi, XiangMuXinJian).
create table dbo.BD_YW_XiangMu (
    id int identity(1,1) not null primary key,
    XiangMuCode nvarchar(50) null,
    XiangMuName nvarchar(100) null,
    MuBanName nvarchar(100) null,
    KaiShiTime datetime null,
    WenDu nvarchar(50) null,
    CaiJiPinLv nvarchar(20) null,
    CaiJiCiShu nvarchar(20) null,
    JiLiDianYa nvarchar(20) null,
    JiLiPinLv nvarchar(20) null,
    PingHengTime nvarchar(20) null,
    ShiFouQiYong nvarchar(10) null default N'是',
    ShiFouWanCheng nvarchar(10) null default N'否',
    AddDateTime datetime null default getdate()
)
GO
-- A project's channels, in id order; ShiFouQiYong and ShiFouGY hold 'True' or 'False'.
create table dbo.BD_YW_XMTongDao (
    id int identity(1,1) not null primary key,
    XiangMuCode nvarchar(50) null,
    TongDaoMingCheng nvarchar(100) null,
    YanSe nvarchar(20) null,
    XianDuan nvarchar(50) null,
    KuanDu nvarchar(50) null,
    JianGe nvarchar(50) null,
    XDanWei nvarchar(50) null,
    XCong nvarchar(50) null,
    XDao nvarchar(50) null,
    YDanWei nvarchar(50) null,
    YCong nvarchar(50) null,
    YDao nvarchar(50) null,
    ShiFouQiYong nvarchar(10) null,
    ShiFouGY nvarchar(10) null,
    DianYaOne nvarchar(50) null,
    DianYaTwo nvarchar(50) null,
    DDLOne nvarchar(50) null,
    DDLTwo nvarchar(50) null
)
GO
-- A project's readings: one row per sample, CanShuZhi the '*'-joined values.
create table dbo.BD_YW_XMCanShu (
    id int identity(1,1) not null primary key,
    XiangMuCode nvarchar(50) null,
    CiShu nvarchar(20) null,
    CanShuZhi nvarchar(max) null,
    AddDateTime datetime null default getdate()
)
GO
create index IX_BD_YW_XMCanShu on dbo.BD_YW_XMCanShu (XiangMuCode)
GO
-- Raw, smoothed and derivative channels, and their points.
create table dbo.BD_YW_YSTongDao (
    TongDaoID nvarchar(50) not null,
    XiangMuMingCheng nvarchar(200) null,
    TongDaoMingCheng nvarchar(100) null,
    AddDateTime datetime null default getdate()
)
GO
create table dbo.BD_YW_YSTongDaoMX (
    TongDaoID nvarchar(50) not null,
    XuHao int null,
    ShuZhi float null
)
GO
create index IX_BD_YW_YSTongDaoMX on dbo.BD_YW_YSTongDaoMX (TongDaoID)
GO
create table dbo.BD_YW_PHTongDao (
    TongDaoID nvarchar(50) not null,
    XiangMuMingCheng nvarchar(200) null,
    TongDaoMingCheng nvarchar(100) null,
    AddDateTime datetime null default getdate()
)
GO
create table dbo.BD_YW_PHTongDaoMX (
    TongDaoID nvarchar(50) not null,
    XuHao int null,
    ShuZhi float null
)
GO
create index IX_BD_YW_PHTongDaoMX on dbo.BD_YW_PHTongDaoMX (TongDaoID)
GO
create table dbo.BD_YW_QDTongDao (
    TongDaoID nvarchar(50) not null,
    XiangMuMingCheng nvarchar(200) null,
    TongDaoMingCheng nvarchar(100) null,
    AddDateTime datetime null default getdate()
)
GO
create table dbo.BD_YW_QDTongDaoMX (
    TongDaoID nvarchar(50) not null,
    XuHao int null,
    ShuZhi float null
)
GO
create index IX_BD_YW_QDTongDaoMX on dbo.BD_YW_QDTongDaoMX (TongDaoID)
GO

-- Library: settings table (SystemConfigReadManager, Globalspace.SystemConfigTableStruct).
create table dbo.MD_Sys_Config (
    ConfigName nvarchar(50) not null primary key,
    ConfigValue nvarchar(50) null,
    ConfigType nvarchar(50) null,
    ConfigRange nvarchar(50) null,
    ConfigDesc nvarchar(50) null,
    UID nvarchar(50) null,
    ConfigTime nvarchar(50) null
)
GO
-- Library: saved grid layouts (DataGridViewStyleSaver, DataGridViewStyleSetter).
create table dbo.MD_Sys_Grid (
    GridID int identity(1,1) not null primary key,
    UID int null,
    GridForm nvarchar(100) null,
    GridName nvarchar(50) null,
    GridFrozenCount int null,
    GridFill bit null,
    GridNote nvarchar(50) null,
    GridCreateUID int null,
    GridCreateDate datetime null
)
GO
create table dbo.MD_Sys_Grid_Column (
    GridID int not null,
    ColumnName nvarchar(50) null,
    ColumnText nvarchar(50) null,
    ColumnVisible bit null,
    ColumnWidth int null,
    ColumnDisplayIndex int null,
    ColumnAlignment nvarchar(50) null,
    ColumnFormat nvarchar(50) null,
    ColumnNote nvarchar(50) null,
    ColumnCreateUID int null,
    ColumnCreateDate datetime null
)
GO
-- Library: functions, roles and each user's custom function panels (SystemCustomFunctionManager).
create table dbo.MD_Sys_Function (
    FunID int not null primary key,
    FunParentID int null,
    FunState nvarchar(20) null,
    FunType nvarchar(50) null,
    FunName nvarchar(50) null,
    FunTag nvarchar(100) null,
    FunText nvarchar(100) null,
    FunToolTipText nvarchar(200) null,
    FunSize nvarchar(50) null,
    FunFont nvarchar(100) null,
    FunAutoSize nvarchar(10) null,
    FunForeColor nvarchar(20) null,
    FunBackColor nvarchar(20) null,
    FunBackgroundImage nvarchar(100) null,
    FunBackgroundImageLayout nvarchar(20) null,
    FunImageScalingSize nvarchar(50) null,
    FunDisplayStyle nvarchar(50) null,
    FunImage nvarchar(100) null,
    FunImageAlign nvarchar(50) null,
    FunImageScaling nvarchar(50) null,
    FunSpring nvarchar(10) null,
    FunTextAlign nvarchar(50) null,
    FunBorderSides nvarchar(50) null,
    FunAnchor nvarchar(50) null,
    FunDock nvarchar(20) null,
    FunLocation nvarchar(50) null,
    FunVisible nvarchar(10) null,
    FunClick nvarchar(200) null,
    FunConfig nvarchar(500) null,
    FunZOrder int null,
    FunMdiWindowListItem nvarchar(100) null
)
GO
create table dbo.MD_Sys_UserCustomFunction (
    UCFID int identity(1,1) not null primary key,
    UCFParentID int not null default 0,
    UCFText nvarchar(100) null,
    UCFImage nvarchar(100) null,
    UCFOrder int null,
    UID int null,
    FunID int null
)
GO
create table dbo.MD_Sys_Role (
    RoleID int not null primary key,
    RoleName nvarchar(50) null,
    RoleState int null
)
GO
create table dbo.MD_Sys_RoleFunction (
    RoleID int not null,
    FunID int not null
)
GO
create table dbo.MD_Sys_UserRole (
    UID int not null,
    RoleID int not null
)
GO
create table dbo.MD_Sys_UserFunction (
    UID int not null,
    FunID int not null
)
GO
-- Library: notices for a user (SystemThreadManager).
create table dbo.MD_Sys_Notice (
    NoticeID int identity(1,1) not null primary key,
    NoticeTitle nvarchar(200) null
)
GO
create table dbo.MD_Sys_UserNotice (
    NoticeID int not null,
    UID int not null
)
GO
-- Library: weight tolerance rules (DiBangFenXi).
create table dbo.DB_JiChu_YuSheFanWei (
    id int identity(1,1) not null primary key,
    DanJuLeiXing nvarchar(50) null,
    WuLiaoZu nvarchar(50) null,
    WuLiaoBianHao nvarchar(50) null,
    YuSheLeiXing nvarchar(50) null,
    YouXianDengJi int null,
    FanWeiCong decimal(18,4) null,
    FanWeiDao decimal(18,4) null
)
GO
create table dbo.DB_JiChu_YuSheFanWeiMingXi (
    id int identity(1,1) not null primary key,
    FID int not null,
    ShiJiCong decimal(18,4) null,
    ShiJiDao decimal(18,4) null,
    FanWeiCong decimal(18,4) null,
    FanWeiDao decimal(18,4) null
)
GO

-- The tables that the auto-complete boxes (UserControlsAutoComplete) read, with sample rows.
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

-- The language pack. LianJie, GuanBi, KaiShi, ZanTing, Shi and Fou hold the exact texts that the
-- code compares; ZiHao is a whole number (int.Parse).
insert into dbo.BD_JC_YuYanBao (BianHao,MiaoShu,ZhongWen,YingWen) values (N'ZiTi',N'所有窗体的字体',N'宋体',N'Microsoft Sans Serif')
insert into dbo.BD_JC_YuYanBao (BianHao,MiaoShu,ZhongWen,YingWen) values (N'ZiHao',N'所有窗体的字号（整数）',N'9',N'9')
insert into dbo.BD_JC_YuYanBao (BianHao,MiaoShu,ZhongWen,YingWen) values (N'XiTongBiaoTi',N'主窗口标题',N'微生物生长分析系统',N'Microbial Growth Analysis System')
insert into dbo.BD_JC_YuYanBao (BianHao,MiaoShu,ZhongWen,YingWen) values (N'MenuXiTongGuanLi',N'主菜单',N'系统管理',N'System')
insert into dbo.BD_JC_YuYanBao (BianHao,MiaoShu,ZhongWen,YingWen) values (N'MenuItemZhongWen',N'主菜单 语言',N'切换中文',N'Chinese')
insert into dbo.BD_JC_YuYanBao (BianHao,MiaoShu,ZhongWen,YingWen) values (N'MenuItemYingWen',N'主菜单 语言',N'切换英文',N'English')
insert into dbo.BD_JC_YuYanBao (BianHao,MiaoShu,ZhongWen,YingWen) values (N'MenuItemCOMCeShi',N'主菜单',N'COM测试',N'COM Test')
insert into dbo.BD_JC_YuYanBao (BianHao,MiaoShu,ZhongWen,YingWen) values (N'MenuItemShuJuKuSheZhi',N'主菜单',N'数据库设置',N'Database Settings')
insert into dbo.BD_JC_YuYanBao (BianHao,MiaoShu,ZhongWen,YingWen) values (N'MenuXiTongSheZhi',N'主菜单',N'系统设置',N'Settings')
insert into dbo.BD_JC_YuYanBao (BianHao,MiaoShu,ZhongWen,YingWen) values (N'MenuItemMoBanSheZhi',N'主菜单、模板管理标题',N'模板设置',N'Templates')
insert into dbo.BD_JC_YuYanBao (BianHao,MiaoShu,ZhongWen,YingWen) values (N'MenuItemTongDaoSheZhi',N'主菜单、通道设置标题',N'通道设置',N'Channel Settings')
insert into dbo.BD_JC_YuYanBao (BianHao,MiaoShu,ZhongWen,YingWen) values (N'MenuItemSheBeiSheZhi',N'主菜单',N'设备设置',N'Device Settings')
insert into dbo.BD_JC_YuYanBao (BianHao,MiaoShu,ZhongWen,YingWen) values (N'MenuXiangMuGuanLi',N'主菜单、项目管理标题',N'项目管理',N'Projects')
insert into dbo.BD_JC_YuYanBao (BianHao,MiaoShu,ZhongWen,YingWen) values (N'MenuItemXinJianXiangMu',N'主菜单、项目运行窗口标题',N'新建项目',N'New Project')
insert into dbo.BD_JC_YuYanBao (BianHao,MiaoShu,ZhongWen,YingWen) values (N'MenuItemXiangMuGuanLi',N'主工具栏',N'项目管理',N'Project List')
insert into dbo.BD_JC_YuYanBao (BianHao,MiaoShu,ZhongWen,YingWen) values (N'MenuShuJuChuLi',N'主菜单、数据处理标题',N'数据处理',N'Data Processing')
insert into dbo.BD_JC_YuYanBao (BianHao,MiaoShu,ZhongWen,YingWen) values (N'MenuItemYSTongDaoGL',N'主菜单、原始通道管理标题',N'原始通道管理',N'Raw Channels')
insert into dbo.BD_JC_YuYanBao (BianHao,MiaoShu,ZhongWen,YingWen) values (N'MenuItemPHTongDaoGL',N'主菜单、平滑通道管理标题',N'平滑通道管理',N'Smoothed Channels')
insert into dbo.BD_JC_YuYanBao (BianHao,MiaoShu,ZhongWen,YingWen) values (N'MenuItemQDTongDaoGL',N'主菜单、求导通道管理标题',N'求导通道管理',N'Derivative Channels')
insert into dbo.BD_JC_YuYanBao (BianHao,MiaoShu,ZhongWen,YingWen) values (N'viewMenu',N'主菜单',N'视图(&V)',N'&View')
insert into dbo.BD_JC_YuYanBao (BianHao,MiaoShu,ZhongWen,YingWen) values (N'toolBarToolStripMenuItem',N'主菜单 视图',N'工具栏(&T)',N'&Toolbar')
insert into dbo.BD_JC_YuYanBao (BianHao,MiaoShu,ZhongWen,YingWen) values (N'statusBarToolStripMenuItem',N'主菜单 视图',N'状态栏(&S)',N'&Status Bar')
insert into dbo.BD_JC_YuYanBao (BianHao,MiaoShu,ZhongWen,YingWen) values (N'windowsMenu',N'主菜单',N'窗口(&W)',N'&Windows')
insert into dbo.BD_JC_YuYanBao (BianHao,MiaoShu,ZhongWen,YingWen) values (N'newWindowToolStripMenuItem',N'主菜单 窗口',N'新建窗口(&N)',N'&New Window')
insert into dbo.BD_JC_YuYanBao (BianHao,MiaoShu,ZhongWen,YingWen) values (N'cascadeToolStripMenuItem',N'主菜单 窗口',N'层叠(&C)',N'&Cascade')
insert into dbo.BD_JC_YuYanBao (BianHao,MiaoShu,ZhongWen,YingWen) values (N'tileVerticalToolStripMenuItem',N'主菜单 窗口',N'垂直平铺(&V)',N'Tile &Vertical')
insert into dbo.BD_JC_YuYanBao (BianHao,MiaoShu,ZhongWen,YingWen) values (N'tileHorizontalToolStripMenuItem',N'主菜单 窗口',N'水平平铺(&H)',N'Tile &Horizontal')
insert into dbo.BD_JC_YuYanBao (BianHao,MiaoShu,ZhongWen,YingWen) values (N'closeAllToolStripMenuItem',N'主菜单 窗口',N'全部关闭(&L)',N'C&lose All')
insert into dbo.BD_JC_YuYanBao (BianHao,MiaoShu,ZhongWen,YingWen) values (N'arrangeIconsToolStripMenuItem',N'主菜单 窗口',N'排列图标(&A)',N'&Arrange Icons')
insert into dbo.BD_JC_YuYanBao (BianHao,MiaoShu,ZhongWen,YingWen) values (N'helpMenu',N'主菜单',N'帮助(&H)',N'&Help')
insert into dbo.BD_JC_YuYanBao (BianHao,MiaoShu,ZhongWen,YingWen) values (N'helpToolStripMenuItem',N'主菜单 帮助',N'帮助(&H)',N'&Help')
insert into dbo.BD_JC_YuYanBao (BianHao,MiaoShu,ZhongWen,YingWen) values (N'demoToolStripMenuItem',N'主菜单 帮助',N'演示模式',N'Demonstration mode')
insert into dbo.BD_JC_YuYanBao (BianHao,MiaoShu,ZhongWen,YingWen) values (N'aboutToolStripMenuItem',N'主菜单 帮助',N'关于(&A) ... ...',N'&About ...')
insert into dbo.BD_JC_YuYanBao (BianHao,MiaoShu,ZhongWen,YingWen) values (N'toolStripStatusLabel',N'主窗口状态栏',N'状态',N'Status')
insert into dbo.BD_JC_YuYanBao (BianHao,MiaoShu,ZhongWen,YingWen) values (N'closeToolStripMenuItem',N'主工具栏',N'退出',N'Exit')
insert into dbo.BD_JC_YuYanBao (BianHao,MiaoShu,ZhongWen,YingWen) values (N'ChuShiHuaCanShu',N'设备设置标题',N'初始化设备参数',N'Device Settings')
insert into dbo.BD_JC_YuYanBao (BianHao,MiaoShu,ZhongWen,YingWen) values (N'LianJie',N'设备设置连接按钮（程序比较此文字）',N'连接测试',N'Connection Test')
insert into dbo.BD_JC_YuYanBao (BianHao,MiaoShu,ZhongWen,YingWen) values (N'GuanBi',N'关闭按钮（设备设置比较此文字）',N'关闭',N'Close')
insert into dbo.BD_JC_YuYanBao (BianHao,MiaoShu,ZhongWen,YingWen) values (N'ChuangKouYiChang',N'串口错误前缀',N'串口异常',N'Serial port error')
insert into dbo.BD_JC_YuYanBao (BianHao,MiaoShu,ZhongWen,YingWen) values (N'LianJieSheBei',N'设备未连接提示',N'请先连接设备',N'Please connect the device first')
insert into dbo.BD_JC_YuYanBao (BianHao,MiaoShu,ZhongWen,YingWen) values (N'BaoCun',N'保存按钮',N'保存',N'Save')
insert into dbo.BD_JC_YuYanBao (BianHao,MiaoShu,ZhongWen,YingWen) values (N'SheDingWenDu',N'温度标签',N'设定温度',N'Set Temperature')
insert into dbo.BD_JC_YuYanBao (BianHao,MiaoShu,ZhongWen,YingWen) values (N'DangQianWenDu',N'温度标签',N'当前温度',N'Current Temperature')
insert into dbo.BD_JC_YuYanBao (BianHao,MiaoShu,ZhongWen,YingWen) values (N'HuoQuWenDu',N'设备设置按钮',N'获取温度',N'Read Temperature')
insert into dbo.BD_JC_YuYanBao (BianHao,MiaoShu,ZhongWen,YingWen) values (N'ShiShiWenDu',N'项目运行温度标签',N'实时温度',N'Temperature')
insert into dbo.BD_JC_YuYanBao (BianHao,MiaoShu,ZhongWen,YingWen) values (N'WenDu',N'温度列、标签',N'温度',N'Temperature')
insert into dbo.BD_JC_YuYanBao (BianHao,MiaoShu,ZhongWen,YingWen) values (N'MenuTongDaoXiangQing',N'通道详情标题',N'通道详情',N'Channel Details')
insert into dbo.BD_JC_YuYanBao (BianHao,MiaoShu,ZhongWen,YingWen) values (N'GuanYuWoMen',N'关于窗口标题',N'关于',N'About')
insert into dbo.BD_JC_YuYanBao (BianHao,MiaoShu,ZhongWen,YingWen) values (N'lblXiTongMingCheng',N'关于窗口',N'微生物生长分析系统',N'Microbial Growth Analysis System')
insert into dbo.BD_JC_YuYanBao (BianHao,MiaoShu,ZhongWen,YingWen) values (N'lblDianHua',N'关于窗口',N'联系电话：',N'Phone:')
insert into dbo.BD_JC_YuYanBao (BianHao,MiaoShu,ZhongWen,YingWen) values (N'lblYouXiang',N'关于窗口',N'联系邮箱：',N'E-mail:')
insert into dbo.BD_JC_YuYanBao (BianHao,MiaoShu,ZhongWen,YingWen) values (N'lblBanBen',N'关于窗口',N'当前版本：',N'Version: ')
insert into dbo.BD_JC_YuYanBao (BianHao,MiaoShu,ZhongWen,YingWen) values (N'QueRen',N'确定按钮',N'确定',N'OK')
insert into dbo.BD_JC_YuYanBao (BianHao,MiaoShu,ZhongWen,YingWen) values (N'QuXiao',N'取消按钮',N'取消',N'Cancel')
insert into dbo.BD_JC_YuYanBao (BianHao,MiaoShu,ZhongWen,YingWen) values (N'WenJianMingCheng',N'文件名称标签',N'文件名称',N'File Name')
insert into dbo.BD_JC_YuYanBao (BianHao,MiaoShu,ZhongWen,YingWen) values (N'XinJian',N'新建按钮、新建项目标题',N'新建',N'New')
insert into dbo.BD_JC_YuYanBao (BianHao,MiaoShu,ZhongWen,YingWen) values (N'DaKai',N'项目运行工具栏',N'打开',N'Open')
insert into dbo.BD_JC_YuYanBao (BianHao,MiaoShu,ZhongWen,YingWen) values (N'DaYin',N'项目运行工具栏',N'打印',N'Print')
insert into dbo.BD_JC_YuYanBao (BianHao,MiaoShu,ZhongWen,YingWen) values (N'DaYinYuLan',N'项目运行工具栏',N'打印预览',N'Print Preview')
insert into dbo.BD_JC_YuYanBao (BianHao,MiaoShu,ZhongWen,YingWen) values (N'TuiChu',N'工具栏退出',N'退出',N'Exit')
insert into dbo.BD_JC_YuYanBao (BianHao,MiaoShu,ZhongWen,YingWen) values (N'DaoChuTxt',N'导出按钮',N'导出txt',N'Export TXT')
insert into dbo.BD_JC_YuYanBao (BianHao,MiaoShu,ZhongWen,YingWen) values (N'DaoChuCSV',N'导出按钮',N'导出csv',N'Export CSV')
insert into dbo.BD_JC_YuYanBao (BianHao,MiaoShu,ZhongWen,YingWen) values (N'KaiShi',N'开始按钮（程序比较此文字）',N'开始',N'Start')
insert into dbo.BD_JC_YuYanBao (BianHao,MiaoShu,ZhongWen,YingWen) values (N'ZanTing',N'暂停按钮（程序比较此文字）',N'暂停',N'Pause')
insert into dbo.BD_JC_YuYanBao (BianHao,MiaoShu,ZhongWen,YingWen) values (N'GuiYiMoShi',N'项目运行按钮',N'归一设置',N'Normalisation')
insert into dbo.BD_JC_YuYanBao (BianHao,MiaoShu,ZhongWen,YingWen) values (N'ShuaXin',N'刷新按钮',N'刷新',N'Refresh')
insert into dbo.BD_JC_YuYanBao (BianHao,MiaoShu,ZhongWen,YingWen) values (N'XiuGai',N'修改按钮',N'修改',N'Modify')
insert into dbo.BD_JC_YuYanBao (BianHao,MiaoShu,ZhongWen,YingWen) values (N'ShanChu',N'删除按钮',N'删除',N'Delete')
insert into dbo.BD_JC_YuYanBao (BianHao,MiaoShu,ZhongWen,YingWen) values (N'QingKong',N'清空按钮',N'清空',N'Clear')
insert into dbo.BD_JC_YuYanBao (BianHao,MiaoShu,ZhongWen,YingWen) values (N'ChaXun',N'查询按钮',N'查询',N'Search')
insert into dbo.BD_JC_YuYanBao (BianHao,MiaoShu,ZhongWen,YingWen) values (N'ChongZhi',N'重置按钮',N'重置',N'Reset')
insert into dbo.BD_JC_YuYanBao (BianHao,MiaoShu,ZhongWen,YingWen) values (N'XiangQing',N'详情按钮',N'详情',N'Details')
insert into dbo.BD_JC_YuYanBao (BianHao,MiaoShu,ZhongWen,YingWen) values (N'FuZhi',N'复制按钮',N'复制',N'Copy')
insert into dbo.BD_JC_YuYanBao (BianHao,MiaoShu,ZhongWen,YingWen) values (N'XuanZe',N'选择按钮、选择列',N'选择',N'Select')
insert into dbo.BD_JC_YuYanBao (BianHao,MiaoShu,ZhongWen,YingWen) values (N'FanXuan',N'反选按钮',N'反选',N'Invert')
insert into dbo.BD_JC_YuYanBao (BianHao,MiaoShu,ZhongWen,YingWen) values (N'DaoChu',N'导出按钮',N'导出',N'Export')
insert into dbo.BD_JC_YuYanBao (BianHao,MiaoShu,ZhongWen,YingWen) values (N'DaoRu',N'导入按钮',N'导入',N'Import')
insert into dbo.BD_JC_YuYanBao (BianHao,MiaoShu,ZhongWen,YingWen) values (N'ID',N'编号列',N'id编号',N'ID')
insert into dbo.BD_JC_YuYanBao (BianHao,MiaoShu,ZhongWen,YingWen) values (N'XuHao',N'序号列',N'序号',N'No.')
insert into dbo.BD_JC_YuYanBao (BianHao,MiaoShu,ZhongWen,YingWen) values (N'XiangMuBianHao',N'项目编号列',N'项目编号',N'Project Code')
insert into dbo.BD_JC_YuYanBao (BianHao,MiaoShu,ZhongWen,YingWen) values (N'XiangMuMingCheng',N'项目名称',N'项目名称',N'Project Name')
insert into dbo.BD_JC_YuYanBao (BianHao,MiaoShu,ZhongWen,YingWen) values (N'MuBanMingCheng',N'模板名称',N'模板名称',N'Template Name')
insert into dbo.BD_JC_YuYanBao (BianHao,MiaoShu,ZhongWen,YingWen) values (N'TongDaoMingCheng',N'通道名称',N'通道名称',N'Channel Name')
insert into dbo.BD_JC_YuYanBao (BianHao,MiaoShu,ZhongWen,YingWen) values (N'KaiShiShiJian',N'开始时间',N'开始时间',N'Start Time')
insert into dbo.BD_JC_YuYanBao (BianHao,MiaoShu,ZhongWen,YingWen) values (N'JieShuShiJian',N'结束时间',N'结束时间',N'End Time')
insert into dbo.BD_JC_YuYanBao (BianHao,MiaoShu,ZhongWen,YingWen) values (N'PingHengShiJian',N'平衡时间',N'平衡时间',N'Balance Time')
insert into dbo.BD_JC_YuYanBao (BianHao,MiaoShu,ZhongWen,YingWen) values (N'XiTongShiJian',N'模板时间列',N'系统时间',N'System Time')
insert into dbo.BD_JC_YuYanBao (BianHao,MiaoShu,ZhongWen,YingWen) values (N'AddShiJian',N'添加时间列',N'添加时间',N'Added')
insert into dbo.BD_JC_YuYanBao (BianHao,MiaoShu,ZhongWen,YingWen) values (N'CaiJiPinLv',N'采集频率',N'采集频率(S)',N'Sampling Interval (s)')
insert into dbo.BD_JC_YuYanBao (BianHao,MiaoShu,ZhongWen,YingWen) values (N'CaiJiCiShu',N'采集次数',N'采集次数',N'Samples')
insert into dbo.BD_JC_YuYanBao (BianHao,MiaoShu,ZhongWen,YingWen) values (N'JiLiDianYa',N'激励电压',N'激励电压（V）',N'Excitation Voltage (V)')
insert into dbo.BD_JC_YuYanBao (BianHao,MiaoShu,ZhongWen,YingWen) values (N'JiLiPinLv',N'激励频率',N'激励频率（HZ）',N'Excitation Frequency (Hz)')
insert into dbo.BD_JC_YuYanBao (BianHao,MiaoShu,ZhongWen,YingWen) values (N'SFQiYong',N'项目管理启用筛选',N'是否启用',N'Enabled')
insert into dbo.BD_JC_YuYanBao (BianHao,MiaoShu,ZhongWen,YingWen) values (N'Shi',N'是（程序比较此文字）',N'是',N'Yes')
insert into dbo.BD_JC_YuYanBao (BianHao,MiaoShu,ZhongWen,YingWen) values (N'Fou',N'否（程序比较此文字）',N'否',N'No')
insert into dbo.BD_JC_YuYanBao (BianHao,MiaoShu,ZhongWen,YingWen) values (N'YanSe',N'通道颜色',N'颜色',N'Colour')
insert into dbo.BD_JC_YuYanBao (BianHao,MiaoShu,ZhongWen,YingWen) values (N'XianDuan',N'通道线段',N'线段',N'Line')
insert into dbo.BD_JC_YuYanBao (BianHao,MiaoShu,ZhongWen,YingWen) values (N'KuanDu',N'通道宽度',N'宽度',N'Width')
insert into dbo.BD_JC_YuYanBao (BianHao,MiaoShu,ZhongWen,YingWen) values (N'JianGe',N'通道间隔',N'间隔',N'Interval')
insert into dbo.BD_JC_YuYanBao (BianHao,MiaoShu,ZhongWen,YingWen) values (N'XDanWei',N'X轴单位',N'X轴单位',N'X Unit')
insert into dbo.BD_JC_YuYanBao (BianHao,MiaoShu,ZhongWen,YingWen) values (N'XCong',N'X轴范围从',N'X轴范围从',N'X From')
insert into dbo.BD_JC_YuYanBao (BianHao,MiaoShu,ZhongWen,YingWen) values (N'XDao',N'X轴范围到',N'X轴范围到',N'X To')
insert into dbo.BD_JC_YuYanBao (BianHao,MiaoShu,ZhongWen,YingWen) values (N'YDanWei',N'Y轴单位',N'Y轴单位',N'Y Unit')
insert into dbo.BD_JC_YuYanBao (BianHao,MiaoShu,ZhongWen,YingWen) values (N'YCong',N'Y轴范围从',N'Y轴范围从',N'Y From')
insert into dbo.BD_JC_YuYanBao (BianHao,MiaoShu,ZhongWen,YingWen) values (N'YDao',N'Y轴范围到',N'Y轴范围到',N'Y To')
insert into dbo.BD_JC_YuYanBao (BianHao,MiaoShu,ZhongWen,YingWen) values (N'XuanZeTongDaoCong',N'选择通道从',N'选择通道从',N'Channels From')
insert into dbo.BD_JC_YuYanBao (BianHao,MiaoShu,ZhongWen,YingWen) values (N'XuanZeTongDaoDao',N'选择通道到',N'选择通道到',N'Channels To')
insert into dbo.BD_JC_YuYanBao (BianHao,MiaoShu,ZhongWen,YingWen) values (N'XuanZeHangCong',N'选择行从',N'选择行从',N'Rows From')
insert into dbo.BD_JC_YuYanBao (BianHao,MiaoShu,ZhongWen,YingWen) values (N'XuanZeHangDao',N'选择行到',N'选择行到',N'Rows To')
insert into dbo.BD_JC_YuYanBao (BianHao,MiaoShu,ZhongWen,YingWen) values (N'CanBiTongDao',N'参比通道',N'参比通道',N'Reference Channel')
insert into dbo.BD_JC_YuYanBao (BianHao,MiaoShu,ZhongWen,YingWen) values (N'XuanZeTongDao',N'项目运行通道选择框',N'选择通道',N'Channels')
insert into dbo.BD_JC_YuYanBao (BianHao,MiaoShu,ZhongWen,YingWen) values (N'PuTongMoShi',N'项目运行显示模式',N'普通模式',N'Normal')
insert into dbo.BD_JC_YuYanBao (BianHao,MiaoShu,ZhongWen,YingWen) values (N'GuiLingMoShi',N'项目运行显示模式',N'归零模式',N'Zeroed')
insert into dbo.BD_JC_YuYanBao (BianHao,MiaoShu,ZhongWen,YingWen) values (N'GuiLingDuiBiMoShi',N'项目运行显示模式',N'归零对比模式',N'Zeroed against Reference')
insert into dbo.BD_JC_YuYanBao (BianHao,MiaoShu,ZhongWen,YingWen) values (N'HuiZongMC',N'项目运行汇总图标题',N'数据汇总',N'Summary')
insert into dbo.BD_JC_YuYanBao (BianHao,MiaoShu,ZhongWen,YingWen) values (N'WenDuMC',N'项目运行温度图标题',N'温度',N'Temperature')
insert into dbo.BD_JC_YuYanBao (BianHao,MiaoShu,ZhongWen,YingWen) values (N'PXinJianXM',N'项目运行提示',N'请先新建或打开项目',N'Please create or open a project first')
insert into dbo.BD_JC_YuYanBao (BianHao,MiaoShu,ZhongWen,YingWen) values (N'XiuGaiChengGong',N'修改成功提示',N'修改成功',N'Modified')
insert into dbo.BD_JC_YuYanBao (BianHao,MiaoShu,ZhongWen,YingWen) values (N'ChuangKouDaKai',N'串口已开提示',N'串口已打开，请先停止测试',N'The serial port is open; stop the test first')
insert into dbo.BD_JC_YuYanBao (BianHao,MiaoShu,ZhongWen,YingWen) values (N'TingZhiTS',N'暂停时提示',N'停止测试后查看项目加载项目保存文件！',N'Stop the test before opening a project or saving files!')
insert into dbo.BD_JC_YuYanBao (BianHao,MiaoShu,ZhongWen,YingWen) values (N'MesDQXMYiWanCheng',N'项目已完成提示',N'当前项目已完成',N'This project is already finished')
insert into dbo.BD_JC_YuYanBao (BianHao,MiaoShu,ZhongWen,YingWen) values (N'MesPHSJZhengShu',N'平衡时间提示',N'平衡时间必须为整数',N'The balance time must be a whole number')
insert into dbo.BD_JC_YuYanBao (BianHao,MiaoShu,ZhongWen,YingWen) values (N'MesQXZXJGuiYi',N'归一提示',N'请先选择或新建项目再进行归一',N'Select or create a project before normalising')
insert into dbo.BD_JC_YuYanBao (BianHao,MiaoShu,ZhongWen,YingWen) values (N'MesGuiYiHuaTS',N'归一提示',N'未进行归一设置',N'No normalisation was set')
insert into dbo.BD_JC_YuYanBao (BianHao,MiaoShu,ZhongWen,YingWen) values (N'SheZhiGuiYi',N'归一提示',N'请先停止测试再设置归一',N'Stop the test before setting normalisation')
insert into dbo.BD_JC_YuYanBao (BianHao,MiaoShu,ZhongWen,YingWen) values (N'BaoCunChengGong',N'保存成功提示',N'保存成功',N'Saved')
insert into dbo.BD_JC_YuYanBao (BianHao,MiaoShu,ZhongWen,YingWen) values (N'MessageXuanZeJiLu',N'未选择记录提示',N'请选择记录',N'Please select a record')
insert into dbo.BD_JC_YuYanBao (BianHao,MiaoShu,ZhongWen,YingWen) values (N'QXZWenJianJia',N'文件夹对话框标题',N'请选择文件夹',N'Please choose a folder')
insert into dbo.BD_JC_YuYanBao (BianHao,MiaoShu,ZhongWen,YingWen) values (N'QXZWenJian',N'文件对话框标题',N'请选择文件',N'Please choose a file')
insert into dbo.BD_JC_YuYanBao (BianHao,MiaoShu,ZhongWen,YingWen) values (N'QXZZhengQueFW',N'范围提示',N'请选择正确范围',N'Please choose a valid range')
insert into dbo.BD_JC_YuYanBao (BianHao,MiaoShu,ZhongWen,YingWen) values (N'QXZDaoChuShuJu',N'导出提示',N'请选择要导出的数据',N'Please select the data to export')
insert into dbo.BD_JC_YuYanBao (BianHao,MiaoShu,ZhongWen,YingWen) values (N'DCChengGong',N'导出成功提示',N'导出成功',N'Exported')
insert into dbo.BD_JC_YuYanBao (BianHao,MiaoShu,ZhongWen,YingWen) values (N'DCShiBai',N'导出失败提示',N'导出失败',N'Export failed')
insert into dbo.BD_JC_YuYanBao (BianHao,MiaoShu,ZhongWen,YingWen) values (N'SJDaoRuCG',N'导入成功提示',N'数据导入成功',N'Data imported')
insert into dbo.BD_JC_YuYanBao (BianHao,MiaoShu,ZhongWen,YingWen) values (N'DQXiTongYCZ',N'导入重复提示',N'当前系统已存在',N'Already in the system')
insert into dbo.BD_JC_YuYanBao (BianHao,MiaoShu,ZhongWen,YingWen) values (N'QingJianCha',N'导入重复提示',N'请检查',N'please check')
insert into dbo.BD_JC_YuYanBao (BianHao,MiaoShu,ZhongWen,YingWen) values (N'DQZuiDuoChuLiXianDuan',N'选择行数提示',N'当前最多处理12条线段',N'At most 12 lines can be processed at once')
insert into dbo.BD_JC_YuYanBao (BianHao,MiaoShu,ZhongWen,YingWen) values (N'ShanChuChengGong',N'删除成功提示',N'删除成功',N'Deleted')
insert into dbo.BD_JC_YuYanBao (BianHao,MiaoShu,ZhongWen,YingWen) values (N'JiaZaiZhong',N'加载提示',N'加载中....',N'Loading....')
insert into dbo.BD_JC_YuYanBao (BianHao,MiaoShu,ZhongWen,YingWen) values (N'PHChuLi',N'平滑处理按钮',N'平滑处理',N'Smoothing')
insert into dbo.BD_JC_YuYanBao (BianHao,MiaoShu,ZhongWen,YingWen) values (N'QDChuLi',N'求导处理按钮',N'求导处理',N'Derivative')
insert into dbo.BD_JC_YuYanBao (BianHao,MiaoShu,ZhongWen,YingWen) values (N'QuXianChuLi',N'曲线处理按钮',N'曲线处理',N'Curve Processing')
insert into dbo.BD_JC_YuYanBao (BianHao,MiaoShu,ZhongWen,YingWen) values (N'TXFZName',N'复制项目提示',N'请输入项目名称！',N'Please enter a project name!')
insert into dbo.BD_JC_YuYanBao (BianHao,MiaoShu,ZhongWen,YingWen) values (N'ShiFouShanChu',N'删除确认',N'是否删除',N'Delete?')
insert into dbo.BD_JC_YuYanBao (BianHao,MiaoShu,ZhongWen,YingWen) values (N'deletionShanChu',N'删除确认标题',N'删除',N'Delete')
insert into dbo.BD_JC_YuYanBao (BianHao,MiaoShu,ZhongWen,YingWen) values (N'ShanChuTiShi',N'删除提示',N'请选择要删除的记录',N'Please select the records to delete')
insert into dbo.BD_JC_YuYanBao (BianHao,MiaoShu,ZhongWen,YingWen) values (N'XiuGaiTiShi',N'修改提示',N'请选择要修改的记录',N'Please select the record to modify')
insert into dbo.BD_JC_YuYanBao (BianHao,MiaoShu,ZhongWen,YingWen) values (N'TianXieXiangMu',N'新建项目提示',N'请填写完整的项目信息',N'Please fill in all project fields')
insert into dbo.BD_JC_YuYanBao (BianHao,MiaoShu,ZhongWen,YingWen) values (N'XuanZeTongDaoTiShi',N'新建项目提示',N'请至少选择一个通道',N'Please select at least one channel')
insert into dbo.BD_JC_YuYanBao (BianHao,MiaoShu,ZhongWen,YingWen) values (N'DanDongDaoChaKan',N'项目通道查看按钮',N'岡珀茲处理',N'Gompertz Processing')
insert into dbo.BD_JC_YuYanBao (BianHao,MiaoShu,ZhongWen,YingWen) values (N'TianJiaDaoShuJuChuLi',N'项目通道按钮',N'添加到数据处理',N'Add to Data Processing')
insert into dbo.BD_JC_YuYanBao (BianHao,MiaoShu,ZhongWen,YingWen) values (N'GuiLingPH',N'归零平衡按钮',N'归零平衡处理',N'Zero Balance')
insert into dbo.BD_JC_YuYanBao (BianHao,MiaoShu,ZhongWen,YingWen) values (N'XunFeng',N'寻峰按钮',N'寻峰',N'Find Peaks')
insert into dbo.BD_JC_YuYanBao (BianHao,MiaoShu,ZhongWen,YingWen) values (N'DuoXiangShi',N'拟合方式',N'多项式',N'Polynomial')
insert into dbo.BD_JC_YuYanBao (BianHao,MiaoShu,ZhongWen,YingWen) values (N'GaoSi',N'拟合方式',N'高斯',N'Gaussian')
insert into dbo.BD_JC_YuYanBao (BianHao,MiaoShu,ZhongWen,YingWen) values (N'GangBoZi',N'拟合方式',N'岡珀茲',N'Gompertz')
insert into dbo.BD_JC_YuYanBao (BianHao,MiaoShu,ZhongWen,YingWen) values (N'JieShu',N'多项式阶数',N'阶数',N'Order')
insert into dbo.BD_JC_YuYanBao (BianHao,MiaoShu,ZhongWen,YingWen) values (N'CanShuHuoQu',N'参数获取按钮',N'参数获取',N'Get Parameters')
insert into dbo.BD_JC_YuYanBao (BianHao,MiaoShu,ZhongWen,YingWen) values (N'PHBaoCun',N'平滑保存按钮',N'平滑保存',N'Save Smoothed')
insert into dbo.BD_JC_YuYanBao (BianHao,MiaoShu,ZhongWen,YingWen) values (N'QDBaoCun',N'求导保存按钮',N'求导保存',N'Save Derivative')
insert into dbo.BD_JC_YuYanBao (BianHao,MiaoShu,ZhongWen,YingWen) values (N'ECQiuDao',N'二次导数按钮',N'二次导数',N'Second Derivative')
insert into dbo.BD_JC_YuYanBao (BianHao,MiaoShu,ZhongWen,YingWen) values (N'MesQXZChuLi',N'通道详情提示',N'请选择处理方式',N'Please choose a processing method')
insert into dbo.BD_JC_YuYanBao (BianHao,MiaoShu,ZhongWen,YingWen) values (N'MesQXZPingHua',N'平滑提示',N'请选择平滑处理',N'Please smooth the data first')
insert into dbo.BD_JC_YuYanBao (BianHao,MiaoShu,ZhongWen,YingWen) values (N'ShuJuHuiZong',N'图表标题',N'数据汇总',N'Summary')
insert into dbo.BD_JC_YuYanBao (BianHao,MiaoShu,ZhongWen,YingWen) values (N'BuNengWeiL',N'数值提示',N'不能为零',N'cannot be zero')
insert into dbo.BD_JC_YuYanBao (BianHao,MiaoShu,ZhongWen,YingWen) values (N'QXZHeShiFW',N'范围提示',N'请选择合适范围',N'Please choose a suitable range')
insert into dbo.BD_JC_YuYanBao (BianHao,MiaoShu,ZhongWen,YingWen) values (N'Time',N'图表标注',N'时间',N'Time')
insert into dbo.BD_JC_YuYanBao (BianHao,MiaoShu,ZhongWen,YingWen) values (N'Voltage',N'图表标注',N'电压',N'Voltage')
insert into dbo.BD_JC_YuYanBao (BianHao,MiaoShu,ZhongWen,YingWen) values (N'QXZGuiLingPH',N'归零提示',N'请选择归零平衡处理',N'Please run the zero balance first')
insert into dbo.BD_JC_YuYanBao (BianHao,MiaoShu,ZhongWen,YingWen) values (N'BaoCunDaoYSTD',N'保存提示',N'已保存到原始通道',N'Saved to the raw channels')
insert into dbo.BD_JC_YuYanBao (BianHao,MiaoShu,ZhongWen,YingWen) values (N'ZhiXingQu',N'数据处理分组',N'执行区',N'Actions')
insert into dbo.BD_JC_YuYanBao (BianHao,MiaoShu,ZhongWen,YingWen) values (N'SFDuiBi',N'数据处理标签',N'是否对比',N'Compare')
insert into dbo.BD_JC_YuYanBao (BianHao,MiaoShu,ZhongWen,YingWen) values (N'MoShiXuanZe',N'数据处理分组',N'模式选择',N'Mode')
insert into dbo.BD_JC_YuYanBao (BianHao,MiaoShu,ZhongWen,YingWen) values (N'XuanZeQu',N'选择分组',N'选择区',N'Selection')
insert into dbo.BD_JC_YuYanBao (BianHao,MiaoShu,ZhongWen,YingWen) values (N'MenuItemQXDieJia',N'曲线叠加标题、按钮',N'曲线叠加',N'Curve Overlay')
insert into dbo.BD_JC_YuYanBao (BianHao,MiaoShu,ZhongWen,YingWen) values (N'XiangMu',N'图表标题',N'项目',N'Project')
insert into dbo.BD_JC_YuYanBao (BianHao,MiaoShu,ZhongWen,YingWen) values (N'TongDao',N'图表标题',N'通道',N'Channel')
insert into dbo.BD_JC_YuYanBao (BianHao,MiaoShu,ZhongWen,YingWen) values (N'QXZShuJuLX',N'数据处理提示',N'请选择数据类型',N'Please choose a data type')
insert into dbo.BD_JC_YuYanBao (BianHao,MiaoShu,ZhongWen,YingWen) values (N'QXZBaoCunTD',N'保存提示',N'请选择要保存的通道',N'Please select the channels to save')
insert into dbo.BD_JC_YuYanBao (BianHao,MiaoShu,ZhongWen,YingWen) values (N'QXZQiuDaoCL',N'求导提示',N'请选择求导处理',N'Please run the derivative first')
insert into dbo.BD_JC_YuYanBao (BianHao,MiaoShu,ZhongWen,YingWen) values (N'TuBiaoShuXing',N'曲线叠加分组',N'图表属性',N'Chart Properties')
insert into dbo.BD_JC_YuYanBao (BianHao,MiaoShu,ZhongWen,YingWen) values (N'QuXianXuanZe',N'曲线叠加分组',N'曲线选择',N'Curves')
insert into dbo.BD_JC_YuYanBao (BianHao,MiaoShu,ZhongWen,YingWen) values (N'BoFeng',N'寻峰类型',N'波峰',N'Peaks')
insert into dbo.BD_JC_YuYanBao (BianHao,MiaoShu,ZhongWen,YingWen) values (N'BoGu',N'寻峰类型',N'波谷',N'Valleys')
insert into dbo.BD_JC_YuYanBao (BianHao,MiaoShu,ZhongWen,YingWen) values (N'All',N'寻峰类型',N'全部',N'All')
insert into dbo.BD_JC_YuYanBao (BianHao,MiaoShu,ZhongWen,YingWen) values (N'BoFengDianYa',N'寻峰列',N'波峰电压',N'Peak Voltage')
insert into dbo.BD_JC_YuYanBao (BianHao,MiaoShu,ZhongWen,YingWen) values (N'BoFengTime',N'寻峰列',N'波峰时间',N'Peak Time')
insert into dbo.BD_JC_YuYanBao (BianHao,MiaoShu,ZhongWen,YingWen) values (N'BoGuDianYa',N'寻峰列',N'波谷电压',N'Valley Voltage')
insert into dbo.BD_JC_YuYanBao (BianHao,MiaoShu,ZhongWen,YingWen) values (N'BoGuTime',N'寻峰列',N'波谷时间',N'Valley Time')
insert into dbo.BD_JC_YuYanBao (BianHao,MiaoShu,ZhongWen,YingWen) values (N'YinCang',N'曲线叠加按钮',N'隐藏',N'Hide')
insert into dbo.BD_JC_YuYanBao (BianHao,MiaoShu,ZhongWen,YingWen) values (N'JiaCu',N'曲线叠加按钮',N'加粗',N'Bold')
insert into dbo.BD_JC_YuYanBao (BianHao,MiaoShu,ZhongWen,YingWen) values (N'QXZXunFengLX',N'寻峰提示',N'请选择寻峰类型',N'Please choose a peak type')
insert into dbo.BD_JC_YuYanBao (BianHao,MiaoShu,ZhongWen,YingWen) values (N'MenuItemGuiYiSheZhi',N'归一通道标题',N'归一通道设置',N'Normalisation Channels')
insert into dbo.BD_JC_YuYanBao (BianHao,MiaoShu,ZhongWen,YingWen) values (N'HuoQuDianYaOne',N'归一按钮',N'获取电压一',N'Read Voltage 1')
insert into dbo.BD_JC_YuYanBao (BianHao,MiaoShu,ZhongWen,YingWen) values (N'HuoQuDianYaTwo',N'归一按钮',N'获取电压二',N'Read Voltage 2')
insert into dbo.BD_JC_YuYanBao (BianHao,MiaoShu,ZhongWen,YingWen) values (N'ShiFouGY',N'归一列',N'是否归一',N'Normalise')
insert into dbo.BD_JC_YuYanBao (BianHao,MiaoShu,ZhongWen,YingWen) values (N'DianYaOne',N'归一列',N'电压一',N'Voltage 1')
insert into dbo.BD_JC_YuYanBao (BianHao,MiaoShu,ZhongWen,YingWen) values (N'DianYaTwo',N'归一列',N'电压二',N'Voltage 2')
insert into dbo.BD_JC_YuYanBao (BianHao,MiaoShu,ZhongWen,YingWen) values (N'DDLOne',N'归一列',N'电导率一',N'Conductivity 1')
insert into dbo.BD_JC_YuYanBao (BianHao,MiaoShu,ZhongWen,YingWen) values (N'DDLTwo',N'归一列',N'电导率二',N'Conductivity 2')
GO

-- Default channels, one per channel of the largest device (64), in channel order.
insert into dbo.BD_JC_TongDao (XuHao,TongDaoMingCheng,YanSe,XianDuan,KuanDu,JianGe,XDanWei,XCong,XDao,YDanWei,YCong,YDao) values (N'1',N'CH1',N'#FF0000',N'1',N'2',N'10',N'min',N'0',N'100',N'V',N'0',N'5')
insert into dbo.BD_JC_TongDao (XuHao,TongDaoMingCheng,YanSe,XianDuan,KuanDu,JianGe,XDanWei,XCong,XDao,YDanWei,YCong,YDao) values (N'2',N'CH2',N'#8B0000',N'1',N'2',N'10',N'min',N'0',N'100',N'V',N'0',N'5')
insert into dbo.BD_JC_TongDao (XuHao,TongDaoMingCheng,YanSe,XianDuan,KuanDu,JianGe,XDanWei,XCong,XDao,YDanWei,YCong,YDao) values (N'3',N'CH3',N'#C71585',N'1',N'2',N'10',N'min',N'0',N'100',N'V',N'0',N'5')
insert into dbo.BD_JC_TongDao (XuHao,TongDaoMingCheng,YanSe,XianDuan,KuanDu,JianGe,XDanWei,XCong,XDao,YDanWei,YCong,YDao) values (N'4',N'CH4',N'#FF00FF',N'1',N'2',N'10',N'min',N'0',N'100',N'V',N'0',N'5')
insert into dbo.BD_JC_TongDao (XuHao,TongDaoMingCheng,YanSe,XianDuan,KuanDu,JianGe,XDanWei,XCong,XDao,YDanWei,YCong,YDao) values (N'5',N'CH5',N'#4B0082',N'1',N'2',N'10',N'min',N'0',N'100',N'V',N'0',N'5')
insert into dbo.BD_JC_TongDao (XuHao,TongDaoMingCheng,YanSe,XianDuan,KuanDu,JianGe,XDanWei,XCong,XDao,YDanWei,YCong,YDao) values (N'6',N'CH6',N'#800080',N'1',N'2',N'10',N'min',N'0',N'100',N'V',N'0',N'5')
insert into dbo.BD_JC_TongDao (XuHao,TongDaoMingCheng,YanSe,XianDuan,KuanDu,JianGe,XDanWei,XCong,XDao,YDanWei,YCong,YDao) values (N'7',N'CH7',N'#9932CC',N'1',N'2',N'10',N'min',N'0',N'100',N'V',N'0',N'5')
insert into dbo.BD_JC_TongDao (XuHao,TongDaoMingCheng,YanSe,XianDuan,KuanDu,JianGe,XDanWei,XCong,XDao,YDanWei,YCong,YDao) values (N'8',N'CH8',N'#8A2BE2',N'1',N'2',N'10',N'min',N'0',N'100',N'V',N'0',N'5')
insert into dbo.BD_JC_TongDao (XuHao,TongDaoMingCheng,YanSe,XianDuan,KuanDu,JianGe,XDanWei,XCong,XDao,YDanWei,YCong,YDao) values (N'9',N'CH9',N'#8B4513',N'1',N'2',N'10',N'min',N'0',N'100',N'V',N'0',N'5')
insert into dbo.BD_JC_TongDao (XuHao,TongDaoMingCheng,YanSe,XianDuan,KuanDu,JianGe,XDanWei,XCong,XDao,YDanWei,YCong,YDao) values (N'10',N'CH10',N'#D2691E',N'1',N'2',N'10',N'min',N'0',N'100',N'V',N'0',N'5')
insert into dbo.BD_JC_TongDao (XuHao,TongDaoMingCheng,YanSe,XianDuan,KuanDu,JianGe,XDanWei,XCong,XDao,YDanWei,YCong,YDao) values (N'11',N'CH11',N'#BC8F8F',N'1',N'2',N'10',N'min',N'0',N'100',N'V',N'0',N'5')
insert into dbo.BD_JC_TongDao (XuHao,TongDaoMingCheng,YanSe,XianDuan,KuanDu,JianGe,XDanWei,XCong,XDao,YDanWei,YCong,YDao) values (N'12',N'CH12',N'#FF4500',N'1',N'2',N'10',N'min',N'0',N'100',N'V',N'0',N'5')
insert into dbo.BD_JC_TongDao (XuHao,TongDaoMingCheng,YanSe,XianDuan,KuanDu,JianGe,XDanWei,XCong,XDao,YDanWei,YCong,YDao) values (N'13',N'CH13',N'#FF8C00',N'1',N'2',N'10',N'min',N'0',N'100',N'V',N'0',N'5')
insert into dbo.BD_JC_TongDao (XuHao,TongDaoMingCheng,YanSe,XianDuan,KuanDu,JianGe,XDanWei,XCong,XDao,YDanWei,YCong,YDao) values (N'14',N'CH14',N'#FFD700',N'1',N'2',N'10',N'min',N'0',N'100',N'V',N'0',N'5')
insert into dbo.BD_JC_TongDao (XuHao,TongDaoMingCheng,YanSe,XianDuan,KuanDu,JianGe,XDanWei,XCong,XDao,YDanWei,YCong,YDao) values (N'15',N'CH15',N'#FFFF00',N'1',N'2',N'10',N'min',N'0',N'100',N'V',N'0',N'5')
insert into dbo.BD_JC_TongDao (XuHao,TongDaoMingCheng,YanSe,XianDuan,KuanDu,JianGe,XDanWei,XCong,XDao,YDanWei,YCong,YDao) values (N'16',N'CH16',N'#008080',N'1',N'2',N'10',N'min',N'0',N'100',N'V',N'0',N'5')
insert into dbo.BD_JC_TongDao (XuHao,TongDaoMingCheng,YanSe,XianDuan,KuanDu,JianGe,XDanWei,XCong,XDao,YDanWei,YCong,YDao) values (N'17',N'CH17',N'#2F4F4F',N'1',N'2',N'10',N'min',N'0',N'100',N'V',N'0',N'5')
insert into dbo.BD_JC_TongDao (XuHao,TongDaoMingCheng,YanSe,XianDuan,KuanDu,JianGe,XDanWei,XCong,XDao,YDanWei,YCong,YDao) values (N'18',N'CH18',N'#9ACD32',N'1',N'2',N'10',N'min',N'0',N'100',N'V',N'0',N'5')
insert into dbo.BD_JC_TongDao (XuHao,TongDaoMingCheng,YanSe,XianDuan,KuanDu,JianGe,XDanWei,XCong,XDao,YDanWei,YCong,YDao) values (N'19',N'CH19',N'#00008B',N'1',N'2',N'10',N'min',N'0',N'100',N'V',N'0',N'5')
insert into dbo.BD_JC_TongDao (XuHao,TongDaoMingCheng,YanSe,XianDuan,KuanDu,JianGe,XDanWei,XCong,XDao,YDanWei,YCong,YDao) values (N'20',N'CH20',N'#4169E1',N'1',N'2',N'10',N'min',N'0',N'100',N'V',N'0',N'5')
insert into dbo.BD_JC_TongDao (XuHao,TongDaoMingCheng,YanSe,XianDuan,KuanDu,JianGe,XDanWei,XCong,XDao,YDanWei,YCong,YDao) values (N'21',N'CH21',N'#1E90FF',N'1',N'2',N'10',N'min',N'0',N'100',N'V',N'0',N'5')
insert into dbo.BD_JC_TongDao (XuHao,TongDaoMingCheng,YanSe,XianDuan,KuanDu,JianGe,XDanWei,XCong,XDao,YDanWei,YCong,YDao) values (N'22',N'CH22',N'#00BFFF',N'1',N'2',N'10',N'min',N'0',N'100',N'V',N'0',N'5')
insert into dbo.BD_JC_TongDao (XuHao,TongDaoMingCheng,YanSe,XianDuan,KuanDu,JianGe,XDanWei,XCong,XDao,YDanWei,YCong,YDao) values (N'23',N'CH23',N'#87CEFA',N'1',N'2',N'10',N'min',N'0',N'100',N'V',N'0',N'5')
insert into dbo.BD_JC_TongDao (XuHao,TongDaoMingCheng,YanSe,XianDuan,KuanDu,JianGe,XDanWei,XCong,XDao,YDanWei,YCong,YDao) values (N'24',N'CH24',N'#5F9EA0',N'1',N'2',N'10',N'min',N'0',N'100',N'V',N'0',N'5')
insert into dbo.BD_JC_TongDao (XuHao,TongDaoMingCheng,YanSe,XianDuan,KuanDu,JianGe,XDanWei,XCong,XDao,YDanWei,YCong,YDao) values (N'25',N'CH25',N'#FF0000',N'1',N'2',N'10',N'min',N'0',N'100',N'V',N'0',N'5')
insert into dbo.BD_JC_TongDao (XuHao,TongDaoMingCheng,YanSe,XianDuan,KuanDu,JianGe,XDanWei,XCong,XDao,YDanWei,YCong,YDao) values (N'26',N'CH26',N'#8B0000',N'1',N'2',N'10',N'min',N'0',N'100',N'V',N'0',N'5')
insert into dbo.BD_JC_TongDao (XuHao,TongDaoMingCheng,YanSe,XianDuan,KuanDu,JianGe,XDanWei,XCong,XDao,YDanWei,YCong,YDao) values (N'27',N'CH27',N'#C71585',N'1',N'2',N'10',N'min',N'0',N'100',N'V',N'0',N'5')
insert into dbo.BD_JC_TongDao (XuHao,TongDaoMingCheng,YanSe,XianDuan,KuanDu,JianGe,XDanWei,XCong,XDao,YDanWei,YCong,YDao) values (N'28',N'CH28',N'#FF00FF',N'1',N'2',N'10',N'min',N'0',N'100',N'V',N'0',N'5')
insert into dbo.BD_JC_TongDao (XuHao,TongDaoMingCheng,YanSe,XianDuan,KuanDu,JianGe,XDanWei,XCong,XDao,YDanWei,YCong,YDao) values (N'29',N'CH29',N'#4B0082',N'1',N'2',N'10',N'min',N'0',N'100',N'V',N'0',N'5')
insert into dbo.BD_JC_TongDao (XuHao,TongDaoMingCheng,YanSe,XianDuan,KuanDu,JianGe,XDanWei,XCong,XDao,YDanWei,YCong,YDao) values (N'30',N'CH30',N'#800080',N'1',N'2',N'10',N'min',N'0',N'100',N'V',N'0',N'5')
insert into dbo.BD_JC_TongDao (XuHao,TongDaoMingCheng,YanSe,XianDuan,KuanDu,JianGe,XDanWei,XCong,XDao,YDanWei,YCong,YDao) values (N'31',N'CH31',N'#9932CC',N'1',N'2',N'10',N'min',N'0',N'100',N'V',N'0',N'5')
insert into dbo.BD_JC_TongDao (XuHao,TongDaoMingCheng,YanSe,XianDuan,KuanDu,JianGe,XDanWei,XCong,XDao,YDanWei,YCong,YDao) values (N'32',N'CH32',N'#8A2BE2',N'1',N'2',N'10',N'min',N'0',N'100',N'V',N'0',N'5')
insert into dbo.BD_JC_TongDao (XuHao,TongDaoMingCheng,YanSe,XianDuan,KuanDu,JianGe,XDanWei,XCong,XDao,YDanWei,YCong,YDao) values (N'33',N'CH33',N'#8B4513',N'1',N'2',N'10',N'min',N'0',N'100',N'V',N'0',N'5')
insert into dbo.BD_JC_TongDao (XuHao,TongDaoMingCheng,YanSe,XianDuan,KuanDu,JianGe,XDanWei,XCong,XDao,YDanWei,YCong,YDao) values (N'34',N'CH34',N'#D2691E',N'1',N'2',N'10',N'min',N'0',N'100',N'V',N'0',N'5')
insert into dbo.BD_JC_TongDao (XuHao,TongDaoMingCheng,YanSe,XianDuan,KuanDu,JianGe,XDanWei,XCong,XDao,YDanWei,YCong,YDao) values (N'35',N'CH35',N'#BC8F8F',N'1',N'2',N'10',N'min',N'0',N'100',N'V',N'0',N'5')
insert into dbo.BD_JC_TongDao (XuHao,TongDaoMingCheng,YanSe,XianDuan,KuanDu,JianGe,XDanWei,XCong,XDao,YDanWei,YCong,YDao) values (N'36',N'CH36',N'#FF4500',N'1',N'2',N'10',N'min',N'0',N'100',N'V',N'0',N'5')
insert into dbo.BD_JC_TongDao (XuHao,TongDaoMingCheng,YanSe,XianDuan,KuanDu,JianGe,XDanWei,XCong,XDao,YDanWei,YCong,YDao) values (N'37',N'CH37',N'#FF8C00',N'1',N'2',N'10',N'min',N'0',N'100',N'V',N'0',N'5')
insert into dbo.BD_JC_TongDao (XuHao,TongDaoMingCheng,YanSe,XianDuan,KuanDu,JianGe,XDanWei,XCong,XDao,YDanWei,YCong,YDao) values (N'38',N'CH38',N'#FFD700',N'1',N'2',N'10',N'min',N'0',N'100',N'V',N'0',N'5')
insert into dbo.BD_JC_TongDao (XuHao,TongDaoMingCheng,YanSe,XianDuan,KuanDu,JianGe,XDanWei,XCong,XDao,YDanWei,YCong,YDao) values (N'39',N'CH39',N'#FFFF00',N'1',N'2',N'10',N'min',N'0',N'100',N'V',N'0',N'5')
insert into dbo.BD_JC_TongDao (XuHao,TongDaoMingCheng,YanSe,XianDuan,KuanDu,JianGe,XDanWei,XCong,XDao,YDanWei,YCong,YDao) values (N'40',N'CH40',N'#008080',N'1',N'2',N'10',N'min',N'0',N'100',N'V',N'0',N'5')
insert into dbo.BD_JC_TongDao (XuHao,TongDaoMingCheng,YanSe,XianDuan,KuanDu,JianGe,XDanWei,XCong,XDao,YDanWei,YCong,YDao) values (N'41',N'CH41',N'#2F4F4F',N'1',N'2',N'10',N'min',N'0',N'100',N'V',N'0',N'5')
insert into dbo.BD_JC_TongDao (XuHao,TongDaoMingCheng,YanSe,XianDuan,KuanDu,JianGe,XDanWei,XCong,XDao,YDanWei,YCong,YDao) values (N'42',N'CH42',N'#9ACD32',N'1',N'2',N'10',N'min',N'0',N'100',N'V',N'0',N'5')
insert into dbo.BD_JC_TongDao (XuHao,TongDaoMingCheng,YanSe,XianDuan,KuanDu,JianGe,XDanWei,XCong,XDao,YDanWei,YCong,YDao) values (N'43',N'CH43',N'#00008B',N'1',N'2',N'10',N'min',N'0',N'100',N'V',N'0',N'5')
insert into dbo.BD_JC_TongDao (XuHao,TongDaoMingCheng,YanSe,XianDuan,KuanDu,JianGe,XDanWei,XCong,XDao,YDanWei,YCong,YDao) values (N'44',N'CH44',N'#4169E1',N'1',N'2',N'10',N'min',N'0',N'100',N'V',N'0',N'5')
insert into dbo.BD_JC_TongDao (XuHao,TongDaoMingCheng,YanSe,XianDuan,KuanDu,JianGe,XDanWei,XCong,XDao,YDanWei,YCong,YDao) values (N'45',N'CH45',N'#1E90FF',N'1',N'2',N'10',N'min',N'0',N'100',N'V',N'0',N'5')
insert into dbo.BD_JC_TongDao (XuHao,TongDaoMingCheng,YanSe,XianDuan,KuanDu,JianGe,XDanWei,XCong,XDao,YDanWei,YCong,YDao) values (N'46',N'CH46',N'#00BFFF',N'1',N'2',N'10',N'min',N'0',N'100',N'V',N'0',N'5')
insert into dbo.BD_JC_TongDao (XuHao,TongDaoMingCheng,YanSe,XianDuan,KuanDu,JianGe,XDanWei,XCong,XDao,YDanWei,YCong,YDao) values (N'47',N'CH47',N'#87CEFA',N'1',N'2',N'10',N'min',N'0',N'100',N'V',N'0',N'5')
insert into dbo.BD_JC_TongDao (XuHao,TongDaoMingCheng,YanSe,XianDuan,KuanDu,JianGe,XDanWei,XCong,XDao,YDanWei,YCong,YDao) values (N'48',N'CH48',N'#5F9EA0',N'1',N'2',N'10',N'min',N'0',N'100',N'V',N'0',N'5')
insert into dbo.BD_JC_TongDao (XuHao,TongDaoMingCheng,YanSe,XianDuan,KuanDu,JianGe,XDanWei,XCong,XDao,YDanWei,YCong,YDao) values (N'49',N'CH49',N'#FF0000',N'1',N'2',N'10',N'min',N'0',N'100',N'V',N'0',N'5')
insert into dbo.BD_JC_TongDao (XuHao,TongDaoMingCheng,YanSe,XianDuan,KuanDu,JianGe,XDanWei,XCong,XDao,YDanWei,YCong,YDao) values (N'50',N'CH50',N'#8B0000',N'1',N'2',N'10',N'min',N'0',N'100',N'V',N'0',N'5')
insert into dbo.BD_JC_TongDao (XuHao,TongDaoMingCheng,YanSe,XianDuan,KuanDu,JianGe,XDanWei,XCong,XDao,YDanWei,YCong,YDao) values (N'51',N'CH51',N'#C71585',N'1',N'2',N'10',N'min',N'0',N'100',N'V',N'0',N'5')
insert into dbo.BD_JC_TongDao (XuHao,TongDaoMingCheng,YanSe,XianDuan,KuanDu,JianGe,XDanWei,XCong,XDao,YDanWei,YCong,YDao) values (N'52',N'CH52',N'#FF00FF',N'1',N'2',N'10',N'min',N'0',N'100',N'V',N'0',N'5')
insert into dbo.BD_JC_TongDao (XuHao,TongDaoMingCheng,YanSe,XianDuan,KuanDu,JianGe,XDanWei,XCong,XDao,YDanWei,YCong,YDao) values (N'53',N'CH53',N'#4B0082',N'1',N'2',N'10',N'min',N'0',N'100',N'V',N'0',N'5')
insert into dbo.BD_JC_TongDao (XuHao,TongDaoMingCheng,YanSe,XianDuan,KuanDu,JianGe,XDanWei,XCong,XDao,YDanWei,YCong,YDao) values (N'54',N'CH54',N'#800080',N'1',N'2',N'10',N'min',N'0',N'100',N'V',N'0',N'5')
insert into dbo.BD_JC_TongDao (XuHao,TongDaoMingCheng,YanSe,XianDuan,KuanDu,JianGe,XDanWei,XCong,XDao,YDanWei,YCong,YDao) values (N'55',N'CH55',N'#9932CC',N'1',N'2',N'10',N'min',N'0',N'100',N'V',N'0',N'5')
insert into dbo.BD_JC_TongDao (XuHao,TongDaoMingCheng,YanSe,XianDuan,KuanDu,JianGe,XDanWei,XCong,XDao,YDanWei,YCong,YDao) values (N'56',N'CH56',N'#8A2BE2',N'1',N'2',N'10',N'min',N'0',N'100',N'V',N'0',N'5')
insert into dbo.BD_JC_TongDao (XuHao,TongDaoMingCheng,YanSe,XianDuan,KuanDu,JianGe,XDanWei,XCong,XDao,YDanWei,YCong,YDao) values (N'57',N'CH57',N'#8B4513',N'1',N'2',N'10',N'min',N'0',N'100',N'V',N'0',N'5')
insert into dbo.BD_JC_TongDao (XuHao,TongDaoMingCheng,YanSe,XianDuan,KuanDu,JianGe,XDanWei,XCong,XDao,YDanWei,YCong,YDao) values (N'58',N'CH58',N'#D2691E',N'1',N'2',N'10',N'min',N'0',N'100',N'V',N'0',N'5')
insert into dbo.BD_JC_TongDao (XuHao,TongDaoMingCheng,YanSe,XianDuan,KuanDu,JianGe,XDanWei,XCong,XDao,YDanWei,YCong,YDao) values (N'59',N'CH59',N'#BC8F8F',N'1',N'2',N'10',N'min',N'0',N'100',N'V',N'0',N'5')
insert into dbo.BD_JC_TongDao (XuHao,TongDaoMingCheng,YanSe,XianDuan,KuanDu,JianGe,XDanWei,XCong,XDao,YDanWei,YCong,YDao) values (N'60',N'CH60',N'#FF4500',N'1',N'2',N'10',N'min',N'0',N'100',N'V',N'0',N'5')
insert into dbo.BD_JC_TongDao (XuHao,TongDaoMingCheng,YanSe,XianDuan,KuanDu,JianGe,XDanWei,XCong,XDao,YDanWei,YCong,YDao) values (N'61',N'CH61',N'#FF8C00',N'1',N'2',N'10',N'min',N'0',N'100',N'V',N'0',N'5')
insert into dbo.BD_JC_TongDao (XuHao,TongDaoMingCheng,YanSe,XianDuan,KuanDu,JianGe,XDanWei,XCong,XDao,YDanWei,YCong,YDao) values (N'62',N'CH62',N'#FFD700',N'1',N'2',N'10',N'min',N'0',N'100',N'V',N'0',N'5')
insert into dbo.BD_JC_TongDao (XuHao,TongDaoMingCheng,YanSe,XianDuan,KuanDu,JianGe,XDanWei,XCong,XDao,YDanWei,YCong,YDao) values (N'63',N'CH63',N'#FFFF00',N'1',N'2',N'10',N'min',N'0',N'100',N'V',N'0',N'5')
insert into dbo.BD_JC_TongDao (XuHao,TongDaoMingCheng,YanSe,XianDuan,KuanDu,JianGe,XDanWei,XCong,XDao,YDanWei,YCong,YDao) values (N'64',N'CH64',N'#008080',N'1',N'2',N'10',N'min',N'0',N'100',N'V',N'0',N'5')
GO
