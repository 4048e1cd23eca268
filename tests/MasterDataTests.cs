/*
 * Exercises the master-data BLL classes against the shared test database. Each test adds rows
 * through Make.New, then checks lookups, paging, updates, batch changes and deletes by reading
 * back through the same BLL. The checks pin down rules the BLL layer keeps: Exists ignores case, a
 * referenced row refuses deletion, the default carrier follows orderby, and an import batch counts
 * and cascades to its staged orders and pick lists.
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
    /// <summary>
    /// Tests in the database collection run one at a time, since they share one database.
    /// </summary>
    [Collection("database")]
    public class MasterDataTests
    {
        [Fact]
        public void Departments_add_update_page_and_delete_in_one_transaction()
        {
            bll_department bll = new bll_department();
            int a = bll.Add(Make.New<m_department>(m => m.uname = "仓储部"));
            int b = bll.Add(Make.New<m_department>(m => m.uname = "财务部"));
            Assert.True(bll.Exists("uname", "仓储部", 0));
            m_department model = bll.GetModel(a);
            model.uremark = "一楼";
            bll.Update(model);
            Assert.Equal("一楼", bll.GetModel(a).uremark);
            // Paging takes the conditions, page 1, page size 10 and the sort column. recordCount
            // is the total of matches, which is 2 here as long as no other department name
            // contains 部.
            Assert.Equal(2, bll.GetListForPage(Make.Where("uname", "部", "like"), 1, 10, "id", true).recordCount);
            bll.DeleteByTran(new List<int> { a, b });
            Assert.Equal(0, bll.GetCount(Make.Where("uname", "部", "like")));
        }

        [Fact]
        public void A_delete_that_is_still_referenced_is_refused()
        {
            int department = new bll_department().Add(Make.New<m_department>(m => m.uname = "质检部"));
            int group = new bll_userGroup().Add(Make.New<m_userGroup>(m => m.uname = "质检组"));
            new bll_user().Add(Make.New<m_user>(m => { m.uname = "qc"; m.pw = "1"; m.dictionaryId = department; }));
            // A department and a user group are both referenced through the same dictionaryId
            // column of the user.
            new bll_user().Add(Make.New<m_user>(m => { m.uname = "qc2"; m.pw = "1"; m.dictionaryId = group; }));
            // The refused delete throws, and its message must name the referencing table as 用户信息表.
            // The asserts after it check that neither row was removed.
            Exception refused = Assert.ThrowsAny<Exception>(() => new bll_department().Delete(department));
            Assert.Contains("用户信息表", refused.Message);
            Assert.ThrowsAny<Exception>(() => new bll_userGroup().Delete(group));
            Assert.NotNull(new bll_department().GetModel(department));
            Assert.NotNull(new bll_userGroup().GetModel(group));
        }

        [Fact]
        public void Users_add_change_password_and_show_their_group()
        {
            int group = new bll_dictionary().Add(Make.New<m_dictionary>(m => { m.utype = "userGroup"; m.uname = "仓管组"; }));
            bll_user bll = new bll_user();
            int id = bll.Add(Make.New<m_user>(m => { m.uname = "wang"; m.nickName = "小王"; m.pw = "1"; m.isStart = true; m.dictionaryId = group; m.sex = 0; }));
            bll.Add(Make.New<m_user>(m => { m.uname = "zhao"; m.pw = "1"; m.dictionaryId = group; }));
            // The user was stored as wang, so this passes only if Exists matches names
            // case-insensitively.
            Assert.True(bll.Exists("uname", "WANG", 0));
            bll.UpdatePw(id, "secret");
            m_user user = bll.GetModel(id);
            Assert.Equal("secret", user.pw);
            // departmentName is filled from the uname of the dictionary row that the user's
            // dictionaryId points at.
            Assert.Equal("仓管组", user.departmentName);
            Assert.Equal(2, bll.GetListForPage(Make.Where("dictionaryId", group), 1, 10, "id", false).recordCount);
            bll.Delete(id);
            Assert.Null(bll.GetModel(id));
        }

        [Fact]
        public void User_groups_rights_and_menu_functions()
        {
            bll_userGroup groups = new bll_userGroup();
            int g = groups.Add(Make.New<m_userGroup>(m => m.uname = "打印组"));
            Assert.Equal("打印组", groups.GetModel(g).uname);

            bll_sysfun funs = new bll_sysfun();
            funs.Add(Make.New<m_sysfun>(m => { m.funCode = "F01"; m.displayText = "标签打印"; m.orderBy = 1; }));
            funs.Add(Make.New<m_sysfun>(m => { m.funCode = "F02"; m.displayText = "发货导入"; m.orderBy = 2; }));
            int dict = new bll_dictionary().Add(Make.New<m_dictionary>(m => { m.utype = "userGroup"; m.uname = "权限组"; }));
            bll_userGroupFun rights = new bll_userGroupFun();
            rights.UpdateBatch(new List<m_userGroupFun> { Make.New<m_userGroupFun>(m => { m.dictionaryId = dict; m.funCode = "F01"; }) }, dict);
            // A second UpdateBatch for the same group replaces its rights rather than adding to
            // them, so only F02 is left.
            rights.UpdateBatch(new List<m_userGroupFun> { Make.New<m_userGroupFun>(m => { m.dictionaryId = dict; m.funCode = "F02"; }) }, dict);
            Assert.Equal(new[] { "F02" }, rights.GetList(Make.Where("dictionaryId", dict), "").Select(r => r.funCode));

            // The menu table has one row per function matching the condition, 2 here, not one per
            // granted right.
            System.Data.DataTable menu = funs.GetUserGroupFunTable(Make.Where("funCode", "F0", "like"), "", dict);
            Assert.Equal(2, menu.Rows.Count);
        }

        [Fact]
        public void Customers_and_goods_add_batch_update_and_find_by_code()
        {
            bll_customer customers = new bll_customer();
            int c1 = customers.Add(Make.New<m_customer>(m => { m.ucode = "C100"; m.uname = "华南客户"; m.state = 0; }));
            int c2 = customers.Add(Make.New<m_customer>(m => { m.ucode = "C200"; m.uname = "华北客户"; m.state = 0; }));
            // BatchUpdate takes the ids as one comma-separated string and sets the one column
            // named in the key/value. state 1 reads back as stateName 停用.
            customers.BatchUpdate(c1 + "," + c2, new m_keyValue("state", 1));
            Assert.Equal("停用", customers.GetModel(c2).stateName);

            bll_goods goods = new bll_goods();
            int g = goods.Add(Make.New<m_goods>(m => { m.goodsCode = "G-100"; m.goodsName = "螺丝"; m.packQty = 10; m.inPrice = 1.5m; }));
            goods.Add(Make.New<m_goods>(m => { m.goodsCode = "G-200"; m.goodsName = "螺母"; }));
            // GetModel also has an overload that takes the goods code.
            Assert.Equal(g, goods.GetModel("G-100").id);
            Assert.Equal(1.5m, goods.GetModel(g).inPrice);
            goods.BatchUpdate(g.ToString(), new m_keyValue("unit", "盒"));
            Assert.Equal("盒", goods.GetModel(g).unit);
            Assert.True(goods.Exists("goodsCode", "g-200", 0));
        }

        [Fact]
        public void Shops_and_carriers()
        {
            bll_shop_info shops = new bll_shop_info();
            int s = shops.Add(Make.New<m_shop_info>(m => { m.shopCode = "S1"; m.shopName = "旗舰店"; m.appKey = "k"; }));
            shops.Add(Make.New<m_shop_info>(m => { m.shopCode = "S2"; m.shopName = "专营店"; }));
            Assert.Equal("旗舰店", shops.GetModel(s).shopName);

            bll_logisticsCompany carriers = new bll_logisticsCompany();
            int a = carriers.Add(Make.New<m_logisticsCompany>(m => { m.ucode = "SF"; m.uname = "顺丰"; m.orderby = 100; }));
            int b = carriers.Add(Make.New<m_logisticsCompany>(m => { m.ucode = "YT"; m.uname = "圆通"; m.orderby = 101; }));
            // GetMaxID returns one past the highest value: the orderby values are 100 and 101, so
            // it returns 102.
            Assert.Equal(102, carriers.GetMaxID("orderby"));
            // The default carrier is the one with the highest orderby. That is 圆通 at 101 now, and
            // 顺丰 after the two values are swapped and saved.
            Assert.Equal("圆通", carriers.GetModelForDefault().uname);
            m_logisticsCompany up = carriers.GetModel(a), down = carriers.GetModel(b);
            up.orderby = 101;
            down.orderby = 100;
            // MoveUpDownUpdate saves both models with the orderby values set on them.
            carriers.MoveUpDownUpdate(up, down);
            Assert.Equal("顺丰", carriers.GetModelForDefault().uname);
            carriers.Delete(b);
            Assert.Null(carriers.GetModel(b));
        }

        [Fact]
        public void Order_import_batches_with_their_staged_orders_and_pick_lists()
        {
            bll_import_info imports = new bll_import_info();
            int batch = imports.Add(Make.New<m_import_info>(m => { m.batchNo = "B-1"; m.shopName = "旗舰店"; m.status = "完成"; }));
            bll_sales_order_import staged = new bll_sales_order_import();
            staged.Add(Make.New<m_sales_order_import>(m => { m.importId = batch; m.orderNo = "T-1"; m.shopId = "1"; }));
            staged.Add(Make.New<m_sales_order_import>(m => { m.importId = batch; m.orderNo = "T-2"; m.shopId = "1"; }));
            // iCount is the number of staged orders carrying the batch's importId: 2, then 1 once
            // T-1 is deleted.
            Assert.Equal(2, imports.GetModel(batch).iCount);
            staged.DeleteTranForOrderNo(new List<string> { "T-1" }, batch);
            Assert.Equal(1, imports.GetModel(batch).iCount);

            bll_batch_pick_list picks = new bll_batch_pick_list();
            picks.AddTran(new List<m_batch_pick_list> {
                Make.New<m_batch_pick_list>(m => { m.importId = batch; m.goodCode = "G-100"; m.qty = "3"; m.actualQty = "0"; }),
                Make.New<m_batch_pick_list>(m => { m.importId = batch; m.goodCode = "G-200"; m.qty = "5"; m.actualQty = "0"; }) });
            m_batch_pick_list pick = picks.GetList(Make.Where("goodCode", "G-100"), "")[0];
            pick.actualQty = "3";
            // Only actualQty is changed on the model before saving, and quantities are held as
            // strings.
            picks.UpdateActualQty(pick);
            Assert.Equal("3", picks.GetModel(pick.id).actualQty);

            // Deleting the batch also deletes its pick lists and staged orders, as the two counts
            // of zero show.
            imports.DeleteTran(new List<int> { batch });
            Assert.Equal(0, picks.GetCount(Make.Where("importId", batch)));
            Assert.Equal(0, staged.GetCount(Make.Where("importId", batch)));
        }
    }
}
