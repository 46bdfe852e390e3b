/*
 * xUnit tests that drive Form1 through the Ui, Files and Dialogs helpers inside Ui.Run, clicking
 * buttons and reading controls and private fields by name. They cover the empty start state,
 * opening a data file, unit conversion from saved settings, and the refusal or clearing that
 * damaged files cause.
 */
using Xunit;
using ZaldeNor._01.Properties;

namespace ZaldeNor._01.Tests
{
    public class DataFileTests
    {
        [Fact]
        public void StartShowsEmptyMainWindow()
        {
            Ui.Run(() =>
            {
                var form = Ui.ShowMain();
                var menu = Ui.Get<MenuStrip>(form, "menuStrip1");
                Assert.Equal(new[] { "Настройки", "Тіл", "Помощь" }, menu.Items.Cast<ToolStripItem>().Select(i => i.Text));
                Assert.True(Ui.Get<Button>(form, "btn_Connect").Enabled);
                Assert.True(Ui.Get<Button>(form, "btn_Open").Enabled);
                // Before a gauge is connected or a file is opened, only connecting and opening are
                // enabled; every gauge and data action stays off.
                foreach (var name in new[] { "btn_Program", "btn_Download", "btn_Edit", "btn_ExportTXT", "btn_ExportPNG", "btn_AddGrad", "btn_OpenGrad" })
                    Assert.False(Ui.Get<Button>(form, name).Enabled, name);
                var grid = Ui.Get<DataGridView>(form, "dataGridView1");
                Assert.Equal(new[] { "#", "Дата/Время", "Давление, бар(абс)", "Температура, C" }, grid.Columns.Cast<DataGridViewColumn>().Select(c => c.HeaderText));
                Assert.Equal(0, grid.RowCount);
            });
        }

        [Fact]
        public void OpenShowsConvertedSamples()
        {
            Ui.Run(() =>
            {
                // The default data file yields three samples one minute apart, and its header
                // fills the model and serial-number boxes.
                var path = Files.DataFile();
                var form = Files.OpenData(path);
                Assert.Equal("SUNKAR-S, 700BAR, 150C", Ui.Get<TextBox>(form, "textBox1").Text);
                Assert.Equal("4321", Ui.Get<TextBox>(form, "textBox2").Text);
                Assert.Equal(path, Ui.Get<ToolStripStatusLabel>(form, "toolStripStatusLabel1").Text);
                // The comma is replaced so the check passes where the culture uses a decimal
                // comma; 0.05 h is 180 s, three samples at one minute each, not the two minutes
                // from first to last.
                Assert.Equal("|  Общее время: 0.05 часов", Ui.Get<ToolStripStatusLabel>(form, "toolStripStatusLabel2").Text.Replace(',', '.'));

                var grid = Ui.Get<DataGridView>(form, "dataGridView1");
                Assert.Equal(3, grid.RowCount);
                // Cells hold typed values, so the index is an int, the time a DateTime and the
                // readings doubles.
                object[] Row(int i) => Enumerable.Range(0, 4).Select(c => grid.Rows[i].Cells[c].Value).ToArray();
                // one sample in each temperature band of rawTOunits
                Assert.Equal(new object[] { 0, new DateTime(2025, 3, 1, 10, 0, 0), 210.3, 25.0 }, Row(0));
                Assert.Equal(new object[] { 1, new DateTime(2025, 3, 1, 10, 1, 0), 348.9, 75.0 }, Row(1));
                Assert.Equal(new object[] { 2, new DateTime(2025, 3, 1, 10, 2, 0), 487.5, 125.0 }, Row(2));

                Assert.Equal(2, Ui.Get<ScottPlot.WinForms.FormsPlot>(form, "formsPlot1").Plot.GetPlottables<ScottPlot.Plottables.Signal>().Count());
                // With data loaded, editing, both exports and the gradient actions become
                // available.
                foreach (var name in new[] { "btn_Edit", "btn_ExportTXT", "btn_ExportPNG", "btn_AddGrad", "btn_OpenGrad" })
                    Assert.True(Ui.Get<Button>(form, name).Enabled, name);
            });
        }

