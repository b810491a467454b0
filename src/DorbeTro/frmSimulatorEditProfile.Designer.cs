namespace DorbeTro
{
    partial class frmSimulatorEditProfile
    {
        private System.ComponentModel.IContainer components = null;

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
            btnCancel = new Button();
            btnOK = new Button();
            label1 = new Label();
            label2 = new Label();
            scottPlotChart = new ScottPlot.WinForms.FormsPlot();
            SuspendLayout();
            // 
            // btnCancel
            // 
            btnCancel.Location = new Point(267, 204);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new Size(123, 28);
            btnCancel.TabIndex = 0;
            btnCancel.Text = "Cancel";
            btnCancel.UseVisualStyleBackColor = true;
            btnCancel.Click += btnCancel_Click;
            // 
            // btnOK
            // 
            btnOK.Location = new Point(267, 238);
            btnOK.Name = "btnOK";
            btnOK.Size = new Size(123, 28);
            btnOK.TabIndex = 1;
            btnOK.Text = "OK";
            btnOK.UseVisualStyleBackColor = true;
            btnOK.Click += btnOK_Click;
            // 
            // label1
            // 
            label1.Location = new Point(268, 9);
            label1.Name = "label1";
            label1.Size = new Size(121, 115);
            label1.TabIndex = 2;
            label1.Text = "Horizontally, the box spans the complete burn time to scale. Points cannot be dragged past each other.";
            // 
            // label2
            // 
            label2.Location = new Point(267, 124);
            label2.Name = "label2";
            label2.Size = new Size(123, 77);
            label2.TabIndex = 3;
            label2.Text = "Vertically, the point positions are relative. The highest one will be 100% peak.";
            // 
            // scottPlotChart
            // 
            scottPlotChart.DisplayScale = 1F;
            scottPlotChart.Location = new Point(12, 12);
            scottPlotChart.Name = "scottPlotChart";
            scottPlotChart.Size = new Size(250, 250);
            scottPlotChart.TabIndex = 4;
            // 
            // frmSimulatorEditProfile
            // 
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(400, 275);
            ControlBox = false;
            Controls.Add(scottPlotChart);
            Controls.Add(label2);
            Controls.Add(label1);
            Controls.Add(btnOK);
            Controls.Add(btnCancel);
            Name = "frmSimulatorEditProfile";
            Text = "Edit Force Profile";
            Load += frmSimulatorEditProfile_Load;
            ResumeLayout(false);
        }

        #endregion

        private Button btnCancel;
        private Button btnOK;
        private Label label1;
        private Label label2;
        private ScottPlot.WinForms.FormsPlot scottPlotChart;
    }
}
