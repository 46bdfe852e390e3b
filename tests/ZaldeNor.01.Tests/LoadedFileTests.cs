/*
 * xunit tests that open a generated data file in the main form and check plotting, cursor picking,
 * start time editing, exports and the gradient window. Each runs inside Ui.Run on the shared UI
 * thread. Dialogs answers the file pickers, message boxes and child forms. The expected numbers
 * come from the three default samples of Files.DataFile: in the grid their pressures read 210.3,
 * 348.9 and 487.5 and their temperatures 25, 75 and 125, one minute apart from Start.
 */
using System.Text;
using ScottPlot.WinForms;
using Xunit;
using ZaldeNor._01.Properties;

namespace ZaldeNor._01.Tests
{
    public class LoadedFileTests
    {
        static readonly DateTime Start = new DateTime(2025, 3, 1, 10, 0, 0);
        /// <summary>
        /// One minute as a fraction of a day, the unit of OLE Automation dates used by the plot's
        /// time axis. Start.ToOADate() + 2 * Step is the third sample, at 10:02.
        /// </summary>
        static readonly double Step = 60 / 86400.0;

        [Fact]
        public void PickPointOnPlotAndInTable()
        {
            Ui.Run(() =>
            {
                var form = Files.OpenData(Files.DataFile());
                var plot = Ui.Get<FormsPlot>(form, "formsPlot1");
                var grid = Ui.Get<DataGridView>(form, "dataGridView1");
                var cursor = Ui.Get<ScottPlot.Plottables.VerticalLine>(form, "_cursorLine");
                var pressureLine = Ui.Get<ScottPlot.Plottables.HorizontalLine>(form, "_PLine");
                var temperatureLine = Ui.Get<ScottPlot.Plottables.HorizontalLine>(form, "_TLine");

                // The pixel of the third sample: time 10:02 and 487.5 on the pressure scale.
                var pixel = plot.Plot.GetPixel(new ScottPlot.Coordinates(Start.ToOADate() + 2 * Step, 487.5));
                var left = new MouseEventArgs(MouseButtons.Left, 1, (int)pixel.X, (int)pixel.Y, 0);
                Ui.Raise(plot, "OnMouseDown", left);
                Ui.Raise(plot, "OnMouseUp", left);
                // A left click near a point selects that sample's row and places the cursor and
                // the two horizontal lines at its time, pressure and temperature.
                Assert.Equal(2, grid.CurrentCell.RowIndex);
                Assert.True(grid.Rows[2].Selected);
                Assert.True(cursor.IsVisible);
                Assert.Equal(Start.ToOADate() + 2 * Step, cursor.X, 9);
                Assert.Equal((487.5, 125.0), (pressureLine.Y, temperatureLine.Y));
                Assert.True(pressureLine.IsVisible && temperatureLine.IsVisible);

                // Setting the grid's current cell moves the cursor the other way, to the first
                // sample at 10:00.
                grid.CurrentCell = grid.Rows[0].Cells[0];
                Assert.Equal(Start.ToOADate(), cursor.X, 9);
                // 20 930 000 Pa is 209.3 bar, and the value shown is one more, 210.3; 2500 raw
                // gives 25.00 C.
                Assert.Equal((210.3, 25.0), (pressureLine.Y, temperatureLine.Y));

                // The limits after fitting the data, kept to compare against after zooming.
                var fitted = plot.Plot.Axes.GetLimits();
                // A wheel delta of 120 is one notch, which zooms and so changes the limits.
                Ui.Raise(plot, "OnMouseWheel", new MouseEventArgs(MouseButtons.None, 0, (int)pixel.X, (int)pixel.Y, 120));
                Assert.NotEqual(fitted, plot.Plot.Axes.GetLimits());
                // A right click restores the fitted limits, hides the cursor and both lines, and
                // clears the current cell.
                var right = new MouseEventArgs(MouseButtons.Right, 1, (int)pixel.X, (int)pixel.Y, 0);
                Ui.Raise(plot, "OnMouseDown", right);
                Ui.Raise(plot, "OnMouseUp", right);
                Assert.Equal(fitted, plot.Plot.Axes.GetLimits());
                Assert.False(cursor.IsVisible || pressureLine.IsVisible || temperatureLine.IsVisible);
                Assert.Null(grid.CurrentCell);
            });
        }

