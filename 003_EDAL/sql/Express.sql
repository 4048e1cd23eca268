-- The database of the program (Microsoft SQL Server): the tables, views and stored procedure that the
-- data layer (003_EDAL) reads and writes. Batches are separated by GO lines.

create table tb_areas (id int identity(1,1) primary key, utype int, uname nvarchar(50), parentId int, zipCode nvarchar(20))
go
create table tb_baobei (id int identity(1,1) primary key, pageIndex int, rowNo int, baobeiId nvarchar(50), uname nvarchar(200),
  baobeiUrl nvarchar(500), shopName nvarchar(100), loc nvarchar(50), price decimal(18,2), shipmentFee decimal(18,2), saleCount int,
  pageUrl nvarchar(500), baobeiHtml nvarchar(max), searchNo nvarchar(50), createTime datetime, flg nvarchar(20))
go
create table tb_batch_pick_list (id int identity(1,1) primary key, importId int, batchNo nvarchar(50), outerSkuCode nvarchar(100),
  goodsPropertiesName nvarchar(500), goodsTitle nvarchar(500), qty nvarchar(20), actualQty nvarchar(20), goodCode nvarchar(50))
go
create table tb_container (id int identity(1,1) primary key, uflg int, boxNo nvarchar(50), parentId int, item nvarchar(100),
  secCode nvarchar(50), lotNo nvarchar(50), model nvarchar(100), packQty int, qty int, unit nvarchar(20), special nvarchar(100),
  vendorCode nvarchar(50), barCode1 nvarchar(200), barCode2 nvarchar(200), barCode3 nvarchar(200), isPrint int, againPrint int,
  creator nvarchar(50), createDate datetime)
go
create table tb_container_other (id int identity(1,1) primary key, uflg int, boxNo nvarchar(50), parentId int, item nvarchar(100),
  secCode nvarchar(50), lotNo nvarchar(50), model nvarchar(100), packQty int, qty int, unit nvarchar(20), special nvarchar(100),
  vendorCode nvarchar(50), barCode1 nvarchar(200), barCode2 nvarchar(200), barCode3 nvarchar(200), isPrint int, againPrint int,
  creator nvarchar(50), createDate datetime)
go
create table tb_customer (id int identity(1,1) primary key, state int, utype nvarchar(50), customerTypeId int, ucode nvarchar(50),
  uname nvarchar(100), pinyin nvarchar(100), customerAreaId int, contact nvarchar(50), tel nvarchar(50), fax nvarchar(50),
  address nvarchar(200), email nvarchar(100), userId int, remark nvarchar(500), isSystemSet int, creator nvarchar(50),
  createDate datetime, updateLastUser nvarchar(50), updateLastDate datetime)
go
create table tb_data_transfer (id int identity(1,1) primary key, utype nvarchar(50), utableName nvarchar(100), creator nvarchar(50),
  createDate datetime)
go
create table tb_deliver (id int identity(1,1) primary key, passName nvarchar(50), passDate nvarchar(30), udate nvarchar(30),
  docNo nvarchar(50), customerCode nvarchar(50), customerName nvarchar(200), address nvarchar(200), tel nvarchar(50),
  status nvarchar(20), creater nvarchar(50), uremark nvarchar(500), importDate nvarchar(30), importGuid nvarchar(50),
  importBatchNo nvarchar(100))
go
create table tb_deliver_detail (id int identity(1,1) primary key, groupHead int, headId int, stock nvarchar(50), goodsCode nvarchar(50),
  goodsName nvarchar(200), udesc nvarchar(200), unit nvarchar(20), qty nvarchar(30), price nvarchar(30), amount nvarchar(30),
  discount nvarchar(30), discountPrice nvarchar(30), cost nvarchar(30), totalCost nvarchar(30), discountRate nvarchar(30),
  discountAmount nvarchar(30), uremark nvarchar(500))
go
create table tb_deliver_scan (id int identity(1,1) primary key, headId int, goodsCode nvarchar(50), goodsName nvarchar(200),
  udesc nvarchar(200), unit nvarchar(20), totalQty nvarchar(30), totalScan1Qty nvarchar(30), totalScan2Qty nvarchar(30),
  totalScan3Qty nvarchar(30), status nvarchar(20), uremark nvarchar(500), downloadNo nvarchar(50))