        /// <summary>
        /// One raw sample 600000;4000 read under each saved unit pair: 34 890 000 Pa absolute, 100
        /// 000 Pa less as gauge, divided by 100 000 for bar, by about 6894.76 for psi (5060.37),
        /// and 75 C as 75 × 9/5 + 32 = 167 F.
        /// </summary>
        [Theory]
        [InlineData("paa", "C", 34890000.0, 75.0)]
        [InlineData("pag", "F", 34790000.0, 167.0)]
        [InlineData("bara", "C", 348.9, 75.0)]
        [InlineData("barg", "F", 347.9, 167.0)]
        [InlineData("psia", "C", 5060.37, 75.0)]
        public void SavedUnitsConvertTheSamples(string unitP, string unitT, double pressure, double temperature)
        {
            Ui.Run(() =>
            {
                // These writes change the shared Settings.Default, so the units stay set for
                // anything that runs later in the same process.
                Settings.Default.UnitsP_set = unitP;
                Settings.Default.UnitsT_set = unitT;
                var form = Files.OpenData(Files.DataFile("600000;4000"));
                // A one-element array means the file gives exactly one converted sample.
                Assert.Equal(new[] { pressure }, Ui.Get<double[]>(form, "_pressure"));
                Assert.Equal(new[] { temperature }, Ui.Get<double[]>(form, "_temp"));
            });
        }

        [Fact]
        public void ShortFileClearsSilentlyAndWrongHeaderOrNumberIsRefused()
        {
            Ui.Run(() =>
            {
                // A good file is opened first so that each bad file after it can be seen to clear
                // the grid.
                var form = Files.OpenData(Files.DataFile());
                var grid = Ui.Get<DataGridView>(form, "dataGridView1");
                var shortFile = Files.NewPath(".garvaren");
                // Keeping only the first 36 lines makes the file too short; the Dialogs scope
                // answers only the file prompt, matching the expected silent clear.
                File.WriteAllLines(shortFile, File.ReadAllLines(Files.DataFile()).Take(36));
                using (new Dialogs().File(shortFile)) Ui.Click(form, "btn_Open");
                Assert.Equal(0, grid.RowCount);
                Assert.Equal("", Ui.Get<TextBox>(form, "textBox2").Text);

                var wrongHeader = Files.DataFile();
                // Only the first line is replaced and the rest kept, so the refusal comes from the
                // header alone.
                File.WriteAllLines(wrongHeader, new[] { "OTHER;100;4321" }.Concat(File.ReadAllLines(wrongHeader).Skip(1)));
                using (var dialogs = new Dialogs().File(wrongHeader).Message(DialogResult.OK))
                {
                    Ui.Click(form, "btn_Open");
                    Assert.Equal(new[] { "Ошибка открытия файла" }, dialogs.Messages);
                }
                Assert.Equal(0, grid.RowCount);

                // Reopening a good file refills the grid before the next failure.
                using (new Dialogs().File(Files.DataFile())) Ui.Click(form, "btn_Open");
                // The second sample has a letter O in place of a zero, so it cannot be read as a
                // number; the whole file is refused, not just that row, as the empty grid and
                // serial box show.
                using (var dialogs = new Dialogs().File(Files.DataFile("600000;4000", "60O000;4000")).Message(DialogResult.OK))
                {
                    Ui.Click(form, "btn_Open");
                    Assert.Equal(new[] { "Ошибка открытия файла" }, dialogs.Messages);
                }
                Assert.Equal(0, grid.RowCount);
                Assert.Equal("", Ui.Get<TextBox>(form, "textBox2").Text);
                Assert.False(Ui.Get<Button>(form, "btn_Edit").Enabled);
            });
        }
    }
}
