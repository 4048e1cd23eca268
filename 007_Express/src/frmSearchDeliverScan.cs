/*
 * Query screen that lists delivery scan records and pages them in memory. A search, started by the
 * button or by Enter in a text box, builds conditions from the optional date range, keyword,
 * document number, customer name and hidden status text. It loads the full result into dt_deliver
 * through bll_deliver_scan and numbers its rows into orderNumber. SearchData then cuts the current
 * page out of dt_deliver with objDatatable, using the paging state held in dg_deliver, formats the
 * rows and refreshes the pager toolbar. dg_init must run on Load before any search, because it
 * defines the columns, the page size and the delegate that routes paging to SearchData.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using E.Model.common;
using Express.Common;
using E.Common;
using E.BLL;

namespace Express
{
    /// <summary>
    /// 销售发货作业查询
    /// </summary>
    public class frmSearchDeliverScan : BaseForm
    {
        private Label label3;
        private TextBox txt_keyWord;
        private Label label2;
        private TextBox txt_customerName;
        private RadioButton radio_btn_NoPrint;
        private RadioButton radio_btn_Print;
        private RadioButton radio_btn_All;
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
        /// <summary>
        /// Hidden box that carries the status filter; the radio buttons write it and
        /// btn_search_goods_Click reads it, and an empty value adds no status condition.
        /// </summary>
        private TextBox txt_HeadStatus;
        private GroupBox groupBox_Msg;
        private Label lab_msg;
        private Label lab_menu;
        /// <summary>
        /// Runs every 3000 ms once started by CommonFunction.addMsg; its Tick resets lab_msg to 就绪
        /// and stops it.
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
        private TextBox txt_importBatchNo;

        /// <summary>
        /// Owns the timer created in InitializeComponent, so disposing it also disposes the timer.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Container components are released only on an explicit dispose, not from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.label3 = new System.Windows.Forms.Label();
            this.txt_keyWord = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txt_customerName = new System.Windows.Forms.TextBox();
            this.radio_btn_NoPrint = new System.Windows.Forms.RadioButton();
            this.radio_btn_Print = new System.Windows.Forms.RadioButton();
            this.radio_btn_All = new System.Windows.Forms.RadioButton();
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
            this.txt_HeadStatus = new System.Windows.Forms.TextBox();
            this.groupBox_Msg = new System.Windows.Forms.GroupBox();
            this.lab_msg = new System.Windows.Forms.Label();
            this.time_CurrentTime = new System.Windows.Forms.Timer(this.components);
            this.panel_top = new System.Windows.Forms.Panel();
            this.txt_importBatchNo = new System.Windows.Forms.TextBox();
            this.chk_udate = new System.Windows.Forms.CheckBox();
            this.label5 = new System.Windows.Forms.Label();
            this.dtp_end = new System.Windows.Forms.DateTimePicker();
            this.dtp_start = new System.Windows.Forms.DateTimePicker();
            this.label1 = new System.Windows.Forms.Label();
            this.txt_docNo = new System.Windows.Forms.TextBox();
            this.btn_close = new System.Windows.Forms.Button();
            this.lab_menu = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dg_list)).BeginInit();
            this.tool_pager.SuspendLayout();
            this.groupBox_Msg.SuspendLayout();
            this.panel_top.SuspendLayout();
            this.SuspendLayout();
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(275, 39);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(41, 12);
            this.label3.TabIndex = 55;
            this.label3.Text = "关键字";
            // 
            // txt_keyWord
            // 
            this.txt_keyWord.Location = new System.Drawing.Point(320, 35);
            this.txt_keyWord.MaxLength = 100;
            this.txt_keyWord.Name = "txt_keyWord";
            this.txt_keyWord.Size = new System.Drawing.Size(108, 21);
            this.txt_keyWord.TabIndex = 54;
            this.txt_keyWord.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_keyWord_goods_KeyPress);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(230, 63);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 53;
            this.label2.Text = "购货单位";
            // 
            // txt_customerName
            // 
            this.txt_customerName.Location = new System.Drawing.Point(287, 59);
            this.txt_customerName.MaxLength = 50;
            this.txt_customerName.Name = "txt_customerName";
            this.txt_customerName.Size = new System.Drawing.Size(141, 21);
            this.txt_customerName.TabIndex = 52;
            this.txt_customerName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_goodsCode_KeyPress);
            // 
            // radio_btn_NoPrint
            // 
            this.radio_btn_NoPrint.AutoSize = true;
            this.radio_btn_NoPrint.Checked = true;
            this.radio_btn_NoPrint.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.radio_btn_NoPrint.ForeColor = System.Drawing.Color.Red;
            this.radio_btn_NoPrint.Location = new System.Drawing.Point(442, 61);
            this.radio_btn_NoPrint.Name = "radio_btn_NoPrint";
            this.radio_btn_NoPrint.Size = new System.Drawing.Size(62, 16);
            this.radio_btn_NoPrint.TabIndex = 51;
            this.radio_btn_NoPrint.TabStop = true;
            this.radio_btn_NoPrint.Text = "未完成";
            this.radio_btn_NoPrint.UseVisualStyleBackColor = true;
            this.radio_btn_NoPrint.CheckedChanged += new System.EventHandler(this.radio_btn_NoPrint_CheckedChanged);
            // 
            // radio_btn_Print
            // 
            this.radio_btn_Print.AutoSize = true;
            this.radio_btn_Print.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.radio_btn_Print.ForeColor = System.Drawing.Color.LimeGreen;
            this.radio_btn_Print.Location = new System.Drawing.Point(506, 61);
            this.radio_btn_Print.Name = "radio_btn_Print";
            this.radio_btn_Print.Size = new System.Drawing.Size(62, 16);
            this.radio_btn_Print.TabIndex = 50;
            this.radio_btn_Print.Text = "已完成";
            this.radio_btn_Print.UseVisualStyleBackColor = true;
            this.radio_btn_Print.CheckedChanged += new System.EventHandler(this.radio_btn_Print_CheckedChanged);
            // 
            // radio_btn_All
            // 
            this.radio_btn_All.AutoSize = true;
            this.radio_btn_All.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.radio_btn_All.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.radio_btn_All.Location = new System.Drawing.Point(567, 61);
            this.radio_btn_All.Name = "radio_btn_All";
            this.radio_btn_All.Size = new System.Drawing.Size(49, 16);
            this.radio_btn_All.TabIndex = 49;
            this.radio_btn_All.Text = "全部";
            this.radio_btn_All.UseVisualStyleBackColor = true;
            this.radio_btn_All.CheckedChanged += new System.EventHandler(this.radio_btn_All_CheckedChanged);
            // 
            // btn_search_goods
            // 
            this.btn_search_goods.Location = new System.Drawing.Point(441, 34);
            this.btn_search_goods.Name = "btn_search_goods";
            this.btn_search_goods.Size = new System.Drawing.Size(61, 23);
            this.btn_search_goods.TabIndex = 47;
            this.btn_search_goods.Text = "查询";
            this.btn_search_goods.UseVisualStyleBackColor = true;
            this.btn_search_goods.Click += new System.EventHandler(this.btn_search_goods_Click);
            // 
            // dg_list
            // 
            this.dg_list.AllowUserToAddRows = false;
            this.dg_list.AllowUserToDeleteRows = false;
            this.dg_list.AllowUserToOrderColumns = true;
            this.dg_list.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dg_list.BackgroundColor = System.Drawing.Color.White;
            this.dg_list.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dg_list.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dg_list.ColumnHeadersHeight = 25;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dg_list.DefaultCellStyle = dataGridViewCellStyle2;
            this.dg_list.Location = new System.Drawing.Point(0, 131);
            this.dg_list.Name = "dg_list";
            this.dg_list.ReadOnly = true;
            this.dg_list.RowTemplate.Height = 23;
            this.dg_list.Size = new System.Drawing.Size(937, 268);
            this.dg_list.TabIndex = 46;
            // 
            // tool_pager
            // 
            this.tool_pager.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(238)))), ((int)(((byte)(224)))));
            this.tool_pager.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.tool_pager.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tool_pager.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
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
            this.tool_pager.Location = new System.Drawing.Point(0, 403);
            this.tool_pager.Name = "tool_pager";
            this.tool_pager.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.tool_pager.Size = new System.Drawing.Size(937, 30);
            this.tool_pager.TabIndex = 45;
            // 
            // tsbtn_last
            // 
            this.tsbtn_last.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsbtn_last.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtn_last.Image = global::Express.Properties.Resources.最后一页;
            this.tsbtn_last.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbtn_last.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtn_last.Name = "tsbtn_last";
            this.tsbtn_last.Size = new System.Drawing.Size(27, 27);
            this.tsbtn_last.Click += new System.EventHandler(this.tsbtn_last_Click);
            // 
            // tsbtn_next
            // 
            this.tsbtn_next.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsbtn_next.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtn_next.Image = global::Express.Properties.Resources.下一页;
            this.tsbtn_next.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbtn_next.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtn_next.Name = "tsbtn_next";
            this.tsbtn_next.Size = new System.Drawing.Size(27, 27);
            this.tsbtn_next.Click += new System.EventHandler(this.tsbtn_next_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 30);
            // 
            // tslab_page
            // 
            this.tslab_page.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tslab_page.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.tslab_page.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tslab_page.Name = "tslab_page";
            this.tslab_page.Size = new System.Drawing.Size(17, 27);
            this.tslab_page.Text = "/1";
            // 
            // tstxt_page
            // 
            this.tstxt_page.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tstxt_page.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.tstxt_page.Name = "tstxt_page";
            this.tstxt_page.Size = new System.Drawing.Size(25, 30);
            this.tstxt_page.Text = "1";
            this.tstxt_page.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tstxt_page_KeyPress);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 30);
            // 
            // tsbtn_pre
            // 
            this.tsbtn_pre.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsbtn_pre.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtn_pre.Image = global::Express.Properties.Resources.上一页;
            this.tsbtn_pre.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbtn_pre.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtn_pre.Name = "tsbtn_pre";
            this.tsbtn_pre.Size = new System.Drawing.Size(27, 27);
            this.tsbtn_pre.Click += new System.EventHandler(this.tsbtn_pre_Click);
            // 
            // tsbtn_first
            // 
            this.tsbtn_first.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsbtn_first.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtn_first.Image = global::Express.Properties.Resources.首页;
            this.tsbtn_first.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbtn_first.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtn_first.Name = "tsbtn_first";
            this.tsbtn_first.Size = new System.Drawing.Size(27, 27);
            this.tsbtn_first.Click += new System.EventHandler(this.tsbtn_first_Click);
            // 
            // combo_pageSize
            // 
            this.combo_pageSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combo_pageSize.DropDownWidth = 75;
            this.combo_pageSize.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            this.combo_pageSize.Name = "combo_pageSize";
            this.combo_pageSize.Size = new System.Drawing.Size(75, 30);
            this.combo_pageSize.SelectedIndexChanged += new System.EventHandler(this.combo_pageSize_SelectedIndexChanged);
            // 
            // tslab_recordCount
            // 
            this.tslab_recordCount.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.tslab_recordCount.Name = "tslab_recordCount";
            this.tslab_recordCount.Size = new System.Drawing.Size(53, 27);
            this.tslab_recordCount.Text = "记录数:0";
            // 
            // txt_HeadStatus
            // 
            this.txt_HeadStatus.Location = new System.Drawing.Point(622, 59);
            this.txt_HeadStatus.MaxLength = 100;
            this.txt_HeadStatus.Name = "txt_HeadStatus";
            this.txt_HeadStatus.Size = new System.Drawing.Size(50, 21);
            this.txt_HeadStatus.TabIndex = 57;
            this.txt_HeadStatus.Text = "未完成";
            this.txt_HeadStatus.Visible = false;
            // 
            // groupBox_Msg
            // 
            this.groupBox_Msg.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox_Msg.Controls.Add(this.lab_msg);
            this.groupBox_Msg.Location = new System.Drawing.Point(3, 85);
            this.groupBox_Msg.Name = "groupBox_Msg";
            this.groupBox_Msg.Size = new System.Drawing.Size(930, 40);
            this.groupBox_Msg.TabIndex = 60;
            this.groupBox_Msg.TabStop = false;
            // 
            // lab_msg
            // 
            this.lab_msg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lab_msg.ForeColor = System.Drawing.Color.Green;
            this.lab_msg.Location = new System.Drawing.Point(3, 17);
            this.lab_msg.Name = "lab_msg";
            this.lab_msg.Size = new System.Drawing.Size(924, 20);
            this.lab_msg.TabIndex = 0;
            this.lab_msg.Text = "就绪";
            // 
            // time_CurrentTime
            // 
            this.time_CurrentTime.Interval = 3000;
            this.time_CurrentTime.Tick += new System.EventHandler(this.time_CurrentTime_Tick);
            // 
            // panel_top
            // 
            this.panel_top.AutoScroll = true;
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
            this.panel_top.Controls.Add(this.txt_HeadStatus);
            this.panel_top.Controls.Add(this.txt_customerName);
            this.panel_top.Controls.Add(this.label2);
            this.panel_top.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_top.Location = new System.Drawing.Point(0, 0);
            this.panel_top.Name = "panel_top";
            this.panel_top.Size = new System.Drawing.Size(937, 85);
            this.panel_top.TabIndex = 62;
            // 
            // txt_importBatchNo
            // 
            this.txt_importBatchNo.Location = new System.Drawing.Point(638, 3);
            this.txt_importBatchNo.MaxLength = 100;
            this.txt_importBatchNo.Name = "txt_importBatchNo";
            this.txt_importBatchNo.Size = new System.Drawing.Size(200, 21);
            this.txt_importBatchNo.TabIndex = 70;
            this.txt_importBatchNo.Visible = false;
            // 
            // chk_udate
            // 
            this.chk_udate.AutoSize = true;
            this.chk_udate.Location = new System.Drawing.Point(10, 37);
            this.chk_udate.Name = "chk_udate";
            this.chk_udate.Size = new System.Drawing.Size(72, 16);
            this.chk_udate.TabIndex = 69;
            this.chk_udate.Text = "订单日期";
            this.chk_udate.UseVisualStyleBackColor = true;
            this.chk_udate.CheckedChanged += new System.EventHandler(this.chk_udate_CheckedChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(172, 39);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(11, 12);
            this.label5.TabIndex = 68;
            this.label5.Text = "-";
            // 
            // dtp_end
            // 
            this.dtp_end.CustomFormat = "yyyy-MM-dd";
            this.dtp_end.Enabled = false;
            this.dtp_end.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtp_end.Location = new System.Drawing.Point(186, 35);
            this.dtp_end.Name = "dtp_end";
            this.dtp_end.Size = new System.Drawing.Size(86, 21);
            this.dtp_end.TabIndex = 67;
            // 
            // dtp_start
            // 
            this.dtp_start.CustomFormat = "yyyy-MM-dd";
            this.dtp_start.Enabled = false;
            this.dtp_start.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtp_start.Location = new System.Drawing.Point(83, 35);
            this.dtp_start.Name = "dtp_start";
            this.dtp_start.Size = new System.Drawing.Size(86, 21);
            this.dtp_start.TabIndex = 65;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(28, 63);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 64;
            this.label1.Text = "单据编号";
            // 
            // txt_docNo
            // 
            this.txt_docNo.Location = new System.Drawing.Point(83, 59);
            this.txt_docNo.MaxLength = 100;
            this.txt_docNo.Name = "txt_docNo";
            this.txt_docNo.Size = new System.Drawing.Size(141, 21);
            this.txt_docNo.TabIndex = 63;
            this.txt_docNo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_docNo_KeyPress);
            // 
            // btn_close
            // 
            this.btn_close.Location = new System.Drawing.Point(508, 34);
            this.btn_close.Name = "btn_close";
            this.btn_close.Size = new System.Drawing.Size(61, 23);
            this.btn_close.TabIndex = 62;
            this.btn_close.Text = "关闭";
            this.btn_close.UseVisualStyleBackColor = true;
            this.btn_close.Click += new System.EventHandler(this.btn_close_Click);
            // 
            // lab_menu
            // 
            this.lab_menu.AutoSize = true;
            this.lab_menu.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lab_menu.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lab_menu.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lab_menu.Location = new System.Drawing.Point(5, 4);
            this.lab_menu.Name = "lab_menu";
            this.lab_menu.Size = new System.Drawing.Size(126, 26);
            this.lab_menu.TabIndex = 61;
            this.lab_menu.Text = "发货作业记录";
            // 
            // frmSearchDeliverScan
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(937, 433);
            this.Controls.Add(this.panel_top);
            this.Controls.Add(this.dg_list);
            this.Controls.Add(this.tool_pager);
            this.Controls.Add(this.groupBox_Msg);
            this.MinimumSize = new System.Drawing.Size(850, 460);
            this.Name = "frmSearchDeliverScan";
            this.Text = "发货作业记录";
            this.Load += new System.EventHandler(this.frmSearchDeliverScan_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dg_list)).EndInit();
            this.tool_pager.ResumeLayout(false);
            this.tool_pager.PerformLayout();
            this.groupBox_Msg.ResumeLayout(false);
            this.panel_top.ResumeLayout(false);
            this.panel_top.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        #region 字段属性
        /// <summary>
        /// Business object that returns the complete delivery scan DataTable for a list of
        /// conditions.
        /// </summary>
        public E.BLL.bll_deliver_scan objBll_deliver_scan = new bll_deliver_scan();

        /// <summary>
        /// Shared grid definition and paging state (pageIndex, pageSize, pageCount, recordCount,
        /// sort column and extra conditions) that every pager handler and SearchData read and
        /// change.
        /// </summary>
        public m_dataList dg_deliver = new m_dataList();
        /// <summary>
        /// Whole result of the last query; paging works over this table in memory instead of
        /// querying again, and it starts empty, so SearchData shows nothing before the first
        /// search.
        /// </summary>
        public DataTable dt_deliver = new DataTable();
        /// <summary>
        /// Helper that filters, sorts and slices dt_deliver into one page.
        /// </summary>
        public m_pageInforByDataTable objDatatable = new m_pageInforByDataTable();

        #endregion

        #region 构造函数
        public frmSearchDeliverScan()
        {
            // Only builds the controls; columns and paging are set up in the Load handler.
            InitializeComponent();
        }
        #endregion

        #region 自定义方法

        /// <summary>
        /// 表格设置初始化
        /// </summary>
        private void dg_init()
        {
            // Both the grid columns and the column list are cleared so that calling dg_init again
            // does not duplicate columns.
            dg_list.Columns.Clear();
            dg_deliver.ilstColumns.Clear();
            // These key columns are registered with different flags from the labelled display
            // columns below; SearchData reads groupHead and totalScan1BalanceQty by name, so
            // renaming them breaks the row formatting.
            dg_deliver.AddLabelColumn("importBatchNo", "importBatchNo", 70, false, false);
            dg_deliver.AddLabelColumn("groupHead", "groupHead", 70, false, false);
            dg_deliver.AddLabelColumn("importDate", "importDate", 70, false, false);
            dg_deliver.AddLabelColumn("importGuid", "importGuid", 70, false, false);
            dg_deliver.AddLabelColumn("headId", "headId", 70, false, false);
            dg_deliver.AddLabelColumn("id", "id", 70, false, false);
            dg_deliver.AddLabelColumn("审核标志", "passName", 60, true, true, true, "", System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft);
            dg_deliver.AddLabelColumn("日期", "udate", 75, true, true, true, "", System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft);
            dg_deliver.AddLabelColumn("单据编号", "docNo", 70, true, true, true, "", System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft);
            dg_deliver.AddLabelColumn("购货单位代码", "customerCode", 95, true, true, true, "", System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft);
            dg_deliver.AddLabelColumn("购货单位", "customerName", 110, true, true, true, "", System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft);
            dg_deliver.AddLabelColumn("产品代码", "goodsCode", 110, true, true, true, "", System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft);
            dg_deliver.AddLabelColumn("产品名称", "goodsName", 230, true, true, true, "", System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft);
            dg_deliver.AddLabelColumn("单位", "unit", 50, true, true, true, "", System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft);
            dg_deliver.AddLabelColumn("规格型号", "udesc", 80, true, true, true, "", System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft);
            dg_deliver.AddLabelColumn("实发数量", "totalQty", 60, true, true, true, "", System.Windows.Forms.DataGridViewContentAlignment.MiddleRight);
            dg_deliver.AddLabelColumn("检测总数", "totalScan1Qty", 60, true, true, true, "", System.Windows.Forms.DataGridViewContentAlignment.MiddleRight);
            dg_deliver.AddLabelColumn("差异数", "totalScan1BalanceQty", 60, true, true, true, "", System.Windows.Forms.DataGridViewContentAlignment.MiddleRight);
            dg_deliver.AddLabelColumn("备注", "uremark", 100, true, true, true, "", System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft);
            dg_deliver.AddLabelColumn("orderNumber", "orderNumber", 70, false, false);
            // Lets dg_deliver call back into SearchData when it needs the grid redrawn.
            dg_deliver.ObjDelegate = new AdvDelegate.InvokeMethod(SearchData);
            // Sorts ascending on orderNumber, the row number assigned after each query, so pages
            // keep the order in which the table was loaded.
            dg_deliver.orderColumn = "orderNumber";
            dg_deliver.isDesc = false;
            combo_pageSize.Items.Clear();
            combo_pageSize.Items.AddRange(dg_deliver.pageSizeItems);
            // Moving from no selection to index 0 raises combo_pageSize_SelectedIndexChanged,
            // which already calls SearchData before any query has run.
            combo_pageSize.SelectedIndex = 0;
            dg_deliver.pageSize = DBConvert.ToInt32(combo_pageSize.Text);

            m_dgvPara objDgvMode = new m_dgvPara();
            objDgvMode.displayRowNo = true;
            // Column-header sorting is turned off so that ordering comes only from
            // dg_deliver.orderColumn across all pages.
            objDgvMode.dgvColumnSort = false;
            InitDataGridView(dg_list, dg_deliver, objDgvMode);
        }
        /// <summary>
        /// Renders the current page of dt_deliver. It is called by the search, by every pager
        /// button, by the page box, by a page-size change and through dg_deliver.ObjDelegate.
        /// </summary>
        public void SearchData()
        {
            try
            {
                if (dg_deliver.ilstMoreConditon == null)//单据为空,这一步的原因是该方法被系统的SearchData调用.
                {
                    return;
                }
                // An empty result resets the count and unbinds the grid, and still updates the
                // pager so the toolbar shows zero records.
                if (dt_deliver.Rows.Count < 1)
                {
                    dg_deliver.recordCount = 0;
                    dg_list.DataSource = null;
                    UpdatePagerInfor();
                    return;
                }

                // recordCount here is the value stored by the previous render; it is refreshed
                // from objRst below. The page index is then clamped, e.g. pageIndex 5 with
                // pageCount 3 becomes 3, and a pageCount of 0 gives 0, which the next line raises
                // to 1.
                dg_deliver.pageCount = dg_deliver.getPagesCount(dg_deliver.recordCount, dg_deliver.pageSize);
                if (dg_deliver.pageIndex > dg_deliver.pageCount) dg_deliver.pageIndex = dg_deliver.pageCount;
                if (dg_deliver.pageIndex < 1) dg_deliver.pageIndex = 1;
                // Applies the extra conditions set by the search to the in-memory table and
                // returns one page; RowCount becomes recordCount and ResultValue is bound to the
                // grid.
                m_dbResult objRst = objDatatable.GetListForPage(dt_deliver, dg_deliver.ilstMoreConditon, dg_deliver.pageIndex, dg_deliver.pageSize, dg_deliver.orderColumn, dg_deliver.isDesc);

                if (objRst.IsSuccess)
                {
                    dg_deliver.recordCount = DBConvert.ToInt32(objRst.RowCount);

                    dg_list.DataSource = objRst.ResultValue;
                }
                else
                {
                    dg_deliver.recordCount = 0;
                    dg_list.DataSource = null;
                }

                if (dg_list.Rows.Count > 0)
                {
                    // Header-level fields to blank on rows whose groupHead is "0", so that
                    // document, date and customer show only on rows flagged as group heads.
                    string strCol = "passName;docNo;udate;customerCode;customerName";
                    string[] strColList = strCol.Split(';');
                    foreach (DataGridViewRow row in dg_list.Rows)
                    {
                        if (DBConvert.ToString(row.Cells["groupHead"].Value).Trim() == "0")
                        {
                            foreach (string strName in strColList)
                            {
                                row.Cells[strName].Value = "";
                            }
                        }
                        // Any non-zero difference, e.g. -2, is drawn red and bold; a difference of
                        // 0 is drawn green and regular.
                        if (DBConvert.ToDecimal(row.Cells["totalScan1BalanceQty"].Value) != 0)
                        {
                            row.Cells["totalScan1BalanceQty"].Style.ForeColor = Color.Red;
                            row.Cells["totalScan1BalanceQty"].Style.Font = new Font("Arial", 8, FontStyle.Bold);
                        }
                        else
                        {
                            row.Cells["totalScan1BalanceQty"].Style.ForeColor = Color.Green;
                            row.Cells["totalScan1BalanceQty"].Style.Font = new Font("Arial", 8, FontStyle.Regular);
                        }
                    }
                }
                // The pager is refreshed after every completed render; an exception skips it and
                // goes to the message box instead of lab_msg.
                UpdatePagerInfor();
            }
            catch (Exception er)
            {
                MessageBox.Show(er.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 页码键盘输入事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tstxt_page_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Every key is swallowed first; only digits and backspace (8) are let through below,
            // and Enter (13) jumps to the typed page.
            e.Handled = true;
            if (e.KeyChar == 13)
            {
                dg_deliver.pageIndex = DBConvert.ToInt32(tstxt_page.Text);
                // Clamps the typed page, e.g. 0 becomes 1 and 9 with pageCount 4 becomes 4, then
                // writes the corrected value back into the box.
                if (dg_deliver.pageIndex <= 0) dg_deliver.pageIndex = 1;
                if (dg_deliver.pageIndex > dg_deliver.pageCount) dg_deliver.pageIndex = dg_deliver.pageCount;
                tstxt_page.Text = dg_deliver.pageIndex.ToString();
                SearchData();
            }
            if ((e.KeyChar >= '0' && e.KeyChar <= '9') || e.KeyChar == 8)
            {
                e.Handled = false;
            }
        }

        private void tsbtn_first_Click(object sender, EventArgs e)
        {
            dg_deliver.pageIndex = 1;
            tstxt_page.Text = dg_deliver.pageIndex.ToString();
            SearchData();
        }

        private void tsbtn_pre_Click(object sender, EventArgs e)
        {
            // Stays on page 1 instead of going to 0; UpdatePagerInfor also disables this button
            // there.
            if (dg_deliver.pageIndex != 1) dg_deliver.pageIndex--;
            tstxt_page.Text = dg_deliver.pageIndex.ToString();
            SearchData();
        }

        private void tsbtn_next_Click(object sender, EventArgs e)
        {
            // Stops at pageCount; the next and last buttons are disabled at that bound as well.
            if (dg_deliver.pageIndex != dg_deliver.pageCount) dg_deliver.pageIndex++;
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
        /// 更新工具条界面信息
        /// </summary>
        private void UpdatePagerInfor()
        {
            // All four buttons are enabled first and then disabled by bounds, e.g. pageIndex 1
            // with pageCount 1 disables all four.
            tsbtn_next.Enabled = true;
            tsbtn_last.Enabled = true;
            tsbtn_first.Enabled = true;
            tsbtn_pre.Enabled = true;

            if (dg_deliver.pageIndex <= 1)
            {
                tsbtn_first.Enabled = false;
                tsbtn_pre.Enabled = false;
            }

            // pageCount is recomputed from the recordCount just set by SearchData, so the bounds
            // check and labels match the rendered result.
            dg_deliver.pageCount = dg_deliver.getPagesCount(dg_deliver.recordCount, dg_deliver.pageSize);
            if (dg_deliver.pageIndex >= dg_deliver.pageCount)
            {
                tsbtn_next.Enabled = false;
                tsbtn_last.Enabled = false;
            }
            // The page box shows 0 rather than 1 when there are no records.
            tstxt_page.Text = dg_deliver.recordCount == 0 ? "0" : dg_deliver.pageIndex.ToString();
            tslab_page.Text = dg_deliver.GetPageCountText(dg_deliver.recordCount);
            tslab_recordCount.Text = dg_deliver.GetRecordCountText(dg_deliver.recordCount);
        }

        /// <summary>
        /// 更改页大小事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void combo_pageSize_SelectedIndexChanged(object sender, EventArgs e)
        {
            dg_deliver.pageSize = DBConvert.ToInt32(combo_pageSize.Text);
            // A page size below 1 falls back to the first listed size, and the view returns to
            // page 1 because the old index may be past the new last page.
            if (dg_deliver.pageSize < 1) dg_deliver.pageSize = DBConvert.ToInt32(combo_pageSize.Items[0]);
            dg_deliver.pageIndex = 1;
            SearchData();
        }

        #endregion

        #region 事件方法
        /// <summary>
        /// 窗口加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmSearchDeliverScan_Load(object sender, EventArgs e)
        {
            // Only prepares the grid; nothing is queried until the user searches.
            dg_init();
        }
        /// <summary>
        /// 查询单据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_search_goods_Click(object sender, EventArgs e)
        {
            try
            {
                IList<m_conditionByForm> objDbParams = new List<m_conditionByForm>();

                if (this.chk_udate.Checked)
                {
                    // The date range applies only when the checkbox is ticked and is inclusive at
                    // both ends, comparing udate with the pickers' yyyy-MM-dd text.
                    objDbParams.Add(new m_conditionByForm("isnull(udate,'')", dtp_start.Text, dtp_start, ">="));
                    objDbParams.Add(new m_conditionByForm("isnull(udate,'')", dtp_end.Text, dtp_end, "<="));
                }
                  
                    // The keyword is tested against the concatenation of document number, goods
                    // code, goods name, customer code and customer name, so one term can hit any
                    // of these fields.
                    objDbParams.Add(new m_conditionByForm("isnull(docNo,'')+isnull(goodsCode,'')+isnull(goodsName,'')+isnull(customerCode,'')+isnull(customerName,'')", txt_keyWord.Text, txt_keyWord));
                    objDbParams.Add(new m_conditionByForm("isnull(docNo,'')", txt_docNo.Text, txt_docNo));
                    objDbParams.Add(new m_conditionByForm("isnull(customerName,'')", txt_customerName.Text, txt_customerName));

                    // The status condition is added only when the text is non-empty, which is the
                    // case for every radio button except 全部.
                    if (txt_HeadStatus.Text.Trim() != "")
                    {
                        objDbParams.Add(new m_conditionByForm("headStatus", txt_HeadStatus.Text, txt_HeadStatus, "="));
                    }
                

                IList<m_condition> objCondition = CommonFunction.GetConditionByForm(objDbParams);
                dt_deliver = objBll_deliver_scan.GetDataTable(objCondition, "");
                // Numbers the loaded rows from 1 into orderNumber, the column SearchData sorts on.
                CommonFunction.setRowNo(ref dt_deliver, 1, "orderNumber");
                IList<m_conditionByForm> objDbParams2 = new List<m_conditionByForm>();
                // This condition is not sent to the database; SearchData applies it in memory
                // through GetListForPage on every page.
                objDbParams2.Add(new m_conditionByForm("isnull(importBatchNo,'')", E.Common.CommonEnum.SpecialSymbol, null, "<>"));
                dg_deliver.ilstMoreConditon = BaseForm.GetConditionByForm(objDbParams2);
                // A new result always starts at page 1.
                dg_deliver.pageIndex = 1;
                SearchData();
                // The count message is posted here only for the search button; the Enter handlers
                // pass their text box as sender and post the message themselves.
                if (sender != null)
                {
                    if (sender is Button)
                    {
                        if (((Button)sender).Name == this.btn_search_goods.Name)
                        {
                            CommonFunction.addMsg(time_CurrentTime, lab_msg, 0, "共查询到: " + dg_deliver.recordCount.ToString() + " 条记录.");
                        }
                    }
                }
            }
            catch (Exception er)
            {
                // Failures are shown in lab_msg with level 2 instead of a message box.
                CommonFunction.addMsg(time_CurrentTime, lab_msg, 2, "查询失败:" + er.Message);
            }
        }
        /// <summary>
        /// Each radio button writes the status text that the next search reads from txt_HeadStatus;
        /// changing it does not re-run the query.
        /// </summary>
        private void radio_btn_NoPrint_CheckedChanged(object sender, EventArgs e)
        {
            this.txt_HeadStatus.Text = "未完成";
        }

        private void radio_btn_Print_CheckedChanged(object sender, EventArgs e)
        {
            this.txt_HeadStatus.Text = "已扫描检测";
        }

        private void radio_btn_All_CheckedChanged(object sender, EventArgs e)
        {
            this.txt_HeadStatus.Text = "";
        }

        /// <summary>
        /// Enter runs the search with this text box as sender, posts the record count and marks the
        /// key handled.
        /// </summary>
        private void txt_goodsCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                btn_search_goods_Click(sender, e);
                CommonFunction.addMsg(time_CurrentTime, lab_msg, 0, "共查询到: " + dg_deliver.recordCount.ToString() + " 条记录.");
                e.Handled = true;
            }
        }

        private void txt_keyWord_goods_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                btn_search_goods_Click(sender, e);
                CommonFunction.addMsg(time_CurrentTime, lab_msg, 0, "共查询到: " + dg_deliver.recordCount.ToString() + " 条记录.");
                e.Handled = true;
            }
        }

        private void time_CurrentTime_Tick(object sender, EventArgs e)
        {
            // Returns while fewer than 5 seconds have passed since
            // CommonFunction.DateTime_Remember; with the 3000 ms interval this is checked every 3
            // seconds.
            if ((DateTime.Now - CommonFunction.DateTime_Remember).Seconds < 5)//距上次消息不足5秒则不处理
            {
                return;
            }
            Application.DoEvents();
           CommonFunction.addMsg(time_CurrentTime, lab_msg, 0, "就绪");
           // Stops the timer after resetting the label, so it runs again only when the next
           // message starts it.
           time_CurrentTime.Enabled = false;
        }

        private void btn_close_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void chk_udate_CheckedChanged(object sender, EventArgs e)
        {
            // The date pickers are editable only while the date filter is on, matching the
            // condition built in btn_search_goods_Click.
            dtp_start.Enabled = this.chk_udate.Checked;
            dtp_end.Enabled = this.chk_udate.Checked;
        }

        private void txt_docNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Same Enter behaviour as the other search boxes.
            if (e.KeyChar == 13)
            {
                btn_search_goods_Click(sender, e);
                CommonFunction.addMsg(time_CurrentTime, lab_msg, 0, "共查询到: " + dg_deliver.recordCount.ToString() + " 条记录.");
                e.Handled = true;
            }
        }
        #endregion
    }
}
