namespace WinFormsApp1
{
    partial class frmMain
    {
        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///  Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            comboBoxPorts = new ComboBox();
            lblComStatus = new Label();
            btnConnect = new Button();
            groupBox1 = new GroupBox();
            btnOpenSimulator = new Button();
            btnRefreshComDevices = new Button();
            label2 = new Label();
            label1 = new Label();
            groupBox2 = new GroupBox();
            btnGetRigStatus = new Button();
            txtRigStatus = new TextBox();
            groupBox3 = new GroupBox();
            label3 = new Label();
            txtWeight = new TextBox();
            btnWeigh = new Button();
            btnTare = new Button();
            groupBox4 = new GroupBox();
            cmbSampleSize = new ComboBox();
            btnSetTriggerForce = new Button();
            btnSetEmatchDelay = new Button();
            btnSetCaptureTime = new Button();
            txtMatchDelay = new TextBox();
            txtTriggerForce = new TextBox();
            groupBox5 = new GroupBox();
            btnDeleteSelectedRun = new Button();
            lblSaveFromRigStatus = new Label();
            btnFreeAllDeviceData = new Button();
            btnSaveFromRig = new Button();
            chkDeleteAfterReading = new CheckBox();
            btnRefreshRigData = new Button();
            cmbRigTestRuns = new ComboBox();
            groupBox6 = new GroupBox();
            lstSavedData = new ListBox();
            btnAnalyzeRun = new Button();
            groupBox1.SuspendLayout();
            groupBox2.SuspendLayout();
            groupBox3.SuspendLayout();
            groupBox4.SuspendLayout();
            groupBox5.SuspendLayout();
            groupBox6.SuspendLayout();
            SuspendLayout();
            // 
            // comboBoxPorts
            // 
            comboBoxPorts.FormattingEnabled = true;
            comboBoxPorts.Location = new Point(81, 34);
            comboBoxPorts.Margin = new Padding(3, 2, 3, 2);
            comboBoxPorts.Name = "comboBoxPorts";
            comboBoxPorts.Size = new Size(133, 23);
            comboBoxPorts.TabIndex = 0;
            // 
            // lblComStatus
            // 
            lblComStatus.Font = new Font("Segoe UI", 9F, FontStyle.Bold);
            lblComStatus.ForeColor = Color.Red;
            lblComStatus.Location = new Point(81, 59);
            lblComStatus.Name = "lblComStatus";
            lblComStatus.Size = new Size(132, 40);
            lblComStatus.TabIndex = 1;
            lblComStatus.Text = "Not Connected";
            // 
            // btnConnect
            // 
            btnConnect.Location = new Point(131, 118);
            btnConnect.Margin = new Padding(3, 2, 3, 2);
            btnConnect.Name = "btnConnect";
            btnConnect.Size = new Size(82, 24);
            btnConnect.TabIndex = 2;
            btnConnect.Text = "Connect";
            btnConnect.UseVisualStyleBackColor = true;
            btnConnect.Click += btnConnect_Click;
            // 
            // groupBox1
            // 
            groupBox1.Controls.Add(btnOpenSimulator);
            groupBox1.Controls.Add(btnRefreshComDevices);
            groupBox1.Controls.Add(label2);
            groupBox1.Controls.Add(label1);
            groupBox1.Controls.Add(comboBoxPorts);
            groupBox1.Controls.Add(btnConnect);
            groupBox1.Controls.Add(lblComStatus);
            groupBox1.Location = new Point(12, 11);
            groupBox1.Margin = new Padding(3, 2, 3, 2);
            groupBox1.Name = "groupBox1";
            groupBox1.Padding = new Padding(3, 2, 3, 2);
            groupBox1.Size = new Size(219, 146);
            groupBox1.TabIndex = 3;
            groupBox1.TabStop = false;
            groupBox1.Text = "Right Connection";
            // 
            // btnOpenSimulator
            // 
            btnOpenSimulator.Location = new Point(6, 88);
            btnOpenSimulator.Name = "btnOpenSimulator";
            btnOpenSimulator.Size = new Size(83, 52);
            btnOpenSimulator.TabIndex = 12;
            btnOpenSimulator.Text = "Open Simulator";
            btnOpenSimulator.UseVisualStyleBackColor = true;
            btnOpenSimulator.Click += btnOpenSimulator_Click;
            // 
            // btnRefreshComDevices
            // 
            btnRefreshComDevices.Location = new Point(131, 92);
            btnRefreshComDevices.Margin = new Padding(3, 2, 3, 2);
            btnRefreshComDevices.Name = "btnRefreshComDevices";
            btnRefreshComDevices.Size = new Size(82, 24);
            btnRefreshComDevices.TabIndex = 13;
            btnRefreshComDevices.Text = "Refresh List";
            btnRefreshComDevices.UseVisualStyleBackColor = true;
            btnRefreshComDevices.Click += btnRefreshComDevices_Click;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new Point(6, 58);
            label2.Name = "label2";
            label2.Size = new Size(39, 15);
            label2.TabIndex = 5;
            label2.Text = "Status";
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new Point(6, 37);
            label1.Name = "label1";
            label1.Size = new Size(49, 15);
            label1.TabIndex = 4;
            label1.Text = "Rig Port";
            // 
            // groupBox2
            // 
            groupBox2.Controls.Add(btnGetRigStatus);
            groupBox2.Controls.Add(txtRigStatus);
            groupBox2.Location = new Point(237, 11);
            groupBox2.Margin = new Padding(3, 2, 3, 2);
            groupBox2.Name = "groupBox2";
            groupBox2.Padding = new Padding(3, 2, 3, 2);
            groupBox2.Size = new Size(228, 146);
            groupBox2.TabIndex = 4;
            groupBox2.TabStop = false;
            groupBox2.Text = "Rig Status";
            // 
            // btnGetRigStatus
            // 
            btnGetRigStatus.Location = new Point(108, 118);
            btnGetRigStatus.Margin = new Padding(3, 2, 3, 2);
            btnGetRigStatus.Name = "btnGetRigStatus";
            btnGetRigStatus.Size = new Size(114, 24);
            btnGetRigStatus.TabIndex = 5;
            btnGetRigStatus.Text = "Refresh";
            btnGetRigStatus.UseVisualStyleBackColor = true;
            btnGetRigStatus.Click += btnGetRigStatus_Click;
            // 
            // txtRigStatus
            // 
            txtRigStatus.Location = new Point(4, 20);
            txtRigStatus.Margin = new Padding(3, 2, 3, 2);
            txtRigStatus.Multiline = true;
            txtRigStatus.Name = "txtRigStatus";
            txtRigStatus.Size = new Size(218, 95);
            txtRigStatus.TabIndex = 0;
            // 
            // groupBox3
            // 
            groupBox3.Controls.Add(label3);
            groupBox3.Controls.Add(txtWeight);
            groupBox3.Controls.Add(btnWeigh);
            groupBox3.Controls.Add(btnTare);
            groupBox3.Location = new Point(473, 11);
            groupBox3.Margin = new Padding(3, 2, 3, 2);
            groupBox3.Name = "groupBox3";
            groupBox3.Padding = new Padding(3, 2, 3, 2);
            groupBox3.Size = new Size(251, 146);
            groupBox3.TabIndex = 5;
            groupBox3.TabStop = false;
            groupBox3.Text = "Scale Calibration";
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new Point(79, 47);
            label3.Name = "label3";
            label3.Size = new Size(98, 15);
            label3.TabIndex = 7;
            label3.Text = "Observed Weight";
            // 
            // txtWeight
            // 
            txtWeight.Location = new Point(5, 64);
            txtWeight.Margin = new Padding(3, 2, 3, 2);
            txtWeight.Name = "txtWeight";
            txtWeight.ReadOnly = true;
            txtWeight.Size = new Size(241, 23);
            txtWeight.TabIndex = 8;
            // 
            // btnWeigh
            // 
            btnWeigh.Location = new Point(6, 118);
            btnWeigh.Margin = new Padding(3, 2, 3, 2);
            btnWeigh.Name = "btnWeigh";
            btnWeigh.Size = new Size(116, 24);
            btnWeigh.TabIndex = 7;
            btnWeigh.Text = "Weigh";
            btnWeigh.UseVisualStyleBackColor = true;
            btnWeigh.Click += btnWeigh_Click;
            // 
            // btnTare
            // 
            btnTare.Location = new Point(130, 118);
            btnTare.Margin = new Padding(3, 2, 3, 2);
            btnTare.Name = "btnTare";
            btnTare.Size = new Size(116, 24);
            btnTare.TabIndex = 6;
            btnTare.Text = "Zero / Tare Scale";
            btnTare.UseVisualStyleBackColor = true;
            btnTare.Click += btnTare_Click;
            // 
            // groupBox4
            // 
            groupBox4.Controls.Add(cmbSampleSize);
            groupBox4.Controls.Add(btnSetTriggerForce);
            groupBox4.Controls.Add(btnSetEmatchDelay);
            groupBox4.Controls.Add(btnSetCaptureTime);
            groupBox4.Controls.Add(txtMatchDelay);
            groupBox4.Controls.Add(txtTriggerForce);
            groupBox4.Location = new Point(12, 162);
            groupBox4.Name = "groupBox4";
            groupBox4.Size = new Size(219, 151);
            groupBox4.TabIndex = 7;
            groupBox4.TabStop = false;
            groupBox4.Text = "Scale Settings";
            // 
            // cmbSampleSize
            // 
            cmbSampleSize.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbSampleSize.DropDownWidth = 180;
            cmbSampleSize.FormattingEnabled = true;
            cmbSampleSize.Items.AddRange(new object[] { "11 seconds (80 samples)", "22 seconds (40 samples)" });
            cmbSampleSize.Location = new Point(120, 80);
            cmbSampleSize.Name = "cmbSampleSize";
            cmbSampleSize.Size = new Size(93, 23);
            cmbSampleSize.TabIndex = 12;
            // 
            // btnSetTriggerForce
            // 
            btnSetTriggerForce.Location = new Point(6, 21);
            btnSetTriggerForce.Name = "btnSetTriggerForce";
            btnSetTriggerForce.Size = new Size(168, 24);
            btnSetTriggerForce.TabIndex = 11;
            btnSetTriggerForce.Text = "Set Trigger Force (Grams)";
            btnSetTriggerForce.UseVisualStyleBackColor = true;
            btnSetTriggerForce.Click += btnSetTriggerForce_Click;
            // 
            // btnSetEmatchDelay
            // 
            btnSetEmatchDelay.Location = new Point(6, 50);
            btnSetEmatchDelay.Name = "btnSetEmatchDelay";
            btnSetEmatchDelay.Size = new Size(168, 24);
            btnSetEmatchDelay.TabIndex = 10;
            btnSetEmatchDelay.Text = "Set Ematch Delay (Seconds)";
            btnSetEmatchDelay.UseVisualStyleBackColor = true;
            btnSetEmatchDelay.Click += btnSetEmatchDelay_Click;
            // 
            // btnSetCaptureTime
            // 
            btnSetCaptureTime.Location = new Point(6, 80);
            btnSetCaptureTime.Name = "btnSetCaptureTime";
            btnSetCaptureTime.Size = new Size(108, 24);
            btnSetCaptureTime.TabIndex = 9;
            btnSetCaptureTime.Text = "Set Capture Time";
            btnSetCaptureTime.UseVisualStyleBackColor = true;
            btnSetCaptureTime.Click += btnSetCaptureTime_Click;
            // 
            // txtMatchDelay
            // 
            txtMatchDelay.Location = new Point(180, 51);
            txtMatchDelay.Name = "txtMatchDelay";
            txtMatchDelay.Size = new Size(33, 23);
            txtMatchDelay.TabIndex = 8;
            // 
            // txtTriggerForce
            // 
            txtTriggerForce.Location = new Point(180, 22);
            txtTriggerForce.Name = "txtTriggerForce";
            txtTriggerForce.Size = new Size(33, 23);
            txtTriggerForce.TabIndex = 0;
            // 
            // groupBox5
            // 
            groupBox5.Controls.Add(btnDeleteSelectedRun);
            groupBox5.Controls.Add(lblSaveFromRigStatus);
            groupBox5.Controls.Add(btnFreeAllDeviceData);
            groupBox5.Controls.Add(btnSaveFromRig);
            groupBox5.Controls.Add(chkDeleteAfterReading);
            groupBox5.Controls.Add(btnRefreshRigData);
            groupBox5.Controls.Add(cmbRigTestRuns);
            groupBox5.Location = new Point(237, 162);
            groupBox5.Name = "groupBox5";
            groupBox5.Size = new Size(228, 151);
            groupBox5.TabIndex = 9;
            groupBox5.TabStop = false;
            groupBox5.Text = "Rig Data operations";
            // 
            // btnDeleteSelectedRun
            // 
            btnDeleteSelectedRun.BackColor = Color.Red;
            btnDeleteSelectedRun.Location = new Point(101, 122);
            btnDeleteSelectedRun.Name = "btnDeleteSelectedRun";
            btnDeleteSelectedRun.Size = new Size(121, 23);
            btnDeleteSelectedRun.TabIndex = 13;
            btnDeleteSelectedRun.Text = "Delete selected run";
            btnDeleteSelectedRun.UseVisualStyleBackColor = false;
            btnDeleteSelectedRun.Click += btnDeleteSelectedRun_Click;
            // 
            // lblSaveFromRigStatus
            // 
            lblSaveFromRigStatus.AutoSize = true;
            lblSaveFromRigStatus.Location = new Point(101, 101);
            lblSaveFromRigStatus.Name = "lblSaveFromRigStatus";
            lblSaveFromRigStatus.Size = new Size(121, 15);
            lblSaveFromRigStatus.TabIndex = 12;
            lblSaveFromRigStatus.Text = "lblSaveFromRigStatus";
            lblSaveFromRigStatus.Visible = false;
            // 
            // btnFreeAllDeviceData
            // 
            btnFreeAllDeviceData.BackColor = Color.Red;
            btnFreeAllDeviceData.Location = new Point(6, 122);
            btnFreeAllDeviceData.Name = "btnFreeAllDeviceData";
            btnFreeAllDeviceData.Size = new Size(92, 23);
            btnFreeAllDeviceData.TabIndex = 11;
            btnFreeAllDeviceData.Text = "Delete all runs";
            btnFreeAllDeviceData.UseVisualStyleBackColor = false;
            btnFreeAllDeviceData.Click += btnFreeAllDeviceData_Click;
            // 
            // btnSaveFromRig
            // 
            btnSaveFromRig.Location = new Point(103, 74);
            btnSaveFromRig.Name = "btnSaveFromRig";
            btnSaveFromRig.Size = new Size(119, 24);
            btnSaveFromRig.TabIndex = 10;
            btnSaveFromRig.Text = "Save from rig";
            btnSaveFromRig.UseVisualStyleBackColor = true;
            btnSaveFromRig.Click += btnSaveFromRig_Click;
            // 
            // chkDeleteAfterReading
            // 
            chkDeleteAfterReading.AutoSize = true;
            chkDeleteAfterReading.Location = new Point(64, 50);
            chkDeleteAfterReading.Name = "chkDeleteAfterReading";
            chkDeleteAfterReading.Size = new Size(158, 19);
            chkDeleteAfterReading.TabIndex = 2;
            chkDeleteAfterReading.Text = "Delete from rig after save";
            chkDeleteAfterReading.UseVisualStyleBackColor = true;
            // 
            // btnRefreshRigData
            // 
            btnRefreshRigData.Location = new Point(6, 21);
            btnRefreshRigData.Name = "btnRefreshRigData";
            btnRefreshRigData.Size = new Size(81, 24);
            btnRefreshRigData.TabIndex = 1;
            btnRefreshRigData.Text = "Refresh list";
            btnRefreshRigData.UseVisualStyleBackColor = true;
            btnRefreshRigData.Click += btnRefreshRigData_Click;
            // 
            // cmbRigTestRuns
            // 
            cmbRigTestRuns.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbRigTestRuns.FormattingEnabled = true;
            cmbRigTestRuns.Location = new Point(93, 21);
            cmbRigTestRuns.Name = "cmbRigTestRuns";
            cmbRigTestRuns.Size = new Size(129, 23);
            cmbRigTestRuns.TabIndex = 0;
            // 
            // groupBox6
            // 
            groupBox6.Controls.Add(lstSavedData);
            groupBox6.Controls.Add(btnAnalyzeRun);
            groupBox6.Location = new Point(471, 162);
            groupBox6.Name = "groupBox6";
            groupBox6.Size = new Size(253, 151);
            groupBox6.TabIndex = 10;
            groupBox6.TabStop = false;
            groupBox6.Text = "Saved Data (Offline Analysis)";
            // 
            // lstSavedData
            // 
            lstSavedData.FormattingEnabled = true;
            lstSavedData.ItemHeight = 15;
            lstSavedData.Location = new Point(7, 22);
            lstSavedData.Name = "lstSavedData";
            lstSavedData.Size = new Size(151, 124);
            lstSavedData.TabIndex = 0;
            // 
            // btnAnalyzeRun
            // 
            btnAnalyzeRun.Location = new Point(164, 22);
            btnAnalyzeRun.Name = "btnAnalyzeRun";
            btnAnalyzeRun.Size = new Size(83, 52);
            btnAnalyzeRun.TabIndex = 11;
            btnAnalyzeRun.Text = "Analyze Selected File";
            btnAnalyzeRun.UseVisualStyleBackColor = true;
            btnAnalyzeRun.Click += btnAnalyzeRun_Click;
            // 
            // frmMain
            // 
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(735, 320);
            Controls.Add(groupBox6);
            Controls.Add(groupBox5);
            Controls.Add(groupBox4);
            Controls.Add(groupBox3);
            Controls.Add(groupBox2);
            Controls.Add(groupBox1);
            Icon = ((Icon)resources.GetObject("$this.Icon"));
            Margin = new Padding(3, 2, 3, 2);
            Name = "frmMain";
            Text = "ACME Rocket Rig Control";
            FormClosing += frmMain_FormClosing;
            Load += frmMain_Load;
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            groupBox2.ResumeLayout(false);
            groupBox2.PerformLayout();
            groupBox3.ResumeLayout(false);
            groupBox3.PerformLayout();
            groupBox4.ResumeLayout(false);
            groupBox4.PerformLayout();
            groupBox5.ResumeLayout(false);
            groupBox5.PerformLayout();
            groupBox6.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion
        private ComboBox comboBoxPorts;
        private Label lblComStatus;
        private Button btnConnect;
        private GroupBox groupBox1;
        private Label label2;
        private Label label1;
        private GroupBox groupBox2;
        private Button btnGetRigStatus;
        private TextBox txtRigStatus;
        private GroupBox groupBox3;
        private Label label3;
        private TextBox txtWeight;
        private Button btnWeigh;
        private Button btnTare;
        private GroupBox groupBox4;
        private Button btnSetCaptureTime;
        private TextBox txtMatchDelay;
        private TextBox txtTriggerForce;
        private Button btnSetTriggerForce;
        private Button btnSetEmatchDelay;
        private ComboBox cmbSampleSize;
        private GroupBox groupBox5;
        private Button btnSaveFromRig;
        private CheckBox chkDeleteAfterReading;
        private Button btnRefreshRigData;
        private ComboBox cmbRigTestRuns;
        private Button btnFreeAllDeviceData;
        private GroupBox groupBox6;
        private ListBox lstSavedData;
        private Button btnAnalyzeRun;
        private Button btnRefreshComDevices;
        private Label lblSaveFromRigStatus;
        private Button btnOpenSimulator;
        private Button btnDeleteSelectedRun;
    }
}
