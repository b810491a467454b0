/*
 * Runs the main window against the stand stub, covering the port list, connecting, the rig
 * settings, weighing, the runs kept in the stand's slots and the list of saved files. Each Rig
 * string follows the stub's arguments: the grams on the scale, then the run number in slots 1, 2
 * and on, with 0 for an empty slot. Connect refreshes the ports before it selects the rig's port,
 * because a window lists its ports when it opens and the rig may be newer. Expected texts follow
 * the stub's replies to !INF, !MEM and !VAL, and the state its other commands change.
 */
using System.IO.Ports;
using DorbeTro;
using WinFormsApp1;
using Xunit;

namespace Tests
{
    public class MainWindowTests
    {
        static frmMain Connect(Rig rig)
        {
            var main = Ui.Show(new frmMain());
            // The rig's port may not exist when the form first listed ports, so the list is read
            // again before the port is selected.
            Ui.Click(main, "btnRefreshComDevices");
            Ui.Get<ComboBox>(main, "comboBoxPorts").SelectedItem = rig.Port;
            Ui.Click(main, "btnConnect");
            // A command that the stand loses then fails the test instead of hanging it.
            Ui.Get<SerialPort>(main, "serialPort").ReadTimeout = 5000;
            return main;
        }

        /// <summary>
        /// Returns the run numbers as strings, in the order the combo box lists them.
        /// </summary>
        static string[] Runs(frmMain main) => Ui.Get<ComboBox>(main, "cmbRigTestRuns").Items.Cast<object>().Select(o => o.ToString()).ToArray();

        [Fact]
        public void StartListsPortsAndOnlyRktNumberCsvFiles()
        {
            Ui.WriteRun7();
            // Only names made of RKT, digits and .csv may be listed. RKT12.csv passes with two
            // digits, while letters, another prefix or another extension keep a file out.
            foreach (string name in new[] { "RKT12.csv", "RKTab.csv", "notes.csv", "RKT00008.txt" }) File.WriteAllText(Path.Combine(Ui.SavedData, name), "");
            using var main = Ui.Show(new frmMain());
            // The port list must equal SerialPort.GetPortNames, item for item and in the same
            // order.
            Assert.Equal(SerialPort.GetPortNames(), Ui.Get<ComboBox>(main, "comboBoxPorts").Items.Cast<string>());
            var files = Ui.Get<ListBox>(main, "lstSavedData").Items.Cast<string>().ToList();
            Assert.Contains("RKT00007.csv", files);
            Assert.Contains("RKT12.csv", files);
            Assert.DoesNotContain("RKTab.csv", files);
            Assert.DoesNotContain("notes.csv", files);
            Assert.DoesNotContain("RKT00008.txt", files);
            // RKT12.csv is deleted again, so it does not show up in the shared folder's list in
            // later tests.
            File.Delete(Path.Combine(Ui.SavedData, "RKT12.csv"));
        }

        [Fact]
        public void RefreshListReadsThePortsAgain()
        {
            using var main = Ui.Show(new frmMain());
            using var rig = new Rig("0");
            // The rig is created after the window read the ports, so its port appears only after
            // the refresh.
            Assert.DoesNotContain(rig.Port, Ui.Get<ComboBox>(main, "comboBoxPorts").Items.Cast<string>());
            Ui.Click(main, "btnRefreshComDevices");
            Assert.Contains(rig.Port, Ui.Get<ComboBox>(main, "comboBoxPorts").Items.Cast<string>());
        }

        [Fact]
        public void ConnectFillsStatusSettingsAndRuns()
        {
            using var noPort = Ui.Show(new frmMain());
            // With no port selected, Connect only asks for one.
            Ui.Click(noPort, "btnConnect");
            Assert.Equal("Please select a COM port.", Ui.Text(noPort, "lblComStatus"));

            // 250 g on the scale. Slots 1 to 3 hold runs 12, 0 and 15.
            using var rig = new Rig("250 12 0 15");
            using var main = Connect(rig);
            Assert.Equal($"Connected to {rig.Port}", Ui.Text(main, "lblComStatus"));
            // The stub's !INF reply is 2.1,0,1,100,0,0. Units 0 reads as Grams, 1 reads as
            // Calibrated and sample size 0 reads as 80 per second. The fourth and fifth fields
            // fill the trigger force and the delay.
            Assert.Equal("Firmware version 2.1\r\nUnits set to Grams\r\nCalibrated\r\nSample rate 80 per second", Ui.Text(main, "txtRigStatus"));
            Assert.Equal("100", Ui.Text(main, "txtTriggerForce"));
            Assert.Equal("0", Ui.Text(main, "txtMatchDelay"));
            // Slots that hold 0 are empty and are left out of the list.
            Assert.Equal(new[] { "12", "15" }, Runs(main));

            // No prompt: Connect gives up with its error, and the rig buttons ask to connect.
            using var silent = new Rig(null, prompts: false);
            using var noStand = Connect(silent);
            Assert.StartsWith("Error: ", Ui.Text(noStand, "lblComStatus"));
            // After the failed connect, the rig buttons still treat the window as not connected.
            Assert.Equal("Connect to your rig", Ui.Answer(() => Ui.Click(noStand, "btnWeigh")));
        }

