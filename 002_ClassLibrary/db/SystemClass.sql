-- Tables that the library's system part reads and writes (002_ClassLibrary/src/ConfigManager and
-- SystemClass): the settings table that Globalspace names, the function and custom-function rows that
-- build the main window and its sidebar, the roles that grant private functions, and the notices.
-- T-SQL; runs on SQL Server and on the stand-in in stubs/SqlServer.

-- Settings: one row a key, read, repaired and created by SystemConfigReadManager
-- (Globalspace.SystemConfigTableName / SystemConfigTableStruct).
create table MD_Sys_Config (
    ConfigName nvarchar(50) not null primary key,
    ConfigValue nvarchar(50),
    ConfigType nvarchar(50),
    ConfigRange nvarchar(50),
    ConfigDesc nvarchar(50),
    UID nvarchar(50),
    ConfigTime nvarchar(50)
)
GO

-- Functions: the controls, strips and items that SystemFunctionManager builds (FunParentID 0 = on the
-- main form); 'notset' or null leaves a property as it is.
create table MD_Sys_Function (
    FunID int not null primary key,
    FunParentID int not null,
    FunState nvarchar(20) not null,
    FunType nvarchar(50) not null,
    FunName nvarchar(50),
    FunTag nvarchar(200),
    FunText nvarchar(100),
    FunToolTipText nvarchar(100),
    FunSize nvarchar(20),
    FunFont nvarchar(100),
    FunAutoSize nvarchar(10),
    FunForeColor nvarchar(20),
    FunBackColor nvarchar(20),
    FunBackgroundImage nvarchar(200),
    FunBackgroundImageLayout nvarchar(20),
    FunImageScalingSize nvarchar(20),
    FunDisplayStyle nvarchar(20),
    FunImage nvarchar(200),
    FunImageAlign nvarchar(20),
    FunImageScaling nvarchar(20),
    FunSpring nvarchar(10),
    FunTextAlign nvarchar(20),
    FunBorderSides nvarchar(50),
    FunAnchor nvarchar(50),
    FunDock nvarchar(20),
    FunLocation nvarchar(20),
    FunVisible nvarchar(10),
    FunClick nvarchar(100),
    FunConfig nvarchar(400),
    FunZOrder int not null default 0,
    FunMdiWindowListItem nvarchar(10)
)
GO

-- Roles: a private function reaches a user through an enabled role (RoleState 1) or directly.
create table MD_Sys_Role (
    RoleID int not null primary key,
    RoleState int not null default 1
)
GO

create table MD_Sys_RoleFunction (
    RoleID int not null,
    FunID int not null
)
GO

create table MD_Sys_UserRole (
    UID int not null,
    RoleID int not null
)
GO

create table MD_Sys_UserFunction (
    UID int not null,
    FunID int not null
)
GO

-- A user's own sidebar (SystemCustomFunctionManager): UCFParentID 0 makes a panel, the rows under it
-- its tree; FunID links a node to the function whose FunClick it runs.
create table MD_Sys_UserCustomFunction (
    UCFID int not null primary key,
    UCFParentID int not null default 0,
    UCFText nvarchar(100),
    UCFImage nvarchar(200),
    UCFOrder int not null default 0,
    UID int not null,
    FunID int
)
GO

-- Notices, and who is to read them (SystemThreadManager's notice reader).
create table MD_Sys_Notice (
    NoticeID int identity(1,1) not null primary key,
    NoticeTitle nvarchar(200) not null
)
GO

create table MD_Sys_UserNotice (
    NoticeID int not null,
    UID int not null
)
GO
