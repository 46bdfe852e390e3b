/*
 * A please-wait dialog with no control box and no taskbar entry, so the user cannot close it;
 * title and message follow Language_set, and other values keep the Russian designer text.
 */
using System;
using System.Windows.Forms;

namespace ZaldeNor._01
{
    public partial class Waitform : Form
    {
        public Waitform()
        {
            InitializeComponent();
        }

        private void Waitform_Load(object sender, EventArgs e)
        {
            switch (Properties.Settings.Default.Language_set)
            {
                case "kz":
                    this.Text = "Жүктеу";
                    label1.Text = "Күте тұрыңыз, деректер жүктелуде...";
                    break;

                case "ru":
                    this.Text = "Загрузка";
                    label1.Text = "Подождите, идёт загрузка данных...";
                    break;
            }
        }
    }
}
