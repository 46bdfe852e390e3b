namespace ZaldeNor._01
{
    partial class Unitsform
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
            groupBox1 = new System.Windows.Forms.GroupBox();
            radioPSIg = new System.Windows.Forms.RadioButton();
            radioPSIa = new System.Windows.Forms.RadioButton();
            radioBARg = new System.Windows.Forms.RadioButton();
            radioBARa = new System.Windows.Forms.RadioButton();
            radioPAg = new System.Windows.Forms.RadioButton();
            radioPAa = new System.Windows.Forms.RadioButton();
            groupBox2 = new System.Windows.Forms.GroupBox();
            radioF = new System.Windows.Forms.RadioButton();
            radioC = new System.Windows.Forms.RadioButton();
            btn_SaveUnits = new System.Windows.Forms.Button();
            groupBox1.SuspendLayout();
            groupBox2.SuspendLayout();
            SuspendLayout();
            // 
            // groupBox1
            // 
            groupBox1.Controls.Add(radioPSIg);
            groupBox1.Controls.Add(radioPSIa);
            groupBox1.Controls.Add(radioBARg);
            groupBox1.Controls.Add(radioBARa);
            groupBox1.Controls.Add(radioPAg);
            groupBox1.Controls.Add(radioPAa);
            groupBox1.Location = new System.Drawing.Point(47, 72);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new System.Drawing.Size(453, 325);
            groupBox1.TabIndex = 0;
            groupBox1.TabStop = false;
            groupBox1.Text = "Давление";
            // 
            // radioPSIg
            // 
            radioPSIg.AutoSize = true;
            radioPSIg.Location = new System.Drawing.Point(239, 225);
            radioPSIg.Name = "radioPSIg";
            radioPSIg.Size = new System.Drawing.Size(135, 36);
            radioPSIg.TabIndex = 7;
            radioPSIg.TabStop = true;
            radioPSIg.Text = "psi (изб)";
            radioPSIg.UseVisualStyleBackColor = true;
            // 
            // radioPSIa
            // 
            radioPSIa.AutoSize = true;
            radioPSIa.Location = new System.Drawing.Point(34, 225);
            radioPSIa.Name = "radioPSIa";
            radioPSIa.Size = new System.Drawing.Size(133, 36);
            radioPSIa.TabIndex = 6;
            radioPSIa.TabStop = true;
            radioPSIa.Text = "psi (абс)";
            radioPSIa.UseVisualStyleBackColor = true;
            // 
            // radioBARg
            // 
            radioBARg.AutoSize = true;
            radioBARg.Location = new System.Drawing.Point(239, 154);
            radioBARg.Name = "radioBARg";
            radioBARg.Size = new System.Drawing.Size(145, 36);
            radioBARg.TabIndex = 5;
            radioBARg.TabStop = true;
            radioBARg.Text = "бар (изб)";
            radioBARg.UseVisualStyleBackColor = true;
            // 
            // radioBARa
            // 
            radioBARa.AutoSize = true;
            radioBARa.Location = new System.Drawing.Point(34, 154);
            radioBARa.Name = "radioBARa";
            radioBARa.Size = new System.Drawing.Size(143, 36);
            radioBARa.TabIndex = 4;
            radioBARa.TabStop = true;
            radioBARa.Text = "бар (абс)";
            radioBARa.UseVisualStyleBackColor = true;
            // 
            // radioPAg
            // 
            radioPAg.AutoSize = true;
            radioPAg.Location = new System.Drawing.Point(239, 83);
            radioPAg.Name = "radioPAg";
            radioPAg.Size = new System.Drawing.Size(134, 36);
            radioPAg.TabIndex = 3;
            radioPAg.TabStop = true;
            radioPAg.Text = "Па (изб)";
            radioPAg.UseVisualStyleBackColor = true;
            // 
            // radioPAa
            // 
            radioPAa.AutoSize = true;
            radioPAa.Location = new System.Drawing.Point(34, 83);
            radioPAa.Name = "radioPAa";
            radioPAa.Size = new System.Drawing.Size(132, 36);
            radioPAa.TabIndex = 2;
            radioPAa.TabStop = true;
            radioPAa.Text = "Па (абс)";
            radioPAa.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            groupBox2.Controls.Add(radioF);
            groupBox2.Controls.Add(radioC);
            groupBox2.Location = new System.Drawing.Point(565, 72);
            groupBox2.Name = "groupBox2";
            groupBox2.Size = new System.Drawing.Size(258, 325);
            groupBox2.TabIndex = 0;
            groupBox2.TabStop = false;
            groupBox2.Text = "Температура";
            // 
            // radioF
            // 
            radioF.AutoSize = true;
            radioF.Location = new System.Drawing.Point(94, 192);
            radioF.Name = "radioF";
            radioF.Size = new System.Drawing.Size(57, 36);
            radioF.TabIndex = 1;
            radioF.TabStop = true;
            radioF.Text = "F";
            radioF.UseVisualStyleBackColor = true;
            // 
            // radioC
            // 
            radioC.AutoSize = true;
            radioC.Location = new System.Drawing.Point(94, 113);
            radioC.Name = "radioC";
            radioC.Size = new System.Drawing.Size(60, 36);
            radioC.TabIndex = 0;
            radioC.TabStop = true;
            radioC.Text = "C";
            radioC.UseVisualStyleBackColor = true;
            // 
            // btn_SaveUnits
            // 
            btn_SaveUnits.Location = new System.Drawing.Point(633, 454);
            btn_SaveUnits.Name = "btn_SaveUnits";
            btn_SaveUnits.Size = new System.Drawing.Size(200, 60);
            btn_SaveUnits.TabIndex = 1;
            btn_SaveUnits.Text = "Сохранить";
            btn_SaveUnits.UseVisualStyleBackColor = true;
            btn_SaveUnits.Click += new System.EventHandler(btn_SaveUnits_Click);
            // 
            // Unitsform
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(13F, 32F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(876, 565);
            Controls.Add(btn_SaveUnits);
            Controls.Add(groupBox2);
            Controls.Add(groupBox1);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "Unitsform";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "Единицы измерения";
            Load += new System.EventHandler(Unitsform_Load);
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            groupBox2.ResumeLayout(false);
            groupBox2.PerformLayout();
            ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button btn_SaveUnits;
        private System.Windows.Forms.RadioButton radioBARa;
        private System.Windows.Forms.RadioButton radioPAg;
        private System.Windows.Forms.RadioButton radioPAa;
        private System.Windows.Forms.RadioButton radioPSIg;
        private System.Windows.Forms.RadioButton radioPSIa;
        private System.Windows.Forms.RadioButton radioBARg;
        private System.Windows.Forms.RadioButton radioF;
        private System.Windows.Forms.RadioButton radioC;
    }
}
