/*
 * Shows the product name and version in a fixed dialog that OK closes; the title and version text
 * follow the saved Language_set setting.
 */
using System;
using System.Windows.Forms;

namespace ZaldeNor._01
{
    public partial class AboutBox1 : Form
    {
        public AboutBox1()
        {
            InitializeComponent();
        }

        private void AboutBox1_Load(object sender, EventArgs e)
        {
            labelProductName.Text = Application.ProductName;

            // Any value besides "kz" or "ru" matches no case, so the designer's Russian title and
            // a bare "Версия" label stay, with no version number.
            switch (Properties.Settings.Default.Language_set)
            {
                case "kz":
                    this.Text = "Бағдарлама туралы";
                    labelVersion.Text = "Нұсқасы " + Application.ProductVersion;
                    break;

                case "ru":
                    this.Text = "О программе";
                    labelVersion.Text = "Версия " + Application.ProductVersion;
                    break;
            }
        }

        private void btn_OK_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
