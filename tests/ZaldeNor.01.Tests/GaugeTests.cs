/*
 * xUnit tests that run Form1 against a Gauge whose Port goes into COM_set, then connect, program
 * the recording step and download a recording, checking the window, the written file and the
 * serial port. Connect and Download poll button states with Ui.WaitFor instead of checking right
 * after the click.
 */
using Xunit;
using ZaldeNor._01.Properties;

namespace ZaldeNor._01.Tests
{
    public class GaugeTests
    {
        /// <summary>
        /// These sensor lines go through Files.DataFile to build the file that a download is
        /// expected to write.
        /// </summary>
        static readonly string[] Sensor = File.ReadAllLines(Path.Combine(Files.Root, "stubs", "gauge", "sensor.txt"));

        /// <summary>
        /// Sets COM_set before the window is shown, then takes btn_Download turning on as the sign
        /// that connecting finished.
        /// </summary>
        static Form1 Connect(Gauge gauge)
        {
            Settings.Default.COM_set = gauge.Port;
            var form = Ui.ShowMain();
            Ui.Click(form, "btn_Connect");
            Ui.WaitFor(() => Ui.Get<Button>(form, "btn_Download").Enabled);
            return form;
        }

        static void Download(Form1 form, string path)
        {
            // Answers the start-time dialog with 1 March 2025 on the first picker and 10:00 on the
            // second, then saves; the file prompt gets path.
            using (new Dialogs().File(path).Form<StartTimeSetform>(start =>
            {
                Ui.Get<DateTimePicker>(start, "dateTimePicker1").Value = new DateTime(2025, 3, 1);
                Ui.Get<DateTimePicker>(start, "dateTimePicker2").Value = new DateTime(2000, 1, 1, 10, 0, 0);
                Ui.Click(start, "btn_SetSave");
            }))
                Ui.Click(form, "btn_Download");
            // btn_Edit turning on marks that the recording was written and loaded.
            Ui.WaitFor(() => Ui.Get<Button>(form, "btn_Edit").Enabled);
        }

        [Fact]
        public void ConnectReadsModelAndNumber()
        {
            Ui.Run(() =>
            {
                Form1 form;
                using (var gauge = new Gauge())
                {
                    form = Connect(gauge);
                    Assert.Equal("SUNKAR-S, 700BAR, 150C", Ui.Get<TextBox>(form, "textBox1").Text);
                    Assert.Equal("4321", Ui.Get<TextBox>(form, "textBox2").Text);
                    Assert.True(Ui.Get<Button>(form, "btn_Program").Enabled);

                    // a transfer cut off mid-packet leaves bytes behind; connecting again still reads the gauge
                    typeof(Form1).GetField("rxIndex", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(form, 7);
                    Ui.Click(form, "btn_Connect");
                    Ui.WaitFor(() => Ui.Get<Button>(form, "btn_Download").Enabled);
                    Assert.Equal("SUNKAR-S, 700BAR, 150C", Ui.Get<TextBox>(form, "textBox1").Text);
                }
                // the gauge is gone: polling its port stays quiet, and closing the window frees it
                var clock = System.Diagnostics.Stopwatch.StartNew();
                // Ui.WaitFor serves as a 300 ms delay that keeps the message loop running while
                // the port has no gauge behind it.
                Ui.WaitFor(() => clock.ElapsedMilliseconds > 300);
                form.Close();
                // sp is the form's private SerialPort; closing the form must have closed it.
                Assert.False(Ui.Get<System.IO.Ports.SerialPort>(form, "sp").IsOpen);

                // A fresh path from Files.NewPath names no existing port, so connecting fails with
                // the COM settings message and downloading stays off.
                Settings.Default.COM_set = Files.NewPath("");
                var unplugged = Ui.ShowMain();
                using var dialogs = new Dialogs().Message(DialogResult.OK);
                Ui.Click(unplugged, "btn_Connect");
                Assert.Equal(new[] { "Проверьте настройки COM порта" }, dialogs.Messages);
                Assert.False(Ui.Get<Button>(unplugged, "btn_Download").Enabled);
            });
        }

        [Fact]
        public void ProgramSetsStepAndShowsTestReadings()
        {
            Ui.Run(() =>
            {
                using var gauge = new Gauge();
                var form = Connect(gauge);
                // Readings are collected only when they differ from the previous one, so a value
                // polled twice counts once and the wait ends after three distinct readings.
                var shown = new List<(string, string)>();
                bool closed = false;
                // Message(DialogResult.Yes) answers the form's question with Yes; the step dialog
                // gets 30 s and the test-readings window is watched until three readings arrive.
                using (new Dialogs().Message(DialogResult.Yes).Form<SetStepform>(step =>
                    {
                        Ui.Get<NumericUpDown>(step, "numericUpDown1").Value = 30;
                        Ui.Click(step, "btn_StepSave");
                    }).Form<Shotform>(shot =>
                    {
                        TextBox pressure = Ui.Get<TextBox>(shot, "textBoxP"), temperature = Ui.Get<TextBox>(shot, "textBoxT");
                        Ui.WaitFor(() =>
                        {
                            var reading = (pressure.Text, temperature.Text);
                            if (pressure.Text != "" && (shown.Count == 0 || shown.Last() != reading)) shown.Add(reading);
                            return shown.Count == 3;
                        });
                        shot.Close();
                        closed = true;
                    }))
                {
                    Ui.Click(form, "btn_Program");
                    Ui.WaitFor(() => closed);
                }
                // third sensor reading 600000;4000 → 34 790 000 Pa, 75.00 C, shown in bar(abs)
                Assert.Equal((348.9.ToString(), 75.0.ToString()), shown.Last());

                // Reconnecting after programming enables the download; the fifth line of the
                // written file holds the step set above, 30.
                Ui.Click(form, "btn_Connect");
                Ui.WaitFor(() => Ui.Get<Button>(form, "btn_Download").Enabled);
                var path = Files.NewPath(".garvaren");
                Download(form, path);
                Assert.Equal("30", File.ReadAllLines(path)[4]);
            });
        }

        [Fact]
        public void DownloadWritesTheRecordingAndLoadsIt()
        {
            Ui.Run(() =>
            {
                using var gauge = new Gauge();
                var form = Connect(gauge);
                var path = Files.NewPath(".garvaren");
                Download(form, path);

                // seven samples: the eight FF bytes after the odd last one are dropped
                Assert.Equal(File.ReadAllLines(Files.DataFile(Sensor)), File.ReadAllLines(path));
                // The wait dialog must be gone once loading ends.
                Assert.Empty(Application.OpenForms.OfType<Waitform>());
                Assert.Equal(path, Ui.Get<ToolStripStatusLabel>(form, "toolStripStatusLabel1").Text);
                Assert.Equal(7, Ui.Get<DataGridView>(form, "dataGridView1").RowCount);
                // The third sample converts to 348.9 bar(abs), the same reading the programming
                // test saw last.
                Assert.Equal(348.9, Ui.Get<double[]>(form, "_pressure")[2]);
            });
        }
    }
}
