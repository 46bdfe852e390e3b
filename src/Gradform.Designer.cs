namespace ZaldeNor._01
{
    partial class Gradform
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            statusStrip1 = new System.Windows.Forms.StatusStrip();
            toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            formsPlot1 = new ScottPlot.WinForms.FormsPlot();
            tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            dataGridView1 = new System.Windows.Forms.DataGridView();
            tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            checkBoxP = new System.Windows.Forms.CheckBox();
            checkBoxT = new System.Windows.Forms.CheckBox();
            btn_GradDel = new System.Windows.Forms.Button();
            btn_GradClose = new System.Windows.Forms.Button();
            btn_GradTXT = new System.Windows.Forms.Button();
            btn_GradPNG = new System.Windows.Forms.Button();
            statusStrip1.SuspendLayout();
            tableLayoutPanel1.SuspendLayout();
            tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)dataGridView1).BeginInit();
            tableLayoutPanel3.SuspendLayout();
            SuspendLayout();
            // 
            // statusStrip1
            // 
            statusStrip1.ImageScalingSize = new System.Drawing.Size(32, 32);
            statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { toolStripStatusLabel1 });
            statusStrip1.Location = new System.Drawing.Point(0, 1307);
            statusStrip1.Name = "statusStrip1";
            statusStrip1.Size = new System.Drawing.Size(1724, 22);
            statusStrip1.TabIndex = 1;
            statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusLabel1
            // 
            toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            toolStripStatusLabel1.Size = new System.Drawing.Size(0, 12);
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.ColumnCount = 1;
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tableLayoutPanel1.Controls.Add(formsPlot1, 0, 1);
            tableLayoutPanel1.Controls.Add(tableLayoutPanel2, 0, 0);
            tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 2;
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel1.Size = new System.Drawing.Size(1724, 1307);
            tableLayoutPanel1.TabIndex = 2;
            // 
            // formsPlot1
            // 
            formsPlot1.DisplayScale = 2F;
            formsPlot1.Dock = System.Windows.Forms.DockStyle.Fill;
            formsPlot1.Location = new System.Drawing.Point(20, 412);
            formsPlot1.Margin = new System.Windows.Forms.Padding(20);
            formsPlot1.Name = "formsPlot1";
            formsPlot1.Size = new System.Drawing.Size(1684, 875);
            formsPlot1.TabIndex = 0;
            // 
            // tableLayoutPanel2
            // 
            tableLayoutPanel2.ColumnCount = 2;
            tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tableLayoutPanel2.Controls.Add(dataGridView1, 1, 0);
            tableLayoutPanel2.Controls.Add(tableLayoutPanel3, 0, 0);
            tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanel2.Location = new System.Drawing.Point(20, 20);
            tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(20);
            tableLayoutPanel2.Name = "tableLayoutPanel2";
            tableLayoutPanel2.RowCount = 1;
            tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel2.Size = new System.Drawing.Size(1684, 352);
            tableLayoutPanel2.TabIndex = 1;
            // 
            // dataGridView1
            // 
            dataGridView1.AllowUserToAddRows = false;
            dataGridView1.AllowUserToDeleteRows = false;
            dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            dataGridView1.Location = new System.Drawing.Point(443, 3);
            dataGridView1.Name = "dataGridView1";
            dataGridView1.ReadOnly = true;
            dataGridView1.RowHeadersWidth = 82;
            dataGridView1.Size = new System.Drawing.Size(1238, 346);
            dataGridView1.TabIndex = 0;
            // 
            // tableLayoutPanel3
            // 
            tableLayoutPanel3.ColumnCount = 2;
            tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            tableLayoutPanel3.Controls.Add(checkBoxP, 0, 2);
            tableLayoutPanel3.Controls.Add(checkBoxT, 1, 2);
            tableLayoutPanel3.Controls.Add(btn_GradDel, 0, 0);
            tableLayoutPanel3.Controls.Add(btn_GradClose, 1, 0);
            tableLayoutPanel3.Controls.Add(btn_GradTXT, 0, 1);
            tableLayoutPanel3.Controls.Add(btn_GradPNG, 1, 1);
            tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanel3.Location = new System.Drawing.Point(20, 20);
            tableLayoutPanel3.Margin = new System.Windows.Forms.Padding(20);
            tableLayoutPanel3.Name = "tableLayoutPanel3";
            tableLayoutPanel3.RowCount = 3;
            tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            tableLayoutPanel3.Size = new System.Drawing.Size(400, 312);
            tableLayoutPanel3.TabIndex = 1;
            // 
            // checkBoxP
            // 
            checkBoxP.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            checkBoxP.AutoSize = true;
            checkBoxP.Checked = true;
            checkBoxP.CheckState = System.Windows.Forms.CheckState.Checked;
            checkBoxP.Location = new System.Drawing.Point(22, 273);
            checkBoxP.Name = "checkBoxP";
            checkBoxP.Size = new System.Drawing.Size(155, 36);
            checkBoxP.TabIndex = 0;
            checkBoxP.Text = "Давление";
            checkBoxP.UseVisualStyleBackColor = true;
            checkBoxP.CheckedChanged += checkBoxP_CheckedChanged;
            // 
            // checkBoxT
            // 
            checkBoxT.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            checkBoxT.AutoSize = true;
            checkBoxT.Checked = true;
            checkBoxT.CheckState = System.Windows.Forms.CheckState.Checked;
            checkBoxT.Location = new System.Drawing.Point(205, 273);
            checkBoxT.Name = "checkBoxT";
            checkBoxT.Size = new System.Drawing.Size(190, 36);
            checkBoxT.TabIndex = 1;
            checkBoxT.Text = "Температура";
            checkBoxT.UseVisualStyleBackColor = true;
            checkBoxT.CheckedChanged += checkBoxT_CheckedChanged;
            // 
            // btn_GradDel
            // 
            btn_GradDel.Anchor = System.Windows.Forms.AnchorStyles.Top;
            btn_GradDel.Location = new System.Drawing.Point(15, 3);
            btn_GradDel.Name = "btn_GradDel";
            btn_GradDel.Size = new System.Drawing.Size(170, 60);
            btn_GradDel.TabIndex = 2;
            btn_GradDel.Text = "Очистить";
            btn_GradDel.UseVisualStyleBackColor = true;
            btn_GradDel.Click += btn_GradDel_Click;
            // 
            // btn_GradClose
            // 
            btn_GradClose.Anchor = System.Windows.Forms.AnchorStyles.Top;
            btn_GradClose.Location = new System.Drawing.Point(215, 3);
            btn_GradClose.Name = "btn_GradClose";
            btn_GradClose.Size = new System.Drawing.Size(170, 60);
            btn_GradClose.TabIndex = 3;
            btn_GradClose.Text = "Закрыть";
            btn_GradClose.UseVisualStyleBackColor = true;
            btn_GradClose.Click += btn_GradClose_Click;
            // 
            // btn_GradTXT
            // 
            btn_GradTXT.Anchor = System.Windows.Forms.AnchorStyles.Top;
            btn_GradTXT.Location = new System.Drawing.Point(15, 81);
            btn_GradTXT.Name = "btn_GradTXT";
            btn_GradTXT.Size = new System.Drawing.Size(170, 60);
            btn_GradTXT.TabIndex = 4;
            btn_GradTXT.Text = "Экспорт TXT";
            btn_GradTXT.UseVisualStyleBackColor = true;
            btn_GradTXT.Click += btn_GradTXT_Click;
            // 
            // btn_GradPNG
            // 
            btn_GradPNG.Anchor = System.Windows.Forms.AnchorStyles.Top;
            btn_GradPNG.Location = new System.Drawing.Point(215, 81);
            btn_GradPNG.Name = "btn_GradPNG";
            btn_GradPNG.Size = new System.Drawing.Size(170, 60);
            btn_GradPNG.TabIndex = 5;
            btn_GradPNG.Text = "Экспорт PNG";
            btn_GradPNG.UseVisualStyleBackColor = true;
            btn_GradPNG.Click += btn_GradPNG_Click;
            // 
            // Gradform
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(13F, 32F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(1724, 1329);
            Controls.Add(tableLayoutPanel1);
            Controls.Add(statusStrip1);
            MinimizeBox = false;
            MinimumSize = new System.Drawing.Size(1750, 1400);
            Name = "Gradform";
            ShowIcon = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "Градиент";
            Load += Gradform_Load;
            statusStrip1.ResumeLayout(false);
            statusStrip1.PerformLayout();
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)dataGridView1).EndInit();
            tableLayoutPanel3.ResumeLayout(false);
            tableLayoutPanel3.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private ScottPlot.WinForms.FormsPlot formsPlot1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.CheckBox checkBoxP;
        private System.Windows.Forms.CheckBox checkBoxT;
        private System.Windows.Forms.Button btn_GradDel;
        private System.Windows.Forms.Button btn_GradClose;
        private System.Windows.Forms.Button btn_GradTXT;
        private System.Windows.Forms.Button btn_GradPNG;
    }
}