go
create table tb_deliver_scan_detail (id int identity(1,1) primary key, headId int, scanType nvarchar(20), goodsCode nvarchar(50),
  sn nvarchar(100), batchNo nvarchar(50), goodsName nvarchar(200), udesc nvarchar(200), unit nvarchar(20), qty nvarchar(30),
  price nvarchar(30), creater nvarchar(50), creatDate nvarchar(30), downloadNo nvarchar(50))
go
create table tb_department (id int identity(1,1) primary key, uname nvarchar(50), uremark nvarchar(200))
go
create table tb_detail_view (id int identity(1,1) primary key, viewName nvarchar(50), paraCode nvarchar(50), paraName nvarchar(100),
  paraValue nvarchar(200), paraValueSelect nvarchar(500), orderBy int, isDisplay int)
go
create table tb_dictionary (id int identity(1,1) primary key, utype nvarchar(50), uname nvarchar(100), parentId int, orderBy int,
  remark nvarchar(200), isSystemSet int)
go
create table tb_genrate_lable_head (id int identity(1,1) primary key, docNo nvarchar(50), productCode nvarchar(50), item nvarchar(100),
  model nvarchar(100), manufacturer nvarchar(100), manufactureDate nvarchar(20), origin nvarchar(50), productTypeCode nvarchar(10),
  supplierCode nvarchar(10), yearCode nvarchar(4), monthCode nvarchar(4), snFrom int, snTo int, snQty int, creator nvarchar(50),
  createDate datetime)
go
create table tb_genrate_lable_detail (id int identity(1,1) primary key, headId int, productCode nvarchar(50), item nvarchar(100),
  model nvarchar(100), manufacturer nvarchar(100), manufactureDate nvarchar(20), origin nvarchar(50), SN nvarchar(50),
  SNText nvarchar(50), isPrint int, againPrint int)
go
create table tb_goods (id int identity(1,1) primary key, state int, goodsCode nvarchar(50), goodsName nvarchar(200),
  pinyin nvarchar(100), descriptionCN nvarchar(500), goodsTypeId int, unit nvarchar(20), packQty decimal(18,4),
  minWeight decimal(18,4), inprice decimal(18,4), saleprice decimal(18,4), upQty decimal(18,4), downQty decimal(18,4),
  remark nvarchar(500), pic1 varbinary(max), creator nvarchar(50), createDate datetime, updateLastUser nvarchar(50),
  updateLastDate datetime)
go
create table tb_import_info (id int identity(1,1) primary key, shopId int, shopType nvarchar(20), shopCode nvarchar(50),
  shopName nvarchar(100), downloadNo nvarchar(50), batchNo nvarchar(50), status nvarchar(20), beginTime datetime, endTime datetime,
  downloadInfo nvarchar(max), createTime datetime, creater nvarchar(50))
go
create table tb_logisticsCompany (id int identity(1,1) primary key, utype nvarchar(20), ucode nvarchar(50), uname nvarchar(100),
  orderby int, address nvarchar(200), webSite nvarchar(200), contact nvarchar(50), tel nvarchar(50), mobile nvarchar(50),
  status nvarchar(20), expressBill nvarchar(100), printerName nvarchar(100), billNoRE nvarchar(200), custom1 nvarchar(200),
  custom2 nvarchar(200))
go
create table tb_operation_errLog (id int identity(1,1) primary key, operationDate datetime, operators nvarchar(50),
  model nvarchar(200), description nvarchar(max))
go
create table tb_packing_list (id int identity(1,1) primary key, containerId int, SN nvarchar(50), creator nvarchar(50),
  createDate datetime)
go
create table tb_packlist (id int identity(1,1) primary key, outerCode nvarchar(50), innerCode nvarchar(50), goodsCode nvarchar(50),
  goodsName nvarchar(200), pinyin nvarchar(100), descriptionCN nvarchar(500), unit nvarchar(20), minWeight decimal(18,4),
  qty decimal(18,4), importNo nvarchar(50), inPrice decimal(18,4), importRemark nvarchar(500), exportNo nvarchar(50),
  salePrice decimal(18,4), exportRemark nvarchar(500))
