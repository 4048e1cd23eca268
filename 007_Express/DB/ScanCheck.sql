-- The handheld scanner's database (SQL Server Compact, DB\ScanCheck.sdf): the tables that CommonData
-- fills and reads. Batches are separated by GO lines.

create table tb_login (userName nvarchar(50), busUnit nvarchar(50))
go
create table tb_receive_unit (utype nvarchar(120), busUnit nvarchar(120), unit nvarchar(120), unitName nvarchar(120))
go
create table tb_warehouse_import (id int identity(1,1) primary key, utype nvarchar(120), busUnit nvarchar(120), outArea nvarchar(120),
  orderNo nvarchar(120), unitRow nvarchar(120), targetUnit nvarchar(120), targetArea nvarchar(120), goodsCode nvarchar(120),
  description nvarchar(120), containerNo nvarchar(120), receiveType nvarchar(120), receiveUnit nvarchar(120), qty numeric(18,4))
go
create table tb_warehouse_import_detail (id int identity(1,1) primary key, headid int, property nvarchar(1), goodsCode nvarchar(120),
  busUnit nvarchar(120), receiveType nvarchar(120), receiveUnit nvarchar(120), goodsName nvarchar(120), munit nvarchar(120),
  inTime nvarchar(120), pTime nvarchar(120), supplier nvarchar(120), descriptionName nvarchar(120))
go
create table tb_upRack (id int identity(1,1) primary key, headid int, upQty numeric(18,4), area nvarchar(120), seat1 nvarchar(120),
  seat2 nvarchar(120), seat3 nvarchar(120), seat4 nvarchar(120))
go
create table tb_warehouse_export (id int identity(1,1) primary key, utype nvarchar(120), busUnit nvarchar(120), exportNo nvarchar(120),
  unitRow nvarchar(120), goodsCode nvarchar(120), description nvarchar(120), qty nvarchar(120), area nvarchar(120), seat1 nvarchar(120),
  seat2 nvarchar(120), seat3 nvarchar(120), seat4 nvarchar(120), targetUnit nvarchar(120), ctype nvarchar(120), cname nvarchar(120),
  lotNo nvarchar(120), targetArea nvarchar(120), address nvarchar(120))
go
create table tb_warehouse_export_detail (id int identity(1,1) primary key, headid int, goodsCode nvarchar(120), qty numeric(18,4),
  area nvarchar(120), seat1 nvarchar(120), seat2 nvarchar(120), seat3 nvarchar(120), seat4 nvarchar(120))
go
create table tb_take_stock (id int identity(1,1) primary key, typeId int, goodsCode nvarchar(120), area nvarchar(120), seat1 nvarchar(120),
  seat2 nvarchar(120), seat3 nvarchar(120), seat4 nvarchar(120), unit nvarchar(120), tdatetime nvarchar(120), sId nvarchar(120),
  lotId nvarchar(120), containerId nvarchar(120), qty nvarchar(120), munit nvarchar(120), description nvarchar(120),
  createtime nvarchar(120), location nvarchar(120), inTime datetime, rQty numeric(18,4))
go
create table tb_stock (busUnit nvarchar(120), goodsCode nvarchar(120), description nvarchar(120), goodsName nvarchar(120),
  unitDec nvarchar(120), qty nvarchar(120), lot nvarchar(120), importTime nvarchar(120), area nvarchar(120), seat1 nvarchar(120),
  seat2 nvarchar(120), seat3 nvarchar(120), seat4 nvarchar(120))
go
create table tb_container (id int identity(1,1) primary key, busUnit nvarchar(120), orderNo nvarchar(120), goodsCode nvarchar(120),
  qty numeric(18,4), containerNo nvarchar(120), utype nvarchar(120), ulength nvarchar(120), uwidth nvarchar(120), uheight nvarchar(120),
  grossWeight nvarchar(120), netWeight nvarchar(120), boxCode nvarchar(120), description nvarchar(120))
go
create table tb_warehouse_export_fast (id int identity(1,1) primary key, goodsCode nvarchar(120), qty numeric(18,4), area nvarchar(120),
  seat1 nvarchar(120), seat2 nvarchar(120), seat3 nvarchar(120), seat4 nvarchar(120))
go
create table tb_test (theCode nvarchar(120), theValue nvarchar(120), number int)
go
