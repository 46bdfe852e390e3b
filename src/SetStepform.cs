/*
 * A small dialog that shows its captions in the language saved in the settings and passes a chosen
 * step back to the main form it was given. Clicking save hands the spinner's value to that form's
 * SetStep and closes the dialog.
 */
using System;
using System.Windows.Forms;

namespace ZaldeNor._01
{
    public partial class SetStepform : Form
    {
        //  через конструктор получаем доступ к любым членам формы класса Form1 без дополнительных вызовов Form1
        private Form1 _form1;

        public SetStepform(Form1 form1)
        {
            InitializeComponent();
            this._form1 = form1;
        }

        private void SetStepform_Load(object sender, EventArgs e)
        {
            // Only "kz" and "ru" are handled; any other value keeps the designer's texts.
            switch (Properties.Settings.Default.Language_set)
            {
                case "kz":
                    this.Text = "Жазу қадамы";
                    label1.Text = "Қадам, с";
                    btn_StepSave.Text = "Сақтау";
                    break;

                case "ru":
                    this.Text = "Шаг записи";
                    label1.Text = "Шаг, с";
                    btn_StepSave.Text = "Сохранить";
                    break;
            }
        }

        // Шаг записи в секундах уходит в прибор
        private void btn_StepSave_Click(object sender, EventArgs e)
        {
            // The cast to int drops any fractional part of the decimal value, so 2.7 becomes 2.
            _form1.SetStep((int)numericUpDown1.Value);
            this.Close();
        }
    }
}