go
create table tb_para (id int identity(1,1) primary key, utype nvarchar(50), utitle nvarchar(100), uvalue nvarchar(200), isDisplay int)
go
create table tb_sales_order (id int identity(1,1) primary key, shopId int, shopName nvarchar(100), batchNo nvarchar(50),
  priority nvarchar(20), orderSysNo nvarchar(50), orderNo nvarchar(50), buyerNick nvarchar(100), buyerAliPayId nvarchar(100),
  buyerGoodsfee nvarchar(30), buyerPostfee nvarchar(30), buyerPayPointfee nvarchar(30), buyerTotalfee nvarchar(30),
  buyerReturnPointfee nvarchar(30), buyerTruePayfee nvarchar(30), buyerTruePayPointfee nvarchar(30), status nvarchar(50),
  innerStatus nvarchar(50), buyerMemo nvarchar(500), receiverName nvarchar(50), receiverAddress nvarchar(300),
  shippingType nvarchar(50), receiverPhone nvarchar(50), receiverMobile nvarchar(50), createOrderTime datetime, payTime datetime,
  goodsTitle nvarchar(1000), goodsType nvarchar(100), logisticsNo nvarchar(50), logisticsCompany nvarchar(100),
  sellerMemo nvarchar(500), goodsQty nvarchar(20), colseReason nvarchar(200), isClose int, closeRemark nvarchar(200),
  sellerServicefee nvarchar(30), buyerServicefee nvarchar(30), invoiceName nvarchar(200), mobileOrder nvarchar(100),
  gradeOrderInfo nvarchar(100), depositOrder nvarchar(100), modifySku nvarchar(500), modifyReceiverAddress nvarchar(300),
  unusualInfo nvarchar(500), creater nvarchar(50), createTime datetime, updateLastUser nvarchar(50), updateLastTime datetime,
  flg1 nvarchar(50), flg2 nvarchar(50), flg3 nvarchar(50), custom1 nvarchar(200), custom2 nvarchar(200), custom3 nvarchar(200))
go
create table tb_sales_order_detail (id int identity(1,1) primary key, orderNo nvarchar(50), goodsTitle nvarchar(500),
  picUrl nvarchar(500), inPrice nvarchar(30), salesPrice nvarchar(30), qty nvarchar(30), adjust_fee nvarchar(30),
  discount_fee nvarchar(30), total_fee nvarchar(30), outerSkuCode nvarchar(100), goodsCode nvarchar(50),
  goodsPropertiesName nvarchar(500), meal nvarchar(200), sellerMemo nvarchar(500), status nvarchar(50), skuCode nvarchar(100))
go
create table tb_sales_order_import (id int identity(1,1) primary key, shopId nvarchar(20), shopName nvarchar(100), importId int,
  orderNo nvarchar(50), buyerNick nvarchar(100), buyerAliPayId nvarchar(100), buyerGoodsfee nvarchar(30), buyerPostfee nvarchar(30),
  buyerPayPointfee nvarchar(30), buyerTotalfee nvarchar(30), buyerReturnPointfee nvarchar(30), buyerTruePayfee nvarchar(30),
  buyerTruePayPointfee nvarchar(30), status nvarchar(50), buyerMemo nvarchar(500), receiverName nvarchar(50),
  receiverAddress nvarchar(300), shippingType nvarchar(50), receiverPhone nvarchar(50), receiverMobile nvarchar(50),
  createTime datetime, payTime datetime, goodsTitle nvarchar(1000), goodsType nvarchar(100), logisticsNo nvarchar(50),
  logisticsCompany nvarchar(100), sellerMemo nvarchar(500), goodsQty nvarchar(20), colseReason nvarchar(200),
  sellerServicefee nvarchar(30), buyerServicefee nvarchar(30), invoiceName nvarchar(200), mobileOrder nvarchar(100),
  gradeOrderInfo nvarchar(100), depositOrder nvarchar(100), modifySku nvarchar(500), modifyReceiverAddress nvarchar(300),
  unusualInfo nvarchar(500))
