namespace DorbeTro
{
    partial class frmSimulatorEditImpulse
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
            label1 = new Label();
            radioNewtonSecond = new RadioButton();
            radioPoundFeetSecond = new RadioButton();
            radioPoundForceSecond = new RadioButton();
            radioKilogramMeterSecond = new RadioButton();
            label2 = new Label();
            txtImpulse = new TextBox();
            lblImpulseUnits = new Label();
            label4 = new Label();
            txtBurnTime = new TextBox();
            label5 = new Label();
            btnApply = new Button();
            btnCancel = new Button();
            label6 = new Label();
            SuspendLayout();
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Font = new Font("Segoe UI", 13.8F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label1.Location = new Point(52, 9);
            label1.Name = "label1";
            label1.Size = new Size(224, 25);
            label1.TabIndex = 0;
            label1.Text = "Set Units, Impulse, Time";
            // 
            // radioNewtonSecond
            // 
            radioNewtonSecond.AutoSize = true;
            radioNewtonSecond.Checked = true;
            radioNewtonSecond.Location = new Point(12, 61);
            radioNewtonSecond.Name = "radioNewtonSecond";
            radioNewtonSecond.Size = new Size(111, 19);
            radioNewtonSecond.TabIndex = 1;
            radioNewtonSecond.TabStop = true;
            radioNewtonSecond.Text = "Newton/Second";
            radioNewtonSecond.UseVisualStyleBackColor = true;
            radioNewtonSecond.CheckedChanged += radioNewtonSecond_CheckedChanged;
            // 
            // radioPoundFeetSecond
            // 
            radioPoundFeetSecond.AutoSize = true;
            radioPoundFeetSecond.Location = new Point(187, 86);
            radioPoundFeetSecond.Name = "radioPoundFeetSecond";
            radioPoundFeetSecond.Size = new Size(129, 19);
            radioPoundFeetSecond.TabIndex = 2;
            radioPoundFeetSecond.Text = "Pound Feet/Second";
            radioPoundFeetSecond.UseVisualStyleBackColor = true;
            radioPoundFeetSecond.CheckedChanged += radioPoundFeetSecond_CheckedChanged;
            // 
            // radioPoundForceSecond
            // 
            radioPoundForceSecond.AutoSize = true;
            radioPoundForceSecond.Location = new Point(187, 61);
            radioPoundForceSecond.Name = "radioPoundForceSecond";
            radioPoundForceSecond.Size = new Size(136, 19);
            radioPoundForceSecond.TabIndex = 3;
            radioPoundForceSecond.Text = "Pound Force/Second";
            radioPoundForceSecond.UseVisualStyleBackColor = true;
            radioPoundForceSecond.CheckedChanged += radioPoundForceSecond_CheckedChanged;
            // 
            // radioKilogramMeterSecond
            // 
            radioKilogramMeterSecond.AutoSize = true;
            radioKilogramMeterSecond.Location = new Point(12, 86);
            radioKilogramMeterSecond.Name = "radioKilogramMeterSecond";
            radioKilogramMeterSecond.Size = new Size(156, 19);
            radioKilogramMeterSecond.TabIndex = 4;
            radioKilogramMeterSecond.Text = "Kilogram Meters/Second";
            radioKilogramMeterSecond.UseVisualStyleBackColor = true;
            radioKilogramMeterSecond.CheckedChanged += radioKilogramMeterSecond_CheckedChanged;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new Point(12, 118);
            label2.Name = "label2";
            label2.Size = new Size(49, 15);
            label2.TabIndex = 5;
            label2.Text = "Impulse";
            // 
            // txtImpulse
            // 
            txtImpulse.Location = new Point(80, 111);
            txtImpulse.Name = "txtImpulse";
            txtImpulse.Size = new Size(101, 23);
            txtImpulse.TabIndex = 6;
            // 
            // lblImpulseUnits
            // 
            lblImpulseUnits.AutoSize = true;
            lblImpulseUnits.Location = new Point(187, 115);
            lblImpulseUnits.Name = "lblImpulseUnits";
            lblImpulseUnits.Size = new Size(27, 15);
            lblImpulseUnits.TabIndex = 7;
            lblImpulseUnits.Text = "N.s.";
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Location = new Point(187, 147);
            label4.Name = "label4";
            label4.Size = new Size(51, 15);
            label4.TabIndex = 10;
            label4.Text = "Seconds";
            // 
            // txtBurnTime
            // 
            txtBurnTime.Location = new Point(80, 140);
            txtBurnTime.Name = "txtBurnTime";
            txtBurnTime.Size = new Size(101, 23);
            txtBurnTime.TabIndex = 9;
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Location = new Point(12, 143);
            label5.Name = "label5";
            label5.Size = new Size(59, 15);
            label5.TabIndex = 8;
            label5.Text = "Burn time";
            // 
            // btnApply
            // 
            btnApply.Location = new Point(12, 173);
            btnApply.Name = "btnApply";
            btnApply.Size = new Size(114, 37);
            btnApply.TabIndex = 11;
            btnApply.Text = "Apply";
            btnApply.UseVisualStyleBackColor = true;
            btnApply.Click += btnApply_Click;
            // 
            // btnCancel
            // 
            btnCancel.Location = new Point(209, 173);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new Size(114, 37);
            btnCancel.TabIndex = 12;
            btnCancel.Text = "Cancel";
            btnCancel.UseVisualStyleBackColor = true;
            btnCancel.Click += btnCancel_Click;
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.Location = new Point(116, 43);
            label6.Name = "label6";
            label6.Size = new Size(97, 15);
            label6.TabIndex = 13;
            label6.Text = "Set impulse units";
            // 
            // frmSimulatorEditImpulse
            // 
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(328, 219);
            ControlBox = false;
            Controls.Add(label6);
            Controls.Add(btnCancel);
            Controls.Add(btnApply);
            Controls.Add(label4);
            Controls.Add(txtBurnTime);
            Controls.Add(label5);
            Controls.Add(lblImpulseUnits);
            Controls.Add(txtImpulse);
            Controls.Add(label2);
            Controls.Add(radioKilogramMeterSecond);
            Controls.Add(radioPoundForceSecond);
            Controls.Add(radioPoundFeetSecond);
            Controls.Add(radioNewtonSecond);
            Controls.Add(label1);
            Name = "frmSimulatorEditImpulse";
            Text = "Edit Impulse";
            Load += frmSimulatorEditImpulse_Load;
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private Label label1;
        private RadioButton radioNewtonSecond;
        private RadioButton radioPoundFeetSecond;
        private RadioButton radioPoundForceSecond;
        private RadioButton radioKilogramMeterSecond;
        private Label label2;
        private TextBox txtImpulse;
        private Label lblImpulseUnits;
        private Label label4;
        private TextBox txtBurnTime;
        private Label label5;
        private Button btnApply;
        private Button btnCancel;
        private Label label6;
    }
}
