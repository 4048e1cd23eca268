/*
 * Data-layer tests for containers and their serial numbers, other-customer boxes with generated
 * numbers and barcodes, serial label ranges, warehouse import and export by packing list,
 * miscellaneous shipment tables, delivery paging and scans, and error-log cleanup. Each test
 * writes rows through a BLL class or raw SQL, reads them back through the same or a related BLL
 * class, and checks derived fields such as counts, profits, sequences and joined names. Make.New
 * builds a model with the given fields set, and Make.Where builds condition lists.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using E.BLL;
using E.BLL.cmn_fun;
using E.Model;
using E.Model.common;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Shares the "database" collection with the delivery tests, so the two classes never run
    /// against the database at the same time.
    /// </summary>
    [Collection("database")]
    public class WarehouseTests
    {
        [Fact]
        public void Boxes_hold_serial_numbers_and_the_history_report_lists_them_by_date()
        {
            bll_container boxes = new bll_container();
            int outer = boxes.Add(Make.New<m_container>(m => { m.boxNo = "OUT-1"; m.lotNo = "LOT-1"; m.qty = 2; }));
            int inner = boxes.Add(Make.New<m_container>(m => { m.boxNo = "IN-1"; m.lotNo = "LOT-1"; m.qty = 2; }));
            m_container model = boxes.GetModel(inner);
            // Only parentId changes on the inner box. UpdateOnlyParentId stores that link so the
            // outer box becomes its parent.
            model.parentId = outer;
            boxes.UpdateOnlyParentId(model);
            bll_packing_list serials = new bll_packing_list();
            serials.Add(Make.New<m_packing_list>(m => { m.containerId = inner; m.SN = "SN-001"; }));
            serials.Add(Make.New<m_packing_list>(m => { m.containerId = inner; m.SN = "SN-002"; }));
            // parentBoxNo is read through the parent link. BoxCount on the outer box counts its
            // one child box, and SNCount on the inner box counts its two serial rows.
            Assert.Equal("OUT-1", boxes.GetModel(inner).parentBoxNo);
            Assert.Equal(1, boxes.GetModel(outer).BoxCount);
            Assert.Equal(2, boxes.GetModel(inner).SNCount);

            bll_report_center report = new bll_report_center();
            // The window runs from today to tomorrow and is narrowed to box IN-1, so it catches
            // the serials just added.
            List<m_condition> days = new List<m_condition> { new m_condition("createDate", DateTime.Today.ToString("yyyy-MM-dd"), ">="),
                new m_condition("createDate", DateTime.Today.AddDays(1).ToString("yyyy-MM-dd"), "<="), new m_condition("boxNo", "IN-1") };
            // Page 1 of size 10 sorted by SN. With false the order is ascending, so SN-001 comes
            // first.
            m_pageInfo page = report.rpt_history_packing_list_GetListForPage(days, 1, 10, "SN", false);
            Assert.Equal(2, page.recordCount);
            Assert.Equal("SN-001", ((DataTable)page.recordList).Rows[0]["SN"]);
            // An upper bound far in the past leaves no rows, which shows the date condition is
            // applied.
            Assert.Equal(0, report.rpt_history_packing_list_GetDataTable(new List<m_condition> { new m_condition("createDate", "2001-01-01", "<=") }, "id").Rows.Count);

            serials.Delete("SN-002");
            // Only SN-001 is still in the box when it is deleted, and DeleteContainerAndProduct
            // removes that serial along with the box.
            boxes.DeleteContainerAndProduct(inner);
            Assert.Null(boxes.GetModel(inner));
            Assert.Equal(0, serials.GetCount(Make.Where("SN", "SN-001")));
        }

        [Fact]
        public void Other_customer_boxes_get_box_lot_numbers_and_barcodes()
        {
            bll_container_other boxes = new bll_container_other();
            // Asks for 3 boxes with period code "2403". Each box gets a box number of "C", today's
            // date and a 4-digit sequence, and a lot number of "AB", "2403" and a 3-digit
            // sequence.
            E.Common.m_dbResult result = boxes.AddTran(Make.New<m_container_other>(m => { m.lotNo = "AB"; m.secCode = "S-1"; m.packQty = 12; m.vendorCode = "V9"; m.model = "MX"; }), 3, "2403");
            Assert.True(result.IsSuccess);
            IList<m_container_other> made = boxes.GetList(Make.Where("secCode", "S-1"), "").OrderBy(b => b.boxNo).ToList();
            string prefix = "C" + DateTime.Now.ToString("yyyyMMdd");
            Assert.Equal(new[] { prefix + "0001", prefix + "0002", prefix + "0003" }, made.Select(b => b.boxNo));
            Assert.Equal(new[] { "AB2403001", "AB2403002", "AB2403003" }, made.Select(b => b.lotNo));
            // barCode1 is the sec code without its hyphen, the lot number, a space, the pack
            // quantity 12 and the vendor code. barCode2 is the sec code followed by the pack
            // quantity padded to 10 digits.
            Assert.Equal("S1AB2403001 12V9", made[0].barCode1);
            Assert.Equal("S-10000000012", made[0].barCode2);
            // Ids are passed as one comma-separated string.
            boxes.UpdatePrintCount(made[0].id + "," + made[1].id);
            Assert.Equal(1, boxes.GetModel(made[1].id).isPrint);
            boxes.DeleteTran(made.Select(b => b.id).ToList());
            Assert.Equal(0, boxes.GetCount(Make.Where("secCode", "S-1")));
        }

        [Fact]
        public void Serial_label_ranges_continue_per_product_supplier_year_and_month()
        {
            bll_genrate_lable_head heads = new bll_genrate_lable_head();
            // Builds a label batch for product P, year 30 and month 06. Only the supplier and the
            // serial quantity vary.
            Func<string, int, m_genrate_lable_head> batch = (supplier, qty) => Make.New<m_genrate_lable_head>(m =>
            { m.productTypeCode = "P"; m.supplierCode = supplier; m.yearCode = "30"; m.monthCode = "06"; m.snQty = qty; m.manufactureDate = "2030-06-01"; });
            int first = heads.Add(batch("S1", 2));
            int second = heads.Add(batch("S1", 34));
            int other = heads.Add(batch("S2", 1));
            // Ranges continue within one product, supplier, year and month. The first S1 batch
            // takes 1–2 and the second takes 3–36, while supplier S2 starts again at 1.
            Assert.Equal(new[] { 1, 2 }, new[] { heads.GetModel(first).snFrom, heads.GetModel(first).snTo });
            Assert.Equal(new[] { 3, 36 }, new[] { heads.GetModel(second).snFrom, heads.GetModel(second).snTo });
            Assert.Equal(1, heads.GetModel(other).snFrom);
            // GetGenCount returns the last serial already issued for the key (36 for S1), whatever
            // quantity the passed batch holds.
            Assert.Equal(36, heads.GetGenCount(batch("S1", 0)));

            bll_genrate_lable_detail labels = new bll_genrate_lable_detail();
            // Adding a head also creates one detail label per serial, 34 for the second batch.
            IList<m_genrate_lable_detail> made = labels.GetList(Make.Where("headId", second), "").OrderBy(d => d.id).ToList();
            Assert.Equal(34, made.Count);
            // The first label of the second batch joins the product, supplier, year and month
            // codes with its starting number 3. The manufacture date is stored with dots.
            Assert.Equal("PS130063", made[0].SN);
            Assert.Equal("PS1300613", made[33].SN);
            Assert.Equal("2030.06.01", made[0].manufactureDate);
            labels.UpdatePrintCount(made[0].id.ToString());
            Assert.Equal(1, labels.GetModel(made[0].id).isPrint);
        }

        [Fact]
        public void Goods_go_in_and_out_of_the_warehouse_by_barcode()
        {
            int supplier = new bll_customer().Add(Make.New<m_customer>(m => { m.ucode = "SUP"; m.uname = "五金厂"; }));
            bll_warehouse_import_head imports = new bll_warehouse_import_head();
            int inId = imports.Add(Make.New<m_warehouse_import_head>(m => { m.importNo = "IN-100"; m.customerId = supplier; }));
            bll_packlist packs = new bll_packlist();
            packs.AddByTran(new List<m_packlist> {
                Make.New<m_packlist>(m => { m.importNo = "IN-100"; m.outerCode = "BOX-A"; m.innerCode = "A1"; m.goodsCode = "G1"; m.qty = 2; m.inPrice = 3; m.exportNo = ""; }),
                Make.New<m_packlist>(m => { m.importNo = "IN-100"; m.outerCode = "BOX-A"; m.innerCode = "A2"; m.goodsCode = "G1"; m.qty = 1; m.inPrice = 3; m.exportNo = ""; }) });
            // innerCodeQty on the import head counts the two inner codes packed under IN-100.
            Assert.Equal(2, imports.GetModel(inId).innerCodeQty);
            // supplierName is taken from the customer linked to the import head.
            Assert.Equal("五金厂", packs.GetList(Make.Where("innerCode", "A1"), "")[0].supplierName);

            bll_warehouse_export_head exports = new bll_warehouse_export_head();
            int outId = exports.Add(Make.New<m_warehouse_export_head>(m => { m.exportNo = "OUT-100"; m.customerId = supplier; }));
            IList<m_packlist> leaving = packs.GetList(Make.Where("importNo", "IN-100"), "");
            foreach (m_packlist p in leaving) { p.exportNo = "OUT-100"; p.salePrice = 5; }
            // Setting exportNo and a sale price marks the packs as leaving under OUT-100. A1's
            // profit is (5 − 3) × 2 = 4.
            packs.UpdateExportByTran(leaving);
            m_packlist sold = packs.GetList(Make.Where("innerCode", "A1"), "")[0];
            Assert.Equal(4m, sold.totalProfit);
            Assert.Equal(2, packs.GetTableForPage(Make.Where("exportNo", "OUT-100"), 1, 10, "id", false).recordCount);

            // Deleting the export head resets exportNo on its packs to an empty string rather than
            // removing them. Deleting the import head removes its packs.
            exports.Delete(outId);
            Assert.Equal("", packs.GetList(Make.Where("innerCode", "A1"), "")[0].exportNo);
            imports.Delete(inId);
            Assert.Equal(0, packs.GetCount(Make.Where("importNo", "IN-100")));
        }

        [Fact]
        public void Shipment_scans_view_settings_transfers_and_scraped_items()
        {
            m_deliver_scan_detail scan = Make.New<m_deliver_scan_detail>(m => { m.headId = 99; m.goodsCode = "G7"; m.sn = "SN-7"; m.qty = "1"; });
            new bll_deliver_scan_detail().Add(scan);
            Assert.Equal("SN-7", new bll_deliver_scan_detail().GetList(Make.Where("headId", 99), "")[0].sn);

            int view = new bll_detail_view().Add(Make.New<m_detail_view>(m => { m.viewName = "v_goods"; m.paraCode = "goodsName"; m.paraName = "品名"; m.isDisplay = 1; }));
            Assert.Equal("品名", new bll_detail_view().GetModel(view).paraName);
            new bll_data_transfer().Add(Make.New<m_data_transfer>(m => { m.utype = "导出"; m.utableName = "tb_goods"; }));
            Assert.Equal(1, new bll_data_transfer().GetCount(Make.Where("utableName", "tb_goods")));

            bll_baobei items = new bll_baobei();
            // The 5000-character HTML value is read back at full length, so the column does not
            // cut it short.
            items.AddTran(new List<m_baobei> { Make.New<m_baobei>(m => { m.baobeiId = "I1"; m.price = 9.9m; m.baobeiHtml = new string('x', 5000); }),
                Make.New<m_baobei>(m => { m.baobeiId = "I2"; m.price = 19m; }) });
            Assert.Equal(5000, items.GetList(Make.Where("baobeiId", "I1"), "")[0].baobeiHtml.Length);
            // DeleteAll empties the table, and an empty condition list counts every row.
            items.DeleteAll();
            Assert.Equal(0, items.GetCount(new List<m_condition>()));
        }

        [Fact]
        public void Shipment_orders_pages_updates_and_scans_through_the_api()
        {
            bll_deliver heads = new bll_deliver();
            E.DBUtility.SqlHelper.ExecuteSql("ConnectionString", "insert into tb_deliver(docNo, status, importBatchNo) values('API-1', '未完成', 'api')");
            E.DBUtility.SqlHelper.ExecuteSql("ConnectionString", "insert into tb_deliver(docNo, status, importBatchNo) values('API-2', '未完成', 'api')");
            // Page 2 of size 1, ascending by docNo: API-1 fills page 1, so page 2 holds API-2.
            m_pageInfo page = heads.GetListForPage(Make.Where("importBatchNo", "api"), 2, 1, "docNo", false);
            Assert.Equal(2, page.recordCount);
            m_deliver second = ((IList<m_deliver>)page.recordList)[0];
            Assert.Equal("API-2", second.docNo);
            second.uremark = "加急";
            heads.Update(second);
            Assert.Equal("加急", heads.GetModel(second.id).uremark);

            E.DBUtility.SqlHelper.ExecuteSql("ConnectionString", "insert into tb_deliver_scan(headId, goodsCode, totalQty, totalScan1Qty) values(" + second.id + ", 'G9', '4', '1')");
            // The scan model carries the head's docNo. Its balance is 4 ordered − 1 scanned = 3.
            m_deliver_scan scan = new bll_deliver_scan().GetModel("G9", second.id);
            Assert.Equal("API-2", scan.docNo);
            Assert.Equal(3m, scan.totalScan1BalanceQty);
            Assert.Single(new bll_deliver_scan().GetList(Make.Where("headId", second.id), " and goodsCode='G9'"));
            // A head id with no scan row gives null rather than throwing.
            Assert.Null(new bll_deliver_scan().GetModel("G9", second.id + 1000));
        }

        [Fact]
        public void Old_error_log_entries_are_removed_after_three_months()
        {
            // One entry is logged now through the BLL, and one dated far in the past is inserted
            // by SQL. DeleteByData removes the old entry and keeps the current one.
            CommonBLLFun.AddOperationErrLog("recent");
            E.DBUtility.SqlHelper.ExecuteSql("ConnectionString", "insert into tb_operation_errLog(operationDate, operators, model, description) values('2001-01-01', 'x', 'm', 'ancient')");
            new bll_operationErrLog().DeleteByData();
            Assert.Empty(new bll_operationErrLog().GetList(Make.Where("description", "ancient"), ""));
            Assert.NotEmpty(new bll_operationErrLog().GetList(Make.Where("description", "recent"), ""));
        }
    }
}