        [Fact]
        public void RigStatusRefreshReadsInfAgain()
        {
            using var rig = new Rig("0");
            using var main = Connect(rig);
            // Both boxes are changed first, so the refresh has to overwrite them from the stand.
            Ui.Type(main, "txtRigStatus", "");
            Ui.Type(main, "txtTriggerForce", "5");
            Ui.Click(main, "btnGetRigStatus");
            Assert.StartsWith("Firmware version 2.1", Ui.Text(main, "txtRigStatus"));
            Assert.Equal("100", Ui.Text(main, "txtTriggerForce"));
        }

        [Fact]
        public void WeighTareWeigh()
        {
            using (var offline = Ui.Show(new frmMain()))
                Assert.Equal("Connect to your rig", Ui.Answer(() => Ui.Click(offline, "btnWeigh")));

            using var rig = new Rig("250");
            using var main = Connect(rig);
            Ui.Click(main, "btnWeigh");
            // !VAL replies with load minus tare: 250 − 0.
            Assert.Equal("250g", Ui.Text(main, "txtWeight"));
            // !ZER sets the tare to the present load, so the reading becomes 0.
            Ui.Click(main, "btnTare");
            Assert.Equal("0g", Ui.Text(main, "txtWeight"));
            // The box is cleared, so the 0g below has to come from a new reading.
            Ui.Type(main, "txtWeight", "");
            Ui.Click(main, "btnWeigh");
            Assert.Equal("0g", Ui.Text(main, "txtWeight"));
        }

        [Fact]
        public void SetTriggerForceSendsTextThatIsNoIntegerAsZero()
        {
            using var rig = new Rig("0");
            using var main = Connect(rig);
            Ui.Type(main, "txtTriggerForce", "150");
            Ui.Click(main, "btnSetTriggerForce");
            Assert.Equal("150", Ui.Text(main, "txtTriggerForce"));
            // The stub's int.TryParse leaves 0 for "heavy", so the stand stores 0. The status
            // refresh then reads that 0 back over the typed 150.
            Ui.Type(main, "txtTriggerForce", "heavy");
            Ui.Click(main, "btnSetTriggerForce");
            Ui.Type(main, "txtTriggerForce", "150");
            Ui.Click(main, "btnGetRigStatus");
            Assert.Equal("0", Ui.Text(main, "txtTriggerForce"));
        }

        [Fact]
        public void SetEmatchDelayIsStored()
        {
            using var rig = new Rig("0");
            using var main = Connect(rig);
            Ui.Type(main, "txtMatchDelay", "5");
            Ui.Click(main, "btnSetEmatchDelay");
            // 9 is typed after the set, so only the 5 the stand stored can come back.
            Ui.Type(main, "txtMatchDelay", "9");
            Ui.Click(main, "btnGetRigStatus");
            Assert.Equal("5", Ui.Text(main, "txtMatchDelay"));
        }

        [Fact]
        public void SetCaptureTimeSwitchesSampleRate()
        {
            using var rig = new Rig("0");
            using var main = Connect(rig);
            var sampleSize = Ui.Get<ComboBox>(main, "cmbSampleSize");
            // Index 1 selects 40 samples a second and index 0 selects 80. The status line shows
            // the stand's new rate after each set.
            sampleSize.SelectedIndex = 1;
            Ui.Click(main, "btnSetCaptureTime");
            Assert.EndsWith("Sample rate 40 per second", Ui.Text(main, "txtRigStatus"));
            sampleSize.SelectedIndex = 0;
            Ui.Click(main, "btnSetCaptureTime");
            Assert.EndsWith("Sample rate 80 per second", Ui.Text(main, "txtRigStatus"));
            // The selection stays on index 0 after the status is read again.
            Assert.Equal(0, sampleSize.SelectedIndex);
        }

        [Fact]
        public void RefreshListReadsTheRunsAgain()
        {
            using var rig = new Rig("0 3 4");
            using var main = Connect(rig);
            // The list is cleared here, so runs 3 and 4 must come from the stand's slots 1 and 2.
            Ui.Get<ComboBox>(main, "cmbRigTestRuns").Items.Clear();
            Ui.Click(main, "btnRefreshRigData");
            Assert.Equal(new[] { "3", "4" }, Runs(main));
        }

