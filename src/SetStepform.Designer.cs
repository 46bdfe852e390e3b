namespace ZaldeNor._01
{
    partial class SetStepform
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
            numericUpDown1 = new System.Windows.Forms.NumericUpDown();
            btn_StepSave = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)numericUpDown1).BeginInit();
            SuspendLayout();
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(100, 123);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(80, 32);
            label1.TabIndex = 0;
            label1.Text = "Шаг, с";
            // 
            // numericUpDown1
            // 
            numericUpDown1.Location = new System.Drawing.Point(280, 120);
            numericUpDown1.Maximum = new decimal(new int[] { 86400, 0, 0, 0 });
            numericUpDown1.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            numericUpDown1.Name = "numericUpDown1";
            numericUpDown1.Size = new System.Drawing.Size(200, 39);
            numericUpDown1.TabIndex = 1;
            numericUpDown1.Value = new decimal(new int[] { 60, 0, 0, 0 });
            // 
            // btn_StepSave
            // 
            btn_StepSave.Location = new System.Drawing.Point(440, 240);
            btn_StepSave.Name = "btn_StepSave";
            btn_StepSave.Size = new System.Drawing.Size(200, 60);
            btn_StepSave.TabIndex = 2;
            btn_StepSave.Text = "Сохранить";
            btn_StepSave.UseVisualStyleBackColor = true;
            btn_StepSave.Click += new System.EventHandler(btn_StepSave_Click);
            // 
            // SetStepform
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(13F, 32F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(680, 330);
            Controls.Add(btn_StepSave);
            Controls.Add(numericUpDown1);
            Controls.Add(label1);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "SetStepform";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "Шаг записи";
            Load += new System.EventHandler(SetStepform_Load);
            ((System.ComponentModel.ISupportInitialize)numericUpDown1).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown numericUpDown1;
        private System.Windows.Forms.Button btn_StepSave;
    }
}
