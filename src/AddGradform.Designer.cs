namespace ZaldeNor._01
{
    partial class AddGradform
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
            label3 = new System.Windows.Forms.Label();
            textBoxP = new System.Windows.Forms.TextBox();
            textBoxT = new System.Windows.Forms.TextBox();
            numericUpDownDepth = new System.Windows.Forms.NumericUpDown();
            btn_AddGradSave = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)numericUpDownDepth).BeginInit();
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
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new System.Drawing.Point(60, 220);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(140, 32);
            label3.TabIndex = 2;
            label3.Text = "Глубина, м";
            // 
            // textBoxP
            // 
            textBoxP.Location = new System.Drawing.Point(280, 57);
            textBoxP.Name = "textBoxP";
            textBoxP.ReadOnly = true;
            textBoxP.Size = new System.Drawing.Size(240, 39);
            textBoxP.TabIndex = 3;
            // 
            // textBoxT
            // 
            textBoxT.Location = new System.Drawing.Point(280, 137);
            textBoxT.Name = "textBoxT";
            textBoxT.ReadOnly = true;
            textBoxT.Size = new System.Drawing.Size(240, 39);
            textBoxT.TabIndex = 4;
            // 
            // numericUpDownDepth
            // 
            numericUpDownDepth.DecimalPlaces = 1;
            numericUpDownDepth.Location = new System.Drawing.Point(280, 217);
            numericUpDownDepth.Maximum = new decimal(new int[] { 20000, 0, 0, 0 });
            numericUpDownDepth.Name = "numericUpDownDepth";
            numericUpDownDepth.Size = new System.Drawing.Size(240, 39);
            numericUpDownDepth.TabIndex = 5;
            // 
            // btn_AddGradSave
            // 
            btn_AddGradSave.Location = new System.Drawing.Point(380, 300);
            btn_AddGradSave.Name = "btn_AddGradSave";
            btn_AddGradSave.Size = new System.Drawing.Size(200, 60);
            btn_AddGradSave.TabIndex = 6;
            btn_AddGradSave.Text = "Добавить";
            btn_AddGradSave.UseVisualStyleBackColor = true;
            btn_AddGradSave.Click += new System.EventHandler(btn_AddGradSave_Click);
            // 
            // AddGradform
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(13F, 32F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(640, 400);
            Controls.Add(btn_AddGradSave);
            Controls.Add(numericUpDownDepth);
            Controls.Add(textBoxT);
            Controls.Add(textBoxP);
            Controls.Add(label3);
            Controls.Add(label2);
            Controls.Add(label1);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "AddGradform";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "Добавить градиент";
            Load += new System.EventHandler(AddGradform_Load);
            ((System.ComponentModel.ISupportInitialize)numericUpDownDepth).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox textBoxP;
        private System.Windows.Forms.TextBox textBoxT;
        private System.Windows.Forms.NumericUpDown numericUpDownDepth;
        private System.Windows.Forms.Button btn_AddGradSave;
    }
}