        [Fact]
        public void EditStartTimeRewritesLineThreeAndReloads()
        {
            Ui.Run(() =>
            {
                var path = Files.DataFile();
                var form = Files.OpenData(path);
                // The new date comes from the first picker and the time of day from the second;
                // the second picker's date part is not used.
                using (new Dialogs().Form<StartTimeEditform>(edit =>
                {
                    Ui.Get<DateTimePicker>(edit, "dateTimePicker1").Value = new DateTime(2024, 5, 6);
                    Ui.Get<DateTimePicker>(edit, "dateTimePicker2").Value = new DateTime(2000, 1, 1, 7, 45, 30);
                    Ui.Click(edit, "btn_EditSave");
                }))
                    Ui.Click(form, "btn_Edit");

                // Only line index 2 is rewritten, and the 30 seconds in the picker are written as
                // 0.
                Assert.Equal("2024;5;6;7;45;0", File.ReadAllLines(path)[2]);
                var grid = Ui.Get<DataGridView>(form, "dataGridView1");
                // Row 1 is one minute after the new start, 7:46, which shows the file was loaded
                // again.
                Assert.Equal(new DateTime(2024, 5, 6, 7, 46, 0), grid.Rows[1].Cells[1].Value);
            });
        }

        [Fact]
        public void ExportTxtAndPng()
        {
            Ui.Run(() =>
            {
                var form = Files.OpenData(Files.DataFile());
                var txt = Files.NewPath(".txt");
                var png = Files.NewPath(".png");
                // Each export answers a save dialog with a temp path. The TXT file is tab
                // separated with Russian headers, and the PNG has the plot control's size.
                using (new Dialogs().File(txt)) Ui.Click(form, "btn_ExportTXT");
                using (new Dialogs().File(png)) Ui.Click(form, "btn_ExportPNG");

                Assert.Equal(new[]
                {
                    "ДатаВремя\tДавление,бар(абс)\tТемпература,C",
                    "2025-03-01 10:00:00\t210.300\t25.000",
                    "2025-03-01 10:01:00\t348.900\t75.000",
                    "2025-03-01 10:02:00\t487.500\t125.000",
                }, File.ReadAllLines(txt, Encoding.UTF8));

                var plot = Ui.Get<FormsPlot>(form, "formsPlot1");
                using var image = System.Drawing.Image.FromFile(png);
                Assert.Equal(System.Drawing.Imaging.ImageFormat.Png, image.RawFormat);
                Assert.Equal(plot.Size, image.Size);
            });
        }

        [Fact]
        public void AddGradientPointsNeedsASelectedRow()
        {
            Ui.Run(() =>
            {
                var path = Files.DataFile();
                // The gradient points live next to the data file under the .ipsg extension.
                var gradFile = Path.ChangeExtension(path, ".ipsg");
                var form = Files.OpenData(path);
                var grid = Ui.Get<DataGridView>(form, "dataGridView1");

                // With no row selected, adding a point only shows a message and writes no file.
                using (var dialogs = new Dialogs().Message(DialogResult.OK))
                {
                    Ui.Click(form, "btn_AddGrad");
                    Assert.Equal(new[] { "Выберите данные" }, dialogs.Messages);
                }
                Assert.False(File.Exists(gradFile));

                // Row 1 is the 10:01 sample and row 2 the 10:02 one, each added with its own
                // depth.
                foreach (var (row, depth) in new[] { (1, 1500.5m), (2, 1000m) })
                {
                    grid.CurrentCell = grid.Rows[row].Cells[0];
                    using (new Dialogs().Form<AddGradform>(add =>
                    {
                        Ui.Get<NumericUpDown>(add, "numericUpDownDepth").Value = depth;
                        Ui.Click(add, "btn_AddGradSave");
                    }))
                        Ui.Click(form, "btn_AddGrad");
                }

                // Points are appended in the order added, not sorted by depth, after a units line
                // and a header line. 1500.5 keeps its decimal while 1000 and 75 are written
                // without one.
                Assert.Equal(new[] { "м;бар;C", "Глубина;Давление;Температура", "1500.5;348.9;75", "1000;487.5;125" }, File.ReadAllLines(gradFile));
            });
        }

