/*
 * Lets the user choose a date and a time of day, then passes them to the owning Form1 through
 * SetStartTime before closing. The Form1 reference from the constructor is stored and used in the
 * click handler, so it must not be null. On load, the pickers show the current moment and the
 * captions match the saved language.
 */
using System;
using System.Windows.Forms;

namespace ZaldeNor._01
{
    public partial class StartTimeSetform : Form
    {
        //  через конструктор получаем доступ к любым членам формы класса Form1 без дополнительных вызовов Form1
        private Form1 _form1;

        public StartTimeSetform(Form1 form1)
        {
            InitializeComponent();
            this._form1 = form1;
        }


        private void StartTimeSetform_Load(object sender, EventArgs e)
        {
            // Both pickers are set to now, so an unchanged save gives today's date and the current
            // minute.
            dateTimePicker1.Value = DateTime.Now;
            dateTimePicker2.Value = DateTime.Now;

            string selectedLanguage = Properties.Settings.Default.Language_set;
            switch (selectedLanguage)
            {
                case "kz":
                    this.Text = "Жазу басталуын орнату";
                    label1.Text = "Күні";
                    label2.Text = "Уақыты";
                    btn_SetSave.Text = "Сақтау";
                    break;

                case "ru":
                    this.Text = "Установить начало записи";
                    label1.Text = "Дата";
                    label2.Text = "Время";
                    btn_SetSave.Text = "Сохранить";
                    break;
            }

        }

        // Выбираем любые параметры даты
        public void btn_SetSave_Click(object sender, EventArgs e)
        {
            // The date is read from the first picker and the clock time from the second; the other
            // parts of each value are ignored.
            DateTime selectedDate = dateTimePicker1.Value;
            DateTime selectedTime = dateTimePicker2.Value;

            // Извлекаем год, месяц и день с пом. DateTime
            int year = selectedDate.Year;
            int month = selectedDate.Month;
            int day = selectedDate.Day;

            int hour = selectedTime.Hour;
            int min = selectedTime.Minute;
            // The seconds are fixed at zero, so 09:05 picked at 09:05:41 reaches SetStartTime as
            // 9, 5, 0.
            int sec = 0;
          
             _form1.SetStartTime(year, month, day, hour, min, sec);
             this.Close();
        }
    }
}
