namespace ZaldeNor._01
{
    partial class COMportform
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
            comboBoxPorts = new System.Windows.Forms.ComboBox();
            label1 = new System.Windows.Forms.Label();
            btn_SaveCOM = new System.Windows.Forms.Button();
            SuspendLayout();
            // 
            // comboBoxPorts
            // 
            comboBoxPorts.FormattingEnabled = true;
            comboBoxPorts.Location = new System.Drawing.Point(270, 140);
            comboBoxPorts.Name = "comboBoxPorts";
            comboBoxPorts.Size = new System.Drawing.Size(242, 40);
            comboBoxPorts.TabIndex = 0;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(65, 143);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(171, 32);
            label1.TabIndex = 1;
            label1.Text = "Выбрать порт:";
            // 
            // btn_SaveCOM
            // 
            btn_SaveCOM.Location = new System.Drawing.Point(540, 285);
            btn_SaveCOM.Name = "btn_SaveCOM";
            btn_SaveCOM.Size = new System.Drawing.Size(200, 60);
            btn_SaveCOM.TabIndex = 2;
            btn_SaveCOM.Text = "Сохранить";
            btn_SaveCOM.UseVisualStyleBackColor = true;
            btn_SaveCOM.Click += new System.EventHandler(btn_SaveCOM_Click);
            // 
            // COMportform
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(13F, 32F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(800, 394);
            Controls.Add(btn_SaveCOM);
            Controls.Add(label1);
            Controls.Add(comboBoxPorts);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "COMportform";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "COM порт";
            Load += new System.EventHandler(COMport_Load);
            ResumeLayout(false);
            PerformLayout();
        }

        private System.Windows.Forms.ComboBox comboBoxPorts;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btn_SaveCOM;
    }
}