go
create table tb_sales_order_import_detail (id int identity(1,1) primary key, importId int, orderNo nvarchar(50))
go
create table tb_sales_order_merge (id int identity(1,1) primary key, mergeNo nvarchar(50), orderNo nvarchar(50), boxNo nvarchar(50),
  isDefault int)
go
create table tb_sales_order_packing (id int identity(1,1) primary key, shopId int, shopName nvarchar(100), shopUrl nvarchar(200),
  orderNo nvarchar(50), orderQty nvarchar(20), orderCount nvarchar(20), orderMemo nvarchar(500), orderAmount nvarchar(30),
  orderGoodsTitle nvarchar(1000), boxNo nvarchar(50), boxNoGuid nvarchar(50), barCode nvarchar(100), logisticsCompanyId int,
  logisticsCompany nvarchar(100), logisticsNo nvarchar(50), logisticsfee nvarchar(30), beginStation nvarchar(50),
  recipient nvarchar(50), recipientTel nvarchar(50), recipientMobile nvarchar(50), recipientAddress nvarchar(300),
  recipientPostCode nvarchar(20), recipientProvince nvarchar(50), recipientCity nvarchar(50), recipientDistrict nvarchar(50),
  fullrecipientAddress nvarchar(300), endStation nvarchar(50), sender nvarchar(50), senderTel nvarchar(50), senderMobile nvarchar(50),
  senderAddress nvarchar(300), senderPostCode nvarchar(20), senderProvince nvarchar(50), senderCity nvarchar(50),
  senderDistrict nvarchar(50), fullsenderAddress nvarchar(300), buyerCode nvarchar(100), y nvarchar(4), m nvarchar(2), d nvarchar(2),
  checkTime nvarchar(30), checker nvarchar(50), compeleteTime nvarchar(30), compeleter nvarchar(50), receiptTime nvarchar(30),
  receipter nvarchar(50), logisticsDay nvarchar(30), creater nvarchar(50), createTime datetime, updateLastUser nvarchar(50),
  updateLastTime datetime, printDeliverCount int, printlogisticsCount int, custom1 nvarchar(200), custom2 nvarchar(200),
  custom3 nvarchar(200))
go
create table tb_sales_order_packing_detail (id int identity(1,1) primary key, headId int, saleOrderDetailId int,
  goodsCode nvarchar(50), skuCode nvarchar(100), goodsTitle nvarchar(500), goodsPropertiesName nvarchar(500), qty nvarchar(20),
  price nvarchar(30), sn nvarchar(100), custom1 nvarchar(200), custom2 nvarchar(200), custom3 nvarchar(200))
go
create table tb_setting (id int identity(1,1) primary key, uname nvarchar(50), ukey nvarchar(50), uvalue nvarchar(200),
  description nvarchar(200))
go
-- The bill-number formats (m_billNoInfo): the box numbers keep a 9-character prefix before their serial.
insert into tb_setting (uname, ukey, uvalue, description) values ('销售订单包装箱号', 'BillOfBoxNo', 'B[yyyy][mm][dd][sn4]', '')
go
insert into tb_setting (uname, ukey, uvalue, description) values ('其他客户包装箱号', 'BillOfOtherBoxNo', 'C[yyyy][mm][dd][sn4]', '')
go
insert into tb_setting (uname, ukey, uvalue, description) values ('其他客户批次号', 'BillOfOtherLotNo', '[yy][mm][sn3]', '')
go
create table tb_shop_info (id int identity(1,1) primary key, shopType nvarchar(20), shopCode nvarchar(50), shopName nvarchar(100),
  province nvarchar(50), city nvarchar(50), district nvarchar(50), address nvarchar(200), shopUrl nvarchar(200), sender nvarchar(50),
  senderTel nvarchar(50), senderMobile nvarchar(50), senderAddress nvarchar(300), postCode nvarchar(20), status nvarchar(20),
  appKey nvarchar(200), secretKey nvarchar(200), authorCode nvarchar(200), loginUrl nvarchar(300), loginUserEltId nvarchar(100),
  loginPwEltId nvarchar(100), loginUserValue nvarchar(100), loginPwValue nvarchar(100), loginSubmit nvarchar(100),
  custom1 nvarchar(200), custom2 nvarchar(200), custom3 nvarchar(200), custom4 nvarchar(200))
