using System.Windows.Forms;

namespace DorbeTro
{
    partial class frmAnalysis
    {
        private System.ComponentModel.IContainer components = null;
        private Button btnShowImpulse;
        private Button btnToggleUnits;
        private Button btnClose;
        private Label lblRunNumber;
        private Label lblRow2;
        private Label lblRow3;
        private ScottPlot.WinForms.FormsPlot scottPlotChart;
        private Label lblChartInfo;
        private Button btnPrint;
        private RadioButton btnGraphTypeForce;
        private RadioButton btnGraphTypeHeight;
        private RadioButton btnGraphTypeSpeed;
        private GroupBox groupBox1;
        private GroupBox groupBox2;
        private Label lblHeaderDiameterUnits;
        private TextBox txtHeaderDiameter;
        private Label label2;
        private Label label1;
        private RadioButton radioHeaderTypeCylinder;
        private RadioButton radioHeaderTypeBall;
        private GroupBox groupBox3;
        private TextBox txtDragCoefficient;
        private Label label3;
        private Button btnReplot;
        private GroupBox groupBox4;
        private Label lblGrossTotalWeightUnits;
        private TextBox txtTotalGrossWeight;
        private TextBox txtGravity;
        private Label label5;
        private TextBox txtAirDensity;
        private Label label6;
        private Label label4;
        private Button btnChangeImpulse;
        private Button btnChangeProfile;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.btnShowImpulse = new System.Windows.Forms.Button();
            this.btnToggleUnits = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.lblRunNumber = new System.Windows.Forms.Label();
            this.lblRow2 = new System.Windows.Forms.Label();
            this.lblRow3 = new System.Windows.Forms.Label();
            this.scottPlotChart = new ScottPlot.WinForms.FormsPlot();
            this.lblChartInfo = new System.Windows.Forms.Label();
            this.btnPrint = new System.Windows.Forms.Button();
            this.btnGraphTypeForce = new System.Windows.Forms.RadioButton();
            this.btnGraphTypeHeight = new System.Windows.Forms.RadioButton();
            this.btnGraphTypeSpeed = new System.Windows.Forms.RadioButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.lblHeaderDiameterUnits = new System.Windows.Forms.Label();
            this.txtHeaderDiameter = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.radioHeaderTypeCylinder = new System.Windows.Forms.RadioButton();
            this.radioHeaderTypeBall = new System.Windows.Forms.RadioButton();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtAirDensity = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtGravity = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtDragCoefficient = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.btnReplot = new System.Windows.Forms.Button();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.lblGrossTotalWeightUnits = new System.Windows.Forms.Label();
            this.txtTotalGrossWeight = new System.Windows.Forms.TextBox();
            this.btnChangeImpulse = new System.Windows.Forms.Button();
            this.btnChangeProfile = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnShowImpulse
            // 
            this.btnShowImpulse.Location = new System.Drawing.Point(422, 12);
            this.btnShowImpulse.Name = "btnShowImpulse";
            this.btnShowImpulse.Size = new System.Drawing.Size(122, 36);
            this.btnShowImpulse.TabIndex = 0;
            this.btnShowImpulse.Text = "Zoom to impulse";
            this.btnShowImpulse.UseVisualStyleBackColor = true;
            this.btnShowImpulse.Click += new System.EventHandler(this.btnShowImpulse_Click);
            // 
            // btnToggleUnits
            // 
            this.btnToggleUnits.Location = new System.Drawing.Point(544, 12);
            this.btnToggleUnits.Name = "btnToggleUnits";
            this.btnToggleUnits.Size = new System.Drawing.Size(122, 36);
            this.btnToggleUnits.TabIndex = 1;
            this.btnToggleUnits.Text = "Use Imperial Units";
            this.btnToggleUnits.UseVisualStyleBackColor = true;
            this.btnToggleUnits.Click += new System.EventHandler(this.btnToggleUnits_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(788, 12);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(122, 36);
            this.btnClose.TabIndex = 2;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // lblRunNumber
            // 
            this.lblRunNumber.AutoSize = true;
            this.lblRunNumber.Font = new System.Drawing.Font("Segoe UI", 22.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRunNumber.Location = new System.Drawing.Point(9, 12);
            this.lblRunNumber.Name = "lblRunNumber";
            this.lblRunNumber.Size = new System.Drawing.Size(151, 41);
            this.lblRunNumber.TabIndex = 3;
            this.lblRunNumber.Text = "Run #123";
            // 
            // lblRow2
            // 
            this.lblRow2.AutoSize = true;
            this.lblRow2.Font = new System.Drawing.Font("Segoe UI", 13.8F, System.Drawing.FontStyle.Bold);
            this.lblRow2.Location = new System.Drawing.Point(13, 53);
            this.lblRow2.Name = "lblRow2";
            this.lblRow2.Size = new System.Drawing.Size(67, 25);
            this.lblRow2.TabIndex = 4;
            this.lblRow2.Text = "Row 2";
            // 
            // lblRow3
            // 
            this.lblRow3.AutoSize = true;
            this.lblRow3.Font = new System.Drawing.Font("Segoe UI", 13.8F, System.Drawing.FontStyle.Bold);
            this.lblRow3.Location = new System.Drawing.Point(13, 78);
            this.lblRow3.Name = "lblRow3";
            this.lblRow3.Size = new System.Drawing.Size(67, 25);
            this.lblRow3.TabIndex = 5;
            this.lblRow3.Text = "Row 3";
            // 
            // scottPlotChart
            // 
            this.scottPlotChart.DisplayScale = 1F;
            this.scottPlotChart.Location = new System.Drawing.Point(13, 103);
            this.scottPlotChart.Name = "scottPlotChart";
            this.scottPlotChart.Size = new System.Drawing.Size(750, 379);
            this.scottPlotChart.TabIndex = 6;
            // 
            // lblChartInfo
            // 
            this.lblChartInfo.Font = new System.Drawing.Font("Segoe UI", 13.8F, System.Drawing.FontStyle.Bold);
            this.lblChartInfo.Location = new System.Drawing.Point(13, 485);
            this.lblChartInfo.Name = "lblChartInfo";
            this.lblChartInfo.Size = new System.Drawing.Size(750, 25);
            this.lblChartInfo.TabIndex = 7;
            this.lblChartInfo.Text = "No point selected";
            this.lblChartInfo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnPrint
            // 
            this.btnPrint.Location = new System.Drawing.Point(666, 12);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(122, 36);
            this.btnPrint.TabIndex = 8;
            this.btnPrint.Text = "Print";
            this.btnPrint.UseVisualStyleBackColor = true;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // btnGraphTypeForce
            // 
            this.btnGraphTypeForce.AutoSize = true;
            this.btnGraphTypeForce.Checked = true;
            this.btnGraphTypeForce.Location = new System.Drawing.Point(6, 22);
            this.btnGraphTypeForce.Name = "btnGraphTypeForce";
            this.btnGraphTypeForce.Size = new System.Drawing.Size(54, 19);
            this.btnGraphTypeForce.TabIndex = 10;
            this.btnGraphTypeForce.TabStop = true;
            this.btnGraphTypeForce.Text = "Force";
            this.btnGraphTypeForce.UseVisualStyleBackColor = true;
            // 
            // btnGraphTypeHeight
            // 
            this.btnGraphTypeHeight.AutoSize = true;
            this.btnGraphTypeHeight.Location = new System.Drawing.Point(6, 47);
            this.btnGraphTypeHeight.Name = "btnGraphTypeHeight";
            this.btnGraphTypeHeight.Size = new System.Drawing.Size(61, 19);
            this.btnGraphTypeHeight.TabIndex = 11;
            this.btnGraphTypeHeight.Text = "Height";
            this.btnGraphTypeHeight.UseVisualStyleBackColor = true;
            // 
            // btnGraphTypeSpeed
            // 
            this.btnGraphTypeSpeed.AutoSize = true;
            this.btnGraphTypeSpeed.Location = new System.Drawing.Point(6, 72);
            this.btnGraphTypeSpeed.Name = "btnGraphTypeSpeed";
            this.btnGraphTypeSpeed.Size = new System.Drawing.Size(57, 19);
            this.btnGraphTypeSpeed.TabIndex = 12;
            this.btnGraphTypeSpeed.Text = "Speed";
            this.btnGraphTypeSpeed.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnGraphTypeForce);
            this.groupBox1.Controls.Add(this.btnGraphTypeSpeed);
            this.groupBox1.Controls.Add(this.btnGraphTypeHeight);
            this.groupBox1.Location = new System.Drawing.Point(763, 57);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(147, 100);
            this.groupBox1.TabIndex = 13;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Graph Type";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.lblHeaderDiameterUnits);
            this.groupBox2.Controls.Add(this.txtHeaderDiameter);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.radioHeaderTypeCylinder);
            this.groupBox2.Controls.Add(this.radioHeaderTypeBall);
            this.groupBox2.Location = new System.Drawing.Point(763, 232);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(147, 133);
            this.groupBox2.TabIndex = 14;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Header Info";
            // 
            // lblHeaderDiameterUnits
            // 
            this.lblHeaderDiameterUnits.AutoSize = true;
            this.lblHeaderDiameterUnits.Location = new System.Drawing.Point(73, 107);
            this.lblHeaderDiameterUnits.Name = "lblHeaderDiameterUnits";
            this.lblHeaderDiameterUnits.Size = new System.Drawing.Size(33, 15);
            this.lblHeaderDiameterUnits.TabIndex = 17;
            this.lblHeaderDiameterUnits.Text = "units";
            // 
            // txtHeaderDiameter
            // 
            this.txtHeaderDiameter.Location = new System.Drawing.Point(6, 104);
            this.txtHeaderDiameter.Name = "txtHeaderDiameter";
            this.txtHeaderDiameter.Size = new System.Drawing.Size(57, 23);
            this.txtHeaderDiameter.TabIndex = 15;
            this.txtHeaderDiameter.Text = "0";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 84);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(55, 15);
            this.label2.TabIndex = 16;
            this.label2.Text = "Diameter";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 19);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(31, 15);
            this.label1.TabIndex = 15;
            this.label1.Text = "Type";
            // 
            // radioHeaderTypeCylinder
            // 
            this.radioHeaderTypeCylinder.AutoSize = true;
            this.radioHeaderTypeCylinder.Location = new System.Drawing.Point(6, 62);
            this.radioHeaderTypeCylinder.Name = "radioHeaderTypeCylinder";
            this.radioHeaderTypeCylinder.Size = new System.Drawing.Size(69, 19);
            this.radioHeaderTypeCylinder.TabIndex = 1;
            this.radioHeaderTypeCylinder.Text = "Cylinder";
            this.radioHeaderTypeCylinder.UseVisualStyleBackColor = true;
            this.radioHeaderTypeCylinder.CheckedChanged += new System.EventHandler(this.headerType_CheckedChanged);
            // 
            // radioHeaderTypeBall
            // 
            this.radioHeaderTypeBall.AutoSize = true;
            this.radioHeaderTypeBall.Checked = true;
            this.radioHeaderTypeBall.Location = new System.Drawing.Point(6, 37);
            this.radioHeaderTypeBall.Name = "radioHeaderTypeBall";
            this.radioHeaderTypeBall.Size = new System.Drawing.Size(44, 19);
            this.radioHeaderTypeBall.TabIndex = 0;
            this.radioHeaderTypeBall.TabStop = true;
            this.radioHeaderTypeBall.Text = "Ball";
            this.radioHeaderTypeBall.UseVisualStyleBackColor = true;
            this.radioHeaderTypeBall.CheckedChanged += new System.EventHandler(this.headerType_CheckedChanged);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.label4);
            this.groupBox3.Controls.Add(this.txtAirDensity);
            this.groupBox3.Controls.Add(this.label6);
            this.groupBox3.Controls.Add(this.txtGravity);
            this.groupBox3.Controls.Add(this.label5);
            this.groupBox3.Controls.Add(this.txtDragCoefficient);
            this.groupBox3.Controls.Add(this.label3);
            this.groupBox3.Location = new System.Drawing.Point(763, 371);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(147, 111);
            this.groupBox3.TabIndex = 15;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Overrides";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Segoe UI", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(91, 70);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(37, 13);
            this.label4.TabIndex = 23;
            this.label4.Text = "Kg/m³";
            // 
            // txtAirDensity
            // 
            this.txtAirDensity.Location = new System.Drawing.Point(87, 83);
            this.txtAirDensity.Name = "txtAirDensity";
            this.txtAirDensity.ReadOnly = true;
            this.txtAirDensity.Size = new System.Drawing.Size(44, 23);
            this.txtAirDensity.TabIndex = 22;
            this.txtAirDensity.Text = "1.3";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(77, 55);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(64, 15);
            this.label6.TabIndex = 21;
            this.label6.Text = "Air Density";
            // 
            // txtGravity
            // 
            this.txtGravity.Location = new System.Drawing.Point(6, 83);
            this.txtGravity.Name = "txtGravity";
            this.txtGravity.ReadOnly = true;
            this.txtGravity.Size = new System.Drawing.Size(68, 23);
            this.txtGravity.TabIndex = 20;
            this.txtGravity.Text = "9.80665";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(3, 65);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(72, 15);
            this.label5.TabIndex = 19;
            this.label5.Text = "Gravity m/s²";
            // 
            // txtDragCoefficient
            // 
            this.txtDragCoefficient.Location = new System.Drawing.Point(6, 37);
            this.txtDragCoefficient.Name = "txtDragCoefficient";
            this.txtDragCoefficient.Size = new System.Drawing.Size(57, 23);
            this.txtDragCoefficient.TabIndex = 18;
            this.txtDragCoefficient.Text = "0.75";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 19);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(93, 15);
            this.label3.TabIndex = 0;
            this.label3.Text = "Drag Coefficient";
            // 
            // btnReplot
            // 
            this.btnReplot.Location = new System.Drawing.Point(763, 488);
            this.btnReplot.Name = "btnReplot";
            this.btnReplot.Size = new System.Drawing.Size(147, 36);
            this.btnReplot.TabIndex = 19;
            this.btnReplot.Text = "Replot";
            this.btnReplot.UseVisualStyleBackColor = true;
            this.btnReplot.Click += new System.EventHandler(this.btnReplot_Click);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.lblGrossTotalWeightUnits);
            this.groupBox4.Controls.Add(this.txtTotalGrossWeight);
            this.groupBox4.Location = new System.Drawing.Point(763, 163);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(147, 63);
            this.groupBox4.TabIndex = 20;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Gross Weight Including Header";
            // 
            // lblGrossTotalWeightUnits
            // 
            this.lblGrossTotalWeightUnits.AutoSize = true;
            this.lblGrossTotalWeightUnits.Location = new System.Drawing.Point(73, 36);
            this.lblGrossTotalWeightUnits.Name = "lblGrossTotalWeightUnits";
            this.lblGrossTotalWeightUnits.Size = new System.Drawing.Size(33, 15);
            this.lblGrossTotalWeightUnits.TabIndex = 19;
            this.lblGrossTotalWeightUnits.Text = "units";
            // 
            // txtTotalGrossWeight
            // 
            this.txtTotalGrossWeight.Location = new System.Drawing.Point(6, 33);
            this.txtTotalGrossWeight.Name = "txtTotalGrossWeight";
            this.txtTotalGrossWeight.Size = new System.Drawing.Size(61, 23);
            this.txtTotalGrossWeight.TabIndex = 18;
            this.txtTotalGrossWeight.Text = "0";
            // 
            // btnChangeImpulse
            // 
            this.btnChangeImpulse.Location = new System.Drawing.Point(300, 12);
            this.btnChangeImpulse.Name = "btnChangeImpulse";
            this.btnChangeImpulse.Size = new System.Drawing.Size(122, 36);
            this.btnChangeImpulse.TabIndex = 21;
            this.btnChangeImpulse.Text = "Change impulse";
            this.btnChangeImpulse.UseVisualStyleBackColor = true;
            this.btnChangeImpulse.Click += new System.EventHandler(this.btnChangeImpulse_Click);
            // 
            // btnChangeProfile
            // 
            this.btnChangeProfile.Location = new System.Drawing.Point(422, 12);
            this.btnChangeProfile.Name = "btnChangeProfile";
            this.btnChangeProfile.Size = new System.Drawing.Size(122, 36);
            this.btnChangeProfile.TabIndex = 22;
            this.btnChangeProfile.Text = "Change profile";
            this.btnChangeProfile.UseVisualStyleBackColor = true;
            this.btnChangeProfile.Click += new System.EventHandler(this.btnChangeProfile_Click);
            // 
            // frmAnalysis
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(915, 526);
            this.ControlBox = false;
            this.Controls.Add(this.btnChangeProfile);
            this.Controls.Add(this.btnChangeImpulse);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.btnReplot);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnPrint);
            this.Controls.Add(this.lblChartInfo);
            this.Controls.Add(this.lblRow3);
            this.Controls.Add(this.lblRow2);
            this.Controls.Add(this.lblRunNumber);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnToggleUnits);
            this.Controls.Add(this.btnShowImpulse);
            this.Controls.Add(this.scottPlotChart);
            this.Name = "frmAnalysis";
            this.Text = "Analysis";
            this.Load += new System.EventHandler(this.frmAnalysis_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
