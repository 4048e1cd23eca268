/*
 * Checks dictionary entries, system parameters, bill numbers and the setting table's batch update
 * against the shared database. Models are built with object initializers and read back through the
 * BLL.
 */
using System;
using System.Collections.Generic;
using System.Data;
using E.BLL;
using E.DBUtility;
using E.Model;
using E.Model.common;
using Xunit;

namespace Tests
{
    [Collection("database")]
    public class SettingTests
    {
        [Fact]
        public void Dictionary_add_exists_tree_page_update_delete()
        {
            bll_dictionary bll = new bll_dictionary();
            int parent = bll.Add(new m_dictionary { utype = "goodsType", uname = "电子", parentId = 0, orderBy = 1, remark = "", isSystemSet = 0 });
            int child = bll.Add(new m_dictionary { utype = "goodsType", uname = "手机", parentId = parent, orderBy = 2, remark = "", isSystemSet = 0 });
            Assert.True(bll.Exists("uname", "手机", 0, "goodsType"));
            // Exists takes an optional utype as a fourth argument, so the same name under
            // customerType is not found.
            Assert.False(bll.Exists("uname", "手机", 0, "customerType"));

            DataRow[] rows = bll.dictionary_GetTree(new List<m_condition> { new m_condition("utype", "goodsType") }, "").Select("id=" + parent);
            // totalCount on the parent's tree row counts its children, one here.
            Assert.Equal(1, Convert.ToInt32(rows[0]["totalCount"]));
            m_pageInfo page = bll.GetListForPage(new List<m_condition> { new m_condition("parentId", parent) }, 1, 10, "id", false);
            Assert.Equal("电子", ((IList<m_dictionary>)page.recordList)[0].parentName);

            m_dictionary model = bll.GetModel(child);
            model.remark = "smart";
            bll.Update(model);
            Assert.Equal("smart", bll.GetModel(child).remark);
            bll.Delete(child);
            Assert.Equal(0, bll.GetCount(new List<m_condition> { new m_condition("id", child) }));
        }

        [Fact]
        public void System_parameters_add_update_page_delete()
        {
            bll_para bll = new bll_para();
            int id = bll.Add(new m_para { utype = "printer", utitle = "标签打印机", uvalue = "LabelPrinter" });
            bll.Add(new m_para { utype = "printer", utitle = "快递单打印机", uvalue = "BillPrinter" });
            // The stored value is LabelPrinter, so Exists matches regardless of case.
            Assert.True(bll.Exists("uvalue", "labelprinter", 0));
            m_para model = bll.GetModel(id);
            // isDisplay was never set, yet it reads back as 1.
            Assert.Equal(1, model.isDisplay);
            model.uvalue = "Zebra";
            bll.Update(model);
            // Page 2 with page size 1 holds the second record by id. That it is BillPrinter shows
            // that false sorts ascending.
            m_pageInfo page = bll.GetListForPage(new List<m_condition> { new m_condition("utype", "printer") }, 2, 1, "id", false);
            Assert.Equal(2, page.recordCount);
            Assert.Equal("BillPrinter", ((IList<m_para>)page.recordList)[0].uvalue);
            bll.Delete(id);
            Assert.Null(bll.GetModel(id));
        }

        [Fact]
        public void Bill_numbers_follow_the_setting_format_and_continue_the_highest_number()
        {
            bll_setting bll = new bll_setting();
            DateTime day = new DateTime(2031, 3, 5);
            // With no boxes for that day, the box number is B, then the date as yyyyMMdd, then
            // sequence 0001.
            Assert.Equal("B203103050001", bll.GetBillNo(m_billNoInfo.BillOfBoxNo, day));
            SqlHelper.ExecuteSql("ConnectionString", "insert into tb_sales_order_packing(boxNo) values('B203103050007')");
            // This number has five sequence digits. The next number is 0008, one past 0007, so
            // this one is not taken as the highest.
            SqlHelper.ExecuteSql("ConnectionString", "insert into tb_sales_order_packing(boxNo) values('B2031030500099')");
            Assert.Equal("B203103050008", bll.GetBillNo(m_billNoInfo.BillOfBoxNo, day));
            // The lot number is the given prefix followed by a three-digit sequence starting at
            // 001.
            Assert.Equal("AB2403001", bll.GetBillNo(m_billNoInfo.BillOfOtherLotNo, "AB2403"));
        }

        [Fact]
        public void A_transaction_whose_last_statement_fails_writes_nothing()
        {
            bll_setting bll = new bll_setting();
            bll.Add(new m_setting { uname = "A", ukey = "txA", uvalue = "1", description = "" });
            bll.Add(new m_setting { uname = "B", ukey = "txB", uvalue = "1", description = "" });
            // txB's null value makes the batch fail, and txA still reading 1 shows that its
            // earlier update was rolled back.
            Assert.ThrowsAny<Exception>(() => bll.UpdateBatch(new List<m_setting> {
                new m_setting { ukey = "txA", uvalue = "2" }, new m_setting { ukey = "txB", uvalue = null } }));
            Assert.Equal("1", bll.GetModelByKey("txA").uvalue);
            bll.UpdateBatch(new List<m_setting> { new m_setting { ukey = "txA", uvalue = "3" }, new m_setting { ukey = "txB", uvalue = "3" } });
            Assert.Equal("3", bll.GetModelByKey("txB").uvalue);
        }
    }
}