go
create table tb_sysfun (id int identity(1,1) primary key, funCode nvarchar(50), displayText nvarchar(100), type int, parentId int,
  orderBy int, icon nvarchar(100), urlLink nvarchar(200), TARGET nvarchar(50))
go
create table tb_user (id int identity(1,1) primary key, uname nvarchar(50), nickName nvarchar(50), pw nvarchar(100), isStart bit,
  dictionaryId int, sex int, tel nvarchar(50), email nvarchar(100), remark nvarchar(500), creator nvarchar(50), createDate datetime,
  updateLastUser nvarchar(50), updateLastDate datetime)
go
create table tb_user_group (id int identity(1,1) primary key, uname nvarchar(50), uremark nvarchar(200))
go
create table tb_user_group_fun (id int identity(1,1) primary key, dictionaryId int, funCode nvarchar(50))
go
create table tb_warehouse_import_head (id int identity(1,1) primary key, customerId int, poNo nvarchar(50), scanner nvarchar(50),
  importNo nvarchar(50), importNoOriginal nvarchar(50), isPass int, uType int, remark nvarchar(500), printCount int,
  creator nvarchar(50), createDate datetime, updateLastUser nvarchar(50), updateLastDate datetime)
go
create table tb_warehouse_export_head (id int identity(1,1) primary key, customerId int, salesId int, scanner nvarchar(50),
  exportNo nvarchar(50), customerOrderNo nvarchar(50), isPass int, uType int, remark nvarchar(500), printCount int,
  creator nvarchar(50), createDate datetime, updateLastUser nvarchar(50), updateLastDate datetime)
go

create view v_user as
select u.*, case when u.isStart = 1 then '启用' else '停用' end as isStartName,
  case when u.sex = 1 then '女' else '男' end as sexName, d.uname as departmentName
from tb_user u left join tb_dictionary d on d.id = u.dictionaryId
go
create view v_dictionary as
select d.*, p.uname as parentName from tb_dictionary d left join tb_dictionary p on p.id = d.parentId
go
create view v_dictionary_tree as
select d.id, d.utype, d.uname as uName, d.parentId, p.uname as parentName, d.orderBy, d.remark, d.isSystemSet,
  cast(d.id as nvarchar(20)) as uCode, (select count(*) from tb_dictionary c where c.parentId = d.id) as totalCount
from tb_dictionary d left join tb_dictionary p on p.id = d.parentId
go
create view v_customer as
select c.*, case when c.state = 1 then '停用' else '正常' end as stateName, t.uname as customerTypeName,
  a.uname as customerAreaName, u.uname as userName
from tb_customer c left join tb_dictionary t on t.id = c.customerTypeId left join tb_areas a on a.id = c.customerAreaId
  left join tb_user u on u.id = c.userId
go
create view v_goods as
select g.*, case when g.state = 1 then '停用' else '正常' end as stateName, t.uname as goodsTypeName
from tb_goods g left join tb_dictionary t on t.id = g.goodsTypeId
go
create view v_logisticsCompany as
select * from tb_logisticsCompany
go
create view v_import_info as
select i.*, (select count(*) from tb_sales_order_import s where s.importId = i.id) as iCount from tb_import_info i
go
create view v_sales_order as
select o.*, s.shopType, s.shopCode, s.sender, s.senderTel, s.senderMobile, s.city, s.senderAddress,
  (select count(*) from tb_sales_order_merge m where m.orderNo = o.orderNo) as megreBill,
  (select count(*) from tb_sales_order_packing p where p.orderNo = o.orderNo) as BoxCount,
  (select count(*) from tb_sales_order_detail d where d.orderNo = o.orderNo) as totalItemInfor,
  (select sum(cast(d.qty as decimal(18,4))) from tb_sales_order_detail d where d.orderNo = o.orderNo) as totalQty,
  (select sum(cast(d.total_fee as decimal(18,4))) from tb_sales_order_detail d where d.orderNo = o.orderNo) as totalAmount
