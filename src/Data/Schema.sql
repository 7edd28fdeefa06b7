-- Makes Data.mdb and Template.mdb (SQLite files that stand in for the Access databases).
-- From this folder: rm -f Data.mdb Template.mdb && sqlite3 Data.mdb < Schema.sql
-- Price columns default to 0, as Access number fields do.

create table 药品备案表 (ID integer primary key autoincrement, AK090 integer, 目录编号 text, 目录名称 text, 目录剂型 text,
  通用名称 text, 商品名称 text, 剂型 text, 药品生产企业名称 text, 药品适应症 text, 药品用法用量 text,
  药品申报企业名称 text, 申报人姓名 text, 申报人联系电话 text, 申报时间 datetime, 市医保中心经办人姓名 text,
  市医保中心经办人联系方式 text, 接收时间 datetime, 备案生效时间 datetime, 导出报盘标志 boolean, 导出报盘时间 datetime);

create table 价格管理药品备案表 (ID integer primary key autoincrement, `复合药/中药软胶囊` text, 通用名称 text, 商品名称 text,
  剂型 text, 药品生产企业名称 text, 目录中对比参照目录编号1 text, 目录中对比参照目录名称1 text, 目录中对比参照目录剂型1 text,
  AK0901 integer, 目录中对比参照目录编号2 text, 目录中对比参照目录名称2 text, 目录中对比参照目录剂型2 text, AK0902 integer,
  药品适应症 text, 药品用法用量 text, 药品申报企业名称 text, 申报人姓名 text, 申报人联系电话 text, 申报时间 datetime,
  市医保中心经办人姓名 text, 市医保中心经办人联系方式 text, 接收时间 datetime, 备案生效时间 datetime,
  导出报盘标志 boolean, 导出报盘时间 datetime);

create table 药品备案信息变更申报表 (ID integer primary key autoincrement, AK090 integer, 目录编号 text, 目录名称 text,
  目录剂型 text, 通用名称 text, 商品名称 text, 剂型 text, 药品生产企业名称 text, 申请变更内容 text, 药品申报企业名称 text,
  申报人姓名 text, 申报人联系电话 text, 申报时间 datetime, 市医保中心经办人姓名 text, 市医保中心经办人联系方式 text,
  接收时间 datetime, 备案生效时间 datetime, 导出报盘标志 boolean, 导出报盘时间 datetime);

create table 药品基本信息表 (ID integer primary key autoincrement, 所属表ID integer, 所属表类型 integer, 药品批准文号 text,
  规格 text, 包材 text, 装量 text, 单位 text, 中标价 double default 0, 中标零售价 double default 0, 发改委定价 double default 0);

-- The centre's drug catalog; it ships empty and is loaded by the centre.
create table 药品目录 (AK090 integer, 目录编号 text, 目录名称 text, 目录剂型 text);

attach 'Template.mdb' as template;

create table template.药品备案表 (Ak090 integer, 目录编号 text, 目录名称 text, 目录剂型 text, 通用名称 text, 商品名称 text,
  剂型 text, 药品批准文号 text, 规格 text, 包材 text, 装量 text, 单位 text, 药品生产企业名称 text, 中标价 double,
  中标零售价 double, 发改委定价 double, 药品适应症 text, 药品用法用量 text, 药品申报企业名称 text, 申报人姓名 text,
  申报人联系电话 text, 申报时间 datetime, 市医保中心经办人姓名 text, 市医保中心经办人联系方式 text, 接收时间 datetime,
  备案生效时间 datetime);

create table template.价格管理药品备案表 (`复合药/中药软胶囊` text, 通用名称 text, 商品名称 text, 剂型 text, 药品批准文号 text,
  规格 text, 包材 text, 装量 text, 单位 text, 药品生产企业名称 text, 中标价 double, 中标零售价 double, 发改委定价 double,
  目录中对比参照目录编号1 text, 目录中对比参照目录名称1 text, 目录中对比参照目录剂型1 text, AK0901 integer,
  目录中对比参照目录编号2 text, 目录中对比参照目录名称2 text, 目录中对比参照目录剂型2 text, AK0902 integer, 药品适应症 text,
  药品用法用量 text, 药品申报企业名称 text, 申报人姓名 text, 申报人联系电话 text, 申报时间 datetime, 市医保中心经办人姓名 text,
  市医保中心经办人联系方式 text, 接收时间 datetime, 备案生效时间 datetime);

create table template.药品备案信息变更申报表 (Ak090 integer, 目录编号 text, 目录名称 text, 目录剂型 text, 通用名称 text,
  商品名称 text, 剂型 text, 药品批准文号 text, 规格 text, 包材 text, 装量 text, 单位 text, 药品生产企业名称 text, 中标价 double,
  中标零售价 double, 发改委定价 double, 申请变更内容 text, 药品申报企业名称 text, 申报人姓名 text, 申报人联系电话 text,
  申报时间 datetime, 市医保中心经办人姓名 text, 市医保中心经办人联系方式 text, 接收时间 datetime, 备案生效时间 datetime);
