namespace MimeNia
{
    partial class Form_inputExcel
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.button1 = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.panel_listview = new System.Windows.Forms.Panel();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.panel_kdgsCombobox = new System.Windows.Forms.Panel();
            this.button_fabu = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.checkBox_tradeno = new System.Windows.Forms.CheckBox();
            this.label_kddh = new System.Windows.Forms.Label();
            this.label_kdgs = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.button_jiexi = new System.Windows.Forms.Button();
            this.comboBox_kdgs = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.linkLabel_excelEg = new System.Windows.Forms.LinkLabel();
            this.label2 = new System.Windows.Forms.Label();
            this.button2 = new System.Windows.Forms.Button();
            this.userControl_zffs1 = new MimeNia.UserControl_zffs();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(116, 10);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(95, 23);
            this.button1.TabIndex = 0;
            this.button1.Text = "选择&Excel...";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.panel_listview);
            this.groupBox2.Location = new System.Drawing.Point(12, 182);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(718, 219);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "第2步、数据预览";
            // 
            // panel_listview
            // 
            this.panel_listview.AutoScroll = true;
            this.panel_listview.Location = new System.Drawing.Point(6, 20);
            this.panel_listview.Name = "panel_listview";
            this.panel_listview.Size = new System.Drawing.Size(706, 193);
            this.panel_listview.TabIndex = 2;
            this.panel_listview.Scroll += new System.Windows.Forms.ScrollEventHandler(this.panel_listview_Scroll);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.panel_kdgsCombobox);
            this.groupBox3.Location = new System.Drawing.Point(12, 443);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(718, 96);
            this.groupBox3.TabIndex = 2;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "第3步、对应快递公司选择";
            // 
            // panel_kdgsCombobox
            // 
            this.panel_kdgsCombobox.AutoScroll = true;
            this.panel_kdgsCombobox.Location = new System.Drawing.Point(6, 23);
            this.panel_kdgsCombobox.Name = "panel_kdgsCombobox";
            this.panel_kdgsCombobox.Size = new System.Drawing.Size(706, 66);
            this.panel_kdgsCombobox.TabIndex = 2;
            this.panel_kdgsCombobox.Scroll += new System.Windows.Forms.ScrollEventHandler(this.panel_kdgsCombobox_Scroll);
            // 
            // button_fabu
            // 
            this.button_fabu.Enabled = false;
            this.button_fabu.Location = new System.Drawing.Point(12, 594);
            this.button_fabu.Name = "button_fabu";
            this.button_fabu.Size = new System.Drawing.Size(80, 23);
            this.button_fabu.TabIndex = 2;
            this.button_fabu.Text = "一键发布(&F)";
            this.button_fabu.UseVisualStyleBackColor = true;
            this.button_fabu.Click += new System.EventHandler(this.button_fabu_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.panel3);
            this.groupBox1.Controls.Add(this.checkBox_tradeno);
            this.groupBox1.Controls.Add(this.label_kddh);
            this.groupBox1.Controls.Add(this.label_kdgs);
            this.groupBox1.Controls.Add(this.panel2);
            this.groupBox1.Controls.Add(this.panel1);
            this.groupBox1.Location = new System.Drawing.Point(12, 16);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(718, 154);
            this.groupBox1.TabIndex = 4;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "第1步、标题选择";
            // 
            // panel3
            // 
            this.panel3.AutoScroll = true;
            this.panel3.Location = new System.Drawing.Point(114, 112);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(598, 36);
            this.panel3.TabIndex = 4;
            this.panel3.Visible = false;
            // 
            // checkBox_tradeno
            // 
            this.checkBox_tradeno.AutoSize = true;
            this.checkBox_tradeno.Location = new System.Drawing.Point(18, 113);
            this.checkBox_tradeno.Name = "checkBox_tradeno";
            this.checkBox_tradeno.Size = new System.Drawing.Size(96, 16);
            this.checkBox_tradeno.TabIndex = 6;
            this.checkBox_tradeno.Text = "附带订单编号";
            this.checkBox_tradeno.UseVisualStyleBackColor = true;
            this.checkBox_tradeno.Visible = false;
            this.checkBox_tradeno.CheckedChanged += new System.EventHandler(this.checkBox_tradeno_CheckedChanged);
            // 
            // label_kddh
            // 
            this.label_kddh.AutoSize = true;
            this.label_kddh.Location = new System.Drawing.Point(23, 69);
            this.label_kddh.Name = "label_kddh";
            this.label_kddh.Size = new System.Drawing.Size(89, 12);
            this.label_kddh.TabIndex = 3;
            this.label_kddh.Text = "快递单号所在列";
            this.label_kddh.Visible = false;
            // 
            // label_kdgs
            // 
            this.label_kdgs.AutoSize = true;
            this.label_kdgs.Location = new System.Drawing.Point(23, 26);
            this.label_kdgs.Name = "label_kdgs";
            this.label_kdgs.Size = new System.Drawing.Size(89, 12);
            this.label_kdgs.TabIndex = 2;
            this.label_kdgs.Text = "快递公司所在列";
            this.label_kdgs.Visible = false;
            // 
            // panel2
            // 
            this.panel2.AutoScroll = true;
            this.panel2.Location = new System.Drawing.Point(114, 68);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(598, 36);
            this.panel2.TabIndex = 1;
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.Location = new System.Drawing.Point(114, 25);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(598, 36);
            this.panel1.TabIndex = 0;
            // 
            // button_jiexi
            // 
            this.button_jiexi.Enabled = false;
            this.button_jiexi.Location = new System.Drawing.Point(116, 175);
            this.button_jiexi.Name = "button_jiexi";
            this.button_jiexi.Size = new System.Drawing.Size(75, 23);
            this.button_jiexi.TabIndex = 1;
            this.button_jiexi.Text = "解析(&J)";
            this.button_jiexi.UseVisualStyleBackColor = true;
            this.button_jiexi.Click += new System.EventHandler(this.button_jiexi_Click);
            // 
            // comboBox_kdgs
            // 
            this.comboBox_kdgs.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_kdgs.FormattingEnabled = true;
            this.comboBox_kdgs.Location = new System.Drawing.Point(262, 595);
            this.comboBox_kdgs.Name = "comboBox_kdgs";
            this.comboBox_kdgs.Size = new System.Drawing.Size(121, 20);
            this.comboBox_kdgs.TabIndex = 5;
            this.comboBox_kdgs.Visible = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 556);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 6;
            this.label1.Text = "支付方式";
            // 
            // linkLabel_excelEg
            // 
            this.linkLabel_excelEg.AutoSize = true;
            this.linkLabel_excelEg.Location = new System.Drawing.Point(231, 15);
            this.linkLabel_excelEg.Name = "linkLabel_excelEg";
            this.linkLabel_excelEg.Size = new System.Drawing.Size(71, 12);
            this.linkLabel_excelEg.TabIndex = 8;
            this.linkLabel_excelEg.TabStop = true;
            this.linkLabel_excelEg.Text = "模板样例(&M)";
            this.linkLabel_excelEg.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_excelEg_LinkClicked);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.Gray;
            this.label2.Location = new System.Drawing.Point(12, 408);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(545, 12);
            this.label2.TabIndex = 9;
            this.label2.Text = "提示：若最终发布成功的单号数量，比上面的少，说明单号有重复，在发布过程中被系统自动去重了。";
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(107, 594);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(60, 23);
            this.button2.TabIndex = 10;
            this.button2.Text = "关闭(&X)";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // userControl_zffs1
            // 
            this.userControl_zffs1.Location = new System.Drawing.Point(79, 551);
            this.userControl_zffs1.Name = "userControl_zffs1";
            this.userControl_zffs1.shoufeijinbi = 0;
            this.userControl_zffs1.Size = new System.Drawing.Size(575, 23);
            this.userControl_zffs1.TabIndex = 7;
            this.userControl_zffs1.todayjinbi = 0;
            // 
            // Form_inputExcel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(742, 631);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.linkLabel_excelEg);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.button_jiexi);
            this.Controls.Add(this.userControl_zffs1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.comboBox_kdgs);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.button_fabu);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_inputExcel";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "导入excel";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form_inputExcel_FormClosing);
            this.Load += new System.EventHandler(this.Form_inputExcel_Load);
            this.groupBox2.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Button button_fabu;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button button_jiexi;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label_kddh;
        private System.Windows.Forms.Label label_kdgs;
        private System.Windows.Forms.Panel panel_listview;
        private System.Windows.Forms.Panel panel_kdgsCombobox;
        private System.Windows.Forms.ComboBox comboBox_kdgs;
        private System.Windows.Forms.Label label1;
        private UserControl_zffs userControl_zffs1;
        private System.Windows.Forms.LinkLabel linkLabel_excelEg;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.CheckBox checkBox_tradeno;
    }
}
