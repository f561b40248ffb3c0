-- 新农合数据库 COOPMED：家庭帐户初始化模块所用的表与存储过程
-- 在 COOPMED 数据库中执行（排序规则 Chinese_PRC_CI_AS）

-- 行政区划：县（区）及其下属的乡村，下级的区划编码以上级的区划编码开头
CREATE TABLE 区划 (
    区划编码 varchar(10) NOT NULL PRIMARY KEY,
    区划名称 varchar(50) NOT NULL,
    拼音码 varchar(20),
    五笔码 varchar(20),
    状态 varchar(10)
)
GO

-- 总档案表：参合农户的家庭档案与家庭帐户
CREATE TABLE 总档案 (
    医疗证号 varchar(30) NOT NULL PRIMARY KEY,
    户主姓名 varchar(50) NOT NULL,
    区划编码 varchar(10) NOT NULL REFERENCES 区划 (区划编码),
    家庭住址 varchar(100),
    家庭帐户初始化 money NOT NULL DEFAULT 0,
    家庭帐户余额 money NOT NULL DEFAULT 0,
    初始化人编号 varchar(12),
    初始化人 varchar(50),
    初始化时间 datetime
)
GO

CREATE PROCEDURE proc_queryArea
AS
SELECT 区划编码, 区划名称, 拼音码, 五笔码, 状态 FROM 区划 ORDER BY 区划编码
GO

CREATE PROCEDURE proc_queryAreaByPy @Py varchar(20)
AS
SELECT 区划编码, 区划名称, 拼音码, 五笔码, 状态 FROM 区划 WHERE 拼音码 LIKE CONCAT(@Py, '%') ORDER BY 区划编码
GO

CREATE PROCEDURE proc_queryAreaCodeByName @AreaName varchar(50)
AS
SELECT 区划编码 FROM 区划 WHERE 区划名称 = @AreaName
GO

CREATE PROCEDURE proc_queryAreaNameByCode @AreaNo varchar(10)
AS
SELECT 区划名称 FROM 区划 WHERE 区划编码 = @AreaNo
GO

-- 本区划及其下属区划的全部农户
CREATE PROCEDURE proc_queryFamilyAccountInitByAreaCode @AreaCode varchar(10)
AS
SELECT 医疗证号, 户主姓名, 区划编码, 家庭住址, 家庭帐户初始化, 家庭帐户余额 FROM 总档案
WHERE 区划编码 LIKE CONCAT(@AreaCode, '%') ORDER BY 医疗证号
GO

CREATE PROCEDURE proc_queryFamilyAccountInit @AreaCode varchar(10), @MedCode varchar(30)
AS
SELECT 医疗证号, 户主姓名, 区划编码, 家庭住址, 家庭帐户初始化, 家庭帐户余额 FROM 总档案
WHERE 医疗证号 = @MedCode AND 区划编码 LIKE CONCAT(@AreaCode, '%')
GO

CREATE PROCEDURE proc_updateFamilyAccountInit @MedNo varchar(30), @ManagerNo varchar(12), @ManagerName varchar(50),
    @InitTime datetime, @HomeAccountInit money
AS
UPDATE 总档案 SET 家庭帐户初始化 = @HomeAccountInit, 初始化人编号 = @ManagerNo, 初始化人 = @ManagerName, 初始化时间 = @InitTime
WHERE 医疗证号 = @MedNo
GO
