namespace MimeNia
{
    partial class UserControl_zffs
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
            this.radioButton_shoufei = new System.Windows.Forms.RadioButton();
            this.radioButton_today = new System.Windows.Forms.RadioButton();
            this.label_jinbi = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // radioButton_shoufei
            // 
            this.radioButton_shoufei.AutoSize = true;
            this.radioButton_shoufei.Checked = true;
            this.radioButton_shoufei.Location = new System.Drawing.Point(3, 3);
            this.radioButton_shoufei.Name = "radioButton_shoufei";
            this.radioButton_shoufei.Size = new System.Drawing.Size(71, 16);
            this.radioButton_shoufei.TabIndex = 0;
            this.radioButton_shoufei.TabStop = true;
            this.radioButton_shoufei.Text = "收费金币";
            this.radioButton_shoufei.UseVisualStyleBackColor = true;
            // 
            // radioButton_today
            // 
            this.radioButton_today.AutoSize = true;
            this.radioButton_today.Location = new System.Drawing.Point(90, 3);
            this.radioButton_today.Name = "radioButton_today";
            this.radioButton_today.Size = new System.Drawing.Size(71, 16);
            this.radioButton_today.TabIndex = 1;
            this.radioButton_today.Text = "今日金币";
            this.radioButton_today.UseVisualStyleBackColor = true;
            // 
            // label_jinbi
            // 
            this.label_jinbi.AutoSize = true;
            this.label_jinbi.ForeColor = System.Drawing.Color.Gray;
            this.label_jinbi.Location = new System.Drawing.Point(180, 5);
            this.label_jinbi.Name = "label_jinbi";
            this.label_jinbi.Size = new System.Drawing.Size(0, 12);
            this.label_jinbi.TabIndex = 2;
            // 
            // UserControl_zffs
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label_jinbi);
            this.Controls.Add(this.radioButton_today);
            this.Controls.Add(this.radioButton_shoufei);
            this.Name = "UserControl_zffs";
            this.Size = new System.Drawing.Size(575, 23);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.RadioButton radioButton_shoufei;
        private System.Windows.Forms.RadioButton radioButton_today;
        private System.Windows.Forms.Label label_jinbi;
    }
}
