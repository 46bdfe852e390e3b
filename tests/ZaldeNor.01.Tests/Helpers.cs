/*
 * Test helpers that drive the WinForms program from xunit. Ui.Run queues each test body onto one
 * STA thread, resets the settings first, closes every open form afterwards, and rethrows any
 * failure on the test thread. Inside a body, Dialogs answers modal windows in the order they were
 * queued, polling Application.OpenForms from a timer. Get, Click and Raise reach private fields,
 * buttons and protected event methods by reflection. Files builds data files from the calibration
 * found under the repository root, and Gauge runs a python3 process bound to a port path. Parallel
 * runs are switched off because all tests share the single UI thread and Settings.Default.
 */
using System.Collections.Concurrent;
using System.Diagnostics;
using System.Reflection;
using System.Runtime.ExceptionServices;
using ZaldeNor._01.Properties;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace ZaldeNor._01.Tests
{
    /// <summary>All WinForms work of the tests runs on this one thread.</summary>
    static class Ui
    {
        /// <summary>
        /// The UI thread takes work items from this queue one at a time, so test bodies never
        /// overlap even if several callers queue at once.
        /// </summary>
        static readonly BlockingCollection<Action> Queue = new BlockingCollection<Action>();

        static Ui()
        {
            // The loop blocks on GetConsumingEnumerable and never ends, because nothing completes
            // the queue. As a background thread, it does not keep the test process alive.
            var thread = new Thread(() => { foreach (var action in Queue.GetConsumingEnumerable()) action(); }) { IsBackground = true };
            // The apartment state must be set before Start, and WinForms controls and dialogs need
            // an STA thread.
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
        }

        public static void Run(Action body)
        {
            Exception error = null;
            var done = new ManualResetEventSlim();
            Queue.Add(() =>
            {
                try
                {
                    // Every body starts from default settings, so a test that saves a language or
                    // units does not leak into the next one.
                    Settings.Default.Reset();
                    body();
                }
                catch (Exception e) { error = e; }
                finally
                {
                    // ToList takes a copy because closing removes forms from OpenForms. Reverse
                    // closes the newest forms, such as dialogs, before the earlier ones.
                    foreach (var form in Application.OpenForms.Cast<Form>().Reverse().ToList())
                    {
                        form.Close();
                        form.Dispose();
                    }
                    // The test thread is released only after cleanup. The error variable is
                    // written before this point, so the caller reads it after Wait returns.
                    done.Set();
                }
            });
            // A body that never returns, for example because a dialog was left unanswered, fails
            // the test after two minutes instead of hanging it.
            if (!done.Wait(TimeSpan.FromSeconds(120))) throw new TimeoutException("the UI thread is stuck");
            // ExceptionDispatchInfo keeps the original UI-thread stack trace of the failure.
            if (error != null) ExceptionDispatchInfo.Capture(error).Throw();
        }

        /// <summary>Pumps messages until the condition holds.</summary>
        public static void WaitFor(Func<bool> condition, int seconds = 20)
        {
            var clock = Stopwatch.StartNew();
            // The condition is checked first, so one that already holds returns without pumping.
            // Otherwise pending messages are handled every 10 ms until the condition holds or the
            // time limit passes.
            while (!condition())
            {
                if (clock.Elapsed.TotalSeconds > seconds) throw new TimeoutException("condition not met");
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        /// <summary>A field of the owner's class or of a base class, private ones too.</summary>
        public static T Get<T>(object owner, string name)
        {
            FieldInfo field;
            // The search starts at the runtime type and walks BaseType until some class declares
            // the field. A name that no class has runs past object and ends in a
            // NullReferenceException.
            for (var type = owner.GetType(); (field = type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public)) == null; type = type.BaseType) { }
            return (T)field.GetValue(owner);
        }

        public static void Click(object owner, string name)
        {
            var item = Get<object>(owner, name);
            // Menu items and buttons both get PerformClick, which runs their Click handlers; any
            // other field type fails the cast.
            if (item is ToolStripItem menu) menu.PerformClick();
            else ((Button)item).PerformClick();
        }

        /// <summary>
        /// Calls a protected Control method such as OnMouseDown by name, so the control's own
        /// handlers run without real mouse input.
        /// </summary>
        public static void Raise(Control control, string method, EventArgs args) =>
            typeof(Control).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { args });

        public static Form1 ShowMain()
        {
            var form = new Form1();
            form.Show();
            // Handles the messages that showing the form posts before the caller reads its
            // controls.
            Application.DoEvents();
            return form;
        }
    }

    /// <summary>
    /// Answers, in order, the modal dialogs that open while it is alive, from a WinForms timer:
    /// Mono's message boxes and file dialogs are forms in Application.OpenForms. An answer runs
    /// outside the timer's tick, so it may itself open dialogs that later answers take.
    /// </summary>
    sealed class Dialogs : IDisposable
    {
        readonly Queue<(Func<Form, bool> match, Action<Form> act)> answers = new Queue<(Func<Form, bool>, Action<Form>)>();
        readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
        public readonly List<string> Messages = new List<string>();
        Exception error;

        public Dialogs()
        {
            timer.Tick += (s, e) =>
            {
                var top = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && f.Modal);
                // Only the head of the queue is compared, and nothing is dequeued unless it
                // matches. A dialog that appears out of order therefore stays open, and the test
                // eventually times out.
                if (top == null || answers.Count == 0 || !answers.Peek().match(top)) return;
                var act = answers.Dequeue().act;
                // BeginInvoke posts the answer so it runs after this tick returns. An answer that
                // opens another modal dialog then waits in that dialog's message loop, where the
                // timer keeps ticking and can answer the next entry.
                top.BeginInvoke(new Action(() =>
                {
                    // Only the first failure is kept. The dialog is closed so its modal loop ends
                    // and the click that opened it returns.
                    try { act(top); }
                    catch (Exception ex) { error ??= ex; top.Close(); }
                }));
            };
            timer.Start();
        }

        /// <summary>
        /// The file dialog form's owner field holds the dialog object. Typing the path into its
        /// file name box and pressing its open or save button picks that file.
        /// </summary>
        public Dialogs File(string path) => Add(form => form.GetType().Name == "DialogForm", form =>
        {
            var dialog = Ui.Get<object>(form, "owner");
            Ui.Get<ComboBox>(dialog, "fileNameComboBox").Text = path;
            Ui.Get<Button>(dialog, "openSaveButton").PerformClick();
        });

        public Dialogs Message(DialogResult button) => Add(form => form.GetType().Name == "MessageBoxForm", form =>
        {
            // The text is recorded before answering, so tests can compare every message shown, in
            // order.
            Messages.Add(Ui.Get<string>(form, "msgbox_text"));
            // Presses the button whose text equals the enum name, such as OK or Yes. Null slots in
            // the array are skipped.
            Ui.Get<Button[]>(form, "buttons").First(b => b != null && b.Text == button.ToString()).PerformClick();
        });

        public Dialogs Form<T>(Action<T> act) where T : Form => Add(form => form is T, form => act((T)form));

        Dialogs Add(Func<Form, bool> match, Action<Form> act)
        {
            answers.Enqueue((match, act));
            return this;
        }

        public void Dispose()
        {
            timer.Dispose();
            // A failure inside an answer is rethrown when the using block ends, and it takes
            // precedence over the count of unused answers.
            if (error != null) ExceptionDispatchInfo.Capture(error).Throw();
            if (answers.Count > 0) throw new InvalidOperationException($"{answers.Count} dialog(s) never came");
        }
    }

    static class Files
    {
        public static readonly string Root = FindRoot();
        /// <summary>
        /// A fresh folder under the system temp path, created once per test run when the class is
        /// first used.
        /// </summary>
        public static readonly string Temp = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "zaldenor-tests-" + Guid.NewGuid().ToString("N"))).FullName;

        static string FindRoot()
        {
            var dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(dir, "stubs", "gauge", "gauge.py"))) dir = Path.GetDirectoryName(dir.TrimEnd('/'));
            return dir;
        }

        /// <summary>
        /// An empty extension gives a bare unique name, which Gauge uses as its port path.
        /// </summary>
        public static string NewPath(string extension) => Path.Combine(Temp, Guid.NewGuid().ToString("N") + extension);

        /// <summary>
        /// A data file as the download writes it, with the gauge stand-in's calibration. Samples
        /// (raw pressure, raw temperature) and their values worked out by hand:
        /// 400000;2000 below T2 → 20 930 000 Pa, 2500 (25.00 C);
        /// 600000;4000 between T2 and T3 → 34 790 000 Pa, 7500 (75.00 C);
        /// 800000;6000 above T3 → 48 650 000 Pa, 12500 (125.00 C).
        /// </summary>
        public static string DataFile(params string[] samples)
        {
            // With no arguments, the three samples of the summary are used.
            if (samples.Length == 0) samples = new[] { "400000;2000", "600000;4000", "800000;6000" };
            // The header carries 4321, the same id Gauge passes to the script. The start time is
            // the third line, index 2, which the start time edit test reads back.
            var lines = new List<string> { "GARVAREN;100;4321", "//starttime", "2025;3;1;10;0;0", "//step", "60", "//calT" };
            var calibration = File.ReadAllLines(Path.Combine(Root, "stubs", "gauge", "calibration.txt"));
            // The first four calibration lines go under //calT and the rest under //calP.
            lines.AddRange(calibration.Take(4));
            lines.Add("//calP");
            lines.AddRange(calibration.Skip(4));
            lines.Add("//data");
            lines.AddRange(samples);
            var path = NewPath(".garvaren");
            File.WriteAllLines(path, lines);
            return path;
        }

        public static Form1 OpenData(string path)
        {
            var form = Ui.ShowMain();
            // The answer is queued before the click, because the click blocks inside the file
            // dialog until the timer answers it.
            using (new Dialogs().File(path)) Ui.Click(form, "btn_Open");
            return form;
        }
    }

    /// <summary>The gauge stand-in on a pty linked at a port of its own.</summary>
    sealed class Gauge : IDisposable
    {
        readonly Process process;
        public readonly string Port;

        public Gauge(string port = null)
        {
            // Without a port name, a unique temp path is used so that runs do not clash.
            Port = port ?? Files.NewPath("");
            process = Process.Start(new ProcessStartInfo("python3", $"\"{Path.Combine(Files.Root, "stubs", "gauge", "gauge.py")}\" --id 4321 --port \"{Port}\"")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
            });
            // Blocks until the script writes its first line, so the caller goes on only after the
            // process has started up.
            process.StandardOutput.ReadLine();
        }

        public void Dispose()
        {
            // kill with no signal option sends SIGTERM. Waiting for both the kill command and the
            // process means the process has exited before Dispose returns.
            Process.Start("kill", process.Id.ToString()).WaitForExit();
            process.WaitForExit();
        }
    }
}
