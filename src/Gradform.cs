/*
 * Shows pressure and temperature gradients against depth, as a table and a ScottPlot chart. The
 * data comes from the .ipsg file next to the path given to the constructor. Gradform_Load is the
 * single entry point: it localizes the buttons, resets the grid and plot input, reads the units
 * from the file's first line and builds five columns. It then passes the list from
 * LoadAndProcessCalcFile to ShowPointsInGrid and PlotGradients. The unit fields set during load
 * are shared by the headers, axis labels and TXT export. Both check boxes rerun the whole load, so
 * every toggle rereads the file and rebuilds the grid; the other buttons delete the .ipsg file or
 * export the grid rows as text and the chart as PNG.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ScottPlot;

using ScottPlot.Interactivity;
using ScottPlot.Interactivity.UserActionResponses;





namespace ZaldeNor._01
{
    public partial class Gradform : Form
    {
        /// <summary>
        /// Path of the source data file; only its directory and base name matter, since the .ipsg
        /// path is derived from it with a new extension.
        /// </summary>
        private string _currentFilePath;
        /// <summary>
        /// Used only to prefix the default file names offered by the TXT and PNG export dialogs.
        /// </summary>
        private int _id;
         
        /// <summary>
        /// Depth unit text taken from field 0 of the .ipsg first line; it stays null until
        /// Gradform_Load gets past the missing-file check, and is reused in headers, axis labels
        /// and the export header.
        /// </summary>
        private string UnitsD = null;
        /// <summary>
        /// Pressure unit text from field 1 of the first line; gradient units are built as this
        /// value over UnitsD.
        /// </summary>
        private string UnitsP = null;
        /// <summary>
        /// Temperature unit text from field 2 of the first line.
        /// </summary>
        private string UnitsT = null;



        /// <summary>
        /// Only stores its arguments; no file is touched until the Load event, which
        /// InitializeComponent wires to Gradform_Load.
        /// </summary>
        public Gradform(string currentFilePath, int id)
        {
            InitializeComponent();

            _currentFilePath = currentFilePath;
            _id = id;
        }

        /// <summary>
        /// Also called directly by both check box handlers, so every step here must be safe to
        /// repeat on an already populated form.
        /// </summary>
        private void Gradform_Load(object sender, EventArgs e)
        {
           
           

            // Any language setting other than "kz" or "ru" leaves the designer's Russian button
            // texts in place.
            switch (Properties.Settings.Default.Language_set)
            {
                case "kz": btn_GradDel.Text = "Тазарту"; btn_GradClose.Text = "Жабу"; break;

                case "ru": btn_GradDel.Text = "Очистить"; btn_GradClose.Text = "Закрыть"; break;


            }




            //1) Очищаем табличку
            dataGridView1.DataSource = null;
            // Clearing columns and rows matters because the check boxes rerun this method; without
            // it a second run would append five more columns and a second copy of every row.
            dataGridView1.Columns.Clear();
            dataGridView1.Rows.Clear();




            dataGridView1.ReadOnly = true;//запрет редактирования

            dataGridView1.AllowUserToAddRows = false; //убирает кнопку добавления
            dataGridView1.RowHeadersVisible = false; //убирает стрелку вначале строки
            dataGridView1.AutoGenerateColumns = false; // столбцы только те, что мы добавили вручную
            dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect; // выделяется вся строка

            dataGridView1.EnableHeadersVisualStyles = false; //убирает изменения заголовка при наведении
            // Making the selected header colors equal to the normal ones keeps a header cell
            // looking the same when it is selected.
            dataGridView1.ColumnHeadersDefaultCellStyle.SelectionBackColor = dataGridView1.ColumnHeadersDefaultCellStyle.BackColor; //
            dataGridView1.ColumnHeadersDefaultCellStyle.SelectionForeColor = dataGridView1.ColumnHeadersDefaultCellStyle.ForeColor; //

            dataGridView1.ShowCellToolTips = false; // выключает хинты неправильного ввода

            formsPlot1.UserInputProcessor.IsEnabled = true;//запуск дополнительного функционала графика
            // Reset runs before the right-click response is added, so each rerun of the load
            // starts from the processor's default responses.
            formsPlot1.UserInputProcessor.Reset(); //сброс
            formsPlot1.UserInputProcessor.DoubleLeftClickBenchmark(false);//отключение автомаштабирования двойного клика мыши
            formsPlot1.Menu?.Clear();//отключение менюшки ПКМ
            var rightClickToAutoscale = new SingleClickAutoscale(StandardMouseButtons.Right);//автомаштабирование по одинарному клику
            formsPlot1.UserInputProcessor.UserActionResponses.Add(rightClickToAutoscale);//запуск автомаштабирования
            formsPlot1.Plot.ScaleFactor = 1.6; // Устанавливает точный DPI масштаб графика на принтере
            formsPlot1.Plot.Axes.Hairline(true);
            formsPlot1.Plot.Axes.AutoScale(); //Автомаштабирование



            // The grid file shares the data file's name with the extension swapped, e.g.
            // "well.dat" becomes "well.ipsg"; a null _currentFilePath gives a null path, which
            // File.Exists reports as missing.
            string gradFilePath = Path.ChangeExtension(_currentFilePath, ".ipsg"); // Файл .ipsg

            // The status bar always shows the path that was looked up, including when the file
            // turns out to be missing.
            toolStripStatusLabel1.Text = gradFilePath;

            if (!File.Exists(gradFilePath)) //отсутствует файл
            {
                // With a language other than "kz" or "ru" the missing file is reported by no
                // message at all.
                switch (Properties.Settings.Default.Language_set)
                {
                    case "kz": MessageBox.Show("Файл табылмады"); break;

                    case "ru": MessageBox.Show("Файл не найден"); break;
                }




                // Leaving here keeps the grid empty and the unit fields as they were, so both
                // export buttons then report that there is no data.
                return;
            }

            // Читаем первую строку для единиц измерения
            var firstLine = File.ReadLines(gradFilePath).First();
            // The file must have at least one line, and that line at least three ';' fields, or
            // the reads below cannot succeed; any fields after the third are ignored.
            var parts = firstLine.Split(';');

            UnitsD = parts[0];
            UnitsP = parts[1];
            UnitsT = parts[2];

            // Any language other than "kz" gets the "ru" columns. ShowPointsInGrid adds five values
            // per row, so the grid needs exactly these five columns in this order.
            switch (Properties.Settings.Default.Language_set)
            {
                // The Kazakh headers differ from the Russian ones only in the two gradient
                // columns.
                case "kz":

                    // Заголовки gridview
                    dataGridView1.Columns.Add(new DataGridViewTextBoxColumn
                    {
                        Name = "Depth",
                        HeaderText = $"Глубина, {UnitsD}",
                        Width = 180,
                        DefaultCellStyle = { Format = "F1" }
                    });

                    // Grid cells receive preformatted strings from ShowPointsInGrid, so these
                    // Format values only describe the intended precision.
                    dataGridView1.Columns.Add(new DataGridViewTextBoxColumn
                    {
                        Name = "Pressure",
                        HeaderText = $"Давление, {UnitsP}",
                        AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill,
                        DefaultCellStyle = { Format = "F3" }
                    });

                    dataGridView1.Columns.Add(new DataGridViewTextBoxColumn
                    {
                        Name = "Temperature",
                        HeaderText = $"Температура, {UnitsT}",
                        AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill,
                        DefaultCellStyle = { Format = "F2" }
                    });

                    // Gradient units are written as pressure over depth, matching dp / dDepth in
                    // LoadAndProcessCalcFile.
                    dataGridView1.Columns.Add(new DataGridViewTextBoxColumn
                    {
                        Name = "PressureGradient",
                        HeaderText = $"Давление градиенті, {UnitsP}/{UnitsD}",
                        AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill,
                        DefaultCellStyle = { Format = "F3" }
                    });

                    dataGridView1.Columns.Add(new DataGridViewTextBoxColumn
                    {
                        Name = "TemperatureGradient",
                        HeaderText = $"Температура градиенті, {UnitsT}/{UnitsD}",
                        AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill,
                        DefaultCellStyle = { Format = "F3" }
                    });

                    break;


                case "ru":
                // A language with no case of its own gets the Russian headers here, unlike the
                // button texts, labels and messages elsewhere, which are left unset.
                default:
                    // Заголовки gridview
                    dataGridView1.Columns.Add(new DataGridViewTextBoxColumn
                    {
                        Name = "Depth",
                        HeaderText = $"Глубина, {UnitsD}",
                        Width = 180,
                        DefaultCellStyle = { Format = "F1" }
                    });

                    dataGridView1.Columns.Add(new DataGridViewTextBoxColumn
                    {
                        Name = "Pressure",
                        HeaderText = $"Давление, {UnitsP}",
                        AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill,
                        DefaultCellStyle = { Format = "F3" }
                    });

                    dataGridView1.Columns.Add(new DataGridViewTextBoxColumn
                    {
                        Name = "Temperature",
                        HeaderText = $"Температура, {UnitsT}",
                        AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill,
                        DefaultCellStyle = { Format = "F2" }
                    });

                    dataGridView1.Columns.Add(new DataGridViewTextBoxColumn
                    {
                        Name = "PressureGradient",
                        HeaderText = $"Градиент давления, {UnitsP}/{UnitsD}",
                        AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill,
                        DefaultCellStyle = { Format = "F3" }
                    });

                    dataGridView1.Columns.Add(new DataGridViewTextBoxColumn
                    {
                        Name = "TemperatureGradient",
                        HeaderText = $"Градиент температуры, {UnitsT}/{UnitsD}",
                        AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill,
                        DefaultCellStyle = { Format = "F3" }
                    });
                    break;

            }






            // Загружаем данные, считаем градиент давления и температуры
            List<CalcPoint> points = LoadAndProcessCalcFile(gradFilePath);



            // Показываем точки в таблице
            ShowPointsInGrid(points);

            // Строим графики
            PlotGradients(points);
        }


        #region Чтение и расчёт градиентов


        /// <summary>
        /// Returns the points sorted by depth, each with a backward-difference gradient against the
        /// previous shallower point; returns an empty list when the file is missing.
        /// </summary>
        private List<CalcPoint> LoadAndProcessCalcFile(string filePath)
        {
            var points = new List<CalcPoint>();

            if (!File.Exists(filePath))
            {
                return points;
            }

            // Every line is scanned, including the units line; it drops out either through the
            // prefix check or because its fields do not parse as numbers.
            foreach (var rawLine in File.ReadLines(filePath))
            {
                if (string.IsNullOrWhiteSpace(rawLine))
                    continue;

                // Header-like lines beginning with "Pressure;" or "м;" in any letter case are
                // skipped before parsing is tried.
                if (rawLine.StartsWith("Pressure;", StringComparison.OrdinalIgnoreCase) ||
                    rawLine.StartsWith("м;", StringComparison.OrdinalIgnoreCase))
                    continue;

                var parts = rawLine.Split(';');
                // Fewer than three fields skips the line; extra fields are ignored.
                if (parts.Length < 3)
                    continue;

                // Field order in the file is depth, pressure, temperature, parsed with the
                // invariant culture so '.' is the decimal separator; a line is dropped if any of
                // the three fails.
                if (double.TryParse(parts[0], NumberStyles.Any, CultureInfo.InvariantCulture, out double depth) &&
                    double.TryParse(parts[1], NumberStyles.Any, CultureInfo.InvariantCulture, out double pressure) &&
                    double.TryParse(parts[2], NumberStyles.Any, CultureInfo.InvariantCulture, out double temperature))
                {
                    points.Add(new CalcPoint
                    {
                        Pressure = pressure,
                        Temperature = temperature,
                        Depth = depth
                    });
                }
            }

            // Сортируем по глубине
            points = points.OrderBy(p => p.Depth).ToList();

            // Считаем градиенты
            for (int i = 0; i < points.Count; i++)
            {
                // The shallowest point has no predecessor, so both of its gradients stay null and
                // later show as empty cells.
                if (i == 0)
                {
                    points[i].PressureGradient = null;
                    points[i].TemperatureGradient = null;
                    continue;
                }

                // After the sort this difference is never negative, so the check below only
                // catches points at the same depth.
                double dDepth = points[i].Depth - points[i - 1].Depth;

                // Two points at the same depth would divide by zero, so the deeper one in sort
                // order gets null gradients instead; OrderBy is stable, so equal depths keep their
                // file order.
                if (Math.Abs(dDepth) < 1e-12)
                {
                    points[i].PressureGradient = null;
                    points[i].TemperatureGradient = null;
                    continue;
                }

                double dp = points[i].Pressure - points[i - 1].Pressure;
                double dt = points[i].Temperature - points[i - 1].Temperature;

                // Градиенты вычисляем по глубине
                points[i].PressureGradient = Math.Round(dp / dDepth, 3);
                // Example: depths 100 and 110, pressures 10.0 and 10.5, temperatures 20.0 and 20.3
                // give 0.5 / 10 = 0.05 and 0.3 / 10 = 0.03, rounded to three decimals.
                points[i].TemperatureGradient = Math.Round(dt / dDepth, 3);

            }

            return points;
        }


        #endregion Чтение и расчёт градиентов

        #region Вывод данных в DataGridView1

        /// <summary>
        /// Values go in as invariant-culture strings in the fixed column order Depth, Pressure,
        /// Temperature, PressureGradient, TemperatureGradient, so the column count and order built
        /// in Gradform_Load must match.
        /// </summary>
        private void ShowPointsInGrid(List<CalcPoint> points)
        {
            foreach (var p in points)
            {
                // Missing gradients become empty strings rather than null, so the TXT export
                // writes empty fields between the separators for them.
                dataGridView1.Rows.Add(
                    p.Depth.ToString("F1", CultureInfo.InvariantCulture),
                    p.Pressure.ToString("F3", CultureInfo.InvariantCulture),
                    p.Temperature.ToString("F2", CultureInfo.InvariantCulture),
                    p.PressureGradient.HasValue ? p.PressureGradient.Value.ToString("F3", CultureInfo.InvariantCulture) : "",
                    p.TemperatureGradient.HasValue ? p.TemperatureGradient.Value.ToString("F3", CultureInfo.InvariantCulture) : ""
                   );
            }

            // Without this the first added row would appear selected when the form opens.
            dataGridView1.ClearSelection();
        }

        #endregion Вывод данных в DataGridView1

        #region Plot1

        /// <summary>
        /// Draws each enabled gradient as a curve whose x is the gradient and y is the depth;
        /// pressure uses the bottom axis and temperature the top axis.
        /// </summary>
        private void PlotGradients(List<CalcPoint> points)
        {

            // An empty list leaves the plot exactly as it was, without clearing it.
            if (points == null || points.Count == 0)
                return;

            // Only points that have both gradients are drawn, so the first point and any
            // repeated-depth points are left off both curves.
            var drawPoints = points
            .Where(p => p.PressureGradient.HasValue && p.TemperatureGradient.HasValue)
            .ToList();

            if (drawPoints.Count == 0)
                return;




            


            double[] depth = drawPoints.Select(p => p.Depth).ToArray();
            double[] pressureGradient = drawPoints.Select(p => p.PressureGradient.Value).ToArray();
            double[] temperatureGradient = drawPoints.Select(p => p.TemperatureGradient.Value).ToArray();

            // Earlier curves are removed here, so a rerun after a check box toggle redraws only
            // the series that are still checked.
            formsPlot1.Plot.Clear();

            if (checkBoxP.Checked == true)
            {
                // Градиент давления - основная ось снизу (метры по горизонтали)
                var presScatter = formsPlot1.Plot.Add.Scatter(pressureGradient, depth);
                // Binding the series to the bottom axis lets the pressure and temperature curves
                // keep separate horizontal scales.
                presScatter.Axes.XAxis = formsPlot1.Plot.Axes.Bottom; // ← нижняя ось как основная
                presScatter.Color = ScottPlot.Colors.Blue;
                presScatter.LineWidth = 1;

                formsPlot1.Plot.Axes.Bottom.Label.IsVisible = true;

                // For other languages the bottom label keeps whatever text it already had.
                switch (Properties.Settings.Default.Language_set)
                {
                    case "kz":
                        formsPlot1.Plot.Axes.Bottom.Label.Text = $"Давление градиенті, {UnitsP}/{UnitsD}";
                        break;
                    case "ru":
                        formsPlot1.Plot.Axes.Bottom.Label.Text = $"Градиент давления, {UnitsP}/{UnitsD}";
                        break;
                }







                formsPlot1.Plot.Axes.Bottom.TickLabelStyle.IsVisible = true;

            }
            else
            {
                // When pressure is unchecked the bottom axis keeps its line but loses its numbers
                // and caption.
                formsPlot1.Plot.Axes.Bottom.TickLabelStyle.IsVisible = false;
                formsPlot1.Plot.Axes.Bottom.Label.IsVisible = false;
            }

            if (checkBoxT.Checked == true)
            {
                // Градиент температуры - вторая ось сверху (для удобства просмотра)
                var tempScatter = formsPlot1.Plot.Add.Scatter(temperatureGradient, depth);
                tempScatter.Axes.XAxis = formsPlot1.Plot.Axes.Top; // ← Присваиваем верхнюю ось
                tempScatter.Color = ScottPlot.Colors.Red;
                tempScatter.LineWidth = 1;

                // The temperature caption is shown through the plot title, which sits above the
                // top axis that this series uses.
                formsPlot1.Plot.Axes.Title.Label.IsVisible = true;
                switch (Properties.Settings.Default.Language_set)
                {
                    case "kz":
                        formsPlot1.Plot.Axes.Title.Label.Text = $"Температура градиенті, {UnitsT}/{UnitsD}";
                        break;
                    case "ru":
                        formsPlot1.Plot.Axes.Title.Label.Text = $"Градиент температуры, {UnitsT}/{UnitsD}";
                        break;
                }





                formsPlot1.Plot.Axes.Top.TickLabelStyle.IsVisible = true;

            }
            else
            {
                // Hiding the top tick labels and the title mirrors what the else branch for
                // pressure does on the bottom axis.
                formsPlot1.Plot.Axes.Top.TickLabelStyle.IsVisible = false;
                formsPlot1.Plot.Axes.Title.Label.IsVisible = false;
            }

            // Ось Y - ГЛУБИНА (вертикальная ось слева)
            formsPlot1.Plot.Axes.Left.Label.Text = $"Глубина, {UnitsD}";




            // Инвертируем ось Y, чтобы глубина росла сверху вниз
            formsPlot1.Plot.Axes.InvertY();


            // Scale, hairline axes and autoscale are applied again after the series are added, so
            // the axis limits fit the new data.
            formsPlot1.Plot.ScaleFactor = 1.6; // Устанавливает точный DPI масштаб графика на принтере
            formsPlot1.Plot.Axes.Hairline(true);
            formsPlot1.Plot.Axes.AutoScale(); //Автомаштабирование

            // Nothing drawn above appears on screen until this refresh.
            formsPlot1.Refresh();
        }

        #endregion Plot1

        /// <summary>
        /// Rebuilds everything through Gradform_Load, which reads checkBoxP.Checked when it reaches
        /// PlotGradients.
        /// </summary>
        private void checkBoxP_CheckedChanged(object sender, EventArgs e)
        {
            Gradform_Load(this, EventArgs.Empty);
        }

        /// <summary>
        /// Same full reload as the pressure box; the chart then includes or omits the temperature
        /// curve.
        /// </summary>
        private void checkBoxT_CheckedChanged(object sender, EventArgs e)
        {
            Gradform_Load(this, EventArgs.Empty);
        }

        /// <summary>
        /// Deletes the whole .ipsg file after confirmation, then closes the form so no stale table
        /// or chart stays visible.
        /// </summary>
        private void btn_GradDel_Click(object sender, EventArgs e)
        {
            // Starts as None, so with a language other than "kz" or "ru" no question is asked and
            // nothing is deleted.
            DialogResult dialog = DialogResult.None;
            switch (Properties.Settings.Default.Language_set)
            {
                case "kz": dialog = MessageBox.Show("Барлық градиент деректері өшірілсін бе?", "Назар аударыңыз", MessageBoxButtons.YesNo, MessageBoxIcon.Question); break;

                case "ru": dialog = MessageBox.Show("Удалить все данные градиента?", "Внимание", MessageBoxButtons.YesNo, MessageBoxIcon.Question); break;


            }

            if (dialog == DialogResult.Yes)
            {


                // Удаляем файл с точками и их градиентами
                string gradFilePath = Path.ChangeExtension(_currentFilePath, ".ipsg"); // Файл .ipsg
                // The existence check lets a confirmed delete go ahead and close the form even if
                // the file has already gone.
                if (File.Exists(gradFilePath))
                {
                    File.Delete(gradFilePath);
                }
                // Close is reached only after a Yes answer; answering No keeps the form and the
                // file.
                Close();
            }
        }

        /// <summary>
        /// Writes the grid's cell values as ';'-separated text, one line per grid row, after a
        /// header line with units.
        /// </summary>
        private void btn_GradTXT_Click(object sender, EventArgs e)
        {

            /////// экспорт в txt 


            // Проверка: есть ли данные для экспорта
            if (dataGridView1.Rows.Count == 0)
            {
                // Messages here exist only for "kz" and "ru"; other settings return silently.
                switch (Properties.Settings.Default.Language_set)
                {
                    case "kz": MessageBox.Show("Деректер жоқ"); break;
                    case "ru": MessageBox.Show("Нет данных"); break;

                }

                return;
            }

            using SaveFileDialog saveFileDialog = new SaveFileDialog();
            switch (Properties.Settings.Default.Language_set)
            {
                case "kz": saveFileDialog.Title = "Деректерді сақтау"; break;

                case "ru": saveFileDialog.Title = "Сохранить данные"; break;

            }

            saveFileDialog.Filter = "(*.txt)|*.txt";
            // The default name starts with _id, e.g. id 7 gives 7_gradient_data_export.txt.
            saveFileDialog.FileName = $"{_id}_gradient_data_export"; // имя по умолчанию
            saveFileDialog.DefaultExt = "txt";

            if (saveFileDialog.ShowDialog() != DialogResult.OK)
                return; // Пользователь отменил сохранение

            // An existing file at this path is overwritten because the writer below is opened with
            // append set to false.
            string path = saveFileDialog.FileName;

            // Создаём и записываем TXT файл
            using StreamWriter writer = new StreamWriter(path, false, System.Text.Encoding.UTF8);

            // 1. Записываем заголовок с единицами измерения
            // Предполагаем, что в таблице 5 столбцов (глубина, давление, температура, градиент P, градиент T)
            writer.WriteLine(
            $"Глубина,{UnitsD};" +
            $"Давление,{UnitsP};" +
            $"Температура,{UnitsT};" +
            $"Градиент_давления,{UnitsP}/{UnitsD};" +
            $"Градиент_температуры,{UnitsT}/{UnitsD}"
            );

            // 2. Записываем строки данных
            foreach (DataGridViewRow row in dataGridView1.Rows)
            {
                // Пропускаем новую строку (если пользователь добавлял)
                if (row.IsNewRow) continue;

                // Cells are written in column order, so the output matches the header only while
                // the grid has the five columns built in Gradform_Load.
                for (int i = 0; i < dataGridView1.Columns.Count; i++)
                {
                    // Grid values are already formatted strings, so the text file keeps the same
                    // decimals as the table.
                    var cellValue = row.Cells[i].Value;
                    if (cellValue != null)
                    {
                        // Пишем значения, разделённые ';'
                        writer.Write(Convert.ToString(cellValue, CultureInfo.InvariantCulture));
                    }

                    // The separator goes only between columns, so a row with no gradients ends in
                    // ";;".
                    if (i < dataGridView1.Columns.Count - 1)
                        writer.Write(";"); // Разделитель между колонками
                }
                // The using declarations close the writer and dialog when the method returns,
                // which flushes the text to disk.
                writer.WriteLine(); // Переход на новую строку
            }

        }

        /// <summary>
        /// Saves the current chart as a PNG; the row check uses the grid as the sign that data was
        /// loaded.
        /// </summary>
        private void btn_GradPNG_Click(object sender, EventArgs e)
        {
            if (dataGridView1.Rows.Count == 0)
            {
                // As with the TXT export, only "kz" and "ru" get a message before returning.
                switch (Properties.Settings.Default.Language_set)
                {
                    case "kz": MessageBox.Show("Деректер жоқ"); break;
                    case "ru": MessageBox.Show("Нет данных"); break;

                }



                return;
            }

            using SaveFileDialog saveFileDialog = new SaveFileDialog();
            switch (Properties.Settings.Default.Language_set)
            {
                case "kz": saveFileDialog.Title = "Суретті сақтау"; break;

                case "ru": saveFileDialog.Title = "Сохранить изображение"; break;

            }
            saveFileDialog.Filter = "(*.png)|*.png";
            // The default name starts with _id, like the TXT export name.
            saveFileDialog.FileName = $"{_id}_garadient_image_export"; // имя по умолчанию
            saveFileDialog.DefaultExt = "png";

            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                // The image is rendered at the control's current pixel size, so a larger window
                // gives a larger picture; it includes only the curves currently checked.
                using var image = formsPlot1.Plot.GetImage(formsPlot1.Width, formsPlot1.Height);
                image.Save(saveFileDialog.FileName, ImageFormat.Png, quality: 85);
            }

        }

        /// <summary>
        /// Closes without touching the .ipsg file, unlike the delete button.
        /// </summary>
        private void btn_GradClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
