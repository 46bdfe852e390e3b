/*
 * Shows a given pressure and temperature read-only and lets the user pick a depth from 0 to 20000
 * m with one decimal place. Clicking Add raises AddGradSent with all three values, then closes the
 * form. Texts follow Language_set.
 */
using System;
using System.Windows.Forms;

namespace ZaldeNor._01
{
    public partial class AddGradform : Form
    {
        /// <summary>
        /// The values are kept as passed in, so the event sends the exact doubles rather than the
        /// text shown in the boxes.
        /// </summary>
        private double _pressure;
        private double _temperature;

        // Давление, температура и глубина уходят в Form1.AddGradMethod
        public event Action<double, double, double> AddGradSent;

        public AddGradform(double pressure, double temperature)
        {
            InitializeComponent();
            _pressure = pressure;
            _temperature = temperature;
            textBoxP.Text = pressure.ToString();
            textBoxT.Text = temperature.ToString();
        }

        private void AddGradform_Load(object sender, EventArgs e)
        {
            switch (Properties.Settings.Default.Language_set)
            {
                case "kz":
                    this.Text = "Градиент қосу";
                    label3.Text = "Тереңдік, м";
                    btn_AddGradSave.Text = "Қосу";
                    break;

                case "ru":
                    this.Text = "Добавить градиент";
                    label3.Text = "Глубина, м";
                    btn_AddGradSave.Text = "Добавить";
                    break;
            }
        }

        private void btn_AddGradSave_Click(object sender, EventArgs e)
        {
            // With no subscriber the null-conditional skips the call and the form simply closes;
            // the decimal depth is cast to double.
            AddGradSent?.Invoke(_pressure, _temperature, (double)numericUpDownDepth.Value);
            this.Close();
        }
    }
}
