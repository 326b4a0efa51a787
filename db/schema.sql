-- CRM 数据库结构（SQL Server）。各表的列按 Model 中 Info 类构造函数的参数顺序排列，
-- 数据访问层以 select * 按列序号读取。

create table 菜单表 (
    id int identity(1,1) primary key,
    菜单名称 nvarchar(50),
    上级菜单 int,
    文件路径 nvarchar(200),
    菜单图片 nvarchar(200)
)
GO
create table 公司部门表 (
    id int identity(1,1) primary key,
    cid int,
    部门名称 nvarchar(50),
    序号 int,
    上级部门 int
)
GO
create table 员工角色表 (
    id int identity(1,1) primary key,
    cid int,
    角色名称 nvarchar(50),
    序号 int,
    上级角色 int
)
GO
create table 员工表 (
    eid int identity(1,1) primary key,
    cid int,
    登录名 nvarchar(50),
    姓名 nvarchar(50),
    密码 nvarchar(50),
    部门 int,
    角色 int,
    手机 nvarchar(50),
    住宅电话 nvarchar(50),
    所属权限组 int,
    用户状态 int,
    备注 nvarchar(500),
    boss int not null default 0
)
GO
create table 员工权限表 (
    id int identity(1,1) primary key,
    cid int,
    权限组名称 nvarchar(50),
    权限 nvarchar(4000),
    序号 int,
    部门权限 nvarchar(4000),
    员工权限 nvarchar(4000)
)
GO
create table 页面操作表 (
    id int identity(1,1) primary key,
    pid int,
    操作名称 nvarchar(50),
    序号 int
)
GO
create table 客户类型表 (
    id int identity(1,1) primary key,
    cid int,
    客户类型 nvarchar(50),
    序号 int
)
GO
create table 客户阶段表 (
    id int identity(1,1) primary key,
    cid int,
    客户阶段 nvarchar(50),
    序号 int
)
GO
create table 客户状态表 (
    id int identity(1,1) primary key,
    cid int,
    客户状态 nvarchar(50),
    序号 int
)
GO
create table 客户级别表 (
    id int identity(1,1) primary key,
    cid int,
    客户级别 nvarchar(50),
    序号 int
)
GO
create table 客户行业表 (
    id int identity(1,1) primary key,
    cid int,
    客户行业 nvarchar(50),
    序号 int
)
GO
create table 客户联系类型表 (
    id int identity(1,1) primary key,
    cid int,
    联系类型 nvarchar(50),
    序号 int
)
GO
create table 客户进度表 (
    id int identity(1,1) primary key,
    cid int,
    进度名称 nvarchar(50),
    进度描述 nvarchar(500),
    序号 int
)
GO
create table 客户商品表 (
    id int identity(1,1) primary key,
    cid int,
    商品名称 nvarchar(100),
    商品价格 int,
    商品数量 int,
    序号 int
)
GO
create table 省份表 (
    id int identity(1,1) primary key,
    cid int,
    名称 nvarchar(50),
    序号 int
)
GO
create table 地区表 (
    id int identity(1,1) primary key,
    名称 nvarchar(50),
    省份 int,
    序号 int
)
GO
create table 客户基本信息表 (
    id int identity(1,1) primary key,
    cid int,
    客户名称 nvarchar(100),
    客户电话 nvarchar(50),
    客户传真 nvarchar(50),
    主联系人 nvarchar(50),
    联系手机 nvarchar(50),
    详细地址 nvarchar(200),
    电子邮箱 nvarchar(100),
    业务员 int,
    客户类型 int,
    客户阶段 int,
    客户状态 int,
    客户级别 int,
    备注 nvarchar(500),
    部门 nvarchar(50),
    职务 nvarchar(50),
    省份 int,
    地区 int,
    创建日期 datetime default getdate(),
    行业 int
)
GO
create table 客户联系表 (
    id int identity(1,1) primary key,
    cid int,
    客户ID int,
    联系反馈类型 int,
    主题 nvarchar(200),
    内容描述 nvarchar(4000),
    需求意向 nvarchar(500),
    添加日期 datetime,
    重要程度 int,
    是否完成 int,
    完成日期 datetime,
    创建日期 datetime,
    业务员 int,
    联系方式 int,
    进度 int
)
GO
create table 客户提醒表 (
    id int identity(1,1) primary key,
    cid int,
    客户ID int,
    提醒内容 nvarchar(500),
    提醒日期 datetime,
    是否完成 int,
    完成日期 datetime,
    创建日期 datetime,
    业务员 int
)
GO
create table 系统用户表 (
    cid int identity(1,1) primary key,
    用户名 nvarchar(50),
    密码 nvarchar(50),
    客户名称 nvarchar(100),
    客户电话 nvarchar(50),
    客户传真 nvarchar(50),
    主联系人 nvarchar(50),
    联系手机 nvarchar(50),
    详细地址 nvarchar(200),
    电子邮箱 nvarchar(100),
    客户类型 int,
    客户阶段 int,
    客户状态 int,
    客户级别 int,
    备注 nvarchar(500),
    部门 nvarchar(50),
    职务 nvarchar(50),
    省份 int,
    地区 int,
    网址 nvarchar(200)
)
GO
