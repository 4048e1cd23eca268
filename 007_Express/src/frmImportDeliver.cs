/*
 * Imports delivery orders from an Excel sheet and lets the user search, page through and delete
 * them. A search loads every matching row into the in-memory table dt_deliver and numbers the
 * rows. SearchData then cuts one page out of that table using the filter in
 * dg_deliver.ilstMoreConditon and binds it to the grid. The pager buttons, page box and page-size
 * list only change dg_deliver.pageIndex or pageSize and call SearchData again. An import checks
 * the sheet and renames its columns to field names, using the map built in the Load handler. It
 * saves the rows under a new batch number, then searches for that batch alone. If any step fails
 * after the batch number is made, the rows already saved under it are deleted.
 */
using System;
using System.Data;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections.Generic;
using E.Model;
using E.Model.common;
using E.BLL;
using E.Common;
using Express.Common;

namespace Express
{
    #region "订单发货导入"
    /// <summary>
    /// Form that holds the import, search, paging and delete handlers; dg_init must run before any
    /// search, because SearchData and GetCheckHeadId read the hidden grid columns it defines.
    /// </summary>
    public class frmImportDeliver : BaseForm
    {
        private Label label3;
        private TextBox txt_keyWord;
        private Label label2;
        private TextBox txt_customerName;
        private RadioButton radio_btn_NoPrint;
        private RadioButton radio_btn_Print;
        private RadioButton radio_btn_All;
        private Button btn_search_goods;
        /// <summary>
        /// Read-only grid bound to one page of dt_deliver at a time; its hidden groupHead and
        /// headId cells drive the blanking in SearchData and the selection in GetCheckHeadId.
        /// </summary>
        private DataGridView dg_list;
        private ToolStrip tool_pager;
        private ToolStripButton tsbtn_last;
        private ToolStripButton tsbtn_next;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripLabel tslab_page;
        private ToolStripTextBox tstxt_page;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripButton tsbtn_pre;
        private ToolStripButton tsbtn_first;
        private ToolStripComboBox combo_pageSize;
        private ToolStripLabel tslab_recordCount;
        private Button btn_Import;
        private TextBox txt_PrintStatus;
        private GroupBox groupBox_Msg;
        private Label lab_msg;
        private Label lab_menu;
        /// <summary>
        /// Status-message timer; its Tick handler puts the message back to 就绪 once enough time has
        /// passed.
        /// </summary>
        private Timer time_CurrentTime;
        private Panel panel_top;
        private Button btn_close;
        private Label label1;
        private TextBox txt_docNo;
        private DateTimePicker dtp_start;
        private Label label5;
        private DateTimePicker dtp_end;
        private CheckBox chk_udate;
        /// <summary>
        /// Hidden text box holding the batch number of the last import; it filters the search only
        /// when the search is started by the import button.
        /// </summary>
        private TextBox txt_importBatchNo;
        private Button btn_delete;

        /// <summary>
        /// 订单列表的列定义与分页信息
        /// </summary>
        public m_dataList dg_deliver = new m_dataList();
        /// <summary>
        /// Full result of the last search, with orderNumber filled from 1; paging slices this table
        /// in memory and never queries the database.
        /// </summary>
        public DataTable dt_deliver = new DataTable();
        /// <summary>
        /// Map from Excel column title to database field name, filled in the Load handler and used
        /// by btn_Import_Click to rename the imported columns.
        /// </summary>
        public IList<m_keyValue> ilstColumnsName = new List<m_keyValue>();
        /// <summary>
        /// Pages a DataTable in memory; SearchData passes it the filter, page index, page size and
        /// sort column.
        /// </summary>
        public m_pageInforByDataTable objDatatable = new m_pageInforByDataTable();
        public bll_deliver objBll_deliver = new bll_deliver();
        public bll_deliver_detail objBll_deliver_detail = new bll_deliver_detail();

        /// <summary>
        /// Designer container; it owns the timer and is released in Dispose.
        /// </summary>
        private IContainer components = null;

