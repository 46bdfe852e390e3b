/*
 * Main window that talks to a pressure and temperature device over a serial port, saves its
 * readings to a semicolon-separated text file, and shows a loaded file as a dual-axis time plot
 * beside a virtual table. Sp_DataReceived cuts the incoming bytes into 19-byte packets and queues
 * each to ProcessPacket on the UI thread. There each reply stores a value, often appends lines to
 * the file at _currentFilePath, and sends the next 11-byte command, so a download is a chain of
 * requests and replies. LoadAndPlot reads such a file back and converts raw counts with the
 * calibration tables through rawTOunits and the unit settings. It fills _pressure and _temp, which
 * the table, the plot crosshair and both exports all index by sample number. The table and the
 * plot keep one selected sample in step through MoveCursorToIndex and SelectGridRow, and _syncing
 * stops each side from re-triggering the other.
 */
using ZaldeNor._01.Properties;
using ScottPlot;
using ScottPlot.WinForms;
using System.Globalization;
using System.Text;

namespace ZaldeNor._01
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Serial link to the device; the port name is read again from settings on each connect.
        /// Every command written by this form is 11 bytes: 0x99, 0x88, a command byte, then zeros
        /// or a big-endian 32-bit argument in bytes 3 to 6.
        /// </summary>
        private System.IO.Ports.SerialPort sp;
        /// <summary>
        /// Assembly buffer for one 19-byte reply; rxIndex counts how many of its bytes are filled.
        /// One packet may arrive spread over several DataReceived calls, so both fields persist
        /// between calls.
        /// </summary>
        private byte[] rxBuf = new byte[19];
        private int rxIndex;

        /// <summary>
        /// Each dialog is created once with the form and reopened with ShowDialog, which hides
        /// rather than disposes it on close, so it keeps its controls between openings.
        /// </summary>
        COMportform COMportform = new COMportform();
        Unitsform Unitsform = new Unitsform();
        AboutBox1 AboutBoxform = new AboutBox1();

        /// <summary>
        /// Display labels for the pressure and temperature units, chosen in Form1_Load from the
        /// stored unit codes. An unrecognised code leaves a label empty. Both labels are reused in
        /// the axis titles, the grid headers and the TXT export header.
        /// </summary>
        string UnitsP = "";
        string UnitsT = "";

        /// <summary>
        /// _wait is shown while a download runs and is cleared by its FormClosed handler; _shotform
        /// exists only while the shot dialog is alive, and TakeShots and the 0x78 branch check it
        /// before use.
        /// </summary>
        private Waitform _wait;
        private Shotform _shotform;

        /// <summary>
        /// Path of the data file in use. Opening a file or choosing where to save a download sets
        /// it. SetStartTime and ProcessPacket then append to it, UpdateStartTime rewrites it, and
        /// AddGradMethod derives the gradient file name from it.
        /// </summary>
        private string _currentFilePath;

        /// <summary>
        /// Device number and model code, filled either from a 0x74 reply or from the header line of
        /// a loaded file; id also seeds the suggested names for saved and exported files.
        /// </summary>
        private int model;
        private int id;
        private int year;
        private int month;
        private int day;
        private int hours;
        private int minutes;
        private int seconds;
        private int step;

        /// <summary>
        /// Timestamp of sample 0; grid times and TXT export times are computed from it.
        /// </summary>
        DateTime start;

        /// <summary>
        /// Converted samples in the display units, one entry per data line of the file; both arrays
        /// have the same length, which is also the grid's row count. An empty array means nothing
        /// has been loaded, and the click handlers test for that.
        /// </summary>
        double[] _pressure = Array.Empty<double>();
        double[] _temp = Array.Empty<double>();
        /// <summary>
        /// Start as an OLE Automation date, the plot X of sample 0; sample i lies at _xOffsetOADate
        /// + i * _periodDays, the same formula the signals and the crosshair use.
        /// </summary>
        double _xOffsetOADate;
        double _periodDays;     // период в днях OADate

        int T1RAW = -1, T1C = -1;
        int T2RAW = -1, T2C = -1;
        int T3RAW = -1, T3C = -1;
        int T4RAW = -1, T4C = -1;
        int P1_1RAW = -1, P1_1PA = -1;
        int P1_2RAW = -1, P1_2PA = -1;
        int P1_3RAW = -1, P1_3PA = -1;
        int P1_4RAW = -1, P1_4PA = -1;
        int P1_5RAW = -1, P1_5PA = -1;
        int P1_6RAW = -1, P1_6PA = -1;
        int P2_1RAW = -1, P2_1PA = -1;
        int P2_2RAW = -1, P2_2PA = -1;
        int P2_3RAW = -1, P2_3PA = -1;
        int P2_4RAW = -1, P2_4PA = -1;
        int P2_5RAW = -1, P2_5PA = -1;
        int P2_6RAW = -1, P2_6PA = -1;
        int P3_1RAW = -1, P3_1PA = -1;
        int P3_2RAW = -1, P3_2PA = -1;
        int P3_3RAW = -1, P3_3PA = -1;
        int P3_4RAW = -1, P3_4PA = -1;
        int P3_5RAW = -1, P3_5PA = -1;
        int P3_6RAW = -1, P3_6PA = -1;
        int P4_1RAW = -1, P4_1PA = -1;
        int P4_2RAW = -1, P4_2PA = -1;
        int P4_3RAW = -1, P4_3PA = -1;
        int P4_4RAW = -1, P4_4PA = -1;
        int P4_5RAW = -1, P4_5PA = -1;
        int P4_6RAW = -1, P4_6PA = -1;
        /// <summary>
        /// Set to 1 when the user confirms a memory clear in btn_Program_Click and to 0 when a
        /// download starts. When the last calibration reply (0x46) arrives it chooses between
        /// taking shots and writing the calibration and asking for the samples.
        /// </summary>
        int shot_flag = 0;

        /// <summary>
        /// Crosshair for the selected sample: a vertical line at its time plus value labels on the
        /// left and right axes. Every LoadAndPlot recreates them after Plot.Clear, and they stay
        /// null until the first load.
        /// </summary>
        ScottPlot.Plottables.VerticalLine _cursorLine;
        ScottPlot.Plottables.HorizontalLine _PLine;
        ScottPlot.Plottables.HorizontalLine _TLine;
        /// <summary>
        /// Pixel of the last mouse press on the plot, compared on release to tell a click from a
        /// drag.
        /// </summary>
        System.Drawing.Point _mouseDownPt;
        /// <summary>
        /// Re-entrancy guard set while code moves the grid selection or the crosshair, so
        /// SelectionChanged and CellClick do not react to changes made by the other side.
        /// </summary>
        bool _syncing;

        /// <summary>
        /// Only configures the port; nothing is opened until btn_Connect_Click. The port raises
        /// DataReceived on a thread other than the UI thread, which is why Sp_DataReceived hands
        /// packets on with BeginInvoke.
        /// </summary>
        public Form1()
        {
            InitializeComponent();

            sp = new System.IO.Ports.SerialPort();
            sp.PortName = Settings.Default.COM_set;
            // 256000 baud, 8 data bits, no parity and one stop bit are fixed here, while only the
            // port name is user-configurable.
            sp.BaudRate = 256000;
            sp.DataBits = 8;
            sp.Parity = System.IO.Ports.Parity.None;
            sp.StopBits = System.IO.Ports.StopBits.One;

            sp.DataReceived += Sp_DataReceived;            

            // Mono's SerialPort never raises DataReceived, so the port is polled instead. A port
            // that vanished is ignored here, as in Sp_DataReceived.
            if (Type.GetType("Mono.Runtime") != null)
            {
                // The timer ticks on the UI thread, but Sp_DataReceived still queues packets with
                // BeginInvoke, so packets are handled in the same order on both paths.
                var poll = new System.Windows.Forms.Timer { Interval = 10 };
                poll.Tick += (s, e) =>
                {
                    try { if (sp.IsOpen && sp.BytesToRead > 0) Sp_DataReceived(sp, null); }
                    catch (IOException) { }
                };
                poll.Start();
            }
        }

        /// <summary>
        /// Applies everything that depends on saved settings: unit labels, plot interaction, the
        /// virtual grid columns, and menu and button texts. Language and units are read here only
        /// once per run. Language changes therefore show after a restart, as the language handlers
        /// tell the user.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            // Every data and device button starts disabled; the 0x74 reply enables Program and
            // Download, and a successful LoadAndPlot enables the file buttons.
            btn_Program.Enabled = false;
            btn_Download.Enabled = false;
            btn_Edit.Enabled = false;
            btn_ExportTXT.Enabled = false;
            btn_ExportPNG.Enabled = false;
            btn_AddGrad.Enabled = false;
            btn_OpenGrad.Enabled = false;

            // Maps the stored unit code to a label. For an unknown code LoadAndPlot also writes no
            // converted value, so those array entries stay 0.
            switch (Settings.Default.UnitsP_set)
            {
                case "paa":
                    UnitsP = "Па(абс)";
                    break;

                case "pag":
                    UnitsP = "Па(изб)";
                    break;

                case "bara":
                    UnitsP = "бар(абс)";
                    break;

                case "barg":
                    UnitsP = "бар(изб)";
                    break;

                case "psia":
                    UnitsP = "psi(абс)";
                    break;

                case "psig":
                    UnitsP = "psi(изб)";
                    break;
            }
            switch (Settings.Default.UnitsT_set)
            {
                case "C":
                    UnitsT = "C";
                    break;

                case "F":
                    UnitsT = "F";
                    break;
            }

            // The input processor is reset and the double-click benchmark turned off before the
            // custom response is added. With the built-in menu cleared, a right click is left to
            // autoscale and to the MouseUp handler below.
            formsPlot1.UserInputProcessor.IsEnabled = true;

            formsPlot1.UserInputProcessor.Reset();
            formsPlot1.UserInputProcessor.DoubleLeftClickBenchmark(false);
            formsPlot1.Menu?.Clear();

            // чтобы ПРАВЫЙ делал autoscale любого графика
            var rightClickToAutoscale = new ScottPlot.Interactivity.UserActionResponses.SingleClickAutoscale(ScottPlot.Interactivity.StandardMouseButtons.Right);
            formsPlot1.UserInputProcessor.UserActionResponses.Add(rightClickToAutoscale);

            formsPlot1.Plot.ScaleFactor = 1.6;//масштаб для праметров отображения графика

            formsPlot1.Plot.Axes.Hairline(true);//линии анализации "волоски" в осях

            formsPlot1.Plot.Axes.AutoScale();//полный анализ данных данных

            formsPlot1.Plot.ShowLegend(Alignment.UpperRight, ScottPlot.Orientation.Horizontal);//легенда графика

            // Pressure uses the left Y axis and temperature the right; LoadAndPlot binds each
            // signal, and the temperature label line, to these same axes.
            formsPlot1.Plot.Axes.Left.Label.Text = "Давление, " + UnitsP;
            formsPlot1.Plot.Axes.Right.Label.Text = "Температура, " + UnitsT;
            formsPlot1.Plot.Axes.Right.Min = -10;//для того чтобы вместо температуры  от -0.81 до 2.66 было от -10 до 10
            formsPlot1.Plot.Axes.Right.Max = 10;

            // запомним где был MouseDown
            formsPlot1.MouseDown += (s, p) => _mouseDownPt = p.Location;

            // Handles plain clicks only, where press and release are within 3 px on both axes, so
            // drags used for panning do not move the crosshair.
            formsPlot1.MouseUp += (s, t) =>
            {
                // Before a file with samples and a positive step is loaded there is nothing to
                // point at, and the crosshair lines are created by that same load.
                if (_pressure.Length == 0 || _periodDays <= 0) return;
                if (Math.Abs(t.X - _mouseDownPt.X) > 3 || Math.Abs(t.Y - _mouseDownPt.Y) > 3) return;//клики только для одиночных кликов

                // =========================================================
                // ЛЕВЫЙ клик — ставим курсор и подсвечиваем точку + строку
                // =========================================================
                if (t.Button == System.Windows.Forms.MouseButtons.Left)
                {
                    // 1) координаты клика
                    ScottPlot.Pixel mousePixel = new ScottPlot.Pixel(t.X, t.Y);
                    // Converts the pixel to plot coordinates; X is an OLE Automation date because
                    // the signals were given XOffset and Period in days.
                    ScottPlot.Coordinates mouseLoc = formsPlot1.Plot.GetCoordinates(mousePixel);

                    // 2) к индексу)
                    int idx = (int)Math.Round((mouseLoc.X - _xOffsetOADate) / _periodDays);
                    // idx is the nearest sample to the click. With step 60 s the period is
                    // 60/86400 ≈ 0.000694 days, so a click 0.0021 days after start gives
                    // 0.0021/0.000694 ≈ 3.02, i.e. sample 3. Clicks left of the first sample or
                    // right of the last are clamped to the ends.
                    if (idx < 0) idx = 0;
                    if (idx >= _pressure.Length) idx = _pressure.Length - 1;

                    // 3) координаты точки и курсора
                    double cursorX = _xOffsetOADate + idx * _periodDays;
                    // The cursor is snapped to the sample's own time, not to the clicked X, so it
                    // always stands on a data point; the Y values read here are already in display
                    // units.
                    double pressureY = _pressure[idx];
                    double tempY = _temp[idx];

                    // 4) выделяем строку в таблице
                    SelectGridRow(idx);

                    // 5) сдвигаем линию курсора
                    _cursorLine.X = cursorX;
                    // SelectGridRow sets _syncing while it changes the selection, so
                    // SelectionChanged does not move the crosshair a second time; this handler
                    // moves it itself.
                    _cursorLine.IsVisible = true;

                    // 6) сдвигаем P и T
                    _PLine.Y = pressureY;
                    // The label shows the value with the rounding LoadAndPlot applied for the
                    // chosen unit.
                    _PLine.Text = $"{pressureY}";
                    _PLine.IsVisible = true;

                    _TLine.Y = tempY;
                    _TLine.Text = $"{tempY}";
                    _TLine.IsVisible = true;

                    formsPlot1.Refresh();
                }

                // =========================================================
                // ПРАВЫЙ клик — снять выделение и подсветку курсора
                // =========================================================
                if (t.Button == System.Windows.Forms.MouseButtons.Right) 
                {
                    // 1) убираем выделение строки но "current cell" не трогаем через ClearSelection() 
                    dataGridView1.ClearSelection();
                    // With no current cell the grid has no current row. btn_AddGrad_Click then
                    // asks the user to pick data, and SelectionChanged ignores the change.
                    dataGridView1.CurrentCell = null;

                    // 2) скрываем перекрестие
                    _cursorLine.IsVisible = false;
                    // The lines are hidden, not removed, so the next left click can show them
                    // again without recreating them.
                    _PLine.IsVisible = false;
                    _TLine.IsVisible = false;

                    formsPlot1.Refresh();
                }
            };

            // данные будут подтягиваться по требованию
            dataGridView1.VirtualMode = true;

            //редактирование ячеек 
            dataGridView1.ReadOnly = true;

            //множество добавочных строк
            dataGridView1.AllowUserToAddRows = false;

            //видимость заголоков строк
            dataGridView1.RowHeadersVisible = false;

            // мы обработаем CellValueNeeded для виртуального режима
            dataGridView1.AutoGenerateColumns = false;

            dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;

            // чтобы цвет заголовков не менялся
            dataGridView1.EnableHeadersVisualStyles = false;
            dataGridView1.ColumnHeadersDefaultCellStyle.SelectionBackColor = dataGridView1.ColumnHeadersDefaultCellStyle.BackColor;
            dataGridView1.ColumnHeadersDefaultCellStyle.SelectionForeColor = dataGridView1.ColumnHeadersDefaultCellStyle.ForeColor;

            dataGridView1.ShowCellToolTips = false;

            // Columns are rebuilt here and cells are never stored: CellValueNeeded computes each
            // value from the sample arrays when the grid draws it.
            dataGridView1.Columns.Clear();
            dataGridView1.Columns.Add(new DataGridViewTextBoxColumn { Name = "idx", HeaderText = "#", Width = 110 });
            // CellValueNeeded and btn_AddGrad address columns by position 0..3. All four columns
            // must therefore be added in this order; a language value other than kz gets the ru
            // date column.
            switch (Settings.Default.Language_set)
            {
                case "kz":
                    dataGridView1.Columns.Add(new DataGridViewTextBoxColumn { Name = "dt", HeaderText = "Күні/Уақыты", AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill });
                    break;
                case "ru":
                default:
                    dataGridView1.Columns.Add(new DataGridViewTextBoxColumn { Name = "dt", HeaderText = "Дата/Время", AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill });
                    break;
            }           

            // The pressure format matches the rounding in LoadAndPlot. Pascals show as whole
            // numbers with group separators (N0), bar with 3 decimals and psi with 2, so 3.5 bar
            // displays as 3.500.
            switch (Settings.Default.UnitsP_set)
            {
                case "paa":
                    dataGridView1.Columns.Add(new DataGridViewTextBoxColumn { Name = "p", HeaderText = "Давление, " + UnitsP, AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill, DefaultCellStyle = { Format = "N0" } });
                    break;
                case "pag":
                    dataGridView1.Columns.Add(new DataGridViewTextBoxColumn { Name = "p", HeaderText = "Давление, " + UnitsP, AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill, DefaultCellStyle = { Format = "N0" } });
                    break;
                case "bara":
                    dataGridView1.Columns.Add(new DataGridViewTextBoxColumn { Name = "p", HeaderText = "Давление, " + UnitsP, AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill, DefaultCellStyle = { Format = "F3" } });
                    break;
                case "barg":
                    dataGridView1.Columns.Add(new DataGridViewTextBoxColumn { Name = "p", HeaderText = "Давление, " + UnitsP, AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill, DefaultCellStyle = { Format = "F3" } });
                    break;
                case "psia":
                   dataGridView1.Columns.Add(new DataGridViewTextBoxColumn { Name = "p", HeaderText = "Давление, " + UnitsP, AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill, DefaultCellStyle = { Format = "N2" } });
                    break;
                case "psig":
                    dataGridView1.Columns.Add(new DataGridViewTextBoxColumn { Name = "p", HeaderText = "Давление, " + UnitsP, AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill, DefaultCellStyle = { Format = "N2" } });
                    break;
            }
            // Temperature shows 2 decimals, the precision LoadAndPlot rounds to in both C and F.
            dataGridView1.Columns.Add(new DataGridViewTextBoxColumn { Name = "t", HeaderText = "Температура, " + UnitsT, AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill, DefaultCellStyle = { Format = "F2" } });

            // These subscriptions are made in Load, so each handler is attached once;
            // SelectionChanged and CellClick both lead to MoveCursorToIndex.
            dataGridView1.CellValueNeeded += dataGridView1_CellValueNeeded;

            dataGridView1.SelectionChanged += dataGridView1_SelectionChanged;
            dataGridView1.CellClick += dataGridView1_CellClick;

            // Only kz and ru change the texts; any other language value keeps the texts set in
            // InitializeComponent.
            switch (Settings.Default.Language_set)
            {
                case "kz":
                    SETToolStripMenuItem.Text = "Баптаулар";                    
                    toolStripMenuItem2.Text = "Өлшем бірліктері";

                    LANGToolStripMenuItem.Text = "Язык";

                    HELPToolStripMenuItem.Text = "Көмек";                    
                    toolStripMenuItem3.Text = "Нұсқаулық";                    
                    toolStripMenuItem4.Text = "Бағдарлама туралы";

                    label2.Text = "Нөмір";                    
                    btn_Connect.Text = "Қосылу";
                    btn_Open.Text = "Ашу";
                    
                    btn_Program.Text = "Бағдарламалау";
                    btn_Download.Text = "Жүктеп алу";
                    btn_Edit.Text = "Өңдеу";
                    btn_AddGrad.Text = "Градиент қосу";
                    btn_OpenGrad.Text = "Градиент ашу";

                    break;

                case "ru":
                    SETToolStripMenuItem.Text = "Настройки";                    
                    toolStripMenuItem2.Text = "Единицы";

                    LANGToolStripMenuItem.Text = "Тіл";

                    HELPToolStripMenuItem.Text = "Помощь";                    
                    toolStripMenuItem3.Text = "Инструкция";
                    toolStripMenuItem4.Text = "О программе";

                    label2.Text = "Номер";                    
                    btn_Connect.Text = "Подключить";
                    btn_Open.Text = "Открыть";
                    
                    btn_Program.Text = "Запрограммировать";
                    btn_Download.Text = "Скачать";
                    btn_Edit.Text = "Редактировать";
                    btn_AddGrad.Text = "Добавить градиент";
                    btn_OpenGrad.Text = "Открыть градиент";
                    break;
            }
        }

        /// <summary>
        /// Supplies each visible cell on demand from the sample arrays, and a row past the loaded
        /// data gets no value. Column 1 is the sample time: row 6 with step 10 gives start plus 60
        /// s. Reading Cell.Value in virtual mode also goes through here, which btn_AddGrad_Click
        /// relies on.
        /// </summary>
        private void dataGridView1_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            int row = e.RowIndex;
            if (row < 0 || row >= _pressure.Length) return;

            switch (e.ColumnIndex)
            {
                case 0: // idx
                    e.Value = row;
                    break;

                case 1: // время
                    e.Value = start.AddSeconds(row * step);
                    break;

                case 2: // давление
                    e.Value = _pressure[row];
                    break;

                case 3: // температура
                    e.Value = _temp[row];
                    break;
            }
        }

        /// <summary>
        /// Scrolls the grid so the row sits about mid-view, then makes it the current and selected
        /// row. With 20 rows visible and rowIndex 100, the first shown row becomes 90, and near the
        /// top it is clamped to 0. An index outside the grid, including any index on an empty grid,
        /// does nothing.
        /// </summary>
        private void SelectGridRow(int rowIndex)
        {
            if (rowIndex < 0 || rowIndex >= dataGridView1.RowCount) return;

            // Setting CurrentCell raises SelectionChanged; the flag makes that handler return,
            // because the caller moves the crosshair itself.
            _syncing = true;
            try
            {
                // ставим выбранную строку примерно по центру
                int visible = dataGridView1.DisplayedRowCount(false);
                int first = rowIndex - (visible / 2);
                if (first < 0) first = 0;

                dataGridView1.FirstDisplayedScrollingRowIndex = first;
                // Clearing first leaves exactly one selected row, the one made current below.
                dataGridView1.ClearSelection();
                dataGridView1.CurrentCell = dataGridView1.Rows[rowIndex].Cells[0];
                dataGridView1.Rows[rowIndex].Selected = true;
            }
            finally
            {
                _syncing = false;
            }
        }

        /// <summary>
        /// Places the crosshair on sample i: the vertical line at the sample's plot time, the
        /// pressure label on the left axis and the temperature label on the right. It returns
        /// quietly before the first load, when the lines are null, or when there are no samples or
        /// no positive period. An out-of-range i is clamped, so -1 becomes 0.
        /// </summary>
        private void MoveCursorToIndex(int i)
        {
            if (_cursorLine == null || _PLine == null || _TLine == null) return;
            if (_pressure.Length == 0 || _periodDays <= 0) return;

            // защита на всякий
            if (i < 0) i = 0;
            if (i >= _pressure.Length) i = _pressure.Length - 1;

            // считаем координаты точки
            double cursorX = _xOffsetOADate + i * _periodDays;
            // Same X formula as the signals: with step 30 s, i = 120 is 3600 s after start, i.e.
            // _xOffsetOADate + 120 × 30/86400 = start plus 1/24 day.
            double pressureY = _pressure[i];
            double tempY = _temp[i];

            // двигаем линии
            _cursorLine.X = cursorX;
            _cursorLine.IsVisible = true;

            _PLine.Y = pressureY;
            _PLine.Text = $"{pressureY}";
            _PLine.IsVisible = true;

            _TLine.Y = tempY;
            _TLine.Text = $"{tempY}";
            _TLine.IsVisible = true;

            formsPlot1.Refresh();
        }

        //для таблицы
        private void dataGridView1_SelectionChanged(object sender, EventArgs e)
        {
            // Follows selection changes the user makes in the grid, such as arrow keys, by moving
            // the crosshair to the current row. It ignores changes made while _syncing is set, and
            // does nothing without a current cell or data, as right after the right-click reset.
            if (_syncing) return;

            if (dataGridView1.CurrentCell == null) return;
            if (_pressure.Length == 0) return;

            // The flag is held while the plot moves, so any event raised from here does not come
            // back into this handler.
            _syncing = true;
            try
            {
                int i = dataGridView1.CurrentCell.RowIndex;
                MoveCursorToIndex(i);
            }
            finally
            {
                _syncing = false;
            }
        }

        /// <summary>
        /// Clicking a row that is already current raises no SelectionChanged, so each cell click
        /// also moves the crosshair to the clicked row.
        /// </summary>
        private void dataGridView1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0) return;    // именно тут, чтобы клик по заголовку не ломал
            if (_syncing) return;

            _syncing = true;
            try
            {
                MoveCursorToIndex(e.RowIndex);
            }
            finally
            {
                _syncing = false;
            }
        }

        /// <summary>
        /// Port settings dialog; btn_Connect_Click reads Settings.Default.COM_set again on each
        /// connect, so a new choice applies on the next connect.
        /// </summary>
        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            COMportform.ShowDialog();
        }

        /// <summary>
        /// Units dialog; the unit codes are read by Form1_Load for labels and columns, and by
        /// LoadAndPlot and the 0x78 branch for each conversion.
        /// </summary>
        private void toolStripMenuItem2_Click(object sender, EventArgs e)
        {
            Unitsform.ShowDialog();
        }

        /// <summary>
        /// Only stores the language; texts are assigned in Form1_Load, so the change shows after
        /// the program restarts, as the message says.
        /// </summary>
        private void KZToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Properties.Settings.Default.Language_set = "kz";
            Properties.Settings.Default.Save();
            MessageBox.Show("Бағдарламаны қайта іске қосыңыз", "Назар аударыңыз", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Same as the kz handler, storing ru.
        /// </summary>
        private void RUToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Properties.Settings.Default.Language_set = "ru";
            Properties.Settings.Default.Save();
            MessageBox.Show("Перезапустите программу", "Внимание", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Opens a fixed web address through the shell, which passes it to the default handler for
        /// that kind of address.
        /// </summary>
        private void toolStripMenuItem3_Click(object sender, EventArgs e)
        {
            string url = "https://gauge-maker.example";
            System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo { FileName = url, UseShellExecute = true });
        }

        private void toolStripMenuItem4_Click(object sender, EventArgs e)
        {
            AboutBoxform.ShowDialog();
        }

        /// <summary>
        /// Reopens the port with the current setting, clears everything left from the previous
        /// device or file, and sends command 0x82. Only the 0x74 reply fills the model and number
        /// and enables Program and Download, so no device action is possible before that reply
        /// arrives.
        /// </summary>
        private void btn_Connect_Click(object sender, EventArgs e)
        {
            // The port is closed first because PortName cannot be changed while the port is open.
            if (sp.IsOpen) sp.Close();
            sp.PortName = Settings.Default.COM_set;
            if (!sp.IsOpen)
            {
                try
                {
                    sp.Open();
                    // A packet cut off before the port was closed must not offset the new replies.
                    rxIndex = 0;

                    // Until the new device answers with 0x74 and a file is loaded, no button that
                    // needs their data is usable.
                    btn_Program.Enabled = false;
                    btn_Download.Enabled = false;
                    btn_Edit.Enabled = false;
                    btn_ExportTXT.Enabled = false;
                    btn_ExportPNG.Enabled = false;
                    btn_AddGrad.Enabled = false;
                    btn_OpenGrad.Enabled = false;

                    textBox1.Text = "";
                    textBox2.Text = "";
                    toolStripStatusLabel1.Text = " ";
                    toolStripStatusLabel2.Text = " ";
                    dataGridView1.Rows.Clear();
                    formsPlot1.Plot.Clear();
                    formsPlot1.Refresh();
                }
                catch (Exception)
                {
                    // Open failures such as a missing or busy port land here; the port stays
                    // closed, so the command below is not sent. Only the kz and ru settings show a
                    // message.
                    switch (Settings.Default.Language_set)
                    {
                        case "kz":
                            MessageBox.Show("COM порт баптауларын тексеріңіз", "Қате", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            break;
                        case "ru":
                            MessageBox.Show("Проверьте настройки COM порта", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            break;
                    }
                }
            }

            if (sp.IsOpen)
            {
                // Write returns once the bytes are handed to the port; any answer arrives later
                // through Sp_DataReceived and ProcessPacket, never as a result of this call.
                byte[] conf_params = { 0x99, 0x88, 0x82, 0, 0, 0, 0, 0, 0, 0, 0 };
                sp.Write(conf_params, 0, conf_params.Length);
            }
        }

        /// <summary>
        /// Lets the user pick a data file and loads it. _currentFilePath is set before LoadAndPlot
        /// runs, so the path changes even when the load then fails.
        /// </summary>
        private void btn_Open_Click(object sender, EventArgs e)
        {
            using (var ofd = new OpenFileDialog())
            {
                switch (Settings.Default.Language_set)
                {
                    case "kz":
                        ofd.Title = "Деректер файлын таңдаңыз";                        
                        break;
                    case "ru":
                        ofd.Title = "Выберите файл с данными";                        
                        break;
                }
                // The same single-extension filter is used when a download is saved, so opened and
                // saved files share one format.
                ofd.Filter = "(*.garvaren)|*.garvaren";                

                if (ofd.ShowDialog() != DialogResult.OK) return;

                _currentFilePath = ofd.FileName;
                try
                {
                    LoadAndPlot();
                }
                catch (Exception)
                {
                    // A malformed number or a missing field stops the load half way, after some
                    // fields were already replaced, so the view and the buttons that use it are
                    // cleared.
                    dataGridView1.Rows.Clear();
                    formsPlot1.Plot.Clear();
                    formsPlot1.Refresh();
                    textBox1.Text = "";
                    textBox2.Text = "";
                    btn_Program.Enabled = false;
                    btn_Download.Enabled = false;
                    btn_Edit.Enabled = false;
                    btn_ExportTXT.Enabled = false;
                    btn_ExportPNG.Enabled = false;
                    btn_AddGrad.Enabled = false;
                    btn_OpenGrad.Enabled = false;
                    switch (Settings.Default.Language_set)
                    {
                        case "kz":
                            MessageBox.Show("Файлды ашу қатесі", "Қате", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            break;
                        case "ru":
                            MessageBox.Show("Ошибка открытия файла", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            break;
                    }
                }
            }
        }

        private void LoadAndPlot()
        {
            // The status bar shows the path before parsing, so after a failed load it still names
            // the file that failed.
            toolStripStatusLabel1.Text = _currentFilePath;

            string[] lines = File.ReadAllLines(_currentFilePath);

            // 36 lines hold only the header and tables, so a file without a single sample is
            // treated as empty and the view is cleared without a message.
            if (lines.Length <= 36)
            {
                dataGridView1.Rows.Clear();
                formsPlot1.Plot.Clear();
                formsPlot1.Refresh();
                textBox1.Text = "";
                textBox2.Text = "";
                btn_Program.Enabled = false;
                btn_Download.Enabled = false;
                return;
            }

            // header
            string[] parts = lines[0].Split(';');
            // The first field must equal the header marker. A malformed number anywhere below
            // throws FormatException out of this method, and btn_Open_Click catches it.
            if (parts[0] != "GARVAREN")
            {
                dataGridView1.Rows.Clear();
                formsPlot1.Plot.Clear();
                formsPlot1.Refresh();
                textBox1.Text = "";
                textBox2.Text = "";
                btn_Program.Enabled = false;
                btn_Download.Enabled = false;
                switch (Settings.Default.Language_set)
                {
                    case "kz":
                        MessageBox.Show("Файлды ашу қатесі", "Қате", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case "ru":
                        MessageBox.Show("Ошибка открытия файла", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }
                return;
            }

            // Parsing with the invariant culture keeps the result independent of the system
            // locale.
            model = int.Parse(parts[1], CultureInfo.InvariantCulture);
            id = int.Parse(parts[2], CultureInfo.InvariantCulture);
            // An unknown model code shows an update prompt in the model box instead of a model
            // name, and the load goes on.
            switch (model)
            {
                case 100: textBox1.Text = "SUNKAR-S, 700BAR, 150C"; break;
                case 101: textBox1.Text = "SUNKAR-S, 1000BAR, 150C"; break;
                default:
                    switch (Settings.Default.Language_set)
                    {
                        case "kz":
                            textBox1.Text = "Бағдарламаны жаңартыңыз"; 
                            break;
                        case "ru":
                            textBox1.Text = "Обновите программу";
                            break;
                    }
                    break;
            }
            textBox2.Text = $"{id}";

            // время старта
            string[] dateparts = lines[2].Split(';', StringSplitOptions.None);
            // start is built from these parts; an impossible date such as month 13 makes the
            // DateTime constructor throw ArgumentOutOfRangeException, which btn_Open_Click also
            // catches when it is the caller.
            year = int.Parse(dateparts[0], CultureInfo.InvariantCulture);
            month = int.Parse(dateparts[1], CultureInfo.InvariantCulture);
            day = int.Parse(dateparts[2], CultureInfo.InvariantCulture);
            hours = int.Parse(dateparts[3], CultureInfo.InvariantCulture);
            minutes = int.Parse(dateparts[4], CultureInfo.InvariantCulture);
            seconds = int.Parse(dateparts[5], CultureInfo.InvariantCulture);
            start = new DateTime(year, month, day, hours, minutes, seconds);

            step = int.Parse(lines[4], CultureInfo.InvariantCulture);

            //коэффициенты температура шкалы
            string[] part_t1 = lines[6].Split(';', StringSplitOptions.None);
            // Each calibration line is raw;value. The fixed line numbers here must match the order
            // ProcessPacket writes the pairs after //calT and //calP.
            T1RAW = int.Parse(part_t1[0], CultureInfo.InvariantCulture);
            T1C = int.Parse(part_t1[1], CultureInfo.InvariantCulture);
            string[] part_t2 = lines[7].Split(';', StringSplitOptions.None);
            T2RAW = int.Parse(part_t2[0], CultureInfo.InvariantCulture);
            T2C = int.Parse(part_t2[1], CultureInfo.InvariantCulture);
            string[] part_t3 = lines[8].Split(';', StringSplitOptions.None);
            T3RAW = int.Parse(part_t3[0], CultureInfo.InvariantCulture);
            T3C = int.Parse(part_t3[1], CultureInfo.InvariantCulture);
            string[] part_t4 = lines[9].Split(';', StringSplitOptions.None);
            T4RAW = int.Parse(part_t4[0], CultureInfo.InvariantCulture);
            T4C = int.Parse(part_t4[1], CultureInfo.InvariantCulture);

            //коэффициенты файл 1/1 давления
            string[] part_p1_1 = lines[11].Split(';', StringSplitOptions.None);
            // Pressure group 1: six raw;pascal points, which must ascend in raw value for
            // rawTOunits to pick the right segment.
            P1_1RAW = int.Parse(part_p1_1[0], CultureInfo.InvariantCulture);
            P1_1PA = int.Parse(part_p1_1[1], CultureInfo.InvariantCulture);

            string[] part_p1_2 = lines[12].Split(';', StringSplitOptions.None);
            P1_2RAW = int.Parse(part_p1_2[0], CultureInfo.InvariantCulture);
            P1_2PA = int.Parse(part_p1_2[1], CultureInfo.InvariantCulture);

            string[] part_p1_3 = lines[13].Split(';', StringSplitOptions.None);
            P1_3RAW = int.Parse(part_p1_3[0], CultureInfo.InvariantCulture);
            P1_3PA = int.Parse(part_p1_3[1], CultureInfo.InvariantCulture);

            string[] part_p1_4 = lines[14].Split(';', StringSplitOptions.None);
            P1_4RAW = int.Parse(part_p1_4[0], CultureInfo.InvariantCulture);
            P1_4PA = int.Parse(part_p1_4[1], CultureInfo.InvariantCulture);

            string[] part_p1_5 = lines[15].Split(';', StringSplitOptions.None);
            P1_5RAW = int.Parse(part_p1_5[0], CultureInfo.InvariantCulture);
            P1_5PA = int.Parse(part_p1_5[1], CultureInfo.InvariantCulture);

            string[] part_p1_6 = lines[16].Split(';', StringSplitOptions.None);
            P1_6RAW = int.Parse(part_p1_6[0], CultureInfo.InvariantCulture);
            P1_6PA = int.Parse(part_p1_6[1], CultureInfo.InvariantCulture);

            //коэффициенты файл 2/1 давления
            string[] part_p2_1 = lines[17].Split(';', StringSplitOptions.None);
            // Group 2 is the upper curve for temperatures between T1 and T2 and the lower curve
            // between T2 and T3.
            P2_1RAW = int.Parse(part_p2_1[0], CultureInfo.InvariantCulture);
            P2_1PA = int.Parse(part_p2_1[1], CultureInfo.InvariantCulture);
            string[] part_p2_2 = lines[18].Split(';', StringSplitOptions.None);
            P2_2RAW = int.Parse(part_p2_2[0], CultureInfo.InvariantCulture);
            P2_2PA = int.Parse(part_p2_2[1], CultureInfo.InvariantCulture);
            string[] part_p2_3 = lines[19].Split(';', StringSplitOptions.None);
            P2_3RAW = int.Parse(part_p2_3[0], CultureInfo.InvariantCulture);
            P2_3PA = int.Parse(part_p2_3[1], CultureInfo.InvariantCulture);
            string[] part_p2_4 = lines[20].Split(';', StringSplitOptions.None);
            P2_4RAW = int.Parse(part_p2_4[0], CultureInfo.InvariantCulture);
            P2_4PA = int.Parse(part_p2_4[1], CultureInfo.InvariantCulture);
            string[] part_p2_5 = lines[21].Split(';', StringSplitOptions.None);
            P2_5RAW = int.Parse(part_p2_5[0], CultureInfo.InvariantCulture);
            P2_5PA = int.Parse(part_p2_5[1], CultureInfo.InvariantCulture);
            string[] part_p2_6 = lines[22].Split(';', StringSplitOptions.None);
            P2_6RAW = int.Parse(part_p2_6[0], CultureInfo.InvariantCulture);
            P2_6PA = int.Parse(part_p2_6[1], CultureInfo.InvariantCulture);

            //коэффициенты файл 3/1 давления
            string[] part_p3_1 = lines[23].Split(';', StringSplitOptions.None);
            // Group 3 is the upper curve between T2 and T3 and the lower curve above T3.
            P3_1RAW = int.Parse(part_p3_1[0], CultureInfo.InvariantCulture);
            P3_1PA = int.Parse(part_p3_1[1], CultureInfo.InvariantCulture);
            string[] part_p3_2 = lines[24].Split(';', StringSplitOptions.None);
            P3_2RAW = int.Parse(part_p3_2[0], CultureInfo.InvariantCulture);
            P3_2PA = int.Parse(part_p3_2[1], CultureInfo.InvariantCulture);
            string[] part_p3_3 = lines[25].Split(';', StringSplitOptions.None);
            P3_3RAW = int.Parse(part_p3_3[0], CultureInfo.InvariantCulture);
            P3_3PA = int.Parse(part_p3_3[1], CultureInfo.InvariantCulture);
            string[] part_p3_4 = lines[26].Split(';', StringSplitOptions.None);
            P3_4RAW = int.Parse(part_p3_4[0], CultureInfo.InvariantCulture);
            P3_4PA = int.Parse(part_p3_4[1], CultureInfo.InvariantCulture);
            string[] part_p3_5 = lines[27].Split(';', StringSplitOptions.None);
            P3_5RAW = int.Parse(part_p3_5[0], CultureInfo.InvariantCulture);
            P3_5PA = int.Parse(part_p3_5[1], CultureInfo.InvariantCulture);
            string[] part_p3_6 = lines[28].Split(';', StringSplitOptions.None);
            P3_6RAW = int.Parse(part_p3_6[0], CultureInfo.InvariantCulture);
            P3_6PA = int.Parse(part_p3_6[1], CultureInfo.InvariantCulture);

            //коэффициенты файл 4/1 давления
            string[] part_p4_1 = lines[29].Split(';', StringSplitOptions.None);
            // Group 4 is the upper curve above T3, used for extrapolation beyond T4 as well.
            P4_1RAW = int.Parse(part_p4_1[0], CultureInfo.InvariantCulture);
            P4_1PA = int.Parse(part_p4_1[1], CultureInfo.InvariantCulture);
            string[] part_p4_2 = lines[30].Split(';', StringSplitOptions.None);
            P4_2RAW = int.Parse(part_p4_2[0], CultureInfo.InvariantCulture);
            P4_2PA = int.Parse(part_p4_2[1], CultureInfo.InvariantCulture);
            string[] part_p4_3 = lines[31].Split(';', StringSplitOptions.None);
            P4_3RAW = int.Parse(part_p4_3[0], CultureInfo.InvariantCulture);
            P4_3PA = int.Parse(part_p4_3[1], CultureInfo.InvariantCulture);
            string[] part_p4_4 = lines[32].Split(';', StringSplitOptions.None);
            P4_4RAW = int.Parse(part_p4_4[0], CultureInfo.InvariantCulture);
            P4_4PA = int.Parse(part_p4_4[1], CultureInfo.InvariantCulture);
            string[] part_p4_5 = lines[33].Split(';', StringSplitOptions.None);
            P4_5RAW = int.Parse(part_p4_5[0], CultureInfo.InvariantCulture);
            P4_5PA = int.Parse(part_p4_5[1], CultureInfo.InvariantCulture);
            string[] part_p4_6 = lines[34].Split(';', StringSplitOptions.None);
            P4_6RAW = int.Parse(part_p4_6[0], CultureInfo.InvariantCulture);
            P4_6PA = int.Parse(part_p4_6[1], CultureInfo.InvariantCulture);

            //данные
            int newLength = lines.Length - 36;
            // One slot per sample line, so a 100-line file yields 64 samples, and line i goes to
            // index i - 36.
            double[] pRealArr = new double[newLength];
            double[] tRealArr = new double[newLength];

            for (int i = 36; i < lines.Length; i++)
            {
                var segs = lines[i].Split(';', StringSplitOptions.None);
                // Each sample line is raw pressure;raw temperature. Extra fields are ignored, and
                // fewer than two throw IndexOutOfRangeException, which btn_Open_Click catches when
                // it is the caller.
                int presRAW = int.Parse(segs[0], CultureInfo.InvariantCulture);
                int tempRAW = int.Parse(segs[1], CultureInfo.InvariantCulture);

                // rawTOunits returns gauge pressure in pascals and temperature in hundredths of a
                // degree C, both as integers; the switches below turn them into display units.
                var (PresVAL_Pa, TempVAL_C) = rawTOunits(presRAW, tempRAW);

                // For 250000 Pa: paa 350000, pag 250000, bara 3.5, barg 2.5, psia 350000/6894.757
                // ≈ 50.76, psig ≈ 36.26. Absolute units always add a fixed 100000 Pa.
                switch (Settings.Default.UnitsP_set)
                {
                    case "paa":
                        pRealArr[i - 36] = PresVAL_Pa + 100000; /*Па(абс)*/
                        break;

                    case "pag":
                        pRealArr[i - 36] = PresVAL_Pa; /*Па(изб)*/
                        break;

                    case "bara":
                        pRealArr[i - 36] = Math.Round((PresVAL_Pa + 100000.0) / 100000.0, 3);/*бар(абс)*/
                        break;

                    case "barg":
                        pRealArr[i - 36] = Math.Round((PresVAL_Pa) / 100000.0, 3);/*бар(изб)*/
                        break;

                    case "psia":
                        pRealArr[i - 36] = Math.Round((PresVAL_Pa + 100000.0) / 6894.757, 2);/*psi(абс)*/
                        break;

                    case "psig":
                        pRealArr[i - 36] = Math.Round((PresVAL_Pa) / 6894.757, 2);/*psi(изб)*/
                        break;
                }
                // A raw result of 2537 gives 25.37 C, or 25.37 × 9/5 + 32 = 77.666, rounded to
                // 77.67 F.
                switch (Settings.Default.UnitsT_set)
                {
                    case "C":
                        tRealArr[i - 36] = Math.Round((TempVAL_C) / 100.0, 2);
                        break;

                    case "F":
                        tRealArr[i - 36] = Math.Round((TempVAL_C) / 100.0 * 9.0 / 5.0 + 32.0, 2);
                        break;

                }                
            }

            // Duration in hours from sample count and step: 1440 samples at 60 s make 86400 s,
            // shown as 24.00.
            double total_time = (double)((lines.Length - 36) * step) / 3600;
            switch (Settings.Default.Language_set)
            {
                case "kz":
                    toolStripStatusLabel2.Text = $"|  Жалпы уақыт: {total_time:F2} сағат";
                    break;
                case "ru":
                    toolStripStatusLabel2.Text = $"|  Общее время: {total_time:F2} часов";
                    break;
            }

            // From here on the click handlers, CellValueNeeded and both exports read the new
            // samples.
            _pressure = pRealArr;
            _temp = tRealArr;

            // OLE Automation dates count days, so the step in seconds is divided by 86400, and
            // step 60 gives about 0.000694 days per sample.
            _xOffsetOADate = start.ToOADate();
            _periodDays = step / 86400.0;

            // --- VIRTUAL DATAGRIDVIEW ---
            dataGridView1.Rows.Clear();                 // очистить таблицу
            dataGridView1.RowCount = _pressure.Length;  // сказать сколько строк будет
                                                        // ВАЖНО: данные не создаются, они спрашиваются по требованию
            dataGridView1.Refresh();
            // No row is current after a load, so the crosshair stays hidden until the user picks a
            // sample.
            dataGridView1.ClearSelection();
            dataGridView1.CurrentCell = null;

            // --- GRAPH ---
            formsPlot1.Plot.Clear();

            // SignalConst suits data that does not change after it is added, so the arrays are
            // replaced, not edited. XOffset and Period place sample i at the same X that the
            // crosshair code computes.
            var sigP = formsPlot1.Plot.Add.SignalConst(_pressure);
            sigP.Axes.YAxis = formsPlot1.Plot.Axes.Left;
            sigP.LegendText = "Давление";
            sigP.Color = ScottPlot.Colors.Blue;
            sigP.LineWidth = 1;
            sigP.MaximumMarkerSize = 5;
            sigP.Data.XOffset = _xOffsetOADate;
            sigP.Data.Period = _periodDays;

            var sigT = formsPlot1.Plot.Add.SignalConst(_temp);
            sigT.Axes.YAxis = formsPlot1.Plot.Axes.Right;
            sigT.LegendText = "Температура";
            sigT.Color = ScottPlot.Colors.Red;
            sigT.LineWidth = 1;
            sigT.MaximumMarkerSize = 5;
            sigT.Data.XOffset = _xOffsetOADate;
            sigT.Data.Period = _periodDays;


            formsPlot1.Plot.ScaleFactor = 1.6;
            formsPlot1.Plot.Axes.Hairline(true);
            formsPlot1.Plot.Axes.AutoScale();
            formsPlot1.Plot.ShowLegend(Alignment.UpperRight, ScottPlot.Orientation.Horizontal);
            // Bottom ticks are labelled as dates and times, reading X as OLE Automation dates.
            formsPlot1.Plot.Axes.DateTimeTicksBottom();

            // вертикальная линия-курсор (только X меняется при выборе строки)
            _cursorLine = formsPlot1.Plot.Add.VerticalLine(0);
            _cursorLine.LineWidth = 1;
            _cursorLine.Color = ScottPlot.Colors.Orange;
            _cursorLine.IsVisible = false; // сначала скрыта

            // горизонтальная линия P
            _PLine = formsPlot1.Plot.Add.HorizontalLine(0);
            _PLine.LineWidth = 0;
            _PLine.Color = ScottPlot.Colors.Blue;
            _PLine.IsVisible = false;

            // горизонтальная линия T
            _TLine = formsPlot1.Plot.Add.HorizontalLine(0);
            _TLine.LineWidth = 0;
            _TLine.Color = ScottPlot.Colors.Red;
            _TLine.IsVisible = false;

            // сказать, что она относится к ПРАВОЙ оси температуры
            _TLine.Axes.YAxis = formsPlot1.Plot.Axes.Right;
            // The label is drawn on the opposite, right side, turned 90 degrees and shifted 19 px
            // so it lines up with the temperature axis.
            _TLine.LabelOppositeAxis = true;
            _TLine.LabelRotation = 90;   
            _TLine.LabelOffsetX = 19;   //вправо

            formsPlot1.Refresh();

            // Program and Download stay off after a load, since they need a fresh 0x74 reply from
            // a connected device.
            btn_Program.Enabled = false;
            btn_Download.Enabled = false;
            btn_Edit.Enabled = true;
            btn_ExportTXT.Enabled = true;
            btn_ExportPNG.Enabled = true;
            btn_AddGrad.Enabled = true;
            btn_OpenGrad.Enabled = true;
        }

        /// <summary>
        /// Converts one raw pressure and raw temperature pair by two-dimensional piecewise-linear
        /// interpolation. Temperature comes from the four T points. T2RAW and T3RAW pick one of
        /// three intervals, each pairing two pressure curves (groups 1-2, 2-3 or 3-4). The raw
        /// pressure is interpolated on both curves, giving P1 and P2. P3 is then interpolated
        /// between them by where TempRAW lies between the interval's two T raw points. Breakpoints
        /// must ascend; equal neighbours make x1 - x zero and throw DivideByZeroException.
        /// </summary>
        private (int p, int t) rawTOunits(int PresRAW, int TempRAW)
        {
            // All arithmetic is in long: y1 is long, so each product such as (P1_2PA - y1) *
            // (PresRAW - x) is computed in 64 bits before dividing, and the division truncates
            // toward zero.
            long x = 0, x1 = 0, y1 = 0;

            // ---- Интервал Temp RAW< T2RAW ----
            long P1 = 0, P2 = 0, P3 = 0, TempC = 0;
            // The three temperature tests cover every TempRAW, so exactly one interval branch
            // always runs and sets TempC and P3.
            if (TempRAW < T2RAW)
            {
                x = T1RAW;
                x1 = T2RAW;
                y1 = T1C;
                // With T1 = 1000;0 and T2 = 2000;5000, TempRAW 1500 gives 5000 × 500 / 1000 + 0 =
                // 2500, i.e. 25.00 C after LoadAndPlot divides by 100.
                TempC = (T2C - y1) * (TempRAW - x) / (x1 - x) + y1;

                // With ascending points just one of these five ranges holds for a raw value; the
                // first and last segments also extend the line to values outside the calibrated
                // range.
                if (PresRAW < P1_2RAW)
                {
                    x = P1_1RAW;
                    x1 = P1_2RAW;
                    y1 = P1_1PA;
                    P1 = (P1_2PA - y1) * (PresRAW - x) / (x1 - x) + y1;
                }
                if (PresRAW >= P1_2RAW && PresRAW < P1_3RAW)
                {
                    x = P1_2RAW;
                    x1 = P1_3RAW;
                    y1 = P1_2PA;
                    P1 = (P1_3PA - y1) * (PresRAW - x) / (x1 - x) + y1;
                }
                if (PresRAW >= P1_3RAW && PresRAW < P1_4RAW)
                {
                    x = P1_3RAW;
                    x1 = P1_4RAW;
                    y1 = P1_3PA;
                    P1 = (P1_4PA - y1) * (PresRAW - x) / (x1 - x) + y1;
                }
                if (PresRAW >= P1_4RAW && PresRAW < P1_5RAW)
                {
                    x = P1_4RAW;
                    x1 = P1_5RAW;
                    y1 = P1_4PA;
                    P1 = (P1_5PA - y1) * (PresRAW - x) / (x1 - x) + y1;
                }
                if (PresRAW >= P1_5RAW)
                {
                    x = P1_5RAW;
                    x1 = P1_6RAW;
                    y1 = P1_5PA;
                    P1 = (P1_6PA - y1) * (PresRAW - x) / (x1 - x) + y1;
                }

                if (PresRAW < P2_2RAW)
                {
                    x = P2_1RAW;
                    x1 = P2_2RAW;
                    y1 = P2_1PA;
                    P2 = (P2_2PA - y1) * (PresRAW - x) / (x1 - x) + y1;
                }
                if (PresRAW >= P2_2RAW && PresRAW < P2_3RAW)
                {
                    x = P2_2RAW;
                    x1 = P2_3RAW;
                    y1 = P2_2PA;
                    P2 = (P2_3PA - y1) * (PresRAW - x) / (x1 - x) + y1;
                }
                if (PresRAW >= P2_3RAW && PresRAW < P2_4RAW)
                {
                    x = P2_3RAW;
                    x1 = P2_4RAW;
                    y1 = P2_3PA;
                    P2 = (P2_4PA - y1) * (PresRAW - x) / (x1 - x) + y1;
                }
                if (PresRAW >= P2_4RAW && PresRAW < P2_5RAW)
                {
                    x = P2_4RAW;
                    x1 = P2_5RAW;
                    y1 = P2_4PA;
                    P2 = (P2_5PA - y1) * (PresRAW - x) / (x1 - x) + y1;
                }
                if (PresRAW >= P2_5RAW)
                {
                    x = P2_5RAW;
                    x1 = P2_6RAW;
                    y1 = P2_5PA;
                    P2 = (P2_6PA - y1) * (PresRAW - x) / (x1 - x) + y1;
                }

                // Blend the two curves by temperature: if group 1 gives P1 = 1000000 and group 2
                // gives P2 = 1020000, TempRAW halfway between T1RAW and T2RAW gives 20000 × 500 /
                // 1000 + 1000000 = 1010000.
                x = T1RAW;
                x1 = T2RAW;
                y1 = P1;
                P3 = (P2 - y1) * (TempRAW - x) / (x1 - x) + y1;
            }

            //------------
            if (TempRAW >= T2RAW && TempRAW <= T3RAW)
            {
                x = T2RAW;
                x1 = T3RAW;
                y1 = T2C;
                TempC = (T3C - y1) * (TempRAW - x) / (x1 - x) + y1;

                if (PresRAW < P2_2RAW)
                {
                    x = P2_1RAW;
                    x1 = P2_2RAW;
                    y1 = P2_1PA;
                    P1 = (P2_2PA - y1) * (PresRAW - x) / (x1 - x) + y1;
                }
                if (PresRAW >= P2_2RAW && PresRAW < P2_3RAW)
                {
                    x = P2_2RAW;
                    x1 = P2_3RAW;
                    y1 = P2_2PA;
                    P1 = (P2_3PA - y1) * (PresRAW - x) / (x1 - x) + y1;
                }
                if (PresRAW >= P2_3RAW && PresRAW < P2_4RAW)
                {
                    x = P2_3RAW;
                    x1 = P2_4RAW;
                    y1 = P2_3PA;
                    P1 = (P2_4PA - y1) * (PresRAW - x) / (x1 - x) + y1;
                }
                if (PresRAW >= P2_4RAW && PresRAW < P2_5RAW)
                {
                    x = P2_4RAW;
                    x1 = P2_5RAW;
                    y1 = P2_4PA;
                    P1 = (P2_5PA - y1) * (PresRAW - x) / (x1 - x) + y1;
                }
                if (PresRAW >= P2_5RAW)
                {
                    x = P2_5RAW;
                    x1 = P2_6RAW;
                    y1 = P2_5PA;
                    P1 = (P2_6PA - y1) * (PresRAW - x) / (x1 - x) + y1;
                }

                if (PresRAW < P3_2RAW)
                {
                    x = P3_1RAW;
                    x1 = P3_2RAW;
                    y1 = P3_1PA;
                    P2 = (P3_2PA - y1) * (PresRAW - x) / (x1 - x) + y1;
                }
                if (PresRAW >= P3_2RAW && PresRAW < P3_3RAW)
                {
                    x = P3_2RAW;
                    x1 = P3_3RAW;
                    y1 = P3_2PA;
                    P2 = (P3_3PA - y1) * (PresRAW - x) / (x1 - x) + y1;
                }
                if (PresRAW >= P3_3RAW && PresRAW < P3_4RAW)
                {
                    x = P3_3RAW;
                    x1 = P3_4RAW;
                    y1 = P3_3PA;
                    P2 = (P3_4PA - y1) * (PresRAW - x) / (x1 - x) + y1;
                }
                if (PresRAW >= P3_4RAW && PresRAW < P3_5RAW)
                {
                    x = P3_4RAW;
                    x1 = P3_5RAW;
                    y1 = P3_4PA;
                    P2 = (P3_5PA - y1) * (PresRAW - x) / (x1 - x) + y1;
                }
                if (PresRAW >= P3_5RAW)
                {
                    x = P3_5RAW;
                    x1 = P3_6RAW;
                    y1 = P3_5PA;
                    P2 = (P3_6PA - y1) * (PresRAW - x) / (x1 - x) + y1;
                }

                x = T2RAW;
                x1 = T3RAW;
                y1 = P1;
                P3 = (P2 - y1) * (TempRAW - x) / (x1 - x) + y1;
            }

            //--------
            if (TempRAW > T3RAW)
            {
                x = T3RAW;
                x1 = T4RAW;
                y1 = T3C;
                TempC = (T4C - y1) * (TempRAW - x) / (x1 - x) + y1;

                if (PresRAW < P3_2RAW)
                {
                    x = P3_1RAW;
                    x1 = P3_2RAW;
                    y1 = P3_1PA;
                    P1 = (P3_2PA - y1) * (PresRAW - x) / (x1 - x) + y1;
                }
                if (PresRAW >= P3_2RAW && PresRAW < P3_3RAW)
                {
                    x = P3_2RAW;
                    x1 = P3_3RAW;
                    y1 = P3_2PA;
                    P1 = (P3_3PA - y1) * (PresRAW - x) / (x1 - x) + y1;
                }
                if (PresRAW >= P3_3RAW && PresRAW < P3_4RAW)
                {
                    x = P3_3RAW;
                    x1 = P3_4RAW;
                    y1 = P3_3PA;
                    P1 = (P3_4PA - y1) * (PresRAW - x) / (x1 - x) + y1;
                }
                if (PresRAW >= P3_4RAW && PresRAW < P3_5RAW)
                {
                    x = P3_4RAW;
                    x1 = P3_5RAW;
                    y1 = P3_4PA;
                    P1 = (P3_5PA - y1) * (PresRAW - x) / (x1 - x) + y1;
                }
                if (PresRAW >= P3_5RAW)
                {
                    x = P3_5RAW;
                    x1 = P3_6RAW;
                    y1 = P3_5PA;
                    P1 = (P3_6PA - y1) * (PresRAW - x) / (x1 - x) + y1;
                }

                if (PresRAW < P4_2RAW)
                {
                    x = P4_1RAW;
                    x1 = P4_2RAW;
                    y1 = P4_1PA;
                    P2 = (P4_2PA - y1) * (PresRAW - x) / (x1 - x) + y1;
                }
                if (PresRAW >= P4_2RAW && PresRAW < P4_3RAW)
                {
                    x = P4_2RAW;
                    x1 = P4_3RAW;
                    y1 = P4_2PA;
                    P2 = (P4_3PA - y1) * (PresRAW - x) / (x1 - x) + y1;
                }
                if (PresRAW >= P4_3RAW && PresRAW < P4_4RAW)
                {
                    x = P4_3RAW;
                    x1 = P4_4RAW;
                    y1 = P4_3PA;
                    P2 = (P4_4PA - y1) * (PresRAW - x) / (x1 - x) + y1;
                }
                if (PresRAW >= P4_4RAW && PresRAW < P4_5RAW)
                {
                    x = P4_4RAW;
                    x1 = P4_5RAW;
                    y1 = P4_4PA;
                    P2 = (P4_5PA - y1) * (PresRAW - x) / (x1 - x) + y1;
                }
                if (PresRAW >= P4_5RAW)
                {
                    x = P4_5RAW;
                    x1 = P4_6RAW;
                    y1 = P4_5PA;
                    P2 = (P4_6PA - y1) * (PresRAW - x) / (x1 - x) + y1;
                }

                x = T3RAW;
                x1 = T4RAW;
                y1 = P1;
                P3 = (P2 - y1) * (TempRAW - x) / (x1 - x) + y1;
            }
            return ((int)P3, (int)TempC);//давление и температура 
        }

        /// <summary>
        /// Asks whether to clear the device memory and, on Yes, sends 0x81 with shot_flag set and
        /// the whole form disabled; a later 0x71, 0x72 or 0x73 reply enables it again. Program and
        /// Download are disabled at once, whatever the answer, until the next 0x74 reply.
        /// </summary>
        private void btn_Program_Click(object sender, EventArgs e)
        {
            btn_Program.Enabled = false;
            btn_Download.Enabled = false;
            if (!sp.IsOpen) return;

            // A language other than kz or ru shows no question and leaves the result None, so
            // nothing is sent.
            DialogResult dialogResult = DialogResult.None;
            switch (Settings.Default.Language_set)
            {
                case "kz":
                    dialogResult = MessageBox.Show("Жад тазартылсын ба?", "Назар аударыңыз", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    break;
                case "ru":
                    dialogResult = MessageBox.Show("Очистить память?", "Внимание", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    break;
            }

            if (dialogResult == DialogResult.Yes)
            {
                if (!sp.IsOpen) return;
                shot_flag = 1;
                Enabled = false;
                byte[] conf_params = { 0x99, 0x88, 0x81, 0, 0, 0, 0, 0, 0, 0, 0 };
                sp.Write(conf_params, 0, conf_params.Length);
            }
        }

        /// <summary>
        /// Sends command 0x84 with the new step as a big-endian 32-bit value in bytes 3 to 6, so
        /// 600 (0x258) becomes 00 00 02 58. Nothing is sent when the port is closed, and no reply
        /// is awaited here.
        /// </summary>
        public void SetStep(int newstep)
        {
            if (sp.IsOpen)
            {
                byte[] stepsetbytes = { 0x99, 0x88, 0x84, 0, 0, 0, 0, 0, 0, 0, 0 };
                stepsetbytes[6] = (byte)(newstep & 0xFF);
                stepsetbytes[5] = (byte)((newstep >> 8) & 0xFF);
                stepsetbytes[4] = (byte)((newstep >> 16) & 0xFF);
                stepsetbytes[3] = (byte)((newstep >> 24) & 0xFF);
                sp.Write(stepsetbytes, 0, stepsetbytes.Length);
            }
        }

        /// <summary>
        /// Sends command 0x86 three times, 2 seconds apart, starting 2 seconds after the call; the
        /// 0x78 branch of ProcessPacket shows each shot reading in the shot dialog. As async void
        /// it returns to ProcessPacket at the first await, so the UI keeps running between sends.
        /// </summary>
        public async void TakeShots()
        {
            if (_shotform == null || _shotform.IsDisposed) return;
            byte[] conf_params = { 0x99, 0x88, 0x86, 0, 0, 0, 0, 0, 0, 0, 0 };
            await Task.Delay(2000);
            sp.Write(conf_params, 0, conf_params.Length);
            await Task.Delay(2000);
            sp.Write(conf_params, 0, conf_params.Length);
            await Task.Delay(2000);
            sp.Write(conf_params, 0, conf_params.Length);
        }

        /// <summary>
        /// Starts a download. It asks where to save, creates the file with the header line
        /// marker;model;id, overwriting any existing file, and opens the start-time dialog.
        /// SetStartTime appends the next lines and sends 0x83. ProcessPacket then appends the step,
        /// calibration and sample lines in the order LoadAndPlot reads them.
        /// </summary>
        private void btn_Download_Click(object sender, EventArgs e)
        {
            if (!sp.IsOpen) return;
            // shot_flag 0 makes the 0x46 reply write the calibration block and ask for the samples
            // instead of taking shots.
            shot_flag = 0;

            using (var sfd = new SaveFileDialog())
            {
                switch (Settings.Default.Language_set)
                {
                    case "kz":
                        sfd.Title = "Деректерді сақтау";
                        break;
                    case "ru":
                        sfd.Title = "Сохранить данные";
                        break;
                }
                sfd.Filter = "(*.garvaren)|*.garvaren";
                // The suggested name uses the id from the last 0x74 reply, e.g. 1234_data.
                sfd.FileName = $"{id}_data";//начальное имя файла при сохранении
                sfd.DefaultExt = "garvaren";

                if (sfd.ShowDialog() != DialogResult.OK) return;

                _currentFilePath = sfd.FileName;
                using (var w = new StreamWriter(_currentFilePath))
                {
                    w.WriteLine($"GARVAREN;{model};{id}");
                }

                //возвращает номер
                using (var setform = new StartTimeSetform(this)) setform.ShowDialog();
            }
        }

        public void SetStartTime(int newyear, int newmonth, int newday, int newhours, int newminutes, int newseconds)
        {
            using (var w = new StreamWriter(_currentFilePath, true))
            {
                w.WriteLine("//starttime");
                w.WriteLine($"{newyear};{newmonth};{newday};{newhours};{newminutes};{newseconds}");
            }

            if (sp.IsOpen)
            {
                byte[] conf_params = { 0x99, 0x88, 0x83, 0, 0, 0, 0, 0, 0, 0, 0 };
                sp.Write(conf_params, 0, conf_params.Length);
            }
        }

        /// <summary>
        /// The edit dialog is given this form; UpdateStartTime is the method here that rewrites the
        /// stored start time.
        /// </summary>
        private void btn_Edit_Click(object sender, EventArgs e)
        {
            using StartTimeEditform editform= new StartTimeEditform(this);
            editform.ShowDialog();
        }

        public void UpdateStartTime(int newyear, int newmonth, int newday, int newhours, int newminutes, int newseconds)
        {
            string[] lines = File.ReadAllLines(_currentFilePath);
            if (lines.Length > 3)
            {
                lines[2] = $"{newyear};{newmonth};{newday};{newhours};{newminutes};{newseconds}";
            }

            File.WriteAllLines(_currentFilePath, lines);
            LoadAndPlot();
        }

        /// <summary>
        /// Writes the loaded samples as tab-separated UTF-8 text: a header with units, then one
        /// line per sample. The time is written as yyyy-MM-dd HH:mm:ss and both values with 3
        /// decimals in the invariant culture, so a pressure of 3.5 is written 3.500 with a dot.
        /// With no samples it returns before any dialog.
        /// </summary>
        private void btn_ExportTXT_Click(object sender, EventArgs e)
        {
            if (_pressure.Length == 0) return;

            using (var sfd = new SaveFileDialog())
            {
                switch (Settings.Default.Language_set)
                {
                    case "kz":
                        sfd.Title = "Деректерді сақтау";
                        break;
                    case "ru":
                        sfd.Title = "Сохранить данные";
                        break;
                }
                sfd.Filter = "(*.txt)|*.txt";
                sfd.FileName = $"{id}_data_export";//начальное имя файла при сохранении
                sfd.DefaultExt = "txt";

                if (sfd.ShowDialog() != DialogResult.OK) return;

                using (var sw = new StreamWriter(sfd.FileName, false, Encoding.UTF8))
                {
                    // Шапка сразу с единицами
                    sw.WriteLine("ДатаВремя\tДавление," + UnitsP + "\tТемпература," + UnitsT);
                    for (int i = 0; i < _pressure.Length; i++)
                    {
                        // Times are recomputed from start and step, exactly as the grid shows
                        // them.
                        DateTime dt = start.AddSeconds(i * step);
                        sw.Write(dt.ToString("yyyy-MM-dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture));
                        sw.Write('\t');

                        sw.Write(_pressure[i].ToString("F3", System.Globalization.CultureInfo.InvariantCulture));
                        sw.Write('\t');

                        sw.WriteLine(_temp[i].ToString("F3", System.Globalization.CultureInfo.InvariantCulture));

                    }
                }
            }
        }

        /// <summary>
        /// Renders the current plot, including the crosshair if visible, at the control's pixel
        /// size and saves it as PNG.
        /// </summary>
        private void btn_ExportPNG_Click(object sender, EventArgs e)
        {
            using (var sfd = new SaveFileDialog())
            {
                switch (Settings.Default.Language_set)
                {
                    case "kz":
                        sfd.Title = "Суретті сақтау";
                        break;
                    case "ru":
                        sfd.Title = "Сохранить изображение";
                        break;
                }
                sfd.Filter = "(*.png)|*.png";
                sfd.FileName = $"{id}_image_export";//начальное имя файла при сохранении
                sfd.DefaultExt = "png";

                if (sfd.ShowDialog() != DialogResult.OK) return;
                // The using declaration disposes the rendered image when the method ends, after it
                // is saved.
                using var bmp = formsPlot1.Plot.GetImage(formsPlot1.Width, formsPlot1.Height);
                bmp.Save(sfd.FileName, ScottPlot.ImageFormat.Png);

            }
        }

        /// <summary>
        /// Cuts the incoming byte stream into 19-byte packets by count alone, so every reply must
        /// be exactly 19 bytes; rxIndex is reset on each connect. No control is touched here: each
        /// complete packet is copied and queued to ProcessPacket on the UI thread with BeginInvoke.
        /// </summary>
        private void Sp_DataReceived(object sender, System.IO.Ports.SerialDataReceivedEventArgs e)
        {
            // Read errors, such as the port closing during a read, are swallowed by the empty
            // catch, and those bytes are dropped.
            try
            {
                // ВАЖНО: прочитать ВСЕ что накопилось
                int n = sp.BytesToRead;
                // Every byte available now is read at once; Read may return fewer than asked, so
                // only the count it returns is used.
                byte[] tmp = new byte[n];
                int read = sp.Read(tmp, 0, n);

                for (int i = 0; i < read; i++)
                {
                    if (rxIndex >= 19) rxIndex = 0;
                    rxBuf[rxIndex++] = tmp[i];

                    if (rxIndex == 19)
                    {
                        // один пакет готов
                        byte[] packet = new byte[19];
                        // A fresh copy is needed because rxBuf is refilled by the next bytes
                        // before the queued call runs.
                        Buffer.BlockCopy(rxBuf, 0, packet, 0, 19);
                        rxIndex = 0;

                        // ТОЛЬКО готовый packet
                        BeginInvoke(new Action(() => ProcessPacket(packet)));
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Handles one reply on the UI thread. A reply starts 0x90 0x80 and its third byte is the
        /// type; values are big-endian 32-bit integers at bytes 3-6 and 7-10, plus 11-14 and 15-18
        /// for samples. All branches test the same byte, so at most one matches, and other headers
        /// or types are ignored. Most branches store a value and send the next command, forming the
        /// download chain.
        /// </summary>
        private void ProcessPacket(byte[] p)
        {
            if (p[0] == 0x90 && p[1] == 0x80 && p[2] == 0x74) //id
            {
                // Big-endian decode: bytes 00 00 04 D2 give 1234; a first byte of 0x80 or more
                // makes the int negative, and FF FF FF FF gives -1.
                id = (p[6] | (p[5] << 8) | (p[4] << 16) | (p[3] << 24));
                model = (p[10] | (p[9] << 8) | (p[8] << 16) | (p[7] << 24));
                switch (model)
                {
                    case 100: textBox1.Text = "SUNKAR-S, 700BAR, 150C"; break;
                    case 101: textBox1.Text = "SUNKAR-S, 1000BAR, 150C"; break;
                    default:
                        switch (Settings.Default.Language_set)
                        {
                            case "kz":
                                textBox1.Text = "Бағдарламаны жаңартыңыз";
                                break;
                            case "ru":
                                textBox1.Text = "Обновите программу";
                                break;
                        }
                        break;
                }
                textBox2.Text = id.ToString();

                // This reply is the only place that enables Program and Download.
                btn_Program.Enabled = true;
                btn_Download.Enabled = true;
            }

            if (p[0] == 0x90 && p[1] == 0x80 && p[2] == 0x75)//memory cleared)
            {
                Enabled = false;
                _wait = new Waitform();
                _wait.StartPosition = FormStartPosition.CenterScreen;
                // _wait is cleared however the window closes, so the later _wait?.Close() skips a
                // window that is already gone.
                _wait.FormClosed += (s, e) => { _wait = null; };
                _wait.Show(this);
                _wait.Refresh(); // заставляет перерисоваться

                step = (p[6] | (p[5] << 8) | (p[4] << 16) | (p[3] << 24));
                using (var w = new StreamWriter(_currentFilePath, true))
                {
                    w.WriteLine("//step");
                    w.WriteLine($"{step}");
                }

                if (sp.IsOpen)
                {
                    byte[] conf_params = { 0x99, 0x88, 0x10, 0, 0, 0, 0, 0, 0, 0, 0 };
                    sp.Write(conf_params, 0, conf_params.Length);
                }
            }

            // Temperature point 1: raw reading in bytes 3-6, value in bytes 7-10. The next
            // branches repeat this pattern, sending 0x20, 0x30 and 0x40, and the fourth point
            // sends 0x11 for the pressure groups.
            if (p[0] == 0x90 && p[1] == 0x80 && p[2] == 0x10)// т1
            {
                T1RAW = (p[6] | (p[5] << 8) | (p[4] << 16) | (p[3] << 24));
                T1C = (p[10] | (p[9] << 8) | (p[8] << 16) | (p[7] << 24));

                if (sp.IsOpen)
                {
                    byte[] conf_params = { 0x99, 0x88, 0x20, 0, 0, 0, 0, 0, 0, 0, 0 };
                    sp.Write(conf_params, 0, conf_params.Length);
                }
            }

            if (p[0] == 0x90 && p[1] == 0x80 && p[2] == 0x20)// т2
            {
                T2RAW = (p[6] | (p[5] << 8) | (p[4] << 16) | (p[3] << 24));
                T2C = (p[10] | (p[9] << 8) | (p[8] << 16) | (p[7] << 24));

                if (sp.IsOpen)
                {
                    byte[] conf_params = { 0x99, 0x88, 0x30, 0, 0, 0, 0, 0, 0, 0, 0 };
                    sp.Write(conf_params, 0, conf_params.Length);
                }
            }
            if (p[0] == 0x90 && p[1] == 0x80 && p[2] == 0x30)// т3
            {
                T3RAW = (p[6] | (p[5] << 8) | (p[4] << 16) | (p[3] << 24));
                T3C = (p[10] | (p[9] << 8) | (p[8] << 16) | (p[7] << 24));

                if (sp.IsOpen)
                {
                    byte[] conf_params = { 0x99, 0x88, 0x40, 0, 0, 0, 0, 0, 0, 0, 0 };
                    sp.Write(conf_params, 0, conf_params.Length);
                }
            }
            if (p[0] == 0x90 && p[1] == 0x80 && p[2] == 0x40)// т4
            {
                T4RAW = (p[6] | (p[5] << 8) | (p[4] << 16) | (p[3] << 24));
                T4C = (p[10] | (p[9] << 8) | (p[8] << 16) | (p[7] << 24));

                if (sp.IsOpen)
                {
                    // After the last temperature point the chain moves on to pressure group 1.
                    byte[] conf_params = { 0x99, 0x88, 0x11, 0, 0, 0, 0, 0, 0, 0, 0 };
                    sp.Write(conf_params, 0, conf_params.Length);
                }
            }

            // Pressure group 1, points 1 to 6, arrive as types 0x11 to 0x16; group k uses 0xk1 to
            // 0xk6, and the sixth point of each group sends the first command of the next group.
            if (p[0] == 0x90 && p[1] == 0x80 && p[2] == 0x11)// p1_1
            {
                P1_1RAW = (p[6] | (p[5] << 8) | (p[4] << 16) | (p[3] << 24));
                P1_1PA = (p[10] | (p[9] << 8) | (p[8] << 16) | (p[7] << 24));

                if (sp.IsOpen)
                {
                    byte[] conf_params = { 0x99, 0x88, 0x12, 0, 0, 0, 0, 0, 0, 0, 0 };
                    sp.Write(conf_params, 0, conf_params.Length);
                }
            }
            if (p[0] == 0x90 && p[1] == 0x80 && p[2] == 0x12)// p1_2
            {
                P1_2RAW = (p[6] | (p[5] << 8) | (p[4] << 16) | (p[3] << 24));
                P1_2PA = (p[10] | (p[9] << 8) | (p[8] << 16) | (p[7] << 24));

                if (sp.IsOpen)
                {
                    byte[] conf_params = { 0x99, 0x88, 0x13, 0, 0, 0, 0, 0, 0, 0, 0 };
                    sp.Write(conf_params, 0, conf_params.Length);
                }
            }
            if (p[0] == 0x90 && p[1] == 0x80 && p[2] == 0x13)// p1_3
            {
                P1_3RAW = (p[6] | (p[5] << 8) | (p[4] << 16) | (p[3] << 24));
                P1_3PA = (p[10] | (p[9] << 8) | (p[8] << 16) | (p[7] << 24));

                if (sp.IsOpen)
                {
                    byte[] conf_params = { 0x99, 0x88, 0x14, 0, 0, 0, 0, 0, 0, 0, 0 };
                    sp.Write(conf_params, 0, conf_params.Length);
                }
            }
            if (p[0] == 0x90 && p[1] == 0x80 && p[2] == 0x14)// p1_4
            {
                P1_4RAW = (p[6] | (p[5] << 8) | (p[4] << 16) | (p[3] << 24));
                P1_4PA = (p[10] | (p[9] << 8) | (p[8] << 16) | (p[7] << 24));

                if (sp.IsOpen)
                {
                    byte[] conf_params = { 0x99, 0x88, 0x15, 0, 0, 0, 0, 0, 0, 0, 0 };
                    sp.Write(conf_params, 0, conf_params.Length);
                }
            }
            if (p[0] == 0x90 && p[1] == 0x80 && p[2] == 0x15)// p1_5
            {
                P1_5RAW = (p[6] | (p[5] << 8) | (p[4] << 16) | (p[3] << 24));
                P1_5PA = (p[10] | (p[9] << 8) | (p[8] << 16) | (p[7] << 24));

                if (sp.IsOpen)
                {
                    byte[] conf_params = { 0x99, 0x88, 0x16, 0, 0, 0, 0, 0, 0, 0, 0 };
                    sp.Write(conf_params, 0, conf_params.Length);
                }
            }
            if (p[0] == 0x90 && p[1] == 0x80 && p[2] == 0x16)// p1_6
            {
                P1_6RAW = (p[6] | (p[5] << 8) | (p[4] << 16) | (p[3] << 24));
                P1_6PA = (p[10] | (p[9] << 8) | (p[8] << 16) | (p[7] << 24));

                if (sp.IsOpen)
                {
                    byte[] conf_params = { 0x99, 0x88, 0x21, 0, 0, 0, 0, 0, 0, 0, 0 };
                    sp.Write(conf_params, 0, conf_params.Length);
                }
            }
            // Pressure group 2, same layout as group 1.
            if (p[0] == 0x90 && p[1] == 0x80 && p[2] == 0x21)
            {
                P2_1RAW = (p[6] | (p[5] << 8) | (p[4] << 16) | (p[3] << 24));
                P2_1PA = (p[10] | (p[9] << 8) | (p[8] << 16) | (p[7] << 24));

                if (sp.IsOpen)
                {
                    byte[] conf_params = { 0x99, 0x88, 0x22, 0, 0, 0, 0, 0, 0, 0, 0 };
                    sp.Write(conf_params, 0, conf_params.Length);
                }
            }
            if (p[0] == 0x90 && p[1] == 0x80 && p[2] == 0x22)
            {
                P2_2RAW = (p[6] | (p[5] << 8) | (p[4] << 16) | (p[3] << 24));
                P2_2PA = (p[10] | (p[9] << 8) | (p[8] << 16) | (p[7] << 24));

                if (sp.IsOpen)
                {
                    byte[] conf_params = { 0x99, 0x88, 0x23, 0, 0, 0, 0, 0, 0, 0, 0 };
                    sp.Write(conf_params, 0, conf_params.Length);
                }
            }
            if (p[0] == 0x90 && p[1] == 0x80 && p[2] == 0x23)
            {
                P2_3RAW = (p[6] | (p[5] << 8) | (p[4] << 16) | (p[3] << 24));
                P2_3PA = (p[10] | (p[9] << 8) | (p[8] << 16) | (p[7] << 24));

                if (sp.IsOpen)
                {
                    byte[] conf_params = { 0x99, 0x88, 0x24, 0, 0, 0, 0, 0, 0, 0, 0 };
                    sp.Write(conf_params, 0, conf_params.Length);
                }
            }
            if (p[0] == 0x90 && p[1] == 0x80 && p[2] == 0x24)
            {
                P2_4RAW = (p[6] | (p[5] << 8) | (p[4] << 16) | (p[3] << 24));
                P2_4PA = (p[10] | (p[9] << 8) | (p[8] << 16) | (p[7] << 24));

                if (sp.IsOpen)
                {
                    byte[] conf_params = { 0x99, 0x88, 0x25, 0, 0, 0, 0, 0, 0, 0, 0 };
                    sp.Write(conf_params, 0, conf_params.Length);
                }
            }
            if (p[0] == 0x90 && p[1] == 0x80 && p[2] == 0x25)
            {
                P2_5RAW = (p[6] | (p[5] << 8) | (p[4] << 16) | (p[3] << 24));
                P2_5PA = (p[10] | (p[9] << 8) | (p[8] << 16) | (p[7] << 24));

                if (sp.IsOpen)
                {
                    byte[] conf_params = { 0x99, 0x88, 0x26, 0, 0, 0, 0, 0, 0, 0, 0 };
                    sp.Write(conf_params, 0, conf_params.Length);
                }
            }
            if (p[0] == 0x90 && p[1] == 0x80 && p[2] == 0x26)
            {
                P2_6RAW = (p[6] | (p[5] << 8) | (p[4] << 16) | (p[3] << 24));
                P2_6PA = (p[10] | (p[9] << 8) | (p[8] << 16) | (p[7] << 24));

                if (sp.IsOpen)
                {
                    byte[] conf_params = { 0x99, 0x88, 0x31, 0, 0, 0, 0, 0, 0, 0, 0 };
                    sp.Write(conf_params, 0, conf_params.Length);
                }
            }

            // Pressure group 3, same layout; its sixth point sends 0x41 for group 4.
            if (p[0] == 0x90 && p[1] == 0x80 && p[2] == 0x31)
            {
                P3_1RAW = (p[6] | (p[5] << 8) | (p[4] << 16) | (p[3] << 24));
                P3_1PA = (p[10] | (p[9] << 8) | (p[8] << 16) | (p[7] << 24));

                if (sp.IsOpen)
                {
                    byte[] conf_params = { 0x99, 0x88, 0x32, 0, 0, 0, 0, 0, 0, 0, 0 };
                    sp.Write(conf_params, 0, conf_params.Length);
                }
            }
            if (p[0] == 0x90 && p[1] == 0x80 && p[2] == 0x32)
            {
                P3_2RAW = (p[6] | (p[5] << 8) | (p[4] << 16) | (p[3] << 24));
                P3_2PA = (p[10] | (p[9] << 8) | (p[8] << 16) | (p[7] << 24));

                if (sp.IsOpen)
                {
                    byte[] conf_params = { 0x99, 0x88, 0x33, 0, 0, 0, 0, 0, 0, 0, 0 };
                    sp.Write(conf_params, 0, conf_params.Length);
                }
            }
            if (p[0] == 0x90 && p[1] == 0x80 && p[2] == 0x33)
            {
                P3_3RAW = (p[6] | (p[5] << 8) | (p[4] << 16) | (p[3] << 24));
                P3_3PA = (p[10] | (p[9] << 8) | (p[8] << 16) | (p[7] << 24));

                if (sp.IsOpen)
                {
                    byte[] conf_params = { 0x99, 0x88, 0x34, 0, 0, 0, 0, 0, 0, 0, 0 };
                    sp.Write(conf_params, 0, conf_params.Length);
                }
            }
            if (p[0] == 0x90 && p[1] == 0x80 && p[2] == 0x34)
            {
                P3_4RAW = (p[6] | (p[5] << 8) | (p[4] << 16) | (p[3] << 24));
                P3_4PA = (p[10] | (p[9] << 8) | (p[8] << 16) | (p[7] << 24));

                if (sp.IsOpen)
                {
                    byte[] conf_params = { 0x99, 0x88, 0x35, 0, 0, 0, 0, 0, 0, 0, 0 };
                    sp.Write(conf_params, 0, conf_params.Length);
                }
            }
            if (p[0] == 0x90 && p[1] == 0x80 && p[2] == 0x35)
            {
                P3_5RAW = (p[6] | (p[5] << 8) | (p[4] << 16) | (p[3] << 24));
                P3_5PA = (p[10] | (p[9] << 8) | (p[8] << 16) | (p[7] << 24));

                if (sp.IsOpen)
                {
                    byte[] conf_params = { 0x99, 0x88, 0x36, 0, 0, 0, 0, 0, 0, 0, 0 };
                    sp.Write(conf_params, 0, conf_params.Length);
                }
            }
            if (p[0] == 0x90 && p[1] == 0x80 && p[2] == 0x36)
            {
                P3_6RAW = (p[6] | (p[5] << 8) | (p[4] << 16) | (p[3] << 24));
                P3_6PA = (p[10] | (p[9] << 8) | (p[8] << 16) | (p[7] << 24));

                if (sp.IsOpen)
                {
                    byte[] conf_params = { 0x99, 0x88, 0x41, 0, 0, 0, 0, 0, 0, 0, 0 };
                    sp.Write(conf_params, 0, conf_params.Length);
                }
            }

            // Pressure group 4; its sixth point, type 0x46, ends the chain.
            if (p[0] == 0x90 && p[1] == 0x80 && p[2] == 0x41)
            {
                P4_1RAW = (p[6] | (p[5] << 8) | (p[4] << 16) | (p[3] << 24));
                P4_1PA = (p[10] | (p[9] << 8) | (p[8] << 16) | (p[7] << 24));

                if (sp.IsOpen)
                {
                    byte[] conf_params = { 0x99, 0x88, 0x42, 0, 0, 0, 0, 0, 0, 0, 0 };
                    sp.Write(conf_params, 0, conf_params.Length);
                }
            }
            if (p[0] == 0x90 && p[1] == 0x80 && p[2] == 0x42)
            {
                P4_2RAW = (p[6] | (p[5] << 8) | (p[4] << 16) | (p[3] << 24));
                P4_2PA = (p[10] | (p[9] << 8) | (p[8] << 16) | (p[7] << 24));

                if (sp.IsOpen)
                {
                    byte[] conf_params = { 0x99, 0x88, 0x43, 0, 0, 0, 0, 0, 0, 0, 0 };
                    sp.Write(conf_params, 0, conf_params.Length);
                }
            }
            if (p[0] == 0x90 && p[1] == 0x80 && p[2] == 0x43)
            {
                P4_3RAW = (p[6] | (p[5] << 8) | (p[4] << 16) | (p[3] << 24));
                P4_3PA = (p[10] | (p[9] << 8) | (p[8] << 16) | (p[7] << 24));

                if (sp.IsOpen)
                {
                    byte[] conf_params = { 0x99, 0x88, 0x44, 0, 0, 0, 0, 0, 0, 0, 0 };
                    sp.Write(conf_params, 0, conf_params.Length);
                }
            }
            if (p[0] == 0x90 && p[1] == 0x80 && p[2] == 0x44)
            {
                P4_4RAW = (p[6] | (p[5] << 8) | (p[4] << 16) | (p[3] << 24));
                P4_4PA = (p[10] | (p[9] << 8) | (p[8] << 16) | (p[7] << 24));

                if (sp.IsOpen)
                {
                    byte[] conf_params = { 0x99, 0x88, 0x45, 0, 0, 0, 0, 0, 0, 0, 0 };
                    sp.Write(conf_params, 0, conf_params.Length);
                }
            }
            if (p[0] == 0x90 && p[1] == 0x80 && p[2] == 0x45)
            {
                P4_5RAW = (p[6] | (p[5] << 8) | (p[4] << 16) | (p[3] << 24));
                P4_5PA = (p[10] | (p[9] << 8) | (p[8] << 16) | (p[7] << 24));

                if (sp.IsOpen)
                {
                    byte[] conf_params = { 0x99, 0x88, 0x46, 0, 0, 0, 0, 0, 0, 0, 0 };
                    sp.Write(conf_params, 0, conf_params.Length);
                }
            }
            if (p[0] == 0x90 && p[1] == 0x80 && p[2] == 0x46)
            {
                P4_6RAW = (p[6] | (p[5] << 8) | (p[4] << 16) | (p[3] << 24));
                P4_6PA = (p[10] | (p[9] << 8) | (p[8] << 16) | (p[7] << 24));
                // shot_flag decides how the chain ends: 1 starts TakeShots, while 0 appends the
                // calibration block and asks for the samples.
                if (shot_flag == 1)
                {
                    TakeShots();
                }
                else
                {
                    using (var w = new StreamWriter(_currentFilePath, true))
                    {
                        w.WriteLine("//calT");
                        w.WriteLine($"{T1RAW};{T1C}");
                        w.WriteLine($"{T2RAW};{T2C}");
                        w.WriteLine($"{T3RAW};{T3C}");
                        w.WriteLine($"{T4RAW};{T4C}");

                        w.WriteLine("//calP");
                        w.WriteLine($"{P1_1RAW};{P1_1PA}");
                        w.WriteLine($"{P1_2RAW};{P1_2PA}");
                        w.WriteLine($"{P1_3RAW};{P1_3PA}");
                        w.WriteLine($"{P1_4RAW};{P1_4PA}");
                        w.WriteLine($"{P1_5RAW};{P1_5PA}");
                        w.WriteLine($"{P1_6RAW};{P1_6PA}");
                        w.WriteLine($"{P2_1RAW};{P2_1PA}");
                        w.WriteLine($"{P2_2RAW};{P2_2PA}");
                        w.WriteLine($"{P2_3RAW};{P2_3PA}");
                        w.WriteLine($"{P2_4RAW};{P2_4PA}");
                        w.WriteLine($"{P2_5RAW};{P2_5PA}");
                        w.WriteLine($"{P2_6RAW};{P2_6PA}");
                        w.WriteLine($"{P3_1RAW};{P3_1PA}");
                        w.WriteLine($"{P3_2RAW};{P3_2PA}");
                        w.WriteLine($"{P3_3RAW};{P3_3PA}");
                        w.WriteLine($"{P3_4RAW};{P3_4PA}");
                        w.WriteLine($"{P3_5RAW};{P3_5PA}");
                        w.WriteLine($"{P3_6RAW};{P3_6PA}");
                        w.WriteLine($"{P4_1RAW};{P4_1PA}");
                        w.WriteLine($"{P4_2RAW};{P4_2PA}");
                        w.WriteLine($"{P4_3RAW};{P4_3PA}");
                        w.WriteLine($"{P4_4RAW};{P4_4PA}");
                        w.WriteLine($"{P4_5RAW};{P4_5PA}");
                        w.WriteLine($"{P4_6RAW};{P4_6PA}");

                        w.WriteLine("//data");
                    }

                    if (sp.IsOpen)
                    {
                        // The 0x70 branch appends the sample packets that follow, and the 0x71
                        // branch reloads the finished file.
                        byte[] conf_params = { 0x99, 0x88, 0x80, 0, 0, 0, 0, 0, 0, 0, 0 };
                        sp.Write(conf_params, 0, conf_params.Length);
                    }
                }
            }

            // Each packet carries two samples, each a raw pressure and a raw temperature, appended
            // in order as pres;temp lines. A sample is skipped only when both of its fields are -1
            // (all bytes FF); a -1 paired with any other value is still written.
            if (p[0] == 0x90 && p[1] == 0x80 && p[2] == 0x70)// бинарные данные
            {
                int pres = (p[6] | (p[5] << 8) | (p[4] << 16) | (p[3] << 24));
                int temp = (p[10] | (p[9] << 8) | (p[8] << 16) | (p[7] << 24));
                int pres2 = (p[14] | (p[13] << 8) | (p[12] << 16) | (p[11] << 24));
                int temp2 = (p[18] | (p[17] << 8) | (p[16] << 16) | (p[15] << 24));
                if ((pres != -1) || (temp != -1))
                {
                    // The file is opened and closed for each line, so every sample is flushed to
                    // disk as it arrives.
                    using (var w = new StreamWriter(_currentFilePath, true))
                    {
                        w.WriteLine($"{pres};{temp}");
                    }
                }
                if ((pres2 != -1) || (temp2 != -1))
                {
                    using (var w = new StreamWriter(_currentFilePath, true))
                    {
                        w.WriteLine($"{pres2};{temp2}");
                    }
                }
            }

            // End of transfer: the wait window closes, the form is enabled and brought to the
            // front, and the finished file is loaded and shown.
            if (p[0] == 0x90 && p[1] == 0x80 && p[2] == 0x71)// данные переданы
            {
                _wait?.Close();
                _wait = null;
                Enabled = true;
                Activate();
                LoadAndPlot();
            }
            // A shot reading, converted with the current calibration fields and unit settings
            // exactly as LoadAndPlot does, then passed to the shot dialog if it is open. If no
            // unit code matches, that value stays 0.0.
            if (p[0] == 0x90 && p[1] == 0x80 && p[2] == 0x78)// шоты
            {
                int pres = (p[6] | (p[5] << 8) | (p[4] << 16) | (p[3] << 24));
                int temp = (p[10] | (p[9] << 8) | (p[8] << 16) | (p[7] << 24));
                double PresVAL = 0.0;
                double TempVAL = 0.0;
                var (PresVAL_Pa, TempVAL_C) = rawTOunits(pres, temp);

                switch (Settings.Default.UnitsP_set)
                {
                    case "paa":
                        PresVAL = PresVAL_Pa + 100000; /*Па(абс)*/
                        break;

                    case "pag":
                        PresVAL = PresVAL_Pa; /*Па(изб)*/
                        break;

                    case "bara":
                        PresVAL = Math.Round((PresVAL_Pa + 100000.0) / 100000.0, 3);/*бар(абс)*/
                        break;

                    case "barg":
                        PresVAL = Math.Round((PresVAL_Pa) / 100000.0, 3);/*бар(изб)*/
                        break;

                    case "psia":
                        PresVAL = Math.Round((PresVAL_Pa + 100000.0) / 6894.757, 2);/*psi(абс)*/
                        break;

                    case "psig":
                        PresVAL = Math.Round((PresVAL_Pa) / 6894.757, 2);/*psi(изб)*/
                        break;
                }
                switch (Settings.Default.UnitsT_set)
                {
                    case "C":
                        TempVAL = Math.Round(TempVAL_C / 100.0, 2);
                        break;

                    case "F":
                        TempVAL = Math.Round(((TempVAL_C) / 100.0 * 9.0 / 5.0 + 32.0), 2);
                        break;

                }

                // The return only ends this call; no later branch matches type 0x78.
                if (_shotform == null || _shotform.IsDisposed) return;
                _shotform.UpdateData(PresVAL, TempVAL);
            }
            // Type 0x76 only shows an error message; the form's enabled state is left unchanged.
            if (p[0] == 0x90 && p[1] == 0x80 && p[2] == 0x76)
            {
                switch (Settings.Default.Language_set)
                {
                    case "kz":
                        MessageBox.Show("Бағдарламалау қатесі", "Қате", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case "ru":
                        MessageBox.Show("Ошибка программирования", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }
                
            }
            // Type 0x77 opens the shot dialog. 0x10 is sent first, so the calibration chain runs
            // while the dialog is modal, because the modal loop still runs the queued
            // ProcessPacket calls. With shot_flag 1 the chain ends in TakeShots. The using
            // disposes the dialog after it closes, and FormClosed clears _shotform.
            if (p[0] == 0x90 && p[1] == 0x80 && p[2] == 0x77)
            {
                _shotform = new Shotform();
                _shotform.FormClosed += (s, e) => { _shotform = null; };

                if (sp.IsOpen)
                {
                    byte[] conf_params = { 0x99, 0x88, 0x10, 0, 0, 0, 0, 0, 0, 0, 0 };
                    sp.Write(conf_params, 0, conf_params.Length);
                }
                using (var shotform = _shotform) shotform.ShowDialog(this);                
            }
            // Type 0x72 enables the form that btn_Program_Click disabled and shows the erase
            // error.
            if (p[0] == 0x90 && p[1] == 0x80 && p[2] == 0x72)
            {
                Enabled = true;
                switch (Settings.Default.Language_set)
                {
                    case "kz":
                        MessageBox.Show("Жадты өшіру қатесі", "Қате", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case "ru":
                        MessageBox.Show("Ошибка стирания памяти", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }
            }
            // Type 0x73 enables the form and opens the step dialog; SetStep is the method here
            // that sends a step to the device as command 0x84.
            if (p[0] == 0x90 && p[1] == 0x80 && p[2] == 0x73)//шаг считывания
            {
                Enabled = true;
                using (var stepform = new SetStepform(this)) stepform.ShowDialog();
            }
        }

        /// <summary>
        /// Closes the port with the window, which releases it for other programs.
        /// </summary>
        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (sp.IsOpen) sp.Close();
        }

        /// <summary>
        /// Takes the pressure and temperature of the current grid row, in display units, and opens
        /// the gradient-point dialog; AddGradMethod appends each point the dialog raises through
        /// AddGradSent. Without a current row, as after a right click on the plot, the user is
        /// asked to pick one, and other language values return silently.
        /// </summary>
        private void btn_AddGrad_Click(object sender, EventArgs e)
        {
            if (dataGridView1.CurrentRow == null)
            {
                switch (Settings.Default.Language_set)
                {
                    case "kz":
                        MessageBox.Show("Деректерді таңдаңыз");
                        return;
                    case "ru":
                        MessageBox.Show("Выберите данные");
                        return;
                }
                return;
            }

            // Reading Cell.Value in virtual mode goes through CellValueNeeded, so these are the
            // converted values of that sample.
            double pressure = Convert.ToDouble(dataGridView1.CurrentRow.Cells[2].Value);
            double temperature = Convert.ToDouble(dataGridView1.CurrentRow.Cells[3].Value);
            
            using AddGradform form = new AddGradform(pressure, temperature);
            form.AddGradSent += (pressure, temperature, depth) =>
            {
                AddGradMethod(pressure, temperature, depth);
            };
            form.ShowDialog();    
        }        

        /// <summary>
        /// Appends one depth;pressure;temperature point to a file named like the data file but with
        /// the extension .ipsg, e.g. 1234_data.ipsg. Header lines are written only when that file
        /// is new: a units line such as м;бар;C, then the column names. Absolute and gauge codes
        /// share one unit name. Without a current file it does nothing.
        /// </summary>
        private void AddGradMethod(double pressure, double temperature, double depth)
        {
            if (string.IsNullOrEmpty(_currentFilePath)) return;
            string filePath = Path.ChangeExtension(_currentFilePath, ".ipsg");
            ////добавление заголовка файла
            if (!File.Exists(filePath))
            {
                File.AppendAllText(filePath, "м;");//глубина всегда в метрах
              
                switch (Settings.Default.UnitsP_set)//давление
                {
                    case "paa":
                        File.AppendAllText(filePath, "Па;");
                        break;

                    case "pag":
                        File.AppendAllText(filePath, "Па;");
                        break;

                    case "bara":
                        File.AppendAllText(filePath, "бар;");
                        break;

                    case "barg":
                        File.AppendAllText(filePath, "бар;");
                        break;

                    case "psia":
                        File.AppendAllText(filePath, "psi;");
                        break;

                    case "psig":
                        File.AppendAllText(filePath, "psi;");
                        break;
                }
                switch (Settings.Default.UnitsT_set)//температура
                {
                    case "C":
                        File.AppendAllText(filePath, "C" + Environment.NewLine);
                        break;

                    case "F":
                        File.AppendAllText(filePath, "F" + Environment.NewLine);
                        break;
                }
                //названия столбцов
                File.AppendAllText(filePath, "Глубина;Давление;Температура" + Environment.NewLine);
            }

            // добавление точки
            // глубина;давление;температура
            var line = string.Format(CultureInfo.InvariantCulture, "{0};{1};{2}", depth, pressure, temperature);
            // The invariant culture keeps a dot as decimal separator and no grouping: depth 1500
            // with 3.5 and 25.37 is written 1500;3.5;25.37.
            File.AppendAllText(filePath, line + Environment.NewLine);
        }  

        /// <summary>
        /// The button is enabled only by a successful LoadAndPlot, so a data file path is set when
        /// Gradform receives it with the id.
        /// </summary>
        private void btn_OpenGrad_Click(object sender, EventArgs e)
        {            
            using Gradform gradform = new Gradform(_currentFilePath, id);//готовим  график
            gradform.ShowDialog();
        }
    }
}