        [Fact]
        public void GradientWindowSortsExportsAndClears()
        {
            Ui.Run(() =>
            {
                var path = Files.DataFile();
                var gradFile = Path.ChangeExtension(path, ".ipsg");
                // The depths are written out of order so that the window's sorting shows in its
                // grid.
                File.WriteAllLines(gradFile, new[] { "м;бар;C", "Глубина;Давление;Температура", "2000;200;80", "1000;100;40", "1500;160;70" });
                var form = Files.OpenData(path);
                var txt = Files.NewPath(".txt");
                var png = Files.NewPath(".png");
                string[][] rows = null;
                int curvesBefore = 0, curvesAfter = 0;

                // All answers are queued at once. The Gradform action clicks TXT, PNG and delete,
                // and the save dialogs and confirmation those clicks open are taken by the File,
                // File and Message entries, in that order.
                using (var dialogs = new Dialogs().Form<Gradform>(grad =>
                    {
                        var grid = Ui.Get<DataGridView>(grad, "dataGridView1");
                        rows = grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells.Cast<DataGridViewCell>().Select(c => (string)c.Value).ToArray()).ToArray();
                        var plot = Ui.Get<FormsPlot>(grad, "formsPlot1").Plot;
                        curvesBefore = plot.GetPlottables<ScottPlot.Plottables.Scatter>().Count();
                        Ui.Get<CheckBox>(grad, "checkBoxT").Checked = false;
                        curvesAfter = plot.GetPlottables<ScottPlot.Plottables.Scatter>().Count();
                        Ui.Click(grad, "btn_GradTXT");
                        Ui.Click(grad, "btn_GradPNG");
                        Ui.Click(grad, "btn_GradDel");
                    }).File(txt).File(png).Message(DialogResult.Yes))
                {
                    Ui.Click(form, "btn_OpenGrad");
                    Assert.Equal(new[] { "Удалить все данные градиента?" }, dialogs.Messages);
                }

                // Rows come out sorted by depth. Each gradient is the change from the previous row
                // over the depth step, for example (160 - 100) / (1500 - 1000) = 0.120 bar/m and
                // (70 - 40) / 500 = 0.060 C/m; the first row has none.
                Assert.Equal(new[]
                {
                    new[] { "1000.0", "100.000", "40.00", "", "" },
                    new[] { "1500.0", "160.000", "70.00", "0.120", "0.060" },
                    new[] { "2000.0", "200.000", "80.00", "0.080", "0.020" },
                }, rows);
                // There are two curves at first, and unticking the temperature box leaves one.
                Assert.Equal((2, 1), (curvesBefore, curvesAfter));
                Assert.Equal(new[]
                {
                    "Глубина,м;Давление,бар;Температура,C;Градиент_давления,бар/м;Градиент_температуры,C/м",
                    "1000.0;100.000;40.00;;",
                    "1500.0;160.000;70.00;0.120;0.060",
                    "2000.0;200.000;80.00;0.080;0.020",
                }, File.ReadAllLines(txt, Encoding.UTF8));
                Assert.True(new FileInfo(png).Length > 0);
                // Answering Yes to the delete question removes the .ipsg file.
                Assert.False(File.Exists(gradFile));
            });
        }

        [Fact]
        public void OtherLanguageGetsTheRussianColumns()
        {
            Ui.Run(() =>
            {
                // Even with the language set to en, the gradient headers checked below are the
                // Russian ones.
                Settings.Default.Language_set = "en";
                var path = Files.DataFile();
                // This file has no second header line: the line after the units line is already a
                // data row.
                File.WriteAllLines(Path.ChangeExtension(path, ".ipsg"), new[] { "м;бар;C", "1000;100;40", "1500;160;70" });
                var form = Files.OpenData(path);
                var main = Ui.Get<DataGridView>(form, "dataGridView1");
                // The main grid holds typed values, a DateTime and a double, not formatted
                // strings.
                Assert.Equal(new object[] { Start.AddMinutes(1), 348.9 }, new[] { main.Rows[1].Cells[1].Value, main.Rows[1].Cells[2].Value });

                string[] headers = null;
                using (new Dialogs().Form<Gradform>(grad =>
                {
                    headers = Ui.Get<DataGridView>(grad, "dataGridView1").Columns.Cast<DataGridViewColumn>().Select(c => c.HeaderText).ToArray();
                    Ui.Click(grad, "btn_GradClose");
                }))
                    Ui.Click(form, "btn_OpenGrad");
                Assert.Equal(new[] { "Глубина, м", "Давление, бар", "Температура, C", "Градиент давления, бар/м", "Градиент температуры, C/м" }, headers);
            });
        }

        [Fact]
        public void GradientWindowWithoutPointsSaysSo()
        {
            Ui.Run(() =>
            {
                var form = Files.OpenData(Files.DataFile());
                // Three answers in order: the message shown before the window when the .ipsg file
                // is missing, the window itself, and the message its TXT export shows when there
                // are no points.
                using var dialogs = new Dialogs().Message(DialogResult.OK).Form<Gradform>(grad =>
                {
                    Ui.Click(grad, "btn_GradTXT");
                    Ui.Click(grad, "btn_GradClose");
                }).Message(DialogResult.OK);
                Ui.Click(form, "btn_OpenGrad");
                Assert.Equal(new[] { "Файл не найден", "Нет данных" }, dialogs.Messages);
            });
        }
    }
}
