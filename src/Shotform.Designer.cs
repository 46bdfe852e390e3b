namespace ZaldeNor._01
{
    partial class Shotform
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
            label1 = new System.Windows.Forms.Label();
            label2 = new System.Windows.Forms.Label();
            textBoxP = new System.Windows.Forms.TextBox();
            textBoxT = new System.Windows.Forms.TextBox();
            SuspendLayout();
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(60, 60);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(122, 32);
            label1.TabIndex = 0;
            label1.Text = "Давление";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(60, 140);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(160, 32);
            label2.TabIndex = 1;
            label2.Text = "Температура";
            // 
            // textBoxP
            // 
            textBoxP.Location = new System.Drawing.Point(280, 57);
            textBoxP.Name = "textBoxP";
            textBoxP.ReadOnly = true;
            textBoxP.Size = new System.Drawing.Size(240, 39);
            textBoxP.TabIndex = 2;
            // 
            // textBoxT
            // 
            textBoxT.Location = new System.Drawing.Point(280, 137);
            textBoxT.Name = "textBoxT";
            textBoxT.ReadOnly = true;
            textBoxT.Size = new System.Drawing.Size(240, 39);
            textBoxT.TabIndex = 3;
            // 
            // Shotform
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(13F, 32F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(600, 240);
            Controls.Add(textBoxT);
            Controls.Add(textBoxP);
            Controls.Add(label2);
            Controls.Add(label1);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "Shotform";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "Тестовые замеры";
            Load += new System.EventHandler(Shotform_Load);
            ResumeLayout(false);
            PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox textBoxP;
        private System.Windows.Forms.TextBox textBoxT;
    }
}