        public frmImportDeliver()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 初始化DataGridView 
        /// </summary>
        private void dg_init()
        {
            // Both the grid and the column list are cleared first, so that running dg_init again
            // does not add the columns a second time.
            dg_list.Columns.Clear();
            dg_deliver.ilstColumns.Clear();
            // The six hidden columns come first and must stay defined: SearchData reads groupHead,
            // and GetCheckHeadId reads groupHead and headId, by column name.
            dg_deliver.AddLabelColumn("importBatchNo", "importBatchNo", 70, false, false);
            dg_deliver.AddLabelColumn("groupHead","groupHead",70,false,false);

            dg_deliver.AddLabelColumn("importDate", "importDate", 70, false, false);
            dg_deliver.AddLabelColumn("importGuid", "importGuid", 70, false, false);
            dg_deliver.AddLabelColumn("headId", "headId", 70, false, false);
            dg_deliver.AddLabelColumn("id", "id", 70, false, false);

            dg_deliver.AddLabelColumn("审核标志", "passName", 60, true, true, true, "", DataGridViewContentAlignment.MiddleLeft);
            dg_deliver.AddLabelColumn("日期", "udate", 75, true, true, true, "", DataGridViewContentAlignment.MiddleLeft);
            dg_deliver.AddLabelColumn("单据编号", "docNo", 70, true, true, true, "", DataGridViewContentAlignment.MiddleLeft);
            dg_deliver.AddLabelColumn("产品代码", "goodsCode", 110, true, true, true, "", DataGridViewContentAlignment.MiddleLeft);
            dg_deliver.AddLabelColumn("产品名称", "goodsName", 180, true, true, true, "", DataGridViewContentAlignment.MiddleLeft);
            dg_deliver.AddLabelColumn("购货单位代码", "customerCode", 95, true, true, true, "", DataGridViewContentAlignment.MiddleLeft);
            dg_deliver.AddLabelColumn("购货单位", "customerName", 110, true, true, true, "", DataGridViewContentAlignment.MiddleLeft);

            dg_deliver.AddLabelColumn("发货仓库", "stock", 80, true, true, true, "", DataGridViewContentAlignment.MiddleLeft);
            dg_deliver.AddLabelColumn("单位", "unit", 50, true, true, true, "", DataGridViewContentAlignment.MiddleLeft);
            dg_deliver.AddLabelColumn("规格型号", "udesc", 80, true, true, true, "", DataGridViewContentAlignment.MiddleLeft);
            dg_deliver.AddLabelColumn("实发数量", "qty", 60, true, true, true, "", DataGridViewContentAlignment.MiddleRight);
            dg_deliver.AddLabelColumn("摘要", "zyremark", 130, true, true, true, "", DataGridViewContentAlignment.MiddleLeft);
            dg_deliver.AddLabelColumn("销售单价", "price", 70, true, true, true, "", DataGridViewContentAlignment.MiddleRight);
            dg_deliver.AddLabelColumn("销售金额", "amount", 70, true, true, true, "", DataGridViewContentAlignment.MiddleRight);

            dg_deliver.AddLabelColumn("审核日期", "passDate", 75, true, true, true, "", DataGridViewContentAlignment.MiddleLeft);
            dg_deliver.AddLabelColumn("制单人(*):", "creater", 80, true, true, true, "", DataGridViewContentAlignment.MiddleLeft);

            dg_deliver.AddLabelColumn("折扣度", "discount", 70, true, true, true, "", DataGridViewContentAlignment.MiddleRight);
            dg_deliver.AddLabelColumn("折后价(*)", "discountPrice", 70, true, true, true, "", DataGridViewContentAlignment.MiddleRight);
            dg_deliver.AddLabelColumn("单位实际成本", "cost", 90, true, true, true, "", DataGridViewContentAlignment.MiddleRight);
            dg_deliver.AddLabelColumn("成本合计(*)", "totalCost", 90, true, true, true, "", DataGridViewContentAlignment.MiddleRight);
            dg_deliver.AddLabelColumn("折扣率(%)", "discountRate", 70, true, true, true, "", DataGridViewContentAlignment.MiddleRight);
            dg_deliver.AddLabelColumn("折扣额", "discountAmount", 70, true, true, true, "", DataGridViewContentAlignment.MiddleRight);

            dg_deliver.AddLabelColumn("备注", "uremark", 100, true, true, true, "", DataGridViewContentAlignment.MiddleLeft);
            dg_deliver.AddLabelColumn("orderNumber", "orderNumber", 70, false, false);  //隐藏

            //这里是关键所在，重要的是将“分页时，数据源来源调整接口”
            dg_deliver.ObjDelegate = new AdvDelegate.InvokeMethod(SearchData);

            // Sorting by orderNumber in ascending order keeps rows in the sequence that setRowNo
            // numbered them, so an order's head row and its detail rows stay together across
            // pages.
            dg_deliver.orderColumn = "orderNumber";
            dg_deliver.isDesc = false;
            combo_pageSize.Items.Clear();
            combo_pageSize.Items.AddRange(dg_deliver.pageSizeItems);
            // Setting SelectedIndex raises SelectedIndexChanged, which calls SearchData; if no
            // search has set ilstMoreConditon yet, that call returns at its first check.
            combo_pageSize.SelectedIndex = 0;
            dg_deliver.pageSize = DBConvert.ToInt32(combo_pageSize.Text);

            //mm_dgvPara决定排序是在datagridview上进行还是在表上进行
            m_dgvPara Dgvpara = new m_dgvPara();
            Dgvpara.displayRowNo = true;
            // Clicking a grid header does not re-sort the grid; order comes only from orderColumn
            // and isDesc, applied to the table.
            Dgvpara.dgvColumnSort = false;
            InitDataGridView(dg_list, dg_deliver, Dgvpara);
        }

