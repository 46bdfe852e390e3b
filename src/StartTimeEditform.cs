/*
 * A dialog where the user picks a date and a time of day, which are handed to the owning Form1 as
 * a new start time through UpdateStartTime. The Form1 given to the constructor is kept and must
 * not be null, because the save handler calls through it. On load, both pickers are reset to the
 * current moment and the texts follow the saved language.
 */
using System;
using System.Windows.Forms;

namespace ZaldeNor._01
{
    public partial class StartTimeEditform : Form
    {
        //  через конструктор получаем доступ к любым членам формы класса Form1 без дополнительных вызовов Form1
        private Form1 _form1;

        public StartTimeEditform(Form1 form1)
        {
            InitializeComponent();
            this._form1 = form1;
        }

        private void StartTimeEditform_Load(object sender, EventArgs e)
        {
            // Both pickers start at now, so saving without edits passes the current date and
            // minute.
            dateTimePicker1.Value = DateTime.Now;
            dateTimePicker2.Value = DateTime.Now;

            string selectedLanguage = Properties.Settings.Default.Language_set;
            switch (selectedLanguage)
            {
                case "kz":
                    this.Text = "Жазу басталуын өзгерту";
                    label1.Text = "Күні";
                    label2.Text = "Уақыты";
                    btn_EditSave.Text = "Сақтау";
                    break;

                case "ru":
                    this.Text = "Изменить начало записи";
                    label1.Text = "Дата";
                    label2.Text = "Время";
                    btn_EditSave.Text = "Сохранить";
                    break;
            }
        }

        // Выбираем любые параметры даты
        public void btn_EditSave_Click(object sender, EventArgs e)
        {
            // The date parts come only from the first picker and the hour and minute only from the
            // second, because each picker holds a full DateTime.
            DateTime selectedDate = dateTimePicker1.Value;
            DateTime selectedTime = dateTimePicker2.Value;

            // Извлекаем год, месяц и день с пом. DateTime
            int year = selectedDate.Year;
            int month = selectedDate.Month;
            int day = selectedDate.Day;

            int hour = selectedTime.Hour;
            int min = selectedTime.Minute;
            // Seconds are always zero: with the clock at 14:37:52 and no edits, the start passed
            // on is 14:37:00.
            int sec = 0;

            _form1.UpdateStartTime(year, month, day, hour, min, sec);
            this.Close();
        }
    }
}
