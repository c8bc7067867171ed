-- Tables of the library's user part (002_ClassLibrary/src/UserClass), T-SQL:
-- the per-user grid layouts that DataGridViewStyleSaver and DataGridViewStyleSetter keep
-- (one MD_Sys_Grid row per user, form and grid, one MD_Sys_Grid_Column row per column), and the
-- weight tolerance rules that DiBangFenXi.YanZhengZhongLiang checks a scale reading against.
-- Texts are nvarchar: column captions and the alignments 默认/居左/居中/居右 are Chinese.

create table MD_Sys_Grid (
    GridID int identity(1,1) primary key,
    UID int not null,
    GridForm nvarchar(50) not null,
    GridName nvarchar(50) not null,
    GridFrozenCount int not null,
    GridFill bit not null,
    GridNote nvarchar(50) null,
    GridCreateUID int null,
    GridCreateDate datetime null
)
GO

create table MD_Sys_Grid_Column (
    GridID int not null,
    ColumnName nvarchar(50) not null,
    ColumnText nvarchar(50) null,
    ColumnVisible bit not null,
    ColumnWidth int not null,
    ColumnDisplayIndex int not null,
    ColumnAlignment nvarchar(50) null,
    ColumnFormat nvarchar(50) null,
    ColumnNote nvarchar(50) null,
    ColumnCreateUID int null,
    ColumnCreateDate datetime null
)
GO

-- YuSheLeiXing 百分比: FanWeiCong/FanWeiDao are fractions of the standard weight; any other
-- kind takes the absolute offsets of the detail row whose ShiJiCong..ShiJiDao holds the
-- standard weight. The rule with the lowest YouXianDengJi applies.
create table DB_JiChu_YuSheFanWei (
    id int identity(1,1) primary key,
    DanJuLeiXing nvarchar(50) not null,
    WuLiaoZu nvarchar(50) null,
    WuLiaoBianHao nvarchar(50) null,
    YuSheLeiXing nvarchar(50) not null,
    YouXianDengJi int not null,
    FanWeiCong decimal(18,4) null,
    FanWeiDao decimal(18,4) null
)
GO

create table DB_JiChu_YuSheFanWeiMingXi (
    FID int not null,
    ShiJiCong decimal(18,4) not null,
    ShiJiDao decimal(18,4) not null,
    FanWeiCong decimal(18,4) not null,
    FanWeiDao decimal(18,4) not null
)
GO
