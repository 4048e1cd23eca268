namespace Express
{
    partial class frmBoxLab
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.label3 = new System.Windows.Forms.Label();
            this.txt_keyWord = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txt_boxNo = new System.Windows.Forms.TextBox();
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
            ((System.ComponentModel.ISupportInitialize)(this.dg_list)).BeginInit();
            this.tool_pager.SuspendLayout();
            this.groupBox_Msg.SuspendLayout();
            this.panel_top.SuspendLayout();
            this.SuspendLayout();
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(116, 17);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(41, 12);
            this.label3.TabIndex = 55;
            this.label3.Text = "关键字";
            // 
            // txt_keyWord
            // 
            this.txt_keyWord.Location = new System.Drawing.Point(157, 13);
            this.txt_keyWord.MaxLength = 100;
            this.txt_keyWord.Name = "txt_keyWord";
            this.txt_keyWord.Size = new System.Drawing.Size(105, 21);
            this.txt_keyWord.TabIndex = 54;
            this.txt_keyWord.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_keyWord_goods_KeyPress);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(265, 17);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 53;
            this.label2.Text = "包装箱号";
            // 
            // txt_boxNo
            // 
            this.txt_boxNo.Location = new System.Drawing.Point(318, 13);
            this.txt_boxNo.MaxLength = 50;
            this.txt_boxNo.Name = "txt_boxNo";
            this.txt_boxNo.Size = new System.Drawing.Size(105, 21);
            this.txt_boxNo.TabIndex = 52;
            this.txt_boxNo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_goodsCode_KeyPress);
            // 
            // radio_btn_NoPrint
            // 
            this.radio_btn_NoPrint.AutoSize = true;
            this.radio_btn_NoPrint.Checked = true;
            this.radio_btn_NoPrint.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.radio_btn_NoPrint.ForeColor = System.Drawing.Color.Red;
            this.radio_btn_NoPrint.Location = new System.Drawing.Point(428, 15);
            this.radio_btn_NoPrint.Name = "radio_btn_NoPrint";
            this.radio_btn_NoPrint.Size = new System.Drawing.Size(62, 16);
            this.radio_btn_NoPrint.TabIndex = 51;
            this.radio_btn_NoPrint.TabStop = true;
            this.radio_btn_NoPrint.Text = "未打印";
            this.radio_btn_NoPrint.UseVisualStyleBackColor = true;
            this.radio_btn_NoPrint.CheckedChanged += new System.EventHandler(this.radio_btn_NoPrint_CheckedChanged);
            // 
            // radio_btn_Print
            // 
            this.radio_btn_Print.AutoSize = true;
            this.radio_btn_Print.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.radio_btn_Print.ForeColor = System.Drawing.Color.LimeGreen;
            this.radio_btn_Print.Location = new System.Drawing.Point(492, 15);
            this.radio_btn_Print.Name = "radio_btn_Print";
            this.radio_btn_Print.Size = new System.Drawing.Size(62, 16);
            this.radio_btn_Print.TabIndex = 50;
            this.radio_btn_Print.Text = "已打印";
            this.radio_btn_Print.UseVisualStyleBackColor = true;
            this.radio_btn_Print.CheckedChanged += new System.EventHandler(this.radio_btn_Print_CheckedChanged);
            // 
            // radio_btn_All
            // 
            this.radio_btn_All.AutoSize = true;
            this.radio_btn_All.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.radio_btn_All.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.radio_btn_All.Location = new System.Drawing.Point(553, 15);
            this.radio_btn_All.Name = "radio_btn_All";
            this.radio_btn_All.Size = new System.Drawing.Size(49, 16);
            this.radio_btn_All.TabIndex = 49;
            this.radio_btn_All.Text = "全部";
            this.radio_btn_All.UseVisualStyleBackColor = true;
            this.radio_btn_All.CheckedChanged += new System.EventHandler(this.radio_btn_All_CheckedChanged);
            // 
            // btn_Print_goods
            // 
            this.btn_Print_goods.Location = new System.Drawing.Point(751, 10);
            this.btn_Print_goods.Name = "btn_Print_goods";
            this.btn_Print_goods.Size = new System.Drawing.Size(53, 26);
            this.btn_Print_goods.TabIndex = 48;
            this.btn_Print_goods.Text = "打印";
            this.btn_Print_goods.UseVisualStyleBackColor = true;
            this.btn_Print_goods.Click += new System.EventHandler(this.btn_Print_goods_Click);
            // 
            // btn_search_goods
            // 
            this.btn_search_goods.Location = new System.Drawing.Point(608, 10);
            this.btn_search_goods.Name = "btn_search_goods";
            this.btn_search_goods.Size = new System.Drawing.Size(53, 26);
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
            this.dg_list.Location = new System.Drawing.Point(0, 85);
            this.dg_list.Name = "dg_list";
            this.dg_list.ReadOnly = true;
            this.dg_list.RowTemplate.Height = 23;
            this.dg_list.Size = new System.Drawing.Size(937, 314);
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
            // btn_Import
            // 
            this.btn_Import.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_Import.Location = new System.Drawing.Point(682, 10);
            this.btn_Import.Name = "btn_Import";
            this.btn_Import.Size = new System.Drawing.Size(53, 26);
            this.btn_Import.TabIndex = 56;
            this.btn_Import.Text = "导入";
            this.btn_Import.UseVisualStyleBackColor = true;
            this.btn_Import.Click += new System.EventHandler(this.btn_Import_Click);
            // 
            // txt_PrintStatus
            // 
            this.txt_PrintStatus.Location = new System.Drawing.Point(738, 3);
            this.txt_PrintStatus.MaxLength = 100;
            this.txt_PrintStatus.Name = "txt_PrintStatus";
            this.txt_PrintStatus.Size = new System.Drawing.Size(50, 21);
            this.txt_PrintStatus.TabIndex = 57;
            this.txt_PrintStatus.Text = "未打印";
            this.txt_PrintStatus.Visible = false;
            // 
            // btn_againPrint_goods
            // 
            this.btn_againPrint_goods.Location = new System.Drawing.Point(818, 10);
            this.btn_againPrint_goods.Name = "btn_againPrint_goods";
            this.btn_againPrint_goods.Size = new System.Drawing.Size(53, 26);
            this.btn_againPrint_goods.TabIndex = 58;
            this.btn_againPrint_goods.Text = "补打";
            this.btn_againPrint_goods.UseVisualStyleBackColor = true;
            this.btn_againPrint_goods.Click += new System.EventHandler(this.btn_againPrint_goods_Click);
            // 
            // groupBox_Msg
            // 
            this.groupBox_Msg.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox_Msg.Controls.Add(this.lab_msg);
            this.groupBox_Msg.Location = new System.Drawing.Point(3, 39);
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
            this.panel_top.Controls.Add(this.btn_close);
            this.panel_top.Controls.Add(this.label3);
            this.panel_top.Controls.Add(this.btn_search_goods);
            this.panel_top.Controls.Add(this.lab_menu);
            this.panel_top.Controls.Add(this.radio_btn_All);
            this.panel_top.Controls.Add(this.btn_Print_goods);
            this.panel_top.Controls.Add(this.radio_btn_Print);
            this.panel_top.Controls.Add(this.txt_keyWord);
            this.panel_top.Controls.Add(this.radio_btn_NoPrint);
            this.panel_top.Controls.Add(this.txt_PrintStatus);
            this.panel_top.Controls.Add(this.txt_boxNo);
            this.panel_top.Controls.Add(this.btn_againPrint_goods);
            this.panel_top.Controls.Add(this.label2);
            this.panel_top.Controls.Add(this.btn_Import);
            this.panel_top.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_top.Location = new System.Drawing.Point(0, 0);
            this.panel_top.Name = "panel_top";
            this.panel_top.Size = new System.Drawing.Size(937, 43);
            this.panel_top.TabIndex = 62;
            // 
            // btn_close
            // 
            this.btn_close.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn_close.Location = new System.Drawing.Point(880, 10);
            this.btn_close.Name = "btn_close";
            this.btn_close.Size = new System.Drawing.Size(53, 26);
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
            this.lab_menu.Location = new System.Drawing.Point(5, 8);
            this.lab_menu.Name = "lab_menu";
            this.lab_menu.Size = new System.Drawing.Size(107, 26);
            this.lab_menu.TabIndex = 61;
            this.lab_menu.Text = "包装箱标签";
            this.lab_menu.Click += new System.EventHandler(this.lab_menu_Click);
            // 
            // frmBoxLab
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(937, 433);
            this.Controls.Add(this.panel_top);
            this.Controls.Add(this.dg_list);
            this.Controls.Add(this.tool_pager);
            this.Controls.Add(this.groupBox_Msg);
            this.MinimumSize = new System.Drawing.Size(850, 460);
            this.Name = "frmBoxLab";
            this.Text = "包装箱标签打印";
            this.Load += new System.EventHandler(this.frmBoxLab_Load);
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
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txt_keyWord;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txt_boxNo;
        private System.Windows.Forms.RadioButton radio_btn_NoPrint;
        private System.Windows.Forms.RadioButton radio_btn_Print;
        private System.Windows.Forms.RadioButton radio_btn_All;
        private System.Windows.Forms.Button btn_Print_goods;
        private System.Windows.Forms.Button btn_search_goods;
        private System.Windows.Forms.DataGridView dg_list;
        private System.Windows.Forms.ToolStrip tool_pager;
        private System.Windows.Forms.ToolStripButton tsbtn_last;
        private System.Windows.Forms.ToolStripButton tsbtn_next;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripLabel tslab_page;
        private System.Windows.Forms.ToolStripTextBox tstxt_page;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton tsbtn_pre;
        private System.Windows.Forms.ToolStripButton tsbtn_first;
        private System.Windows.Forms.ToolStripComboBox combo_pageSize;
        private System.Windows.Forms.ToolStripLabel tslab_recordCount;
        private System.Windows.Forms.Button btn_Import;
        private System.Windows.Forms.TextBox txt_PrintStatus;
        private System.Windows.Forms.Button btn_againPrint_goods;
        private System.Windows.Forms.GroupBox groupBox_Msg;
        private System.Windows.Forms.Label lab_msg;
        private System.Windows.Forms.Label lab_menu;
        private System.Windows.Forms.Timer time_CurrentTime;
        private System.Windows.Forms.Panel panel_top;
        private System.Windows.Forms.Button btn_close;
    }
}
