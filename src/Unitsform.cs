/*
 * Lets the user choose a pressure unit and a temperature unit, stored as short codes in UnitsP_set
 * and UnitsT_set. Load translates the texts and then ticks the radio button matching each stored
 * code. Save maps the ticked buttons back to codes, persists them, shows a restart notice in the
 * saved language and closes. The codes in the load switches and in the save checks must match
 * exactly, or a saved unit would appear unticked the next time.
 */
using System;
using System.Windows.Forms;

namespace ZaldeNor._01
{
    public partial class Unitsform : Form
    {
        public Unitsform()
        {
            InitializeComponent();
        }

        private void Unitsform_Load(object sender, EventArgs e)
        {
            string selectedLanguage = Properties.Settings.Default.Language_set;

            switch (selectedLanguage)
            {
                case "kz":
                    Text = "Өлшем бірліктері";
                    btn_SaveUnits.Text = "Сақтау";

                    break;

                case "ru":
                    Text = "Единицы измерения";
                    btn_SaveUnits.Text = "Сохранить";
                    break;
            }

            string SelectedUnitP = Properties.Settings.Default.UnitsP_set;
            // A code not listed here ticks no button in the pressure group.
            switch (SelectedUnitP)
            {
                case "paa":
                    radioPAa.Checked = true;
                    break;

                case "pag":
                    radioPAg.Checked = true;
                    break;

                case "bara":
                    radioBARa.Checked = true;
                    break;

                case "barg":
                    radioBARg.Checked = true;
                    break;

                case "psia":
                    radioPSIa.Checked = true;
                    break;

                case "psig":
                    radioPSIg.Checked = true;
                    break;
            }

            string SelectedUnitT = Properties.Settings.Default.UnitsT_set;
            switch (SelectedUnitT)
            {
                case "C":
                    radioC.Checked = true;
                    break;

                case "F":
                    radioF.Checked = true;
                    break;
            }

        }

        
        // Кнопка покинуть форму
        private void btn_SaveUnits_Click(object sender, EventArgs e)
        {
            // Radio buttons in one group box exclude each other, so at most one branch per group
            // applies; if none is ticked, the old code stays. For example, a stored "barg" ticks
            // radioBARg on load and is written back unless another unit is chosen.
            if (radioPAa.Checked)
            {
                Properties.Settings.Default.UnitsP_set = "paa";
            }
            if (radioPAg.Checked)
            {
                Properties.Settings.Default.UnitsP_set = "pag";
            }
            if (radioBARa.Checked)
            {
                Properties.Settings.Default.UnitsP_set = "bara";
            }
            if (radioBARg.Checked)
            {
                Properties.Settings.Default.UnitsP_set = "barg";
            }
            if (radioPSIa.Checked)
            {
                Properties.Settings.Default.UnitsP_set = "psia";
            }
            if (radioPSIg.Checked)
            {
                Properties.Settings.Default.UnitsP_set = "psig";
            }
            
            // The temperature code is handled the same way, with "C" or "F" as the only values
            // written.
            if (radioC.Checked)
            {
                Properties.Settings.Default.UnitsT_set = "C";
            }
            if (radioF.Checked)
            {
                Properties.Settings.Default.UnitsT_set = "F";
            }

            // The settings are saved before the notice. No notice appears for a language other
            // than kz or ru, but the units are still saved and the form still closes.
            Properties.Settings.Default.Save();
            switch (Properties.Settings.Default.Language_set)
            {
                case "kz":
                    MessageBox.Show("Бағдарламаны қайта іске қосыңыз", "Назар аударыңыз", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    break;

                case "ru":
                    MessageBox.Show("Перезапустите программу", "Внимание", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    break;
            }
            
            this.Close();
        }
    }
}
