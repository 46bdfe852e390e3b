namespace ZaldeNor._01
{
    partial class StartTimeSetform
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
            dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
            dateTimePicker2 = new System.Windows.Forms.DateTimePicker();
            btn_SetSave = new System.Windows.Forms.Button();
            label1 = new System.Windows.Forms.Label();
            label2 = new System.Windows.Forms.Label();
            SuspendLayout();
            // 
            // dateTimePicker1
            // 
            dateTimePicker1.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            dateTimePicker1.Location = new System.Drawing.Point(124, 155);
            dateTimePicker1.Name = "dateTimePicker1";
            dateTimePicker1.ShowUpDown = true;
            dateTimePicker1.Size = new System.Drawing.Size(211, 39);
            dateTimePicker1.TabIndex = 0;
            // 
            // dateTimePicker2
            // 
            dateTimePicker2.CustomFormat = "HH:mm";
            dateTimePicker2.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            dateTimePicker2.Location = new System.Drawing.Point(460, 155);
            dateTimePicker2.Name = "dateTimePicker2";
            dateTimePicker2.ShowUpDown = true;
            dateTimePicker2.Size = new System.Drawing.Size(159, 39);
            dateTimePicker2.TabIndex = 1;
            // 
            // btn_SetSave
            // 
            btn_SetSave.Location = new System.Drawing.Point(524, 277);
            btn_SetSave.Name = "btn_SetSave";
            btn_SetSave.Size = new System.Drawing.Size(200, 60);
            btn_SetSave.TabIndex = 2;
            btn_SetSave.Text = "Сохранить";
            btn_SetSave.UseVisualStyleBackColor = true;
            btn_SetSave.Click += new System.EventHandler(btn_SetSave_Click);
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(190, 107);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(65, 32);
            label1.TabIndex = 3;
            label1.Text = "Дата";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(498, 107);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(84, 32);
            label2.TabIndex = 4;
            label2.Text = "Время";
            // 
            // StartTimeSetform
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(13F, 32F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(764, 375);
            Controls.Add(label2);
            Controls.Add(label1);
            Controls.Add(btn_SetSave);
            Controls.Add(dateTimePicker2);
            Controls.Add(dateTimePicker1);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "StartTimeSetform";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "Установить начало записи";
            Load += new System.EventHandler(StartTimeSetform_Load);
            ResumeLayout(false);
            PerformLayout();
        }

        private System.Windows.Forms.DateTimePicker dateTimePicker1;
        private System.Windows.Forms.DateTimePicker dateTimePicker2;
        private System.Windows.Forms.Button btn_SetSave;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
    }
}
