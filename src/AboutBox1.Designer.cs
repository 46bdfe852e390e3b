namespace ZaldeNor._01
{
    partial class AboutBox1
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
            labelProductName = new System.Windows.Forms.Label();
            labelVersion = new System.Windows.Forms.Label();
            btn_OK = new System.Windows.Forms.Button();
            SuspendLayout();
            // 
            // labelProductName
            // 
            labelProductName.AutoSize = true;
            labelProductName.Location = new System.Drawing.Point(60, 60);
            labelProductName.Name = "labelProductName";
            labelProductName.Size = new System.Drawing.Size(200, 32);
            labelProductName.TabIndex = 0;
            // 
            // labelVersion
            // 
            labelVersion.AutoSize = true;
            labelVersion.Location = new System.Drawing.Point(60, 120);
            labelVersion.Name = "labelVersion";
            labelVersion.Size = new System.Drawing.Size(200, 32);
            labelVersion.TabIndex = 1;
            labelVersion.Text = "Версия";
            // 
            // btn_OK
            // 
            btn_OK.Location = new System.Drawing.Point(440, 200);
            btn_OK.Name = "btn_OK";
            btn_OK.Size = new System.Drawing.Size(200, 60);
            btn_OK.TabIndex = 2;
            btn_OK.Text = "OK";
            btn_OK.UseVisualStyleBackColor = true;
            btn_OK.Click += new System.EventHandler(btn_OK_Click);
            // 
            // AboutBox1
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(13F, 32F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(680, 290);
            Controls.Add(btn_OK);
            Controls.Add(labelVersion);
            Controls.Add(labelProductName);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "AboutBox1";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "О программе";
            Load += new System.EventHandler(AboutBox1_Load);
            ResumeLayout(false);
            PerformLayout();
        }

        private System.Windows.Forms.Label labelProductName;
        private System.Windows.Forms.Label labelVersion;
        private System.Windows.Forms.Button btn_OK;
    }
}
