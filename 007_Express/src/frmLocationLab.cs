/*
 * Loads location-label rows from an Excel sheet into an in-memory DataTable, shows them filtered
 * and paged in a grid, and prints the selected rows as labels. dt_location holds every imported
 * row, and dg_location holds the columns, filter conditions, sort, page index, page size and
 * counts that all handlers share. Importing replaces dt_location and reruns the search handler.
 * The search handler builds conditions from the keyword box, the location-code box and the hidden
 * status box, then calls SearchData, which pages the table and refreshes the pager. Printing
 * writes 已打印 back into dt_location and searches again. dg_init must run on Load before any paging
 * call.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using E.Common;

namespace Express
{
    /// <summary>
    /// 库位标签打印
    /// </summary>
    public partial class frmLocationLab : BaseForm
    {
        /// <summary>
        /// 数据列表框架
        /// </summary>
        public E.Model.common.m_dataList dg_location = new E.Model.common.m_dataList();

        /// <summary>
        /// datatable数据集
        /// </summary>
        public DataTable dt_location = new DataTable();

        /// <summary>
        /// 数据列表分页
        /// </summary>
        public Express.Common.m_pageInforByDataTable objDatatable = new Express.Common.m_pageInforByDataTable();

        public frmLocationLab()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 初始化
        /// </summary>
        private void dg_init()
        {
            // Both the grid's columns and the framework's column list are cleared, so that running
            // the setup again does not duplicate columns.
            dg_list.Columns.Clear();
            dg_location.ilstColumns.Clear();
            // SearchData and PrintLab look up cells by these exact names ("状态", "rowNo"), and they
            // match the column names the import query produces.
            dg_location.AddLabelColumn("存储区域", "存储区域", 200, true, true, true, "", DataGridViewContentAlignment.MiddleLeft);
            dg_location.AddLabelColumn("区域描述", "区域描述", 350, true, true, true, "", DataGridViewContentAlignment.MiddleLeft);
            dg_location.AddLabelColumn("库位编码", "库位编码", 200, true, true, true, "", DataGridViewContentAlignment.MiddleLeft);
            dg_location.AddLabelColumn("状态", "状态", 120, true, true, true, "", DataGridViewContentAlignment.MiddleCenter);
            // rowNo is the key PrintLab uses to map selected grid rows back to dt_location, and it
            // is the default sort column.
            dg_location.AddLabelColumn("rowNo", "rowNo", 70, false, false);
            // This hands SearchData to the list framework as its delegate, so the page query can
            // be rerun through this form.
            dg_location.ObjDelegate = new AdvDelegate.InvokeMethod(SearchData);
            dg_location.orderColumn = "rowNo";  //默认排序列
            dg_location.isDesc = false;

            combo_pageSize.Items.Clear();
            combo_pageSize.Items.AddRange(dg_location.pageSizeItems);
            // Selecting index 0 raises SelectedIndexChanged, which calls SearchData; that call
            // returns at once because dt_location has no rows yet.
            combo_pageSize.SelectedIndex = 0;
            dg_location.pageSize = DBConvert.ToInt32(combo_pageSize.Text);

            E.Model.common.m_dgvPara dgvpara = new E.Model.common.m_dgvPara();
            dgvpara.displayRowNo = true;
            InitDataGridView(dg_list, dg_location, dgvpara);
        }

        /// <summary>
        /// DataTable数据集分页
        /// </summary>
        public void SearchData()
        {
            try
            {
                // Nothing has been searched yet, or nothing has been imported, so the grid and
                // pager are left as they are.
                if (dg_location.ilstMoreConditon == null || dt_location.Rows.Count < 1)
                {
                    return;
                }
                // This uses recordCount from the previous query. The index is clamped to pageCount
                // first and then raised to at least 1, so a pageCount of 0 still yields page 1.
                dg_location.pageCount = dg_location.getPagesCount(dg_location.recordCount, dg_location.pageSize);
                if (dg_location.pageIndex > dg_location.pageCount)
                {
                    dg_location.pageIndex = dg_location.pageCount;
                }
                if (dg_location.pageIndex < 1)
                {
                    dg_location.pageIndex = 1;
                }

                // The result's RowCount becomes the total record count, and ResultValue, one page
                // of rows, is bound to the grid.
                E.Common.m_dbResult dbresult = objDatatable.GetListForPage(dt_location, dg_location.ilstMoreConditon, dg_location.pageIndex, dg_location.pageSize, dg_location.orderColumn, dg_location.isDesc);
                if (dbresult.IsSuccess)
                {
                    dg_location.recordCount = DBConvert.ToInt32(dbresult.RowCount);
                    dg_list.DataSource = dbresult.ResultValue;
                }
                else
                {
                    // On a failed query the grid is emptied and the count is set to zero, so the
                    // pager shows no pages.
                    dg_location.recordCount = 0;
                    dg_list.DataSource = null;
                }
                //设置状态的样式
                if (dg_list.Rows.Count > 0)
                {
                    // Rebinding the grid creates new rows, so the status colouring is applied
                    // again after every bind: 未打印 is red bold and any other value is green
                    // regular.
                    foreach (DataGridViewRow dr in dg_list.Rows)
                    {
                        //区分字的颜色
                        if (DBConvert.ToString(dr.Cells["状态"].Value).Trim() == "未打印")
                        {
                            dr.Cells["状态"].Style.ForeColor = Color.Red;
                            dr.Cells["状态"].Style.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
                        }
                        else
                        {
                            dr.Cells["状态"].Style.ForeColor = Color.Green;
                            dr.Cells["状态"].Style.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular);
                        }
                    }
                }
                // Runs after recordCount is updated, so pageCount and the pager buttons reflect
                // this query.
                UpdatePagerInfor();
            }
            catch (Exception ex)
            {
                // Errors here go to a message box, while the other handlers report through
                // lab_msg.
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 设置页数
        /// </summary>
        private void tstxt_page_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Every key is swallowed by default; only digits and backspace (char 8) are let
            // through below. Enter stays handled, so it jumps to the page without inserting a
            // character.
            e.Handled = true;  //阻止不符合条件的输入
            if (e.KeyChar == '\r')
            {
                // The typed page is clamped into 1..pageCount; for example, typing 9 with 4 pages
                // shows page 4.
                dg_location.pageIndex = DBConvert.ToInt32(tstxt_page.Text);
                if (dg_location.pageIndex <= 0)
                {
                    dg_location.pageIndex = 1;
                }
                if (dg_location.pageIndex > dg_location.pageCount)
                {
                    dg_location.pageIndex = dg_location.pageCount;
                }
                tstxt_page.Text = dg_location.pageIndex.ToString();
                SearchData();
            }
            if ((e.KeyChar >= '0' && e.KeyChar <= '9') || e.KeyChar == 8)  //退格为8
            {
                e.Handled = false;
            }
        }

        /// <summary>
        /// 首页
        /// </summary>
        private void tsbtn_first_Click(object sender, EventArgs e)
        {
            dg_location.pageIndex = 1;
            tstxt_page.Text = dg_location.pageIndex.ToString();
            SearchData();
        }

        /// <summary>
        /// 上一页
        /// </summary>
        private void tsbtn_pre_Click(object sender, EventArgs e)
        {
            // On page 1 the index stays at 1; UpdatePagerInfor also disables this button there.
            if (dg_location.pageIndex != 1)
            {
                dg_location.pageIndex--;
            }
            tstxt_page.Text = dg_location.pageIndex.ToString();
            SearchData();
        }

        /// <summary>
        /// 下一页
        /// </summary>
        private void tsbtn_next_Click(object sender, EventArgs e)
        {
            // pageCount comes from the last UpdatePagerInfor, so the index cannot pass the last
            // page.
            if (dg_location.pageIndex != dg_location.pageCount)
            {
                dg_location.pageIndex++;
            }
            tstxt_page.Text = dg_location.pageIndex.ToString();
            SearchData();
        }

        /// <summary>
        /// 尾页
        /// </summary>
        private void tsbtn_last_Click(object sender, EventArgs e)
        {
            dg_location.pageIndex = dg_location.pageCount;
            tstxt_page.Text = dg_location.pageIndex.ToString();
            SearchData();
        }

        /// <summary>
        /// 分页工具条状态
        /// </summary>
        private void UpdatePagerInfor()
        {
            // All four buttons are enabled first and then disabled by position; for example, page
            // 1 of 1 disables all four.
            tsbtn_next.Enabled = true;
            tsbtn_last.Enabled = true;
            tsbtn_first.Enabled = true;
            tsbtn_pre.Enabled = true;
            if (dg_location.pageIndex <= 1)
            {
                tsbtn_first.Enabled = false;
                tsbtn_pre.Enabled = false;
            }
            // pageCount is recomputed from the new recordCount before the last-page test.
            dg_location.pageCount = dg_location.getPagesCount(dg_location.recordCount, dg_location.pageSize);
            if (dg_location.pageIndex >= dg_location.pageCount)
            {
                tsbtn_next.Enabled = false;
                tsbtn_last.Enabled = false;
            }
            // Shows 0 in the page box when the query found no records.
            tstxt_page.Text = (dg_location.recordCount == 0) ? "0" : dg_location.pageIndex.ToString();
            tslab_page.Text = dg_location.GetPageCountText(dg_location.recordCount);
            tslab_recordCount.Text = dg_location.GetRecordCountText(dg_location.recordCount);
        }

        /// <summary>
        /// 选择每页记录数
        /// </summary>
        private void combo_pageSize_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Text that is not a number, or is below 1, falls back to the first listed size.
            dg_location.pageSize = DBConvert.ToInt32(combo_pageSize.Text);
            if (dg_location.pageSize < 1)
            {
                dg_location.pageSize = DBConvert.ToInt32(combo_pageSize.Items[0]);
            }
            // The old index could exceed the page count for the new size, so paging restarts at
            // page 1.
            dg_location.pageIndex = 1;  //跳到第一页
            SearchData();
        }

        /// <summary>
        /// 窗体加载
        /// </summary>
        private void frmLocationLab_Load(object sender, EventArgs e)
        {
            dg_init();
        }

        /// <summary>
        /// 查询
        /// </summary>
        private void btn_search_goods_Click(object sender, EventArgs e)
        {
            try
            {
                //条件格式：字段(别名),显示文字,控件
                IList<E.Model.common.m_conditionByForm> ilstMoreMember = new List<E.Model.common.m_conditionByForm>();
                // The three columns are joined into one expression, so one keyword box is compared
                // against all of them; isnull turns a null description or area into '' so it does
                // not blank the joined text.
                ilstMoreMember.Add(new E.Model.common.m_conditionByForm("库位编码+isnull(区域描述,'')+isnull(存储区域,'')", txt_keyWord_goods.Text, txt_keyWord_goods));
                ilstMoreMember.Add(new E.Model.common.m_conditionByForm("库位编码", txt_locationCode.Text, txt_locationCode));
                // The 全部 radio clears the hidden status box, so no status condition is added and
                // every status is shown.
                if (txt_PrintStatus.Text.Trim() != "")
                {
                    ilstMoreMember.Add(new E.Model.common.m_conditionByForm("状态", txt_PrintStatus.Text, txt_PrintStatus));
                }

                // These conditions are kept in dg_location and reused by every later paging call
                // until the next search.
                dg_location.ilstMoreConditon = GetConditionByForm(ilstMoreMember);

                dg_location.pageIndex = 1;  //跳到第一页
                SearchData();  //查询
                // The count message is posted only for the search button itself. Import passes its
                // own button, print passes null, and the key handlers pass a text box; each of
                // those posts its own message.
                if (sender != null && sender is Button && ((Button)sender).Name == btn_search_goods.Name)
                {
                    CommonFunction.addMsg(time_CurrentTime, lab_msg, 0, "共查询到: " + dg_location.recordCount.ToString() + " 条记录.");
                }
            }
            catch (Exception ex)
            {
                CommonFunction.addMsg(time_CurrentTime, lab_msg, 2, "查询失败:" + ex.Message);
            }
        }

        /// <summary>
        /// 导入
        /// </summary>
        private void btn_Import_Click(object sender, EventArgs e)
        {
            try
            {
                Express.cmn_forms.frmSelectExcelVer selectExcel = new Express.cmn_forms.frmSelectExcelVer();
                // Only Cancel is acted on; any other result continues to the file dialog.
                DialogResult dr = selectExcel.ShowDialog();
                if (dr == DialogResult.Cancel)
                {
                    return;
                }
                OpenFileDialog openFileDialog;
                openFileDialog = new OpenFileDialog();
                //设置文件类型  
                openFileDialog.Filter = "Excel files (*.xls;*.xlsx)|*.xls;*.xlsx";
                //设置默认文件类型显示顺序  
                openFileDialog.FilterIndex = 2;
                openFileDialog.RestoreDirectory = true;
                if (openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    // The button is disabled and the timer stopped so the progress message stays
                    // up, and DoEvents repaints before the import blocks the UI thread.
                    btn_Import.Enabled = false;
                    CommonFunction.addMsg(time_CurrentTime, lab_msg, 1, "正在导入中,请稍后...");
                    time_CurrentTime.Enabled = false;
                    Application.DoEvents();

                    // Reads three sheet columns and adds the constants 打印份数 = 1 and 状态 = '未打印', so
                    // each imported row starts unprinted with one copy.
                    string str_fileNameInExcel = "[存储区域],[区域描述],[库位编码],1 as 打印份数,'未打印' as 状态";
                    DataSet ds = CommonFunction.ImportFromExcel(str_fileNameInExcel, openFileDialog.FileName, "A");
                    // An empty result throws, and the catch block shows the message in lab_msg.
                    if (ds == null || ds.Tables[0].Rows.Count == 0)
                    {
                        throw new ApplicationException("没有导入记录");
                    }

                    DataTable dt_import = ds.Tables[0];
                    // A single row with a null or empty area or code rejects the whole file, and
                    // dt_location keeps its previous data.
                    if (dt_import.Select("[存储区域] is null").Length > 0 || dt_import.Select("[存储区域]=''").Length > 0)
                    {
                        throw new System.Exception("导入失败: [存储区域]为空!");
                    }
                    if (dt_import.Select("[库位编码] is null").Length > 0 || dt_import.Select("[库位编码]=''").Length > 0)
                    {
                        throw new System.Exception("导入失败: [库位编码]为空!");
                    }

                    // The previous data is replaced outright, and the rowNo column is filled with
                    // start value 1; those numbers are what PrintLab later selects by.
                    dt_location = dt_import;
                    CommonFunction.setRowNo(ref dt_location, 1, "rowNo");

                    // The text is set explicitly because, if the radio was already checked,
                    // setting Checked raises no event to set it.
                    radio_btn_NoPrint.Checked = true; //未打印
                    txt_PrintStatus.Text = "未打印";
                    txt_locationCode.Text = "";
                    txt_keyWord_goods.Text = "";
                    btn_search_goods_Click(sender, e);  //查询

                    // The search above was passed the import button as sender and posted no count,
                    // so this message reports the count instead.
                    CommonFunction.addMsg(time_CurrentTime, lab_msg, 0, "导入成功,共导入: " + dg_location.recordCount.ToString() + " 条记录.");
                }
            }
            catch (Exception ex)
            {
                CommonFunction.addMsg(time_CurrentTime, lab_msg, 2, ex.Message);
            }
            finally
            {
                // Runs on success, on failure and when the file dialog is dismissed, so the button
                // never stays disabled.
                btn_Import.Enabled = true;
            }
        }

        /// <summary>
        /// 初次打印
        /// </summary>
        private void btn_Print_goods_Click(object sender, EventArgs e)
        {
            // Type 1 prints only unprinted rows; the 2 selects the printer dialog and file-based
            // sending.
            PrintLab(1, 2);
        }

        /// <summary>
        /// 补打
        /// </summary>
        private void btn_againPrint_goods_Click(object sender, EventArgs e)
        {
            // Type 2 reprints only rows already marked printed.
            PrintLab(2, 2);
        }

        /// <summary>
        /// 打印
        /// </summary>
        /// <param name="int_Type">打印类型: 1:打印,状态为 [未打印] 的记录; 2:打印状态为 [已打印] 的记录</param>
        /// <param name="int_PrintType">1:键盘直接打印不弹框; 2:选择打印机打印</param>
        private void PrintLab(int int_Type, int int_PrintType)
        {
            try
            {
                IList<string> ilst_printStatus = new List<string>();
                String str_Msg = "打印";
                if (int_Type == 1)
                {
                    ilst_printStatus.Add("未打印");
                    str_Msg = "初次打印";
                }
                if (int_Type == 2)
                {
                    ilst_printStatus.Add("已打印");
                    str_Msg = "再次补打";
                }

                StringBuilder sb_Code = new StringBuilder();  //选中的rowNo以逗号相分隔
                IList<string> ilst_Strs = new List<string>();  //选中的rowNo值集合
                // A leading "0" lets each rowNo be appended with a comma; for example, rows 3 and
                // 7 give "0,3,7". rowNo numbering starts at 1, so the 0 matches no row.
                sb_Code.Append("0");
                bool blnFin = false;  //标识是否找到打印项
                foreach (DataGridViewRow dgvr in dg_list.SelectedRows)
                {
                    // Set whenever any row is selected, so the messages below can tell "wrong
                    // status" apart from "nothing selected".
                    blnFin = true;
                    if (ilst_printStatus.Contains(DBConvert.ToString(dgvr.Cells["状态"].Value).Trim()))
                    {
                        //符合打印条件
                        ilst_Strs.Add(DBConvert.ToString(dgvr.Cells["rowNo"].Value));
                        sb_Code.Append("," + DBConvert.ToString(dgvr.Cells["rowNo"].Value));
                    }
                }
                if (ilst_Strs.Count < 1)
                {
                    if (blnFin)
                    {
                        if (int_Type == 1)
                        {
                            CommonFunction.addMsg(time_CurrentTime, lab_msg, 1, "[已打印] 的标签信息不允许再次打印,请补打!");
                        }
                        else
                        {
                            CommonFunction.addMsg(time_CurrentTime, lab_msg, 1, "[未打印] 的标签信息不允许补打!");
                        }
                    }
                    else
                    {
                        CommonFunction.addMsg(time_CurrentTime, lab_msg, 1, "未找选中打印项!");
                    }
                    return;
                }
                // Shows selected against eligible counts; for example, 5 selected with 3 unprinted
                // reads [5] and [3].
                if (MessageBox.Show("已选中[" + dg_list.SelectedRows.Count.ToString() + "]条记录, 符合[" + str_Msg + "]条件的有[" + ilst_Strs.Count.ToString() + "]条, 确认要打印吗?", "请确认",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    return;
                }

                IList<E.Model.common.m_condition> ilst_con = new List<E.Model.common.m_condition>();
                ilst_con.Add(new E.Model.common.m_condition("rowNo", sb_Code.ToString(), "in"));
                // Eligible rows are fetched from the full dt_location, not only the current page,
                // in the grid's sort order.
                E.Common.m_dbResult dbresult = objDatatable.GetList(dt_location, ilst_con, dg_location.orderColumn + (dg_location.isDesc ? " Desc" : " Asc"));

                DataTable dt_printDataTable = (DataTable)dbresult.ResultValue;  //需要打印的集合
                // The && keeps Rows from being read when the query failed.
                if (dbresult.IsSuccess && dt_printDataTable.Rows.Count > 0)
                {
                    Express.cmn_forms.frmSelectPrinter objfrm = new Express.cmn_forms.frmSelectPrinter();
                    DialogResult dlgresult = objfrm.ShowDialog();
                    // Cancelling printer selection ends silently, and no status changes.
                    if (dlgresult == DialogResult.OK)
                    {
                        //替换参数值
                        IList<Express.Common.mm_keyValue> ilst_kv = new List<Express.Common.mm_keyValue>();
                        // Each column name is paired with a placeholder token; both sending
                        // helpers get these pairs with the template name "locationLab".
                        ilst_kv.Add(new Express.Common.mm_keyValue("存储区域", "%areaCode%"));
                        ilst_kv.Add(new Express.Common.mm_keyValue("区域描述", "%areaDesc%"));
                        ilst_kv.Add(new Express.Common.mm_keyValue("库位编码", "%locationCode%"));
                        ilst_kv.Add(new Express.Common.mm_keyValue("打印份数", "%copie%"));

                        E.Common.m_dbResult dbresultLab = new E.Common.m_dbResult();
                        // Type 1 sends a string and any other value sends a file; both callers
                        // here pass 2.
                        if (int_PrintType == 1)
                        {
                            dbresultLab = Express.Common.PrintLable.SendStringToPrintLab((DataTable)dbresult.ResultValue, ilst_kv, objfrm.str_SelectPrinterName, "locationLab");
                        }
                        else
                        {
                            dbresultLab = Express.Common.PrintLable.SendFileToPrintLab((DataTable)dbresult.ResultValue, ilst_kv, objfrm.str_SelectPrinterName, "locationLab");
                        }

                        // On failure the status is not written back, so the rows stay eligible for
                        // the same print type.
                        if (!dbresultLab.IsSuccess)
                        {
                            MessageBox.Show(DBConvert.ToString(dbresultLab.ResultValue), this.Text);
                            return;
                        }

                        //回写状态
                        DataRow[] drs = dt_location.Select("rowNo in (" + sb_Code.ToString() + ")");
                        foreach (DataRow dr in drs)
                        {
                            dr["状态"] = "已打印";
                        }
                        btn_search_goods_Click(null, null);  //查询
                        CommonFunction.addMsg(time_CurrentTime, lab_msg, 0, "共有[" + dt_printDataTable.Rows.Count.ToString() + "]条记录打印完成.");
                    }
                }
                else
                {
                    CommonFunction.addMsg(time_CurrentTime, lab_msg, 2, "打印失败!");
                }
            }
            catch (Exception ex)
            {
                CommonFunction.addMsg(time_CurrentTime, lab_msg, 2, "打印失败:" + ex.Message);
            }
        }

        /// <summary>
        /// 未打印
        /// </summary>
        private void radio_btn_NoPrint_CheckedChanged(object sender, EventArgs e)
        {
            // The hidden box takes effect only at the next search. This handler runs on both
            // checking and unchecking and does not test Checked.
            txt_PrintStatus.Text = "未打印";
        }

        /// <summary>
        /// 已打印
        /// </summary>
        private void radio_btn_Print_CheckedChanged(object sender, EventArgs e)
        {
            txt_PrintStatus.Text = "已打印";
        }

        /// <summary>
        /// 全部
        /// </summary>
        private void radio_btn_All_CheckedChanged(object sender, EventArgs e)
        {
            txt_PrintStatus.Text = "";
        }

        /// <summary>
        /// 查询框回车事件
        /// </summary>
        private void txt_locationCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                btn_search_goods_Click(sender, e);
                CommonFunction.addMsg(time_CurrentTime, lab_msg, 0, "共查询到: " + dg_location.recordCount.ToString() + " 条记录.");
                e.Handled = true;
            }
        }

        /// <summary>
        /// 查询框回车事件
        /// </summary>
        private void txt_keyWord_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Both search boxes are wired to this handler. Enter runs the search and posts the
            // count, and marking it handled keeps the Enter key from being typed into the box.
            if (e.KeyChar == (char)13)
            {
                btn_search_goods_Click(sender, e);
                CommonFunction.addMsg(time_CurrentTime, lab_msg, 0, "共查询到: " + dg_location.recordCount.ToString() + " 条记录.");
                e.Handled = true;
            }
        }

        /// <summary>
        /// 恢复正常
        /// </summary>
        private void time_CurrentTime_Tick(object sender, EventArgs e)
        {
            // The timer ticks every 3000 ms; once 5 or more seconds have passed since
            // DateTime_Remember, it restores 就绪 and stops itself.
            if ((DateTime.Now - CommonFunction.DateTime_Remember).Seconds >= 5)
            {
                Application.DoEvents();
                CommonFunction.addMsg(time_CurrentTime, lab_msg, 0, "就绪");
                time_CurrentTime.Enabled = false;
            }
        }

        /// <summary>
        /// 菜单
        /// </summary>
        private void lab_menu_Click(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// 关闭
        /// </summary>
        private void btn_close_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
