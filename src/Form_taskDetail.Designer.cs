namespace MimeNia
{
    partial class Form_taskDetail
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_taskDetail));
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.comboBox_fanye = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.button_shangyiye = new System.Windows.Forms.Button();
            this.button_xiayiye = new System.Windows.Forms.Button();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.详细物流信息XToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.复制选中单号CToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem_wwlReQuery = new System.Windows.Forms.ToolStripMenuItem();
            this.无物流ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.全部AToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.导出到ExcelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.label2 = new System.Windows.Forms.Label();
            this.comboBox_sort = new System.Windows.Forms.ComboBox();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.button_outToExcel = new System.Windows.Forms.Button();
            this.button_shuaxin = new System.Windows.Forms.Button();
            this.pictureBox_help_ycj = new System.Windows.Forms.PictureBox();
            this.label_shixiao_tip = new System.Windows.Forms.Label();
            this.tabControl1.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_help_ycj)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Controls.Add(this.tabPage5);
            this.tabControl1.Controls.Add(this.tabPage6);
            this.tabControl1.DrawMode = System.Windows.Forms.TabDrawMode.OwnerDrawFixed;
            this.tabControl1.ItemSize = new System.Drawing.Size(100, 24);
            this.tabControl1.Location = new System.Drawing.Point(12, 12);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(739, 327);
            this.tabControl1.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.tabControl1.TabIndex = 0;
            this.tabControl1.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.tabControl1_DrawItem);
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // tabPage1
            // 
            this.tabPage1.Location = new System.Drawing.Point(4, 28);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(731, 295);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "全部{0}";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // tabPage2
            // 
            this.tabPage2.Location = new System.Drawing.Point(4, 28);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(731, 295);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "运输中{0}";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // tabPage3
            // 
            this.tabPage3.Location = new System.Drawing.Point(4, 28);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(731, 295);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "已签收{0}";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // tabPage4
            // 
            this.tabPage4.Location = new System.Drawing.Point(4, 28);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Size = new System.Drawing.Size(731, 295);
            this.tabPage4.TabIndex = 3;
            this.tabPage4.Text = "代收{0}";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // tabPage5
            // 
            this.tabPage5.Location = new System.Drawing.Point(4, 28);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Size = new System.Drawing.Size(731, 295);
            this.tabPage5.TabIndex = 4;
            this.tabPage5.Text = "无物流{0}";
            this.tabPage5.UseVisualStyleBackColor = true;
            // 
            // tabPage6
            // 
            this.tabPage6.Location = new System.Drawing.Point(4, 28);
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.Size = new System.Drawing.Size(731, 295);
            this.tabPage6.TabIndex = 5;
            this.tabPage6.Text = "异常件{0}";
            this.tabPage6.UseVisualStyleBackColor = true;
            // 
            // comboBox_fanye
            // 
            this.comboBox_fanye.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.comboBox_fanye.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_fanye.FormattingEnabled = true;
            this.comboBox_fanye.Location = new System.Drawing.Point(49, 350);
            this.comboBox_fanye.Name = "comboBox_fanye";
            this.comboBox_fanye.Size = new System.Drawing.Size(36, 20);
            this.comboBox_fanye.TabIndex = 6;
            this.comboBox_fanye.SelectedIndexChanged += new System.EventHandler(this.comboBox_fanye_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(13, 354);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(29, 12);
            this.label1.TabIndex = 5;
            this.label1.Text = "翻页";
            // 
            // button_shangyiye
            // 
            this.button_shangyiye.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button_shangyiye.Location = new System.Drawing.Point(114, 350);
            this.button_shangyiye.Name = "button_shangyiye";
            this.button_shangyiye.Size = new System.Drawing.Size(70, 20);
            this.button_shangyiye.TabIndex = 8;
            this.button_shangyiye.Text = "上一页(&S)";
            this.button_shangyiye.UseVisualStyleBackColor = true;
            this.button_shangyiye.Click += new System.EventHandler(this.button_shangyiye_Click);
            // 
            // button_xiayiye
            // 
            this.button_xiayiye.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button_xiayiye.Location = new System.Drawing.Point(195, 350);
            this.button_xiayiye.Name = "button_xiayiye";
            this.button_xiayiye.Size = new System.Drawing.Size(70, 20);
            this.button_xiayiye.TabIndex = 7;
            this.button_xiayiye.Text = "下一页(&X)";
            this.button_xiayiye.UseVisualStyleBackColor = true;
            this.button_xiayiye.Click += new System.EventHandler(this.button_xiayiye_Click);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.详细物流信息XToolStripMenuItem,
            this.复制选中单号CToolStripMenuItem,
            this.toolStripMenuItem1,
            this.toolStripMenuItem_wwlReQuery,
            this.导出到ExcelToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(174, 98);
            // 
            // 详细物流信息XToolStripMenuItem
            // 
            this.详细物流信息XToolStripMenuItem.Name = "详细物流信息XToolStripMenuItem";
            this.详细物流信息XToolStripMenuItem.Size = new System.Drawing.Size(173, 22);
            this.详细物流信息XToolStripMenuItem.Text = "详细物流信息(&X)...";
            this.详细物流信息XToolStripMenuItem.Click += new System.EventHandler(this.详细物流信息XToolStripMenuItem_Click);
            // 
            // 复制选中单号CToolStripMenuItem
            // 
            this.复制选中单号CToolStripMenuItem.Name = "复制选中单号CToolStripMenuItem";
            this.复制选中单号CToolStripMenuItem.Size = new System.Drawing.Size(173, 22);
            this.复制选中单号CToolStripMenuItem.Text = "复制选中单号(&C)";
            this.复制选中单号CToolStripMenuItem.Click += new System.EventHandler(this.复制选中单号CToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(170, 6);
            // 
            // toolStripMenuItem_wwlReQuery
            // 
            this.toolStripMenuItem_wwlReQuery.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.无物流ToolStripMenuItem,
            this.全部AToolStripMenuItem});
            this.toolStripMenuItem_wwlReQuery.Name = "toolStripMenuItem_wwlReQuery";
            this.toolStripMenuItem_wwlReQuery.Size = new System.Drawing.Size(173, 22);
            this.toolStripMenuItem_wwlReQuery.Text = "直接重查";
            // 
            // 无物流ToolStripMenuItem
            // 
            this.无物流ToolStripMenuItem.Name = "无物流ToolStripMenuItem";
            this.无物流ToolStripMenuItem.Size = new System.Drawing.Size(132, 22);
            this.无物流ToolStripMenuItem.Text = "无物流(&W)";
            this.无物流ToolStripMenuItem.Click += new System.EventHandler(this.无物流ToolStripMenuItem_Click);
            // 
            // 全部AToolStripMenuItem
            // 
            this.全部AToolStripMenuItem.Name = "全部AToolStripMenuItem";
            this.全部AToolStripMenuItem.Size = new System.Drawing.Size(132, 22);
            this.全部AToolStripMenuItem.Text = "全部(&A)";
            this.全部AToolStripMenuItem.Click += new System.EventHandler(this.全部AToolStripMenuItem_Click);
            // 
            // 导出到ExcelToolStripMenuItem
            // 
            this.导出到ExcelToolStripMenuItem.Name = "导出到ExcelToolStripMenuItem";
            this.导出到ExcelToolStripMenuItem.Size = new System.Drawing.Size(173, 22);
            this.导出到ExcelToolStripMenuItem.Text = "导出到&Excel...";
            this.导出到ExcelToolStripMenuItem.Click += new System.EventHandler(this.导出到ExcelToolStripMenuItem_Click);
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(383, 354);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 10;
            this.label2.Text = "排序规则";
            // 
            // comboBox_sort
            // 
            this.comboBox_sort.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.comboBox_sort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_sort.FormattingEnabled = true;
            this.comboBox_sort.Items.AddRange(new object[] {
            "默认",
            "条数从小到大",
            "条数从大到小",
            "发出至今从小到大",
            "发出至今从大到小",
            "时效从小到大",
            "时效从大到小",
            "最新至今从小到大",
            "最新至今从大到小"});
            this.comboBox_sort.Location = new System.Drawing.Point(440, 350);
            this.comboBox_sort.Name = "comboBox_sort";
            this.comboBox_sort.Size = new System.Drawing.Size(100, 20);
            this.comboBox_sort.TabIndex = 11;
            this.comboBox_sort.SelectedIndexChanged += new System.EventHandler(this.comboBox_sort_SelectedIndexChanged);
            // 
            // imageList1
            // 
            this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.imageList1.ImageSize = new System.Drawing.Size(1, 20);
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // button_outToExcel
            // 
            this.button_outToExcel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button_outToExcel.Location = new System.Drawing.Point(671, 349);
            this.button_outToExcel.Name = "button_outToExcel";
            this.button_outToExcel.Size = new System.Drawing.Size(75, 23);
            this.button_outToExcel.TabIndex = 12;
            this.button_outToExcel.Text = "导出&Excel";
            this.button_outToExcel.UseVisualStyleBackColor = true;
            this.button_outToExcel.Click += new System.EventHandler(this.button_outToExcel_Click);
            // 
            // button_shuaxin
            // 
            this.button_shuaxin.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_shuaxin.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_shuaxin.Location = new System.Drawing.Point(671, 14);
            this.button_shuaxin.Name = "button_shuaxin";
            this.button_shuaxin.Size = new System.Drawing.Size(75, 23);
            this.button_shuaxin.TabIndex = 13;
            this.button_shuaxin.Text = "刷新(&R)";
            this.button_shuaxin.UseVisualStyleBackColor = true;
            this.button_shuaxin.Click += new System.EventHandler(this.button_shuaxin_Click);
            // 
            // pictureBox_help_ycj
            // 
            this.pictureBox_help_ycj.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox_help_ycj.Image")));
            this.pictureBox_help_ycj.Location = new System.Drawing.Point(590, 19);
            this.pictureBox_help_ycj.Name = "pictureBox_help_ycj";
            this.pictureBox_help_ycj.Size = new System.Drawing.Size(16, 16);
            this.pictureBox_help_ycj.TabIndex = 0;
            this.pictureBox_help_ycj.TabStop = false;
            // 
            // label_shixiao_tip
            // 
            this.label_shixiao_tip.AutoSize = true;
            this.label_shixiao_tip.ForeColor = System.Drawing.Color.Green;
            this.label_shixiao_tip.Location = new System.Drawing.Point(633, 20);
            this.label_shixiao_tip.Name = "label_shixiao_tip";
            this.label_shixiao_tip.Size = new System.Drawing.Size(23, 12);
            this.label_shixiao_tip.TabIndex = 14;
            this.label_shixiao_tip.Text = "...";
            // 
            // Form_taskDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(763, 382);
            this.Controls.Add(this.button_shuaxin);
            this.Controls.Add(this.label_shixiao_tip);
            this.Controls.Add(this.pictureBox_help_ycj);
            this.Controls.Add(this.button_outToExcel);
            this.Controls.Add(this.comboBox_sort);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.button_shangyiye);
            this.Controls.Add(this.button_xiayiye);
            this.Controls.Add(this.comboBox_fanye);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.tabControl1);
            this.Name = "Form_taskDetail";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "任务{0}详情（{1}）";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.Form_taskDetail_Load);
            this.tabControl1.ResumeLayout(false);
            this.contextMenuStrip1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_help_ycj)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.TabPage tabPage5;
        private System.Windows.Forms.TabPage tabPage6;
        private System.Windows.Forms.ComboBox comboBox_fanye;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button button_shangyiye;
        private System.Windows.Forms.Button button_xiayiye;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem 详细物流信息XToolStripMenuItem;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox comboBox_sort;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.Button button_outToExcel;
        private System.Windows.Forms.Button button_shuaxin;
        private System.Windows.Forms.ToolStripMenuItem 复制选中单号CToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem 导出到ExcelToolStripMenuItem;
        private System.Windows.Forms.PictureBox pictureBox_help_ycj;
        private System.Windows.Forms.Label label_shixiao_tip;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_wwlReQuery;
        private System.Windows.Forms.ToolStripMenuItem 无物流ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 全部AToolStripMenuItem;
    }
}