from tb_sales_order o left join tb_shop_info s on s.id = o.shopId
go
create view v_sales_order_detail as
select d.*, o.shopId, o.shopName, o.orderSysNo, o.buyerNick, o.receiverName, o.receiverPhone, o.receiverMobile,
  o.createOrderTime, o.payTime,
  isnull((select sum(cast(p.qty as decimal(18,4))) from tb_sales_order_packing_detail p where p.saleOrderDetailId = d.id), 0) as packQty,
  cast(d.qty as decimal(18,4)) - isnull((select sum(cast(p.qty as decimal(18,4))) from tb_sales_order_packing_detail p where p.saleOrderDetailId = d.id), 0) as nopackQty
from tb_sales_order_detail d left join tb_sales_order o on o.orderNo = d.orderNo
go
create view v_sales_order_packing as
select p.*, o.flg1 as orderflg, o.createOrderTime, o.buyerMemo, o.buyerPostfee, o.buyerGoodsfee, o.buyerTotalfee, o.innerStatus,
  isnull(p.recipientTel, '') + ' ' + isnull(p.recipientMobile, '') as recipientTelAndMobile,
  isnull(m.isDefault, 0) as mergeBillDefault, case when m.isDefault = 1 then '主单' else '' end as masterBill, m.mergeNo,
  (select mm.boxNo from tb_sales_order_merge mm where mm.mergeNo = m.mergeNo and mm.isDefault = 1) as masterBoxNo,
  (select count(*) from tb_sales_order_packing_detail d where d.headId = p.id) as iCount,
  (select sum(cast(d.qty as int)) from tb_sales_order_packing_detail d where d.headId = p.id) as totalQty,
  (select sum(cast(d.qty as decimal(18,4)) * cast(d.price as decimal(18,4))) from tb_sales_order_packing_detail d where d.headId = p.id) as totalBillAmount,
  (select count(*) from tb_sales_order_packing s where s.orderNo = p.orderNo) as SplitQty
from tb_sales_order_packing p left join tb_sales_order o on o.orderNo = p.orderNo
  left join tb_sales_order_merge m on m.boxNo = p.boxNo
go
create view v_sales_order_packing_detail as
select d.*, p.shopId, p.orderNo, p.boxNo, cast(d.qty as decimal(18,4)) * cast(d.price as decimal(18,4)) as amount
from tb_sales_order_packing_detail d left join tb_sales_order_packing p on p.id = d.headId
go
create view v_sales_order_merge as
select m.*, case when m.isDefault = 1 then '是' else '否' end as isDefaultName, p.creater as operationName, o.createOrderTime,
  p.shopId, p.shopName, p.buyerCode, p.y, p.m, p.d, p.receiptTime as sendDate, o.innerStatus, p.recipientAddress,
  p.logisticsCompany, p.logisticsNo, p.logisticsfee
from tb_sales_order_merge m left join tb_sales_order_packing p on p.boxNo = m.boxNo left join tb_sales_order o on o.orderNo = m.orderNo
go
create view v_sales_order_send as
select p.id, p.shopId, p.shopName, p.buyerCode, p.orderNo, p.receiptTime as sendDate, o.innerStatus, p.boxNo, p.logisticsCompanyId,
  p.logisticsCompany, p.logisticsNo, case when o.innerStatus = '已发货完成' then '已发货' else '未发货' end as sendStatus,
  (select count(*) from tb_sales_order_packing b where b.orderNo = p.orderNo) as boxQty
from tb_sales_order_packing p left join tb_sales_order o on o.orderNo = p.orderNo
go
create view v_container as
select c.*, p.boxNo as parentBoxNo, (select count(*) from tb_container b where b.parentId = c.id) as BoxCount,
  (select count(*) from tb_packing_list l where l.containerId = c.id) as SNCount,
  (select count(*) from tb_packing_list l join tb_container b on b.id = l.containerId where b.parentId = c.id) as SNCount2
from tb_container c left join tb_container p on p.id = c.parentId
go
create view v_container_other as
select c.*, p.boxNo as parentBoxNo from tb_container_other c left join tb_container_other p on p.id = c.parentId
go
create view v_packing_list as
select l.id, l.containerId, c.lotNo, c.boxNo, c.parentId, p.lotNo as parentLotNo, p.boxNo as parentBoxNo, l.SN, g.SNText,
  g.productCode, g.item, g.model, g.manufacturer, g.manufactureDate, g.origin, g.isPrint, l.creator, l.createDate