        /// <summary>
        /// 查询数据:设置对应的列标与卡控列，调用函数进行查询
        /// </summary>
        public void SearchData()
        {
            try
            {
                // A null filter means no search has run yet, so there is nothing to page.
                if (dg_deliver.ilstMoreConditon == null)
                    return;

                // With no rows, the count is set to zero and the grid is unbound before the pager
                // is refreshed, so old rows do not stay on screen.
                if (dt_deliver.Rows.Count < 1)
                {
                    dg_deliver.recordCount = 0;
                    dg_list.DataSource = null;
                    UpdatePagerInfor();
                    return;
                }
                // pageCount is computed from the recordCount of the previous run, then pageIndex
                // is clamped into the range 1 to pageCount. For example, 45 records at 20 per page
                // gives 3 pages, and a pageIndex of 5 becomes 3.
                dg_deliver.pageCount = dg_deliver.getPagesCount(dg_deliver.recordCount, dg_deliver.pageSize);
                if (dg_deliver.pageIndex > dg_deliver.pageCount)
                    dg_deliver.pageIndex = dg_deliver.pageCount;
                if (dg_deliver.pageIndex < 1)
                    dg_deliver.pageIndex = 1;

                // Filters dt_deliver with ilstMoreConditon, sorts it by orderColumn and returns
                // only the rows of pageIndex; RowCount is the filtered total, not the page length.
                m_dbResult objresult = objDatatable.GetListForPage(dt_deliver, dg_deliver.ilstMoreConditon, dg_deliver.pageIndex,
                    dg_deliver.pageSize, dg_deliver.orderColumn, dg_deliver.isDesc);
                if (objresult.IsSuccess)
                {
                    dg_deliver.recordCount = DBConvert.ToInt32(objresult.RowCount);
                    dg_list.DataSource = objresult.ResultValue;
                }
                else
                {
                    dg_deliver.recordCount = 0;
                    dg_list.DataSource = null;
                }

                //设置表头行以后的单元格为空
                if (dg_list.Rows.Count > 0)
                {
                    // These are the order-level fields. On rows whose groupHead is "0" they are
                    // blanked, so for an order with one head row and two goods rows, date,
                    // customer and maker show only on the head row.
                    string ssql = "passName;udate;customerCode;customerName;zyremark;passDate;creater";
                    string[] x = ssql.Split(';');
                    foreach (DataGridViewRow dgvr in dg_list.Rows)
                    {
                        if (DBConvert.ToString(dgvr.Cells["groupHead"].Value).Trim() == "0")
                        {
                            foreach (string s in x)
                                dgvr.Cells[s].Value = "";
                        }
                    }
                }

                // The pager is refreshed last, after recordCount has been updated, so the button
                // states and labels match the new page.
                UpdatePagerInfor();
            }
            catch (Exception Err)
            {
                MessageBox.Show(Err.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 页面的跳转
        /// </summary>
        private void tstxt_page_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Every key is rejected first; only Enter (13) is acted on, and only digits and
            // Backspace (8) are let through into the box.
            e.Handled = true;
            if (e.KeyChar == 13)
            {
                // A typed page outside the valid range is clamped before the search: with 4 pages,
                // typing 9 jumps to page 4, and typing 0 goes to page 1.
                dg_deliver.pageIndex = DBConvert.ToInt32(tstxt_page.Text);
                if (dg_deliver.pageIndex <= 0)
                    dg_deliver.pageIndex = 1;
                if (dg_deliver.pageIndex > dg_deliver.pageCount)
                    dg_deliver.pageIndex = dg_deliver.pageCount;

                tstxt_page.Text = dg_deliver.pageIndex.ToString();
                SearchData();
            }
            if ((e.KeyChar >= '0' && e.KeyChar <= '9') || e.KeyChar == 8)
                e.Handled = false;
        }
        private void tsbtn_first_Click(object sender, EventArgs e)
        {
            dg_deliver.pageIndex = 1;
            tstxt_page.Text = dg_deliver.pageIndex.ToString();
            SearchData();
        }
        private void tsbtn_pre_Click(object sender, EventArgs e)
        {
            // Previous never moves below page 1.
            if (dg_deliver.pageIndex != 1)
                dg_deliver.pageIndex--;
            tstxt_page.Text = dg_deliver.pageIndex.ToString();
            SearchData();
        }
        private void tsbtn_next_Click(object sender, EventArgs e)
        {
            // Next stops at pageCount.
            if (dg_deliver.pageIndex != dg_deliver.pageCount)
                dg_deliver.pageIndex++;
            tstxt_page.Text = dg_deliver.pageIndex.ToString();
            SearchData();
        }
        private void tsbtn_last_Click(object sender, EventArgs e)
        {
            dg_deliver.pageIndex = dg_deliver.pageCount;
            tstxt_page.Text = dg_deliver.pageIndex.ToString();
            SearchData();
        }
        /// <summary>
        /// All four buttons are enabled first, then First/Previous are disabled on page 1 and
        /// Next/Last on the last page; a single page disables all four.
        /// </summary>
        private void UpdatePagerInfor()
        {
            tsbtn_next.Enabled = true;
            tsbtn_last.Enabled = true;
            tsbtn_first.Enabled = true;
            tsbtn_pre.Enabled = true;
            if (dg_deliver.pageIndex <= 1)
            {
                tsbtn_first.Enabled = false;
                tsbtn_pre.Enabled = false;
            }
            dg_deliver.pageCount = dg_deliver.getPagesCount(dg_deliver.recordCount, dg_deliver.pageSize);
            if (dg_deliver.pageIndex >= dg_deliver.pageCount)
            {
                tsbtn_next.Enabled = false;
                tsbtn_last.Enabled = false;
            }
            // With zero records the page box shows 0 instead of the stale page index.
            tstxt_page.Text = (dg_deliver.recordCount == 0) ? "0" : dg_deliver.pageIndex.ToString();
            tslab_page.Text = dg_deliver.GetPageCountText(dg_deliver.recordCount);
            tslab_recordCount.Text = dg_deliver.GetRecordCountText(dg_deliver.recordCount);
        }
        private void combo_pageSize_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A page size that parses below 1 falls back to the first list entry, and paging
            // restarts at page 1 so the index cannot exceed the new page count.
            dg_deliver.pageSize = DBConvert.ToInt32(combo_pageSize.Text);
            if (dg_deliver.pageSize < 1)
                dg_deliver.pageSize = DBConvert.ToInt32(combo_pageSize.Items[0]);
            dg_deliver.pageIndex = 1;
            SearchData();
        }

        private void frmImportDeliver_Load(object sender, EventArgs e)
        {
            // dg_init runs first so the grid columns and pager exist before any search or import
            // can start.
            dg_init();
            
            // The first entry maps rowNo to orderNumber; every later key is either an internal
            // field or an Excel header exactly as written in the import select list, so a header
            // changed in one place must change in both.
            ilstColumnsName.Add(new m_keyValue("rowNo", "orderNumber"));
            ilstColumnsName.Add(new m_keyValue("importBatchNo", "importBatchNo"));
            ilstColumnsName.Add(new m_keyValue("groupHead", "groupHead"));

            ilstColumnsName.Add(new m_keyValue("importDate", "importDate"));
            ilstColumnsName.Add(new m_keyValue("importGuid", "importGuid"));

            ilstColumnsName.Add(new m_keyValue("审核标志", "passName"));
            ilstColumnsName.Add(new m_keyValue("日期", "udate"));
            ilstColumnsName.Add(new m_keyValue("单据编号", "docNo"));
            ilstColumnsName.Add(new m_keyValue("产品代码", "goodsCode"));
            ilstColumnsName.Add(new m_keyValue("产品名称", "goodsName"));
            ilstColumnsName.Add(new m_keyValue("购货单位代码", "customerCode"));
            ilstColumnsName.Add(new m_keyValue("购货单位", "customerName"));
            ilstColumnsName.Add(new m_keyValue("发货仓库", "stock"));

            ilstColumnsName.Add(new m_keyValue("规格型号", "udesc")); 
            ilstColumnsName.Add(new m_keyValue("单位", "unit"));
            ilstColumnsName.Add(new m_keyValue("实发数量", "qty"));
            ilstColumnsName.Add(new m_keyValue("摘要", "zyremark"));
            ilstColumnsName.Add(new m_keyValue("销售单价", "price"));
            ilstColumnsName.Add(new m_keyValue("销售金额", "amount"));

            ilstColumnsName.Add(new m_keyValue("审核日期", "passDate"));
            ilstColumnsName.Add(new m_keyValue("制单人(*):", "creater"));
            
            ilstColumnsName.Add(new m_keyValue("折扣度", "discount"));
            ilstColumnsName.Add(new m_keyValue("折后价(*)", "discountPrice"));
            ilstColumnsName.Add(new m_keyValue("单位实际成本", "cost"));
            ilstColumnsName.Add(new m_keyValue("成本合计(*)", "totalCost"));
            ilstColumnsName.Add(new m_keyValue("折扣率(%)", "discountRate"));
            ilstColumnsName.Add(new m_keyValue("折扣额", "discountAmount"));

            ilstColumnsName.Add(new m_keyValue("备注", "uremark"));
        }

        private void btn_search_goods_Click(object sender, EventArgs e)
        {
            try
            {
                IList<m_conditionByForm> ilstCondition = new List<m_conditionByForm>();
                // The two date bounds are added only while the checkbox is ticked, which matches
                // the pickers being enabled only then.
                if (chk_udate.Checked)
                {
                    ilstCondition.Add(new m_conditionByForm("isnull(udate,'')", dtp_start.Text, dtp_start, ">="));
                    ilstCondition.Add(new m_conditionByForm("isnull(udate,'')", dtp_end.Text, dtp_end, "<="));
                }
                // The keyword is matched against docNo, goodsCode, goodsName, customerCode and
                // customerName joined into one string, so one word can hit any of the five.
                ilstCondition.Add(new m_conditionByForm("isnull(docNo,'')+isnull(goodsCode,'')+isnull(goodsName,'')+isnull(customerCode,'')+isnull(customerName,'')", txt_keyWord.Text, txt_keyWord));
                ilstCondition.Add(new m_conditionByForm("isnull(docNo,'')", txt_docNo.Text, txt_docNo));
                ilstCondition.Add(new m_conditionByForm("isnull(customerName,'')", txt_customerName.Text, txt_customerName));

                //检索类型：按钮查询时设为全部检索 
                IList<string> ilst = new List<string>();
                ilst.Add("btn_search_goods");
                ilst.Add("txt_keyWord");
                ilst.Add("txt_docNo");
                ilst.Add("txt_customerName");
                // A search started by the import button is limited to the batch just imported; a
                // search from any other control clears the batch box, so a later search is not
                // stuck on that batch.
                if (sender != null)
                {
                    if (((Control)sender).Name.ToString() == btn_Import.Name)
                    {
                        if (txt_importBatchNo.Text.Trim() != "")
                            ilstCondition.Add(new m_conditionByForm("isnull(importBatchNo,'')", txt_importBatchNo.Text, txt_importBatchNo,"="));
                    }
                    else
                        txt_importBatchNo.Text = "";
                }

                IList<m_condition> ilstConditon = CommonFunction.GetConditionByForm(ilstCondition);
                // Every matching row is loaded at once; setRowNo then numbers orderNumber from 1,
                // and that column is the sort key SearchData pages by.
                dt_deliver = objBll_deliver_detail.GetDataTable(ilstConditon, "");
                CommonFunction.setRowNo(ref dt_deliver, 1, "orderNumber");

                IList<m_conditionByForm> ilstConditon_excel = new List<m_conditionByForm>();
                // The in-memory page filter keeps rows whose importBatchNo differs from
                // CommonEnum.SpecialSymbol; the control is null because the value comes from no
                // form field.
                ilstConditon_excel.Add(new m_conditionByForm("isnull(importBatchNo,'')",  CommonEnum.SpecialSymbol, (Control)null, "<>"));
                dg_deliver.ilstMoreConditon = BaseForm.GetConditionByForm(ilstConditon_excel);
                
                // A new result always starts on page 1.
                dg_deliver.pageIndex = 1;
                SearchData();

                // Only the search button posts the count here; the Enter-key handlers and the
                // import post their own messages after this returns.
                if (sender != null && (sender is Button && ((Button)sender).Name == btn_search_goods.Name))
                {
                    CommonFunction.addMsg(time_CurrentTime, lab_msg, 0, "共查询到: " + dg_deliver.recordCount.ToString() + " 条记录.");
                }
            }
            catch (Exception Err)
            {
                // Errors are shown in the status label with level 2 instead of a dialog, and the
                // grid keeps its previous contents.
                CommonFunction.addMsg(time_CurrentTime, lab_msg, 2, "查询失败:" + Err.Message);
            }
        }

        private void btn_Import_Click(object sender, EventArgs e)
        {
            string strImportBatchNo = "";
            try
            {
                // The Jet provider string for .xls files is set first and replaced with the ACE
                // 12.0 string only when the chosen file ends in .xlsx, in any letter case.
                CommonFunction.Common_ExcelVer = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source={0};Extended Properties=Excel 8.0";
                OpenFileDialog openDialog = new OpenFileDialog();
                openDialog.Filter = "Excel files (*.xls;*.xlsx)|*.xls;*.xlsx";
                openDialog.FilterIndex = 2;
                openDialog.RestoreDirectory = true;
                if (openDialog.ShowDialog() == DialogResult.OK)
                {
                    if (openDialog.FileName.EndsWith(".xlsx", StringComparison.OrdinalIgnoreCase))
                        CommonFunction.Common_ExcelVer = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source={0};Extended Properties=\"Excel 12.0 Xml\"";
                    // The import button stays disabled until the finally block, which blocks a
                    // second import from starting while this one runs.
                    btn_Import.Enabled = false;
                    CommonFunction.addMsg(time_CurrentTime, lab_msg, 1, "正在导入中,请稍后...");
                    time_CurrentTime.Enabled = false;
                    // The batch number is the current time plus a new GUID, so it is unique per
                    // import; it is the key the search and the failure cleanup both use.
                    strImportBatchNo = DBConvert.ToDateTimeByFormat(DateTime.Now, "yyyy-MM-dd HH:mm:ss") + "_" + Guid.NewGuid().ToString();
                    //解决界面卡死的问题，让界面能立即显示
                    Application.DoEvents();

                    //根据Excel文件来构建表与列名，将Excel中列标题为空的记录不导出，存储在临时的表中
                    string sexcel_Column_name = "0 as groupHead,'' as importDate,'' as importGuid,'" + strImportBatchNo + "' as importBatchNo," +
                        "[审核标志],[日期],[单据编号],[产品代码],[产品名称],[购货单位代码],[购货单位],[发货仓库],[规格型号],[单位],[实发数量],[摘要],[销售单价],[销售金额],[审核日期],[制单人(*):],[折扣度],[折后价(*)],[单位实际成本],[成本合计(*)],[折扣率(%)],[折扣额],[备注]";

                    DataSet ds = CommonFunction.ImportFromExcel(sexcel_Column_name, openDialog.FileName, "");
                    //判断Excel里面是否有数据记录
                    if (ds == null || ds.Tables[0].Rows.Count == 0)
                        throw new ApplicationException("没有导入记录");

                    DataTable dt_import = ds.Tables[0];
                    #region 判断文件的正确性
                    // The first data row must carry a document number, so the sheet must begin
                    // with the head row of an order.
                    if (DBConvert.ToString(dt_import.Rows[0]["单据编号"]) == "")
                        throw new Exception("导入失败: 首行[单据编号]为空!");

                    //丢弃掉合计行
                    DataRow[] objrows = dt_import.Select("[审核标志]='合计:' and isnull([产品代码],'')=''");
                    if (objrows.Length > 0)
                        dt_import.Rows.Remove(objrows[0]);

                    //判断某些非空行是否完整，如产品代码为空或实发数量为空时报错
                    if (dt_import.Select("[产品代码] is null").Length > 0 || dt_import.Select("[产品代码]=''").Length > 0)
                        throw new Exception("导入失败: [产品代码]为空!");
                    if (dt_import.Select("[实发数量] is null").Length > 0 || dt_import.Select("Convert([实发数量],'System.Int32')=0").Length > 0)
                        throw new Exception("导入失败: [实发数量]为空或格式错误!");
                    #endregion
                    //将表头为空的行的列值设为空
                    CommonFunction.setRowsContent(ref dt_import, "单据编号", "importDate;importGuid;importBatchNo;审核标志;日期;单据编号;购货单位代码;购货单位;摘要;审核日期;制单人(*):");
                    // Renames the Excel headers to database field names using the map from the
                    // Load handler, so the table matches what AddTran takes.
                    CommonFunction.reSetColumnsName(ref dt_import, ilstColumnsName);
                    objBll_deliver.AddTran(dt_import);
                    // The batch number is put in the hidden box before the search, so the search
                    // called with the import button as sender shows only this batch.
                    txt_importBatchNo.Text = strImportBatchNo;
                    btn_search_goods_Click(sender, e);
                    // The count reported is the recordCount set by that search, i.e. the number of
                    // rows found for this batch.
                    CommonFunction.addMsg(time_CurrentTime, lab_msg, 0, "导入成功,共导入: " + dg_deliver.recordCount.ToString() + " 条记录.");
                }
            }
            catch (Exception Err)
            {
                #region 删除导入不成功的记录
                // Runs for any failure after the batch number was made. Records saved under it are
                // looked up and deleted by id; if the failure came before AddTran, nothing is
                // found and nothing is deleted.
                if (strImportBatchNo.Trim() != "")
                {
                    IList<m_condition> ilstCondition = new List<m_condition>();
                    ilstCondition.Add(new m_condition("importBatchNo", strImportBatchNo, "="));
                    IList<m_deliver> ilst = objBll_deliver.GetList(ilstCondition, "");
                    IList<int> ii = new List<int>();
                    foreach (m_deliver m in ilst)
                    {
                        ii.Add(m.id);
                    }
                    if (ii.Count > 0)
                        objBll_deliver.DeleteByTran(ii);
                }
                #endregion
                CommonFunction.addMsg(time_CurrentTime, lab_msg, 2, Err.Message);
            }
            finally
            {
                // Re-enables the import button on success, on failure and when the file dialog is
                // cancelled.
                btn_Import.Enabled = true;
            }
        }
        /// <summary>
        /// Each radio button writes its status word into the hidden txt_PrintStatus box.
        /// </summary>
        private void radio_btn_NoPrint_CheckedChanged(object sender, EventArgs e)
        {
            txt_PrintStatus.Text = "未打印";
        }
        private void radio_btn_Print_CheckedChanged(object sender, EventArgs e)
        {
            txt_PrintStatus.Text = "已打印";
        }
        private void radio_btn_All_CheckedChanged(object sender, EventArgs e)
        {
            txt_PrintStatus.Text = "";
        }
        private void txt_goodsCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter runs the search with this text box as sender, which clears the batch filter;
            // the count is posted here because the search posts it only for its own button.
            if (e.KeyChar.Equals((char)13))
            {
                btn_search_goods_Click(sender, e);
                CommonFunction.addMsg(time_CurrentTime, lab_msg, 0, "共查询到: " + dg_deliver.recordCount.ToString() + " 条记录.");
                e.Handled = true;
            }
        }
        private void txt_keyWord_goods_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar.Equals((char)13))
            {
                btn_search_goods_Click(sender, e);
                CommonFunction.addMsg(time_CurrentTime, lab_msg, 0, "共查询到: " + dg_deliver.recordCount.ToString() + " 条记录.");
                e.Handled = true;
            }
        }
        private void time_CurrentTime_Tick(object sender, EventArgs e)
        {
            // Uses the Seconds part of the time elapsed since CommonFunction.DateTime_Remember;
            // with a 3000 ms interval the message resets on the first tick at or past 5 seconds,
            // then the timer stops.
            if ((DateTime.Now - CommonFunction.DateTime_Remember).Seconds >= 5)
            {
                Application.DoEvents();
                CommonFunction.addMsg(time_CurrentTime, lab_msg, 0, "就绪");
                time_CurrentTime.Enabled = false;
            }
        }
        private void btn_close_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void chk_udate_CheckedChanged(object sender, EventArgs e)
        {
            // The pickers follow the checkbox, matching the date range being added to the search
            // only when it is ticked.
            dtp_start.Enabled = chk_udate.Checked;
            dtp_end.Enabled = chk_udate.Checked;
        }

        private void txt_docNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar.Equals((char)13))
            {
                btn_search_goods_Click(sender, e);
                CommonFunction.addMsg(time_CurrentTime, lab_msg, 0, "共查询到: " + dg_deliver.recordCount.ToString() + " 条记录.");
                e.Handled = true;
            }
        }

        /// <summary>
        /// 获取当前选中的HeadId列表
        /// </summary>
        /// <returns></returns>
        private IList<int> GetCheckHeadId()
        {
            IList<int> ilst = new List<int>();

            int iHeadId = 0;
            //遍历选中行
            foreach (DataGridViewRow item in dg_list.SelectedRows)
            {
                // Only selected rows with groupHead 1 count, and repeated headIds are dropped.
                // Selecting a head row with headId 12 plus its two goods rows gives [12];
                // selecting only goods rows gives an empty list.
                if (DBConvert.ToInt32(item.Cells["groupHead"].Value) == 1)
                {
                    iHeadId = DBConvert.ToInt32(item.Cells["headId"].Value);
                    if (!ilst.Contains(iHeadId))
                        ilst.Add(iHeadId);
                }
            }
            return ilst;
        }

        private void btn_delete_Click(object sender, EventArgs e)
        {
            try
            {
                //获取选中订单的列表
                IList<int> ilstCheck = GetCheckHeadId();
                // With no head row selected the user is told so, and nothing is deleted.
                if (ilstCheck.Count < 1)
                {
                    CommonFunction.addMsg(time_CurrentTime, lab_msg, 1, "没有选中订单信息!" );
                    return;
                }
                if (MessageBox.Show("已选中[ " + ilstCheck.Count.ToString() + " ]个订单信息,确认要删除吗? 删除后将无法恢复,请慎重!",
                    "请确认", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    return;
                
                // Deletes by head id once the user confirms, then runs the search again with the
                // delete button as sender, which also clears any batch filter.
                objBll_deliver.DeleteByTran(ilstCheck);
                btn_search_goods_Click(sender, e);
                CommonFunction.addMsg(time_CurrentTime, lab_msg, 0, "删除成功!");
            }
            catch (Exception Err)
            {
                CommonFunction.addMsg(time_CurrentTime, lab_msg, 2, Err.Message);
            }
        }

        /// <summary>
        /// Releases the designer container, and with it the timer, before the base form disposes.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the radio buttons, txt_PrintStatus and txt_importBatchNo are hidden,
        /// the grid is read-only, the date pickers start disabled to match the unticked checkbox,
        /// and txt_customerName shares the txt_goodsCode_KeyPress handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            DataGridViewCellStyle headerStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle cellStyle = new DataGridViewCellStyle();
            this.label3 = new Label();
            this.txt_keyWord = new TextBox();
            this.label2 = new Label();
            this.txt_customerName = new TextBox();
            this.radio_btn_NoPrint = new RadioButton();
            this.radio_btn_Print = new RadioButton();
            this.radio_btn_All = new RadioButton();
            this.btn_search_goods = new Button();
            this.dg_list = new DataGridView();
            this.tool_pager = new ToolStrip();
            this.tsbtn_last = new ToolStripButton();
            this.tsbtn_next = new ToolStripButton();
            this.toolStripSeparator4 = new ToolStripSeparator();
            this.tslab_page = new ToolStripLabel();
            this.tstxt_page = new ToolStripTextBox();
            this.toolStripSeparator3 = new ToolStripSeparator();
            this.tsbtn_pre = new ToolStripButton();
            this.tsbtn_first = new ToolStripButton();
            this.combo_pageSize = new ToolStripComboBox();
            this.tslab_recordCount = new ToolStripLabel();
            this.btn_Import = new Button();
            this.txt_PrintStatus = new TextBox();
            this.groupBox_Msg = new GroupBox();
            this.lab_msg = new Label();
            this.time_CurrentTime = new Timer(this.components);
            this.panel_top = new Panel();
            this.btn_delete = new Button();
            this.txt_importBatchNo = new TextBox();
            this.chk_udate = new CheckBox();
            this.label5 = new Label();
            this.dtp_end = new DateTimePicker();
            this.dtp_start = new DateTimePicker();
            this.label1 = new Label();
            this.txt_docNo = new TextBox();
            this.btn_close = new Button();
            this.lab_menu = new Label();
            ((ISupportInitialize)(this.dg_list)).BeginInit();
            this.tool_pager.SuspendLayout();
            this.groupBox_Msg.SuspendLayout();
            this.panel_top.SuspendLayout();
            this.SuspendLayout();
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(275, 39);
            this.label3.Name = "label3";
            this.label3.Size = new Size(41, 12);
            this.label3.TabIndex = 55;
            this.label3.Text = "关键字";
            // 
            // txt_keyWord
            // 
            this.txt_keyWord.Location = new Point(320, 35);
            this.txt_keyWord.MaxLength = 100;
            this.txt_keyWord.Name = "txt_keyWord";
            this.txt_keyWord.Size = new Size(108, 21);
            this.txt_keyWord.TabIndex = 54;
            this.txt_keyWord.KeyPress += new KeyPressEventHandler(this.txt_keyWord_goods_KeyPress);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(230, 63);
            this.label2.Name = "label2";
            this.label2.Size = new Size(53, 12);
            this.label2.TabIndex = 53;
            this.label2.Text = "购货单位";
            // 
            // txt_customerName
            // 
            this.txt_customerName.Location = new Point(287, 59);
            this.txt_customerName.MaxLength = 50;
            this.txt_customerName.Name = "txt_customerName";
            this.txt_customerName.Size = new Size(141, 21);
            this.txt_customerName.TabIndex = 52;
            this.txt_customerName.KeyPress += new KeyPressEventHandler(this.txt_goodsCode_KeyPress);
            // 
            // radio_btn_NoPrint
            // 
            this.radio_btn_NoPrint.AutoSize = true;
            this.radio_btn_NoPrint.Checked = true;
            this.radio_btn_NoPrint.Font = new Font("宋体", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.radio_btn_NoPrint.ForeColor = Color.Red;
            this.radio_btn_NoPrint.Location = new Point(542, 6);
            this.radio_btn_NoPrint.Name = "radio_btn_NoPrint";
            this.radio_btn_NoPrint.Size = new Size(62, 16);
            this.radio_btn_NoPrint.TabIndex = 51;
            this.radio_btn_NoPrint.TabStop = true;
            this.radio_btn_NoPrint.Text = "未完成";
            this.radio_btn_NoPrint.UseVisualStyleBackColor = true;
            this.radio_btn_NoPrint.Visible = false;
            this.radio_btn_NoPrint.CheckedChanged += new EventHandler(this.radio_btn_NoPrint_CheckedChanged);
            // 
            // radio_btn_Print
            // 
            this.radio_btn_Print.AutoSize = true;
            this.radio_btn_Print.Font = new Font("宋体", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.radio_btn_Print.ForeColor = Color.LimeGreen;
            this.radio_btn_Print.Location = new Point(606, 6);
            this.radio_btn_Print.Name = "radio_btn_Print";
            this.radio_btn_Print.Size = new Size(62, 16);
            this.radio_btn_Print.TabIndex = 50;
            this.radio_btn_Print.Text = "已完成";
            this.radio_btn_Print.UseVisualStyleBackColor = true;
            this.radio_btn_Print.Visible = false;
            this.radio_btn_Print.CheckedChanged += new EventHandler(this.radio_btn_Print_CheckedChanged);
            // 
            // radio_btn_All
            // 
            this.radio_btn_All.AutoSize = true;
            this.radio_btn_All.Font = new Font("宋体", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.radio_btn_All.ForeColor = Color.FromArgb(0, 0, 192);
            this.radio_btn_All.Location = new Point(667, 6);
            this.radio_btn_All.Name = "radio_btn_All";
            this.radio_btn_All.Size = new Size(49, 16);
            this.radio_btn_All.TabIndex = 49;
            this.radio_btn_All.Text = "全部";
            this.radio_btn_All.UseVisualStyleBackColor = true;
            this.radio_btn_All.Visible = false;
            this.radio_btn_All.CheckedChanged += new EventHandler(this.radio_btn_All_CheckedChanged);
            // 
            // btn_search_goods
            // 
            this.btn_search_goods.Location = new Point(503, 34);
            this.btn_search_goods.Name = "btn_search_goods";
            this.btn_search_goods.Size = new Size(61, 23);
            this.btn_search_goods.TabIndex = 47;
            this.btn_search_goods.Text = "查询";
            this.btn_search_goods.UseVisualStyleBackColor = true;
            this.btn_search_goods.Click += new EventHandler(this.btn_search_goods_Click);
            // 
            // dg_list
            // 
            this.dg_list.AllowUserToAddRows = false;
            this.dg_list.AllowUserToDeleteRows = false;
            this.dg_list.AllowUserToOrderColumns = true;
            this.dg_list.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this.dg_list.BackgroundColor = Color.White;
            this.dg_list.BorderStyle = BorderStyle.Fixed3D;
            headerStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            headerStyle.BackColor = SystemColors.Control;
            headerStyle.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            headerStyle.ForeColor = SystemColors.WindowText;
            headerStyle.SelectionBackColor = SystemColors.Highlight;
            headerStyle.SelectionForeColor = SystemColors.HighlightText;
            headerStyle.WrapMode = DataGridViewTriState.False;
            this.dg_list.ColumnHeadersDefaultCellStyle = headerStyle;
            this.dg_list.ColumnHeadersHeight = 25;
            cellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            cellStyle.BackColor = SystemColors.Window;
            cellStyle.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            cellStyle.ForeColor = SystemColors.ControlText;
            cellStyle.SelectionBackColor = SystemColors.Highlight;
            cellStyle.SelectionForeColor = SystemColors.HighlightText;
            cellStyle.WrapMode = DataGridViewTriState.False;
            this.dg_list.DefaultCellStyle = cellStyle;
            this.dg_list.Location = new Point(0, 131);
            this.dg_list.Name = "dg_list";
            this.dg_list.ReadOnly = true;
            this.dg_list.RowTemplate.Height = 23;
            this.dg_list.Size = new Size(937, 268);
            this.dg_list.TabIndex = 46;
            // 
            // tool_pager
            // 
            this.tool_pager.BackColor = Color.FromArgb(224, 238, 224);
            this.tool_pager.BackgroundImageLayout = ImageLayout.None;
            this.tool_pager.Dock = DockStyle.Bottom;
            this.tool_pager.Items.AddRange(new ToolStripItem[] {
            this.tsbtn_last,
            this.tsbtn_next,
            this.toolStripSeparator4,
            this.tslab_page,
            this.tstxt_page,
            this.toolStripSeparator3,
            this.tsbtn_pre,
            this.tsbtn_first,
            this.combo_pageSize,
            this.tslab_recordCount});
            this.tool_pager.Location = new Point(0, 403);
            this.tool_pager.Name = "tool_pager";
            this.tool_pager.RenderMode = ToolStripRenderMode.System;
            this.tool_pager.Size = new Size(937, 30);
            this.tool_pager.TabIndex = 45;
            // 
            // tsbtn_last
            // 
            this.tsbtn_last.Alignment = ToolStripItemAlignment.Right;
            this.tsbtn_last.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.tsbtn_last.Image = global::Express.Properties.Resources.最后一页;
            this.tsbtn_last.ImageScaling = ToolStripItemImageScaling.None;
            this.tsbtn_last.ImageTransparentColor = Color.Magenta;
            this.tsbtn_last.Name = "tsbtn_last";
            this.tsbtn_last.Size = new Size(27, 27);
            this.tsbtn_last.Click += new EventHandler(this.tsbtn_last_Click);
            // 
            // tsbtn_next
            // 
            this.tsbtn_next.Alignment = ToolStripItemAlignment.Right;
            this.tsbtn_next.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.tsbtn_next.Image = global::Express.Properties.Resources.下一页;
            this.tsbtn_next.ImageScaling = ToolStripItemImageScaling.None;
            this.tsbtn_next.ImageTransparentColor = Color.Magenta;
            this.tsbtn_next.Name = "tsbtn_next";
            this.tsbtn_next.Size = new Size(27, 27);
            this.tsbtn_next.Click += new EventHandler(this.tsbtn_next_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Alignment = ToolStripItemAlignment.Right;
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new Size(6, 30);
            // 
            // tslab_page
            // 
            this.tslab_page.Alignment = ToolStripItemAlignment.Right;
            this.tslab_page.ForeColor = Color.FromArgb(64, 64, 64);
            this.tslab_page.ImageScaling = ToolStripItemImageScaling.None;
            this.tslab_page.Name = "tslab_page";
            this.tslab_page.Size = new Size(17, 27);
            this.tslab_page.Text = "/1";
            // 
            // tstxt_page
            // 
            this.tstxt_page.Alignment = ToolStripItemAlignment.Right;
            this.tstxt_page.ForeColor = Color.FromArgb(64, 64, 64);
            this.tstxt_page.Name = "tstxt_page";
            this.tstxt_page.Size = new Size(25, 30);
            this.tstxt_page.Text = "1";
            this.tstxt_page.KeyPress += new KeyPressEventHandler(this.tstxt_page_KeyPress);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Alignment = ToolStripItemAlignment.Right;
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new Size(6, 30);
            // 
            // tsbtn_pre
            // 
            this.tsbtn_pre.Alignment = ToolStripItemAlignment.Right;
            this.tsbtn_pre.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.tsbtn_pre.Image = global::Express.Properties.Resources.上一页;
            this.tsbtn_pre.ImageScaling = ToolStripItemImageScaling.None;
            this.tsbtn_pre.ImageTransparentColor = Color.Magenta;
            this.tsbtn_pre.Name = "tsbtn_pre";
            this.tsbtn_pre.Size = new Size(27, 27);
            this.tsbtn_pre.Click += new EventHandler(this.tsbtn_pre_Click);
            // 
            // tsbtn_first
            // 
            this.tsbtn_first.Alignment = ToolStripItemAlignment.Right;
            this.tsbtn_first.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.tsbtn_first.Image = global::Express.Properties.Resources.首页;
            this.tsbtn_first.ImageScaling = ToolStripItemImageScaling.None;
            this.tsbtn_first.ImageTransparentColor = Color.Magenta;
            this.tsbtn_first.Name = "tsbtn_first";
            this.tsbtn_first.Size = new Size(27, 27);
            this.tsbtn_first.Click += new EventHandler(this.tsbtn_first_Click);
            // 
            // combo_pageSize
            // 
            this.combo_pageSize.DropDownStyle = ComboBoxStyle.DropDownList;
            this.combo_pageSize.DropDownWidth = 75;
            this.combo_pageSize.FlatStyle = FlatStyle.Standard;
            this.combo_pageSize.Name = "combo_pageSize";
            this.combo_pageSize.Size = new Size(75, 30);
            this.combo_pageSize.SelectedIndexChanged += new EventHandler(this.combo_pageSize_SelectedIndexChanged);
            // 
            // tslab_recordCount
            // 
            this.tslab_recordCount.ForeColor = Color.FromArgb(64, 64, 64);
            this.tslab_recordCount.Name = "tslab_recordCount";
            this.tslab_recordCount.Size = new Size(53, 27);
            this.tslab_recordCount.Text = "记录数:0";
            // 
            // btn_Import
            // 
            this.btn_Import.ForeColor = SystemColors.ControlText;
            this.btn_Import.Location = new Point(441, 34);
            this.btn_Import.Name = "btn_Import";
            this.btn_Import.Size = new Size(61, 23);
            this.btn_Import.TabIndex = 56;
            this.btn_Import.Text = "导入";
            this.btn_Import.UseVisualStyleBackColor = true;
            this.btn_Import.Click += new EventHandler(this.btn_Import_Click);
            // 
            // txt_PrintStatus
            // 
            this.txt_PrintStatus.Location = new Point(722, 6);
            this.txt_PrintStatus.MaxLength = 100;
            this.txt_PrintStatus.Name = "txt_PrintStatus";
            this.txt_PrintStatus.Size = new Size(50, 21);
            this.txt_PrintStatus.TabIndex = 57;
            this.txt_PrintStatus.Text = "未完成";
            this.txt_PrintStatus.Visible = false;
            // 
            // groupBox_Msg
            // 
            this.groupBox_Msg.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.groupBox_Msg.Controls.Add(this.lab_msg);
            this.groupBox_Msg.Location = new Point(3, 85);
            this.groupBox_Msg.Name = "groupBox_Msg";
            this.groupBox_Msg.Size = new Size(930, 40);
            this.groupBox_Msg.TabIndex = 60;
            this.groupBox_Msg.TabStop = false;
            // 
            // lab_msg
            // 
            this.lab_msg.Dock = DockStyle.Fill;
            this.lab_msg.ForeColor = Color.Green;
            this.lab_msg.Location = new Point(3, 17);
            this.lab_msg.Name = "lab_msg";
            this.lab_msg.Size = new Size(924, 20);
            this.lab_msg.TabIndex = 0;
            this.lab_msg.Text = "就绪";
            // 
            // time_CurrentTime
            // 
            this.time_CurrentTime.Interval = 3000;
            this.time_CurrentTime.Tick += new EventHandler(this.time_CurrentTime_Tick);
            // 
            // panel_top
            // 
            this.panel_top.AutoScroll = true;
            this.panel_top.Controls.Add(this.btn_delete);
            this.panel_top.Controls.Add(this.txt_importBatchNo);
            this.panel_top.Controls.Add(this.chk_udate);
            this.panel_top.Controls.Add(this.label5);
            this.panel_top.Controls.Add(this.dtp_end);
            this.panel_top.Controls.Add(this.dtp_start);
            this.panel_top.Controls.Add(this.label1);
            this.panel_top.Controls.Add(this.txt_docNo);
            this.panel_top.Controls.Add(this.btn_close);
            this.panel_top.Controls.Add(this.label3);
            this.panel_top.Controls.Add(this.btn_search_goods);
            this.panel_top.Controls.Add(this.lab_menu);
            this.panel_top.Controls.Add(this.radio_btn_All);
            this.panel_top.Controls.Add(this.radio_btn_Print);
            this.panel_top.Controls.Add(this.txt_keyWord);
            this.panel_top.Controls.Add(this.radio_btn_NoPrint);
            this.panel_top.Controls.Add(this.txt_PrintStatus);
            this.panel_top.Controls.Add(this.txt_customerName);
            this.panel_top.Controls.Add(this.label2);
            this.panel_top.Controls.Add(this.btn_Import);
            this.panel_top.Dock = DockStyle.Top;
            this.panel_top.Location = new Point(0, 0);
            this.panel_top.Name = "panel_top";
            this.panel_top.Size = new Size(937, 85);
            this.panel_top.TabIndex = 62;
            // 
            // btn_delete
            // 
            this.btn_delete.ForeColor = SystemColors.ControlText;
            this.btn_delete.Location = new Point(565, 34);
            this.btn_delete.Name = "btn_delete";
            this.btn_delete.Size = new Size(61, 23);
            this.btn_delete.TabIndex = 71;
            this.btn_delete.Text = "删除";
            this.btn_delete.UseVisualStyleBackColor = true;
            this.btn_delete.Click += new EventHandler(this.btn_delete_Click);
            // 
            // txt_importBatchNo
            // 
            this.txt_importBatchNo.Location = new Point(441, 59);
            this.txt_importBatchNo.MaxLength = 100;
            this.txt_importBatchNo.Name = "txt_importBatchNo";
            this.txt_importBatchNo.Size = new Size(429, 21);
            this.txt_importBatchNo.TabIndex = 70;
            this.txt_importBatchNo.Visible = false;
            // 
            // chk_udate
            // 
            this.chk_udate.AutoSize = true;
            this.chk_udate.Location = new Point(10, 37);
            this.chk_udate.Name = "chk_udate";
            this.chk_udate.Size = new Size(72, 16);
            this.chk_udate.TabIndex = 69;
            this.chk_udate.Text = "订单日期";
            this.chk_udate.UseVisualStyleBackColor = true;
            this.chk_udate.CheckedChanged += new EventHandler(this.chk_udate_CheckedChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new Point(172, 39);
            this.label5.Name = "label5";
            this.label5.Size = new Size(11, 12);
            this.label5.TabIndex = 68;
            this.label5.Text = "-";
            // 
            // dtp_end
            // 
            this.dtp_end.CustomFormat = "yyyy-MM-dd";
            this.dtp_end.Enabled = false;
            this.dtp_end.Format = DateTimePickerFormat.Custom;
            this.dtp_end.Location = new Point(186, 35);
            this.dtp_end.Name = "dtp_end";
            this.dtp_end.Size = new Size(86, 21);
            this.dtp_end.TabIndex = 67;
            // 
            // dtp_start
            // 
            this.dtp_start.CustomFormat = "yyyy-MM-dd";
            this.dtp_start.Enabled = false;
            this.dtp_start.Format = DateTimePickerFormat.Custom;
            this.dtp_start.Location = new Point(83, 35);
            this.dtp_start.Name = "dtp_start";
            this.dtp_start.Size = new Size(86, 21);
            this.dtp_start.TabIndex = 65;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(28, 63);
            this.label1.Name = "label1";
            this.label1.Size = new Size(53, 12);
            this.label1.TabIndex = 64;
            this.label1.Text = "单据编号";
            // 
            // txt_docNo
            // 
            this.txt_docNo.Location = new Point(83, 59);
            this.txt_docNo.MaxLength = 100;
            this.txt_docNo.Name = "txt_docNo";
            this.txt_docNo.Size = new Size(141, 21);
            this.txt_docNo.TabIndex = 63;
            this.txt_docNo.KeyPress += new KeyPressEventHandler(this.txt_docNo_KeyPress);
            // 
            // btn_close
            // 
            this.btn_close.Location = new Point(627, 34);
            this.btn_close.Name = "btn_close";
            this.btn_close.Size = new Size(61, 23);
            this.btn_close.TabIndex = 62;
            this.btn_close.Text = "关闭";
            this.btn_close.UseVisualStyleBackColor = true;
            this.btn_close.Click += new EventHandler(this.btn_close_Click);
            // 
            // lab_menu
            // 
            this.lab_menu.Cursor = Cursors.Arrow;
            this.lab_menu.Dock = DockStyle.Top;
            this.lab_menu.Font = new Font("微软雅黑", 14.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.lab_menu.ImageAlign = ContentAlignment.TopLeft;
            this.lab_menu.Location = new Point(0, 0);
            this.lab_menu.Name = "lab_menu";
            this.lab_menu.Size = new Size(937, 31);
            this.lab_menu.TabIndex = 61;
            this.lab_menu.Text = "订单发货导入";
            this.lab_menu.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // frmImportDeliver
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(937, 433);
            this.Controls.Add(this.panel_top);
            this.Controls.Add(this.dg_list);
            this.Controls.Add(this.tool_pager);
            this.Controls.Add(this.groupBox_Msg);
            this.MinimumSize = new Size(850, 460);
            this.Name = "frmImportDeliver";
            this.Text = "订单发货导入";
            this.Load += new EventHandler(this.frmImportDeliver_Load);
            ((ISupportInitialize)(this.dg_list)).EndInit();
            this.tool_pager.ResumeLayout(false);
            this.tool_pager.PerformLayout();
            this.groupBox_Msg.ResumeLayout(false);
            this.panel_top.ResumeLayout(false);
            this.panel_top.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }  
    #endregion
}
