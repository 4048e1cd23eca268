/*
 * Drives sales orders through boxing, review, merging, shipping and deletion. Small helpers add an
 * order with its detail lines, list its boxes and make sure a default carrier exists. Each test
 * uses its own order numbers and checks the rules the BLL keeps: box numbers run on from a date
 * prefix, a batch review or delete fails whole when one order breaks a rule, a merge keeps one
 * default box, and shipped boxes cannot be deleted.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using E.BLL;
using E.Model;
using E.Model.common;
using Xunit;

namespace Tests
{
    [Collection("database")]
    public class SalesTests
    {
        static void Order(string orderNo, params string[] goods)
        {
            // Each order starts in status 等待审核 with a receiver. It gets one detail line per goods
            // code, each with qty 2 at 5 for a total of 10.
            new bll_sales_order().Add(Make.New<m_sales_order>(m => { m.orderNo = orderNo; m.innerStatus = "等待审核"; m.receiverName = "李四"; m.receiverAddress = "深圳"; m.buyerNick = "buyer"; }));
            foreach (string g in goods)
                new bll_sales_order_detail().Add(Make.New<m_sales_order_detail>(m => { m.orderNo = orderNo; m.goodsCode = g; m.qty = "2"; m.salesPrice = "5"; m.total_fee = "10"; }));
        }

        static List<m_sales_order_packing> Boxes(string orderNo)
        {
            // Sorted by box number so tests can index the boxes in the order they were numbered.
            return new bll_sales_order_packing().GetList(Make.Where("orderNo", orderNo), "").OrderBy(b => b.boxNo).ToList();
        }

        static void DefaultCarrier()
        {
            // Adds a carrier only when GetModelForDefault finds none, so repeated calls never add
            // a second one from here.
            if (new bll_logisticsCompany().GetModelForDefault() == null)
                new bll_logisticsCompany().Add(Make.New<m_logisticsCompany>(m => { m.ucode = "EMS"; m.uname = "邮政"; m.orderby = 9; }));
        }

        [Fact]
        public void Orders_get_boxes_numbered_by_the_setting_then_pass_and_pack_their_lines()
        {
            DefaultCarrier();
            Order("SO-A", "G1", "G2");
            Order("SO-B", "G3");
            Order("SO-C", "G4");
            bll_sales_order orders = new bll_sales_order();
            // Each key is an order number and each value its count of boxes: one for SO-A, two for
            // SO-B, none for SO-C.
            orders.BatchAddBoxForOrderNo(new List<m_keyValue> { new m_keyValue("SO-A", 1), new m_keyValue("SO-B", 2) }, false);
            // A box number is B, then today's date as yyyyMMdd, then a four-digit sequence that
            // runs on across orders. SO-A takes 0001, and SO-B takes 0002 and 0003.
            string prefix = "B" + DateTime.Now.ToString("yyyyMMdd");
            Assert.Equal(new[] { prefix + "0001" }, Boxes("SO-A").Select(b => b.boxNo));
            Assert.Equal(new[] { prefix + "0002", prefix + "0003" }, Boxes("SO-B").Select(b => b.boxNo));
            Assert.Equal("李四", Boxes("SO-A")[0].recipient);

            // SO-C has no box, so the review fails and names it. SO-A, listed with it, stays in
            // 等待审核, because the batch is all or nothing.
            Exception noBox = Assert.ThrowsAny<Exception>(() => orders.BatchPassForOrderNo(new List<m_keyValue> { new m_keyValue("SO-A", ""), new m_keyValue("SO-C", "") }, 1));
            Assert.Contains("SO-C", noBox.Message);
            Assert.Equal("等待审核", orders.GetList(Make.Where("orderNo", "SO-A"), "")[0].innerStatus);

            orders.BatchPassForOrderNo(new List<m_keyValue> { new m_keyValue("SO-A", ""), new m_keyValue("SO-B", "") }, 1);
            Assert.True(orders.CheckOrderStatus("SO-A", "已审核，等待打包").IsSuccess);
            // After review, a one-box order has its detail lines copied into that box, while the
            // two-box SO-B gets none.
            Assert.Equal(new[] { "G1", "G2" }, new bll_sales_order_packing_detail().GetList(Make.Where("headId", Boxes("SO-A")[0].id), "").Select(d => d.goodsCode).OrderBy(g => g));
            Assert.Equal(0, new bll_sales_order_packing_detail().GetCount(Make.Where("orderNo", "SO-B")));
            Assert.Equal(2, orders.GetList(Make.Where("orderNo", "SO-B"), "")[0].BoxCount);
        }

        [Fact]
        public void An_order_that_is_packed_or_merged_is_not_deleted_but_removed_whole_on_request()
        {
            DefaultCarrier();
            Order("SO-D", "G1");
            Order("SO-E", "G2");
            Order("SO-F", "G3");
            bll_sales_order orders = new bll_sales_order();
            orders.BatchAddBoxForOrderNo(new List<m_keyValue> { new m_keyValue("SO-D", 1) }, false);
            // SO-E gets no box, only a merge row.
            new bll_sales_order_merge().AddByTran(new List<m_sales_order_merge> { Make.New<m_sales_order_merge>(m => { m.mergeNo = "M-DE"; m.orderNo = "SO-E"; m.boxNo = "X"; }) });

            // A list that includes a boxed order is refused whole, so SO-F is not deleted with it.
            // A merged order is refused too.
            Assert.ThrowsAny<Exception>(() => orders.DeleteTranForOrderNo(new List<string> { "SO-D", "SO-F" }));
            Assert.ThrowsAny<Exception>(() => orders.DeleteTranForOrderNo(new List<string> { "SO-E" }));
            // The in condition takes a ready-quoted, comma-separated list.
            Assert.Equal(3, orders.GetCount(Make.Where("orderNo", "'SO-D','SO-E','SO-F'", "in")));
            orders.DeleteTranForOrderNo(new List<string> { "SO-F" });
            Assert.Equal(0, new bll_sales_order_detail().GetCount(Make.Where("orderNo", "SO-F")));

            // DeleteAllTranForOrderNo removes even boxed and merged orders, together with their
            // boxes and merge rows.
            orders.DeleteAllTranForOrderNo(new List<string> { "SO-D", "SO-E" });
            Assert.Equal(0, orders.GetCount(Make.Where("orderNo", "'SO-D','SO-E'", "in")));
            Assert.Empty(Boxes("SO-D"));
            Assert.Equal(0, new bll_sales_order_merge().GetCount(Make.Where("mergeNo", "M-DE")));
        }

        [Fact]
        public void A_merge_keeps_one_default_box_and_a_shipped_box_is_not_deleted()
        {
            DefaultCarrier();
            Order("SO-G", "G1");
            Order("SO-H", "G2");
            bll_sales_order orders = new bll_sales_order();
            orders.BatchAddBoxForOrderNo(new List<m_keyValue> { new m_keyValue("SO-G", 1), new m_keyValue("SO-H", 1) }, false);
            bll_sales_order_merge merges = new bll_sales_order_merge();
            merges.AddByTran(new List<m_sales_order_merge> {
                Make.New<m_sales_order_merge>(m => { m.mergeNo = "M-GH"; m.orderNo = "SO-G"; m.boxNo = Boxes("SO-G")[0].boxNo; m.isDefault = 1; }),
                Make.New<m_sales_order_merge>(m => { m.mergeNo = "M-GH"; m.orderNo = "SO-H"; m.boxNo = Boxes("SO-H")[0].boxNo; m.isDefault = 0; }) });
            m_sales_order_merge second = merges.GetList(Make.Where("orderNo", "SO-H"), "")[0];
            // UpdateMasterTran makes the given row the merge's default and clears the flag on the
            // other row, leaving SO-H as the only default.
            merges.UpdateMasterTran(second);
            IList<m_sales_order_merge> merged = merges.GetList(Make.Where("mergeNo", "M-GH"), "");
            Assert.Equal(new[] { "SO-H" }, merged.Where(m => m.isDefault == 1).Select(m => m.orderNo));
            // SO-G's box gets a masterBoxNo made of the default box number followed by its own
            // number in brackets.
            Assert.Equal(Boxes("SO-H")[0].boxNo + " (" + Boxes("SO-G")[0].boxNo + ")", Boxes("SO-G")[0].masterBoxNo);

            bll_sales_order_packing packing = new bll_sales_order_packing();
            // Marking the box shipped moves the order to 已发货完成 and sets the send record's status.
            packing.BatchUpdateSendStatusForOrderNo(new List<string> { "SO-G" }, "已发货");
            Assert.Equal("已发货完成", orders.GetList(Make.Where("orderNo", "SO-G"), "")[0].innerStatus);
            Assert.Equal("已发货", new bll_sales_order_send().GetList(Make.Where("orderNo", "SO-G"), "")[0].sendStatus);
            // A shipped box cannot be deleted. Setting it back to 未发货 lets the delete through.
            Assert.ThrowsAny<Exception>(() => packing.Delete(Boxes("SO-G")[0].id));
            packing.BatchUpdateSendStatusForOrderNo(new List<string> { "SO-G" }, "未发货");
            packing.Delete(Boxes("SO-G")[0].id);
            Assert.Empty(Boxes("SO-G"));
            merges.DeleteAll("M-GH");
            Assert.Equal(0, merges.GetCount(Make.Where("mergeNo", "M-GH")));
        }

        [Fact]
        public void Boxes_take_tracking_numbers_print_counts_and_duplicates_are_found()
        {
            DefaultCarrier();
            Order("SO-I", "G1");
            Order("SO-J", "G2");
            new bll_sales_order().BatchAddBoxForOrderNo(new List<m_keyValue> { new m_keyValue("SO-I", 1), new m_keyValue("SO-J", 1) }, false);
            bll_sales_order_packing packing = new bll_sales_order_packing();
            m_sales_order_packing i = Boxes("SO-I")[0], j = Boxes("SO-J")[0];
            i.logisticsNo = "EMS-1";
            j.logisticsNo = "EMS-1";
            // Both boxes are given the same tracking number, which
            // GetDataTableForExistslogisticsNo then reports.
            packing.UpdatelogisticsNoTran(new List<m_sales_order_packing> { i, j });
            Assert.Contains("EMS-1", packing.GetDataTableForExistslogisticsNo().Rows.Cast<System.Data.DataRow>().Select(r => r["logisticsNo"].ToString()));
            // The argument is a ready-quoted box-number list. Each call adds one to
            // printDeliverCount, giving 2 after two calls.
            packing.UpdatePrintDeliverCount("'" + i.boxNo + "'");
            packing.UpdatePrintDeliverCount("'" + i.boxNo + "'");
            Assert.Equal(2, Boxes("SO-I")[0].printDeliverCount);
            Assert.Contains(i.logisticsCompanyId.ToString(), packing.GetListLogisticsCompanyId(Make.Where("orderNo", "SO-I"), ""));
        }
    }
}
