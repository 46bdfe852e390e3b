namespace ZaldeNor._01
{
    partial class Waitform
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
            SuspendLayout();
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(60, 70);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(420, 32);
            label1.TabIndex = 0;
            label1.Text = "Подождите, идёт загрузка данных...";
            // 
            // Waitform
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(13F, 32F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(640, 180);
            ControlBox = false;
            Controls.Add(label1);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "Waitform";
            ShowInTaskbar = false;
            Text = "Загрузка";
            Load += new System.EventHandler(Waitform_Load);
            ResumeLayout(false);
            PerformLayout();
        }

        private System.Windows.Forms.Label label1;
    }
}
