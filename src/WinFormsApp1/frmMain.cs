/*
 * Drives a serial-connected test stand from a WinForms window and keeps a folder of CSV run files
 * under Documents. Connect opens the chosen port at 9600 baud, 8 data bits, one stop bit and no
 * parity, waits for the stand's prompt, then pulls its settings with !INF and its run table with
 * !MEM. Each rig button first checks connectedToRig and then exchanges text commands through the
 * one shared serialPort, mostly via readFromConsole. Setting buttons send a command and then read
 * !INF back, so the boxes show what the stand now holds. Saving a run maps the chosen run number
 * to its slot through rigAvailableSaves, fetches it with !GET, writes RKTnnnnn.csv, and rebuilds
 * fileDictionary and the list that feeds the analysis window.
 */
using System.Data;
using System.IO.Ports;
using DorbeTro;

namespace WinFormsApp1
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// Null until the first Connect; it is replaced on each later Connect, and connectedToRig
        /// checks it for both null and open.
        /// </summary>
        SerialPort serialPort;

        // Path to where all data will be saved.
        private readonly string ACMESavedDataDirectory = "ACME Saved Data";

        // Store all the filenames to the ones shown in the list.
        Dictionary<string, string> fileDictionary;

        // Store the index in the rig for each device slot from 1-7, 0 means not saved on rig
        Dictionary<int, int> rigAvailableSaves;

        /// <summary>
        /// The port list is filled once here, before the form is shown; the saved-file list waits
        /// for Load.
        /// </summary>
        public frmMain()
        {
            InitializeComponent();
            LoadAvailablePorts();
        }

        /// <summary>
        /// Appends without clearing, so it is only safe to call on an empty combo box, as the
        /// constructor does.
        /// </summary>
        private void LoadAvailablePorts()
        {
            string[] ports = SerialPort.GetPortNames();
            comboBoxPorts.Items.AddRange(ports);
        }

        /// <summary>
        /// Rebuilds fileDictionary from scratch on every call, so files deleted on disk drop out
        /// and the list box and dictionary stay in step, both keyed by bare file name.
        /// </summary>
        private void UpdateListOfSavedRuns()
        {
            fileDictionary = new Dictionary<string, string>();

            string documentsPath = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);
            // This method checks if it exists and creates it if it doesn't
            Directory.CreateDirectory(Path.Combine(documentsPath, ACMESavedDataDirectory));

            // Get the path
            string acmeSavedDataDirectory = Path.Combine(documentsPath, ACMESavedDataDirectory);

            if (Directory.Exists(acmeSavedDataDirectory))
            {
                lstSavedData.Items.Clear();

                // The pattern alone would also accept names such as RKTabc.csv, so the filter
                // keeps only names whose part between "RKT" and the four-character ".csv" is
                // digits. For RKT00042.csv, length 12, the substring starts at 3 and takes 12 - 7
                // = 5 characters, "00042", which passes.
                foreach (string file in Directory.GetFiles(acmeSavedDataDirectory, "RKT*.csv")
                    .Where(file =>
                    {
                        string fileName = Path.GetFileName(file);
                        if (!fileName.StartsWith("RKT") || fileName.Length <= 3) return false;

                        // For the bare name RKT.csv the number part is empty, and All returns true
                        // on an empty sequence, so that name is listed too.
                        string numberPart = fileName.Substring(3, fileName.Length - 4 - 3);
                        return numberPart.All(char.IsDigit);
                    }))
                {
                    string fileName = Path.GetFileName(file);
                    fileDictionary[fileName] = file;
                    lstSavedData.Items.Add(fileName);
                }
            }
        }

        /// <summary>
        /// Selecting the first capture option here gives the combo box a value before any rig data
        /// arrives; refreshRigData later overwrites it.
        /// </summary>
        private void frmMain_Load(object? sender, EventArgs e)
        {
            cmbSampleSize.SelectedIndex = 0;
            UpdateListOfSavedRuns();
        }

        /// <summary>
        /// Steps run in a fixed order: release any earlier port, configure and open the new one,
        /// wait for the prompt, then read settings and runs. A failure before the prompt leaves the
        /// form unconnected; a failure afterwards keeps the connection.
        /// </summary>
        private void btnConnect_Click(object? sender, EventArgs e)
        {
            if (comboBoxPorts.SelectedItem != null)
            {
                string selectedPort = comboBoxPorts.SelectedItem.ToString() ?? string.Empty;
                // A port opened by an earlier Connect is closed first, so it is not left held.
                serialPort?.Close();
                serialPort = new SerialPort(selectedPort);

                try
                {
                    serialPort.BaudRate = 9600;
                    serialPort.DataBits = 8;
                    serialPort.StopBits = StopBits.One;
                    serialPort.Parity = Parity.None;
                    serialPort.NewLine = "\r\n";
                    // Port settings must be assigned before Open; they match the stand's line
                    // format, and NewLine makes each WriteLine end in a carriage return and line
                    // feed.
                    serialPort.Open();

                    // Clear the input buffer by reading it out
                    serialPort.WriteLine(string.Empty);
                    // This waits on the UI thread for the stand's ">" prompt, for at most five
                    // seconds; the later reads keep the default infinite ReadTimeout.
                    serialPort.ReadTimeout = 5000;
                    serialPort.ReadTo(">");
                    serialPort.ReadTimeout = SerialPort.InfiniteTimeout;

                    lblComStatus.Text = $"Connected to {selectedPort}";
                    lblComStatus.ForeColor = Color.Green;
                }
                catch (Exception ex)
                {
                    // The port object stays assigned after a failure here, but closed, so the rig
                    // buttons do not take it as connected.
                    serialPort.Close();
                    lblComStatus.Text = $"Error: {ex.Message}";
                    return;
                }
            }
            else
            {
                lblComStatus.Text = "Please select a COM port.";
                return;
            }

            try
            {
                // Errors reading or parsing the settings are reported but do not undo the
                // connection, and the run list is still read afterwards.
                string data = readFromConsole("!INF");
                refreshRigData(data);
            }
            catch (Exception ex)
            {
                MessageBox.Show($"Connection to the rig was success, but there was an error pulling data: {ex.Message}");
            }

            // refreshRigRuns catches its own errors, so this call cannot end Connect with an
            // exception.
            refreshRigRuns();

        }

        /// <summary>
        /// The !MEM reply is a comma list whose first field is read separately and whose later
        /// fields hold, for each slot position, the run number stored there, with 0 for an empty
        /// slot. For "7,12,0,15" the map becomes {12 → 1, 15 → 3} and the combo shows "12" and
        /// "15".
        /// </summary>
        private void refreshRigRuns()
        {
            try
            {
                string memoryIndex = readFromConsole("!MEM");
                string[] memSplit = memoryIndex.Split(',');

                // The map is replaced, not merged, so runs cleared on the stand disappear; if two
                // slots report the same run number, the later slot wins in the map while the combo
                // lists both.
                rigAvailableSaves = new Dictionary<int, int>();

                for (int i = 1; i < memSplit.Length; i++)
                {
                    int memVal = int.Parse(memSplit[i]);
                    if (memVal != 0)
                    {
                        rigAvailableSaves[memVal] = i;
                    }
                }

                int maxStoredVal = int.Parse(memSplit[0]);
                // The combo is cleared only after the reply has been parsed into the map, so a
                // malformed number in the reply throws before the old items are removed.
                cmbRigTestRuns.Items.Clear();

                for (int i = 1; i < memSplit.Length; i++)
                {
                    int memVal = int.Parse(memSplit[i]);
                    if (memVal != 0)
                    {
                        cmbRigTestRuns.Items.Add(memSplit[i]);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show($"Error: {ex.Message}");
            }
        }

        /// <summary>
        /// The reply to !VAL is parsed as an integer and shown as its absolute value in grams. If
        /// the first reply does not parse, one more !VAL is sent and a second failure is reported
        /// without changing the box.
        /// </summary>
        private void btnWeigh_Click(object? sender, EventArgs e)
        {
            if (!connectedToRig())
            {
                MessageBox.Show("You are not connected to your rig. Please connet to it first.", "Connect to your rig",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // This read is outside the try blocks, so errors from the port itself propagate from
            // here rather than being shown.
            string data = readFromConsole("!VAL");
            int weight = 0;

            try
            {
                try
                {
                    weight = Math.Abs(int.Parse(data));
                }
                catch (Exception)
                {
                    try
                    {
                        data = readFromConsole("!VAL");
                        weight = Math.Abs(int.Parse(data));
                    }
                    catch (Exception exception)
                    {
                        MessageBox.Show($"Error: {exception.Message}");
                        return;
                    }
                }
            }
            catch (Exception exception)
            {
                MessageBox.Show($"Error: {exception.Message}");
                return;
            }


            txtWeight.Text = weight + "g";

        }

        /// <summary>
        /// The input buffer is emptied first so that leftover bytes from earlier replies are not
        /// taken as this reply. The output is flushed, not discarded, so that a command written
        /// just before still reaches the stand. Every reply ends with a carriage return followed
        /// by 0x1A, and ReadTo returns only the text before that pair.
        /// </summary>
        string readFromConsole(string command)
        {
            serialPort.DiscardInBuffer();
            serialPort.BaseStream.Flush();
            serialPort.WriteLine(command);

            return serialPort.ReadTo("\r\x1A");
        }

        /// <summary>
        /// !ZER is written without reading any reply; the box is set to 0g locally rather than from
        /// a fresh reading.
        /// </summary>
        private void btnTare_Click(object? sender, EventArgs e)
        {
            if (!connectedToRig())
            {
                MessageBox.Show("You are not connected to your rig. Please connet to it first.", "Connect to your rig",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            try
            {
                serialPort.WriteLine("!ZER");
                txtWeight.Text = "0g";
            }
            catch (Exception exception)
            {
                MessageBox.Show($"Error: {exception.Message}");
            }
        }

        private void btnGetRigStatus_Click(object? sender, EventArgs e)
        {
            if (!connectedToRig())
            {
                MessageBox.Show("You are not connected to your rig. Please connet to it first.", "Connect to your rig",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            try
            {
                string data = readFromConsole("!INF");
                refreshRigData(data);
            }
            catch (Exception ex)
            {
                MessageBox.Show($"Error: {ex.Message}");
            }
        }

        /// <summary>
        /// Closing before any Connect makes serialPort null; the resulting exception is swallowed
        /// so the form can still close.
        /// </summary>
        private void frmMain_FormClosing(object? sender, FormClosingEventArgs e)
        {
            try
            {
                serialPort.Close();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// The !INF reply is six comma fields: firmware version, units flag, calibration flag,
        /// trigger force, ematch delay and sample-size code. For "1.2,0,1,500,3,0" the box reads
        /// version 1.2, Grams, Calibrated, 80 per second, and the boxes show 500 and 3.
        /// </summary>
        private void refreshRigData(string data)
        {
            string[] parts = data.Split(',');

            // Fewer than six fields throw IndexOutOfRangeException and non-numeric fields throw
            // FormatException; the callers decide whether that is shown.
            double swVer = double.Parse(parts[0]);
            int units = int.Parse(parts[1]);
            int calibrated = int.Parse(parts[2]);
            int triggerForce = int.Parse(parts[3]);
            int matchDelay = int.Parse(parts[4]);
            int sampleSize = int.Parse(parts[5]);

            txtRigStatus.Text = $"Firmware version {swVer}\r\n";
            txtRigStatus.Text += "Units set to " + (units == 1 ? "Pounds" : "Grams") + "\r\n";
            txtRigStatus.Text += (calibrated == 1 ? "Calibrated" : "Not Calibrated") + "\r\n";
            // Only code 0 shows 80; any other code shows 40.
            txtRigStatus.Text += "Sample rate " + (sampleSize == 0 ? 80 : 40) + " per second";

            txtTriggerForce.Text = triggerForce.ToString();
            txtMatchDelay.Text = matchDelay.ToString();
            // The code is used directly as the combo index, so only 0 and 1 are accepted; any
            // other value throws ArgumentOutOfRangeException.
            cmbSampleSize.SelectedIndex = sampleSize;
        }

        private void btnSetTriggerForce_Click(object? sender, EventArgs e)
        {
            if (!connectedToRig())
            {
                MessageBox.Show("You are not connected to your rig. Please connet to it first.", "Connect to your rig",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Text that is not an integer is replaced with "0" in the box, and that 0 is what gets
            // sent.
            if (!int.TryParse(txtTriggerForce.Text, out _))
            {
                txtTriggerForce.Text = "0";
            }

            // Any reply to !TRG that has already arrived is dropped when readFromConsole empties
            // the input buffer before sending !INF.
            serialPort.WriteLine($"!TRG {txtTriggerForce.Text}");
            string data = readFromConsole("!INF");
            refreshRigData(data);
        }

        private void btnRefreshRigData_Click(object? sender, EventArgs e)
        {
            if (!connectedToRig())
            {
                MessageBox.Show("You are not connected to your rig. Please connet to it first.", "Connect to your rig",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            refreshRigRuns();
        }

        private void btnFreeAllDeviceData_Click(object? sender, EventArgs e)
        {
            if (!connectedToRig())
            {
                MessageBox.Show("You are not connected to your rig. Please connet to it first.", "Connect to your rig",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Only a Yes answer sends the command; any other answer leaves the stand untouched.
            if (MessageBox.Show("Are you sure you wish to proceed? This will mark all slots available to be overwritten for future rocket data.", "Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
            {
                try
                {
                    // !CLR with 0 marks every slot free.
                    serialPort.WriteLine("!CLR 0");
                    refreshRigRuns();
                }
                catch (Exception exception)
                {
                    MessageBox.Show($"Error: {exception.Message}");
                }
            }
        }

        /// <summary>
        /// Only names present in fileDictionary are opened, and the full path, not the displayed
        /// name, is passed on. Show is modeless, so several analysis windows can be open at once.
        /// </summary>
        private void btnAnalyzeRun_Click(object? sender, EventArgs e)
        {
            if (lstSavedData.SelectedItem == null)
            {
                MessageBox.Show("Please select a file to analyze first.", "Select a file", MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
                return;
            }

            string fileName = lstSavedData.SelectedItem.ToString();
            if (!fileDictionary.ContainsKey(fileName))
            {
                MessageBox.Show("The selected file does not exist in the list, please try again.", "Invalid file",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            frmAnalysis analysisWindow = new frmAnalysis(false, fileDictionary[fileName]);
            analysisWindow.Show();
        }

        /// <summary>
        /// Clearing before adding keeps each port listed once, and ports that have gone away drop
        /// out.
        /// </summary>
        private void btnRefreshComDevices_Click(object? sender, EventArgs e)
        {
            string[] ports = SerialPort.GetPortNames();
            comboBoxPorts.Items.Clear();
            comboBoxPorts.Items.AddRange(ports);
        }

        private void btnSetCaptureTime_Click(object? sender, EventArgs e)
        {
            if (!connectedToRig())
            {
                MessageBox.Show("You are not connected to your rig. Please connet to it first.", "Connect to your rig",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Index 0 sends !80S and any other index sends !40S, matching the two capture options
            // in the combo box.
            if (cmbSampleSize.SelectedIndex == 0)
            {
                serialPort.WriteLine("!80S");
            }
            else
            {
                serialPort.WriteLine("!40S");
            }

            string data = readFromConsole("!INF");
            refreshRigData(data);
        }

        private void btnSetEmatchDelay_Click(object sender, EventArgs e)
        {
            if (!connectedToRig())
            {
                MessageBox.Show("You are not connected to your rig. Please connet to it first.", "Connect to your rig",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Same pattern as the trigger force: text that is not an integer is reset to "0"
            // before being sent as the delay.
            if (!int.TryParse(txtMatchDelay.Text, out _))
            {
                txtMatchDelay.Text = "0";
            }

            serialPort.WriteLine($"!DLY {txtMatchDelay.Text}");
            string data = readFromConsole("!INF");
            refreshRigData(data);
        }

        private void btnSaveFromRig_Click(object? sender, EventArgs e)
        {
            if (!connectedToRig())
            {
                MessageBox.Show("You are not connected to your rig. Please connet to it first.", "Connect to your rig",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (cmbRigTestRuns.SelectedItem == null)
            {
                MessageBox.Show("Please select the data to save from your rig to your computer.", "Select data to save from rig", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // The combo holds run numbers, not slot positions; the map turns the chosen run into
            // the slot that !GET and !CLR expect.
            int rigRunNumber = int.Parse(cmbRigTestRuns.SelectedItem.ToString());

            // A run number missing from the map means the combo and the last !MEM read differ, so
            // the user is asked to refresh rather than fetch a wrong slot.
            if (!rigAvailableSaves.TryGetValue(rigRunNumber, out int deviceIndex))
            {
                MessageBox.Show("The list and memory data don't match. Please refresh the list and try again.", "Refresh the list and try agian", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            string rigRun = readFromConsole($"!GET {deviceIndex}");

            ParseAndWriteRocketRunToCsv(rigRun);
            // The new file is listed at once because the list is rebuilt from the folder after the
            // write.
            UpdateListOfSavedRuns();

            lblSaveFromRigStatus.Text = $"{cmbRigTestRuns.SelectedItem} saved from rig!";
            lblSaveFromRigStatus.Visible = true;

            // The slot is cleared only after the file has been written, so a failed write stops
            // here and the run stays on the stand.
            if (chkDeleteAfterReading.Checked)
            {
                serialPort.WriteLine($"!CLR {deviceIndex}");
                refreshRigRuns();
            }
        }

        /// <summary>
        /// The run reply is framed by control bytes: text after 0x01, raw run data up to 0x02, then
        /// further data up to 0x03. Each section is taken only when its end marker is found after
        /// position 0, otherwise it stays empty.
        /// </summary>
        public void ParseAndWriteRocketRunToCsv(string input)
        {
            string rawRundata = "";
            string intData = "";
            int separatorIndex = -1;

            string stringToParse = input;
            separatorIndex = stringToParse.IndexOf('\x01');
            if (separatorIndex >= 0)
                stringToParse = stringToParse.Substring(separatorIndex + 1);

            separatorIndex = stringToParse.IndexOf('\x02');
            if (separatorIndex > 0)
            {
                rawRundata = stringToParse.Substring(0, separatorIndex);
                stringToParse = stringToParse.Substring(separatorIndex + 1);
            }

            separatorIndex = stringToParse.IndexOf('\x03');
            if (separatorIndex > 0)
                intData = stringToParse.Substring(0, separatorIndex);

            string[] data = [rawRundata, intData];

            // The first comma field of the raw data names the file; int.Parse throws
            // FormatException when that section is empty or its first field is not an integer.
            int identifier = int.Parse(rawRundata.Split(',')[0]);

            string documentsPath = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);

            // This method checks if it exists and creates it if it doesn't
            Directory.CreateDirectory(Path.Combine(documentsPath, ACMESavedDataDirectory));

            // Get the path
            string acmeSavedDataDirectory = Path.Combine(documentsPath, ACMESavedDataDirectory);

            // D5 pads to at least five digits, so run 42 becomes RKT00042.csv, which the list
            // filter accepts; a negative run gives a leading minus that the filter rejects. An
            // existing file with the same name is overwritten.
            using (StreamWriter writer = new StreamWriter(Path.Combine(acmeSavedDataDirectory, $"RKT{identifier:D5}.csv")))
            {
                foreach (string s in data)
                {
                    // The file always has two lines, raw run data then the second section, each
                    // with leading 0x01 and 0x02 bytes trimmed.
                    writer.WriteLine(s.TrimStart(new char[] { '\x01', '\x02' }));
                }
            }

        }

        /// <summary>
        /// True only when a port object exists and is open; a failed Connect closes its port, so it
        /// counts as not connected.
        /// </summary>
        private bool connectedToRig()
        {
            if (serialPort == null)
                return false;
            else if (!serialPort.IsOpen)
                return false;

            return true;
        }

        /// <summary>
        /// The analysis window is opened with true and an empty path, unlike btnAnalyzeRun, which
        /// passes false and a saved file's path.
        /// </summary>
        private void btnOpenSimulator_Click(object sender, EventArgs e)
        {
            frmAnalysis analysisWindow = new frmAnalysis(true, "");
            analysisWindow.Show();
        }

        private void toolTip1_Popup(object? sender, PopupEventArgs e) { }

        private void btnDeleteSelectedRun_Click(object? sender, EventArgs e)
        {
            if (!connectedToRig())
            {
                MessageBox.Show("You are not connected to your rig. Please connet to it first.", "Connect to your rig",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (cmbRigTestRuns.SelectedItem == null)
            {
                MessageBox.Show("Please select the run to delete from your rig.", "Select a run", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (MessageBox.Show("Are you sure you wish to proceed? This will mark the selected slot available to be overwritten for future rocket data.", "Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
            {
                try
                {
                    // The combo items are run numbers; rigAvailableSaves gives the selected run's slot.
                    int index = rigAvailableSaves[int.Parse(cmbRigTestRuns.SelectedItem.ToString())];

                    serialPort.WriteLine($"!CLR {index}");
                    refreshRigRuns();
                }
                catch (Exception exception)
                {
                    MessageBox.Show($"Error: {exception.Message}");
                }
            }
        }
    }
}
