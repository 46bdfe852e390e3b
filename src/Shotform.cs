/*
 * Shows one pressure and temperature pair in read-only boxes; callers push each new reading
 * through UpdateData, which overwrites both. The title follows Language_set.
 */
using System;
using System.Windows.Forms;

namespace ZaldeNor._01
{
    public partial class Shotform : Form
    {
        public Shotform()
        {
            InitializeComponent();
        }

        private void Shotform_Load(object sender, EventArgs e)
        {
            switch (Properties.Settings.Default.Language_set)
            {
                case "kz":
                    this.Text = "Сынақ өлшемдері";
                    break;

                case "ru":
                    this.Text = "Тестовые замеры";
                    break;
            }
        }

        // Показываем последний тестовый замер в выбранных единицах
        public void UpdateData(double PresVAL, double TempVAL)
        {
            // ToString uses the current culture, so 348.9 can show as "348,9" where the comma is
            // the decimal separator.
            textBoxP.Text = PresVAL.ToString();
            textBoxT.Text = TempVAL.ToString();
        }
    }
}
