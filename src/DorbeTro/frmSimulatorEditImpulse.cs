/*
 * A dialog edits a simulator's impulse, unit code and burn time, and returns them through public
 * fields that the caller reads after the form closes. The constructor turns the incoming code into
 * a checked radio button and a unit label. Each radio handler rewrites the code and label when it
 * fires. Apply parses both text boxes before storing them, and Cancel restores the opening code.
 * The codes are 1 N.s, 2 Kg.m/s, 3 Lbf.s and 4 Lb.ft/s.
 */
namespace DorbeTro
{
    public partial class frmSimulatorEditImpulse : Form
    {
        public frmSimulatorEditImpulse(int simulatorImpulseUnits, double simulatorImpulse, double simulatorBurnTime)
        {
            InitializeComponent();
            impulse = simulatorImpulse;
            burnTime = simulatorBurnTime;
            // Any code other than 2, 3 or 4, such as 0 or 7, falls to the default and becomes 1.
            // Setting Checked raises CheckedChanged handlers, so the label and code assignments
            // after it fix the result whatever those handlers wrote.
            switch (simulatorImpulseUnits)
            {
                case 2:
                    this.radioKilogramMeterSecond.Checked = true;
                    lblImpulseUnits.Text = "Kg.m/s";
                    impulseUnits = 2;
                    break;
                case 3:
                    this.radioPoundForceSecond.Checked = true;
                    lblImpulseUnits.Text = "Lbf.s";
                    impulseUnits = 3;
                    break;
                case 4:
                    this.radioPoundFeetSecond.Checked = true;
                    lblImpulseUnits.Text = "Lb.ft/s";
                    impulseUnits = 4;
                    break;
                default:
                    this.radioNewtonSecond.Checked = true;
                    lblImpulseUnits.Text = "N.s";
                    impulseUnits = 1;
                    break;
            }
            // ToString uses the current culture, the same culture double.TryParse reads with in
            // Apply.
            txtImpulse.Text = impulse.ToString();
            txtBurnTime.Text = burnTime.ToString();
            // Kept for Cancel, since the radio buttons set impulseUnits as soon as one is picked.
            impulseUnitsOnOpen = impulseUnits;

        }

        /// <summary>
        /// The caller reads these once the dialog closes; impulseUnits holds the 1–4 code of the
        /// checked radio button.
        /// </summary>
        public int impulseUnits;
        public double impulse;
        public double burnTime;
        private int impulseUnitsOnOpen;
        private void btnCancel_Click(object sender, EventArgs e)
        {
            impulseUnits = impulseUnitsOnOpen;
            this.Close();
        }

        /// <summary>
        /// These four handlers must use the same code and label pairs as the constructor switch, or
        /// reopening the dialog would show a different unit.
        /// </summary>
        private void radioNewtonSecond_CheckedChanged(object sender, EventArgs e)
        {
            lblImpulseUnits.Text = "N.s";
            impulseUnits = 1;
        }

        private void radioKilogramMeterSecond_CheckedChanged(object sender, EventArgs e)
        {
            lblImpulseUnits.Text = "Kg.m/s";
            impulseUnits = 2;
        }

        private void radioPoundForceSecond_CheckedChanged(object sender, EventArgs e)
        {
            lblImpulseUnits.Text = "Lbf.s";
            impulseUnits = 3;
        }

        private void radioPoundFeetSecond_CheckedChanged(object sender, EventArgs e)
        {
            lblImpulseUnits.Text = "Lb.ft/s";
            impulseUnits = 4;
        }

        /// <summary>
        /// A failed parse, such as "12x", shows an error and returns with the dialog still open so
        /// the value can be corrected.
        /// </summary>
        private void btnApply_Click(object sender, EventArgs e)
        {
            if (!double.TryParse(txtImpulse.Text, out double newImpulse))
            {
                MessageBox.Show("Please enter a valid value for impulse.", "Invalid impulse", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (!double.TryParse(txtBurnTime.Text, out double newBurnTime))
            {
                MessageBox.Show("Please enter a valid value for burn time.", "Invalid burn time", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Stored only once both fields parse. Cancel or a failed parse leaves the constructor
            // values in impulse and burnTime, and Cancel also the units the dialog opened with.
            impulse = newImpulse;
            burnTime = newBurnTime;
            this.Close();

        }

        private void frmSimulatorEditImpulse_Load(object sender, EventArgs e)
        {

        }
    }
}