from tb_packing_list l left join tb_container c on c.id = l.containerId left join tb_container p on p.id = c.parentId
  left join tb_genrate_lable_detail g on g.SN = l.SN
go
create view v_genrate_lable_detail as
select d.*, h.docNo from tb_genrate_lable_detail d left join tb_genrate_lable_head h on h.id = d.headId
go
create view v_packlist as
select l.*, i.customerId as supplierId, s.uname as supplierName, i.scanner as inScanner, i.createDate as increateDate,
  e.customerId, c.uname as customerName, e.scanner as outScanner, e.createDate as outcreateDate, e.salesId, u.uname as salesName,
  case when isnull(l.exportNo, '') = '' then '在库' else '已出库' end as state,
  l.qty * l.inPrice as totalInAmount, l.qty * l.salePrice as totalOutAmount, l.qty * (l.salePrice - l.inPrice) as totalProfit,
  i.id as importHeadId, e.id as exportHeadId
from tb_packlist l left join tb_warehouse_import_head i on i.importNo = l.importNo left join tb_customer s on s.id = i.customerId
  left join tb_warehouse_export_head e on e.exportNo = l.exportNo left join tb_customer c on c.id = e.customerId
  left join tb_user u on u.id = e.salesId
go
create view v_warehouse_import_head as
select h.*, c.ucode as customerCode, c.uname as customerName, c.contact as customerContact, c.pinyin as customerPY, c.address,
  case when h.uType = 1 then '退货入库' else '采购入库' end as uTypeName,
  (select count(distinct l.outerCode) from tb_packlist l where l.importNo = h.importNo) as outerCodeQty,
  (select count(distinct l.innerCode) from tb_packlist l where l.importNo = h.importNo) as innerCodeQty
from tb_warehouse_import_head h left join tb_customer c on c.id = h.customerId
go
create view v_warehouse_export_head as
select h.*, c.ucode as customerCode, c.uname as customerName, c.contact as customerContact, c.pinyin as customerPY, c.address,
  u.uname as salesName, case when h.uType = 1 then '退货出库' else '销售出库' end as uTypeName,
  (select count(distinct l.outerCode) from tb_packlist l where l.exportNo = h.exportNo) as outerCodeQty,
  (select count(distinct l.innerCode) from tb_packlist l where l.exportNo = h.exportNo) as innerCodeQty
from tb_warehouse_export_head h left join tb_customer c on c.id = h.customerId left join tb_user u on u.id = h.salesId
go
create view v_deliver_detail as
select h.passName, h.udate, h.docNo, h.customerCode, h.customerName, h.uremark as zyremark, h.creater, h.passDate, h.status,
  h.importDate, h.importGuid, h.importBatchNo, d.*
from tb_deliver_detail d left join tb_deliver h on h.id = d.headId
go
create view v_deliver_scan as
select h.passName, h.udate, h.docNo, h.customerCode, h.customerName, h.uremark as zyremark, h.creater, h.passDate,
  h.status as headStatus, h.importDate, h.importGuid, h.importBatchNo, s.*,
  cast(isnull(s.totalQty, 0) as decimal(18,4)) - cast(isnull(s.totalScan1Qty, 0) as decimal(18,4)) as totalScan1BalanceQty,
  1 as groupHead
from tb_deliver_scan s left join tb_deliver h on h.id = s.headId
go
create view v_deliver_scan_detail as
select h.passName, h.udate, h.docNo, h.customerCode, h.customerName, h.uremark as zyremark, h.creater as headcreater, h.passDate,
  h.status as headStatus, h.importDate, h.importGuid, h.importBatchNo, s.*
from tb_deliver_scan_detail s left join tb_deliver h on h.id = s.headId
go

-- 历史装箱单: the serial numbers packed between two dates.
create procedure sp_get_history_packing_list @startDate datetime = null, @endDate datetime = null
as
select * from v_packing_list
where (@startDate is null or createDate >= @startDate) and (@endDate is null or createDate <= @endDate)
go
