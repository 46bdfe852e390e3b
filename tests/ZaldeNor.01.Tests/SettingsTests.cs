/*
 * xunit tests for the main form's settings menus: the port list, the units and language choices,
 * and the about box. Each test opens a child form or message through a menu item and answers it
 * with Dialogs. It then calls Settings.Default.Reload to read back what was saved and, for units
 * and language, opens a new main form to see the effect.
 */
using System.Reflection;
using Xunit;
using ZaldeNor._01.Properties;

namespace ZaldeNor._01.Tests
{
    public class SettingsTests
    {
        [Fact]
        public void PortListsSerialPortsAndSavesTheChoice()
        {
            Ui.Run(() =>
            {
                // The fixed /dev/ttyUSB9 path is used instead of a temp path, and the test expects
                // that path among the listed ports.
                using var gauge = new Gauge("/dev/ttyUSB9");
                var form = Ui.ShowMain();
                string[] listed = null;
                using (new Dialogs().Form<COMportform>(port =>
                {
                    var combo = Ui.Get<ComboBox>(port, "comboBoxPorts");
                    listed = combo.Items.Cast<string>().ToArray();
                    combo.SelectedItem = gauge.Port;
                    Ui.Click(port, "btn_SaveCOM");
                }))
                    Ui.Click(form, "toolStripMenuItem1");

                Assert.Contains(gauge.Port, listed);
                // Reload reads the stored values, so the checks see what was saved, not only what
                // is in memory.
                Settings.Default.Reload();
                Assert.Equal(gauge.Port, Settings.Default.COM_set);
                // Saving the port leaves the language and units at their defaults: ru, bara and C.
                Assert.Equal(("ru", "bara", "C"), (Settings.Default.Language_set, Settings.Default.UnitsP_set, Settings.Default.UnitsT_set));
            });
        }

        [Fact]
        public void UnitsAreSavedAndUsedAfterRestart()
        {
            Ui.Run(() =>
            {
                var form = Ui.ShowMain();
                bool savedChecked = false;
                using (var dialogs = new Dialogs().Form<Unitsform>(units =>
                    {
                        // The form opens with the saved choices checked, which by default are
                        // absolute bar and Celsius.
                        savedChecked = Ui.Get<RadioButton>(units, "radioBARa").Checked && Ui.Get<RadioButton>(units, "radioC").Checked;
                        Ui.Get<RadioButton>(units, "radioPSIg").Checked = true;
                        Ui.Get<RadioButton>(units, "radioF").Checked = true;
                        Ui.Click(units, "btn_SaveUnits");
                    }).Message(DialogResult.OK))
                {
                    Ui.Click(form, "toolStripMenuItem2");
                    Assert.Equal(new[] { "Перезапустите программу" }, dialogs.Messages);
                }
                Assert.True(savedChecked);
                Settings.Default.Reload();
                Assert.Equal(("psig", "F"), (Settings.Default.UnitsP_set, Settings.Default.UnitsT_set));

                // A data file holding only the middle sample shows the saved units in a fresh main
                // form.
                var restarted = Files.OpenData(Files.DataFile("600000;4000"));
                var grid = Ui.Get<DataGridView>(restarted, "dataGridView1");
                Assert.Equal(new[] { "Давление, psi(изб)", "Температура, F" }, new[] { grid.Columns[2].HeaderText, grid.Columns[3].HeaderText });
                // 34 790 000 Pa is 5045.86 psi with nothing added, and 75 C gives 75 * 9 / 5 + 32
                // = 167 F.
                Assert.Equal(new object[] { 5045.86, 167.0 }, new[] { grid.Rows[0].Cells[2].Value, grid.Rows[0].Cells[3].Value });
            });
        }

        [Fact]
        public void KazakhIsSavedAndShownAfterRestart()
        {
            Ui.Run(() =>
            {
                var form = Ui.ShowMain();
                using (var dialogs = new Dialogs().Message(DialogResult.OK))
                {
                    // Choosing Kazakh saves kz at once and asks for a restart with a Kazakh
                    // message.
                    Ui.Click(form, "KZToolStripMenuItem");
                    Assert.Equal(new[] { "Бағдарламаны қайта іске қосыңыз" }, dialogs.Messages);
                }
                Settings.Default.Reload();
                Assert.Equal("kz", Settings.Default.Language_set);

                // A main form created after the change shows Kazakh texts on the button, the menu
                // and the column header.
                var restarted = Ui.ShowMain();
                Assert.Equal("Қосылу", Ui.Get<Button>(restarted, "btn_Connect").Text);
                Assert.Equal("Баптаулар", Ui.Get<ToolStripMenuItem>(restarted, "SETToolStripMenuItem").Text);
                Assert.Equal("Күні/Уақыты", Ui.Get<DataGridView>(restarted, "dataGridView1").Columns[1].HeaderText);
            });
        }

        [Fact]
        public void AboutShowsNameAndVersion()
        {
            Ui.Run(() =>
            {
                var form = Ui.ShowMain();
                string name = null, version = null;
                using (new Dialogs().Form<AboutBox1>(about =>
                {
                    name = Ui.Get<Label>(about, "labelProductName").Text;
                    version = Ui.Get<Label>(about, "labelVersion").Text;
                    Ui.Click(about, "btn_OK");
                }))
                    Ui.Click(form, "toolStripMenuItem4");

                // Application.ProductName and ProductVersion, as the program itself sees them
                var assembly = typeof(Form1).Assembly;
                Assert.Equal(assembly.GetCustomAttribute<AssemblyProductAttribute>().Product, name);
                // The version label is the Russian prefix followed by the informational version.
                Assert.Equal("Версия " + assembly.GetCustomAttribute<AssemblyInformationalVersionAttribute>().InformationalVersion, version);
            });
        }
    }
}
