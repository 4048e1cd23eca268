/*
 * Loads goods-label rows from an Excel sheet into the in-memory table dt_goods, filters and pages
 * them into dg_list, and sends selected rows to a label printer. On load, dg_init sets up the grid
 * columns and the pager. Import replaces dt_goods, tags every row "未打印" and then runs a search. A
 * search turns the text boxes into dg_goods.ilstMoreConditon and calls SearchData, which pages
 * dt_goods through objDatatable. PrintLab sends qualifying selected rows to the printer, flips
 * their status in dt_goods to "已打印" and searches again, so dg_goods (paging and filter state) and
 * dt_goods are shared by every handler.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using AdvDelegate;
using E.Common;
using E.Model.common;
using Express.Common;
using Express.cmn_forms;
using Express.Properties;

namespace Express
{
	public class frmPrintLab : BaseForm
	{
		private Label label3;

		private TextBox txt_keyWord_goods;

		private Label label2;

		private TextBox txt_goodsCode;

		private RadioButton radio_btn_NoPrint;

		private RadioButton radio_btn_Print;

		private RadioButton radio_btn_All;

		private Button btn_Print_goods;

		private Button btn_search_goods;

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

		private Button btn_againPrint_goods;

		private GroupBox groupBox_Msg;

		private Label lab_msg;

		private Label lab_menu;

		private Timer time_CurrentTime;

		private Panel panel_top;

		private Button btn_close;

		/// <summary>
		/// Holds the grid's column list, paging state (pageIndex, pageSize, pageCount,
		/// recordCount), sort column and current filter conditions.
		/// </summary>
		public m_dataList dg_goods = new m_dataList();

		/// <summary>
		/// Holds every imported row, with status and rowNo columns; the grid only ever shows a
		/// filtered page of it, and print status changes are written here.
		/// </summary>
		public DataTable dt_goods = new DataTable();

		/// <summary>
		/// Runs paging and condition queries against dt_goods in memory.
		/// </summary>
		public m_pageInforByDataTable objDatatable = new m_pageInforByDataTable();

		private IContainer components = null;

		public frmPrintLab()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Rebuilds the grid columns from scratch, so calling it again leaves no duplicates. The
		/// rowNo column is registered with different flags from the visible ones, and it is the key
		/// PrintLab reads from selected rows.
		/// </summary>
		private void dg_init()
		{
			dg_list.Columns.Clear();
			dg_goods.ilstColumns.Clear();
			dg_goods.AddLabelColumn("物资编码", "物资编码", 115, true, true, true, "", DataGridViewContentAlignment.MiddleLeft);
			dg_goods.AddLabelColumn("品名", "品名", 100, true, true, true, "", DataGridViewContentAlignment.MiddleLeft);
			dg_goods.AddLabelColumn("计量单位", "计量单位", 60, true, true, true, "", DataGridViewContentAlignment.MiddleLeft);
			dg_goods.AddLabelColumn("入库日期", "入库日期", 70, true, true, true, "", DataGridViewContentAlignment.MiddleLeft);
			dg_goods.AddLabelColumn("生产日期", "生产日期", 70, true, true, true, "", DataGridViewContentAlignment.MiddleLeft);
			dg_goods.AddLabelColumn("供应商", "供应商", 180, true, true, true, "", DataGridViewContentAlignment.MiddleLeft);
			dg_goods.AddLabelColumn("物资描述", "物资描述", 250, true, true, true, "", DataGridViewContentAlignment.MiddleLeft);
			dg_goods.AddLabelColumn("打印份数", "打印份数", 60, true, true, true, "", DataGridViewContentAlignment.MiddleCenter);
			dg_goods.AddLabelColumn("状态", "状态", 55, true, true, true, "", DataGridViewContentAlignment.MiddleCenter);
			dg_goods.AddLabelColumn("rowNo", "rowNo", 70, false, false);
			// Hands SearchData to dg_goods as its reload delegate; rows are ordered by rowNo
			// ascending, matching import order.
			dg_goods.ObjDelegate = SearchData;
			dg_goods.orderColumn = "rowNo";
			dg_goods.isDesc = false;
			combo_pageSize.Items.Clear();
			combo_pageSize.Items.AddRange(dg_goods.pageSizeItems);
			// Selecting index 0 raises combo_pageSize_SelectedIndexChanged, whose SearchData call
			// returns at once on first load because dt_goods has no rows yet.
			combo_pageSize.SelectedIndex = 0;
			dg_goods.pageSize = DBConvert.ToInt32(combo_pageSize.Text);
			m_dgvPara para = new m_dgvPara();
			para.displayRowNo = true;
			InitDataGridView(dg_list, dg_goods, para);
		}

		/// <summary>
		/// Shows the current page of dt_goods that matches dg_goods.ilstMoreConditon, then
		/// refreshes the pager. Nothing changes until a search has set conditions and dt_goods
		/// holds rows.
		/// </summary>
		public void SearchData()
		{
			try
			{
				if (dg_goods.ilstMoreConditon == null || dt_goods.Rows.Count < 1)
				{
					return;
				}
				// pageCount here comes from the previous query's recordCount; UpdatePagerInfor
				// recomputes it after the new count is known.
				dg_goods.pageCount = dg_goods.getPagesCount(dg_goods.recordCount, dg_goods.pageSize);
				// Clamps pageIndex into range. With pageIndex 5 and pageCount 3 it becomes 3; with
				// pageCount 0 (no matches) the first check gives 0 and the second lifts it back to
				// 1.
				if (dg_goods.pageIndex > dg_goods.pageCount)
				{
					dg_goods.pageIndex = dg_goods.pageCount;
				}
				if (dg_goods.pageIndex < 1)
				{
					dg_goods.pageIndex = 1;
				}
				m_dbResult page = objDatatable.GetListForPage(dt_goods, dg_goods.ilstMoreConditon, dg_goods.pageIndex, dg_goods.pageSize, dg_goods.orderColumn, dg_goods.isDesc);
				if (page.IsSuccess)
				{
					dg_goods.recordCount = DBConvert.ToInt32(page.RowCount);
					dg_list.DataSource = page.ResultValue;
				}
				else
				{
					// A failed query clears the grid and zeroes the count, so the pager shows no
					// pages.
					dg_goods.recordCount = 0;
					dg_list.DataSource = null;
				}
				if (dg_list.Rows.Count > 0)
				{
					foreach (DataGridViewRow row in dg_list.Rows)
					{
						// Unprinted rows get red bold status text; every other status is drawn
						// green and regular.
						if (DBConvert.ToString(row.Cells["状态"].Value).Trim() == "未打印")
						{
							row.Cells["状态"].Style.ForeColor = Color.Red;
							row.Cells["状态"].Style.Font = new Font("Arial", 8f, FontStyle.Bold);
						}
						else
						{
							row.Cells["状态"].Style.ForeColor = Color.Green;
							row.Cells["状态"].Style.Font = new Font("Arial", 8f, FontStyle.Regular);
						}
					}
				}
				UpdatePagerInfor();
			}
			catch (Exception ex)
			{
				// Errors are shown in a message box and swallowed, so callers such as the search
				// handler never see them.
				MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}

		/// <summary>
		/// Marks every key handled first, then re-allows only digits and backspace, so the page box
		/// takes nothing else. Enter jumps to the typed page clamped to 1..pageCount; SearchData
		/// clamps again if pageCount is 0.
		/// </summary>
		private void tstxt_page_KeyPress(object sender, KeyPressEventArgs e)
		{
			e.Handled = true;
			if (e.KeyChar == '\r')
			{
				dg_goods.pageIndex = DBConvert.ToInt32(tstxt_page.Text);
				if (dg_goods.pageIndex <= 0)
				{
					dg_goods.pageIndex = 1;
				}
				if (dg_goods.pageIndex > dg_goods.pageCount)
				{
					dg_goods.pageIndex = dg_goods.pageCount;
				}
				tstxt_page.Text = dg_goods.pageIndex.ToString();
				SearchData();
			}
			if ((e.KeyChar >= '0' && e.KeyChar <= '9') || e.KeyChar == '\b')
			{
				e.Handled = false;
			}
		}

		private void tsbtn_first_Click(object sender, EventArgs e)
		{
			dg_goods.pageIndex = 1;
			tstxt_page.Text = dg_goods.pageIndex.ToString();
			SearchData();
		}

		/// <summary>
		/// Stays on page 1 instead of going to 0.
		/// </summary>
		private void tsbtn_pre_Click(object sender, EventArgs e)
		{
			if (dg_goods.pageIndex != 1)
			{
				dg_goods.pageIndex--;
			}
			tstxt_page.Text = dg_goods.pageIndex.ToString();
			SearchData();
		}

		/// <summary>
		/// Stops at pageCount. If pageCount is 0 the index can still rise, and SearchData clamps it
		/// back.
		/// </summary>
		private void tsbtn_next_Click(object sender, EventArgs e)
		{
			if (dg_goods.pageIndex != dg_goods.pageCount)
			{
				dg_goods.pageIndex++;
			}
			tstxt_page.Text = dg_goods.pageIndex.ToString();
			SearchData();
		}

		private void tsbtn_last_Click(object sender, EventArgs e)
		{
			dg_goods.pageIndex = dg_goods.pageCount;
			tstxt_page.Text = dg_goods.pageIndex.ToString();
			SearchData();
		}

		/// <summary>
		/// Enables all four navigation buttons, then disables first/previous on page 1 and
		/// next/last on the last page. With one page of results all four end disabled. The page box
		/// shows "0" when there are no records.
		/// </summary>
		private void UpdatePagerInfor()
		{
			tsbtn_next.Enabled = true;
			tsbtn_last.Enabled = true;
			tsbtn_first.Enabled = true;
			tsbtn_pre.Enabled = true;
			if (dg_goods.pageIndex <= 1)
			{
				tsbtn_first.Enabled = false;
				tsbtn_pre.Enabled = false;
			}
			dg_goods.pageCount = dg_goods.getPagesCount(dg_goods.recordCount, dg_goods.pageSize);
			if (dg_goods.pageIndex >= dg_goods.pageCount)
			{
				tsbtn_next.Enabled = false;
				tsbtn_last.Enabled = false;
			}
			tstxt_page.Text = ((dg_goods.recordCount != 0) ? dg_goods.pageIndex.ToString() : "0");
			tslab_page.Text = dg_goods.GetPageCountText(dg_goods.recordCount);
			tslab_recordCount.Text = dg_goods.GetRecordCountText(dg_goods.recordCount);
		}

		/// <summary>
		/// A page size that parses below 1 falls back to the first list entry; paging restarts at
		/// page 1.
		/// </summary>
		private void combo_pageSize_SelectedIndexChanged(object sender, EventArgs e)
		{
			dg_goods.pageSize = DBConvert.ToInt32(combo_pageSize.Text);
			if (dg_goods.pageSize < 1)
			{
				dg_goods.pageSize = DBConvert.ToInt32(combo_pageSize.Items[0]);
			}
			dg_goods.pageIndex = 1;
			SearchData();
		}

		private void frmPrintLab_Load(object sender, EventArgs e)
		{
			dg_init();
		}

		/// <summary>
		/// Builds the filter from the keyword box (matched against code, name, supplier and
		/// description joined together), the code box and the hidden status box. An empty status
		/// ("全部") adds no status condition. The count message is shown only when the search button
		/// itself is the sender: import and print call this with another sender or null and write
		/// their own messages.
		/// </summary>
		private void btn_search_goods_Click(object sender, EventArgs e)
		{
			try
			{
				IList<m_conditionByForm> conditionList = new List<m_conditionByForm>
				{
					new m_conditionByForm("物资编码+isnull(品名,'')+isnull(供应商,'')+isnull(物资描述,'')", txt_keyWord_goods.Text, txt_keyWord_goods),
					new m_conditionByForm("物资编码", txt_goodsCode.Text, txt_goodsCode)
				};
				if (txt_PrintStatus.Text.Trim() != "")
				{
					conditionList.Add(new m_conditionByForm("状态", txt_PrintStatus.Text, txt_PrintStatus));
				}
				dg_goods.ilstMoreConditon = BaseForm.GetConditionByForm(conditionList);
				dg_goods.pageIndex = 1;
				SearchData();
				if (sender != null && sender is Button && ((Button)sender).Name == btn_search_goods.Name)
				{
					CommonFunction.addMsg(time_CurrentTime, lab_msg, 0, "共查询到: " + dg_goods.recordCount + " 条记录.");
				}
			}
			catch (Exception ex)
			{
				CommonFunction.addMsg(time_CurrentTime, lab_msg, 2, "查询失败:" + ex.Message);
			}
		}

		/// <summary>
		/// Replaces dt_goods only after the sheet passes validation, so a rejected file leaves the
		/// previous data and grid in place. The button is disabled during the import and re-enabled
		/// in finally on every path.
		/// </summary>
		private void btn_Import_Click(object sender, EventArgs e)
		{
			try
			{
				frmSelectExcelVer frmSelectExcelVer = new frmSelectExcelVer();
				DialogResult dialogResult = frmSelectExcelVer.ShowDialog();
				// Only a cancel in the version dialog is checked; any other result goes on to the
				// file picker.
				if (dialogResult == DialogResult.Cancel)
				{
					return;
				}
				OpenFileDialog openFileDialog = new OpenFileDialog();
				openFileDialog.Filter = "Excel files (*.xls;*.xlsx)|*.xls;*.xlsx";
				openFileDialog.FilterIndex = 2;
				openFileDialog.RestoreDirectory = true;
				if (openFileDialog.ShowDialog() == DialogResult.OK)
				{
					btn_Import.Enabled = false;
					CommonFunction.addMsg(time_CurrentTime, lab_msg, 1, "正在导入中,请稍后...");
					// Stops the message timer and pumps events so the "importing" text is painted
					// before the blocking Excel read.
					time_CurrentTime.Enabled = false;
					Application.DoEvents();
					// Adds a constant status column so every imported row starts unprinted.
					string selectField = "[物资编码],[品名],[计量单位],[入库日期],[生产日期],[供应商],[物资描述],[打印份数],'未打印' as 状态";
					DataSet dataSet = CommonFunction.ImportFromExcel(selectField, openFileDialog.FileName, "A");
					if (dataSet == null || dataSet.Tables[0].Rows.Count == 0)
					{
						throw new ApplicationException("没有导入记录");
					}
					DataTable dt_import = dataSet.Tables[0];
					// Rejects the sheet if any material code is null or empty.
					if (dt_import.Select("[物资编码] is null").Length > 0 || dt_import.Select("[物资编码]=''").Length > 0)
					{
						throw new Exception("导入失败: [物资编码]为空!");
					}
					// Rejects null or zero copy counts; a value that cannot convert to Int32
					// throws inside Select and is reported by the catch.
					if (dt_import.Select("[打印份数] is null").Length > 0 || dt_import.Select("Convert([打印份数],'System.Int32')=0").Length > 0)
					{
						throw new Exception("导入失败: [打印份数]为空或格式错误!");
					}
					dt_goods = dt_import;
					// Fills rowNo, which grid ordering and print selection both depend on.
					CommonFunction.setRowNo(ref dt_goods, 1, "rowNo");
					radio_btn_NoPrint.Checked = true;
					// Set directly as well as through the radio button, because CheckedChanged
					// does not fire when "未打印" is already checked.
					txt_PrintStatus.Text = "未打印";
					txt_goodsCode.Text = "";
					txt_keyWord_goods.Text = "";
					btn_search_goods_Click(sender, e);
					CommonFunction.addMsg(time_CurrentTime, lab_msg, 0, "导入成功,共导入: " + dg_goods.recordCount + " 条记录.");
				}
			}
			catch (Exception ex)
			{
				CommonFunction.addMsg(time_CurrentTime, lab_msg, 2, ex.Message);
			}
			finally
			{
				btn_Import.Enabled = true;
			}
		}

		private void btn_Print_goods_Click(object sender, EventArgs e)
		{
			PrintLab(1, 2);
		}

		private void btn_againPrint_goods_Click(object sender, EventArgs e)
		{
			PrintLab(2, 2);
		}

		/// <summary>
		/// int_Type 1 accepts only "未打印" rows (first print) and 2 only "已打印" rows (reprint); any
		/// other value accepts none. int_PrintType 1 sends label data as a string, any other value
		/// sends a file; both callers pass 2.
		/// </summary>
		private void PrintLab(int int_Type, int int_PrintType)
		{
			try
			{
				IList<string> ilstStatus = new List<string>();
				string str_printType = "打印";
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
				IList<string> ilstrowNo = new List<string>();
				StringBuilder strRowNo = new StringBuilder();
				// The list starts with "0" so every later rowNo can be added with a leading comma;
				// selecting rows 3 and 7 gives "0,3,7" for the IN filter.
				strRowNo.Append("0");
				bool anySelected = false;
				foreach (DataGridViewRow selectedRow in dg_list.SelectedRows)
				{
					anySelected = true;
					if (ilstStatus.Contains(DBConvert.ToString(selectedRow.Cells["状态"].Value).Trim()))
					{
						ilstrowNo.Add(DBConvert.ToString(selectedRow.Cells["rowNo"].Value));
						strRowNo.Append("," + DBConvert.ToString(selectedRow.Cells["rowNo"].Value));
					}
				}
				// anySelected separates "nothing selected" from "rows selected but none in the
				// right status", which get different messages.
				if (ilstrowNo.Count < 1)
				{
					if (anySelected)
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
				// The prompt shows both the total selected and how many qualify, since rows with
				// the other status are left out silently.
				if (MessageBox.Show("已选中[" + dg_list.SelectedRows.Count + "]条记录, 符合[" + str_printType + "]条件的有[" + ilstrowNo.Count + "]条, 确认要打印吗?", "请确认", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
				{
					return;
				}
				IList<m_condition> conditionList = new List<m_condition>
				{
					new m_condition("rowNo", strRowNo.ToString(), "in")
				};
				// Reads the qualifying rows back from dt_goods itself, not from the grid, so the
				// printer gets every column named in the mapping below.
				m_dbResult selected = objDatatable.GetList(dt_goods, conditionList, dg_goods.orderColumn + ((!dg_goods.isDesc) ? " Asc" : " Desc"));
				DataTable dt_selected = (DataTable)selected.ResultValue;
				if (selected.IsSuccess && dt_selected.Rows.Count > 0)
				{
					frmSelectPrinter frmSelectPrinter = new frmSelectPrinter();
					DialogResult dialogResult = frmSelectPrinter.ShowDialog();
					if (dialogResult == DialogResult.OK)
					{
						// Maps each data column to a placeholder in the "goodsLab" template.
						IList<mm_keyValue> keyValueMapping = new List<mm_keyValue>
						{
							new mm_keyValue("物资编码", "%goodsCode%"),
							new mm_keyValue("品名", "%goodsName%"),
							new mm_keyValue("计量单位", "%unit%"),
							new mm_keyValue("入库日期", "%inDate%"),
							new mm_keyValue("生产日期", "%mDate%"),
							new mm_keyValue("供应商", "%supplier%"),
							new mm_keyValue("物资描述", "%goodsDesc%"),
							new mm_keyValue("打印份数", "%copie%")
						};
						m_dbResult printResult = ((int_PrintType != 1) ? PrintLable.SendFileToPrintLab(dt_selected, keyValueMapping, frmSelectPrinter.str_SelectPrinterName, "goodsLab") : PrintLable.SendStringToPrintLab(dt_selected, keyValueMapping, frmSelectPrinter.str_SelectPrinterName, "goodsLab"));
						// On a print failure the status is left unchanged, so the same rows can be
						// sent again.
						if (!printResult.IsSuccess)
						{
							MessageBox.Show(DBConvert.ToString(printResult.ResultValue), Text);
							return;
						}
						// Marks the printed rows in dt_goods, then re-runs the search with a null
						// sender so the grid reflects the new status under the current filters
						// without a count message.
						DataRow[] drArray = dt_goods.Select("rowNo in (" + strRowNo.ToString() + ")");
						foreach (DataRow dataRow in drArray)
						{
							dataRow["状态"] = "已打印";
						}
						btn_search_goods_Click(null, null);
						CommonFunction.addMsg(time_CurrentTime, lab_msg, 0, "共有[" + dt_selected.Rows.Count + "]条记录打印完成.");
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
		/// Each radio button writes the status filter into the hidden txt_PrintStatus, which the
		/// next search reads.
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

		/// <summary>
		/// Enter runs the search; the sender is the text box, so the count message is added here,
		/// and marking the key handled suppresses its default handling.
		/// </summary>
		private void txt_goodsCode_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r')
			{
				btn_search_goods_Click(sender, e);
				CommonFunction.addMsg(time_CurrentTime, lab_msg, 0, "共查询到: " + dg_goods.recordCount + " 条记录.");
				e.Handled = true;
			}
		}

		private void txt_keyWord_goods_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r')
			{
				btn_search_goods_Click(sender, e);
				CommonFunction.addMsg(time_CurrentTime, lab_msg, 0, "共查询到: " + dg_goods.recordCount + " 条记录.");
				e.Handled = true;
			}
		}

		/// <summary>
		/// Restores the "就绪" message and stops the timer once the Seconds part of the time elapsed
		/// since CommonFunction.DateTime_Remember reaches 5.
		/// </summary>
		private void time_CurrentTime_Tick(object sender, EventArgs e)
		{
			if ((DateTime.Now - CommonFunction.DateTime_Remember).Seconds >= 5)
			{
				Application.DoEvents();
				CommonFunction.addMsg(time_CurrentTime, lab_msg, 0, "就绪");
				time_CurrentTime.Enabled = false;
			}
		}

		private void lab_menu_Click(object sender, EventArgs e)
		{
		}

		private void btn_close_Click(object sender, EventArgs e)
		{
			Close();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Lays out the form. txt_PrintStatus is hidden and starts at "未打印" to match the initially
		/// checked radio button. The message timer ticks every 3000 ms, and the pager strip is
		/// docked at the bottom.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			this.label3 = new System.Windows.Forms.Label();
			this.txt_keyWord_goods = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.txt_goodsCode = new System.Windows.Forms.TextBox();
			this.radio_btn_NoPrint = new System.Windows.Forms.RadioButton();
			this.radio_btn_Print = new System.Windows.Forms.RadioButton();
			this.radio_btn_All = new System.Windows.Forms.RadioButton();
			this.btn_Print_goods = new System.Windows.Forms.Button();
			this.btn_search_goods = new System.Windows.Forms.Button();
			this.dg_list = new System.Windows.Forms.DataGridView();
			this.tool_pager = new System.Windows.Forms.ToolStrip();
			this.tsbtn_last = new System.Windows.Forms.ToolStripButton();
			this.tsbtn_next = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
			this.tslab_page = new System.Windows.Forms.ToolStripLabel();
			this.tstxt_page = new System.Windows.Forms.ToolStripTextBox();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.tsbtn_pre = new System.Windows.Forms.ToolStripButton();
			this.tsbtn_first = new System.Windows.Forms.ToolStripButton();
			this.combo_pageSize = new System.Windows.Forms.ToolStripComboBox();
			this.tslab_recordCount = new System.Windows.Forms.ToolStripLabel();
			this.btn_Import = new System.Windows.Forms.Button();
			this.txt_PrintStatus = new System.Windows.Forms.TextBox();
			this.btn_againPrint_goods = new System.Windows.Forms.Button();
			this.groupBox_Msg = new System.Windows.Forms.GroupBox();
			this.lab_msg = new System.Windows.Forms.Label();
			this.time_CurrentTime = new System.Windows.Forms.Timer(this.components);
			this.panel_top = new System.Windows.Forms.Panel();
			this.btn_close = new System.Windows.Forms.Button();
			this.lab_menu = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)this.dg_list).BeginInit();
			this.tool_pager.SuspendLayout();
			this.groupBox_Msg.SuspendLayout();
			this.panel_top.SuspendLayout();
			base.SuspendLayout();
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(116, 17);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(41, 12);
			this.label3.TabIndex = 55;
			this.label3.Text = "关键字";
			this.txt_keyWord_goods.Location = new System.Drawing.Point(157, 13);
			this.txt_keyWord_goods.MaxLength = 100;
			this.txt_keyWord_goods.Name = "txt_keyWord_goods";
			this.txt_keyWord_goods.Size = new System.Drawing.Size(105, 21);
			this.txt_keyWord_goods.TabIndex = 54;
			this.txt_keyWord_goods.KeyPress += new System.Windows.Forms.KeyPressEventHandler(txt_keyWord_goods_KeyPress);
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(265, 17);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(53, 12);
			this.label2.TabIndex = 53;
			this.label2.Text = "物资编码";
			this.txt_goodsCode.Location = new System.Drawing.Point(318, 13);
			this.txt_goodsCode.MaxLength = 50;
			this.txt_goodsCode.Name = "txt_goodsCode";
			this.txt_goodsCode.Size = new System.Drawing.Size(105, 21);
			this.txt_goodsCode.TabIndex = 52;
			this.txt_goodsCode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(txt_goodsCode_KeyPress);
			this.radio_btn_NoPrint.AutoSize = true;
			this.radio_btn_NoPrint.Checked = true;
			this.radio_btn_NoPrint.Font = new System.Drawing.Font("宋体", 9f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
			this.radio_btn_NoPrint.ForeColor = System.Drawing.Color.Red;
			this.radio_btn_NoPrint.Location = new System.Drawing.Point(428, 15);
			this.radio_btn_NoPrint.Name = "radio_btn_NoPrint";
			this.radio_btn_NoPrint.Size = new System.Drawing.Size(62, 16);
			this.radio_btn_NoPrint.TabIndex = 51;
			this.radio_btn_NoPrint.TabStop = true;
			this.radio_btn_NoPrint.Text = "未打印";
			this.radio_btn_NoPrint.UseVisualStyleBackColor = true;
			this.radio_btn_NoPrint.CheckedChanged += new System.EventHandler(radio_btn_NoPrint_CheckedChanged);
			this.radio_btn_Print.AutoSize = true;
			this.radio_btn_Print.Font = new System.Drawing.Font("宋体", 9f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
			this.radio_btn_Print.ForeColor = System.Drawing.Color.LimeGreen;
			this.radio_btn_Print.Location = new System.Drawing.Point(492, 15);
			this.radio_btn_Print.Name = "radio_btn_Print";
			this.radio_btn_Print.Size = new System.Drawing.Size(62, 16);
			this.radio_btn_Print.TabIndex = 50;
			this.radio_btn_Print.Text = "已打印";
			this.radio_btn_Print.UseVisualStyleBackColor = true;
			this.radio_btn_Print.CheckedChanged += new System.EventHandler(radio_btn_Print_CheckedChanged);
			this.radio_btn_All.AutoSize = true;
			this.radio_btn_All.Font = new System.Drawing.Font("宋体", 9f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
			this.radio_btn_All.ForeColor = System.Drawing.Color.FromArgb(0, 0, 192);
			this.radio_btn_All.Location = new System.Drawing.Point(553, 15);
			this.radio_btn_All.Name = "radio_btn_All";
			this.radio_btn_All.Size = new System.Drawing.Size(49, 16);
			this.radio_btn_All.TabIndex = 49;
			this.radio_btn_All.Text = "全部";
			this.radio_btn_All.UseVisualStyleBackColor = true;
			this.radio_btn_All.CheckedChanged += new System.EventHandler(radio_btn_All_CheckedChanged);
			this.btn_Print_goods.Location = new System.Drawing.Point(748, 10);
			this.btn_Print_goods.Name = "btn_Print_goods";
			this.btn_Print_goods.Size = new System.Drawing.Size(53, 26);
			this.btn_Print_goods.TabIndex = 48;
			this.btn_Print_goods.Text = "打印";
			this.btn_Print_goods.UseVisualStyleBackColor = true;
			this.btn_Print_goods.Click += new System.EventHandler(btn_Print_goods_Click);
			this.btn_search_goods.Location = new System.Drawing.Point(608, 11);
			this.btn_search_goods.Name = "btn_search_goods";
			this.btn_search_goods.Size = new System.Drawing.Size(53, 26);
			this.btn_search_goods.TabIndex = 47;
			this.btn_search_goods.Text = "查询";
			this.btn_search_goods.UseVisualStyleBackColor = true;
			this.btn_search_goods.Click += new System.EventHandler(btn_search_goods_Click);
			this.dg_list.AllowUserToAddRows = false;
			this.dg_list.AllowUserToDeleteRows = false;
			this.dg_list.AllowUserToOrderColumns = true;
			this.dg_list.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.dg_list.BackgroundColor = System.Drawing.Color.White;
			this.dg_list.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			dataGridViewCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle.Font = new System.Drawing.Font("宋体", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
			dataGridViewCellStyle.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.dg_list.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle;
			this.dg_list.ColumnHeadersHeight = 25;
			dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
			dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
			dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
			dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.dg_list.DefaultCellStyle = dataGridViewCellStyle2;
			this.dg_list.Location = new System.Drawing.Point(0, 85);
			this.dg_list.Name = "dg_list";
			this.dg_list.ReadOnly = true;
			this.dg_list.RowTemplate.Height = 23;
			this.dg_list.Size = new System.Drawing.Size(937, 314);
			this.dg_list.TabIndex = 46;
			this.tool_pager.BackColor = System.Drawing.Color.FromArgb(224, 238, 224);
			this.tool_pager.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.tool_pager.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.tool_pager.Items.AddRange(new System.Windows.Forms.ToolStripItem[10]
			{
				this.tsbtn_last,
				this.tsbtn_next,
				this.toolStripSeparator4,
				this.tslab_page,
				this.tstxt_page,
				this.toolStripSeparator3,
				this.tsbtn_pre,
				this.tsbtn_first,
				this.combo_pageSize,
				this.tslab_recordCount
			});
			this.tool_pager.Location = new System.Drawing.Point(0, 403);
			this.tool_pager.Name = "tool_pager";
			this.tool_pager.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
			this.tool_pager.Size = new System.Drawing.Size(937, 30);
			this.tool_pager.TabIndex = 45;
			this.tsbtn_last.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.tsbtn_last.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbtn_last.Image = Express.Properties.Resources.最后一页;
			this.tsbtn_last.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.tsbtn_last.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbtn_last.Name = "tsbtn_last";
			this.tsbtn_last.Size = new System.Drawing.Size(27, 27);
			this.tsbtn_last.Click += new System.EventHandler(tsbtn_last_Click);
			this.tsbtn_next.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.tsbtn_next.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbtn_next.Image = Express.Properties.Resources.下一页;
			this.tsbtn_next.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.tsbtn_next.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbtn_next.Name = "tsbtn_next";
			this.tsbtn_next.Size = new System.Drawing.Size(27, 27);
			this.tsbtn_next.Click += new System.EventHandler(tsbtn_next_Click);
			this.toolStripSeparator4.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.toolStripSeparator4.Name = "toolStripSeparator4";
			this.toolStripSeparator4.Size = new System.Drawing.Size(6, 30);
			this.tslab_page.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.tslab_page.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
			this.tslab_page.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.tslab_page.Name = "tslab_page";
			this.tslab_page.Size = new System.Drawing.Size(17, 27);
			this.tslab_page.Text = "/1";
			this.tstxt_page.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.tstxt_page.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
			this.tstxt_page.Name = "tstxt_page";
			this.tstxt_page.Size = new System.Drawing.Size(25, 30);
			this.tstxt_page.Text = "1";
			this.tstxt_page.KeyPress += new System.Windows.Forms.KeyPressEventHandler(tstxt_page_KeyPress);
			this.toolStripSeparator3.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			this.toolStripSeparator3.Size = new System.Drawing.Size(6, 30);
			this.tsbtn_pre.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.tsbtn_pre.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbtn_pre.Image = Express.Properties.Resources.上一页;
			this.tsbtn_pre.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.tsbtn_pre.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbtn_pre.Name = "tsbtn_pre";
			this.tsbtn_pre.Size = new System.Drawing.Size(27, 27);
			this.tsbtn_pre.Click += new System.EventHandler(tsbtn_pre_Click);
			this.tsbtn_first.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.tsbtn_first.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbtn_first.Image = Express.Properties.Resources.首页;
			this.tsbtn_first.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.tsbtn_first.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbtn_first.Name = "tsbtn_first";
			this.tsbtn_first.Size = new System.Drawing.Size(27, 27);
			this.tsbtn_first.Click += new System.EventHandler(tsbtn_first_Click);
			this.combo_pageSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.combo_pageSize.DropDownWidth = 75;
			this.combo_pageSize.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
			this.combo_pageSize.Name = "combo_pageSize";
			this.combo_pageSize.Size = new System.Drawing.Size(75, 30);
			this.combo_pageSize.SelectedIndexChanged += new System.EventHandler(combo_pageSize_SelectedIndexChanged);
			this.tslab_recordCount.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
			this.tslab_recordCount.Name = "tslab_recordCount";
			this.tslab_recordCount.Size = new System.Drawing.Size(53, 27);
			this.tslab_recordCount.Text = "记录数:0";
			this.btn_Import.ForeColor = System.Drawing.SystemColors.ControlText;
			this.btn_Import.Location = new System.Drawing.Point(679, 10);
			this.btn_Import.Name = "btn_Import";
			this.btn_Import.Size = new System.Drawing.Size(53, 26);
			this.btn_Import.TabIndex = 56;
			this.btn_Import.Text = "导入";
			this.btn_Import.UseVisualStyleBackColor = true;
			this.btn_Import.Click += new System.EventHandler(btn_Import_Click);
			this.txt_PrintStatus.Location = new System.Drawing.Point(738, 3);
			this.txt_PrintStatus.MaxLength = 100;
			this.txt_PrintStatus.Name = "txt_PrintStatus";
			this.txt_PrintStatus.Size = new System.Drawing.Size(50, 21);
			this.txt_PrintStatus.TabIndex = 57;
			this.txt_PrintStatus.Text = "未打印";
			this.txt_PrintStatus.Visible = false;
			this.btn_againPrint_goods.Location = new System.Drawing.Point(817, 10);
			this.btn_againPrint_goods.Name = "btn_againPrint_goods";
			this.btn_againPrint_goods.Size = new System.Drawing.Size(53, 26);
			this.btn_againPrint_goods.TabIndex = 58;
			this.btn_againPrint_goods.Text = "补打";
			this.btn_againPrint_goods.UseVisualStyleBackColor = true;
			this.btn_againPrint_goods.Click += new System.EventHandler(btn_againPrint_goods_Click);
			this.groupBox_Msg.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.groupBox_Msg.Controls.Add(this.lab_msg);
			this.groupBox_Msg.Location = new System.Drawing.Point(3, 39);
			this.groupBox_Msg.Name = "groupBox_Msg";
			this.groupBox_Msg.Size = new System.Drawing.Size(930, 40);
			this.groupBox_Msg.TabIndex = 60;
			this.groupBox_Msg.TabStop = false;
			this.lab_msg.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lab_msg.ForeColor = System.Drawing.Color.Green;
			this.lab_msg.Location = new System.Drawing.Point(3, 17);
			this.lab_msg.Name = "lab_msg";
			this.lab_msg.Size = new System.Drawing.Size(924, 20);
			this.lab_msg.TabIndex = 0;
			this.lab_msg.Text = "就绪";
			this.time_CurrentTime.Interval = 3000;
			this.time_CurrentTime.Tick += new System.EventHandler(time_CurrentTime_Tick);
			this.panel_top.AutoScroll = true;
			this.panel_top.Controls.Add(this.btn_close);
			this.panel_top.Controls.Add(this.label3);
			this.panel_top.Controls.Add(this.btn_search_goods);
			this.panel_top.Controls.Add(this.lab_menu);
			this.panel_top.Controls.Add(this.radio_btn_All);
			this.panel_top.Controls.Add(this.btn_Print_goods);
			this.panel_top.Controls.Add(this.radio_btn_Print);
			this.panel_top.Controls.Add(this.txt_keyWord_goods);
			this.panel_top.Controls.Add(this.radio_btn_NoPrint);
			this.panel_top.Controls.Add(this.txt_PrintStatus);
			this.panel_top.Controls.Add(this.txt_goodsCode);
			this.panel_top.Controls.Add(this.btn_againPrint_goods);
			this.panel_top.Controls.Add(this.label2);
			this.panel_top.Controls.Add(this.btn_Import);
			this.panel_top.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel_top.Location = new System.Drawing.Point(0, 0);
			this.panel_top.Name = "panel_top";
			this.panel_top.Size = new System.Drawing.Size(937, 43);
			this.panel_top.TabIndex = 62;
			this.btn_close.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.btn_close.Location = new System.Drawing.Point(880, 10);
			this.btn_close.Name = "btn_close";
			this.btn_close.Size = new System.Drawing.Size(53, 26);
			this.btn_close.TabIndex = 62;
			this.btn_close.Text = "关闭";
			this.btn_close.UseVisualStyleBackColor = true;
			this.btn_close.Click += new System.EventHandler(btn_close_Click);
			this.lab_menu.AutoSize = true;
			this.lab_menu.Cursor = System.Windows.Forms.Cursors.Hand;
			this.lab_menu.Font = new System.Drawing.Font("微软雅黑", 14.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
			this.lab_menu.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.lab_menu.Location = new System.Drawing.Point(5, 8);
			this.lab_menu.Name = "lab_menu";
			this.lab_menu.Size = new System.Drawing.Size(88, 26);
			this.lab_menu.TabIndex = 61;
			this.lab_menu.Text = "物资标签";
			this.lab_menu.Click += new System.EventHandler(lab_menu_Click);
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.Control;
			base.ClientSize = new System.Drawing.Size(937, 433);
			base.Controls.Add(this.panel_top);
			base.Controls.Add(this.dg_list);
			base.Controls.Add(this.tool_pager);
			base.Controls.Add(this.groupBox_Msg);
			base.MinimumSize = new System.Drawing.Size(850, 460);
			base.Name = "frmPrintLab";
			this.Text = "物资标签打印";
			base.Load += new System.EventHandler(frmPrintLab_Load);
			((System.ComponentModel.ISupportInitialize)this.dg_list).EndInit();
			this.tool_pager.ResumeLayout(false);
			this.tool_pager.PerformLayout();
			this.groupBox_Msg.ResumeLayout(false);
			this.panel_top.ResumeLayout(false);
			this.panel_top.PerformLayout();
			base.ResumeLayout(false);
			base.PerformLayout();
		}
	}
}
