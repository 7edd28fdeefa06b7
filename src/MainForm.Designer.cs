namespace 药品资质备案信息采集
{
    partial class MainForm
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.label1 = new System.Windows.Forms.Label();
            this.btnEnter = new System.Windows.Forms.Button();
            this.btnExport = new System.Windows.Forms.Button();
            this.btnExit = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.rdoAlteration = new System.Windows.Forms.RadioButton();
            this.rdoPrice = new System.Windows.Forms.RadioButton();
            this.rdoRecord = new System.Windows.Forms.RadioButton();
            this.label3 = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(16, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(289, 19);
            this.label1.TabIndex = 0;
            this.label1.Text = "选择药品资质备案信息采集表格";
            // 
            // btnEnter
            // 
            this.btnEnter.Location = new System.Drawing.Point(400, 50);
            this.btnEnter.Name = "btnEnter";
            this.btnEnter.Size = new System.Drawing.Size(90, 28);
            this.btnEnter.TabIndex = 3;
            this.btnEnter.Text = "录入";
            this.btnEnter.UseVisualStyleBackColor = true;
            this.btnEnter.Click += new System.EventHandler(this.btnEnter_Click);
            // 
            // btnExport
            // 
            this.btnExport.Location = new System.Drawing.Point(400, 86);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(90, 28);
            this.btnExport.TabIndex = 4;
            this.btnExport.Text = "全部导出";
            this.btnExport.UseVisualStyleBackColor = true;
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // btnExit
            // 
            this.btnExit.Location = new System.Drawing.Point(400, 122);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(90, 28);
            this.btnExit.TabIndex = 5;
            this.btnExit.Text = "退 出";
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.Window;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.rdoAlteration);
            this.panel1.Controls.Add(this.rdoPrice);
            this.panel1.Controls.Add(this.rdoRecord);
            this.panel1.Location = new System.Drawing.Point(13, 50);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(332, 365);
            this.panel1.TabIndex = 12;
            // 
            // rdoAlteration
            // 
            this.rdoAlteration.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rdoAlteration.Image = global::药品资质备案信息采集.Properties.Resources.UtilityText;
            this.rdoAlteration.Location = new System.Drawing.Point(15, 258);
            this.rdoAlteration.Name = "rdoAlteration";
            this.rdoAlteration.Size = new System.Drawing.Size(300, 90);
            this.rdoAlteration.TabIndex = 8;
            this.rdoAlteration.TabStop = true;
            this.rdoAlteration.Text = "《北京市基本医疗保险、工伤保险和生育保险药品备案信息变更申报表》";
            this.rdoAlteration.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rdoAlteration.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.rdoAlteration.UseVisualStyleBackColor = true;
            // 
            // rdoPrice
            // 
            this.rdoPrice.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rdoPrice.Image = global::药品资质备案信息采集.Properties.Resources.UtilityText;
            this.rdoPrice.Location = new System.Drawing.Point(15, 136);
            this.rdoPrice.Name = "rdoPrice";
            this.rdoPrice.Size = new System.Drawing.Size(300, 90);
            this.rdoPrice.TabIndex = 7;
            this.rdoPrice.TabStop = true;
            this.rdoPrice.Text = "《北京市基本医疗保险、工伤保险和生育保险价格管理药品备案表》";
            this.rdoPrice.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rdoPrice.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.rdoPrice.UseVisualStyleBackColor = true;
            // 
            // rdoRecord
            // 
            this.rdoRecord.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rdoRecord.Image = global::药品资质备案信息采集.Properties.Resources.UtilityText;
            this.rdoRecord.Location = new System.Drawing.Point(15, 14);
            this.rdoRecord.Name = "rdoRecord";
            this.rdoRecord.Size = new System.Drawing.Size(300, 90);
            this.rdoRecord.TabIndex = 6;
            this.rdoRecord.TabStop = true;
            this.rdoRecord.Text = "《北京市基本医疗保险、工伤保险和生育保险药品备案表》";
            this.rdoRecord.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rdoRecord.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.rdoRecord.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("宋体", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.ForeColor = System.Drawing.Color.DarkCyan;
            this.label3.Location = new System.Drawing.Point(354, 162);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(180, 253);
            this.label3.TabIndex = 6;
            this.label3.Text = "说明：\r\n1、新申报备案的药品需填写《北京市基本医疗保险、工伤保险和生育保险药品备案表》。\r\n2、申报医保价格备案管理的复合药和中药软胶囊需填写《北京市基本医疗保险、工伤保险和生育保险价格管理药品备案表》。\r\n3、已备案药品经相关部门批准，名称或剂型发生变化的，需填写《北京市基本医疗保险、工伤保险和生育保险药品备案信息变更申报表》。";
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(540, 419);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.btnExport);
            this.Controls.Add(this.btnEnter);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "药品资质备案信息采集软件V2.0";
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnEnter;
        private System.Windows.Forms.Button btnExport;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.RadioButton rdoAlteration;
        private System.Windows.Forms.RadioButton rdoPrice;
        private System.Windows.Forms.RadioButton rdoRecord;
        private System.Windows.Forms.Label label3;
    }
}
