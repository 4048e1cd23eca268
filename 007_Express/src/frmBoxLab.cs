/*
 * Loads box-label rows from an Excel sheet into an in-memory table, lets the user filter and page
 * through them in a grid, and sends selected rows to a label printer, marking them printed. An
 * import replaces dt_box, numbers its rows, resets the filters and runs the search handler. The
 * search handler builds conditions from the text boxes and the hidden status box, stores them on
 * dg_box and calls SearchData, which takes one page of dt_box through objDatatable and refreshes
 * the pager. dg_box holds the paging state (page index, size, count, record count, conditions)
 * that every handler reads and changes. PrintLab takes rowNo values from the selected grid rows,
 * prints those rows of dt_box, sets their 状态 to 已打印 and runs the search again.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using System.Data.OleDb;

using E.Common;
using E.Model.common;
using Express.Common;
using Express.cmn_forms;

namespace Express
{
    public partial class frmBoxLab : BaseForm
    {
        /// <summary>
        /// 查询结果
        /// </summary>
        public m_dataList dg_box = new m_dataList();
        /// <summary>
        /// Starts empty, so until an import replaces it SearchData returns at once and paging or
        /// searching changes nothing.
        /// </summary>
        public DataTable dt_box = new DataTable();
        /// <summary>
        /// Runs the in-memory filtering over dt_box: GetListForPage for the grid page, GetList for
        /// the rows to print.
        /// </summary>
        public m_pageInforByDataTable objDatatable = new m_pageInforByDataTable();

        public frmBoxLab()
        {
            InitializeComponent();
        }

        #region===DataGrid===


        /// <summary>
        /// Clears both the grid columns and dg_box's column list first, so running it again
        /// rebuilds the columns instead of adding duplicates. The second argument of each column
        /// matches a field named in btn_Import_Click's select list, so renaming one side means
        /// renaming the other.
        /// </summary>
        private void dg_init()
        {
            dg_list.Columns.Clear();
            dg_box.ilstColumns.Clear();

            dg_box.AddLabelColumn("包装箱号", "包装箱号", 115, true, true, true, "", DataGridViewContentAlignment.MiddleLeft);
            dg_box.AddLabelColumn("长(M)", "长", 50, true, true, true, "G", DataGridViewContentAlignment.MiddleRight);
            dg_box.AddLabelColumn("宽(M)", "宽", 50, true, true, true, "G", DataGridViewContentAlignment.MiddleRight);
            dg_box.AddLabelColumn("高(M)", "高", 50, true, true, true, "G", DataGridViewContentAlignment.MiddleRight);
            dg_box.AddLabelColumn("毛重(KG)", "毛重", 70, true, true, true, "G", DataGridViewContentAlignment.MiddleRight);
            dg_box.AddLabelColumn("净重(KG)", "净重", 70, true, true, true, "G", DataGridViewContentAlignment.MiddleRight);
            dg_box.AddLabelColumn("包装箱类型", "包装箱类型", 90, true, true, true, "", DataGridViewContentAlignment.MiddleLeft);
            dg_box.AddLabelColumn("包装代码", "包装代码", 90, true, true, true, "", DataGridViewContentAlignment.MiddleLeft);
            dg_box.AddLabelColumn("包装箱描述", "包装箱描述", 260, true, true, true, "", DataGridViewContentAlignment.MiddleLeft);
            dg_box.AddLabelColumn("状态", "状态", 55, true, true, true, "", DataGridViewContentAlignment.MiddleCenter);

            // rowNo is hidden but is the key that PrintLab reads from the selected rows, and it is
            // also the default sort column.
            dg_box.AddLabelColumn("rowNo", "rowNo", 70, false, false);

            // Registers SearchData as the reload callback that dg_box holds.
            dg_box.ObjDelegate = new AdvDelegate.InvokeMethod(this.SearchData);
            dg_box.orderColumn = "rowNo";
            dg_box.isDesc = false;

            combo_pageSize.Items.Clear();
            combo_pageSize.Items.AddRange(dg_box.pageSizeItems);
            // Selecting index 0 raises combo_pageSize_SelectedIndexChanged, which calls
            // SearchData; on load dt_box is still empty, so that call returns at once.
            combo_pageSize.SelectedIndex = 0;
            dg_box.pageSize = DBConvert.ToInt32(combo_pageSize.Text);
            m_dgvPara p = new m_dgvPara();
            p.displayRowNo = true;

            InitDataGridView(dg_list, dg_box, p);
        }


        /// <summary>
        /// Loads the current page of dt_box into the grid, colours the status cells and updates the
        /// pager; any exception is shown in a message box.
        /// </summary>
        public void SearchData()
        {
            try
            {

                // Returns before touching the grid when no search has set conditions yet or
                // nothing has been imported; the grid and pager labels then keep their old
                // contents.
                if (dg_box.ilstMoreConditon == null || dt_box.Rows.Count < 1)
                {
                    return;
                }

                // Clamps pageIndex against the record count left by the previous query; if
                // getPagesCount yields 3 and pageIndex is 5, pageIndex becomes 3.
                dg_box.pageCount = dg_box.getPagesCount(dg_box.recordCount, dg_box.pageSize);
                if (dg_box.pageIndex > dg_box.pageCount) dg_box.pageIndex = dg_box.pageCount;
                // This runs after the upper clamp, so when pageCount is 0 the index first drops to
                // 0 and is then raised back to 1.
                if (dg_box.pageIndex < 1) dg_box.pageIndex = 1;

                m_dbResult p = objDatatable.GetListForPage(dt_box, dg_box.ilstMoreConditon, dg_box.pageIndex, dg_box.pageSize, dg_box.orderColumn, dg_box.isDesc);
                if (p.IsSuccess)
                {
                    dg_box.recordCount = DBConvert.ToInt32(p.RowCount);
                    dg_list.DataSource = p.ResultValue;
                }
                else
                {
                    dg_box.recordCount = 0;
                    dg_list.DataSource = null;
                }

                // Runs after DataSource is set, because the styles belong to the rows that the
                // binding has just created. Any status other than 未打印, including an empty one,
                // gets green regular text.
                if (dg_list.Rows.Count > 0)
                {
                    foreach (DataGridViewRow drv in dg_list.Rows)
                    {
                        if (DBConvert.ToString(drv.Cells["状态"].Value).Trim() == "未打印")
                        {
                            drv.Cells["状态"].Style.ForeColor = Color.Red;
                            drv.Cells["状态"].Style.Font = new Font("Arial", 8.0F, FontStyle.Bold); 
                        }
                        else
                        {
                            drv.Cells["状态"].Style.ForeColor = Color.Green;
                            drv.Cells["状态"].Style.Font = new Font("Arial", 8.0F, FontStyle.Regular); 
                        }
                    }
                }

                // Recomputes pageCount from the recordCount this query has just set.
                UpdatePagerInfor();

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Marks every key handled first and releases only digits and backspace (8), so other
        /// characters never reach the box. Enter (13) jumps to the typed page, clamped to
        /// 1..pageCount; typing 9 with three pages shows 3 and loads page 3.
        /// </summary>
        private void tstxt_page_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
            if (e.KeyChar == 13)
            {
                dg_box.pageIndex = DBConvert.ToInt32(tstxt_page.Text);
                if (dg_box.pageIndex <= 0) dg_box.pageIndex = 1;
                if (dg_box.pageIndex > dg_box.pageCount) dg_box.pageIndex = dg_box.pageCount;
                tstxt_page.Text = dg_box.pageIndex.ToString();
                SearchData();
            }
            if (e.KeyChar >= '0' && e.KeyChar <= '9' || e.KeyChar == 8) e.Handled = false;
        }

        #endregion

        #region===翻页功能===

        /// <summary>
        /// Each of the four pager buttons sets pageIndex, mirrors it into the page box and reloads;
        /// SearchData clamps the index again.
        /// </summary>
        private void tsbtn_first_Click(object sender, EventArgs e)
        {
            dg_box.pageIndex = 1;
            tstxt_page.Text = dg_box.pageIndex.ToString();
            this.SearchData();
        }
        private void tsbtn_pre_Click(object sender, EventArgs e)
        {
            // Stops at page 1, so pressing it repeatedly on the first page just reloads page 1.
            if (dg_box.pageIndex != 1) dg_box.pageIndex--;
            tstxt_page.Text = dg_box.pageIndex.ToString();
            this.SearchData();
        }
        private void tsbtn_next_Click(object sender, EventArgs e)
        {
            // Stops at pageCount; when pageCount is 0 and the index is 1, the inequality still
            // increments, and SearchData clamps the result.
            if (dg_box.pageIndex != dg_box.pageCount) dg_box.pageIndex++;
            tstxt_page.Text = dg_box.pageIndex.ToString();
            this.SearchData();
        }
        private void tsbtn_last_Click(object sender, EventArgs e)
        {
            // With no records pageCount can be 0; SearchData then lifts the index back to 1.
            dg_box.pageIndex = dg_box.pageCount;
            tstxt_page.Text = dg_box.pageIndex.ToString();
            this.SearchData();
        }

        /// <summary>
        /// Enables all four buttons, then disables the ones that cannot move; with no records and
        /// pageIndex 1, both pairs end up disabled.
        /// </summary>
        private void UpdatePagerInfor()
        {
            tsbtn_next.Enabled = true;
            tsbtn_last.Enabled = true;
            tsbtn_first.Enabled = true;
            tsbtn_pre.Enabled = true;

            if (dg_box.pageIndex <= 1)
            {
                tsbtn_first.Enabled = false;
                tsbtn_pre.Enabled = false;
            }

            dg_box.pageCount = dg_box.getPagesCount(dg_box.recordCount, dg_box.pageSize);
            if (dg_box.pageIndex >= dg_box.pageCount)
            {
                tsbtn_next.Enabled = false; tsbtn_last.Enabled = false;
            }

            // Shows 0 instead of 1 when the query matched nothing.
            tstxt_page.Text = dg_box.recordCount == 0 ? "0" : dg_box.pageIndex.ToString();
            tslab_page.Text = dg_box.GetPageCountText(dg_box.recordCount);
            tslab_recordCount.Text = dg_box.GetRecordCountText(dg_box.recordCount);
        }

        /// <summary>
        /// Falls back to the first listed size when the text does not give a positive number, and
        /// restarts at page 1 because the old index may not exist at the new size.
        /// </summary>
        private void combo_pageSize_SelectedIndexChanged(object sender, EventArgs e)
        {
            dg_box.pageSize = DBConvert.ToInt32(combo_pageSize.Text);
            if (dg_box.pageSize < 1) dg_box.pageSize = DBConvert.ToInt32(combo_pageSize.Items[0]);
            dg_box.pageIndex = 1;
            SearchData();
        }

        #endregion

        #region===Form操作===

        /// <summary>
        /// Builds the grid columns and pager before any search or import can use dg_box.
        /// </summary>
        private void frmBoxLab_Load(object sender, EventArgs e)
        {
            dg_init();
        }

        #endregion

        /// <summary>
        /// The keyword is matched against the box number, type, code and description joined into
        /// one expression, with isnull guarding the three optional fields. No status condition is
        /// added when txt_PrintStatus is empty, which is what 全部 produces.
        /// </summary>
        private void btn_search_goods_Click(object sender, EventArgs e)
        {
            try
            {
                IList<m_conditionByForm> ilst = new List<m_conditionByForm>();
                ilst.Add(new m_conditionByForm("包装箱号+isnull(包装箱类型,'')+isnull(包装代码,'')+isnull(包装箱描述,'')", txt_keyWord.Text, txt_keyWord));
                ilst.Add(new m_conditionByForm("包装箱号", txt_boxNo.Text, txt_boxNo));

                if (txt_PrintStatus.Text.Trim() != "")
                { ilst.Add(new m_conditionByForm("状态", txt_PrintStatus.Text, txt_PrintStatus)); }

                dg_box.ilstMoreConditon = GetConditionByForm(ilst);

                dg_box.pageIndex = 1;
                SearchData();

                // Shows the count only for a click on the search button itself. The Enter handlers
                // pass the text box and show their own count; import passes the import button and
                // PrintLab passes null, so each of them shows its own message instead.
                if (sender != null && sender is Button && ((Button)sender).Name == btn_search_goods.Name)
                {
                    CommonFunction.addMsg(time_CurrentTime, lab_msg, 0, "共查询到: " + dg_box.recordCount.ToString() + " 条记录.");
                }
            }
            catch (Exception ex)
            {
                CommonFunction.addMsg(time_CurrentTime, lab_msg, 2, "查询失败:" + ex.Message);
            }
        }

        /// <summary>
        /// Asks for the Excel version and the file, reads the sheet, checks the required fields,
        /// replaces dt_box and then searches for unprinted rows.
        /// </summary>
        private void btn_Import_Click(object sender, EventArgs e)
        {
            try
            {
                frmSelectExcelVer ExcelVer = new frmSelectExcelVer();
                DialogResult rst = ExcelVer.ShowDialog();
                // Only Cancel stops the import; any other result of the version dialog continues.
                if (rst == DialogResult.Cancel) return;

                OpenFileDialog fdlg = new OpenFileDialog();
                fdlg.Filter = "Excel files (*.xls;*.xlsx)|*.xls;*.xlsx";
                fdlg.FilterIndex = 2;
                fdlg.RestoreDirectory = true;
                if (fdlg.ShowDialog() == DialogResult.OK)
                {
                    btn_Import.Enabled = false;
                    CommonFunction.addMsg(time_CurrentTime, lab_msg, 1, "正在导入中,请稍后...");
                    // Stops the timer so the in-progress message is not reset to 就绪 during a long
                    // read; DoEvents lets the label repaint first.
                    time_CurrentTime.Enabled = false;
                    Application.DoEvents();

                    // Besides the nine sheet columns, the select adds constants, so every imported
                    // row starts with one copy and status 未打印.
                    string s = "[包装箱号],[长],[宽],[高],[毛重],[净重],[包装箱类型],[包装代码],[包装箱描述],1 as 打印份数,'未打印' as 状态";

                    DataSet ds = CommonFunction.ImportFromExcel(s, fdlg.FileName, "A");
                    // An empty result is thrown as an exception; the catch shows the message and
                    // dt_box keeps its previous rows.
                    if (ds == null || ds.Tables[0].Rows.Count == 0) { throw new ApplicationException("没有导入记录"); }

                    // Once the rules below pass, this becomes dt_box, the table that searches,
                    // paging and printing all read from.
                    DataTable dt_import = ds.Tables[0];

                    #region===业务规则过滤===

                    // Each rule rejects both null and empty values and throws before dt_box is
                    // replaced, so a failed import leaves the earlier data in place.
                    if (dt_import.Select("[包装箱号] is null").Length > 0 || dt_import.Select("[包装箱号]=''").Length > 0)
                    {
                        throw new Exception("导入失败: [包装箱号]为空!");
                    }

                    if (dt_import.Select("[包装箱类型] is null").Length > 0 || dt_import.Select("[包装箱类型]=''").Length > 0)
                    {
                        throw new Exception("导入失败: [包装箱类型]为空!");
                    }

                    if (dt_import.Select("[包装箱描述] is null").Length > 0 || dt_import.Select("[包装箱描述]=''").Length > 0)
                    {
                        throw new Exception("导入失败: [包装箱描述]为空!");
                    }

                    #endregion

                    dt_box = dt_import;

                    // Gives the new rows rowNo values starting at 1, which the grid order and
                    // PrintLab's selection depend on.
                    CommonFunction.setRowNo(ref dt_box, 1, "rowNo");
                    radio_btn_NoPrint.Checked = true;
                    // Set directly as well as through the radio button, because CheckedChanged
                    // does not fire when 未打印 is already checked.
                    txt_PrintStatus.Text = "未打印";
                    txt_boxNo.Text = "";
                    txt_keyWord.Text = "";
                    btn_search_goods_Click(sender, e);

                    CommonFunction.addMsg(time_CurrentTime, lab_msg, 0, "导入成功,共导入: " + dg_box.recordCount.ToString() + " 条记录.");
                }
            }
            catch (Exception ex)
            {
                CommonFunction.addMsg(time_CurrentTime, lab_msg, 2, ex.Message);
            }
            finally
            {
                // Re-enables the import button whether the import succeeded or failed.
                btn_Import.Enabled = true;
            }

        }

        private void btn_Print_goods_Click(object sender, EventArgs e)
        {
            // Mode 1 prints only 未打印 rows; the second argument 2 selects the file-based send.
            PrintLab(1, 2); //2-文件打印;1-真正打印;
        }

        private void btn_againPrint_goods_Click(object sender, EventArgs e)
        {
            // Mode 2 reprints only rows already marked 已打印.
            PrintLab(2, 2); //2-文件打印;1-真正打印;
        }

        /// <summary>
        /// Collects the selected rows whose status fits the mode, confirms with the user, picks a
        /// printer, sends the matching dt_box rows and marks them printed.
        /// </summary>
        private void PrintLab(int int_Type, int int_PrintType)
        {
            try
            {
                IList<string> ilstStatus = new List<string>();
                string str_printType = "打印";   //区分初次打印和再次补打印,以便作为提示信息显示
                if (int_Type == 1) 
                {
                    ilstStatus.Add("未打印");
                    str_printType = "初次打印";
                }
                if (int_Type == 2)
                {
                    ilstStatus.Add("已打印");
                    str_printType = "再次补打";
                }

                //验证是否有要打印的数据
                IList<string> ilstrowNo = new List<string>();
                // Seeded with 0 so the in-list never starts with a comma; rowNo starts at 1, so 0
                // matches no row. Selecting rows 3 and 7 gives "0,3,7".
                StringBuilder strRowNo = new StringBuilder();
                strRowNo.Append("0");
                // Records whether anything was selected at all, to choose between the wrong-status
                // message and the nothing-selected message.
                bool r = false;
                foreach (DataGridViewRow drv in dg_list.SelectedRows)
                {
                    r = true;
                    // Rows whose status does not fit the mode are skipped; the confirmation shows
                    // both the selected count and the matching count.
                    if (ilstStatus.Contains(DBConvert.ToString(drv.Cells["状态"].Value).Trim()))
                    {
                        ilstrowNo.Add(DBConvert.ToString(drv.Cells["rowNo"].Value));
                        strRowNo.Append("," + DBConvert.ToString(drv.Cells["rowNo"].Value));
                    }
                }

                if (ilstrowNo.Count < 1)
                {
                    if (r)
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

                if (MessageBox.Show("已选中[" + dg_list.SelectedRows.Count.ToString() + "]条记录, 符合[" + str_printType + "]条件的有[" + ilstrowNo.Count.ToString() + "]条, 确认要打印吗?", "请确认", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    return;
                }  

                IList<m_condition> ilst = new List<m_condition>();
                ilst.Add(new m_condition("rowNo", strRowNo.ToString(), "in"));
                // Reads the full rows from dt_box rather than from the grid, so 打印份数, which the
                // grid does not show, is included; the rows come back in the grid's sort order.
                m_dbResult pdb = objDatatable.GetList(dt_box, ilst, dg_box.orderColumn + (dg_box.isDesc ? " Desc" : " Asc"));
                DataTable dt = (DataTable)pdb.ResultValue;
                if (pdb.IsSuccess && dt.Rows.Count > 0)
                {
                    frmSelectPrinter frmPrinter = new frmSelectPrinter();
                    DialogResult drst = frmPrinter.ShowDialog();
                    if (drst == DialogResult.OK)
                    {
                        // Each pair links a dt_box column to the placeholder token that receives
                        // its value in the boxLab template.
                        IList<mm_keyValue> ilstReplace = new List<mm_keyValue>();
                        ilstReplace.Add(new mm_keyValue("包装箱号", "%boxNo%"));
                        ilstReplace.Add(new mm_keyValue("长", "%length%"));
                        ilstReplace.Add(new mm_keyValue("宽", "%width%"));
                        ilstReplace.Add(new mm_keyValue("高", "%height%"));
                        ilstReplace.Add(new mm_keyValue("毛重", "%grossWeight%"));
                        ilstReplace.Add(new mm_keyValue("净重", "%netWeight%"));
                        ilstReplace.Add(new mm_keyValue("包装箱类型", "%boxType%"));
                        ilstReplace.Add(new mm_keyValue("包装代码", "%boxCode%"));
                        ilstReplace.Add(new mm_keyValue("包装箱描述", "%boxDesc%"));
                        ilstReplace.Add(new mm_keyValue("打印份数", "%copie%"));

                        m_dbResult pdb2 = new m_dbResult();
                        if (int_PrintType == 1)
                        {
                            pdb2 = PrintLable.SendStringToPrintLab((DataTable)pdb.ResultValue, ilstReplace, frmPrinter.str_SelectPrinterName, "boxLab"); 
                        }
                        else
                        {
                            pdb2 = PrintLable.SendFileToPrintLab((DataTable)pdb.ResultValue, ilstReplace, frmPrinter.str_SelectPrinterName, "boxLab");
                        }

                        // On a failed send the status is left unchanged, so the same rows can be
                        // printed again in the same mode.
                        if (!pdb2.IsSuccess) { MessageBox.Show(DBConvert.ToString(pdb2.ResultValue), this.Text); return; }

                        // Marks the rows through the same rowNo list used for printing, then
                        // searches with a null sender so the grid refreshes without the count
                        // message; under the 未打印 filter the printed rows drop out of view.
                        DataRow[] drArray = dt_box.Select("rowNo in (" + strRowNo.ToString() + ")");
                        foreach (DataRow dr in drArray)
                        {
                            dr["状态"] = "已打印";
                        }

                        btn_search_goods_Click(null, null);

                        CommonFunction.addMsg(time_CurrentTime, lab_msg, 0, "共有[" + dt.Rows.Count.ToString() + "]条记录打印完成.");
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

        private void radio_btn_NoPrint_CheckedChanged(object sender, EventArgs e)
        {
            // These three handlers only set the hidden status filter; the new filter takes effect
            // at the next search.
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
            // Enter searches with the text box as sender, so this handler shows the count itself;
            // marking the key handled keeps it out of the box.
            if (e.KeyChar == 13)
            {
                btn_search_goods_Click(sender, e);
                CommonFunction.addMsg(time_CurrentTime, lab_msg, 0, "共查询到: " + dg_box.recordCount.ToString() + " 条记录.");
                e.Handled = true;
            }
        }

        private void txt_keyWord_goods_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                btn_search_goods_Click(sender, e);
                CommonFunction.addMsg(time_CurrentTime, lab_msg, 0, "共查询到: " + dg_box.recordCount.ToString() + " 条记录.");
                e.Handled = true;
            }
        }

        private void time_CurrentTime_Tick(object sender, EventArgs e)
        {
            // Each tick (every 3000 ms) returns until at least 5 seconds have passed since
            // CommonFunction.DateTime_Remember; then it resets the message to 就绪 and stops the
            // timer.
            if ((DateTime.Now - CommonFunction.DateTime_Remember).Seconds < 5)
            {
                return;
            }
            Application.DoEvents();

            CommonFunction.addMsg(time_CurrentTime, lab_msg, 0, "就绪");
            time_CurrentTime.Enabled = false;
        }

        private void lab_menu_Click(object sender, EventArgs e)
        {
            
        }

        private void btn_close_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
