namespace ZaldeNor._01
{
    partial class Form1
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            menuStrip1 = new MenuStrip();
            SETToolStripMenuItem = new ToolStripMenuItem();
            toolStripMenuItem1 = new ToolStripMenuItem();
            toolStripMenuItem2 = new ToolStripMenuItem();
            LANGToolStripMenuItem = new ToolStripMenuItem();
            KZToolStripMenuItem = new ToolStripMenuItem();
            RUToolStripMenuItem = new ToolStripMenuItem();
            HELPToolStripMenuItem = new ToolStripMenuItem();
            toolStripMenuItem3 = new ToolStripMenuItem();
            toolStripMenuItem4 = new ToolStripMenuItem();
            tableLayoutPanel1 = new TableLayoutPanel();
            formsPlot1 = new ScottPlot.WinForms.FormsPlot();
            tableLayoutPanel2 = new TableLayoutPanel();
            tableLayoutPanel3 = new TableLayoutPanel();
            btn_Edit = new Button();
            btn_ExportTXT = new Button();
            btn_ExportPNG = new Button();
            btn_AddGrad = new Button();
            btn_OpenGrad = new Button();
            dataGridView1 = new DataGridView();
            tableLayoutPanel4 = new TableLayoutPanel();
            tableLayoutPanel5 = new TableLayoutPanel();
            label1 = new Label();
            label2 = new Label();
            textBox1 = new TextBox();
            textBox2 = new TextBox();
            tableLayoutPanel6 = new TableLayoutPanel();
            btn_Connect = new Button();
            btn_Open = new Button();
            btn_Program = new Button();
            btn_Download = new Button();
            statusStrip1 = new StatusStrip();
            toolStripStatusLabel1 = new ToolStripStatusLabel();
            toolStripStatusLabel2 = new ToolStripStatusLabel();
            menuStrip1.SuspendLayout();
            tableLayoutPanel1.SuspendLayout();
            tableLayoutPanel2.SuspendLayout();
            tableLayoutPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)dataGridView1).BeginInit();
            tableLayoutPanel4.SuspendLayout();
            tableLayoutPanel5.SuspendLayout();
            tableLayoutPanel6.SuspendLayout();
            statusStrip1.SuspendLayout();
            SuspendLayout();
            // 
            // menuStrip1
            // 
            menuStrip1.ImageScalingSize = new Size(32, 32);
            menuStrip1.Items.AddRange(new ToolStripItem[] { SETToolStripMenuItem, LANGToolStripMenuItem, HELPToolStripMenuItem });
            menuStrip1.Location = new Point(0, 0);
            menuStrip1.Name = "menuStrip1";
            menuStrip1.Size = new Size(1874, 40);
            menuStrip1.TabIndex = 0;
            menuStrip1.Text = "menuStrip1";
            // 
            // SETToolStripMenuItem
            // 
            SETToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { toolStripMenuItem1, toolStripMenuItem2 });
            SETToolStripMenuItem.Name = "SETToolStripMenuItem";
            SETToolStripMenuItem.Size = new Size(152, 36);
            SETToolStripMenuItem.Text = "Настройки";
            // 
            // toolStripMenuItem1
            // 
            toolStripMenuItem1.Name = "toolStripMenuItem1";
            toolStripMenuItem1.Size = new Size(245, 44);
            toolStripMenuItem1.Text = "Порт";
            toolStripMenuItem1.Click += toolStripMenuItem1_Click;
            // 
            // toolStripMenuItem2
            // 
            toolStripMenuItem2.Name = "toolStripMenuItem2";
            toolStripMenuItem2.Size = new Size(245, 44);
            toolStripMenuItem2.Text = "Единицы";
            toolStripMenuItem2.Click += toolStripMenuItem2_Click;
            // 
            // LANGToolStripMenuItem
            // 
            LANGToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { KZToolStripMenuItem, RUToolStripMenuItem });
            LANGToolStripMenuItem.Name = "LANGToolStripMenuItem";
            LANGToolStripMenuItem.Size = new Size(88, 36);
            LANGToolStripMenuItem.Text = "Язык";
            // 
            // KZToolStripMenuItem
            // 
            KZToolStripMenuItem.Name = "KZToolStripMenuItem";
            KZToolStripMenuItem.Size = new Size(177, 44);
            KZToolStripMenuItem.Text = "KZ";
            KZToolStripMenuItem.Click += KZToolStripMenuItem_Click;
            // 
            // RUToolStripMenuItem
            // 
            RUToolStripMenuItem.Name = "RUToolStripMenuItem";
            RUToolStripMenuItem.Size = new Size(177, 44);
            RUToolStripMenuItem.Text = "RU";
            RUToolStripMenuItem.Click += RUToolStripMenuItem_Click;
            // 
            // HELPToolStripMenuItem
            // 
            HELPToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { toolStripMenuItem3, toolStripMenuItem4 });
            HELPToolStripMenuItem.Name = "HELPToolStripMenuItem";
            HELPToolStripMenuItem.Size = new Size(128, 36);
            HELPToolStripMenuItem.Text = "Помощь";
            // 
            // toolStripMenuItem3
            // 
            toolStripMenuItem3.Name = "toolStripMenuItem3";
            toolStripMenuItem3.Size = new Size(296, 44);
            toolStripMenuItem3.Text = "Инструкция";
            toolStripMenuItem3.Click += toolStripMenuItem3_Click;
            // 
            // toolStripMenuItem4
            // 
            toolStripMenuItem4.Name = "toolStripMenuItem4";
            toolStripMenuItem4.Size = new Size(296, 44);
            toolStripMenuItem4.Text = "О программе";
            toolStripMenuItem4.Click += toolStripMenuItem4_Click;
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.ColumnCount = 1;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel1.Controls.Add(formsPlot1, 0, 1);
            tableLayoutPanel1.Controls.Add(tableLayoutPanel2, 0, 0);
            tableLayoutPanel1.Dock = DockStyle.Fill;
            tableLayoutPanel1.Location = new Point(0, 40);
            tableLayoutPanel1.Margin = new Padding(10);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 2;
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.Size = new Size(1874, 1097);
            tableLayoutPanel1.TabIndex = 1;
            // 
            // formsPlot1
            // 
            formsPlot1.DisplayScale = 2F;
            formsPlot1.Dock = DockStyle.Fill;
            formsPlot1.Location = new Point(20, 454);
            formsPlot1.Margin = new Padding(20);
            formsPlot1.Name = "formsPlot1";
            formsPlot1.Size = new Size(1834, 627);
            formsPlot1.TabIndex = 0;
            // 
            // tableLayoutPanel2
            // 
            tableLayoutPanel2.ColumnCount = 4;
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 40F));
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel2.Controls.Add(tableLayoutPanel3, 2, 0);
            tableLayoutPanel2.Controls.Add(dataGridView1, 3, 0);
            tableLayoutPanel2.Controls.Add(tableLayoutPanel4, 0, 0);
            tableLayoutPanel2.Dock = DockStyle.Fill;
            tableLayoutPanel2.Location = new Point(20, 20);
            tableLayoutPanel2.Margin = new Padding(20);
            tableLayoutPanel2.Name = "tableLayoutPanel2";
            tableLayoutPanel2.RowCount = 1;
            tableLayoutPanel2.RowStyles.Add(new RowStyle());
            tableLayoutPanel2.Size = new Size(1834, 394);
            tableLayoutPanel2.TabIndex = 1;
            // 
            // tableLayoutPanel3
            // 
            tableLayoutPanel3.ColumnCount = 1;
            tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel3.Controls.Add(btn_Edit, 0, 0);
            tableLayoutPanel3.Controls.Add(btn_ExportTXT, 0, 1);
            tableLayoutPanel3.Controls.Add(btn_ExportPNG, 0, 2);
            tableLayoutPanel3.Controls.Add(btn_AddGrad, 0, 4);
            tableLayoutPanel3.Controls.Add(btn_OpenGrad, 0, 5);
            tableLayoutPanel3.Dock = DockStyle.Right;
            tableLayoutPanel3.Location = new Point(568, 10);
            tableLayoutPanel3.Margin = new Padding(10);
            tableLayoutPanel3.Name = "tableLayoutPanel3";
            tableLayoutPanel3.RowCount = 6;
            tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Percent, 16F));
            tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Percent, 16F));
            tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Percent, 16F));
            tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Percent, 8F));
            tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Percent, 22F));
            tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Percent, 22F));
            tableLayoutPanel3.Size = new Size(230, 374);
            tableLayoutPanel3.TabIndex = 0;
            // 
            // btn_Edit
            // 
            btn_Edit.Dock = DockStyle.Right;
            btn_Edit.Location = new Point(21, 3);
            btn_Edit.Name = "btn_Edit";
            btn_Edit.Size = new Size(206, 53);
            btn_Edit.TabIndex = 0;
            btn_Edit.Text = "Редактировать";
            btn_Edit.UseVisualStyleBackColor = true;
            btn_Edit.Click += btn_Edit_Click;
            // 
            // btn_ExportTXT
            // 
            btn_ExportTXT.Dock = DockStyle.Right;
            btn_ExportTXT.Location = new Point(21, 62);
            btn_ExportTXT.Name = "btn_ExportTXT";
            btn_ExportTXT.Size = new Size(206, 53);
            btn_ExportTXT.TabIndex = 1;
            btn_ExportTXT.Text = "Экспорт TXT";
            btn_ExportTXT.UseVisualStyleBackColor = true;
            btn_ExportTXT.Click += btn_ExportTXT_Click;
            // 
            // btn_ExportPNG
            // 
            btn_ExportPNG.Dock = DockStyle.Right;
            btn_ExportPNG.Location = new Point(21, 121);
            btn_ExportPNG.Name = "btn_ExportPNG";
            btn_ExportPNG.Size = new Size(206, 53);
            btn_ExportPNG.TabIndex = 2;
            btn_ExportPNG.Text = "Экспорт PNG";
            btn_ExportPNG.UseVisualStyleBackColor = true;
            btn_ExportPNG.Click += btn_ExportPNG_Click;
            // 
            // btn_AddGrad
            // 
            btn_AddGrad.Dock = DockStyle.Right;
            btn_AddGrad.Location = new Point(21, 209);
            btn_AddGrad.Name = "btn_AddGrad";
            btn_AddGrad.Size = new Size(206, 76);
            btn_AddGrad.TabIndex = 3;
            btn_AddGrad.Text = "Добавить градиент";
            btn_AddGrad.UseVisualStyleBackColor = true;
            btn_AddGrad.Click += btn_AddGrad_Click;
            // 
            // btn_OpenGrad
            // 
            btn_OpenGrad.Dock = DockStyle.Right;
            btn_OpenGrad.Location = new Point(21, 291);
            btn_OpenGrad.Name = "btn_OpenGrad";
            btn_OpenGrad.Size = new Size(206, 80);
            btn_OpenGrad.TabIndex = 4;
            btn_OpenGrad.Text = "Открыть градиент";
            btn_OpenGrad.UseVisualStyleBackColor = true;
            btn_OpenGrad.Click += btn_OpenGrad_Click;
            // 
            // dataGridView1
            // 
            dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridView1.Dock = DockStyle.Fill;
            dataGridView1.Location = new Point(811, 3);
            dataGridView1.Name = "dataGridView1";
            dataGridView1.RowHeadersWidth = 82;
            dataGridView1.Size = new Size(1022, 388);
            dataGridView1.TabIndex = 1;
            // 
            // tableLayoutPanel4
            // 
            tableLayoutPanel4.ColumnCount = 1;
            tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel4.Controls.Add(tableLayoutPanel5, 0, 0);
            tableLayoutPanel4.Controls.Add(tableLayoutPanel6, 0, 1);
            tableLayoutPanel4.Dock = DockStyle.Fill;
            tableLayoutPanel4.Location = new Point(5, 5);
            tableLayoutPanel4.Margin = new Padding(5);
            tableLayoutPanel4.Name = "tableLayoutPanel4";
            tableLayoutPanel4.RowCount = 2;
            tableLayoutPanel4.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            tableLayoutPanel4.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            tableLayoutPanel4.Size = new Size(508, 384);
            tableLayoutPanel4.TabIndex = 2;
            // 
            // tableLayoutPanel5
            // 
            tableLayoutPanel5.ColumnCount = 2;
            tableLayoutPanel5.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel5.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel5.Controls.Add(label1, 0, 0);
            tableLayoutPanel5.Controls.Add(label2, 0, 1);
            tableLayoutPanel5.Controls.Add(textBox1, 1, 0);
            tableLayoutPanel5.Controls.Add(textBox2, 1, 1);
            tableLayoutPanel5.Dock = DockStyle.Fill;
            tableLayoutPanel5.Location = new Point(5, 25);
            tableLayoutPanel5.Margin = new Padding(5, 25, 5, 5);
            tableLayoutPanel5.Name = "tableLayoutPanel5";
            tableLayoutPanel5.RowCount = 2;
            tableLayoutPanel5.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            tableLayoutPanel5.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            tableLayoutPanel5.Size = new Size(498, 162);
            tableLayoutPanel5.TabIndex = 0;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new Point(3, 0);
            label1.Name = "label1";
            label1.Size = new Size(101, 32);
            label1.TabIndex = 0;
            label1.Text = "Модель";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new Point(3, 81);
            label2.Name = "label2";
            label2.Size = new Size(89, 32);
            label2.TabIndex = 1;
            label2.Text = "Номер";
            // 
            // textBox1
            // 
            textBox1.BackColor = SystemColors.HighlightText;
            textBox1.BorderStyle = BorderStyle.FixedSingle;
            textBox1.Dock = DockStyle.Fill;
            textBox1.Location = new Point(110, 3);
            textBox1.Name = "textBox1";
            textBox1.ReadOnly = true;
            textBox1.Size = new Size(385, 39);
            textBox1.TabIndex = 2;
            // 
            // textBox2
            // 
            textBox2.BackColor = SystemColors.HighlightText;
            textBox2.BorderStyle = BorderStyle.FixedSingle;
            textBox2.Dock = DockStyle.Fill;
            textBox2.Location = new Point(110, 84);
            textBox2.Name = "textBox2";
            textBox2.ReadOnly = true;
            textBox2.Size = new Size(385, 39);
            textBox2.TabIndex = 3;
            // 
            // tableLayoutPanel6
            // 
            tableLayoutPanel6.ColumnCount = 2;
            tableLayoutPanel6.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel6.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel6.Controls.Add(btn_Connect, 0, 0);
            tableLayoutPanel6.Controls.Add(btn_Open, 1, 0);
            tableLayoutPanel6.Controls.Add(btn_Program, 0, 1);
            tableLayoutPanel6.Controls.Add(btn_Download, 1, 1);
            tableLayoutPanel6.Dock = DockStyle.Fill;
            tableLayoutPanel6.Location = new Point(5, 217);
            tableLayoutPanel6.Margin = new Padding(5, 25, 5, 5);
            tableLayoutPanel6.Name = "tableLayoutPanel6";
            tableLayoutPanel6.RowCount = 2;
            tableLayoutPanel6.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            tableLayoutPanel6.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            tableLayoutPanel6.Size = new Size(498, 162);
            tableLayoutPanel6.TabIndex = 1;
            // 
            // btn_Connect
            // 
            btn_Connect.Anchor = AnchorStyles.Top;
            btn_Connect.Location = new Point(15, 3);
            btn_Connect.Margin = new Padding(15, 3, 3, 3);
            btn_Connect.Name = "btn_Connect";
            btn_Connect.Size = new Size(277, 46);
            btn_Connect.TabIndex = 0;
            btn_Connect.Text = "Подключить";
            btn_Connect.UseVisualStyleBackColor = true;
            btn_Connect.Click += btn_Connect_Click;
            // 
            // btn_Open
            // 
            btn_Open.Anchor = AnchorStyles.Top;
            btn_Open.Location = new Point(311, 3);
            btn_Open.Name = "btn_Open";
            btn_Open.Size = new Size(170, 46);
            btn_Open.TabIndex = 1;
            btn_Open.Text = "Открыть";
            btn_Open.UseVisualStyleBackColor = true;
            btn_Open.Click += btn_Open_Click;
            // 
            // btn_Program
            // 
            btn_Program.Anchor = AnchorStyles.Top;
            btn_Program.Location = new Point(15, 84);
            btn_Program.Margin = new Padding(15, 3, 3, 3);
            btn_Program.Name = "btn_Program";
            btn_Program.Size = new Size(277, 46);
            btn_Program.TabIndex = 2;
            btn_Program.Text = "Запрограммировать";
            btn_Program.UseVisualStyleBackColor = true;
            btn_Program.Click += btn_Program_Click;
            // 
            // btn_Download
            // 
            btn_Download.Anchor = AnchorStyles.Top;
            btn_Download.Location = new Point(311, 84);
            btn_Download.Name = "btn_Download";
            btn_Download.Size = new Size(170, 46);
            btn_Download.TabIndex = 3;
            btn_Download.Text = "Скачать";
            btn_Download.UseVisualStyleBackColor = true;
            btn_Download.Click += btn_Download_Click;
            // 
            // statusStrip1
            // 
            statusStrip1.ImageScalingSize = new Size(32, 32);
            statusStrip1.Items.AddRange(new ToolStripItem[] { toolStripStatusLabel1, toolStripStatusLabel2 });
            statusStrip1.Location = new Point(0, 1137);
            statusStrip1.Name = "statusStrip1";
            statusStrip1.Size = new Size(1874, 42);
            statusStrip1.TabIndex = 2;
            statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusLabel1
            // 
            toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            toolStripStatusLabel1.Size = new Size(21, 32);
            toolStripStatusLabel1.Text = " ";
            // 
            // toolStripStatusLabel2
            // 
            toolStripStatusLabel2.Name = "toolStripStatusLabel2";
            toolStripStatusLabel2.Size = new Size(21, 32);
            toolStripStatusLabel2.Text = " ";
            // 
            // Form1
            // 
            AutoScaleDimensions = new SizeF(13F, 32F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(1874, 1179);
            Controls.Add(tableLayoutPanel1);
            Controls.Add(menuStrip1);
            Controls.Add(statusStrip1);
            Icon = (Icon)resources.GetObject("$this.Icon");
            MainMenuStrip = menuStrip1;
            MinimumSize = new Size(1900, 1250);
            Name = "Form1";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "GARVAREN SUNKAR";
            Load += Form1_Load;
            FormClosing += Form1_FormClosing;
            menuStrip1.ResumeLayout(false);
            menuStrip1.PerformLayout();
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel2.ResumeLayout(false);
            tableLayoutPanel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)dataGridView1).EndInit();
            tableLayoutPanel4.ResumeLayout(false);
            tableLayoutPanel5.ResumeLayout(false);
            tableLayoutPanel5.PerformLayout();
            tableLayoutPanel6.ResumeLayout(false);
            statusStrip1.ResumeLayout(false);
            statusStrip1.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private MenuStrip menuStrip1;
        private ToolStripMenuItem SETToolStripMenuItem;
        private ToolStripMenuItem toolStripMenuItem1;
        private ToolStripMenuItem toolStripMenuItem2;
        private ToolStripMenuItem HELPToolStripMenuItem;
        private ToolStripMenuItem toolStripMenuItem3;
        private ToolStripMenuItem toolStripMenuItem4;
        private StatusStrip statusStrip1;
        private ToolStripStatusLabel toolStripStatusLabel1;
        private TableLayoutPanel tableLayoutPanel1;
        private ScottPlot.WinForms.FormsPlot formsPlot1;
        private TableLayoutPanel tableLayoutPanel2;
        private TableLayoutPanel tableLayoutPanel3;
        private DataGridView dataGridView1;
        private TableLayoutPanel tableLayoutPanel4;
        private TableLayoutPanel tableLayoutPanel5;
        private TableLayoutPanel tableLayoutPanel6;
        private Label label1;
        private Label label2;
        private TextBox textBox1;
        private Button btn_Edit;
        private Button btn_ExportTXT;
        private Button btn_ExportPNG;
        private TextBox textBox2;
        private Button btn_Connect;
        private Button btn_Open;
        private Button btn_Program;
        private Button btn_Download;
        private Button btn_AddGrad;
        private Button btn_OpenGrad;
        private ToolStripMenuItem LANGToolStripMenuItem;
        private ToolStripMenuItem KZToolStripMenuItem;
        private ToolStripMenuItem RUToolStripMenuItem;
        private ToolStripStatusLabel toolStripStatusLabel2;
    }
}