        [Fact]
        public void SaveFromRigWritesTheRunAndDeletesItFromItsSlot()
        {
            using var rig = new Rig("0 12 0 15");
            using var main = Connect(rig);
            // Saving with no run selected asks for a selection.
            Assert.Equal("Select data to save from rig", Ui.Answer(() => Ui.Click(main, "btnSaveFromRig")));

            string path = Path.Combine(Ui.SavedData, "RKT00012.csv");
            // Deletes any earlier file, so File.Exists below proves that this save wrote it.
            File.Delete(path);
            Ui.Get<ComboBox>(main, "cmbRigTestRuns").SelectedItem = "12";
            Ui.Get<CheckBox>(main, "chkDeleteAfterReading").Checked = true;
            Ui.Click(main, "btnSaveFromRig");
            Assert.True(File.Exists(path));
            Assert.Contains("RKT00012.csv", Ui.Get<ListBox>(main, "lstSavedData").Items.Cast<string>());
            // With delete-after-reading checked, run 12's slot is freed and only 15 is left.
            Assert.Equal(new[] { "15" }, Runs(main));

            using var analysis = Ui.Show(new frmAnalysis(false, path));
            Assert.Equal("Run #12", Ui.Text(analysis, "lblRunNumber"));
            // In the stub, run 12 burns for (1 + 12 % 4) × 80 = 80 samples, one second, on a curve
            // with a peak of 500 + 100 × 12 = 1700 g.
            Assert.StartsWith("Peak Thrust 1.7 kg/f", Ui.Text(analysis, "lblRow2"));
            Assert.EndsWith("Burn time 0.98 seconds", Ui.Text(analysis, "lblRow2"));
        }

        [Fact]
        public void DeleteSelectedRunFreesItsSlot()
        {
            using var rig = new Rig("0 12 0 15");
            using var main = Connect(rig);
            Ui.Get<ComboBox>(main, "cmbRigTestRuns").SelectedItem = "15";
            // Answering Yes to the warning frees the slot of run 15, and only 12 is left.
            Assert.Equal("Warning", Ui.Answer(() => Ui.Click(main, "btnDeleteSelectedRun"), DialogResult.Yes));
            Assert.Equal(new[] { "12" }, Runs(main));
        }

        [Fact]
        public void DeleteAllRunsFreesEverySlot()
        {
            using var rig = new Rig("0 12 0 15");
            using var main = Connect(rig);
            // Answering No keeps every slot, as the refresh confirms.
            Ui.Answer(() => Ui.Click(main, "btnFreeAllDeviceData"), DialogResult.No);
            Ui.Click(main, "btnRefreshRigData");
            Assert.Equal(new[] { "12", "15" }, Runs(main));
            Ui.Get<ComboBox>(main, "cmbRigTestRuns").SelectedItem = "12";
            Ui.Answer(() => Ui.Click(main, "btnFreeAllDeviceData"), DialogResult.Yes);
            // After Yes the list is empty, so a save has no run to take.
            Assert.Empty(Runs(main));
            Assert.Equal("Select data to save from rig", Ui.Answer(() => Ui.Click(main, "btnSaveFromRig")));
        }

        [Fact]
        public void AnalyzeSelectedFileOpensTheAnalysis()
        {
            Ui.WriteRun7();
            using var main = Ui.Show(new frmMain());
            // With no file selected, Analyze asks for one.
            Assert.Equal("Select a file", Ui.Answer(() => Ui.Click(main, "btnAnalyzeRun")));
            Ui.Get<ListBox>(main, "lstSavedData").SelectedItem = "RKT00007.csv";
            Ui.Click(main, "btnAnalyzeRun");
            // Takes the analysis form that the click opened.
            using var analysis = Ui.Opened<frmAnalysis>();
            Assert.Equal("Run #7", Ui.Text(analysis, "lblRunNumber"));
        }

        [Fact]
        public void OpenSimulatorOpensTheAnalysisInSimulatorMode()
        {
            using var main = Ui.Show(new frmMain());
            Ui.Click(main, "btnOpenSimulator");
            using var analysis = Ui.Opened<frmAnalysis>();
            Assert.Equal("Simulator Mode", Ui.Text(analysis, "lblRunNumber"));
            // Simulator mode shows the button that changes the impulse.
            Assert.True(Ui.Get<Button>(analysis, "btnChangeImpulse").Visible);
        }

        [Fact]
        public void ClosingTheWindowClosesThePort()
        {
            using var rig = new Rig("0");
            // This form has no using because the test closes it, and the port must close along
            // with it.
            var main = Connect(rig);
            var port = Ui.Get<SerialPort>(main, "serialPort");
            Assert.True(port.IsOpen);
            main.Close();
            Assert.False(port.IsOpen);
        }
    }
}
