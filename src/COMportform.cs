/*
 * Lets the user pick one of the serial ports the system reports and stores that choice in the
 * application settings. On load, the labels follow the saved language, the combo box is refilled
 * and the first port is preselected. Clicking the button writes the selected port name to COM_set,
 * persists the settings and closes the form.
 */
using System;
using System.IO.Ports;
using System.Windows.Forms;


namespace ZaldeNor._01
{
    public partial class COMportform : Form
    {
        public COMportform()
        {
            InitializeComponent();
        }


        //при загрузке формы подгружаем все возможные COM-порты
        private void COMport_Load(object sender, EventArgs e)
        {
            //  в зависимости от выбора языка на форме
            string selectedLanguage = Properties.Settings.Default.Language_set;
            // Only "kz" and "ru" are handled; any other value keeps the Russian texts set in the
            // designer.
            switch (selectedLanguage)
            {
                case "kz":
                    label1.Text = "Портты таңдау";
                    btn_SaveCOM.Text = "Сақтау";

                    break;

                case "ru":
                    label1.Text = "Выбрать порт";
                    btn_SaveCOM.Text = "Сохранить";
                    break;
            }

            comboBoxPorts.Items.Clear(); // Очищаем перед обновлением
            foreach (string port in SerialPort.GetPortNames())
            {
                comboBoxPorts.Items.Add(port);
            }

            // With a list such as COM1, COM3, index 0 is preselected, so saving without touching
            // the box stores COM1.
            if (comboBoxPorts.Items.Count > 0)
                comboBoxPorts.SelectedIndex = 0;
        }


        // Кнопка покинуть форму
        private void btn_SaveCOM_Click(object sender, EventArgs e)
        {
            // SelectedItem is null when no ports were found or nothing is selected; COM_set then
            // keeps its old value and the form just closes.
            if (comboBoxPorts.SelectedItem != null)
            {
                Properties.Settings.Default.COM_set = comboBoxPorts.SelectedItem.ToString();
                // Save persists the changed setting so that it outlasts this run.
                Properties.Settings.Default.Save();
            }

            this.Close();
        }
    }
}
