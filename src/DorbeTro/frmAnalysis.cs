using ScottPlot;
using ScottPlot.Plottables;
using ScottPlot.WinForms;
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DorbeTro
{
    public partial class frmAnalysis : Form
    {
        private Scatter MyScatter;
        private Crosshair MyCrosshair;
        private MouseEventHandler crossHairMouseMove;

        private double specificImpulse = 80;
        private bool useMetric = true;

        private string csvFilepath;
        private bool SimulatorMode = false;
        private string runName;
        private int resolution;
        private long tareStart;
        private long tareFinish;
        private double[] forceInGrams;
        private double[] forceInPounds;
        private double[] time;
        private double[] impulseTime;
        private int peakForceInGramsIndex;
        private double peakForceInGramsValue;
        private double fuelLoss;
        private int impulseStartIndex;
        private int impulseEndIndex;
        private double impulseDurationInSeconds;
        private double[] impulseMass;
        private double[] impulseMassInPounds;
        private double[] speeds;
        private double[] height;

        private double maxRunTime;
        private bool zoomToImpulse = false;
        private double sampleRate;
        private readonly double AirDensity = 1.3;
        private double Gravity;
        private double simulatorImpulse;

        /// <summary>
        /// filepath is read only outside simulator mode.
        /// </summary>
        public frmAnalysis(bool simulatorMode, string filepath = "" )
        {
            InitializeComponent();
            SimulatorMode = simulatorMode;
            csvFilepath = filepath;
        }

        private double GramsToPounds(double grams)
        {
            return grams * 0.00220462;
        }

        private double GramsForceToNewtonsForce(double gramsForce)
        {
            return gramsForce * 0.00980665;
        }

        /** Calculates fuel mass in grams or ounces, depending on the flag below **/
        public double CalculateConsumedMass(double impulse) {
            double impulseN; // in newton seconds 
            if (useMetric) {
                impulseN = impulse;
            }
            else{
                impulseN = impulse * 4.44822;// convert impulse to N*s from lb.f s
            }
            // Mass = impulse / (Isp × g). For example, 100 N·s at Isp 80 and g 9.80665 is about
            // 0.1275 kg, or 127.5 g. Gravity is only set in frmAnalysis_Load; before that it is 0
            // and the result is infinite.
            double exhaustVelocity = specificImpulse * Gravity;
            double consumedKilograms = impulseN / exhaustVelocity;
            if (useMetric)
            {
                return consumedKilograms * 1000; // convert to grams
            }
            else {
                // grams to oz = 1 gram = 0.03527396 oz
                return consumedKilograms * 1000 * 0.03527396; // convert to ounces
            }
        }



        /* Calculate the impulse from the force and the time */
        private double CalculateImpulse(double[] time, double[] force)
        {
            // This modified function calculates the impulse from the force and the time 
            // using the trapezoidal rule to approximate the area under the curve
            // The impulse is approximated by the sum of the areas of the trapezoids formed by 
            // the adjacent points on the force-time curve

            double impulse = 0;
            // Time and force must have equal length, and fewer than two points give 0. For
            // example, 100 g and 200 g one 0.0125 s step apart add 1.875 g·s.
            for (int i = 1; i < time.Length; i++)
            {
                double deltaTime = time[i] - time[i - 1];
                double averageForce = (force[i] + force[i - 1]) / 2;
                impulse += averageForce * deltaTime;
            }
            return impulse;
        }

        private void SetImpulseStartEndIndex()
        {

            // The impulse is taken to start once the force rises above tareStart
            // by a fortieth of the peak above tareStart
            double impulseStartThreshold = ((peakForceInGramsValue - tareStart) / 40) + tareStart;


            // Lets go through the data to find the start of the impulse with that threshold
            int i = 0;
            // With a 2500 g peak and a 500 g tareStart the threshold is 550 g, and the first
            // sample at or above it starts the window. If no sample reaches it, the index ends at
            // the array length.
            for (; i < forceInGrams.Length; i++)
            {
                if (forceInGrams[i] >= impulseStartThreshold) { break; }
            }
            impulseStartIndex = i;

            // Walk back from the end to find the last non-zero sample before the
            // trailing zeros, which marks where the impulse has finished
            int lastIndex = forceInGrams.Length - 1;
            i = lastIndex;
            // Scanning back, this stops at the last place where a zero follows a non-zero sample.
            // The loop never tests index 0, so ending at 0 means no such place was found.
            for (; i > 0; i--)
            {
                if (forceInGrams[i] == 0 && forceInGrams[i - 1] != 0)
                {
                    impulseEndIndex = i - 1;
                    break;
                }
            }
            // No drop to zero was found, so the window runs to the last sample.
            if (i == 0)
            {
                impulseEndIndex = lastIndex;
            }
            // A drop to zero before the start threshold also falls back to the last sample.
            if (impulseEndIndex < impulseStartIndex)
            {
                impulseEndIndex = lastIndex;
            }

            int impulseDurationIndexes = impulseEndIndex - impulseStartIndex;

            // For example, 240 samples at 80 per second is a 3 s burn.
            impulseDurationInSeconds = (double)impulseDurationIndexes / resolution;

            // Finally, create some arrays for the impulse window
            // Skip ahead the number of bytes equal to the start index, then grab the bytes equal to the interval.
            impulseMass = forceInGrams.Skip(impulseStartIndex).Take(impulseEndIndex - impulseStartIndex).ToArray();
            impulseMassInPounds = forceInPounds.Skip(impulseStartIndex).Take(impulseEndIndex - impulseStartIndex).ToArray();
            impulseTime = time.Skip(impulseStartIndex).Take(impulseEndIndex - impulseStartIndex).ToArray();
        }

        private void CorrectMassForFuelLoss()
        {
            // The tare offset drops by this much per sample, so it falls by about fuelLoss across
            // the window; 60 g over 120 samples is 0.5 g per sample. With an empty window the
            // divisor is zero, and double division gives infinity or NaN rather than throwing.
            double lossPerSample = fuelLoss / (impulseEndIndex - impulseStartIndex);

            // Correct the data
            double massLoss = tareStart;

            // Before impulse starts
            for (int i = 0; i < impulseStartIndex; i++)
            {
                forceInGrams[i] = forceInGrams[i] - massLoss;
                // Clamped so that removing the tare never leaves negative thrust.
                if (forceInGrams[i] < 0) { forceInGrams[i] = 0; }
            }

            // Now correct over the impulse duration
            for (int i = impulseStartIndex; i <= impulseEndIndex; i++)
            {
                forceInGrams[i] = forceInGrams[i] - massLoss;
                if (forceInGrams[i] < 0) { forceInGrams[i] = 0; }

                // Set the correction for the next value
                massLoss = massLoss - lossPerSample;
            }

            // Impulse has ended
            for (int i = impulseEndIndex + 1; i < forceInGrams.Length; i++)
            {
                forceInGrams[i] -= massLoss;
                if (forceInGrams[i] < 0) { forceInGrams[i] = 0; }
            }
        }

        private void CalculateFuelLoss()
        {
            // A run that ends heavier than it started counts as no fuel burned. 500 g to 440 g is
            // 60 g, and 500 g to 520 g is 0.
            fuelLoss = tareStart - tareFinish;
            if (fuelLoss <= 0) { fuelLoss = 0; }
        }

        private void CalculateMaxForce()
        {
            peakForceInGramsIndex = 0;
            peakForceInGramsValue = forceInGrams[0];
            // Calculate the maximum force and its index
            for (int i = 1; i < forceInGrams.Length; i++)
            {
                // The strict comparison keeps the first sample when the peak value repeats.
                if (forceInGrams[i] > peakForceInGramsValue)
                {
                    peakForceInGramsValue = forceInGrams[i];
                    peakForceInGramsIndex = i;
                }
            }
        }
        
        public void loadDataFromCsv()
        {            
            // Simulator data comes from refreshSim instead.
            if (SimulatorMode) { return; }

            // Line one holds the name, resolution, an ignored field and the two tares, and line
            // two holds the samples in grams; further lines are ignored. A non-numeric field
            // throws FormatException.
            var content = System.IO.File.ReadAllLines(csvFilepath);
            // First Line
            var values = content[0].Split(',');
            runName = values[0];
            resolution = int.Parse(values[1]);
            int dummy = int.Parse(values[2]); // Ignore the dummy
            tareStart = long.Parse(values[3]);
            tareFinish = long.Parse(values[4]);

            // Any resolution other than 40 gets the 11 s window; both choices make 880 samples.
            if (resolution == 40) { maxRunTime = 22; } else { maxRunTime = 11; }

            forceInGrams = content[1].Split(',').Select(double.Parse).ToArray();
            // The peak comes from the raw samples, before tare correction, which is the scale
            // SetImpulseStartEndIndex compares against.
            CalculateMaxForce();

            forceInPounds = forceInGrams.Select(GramsToPounds).ToArray();

            time = Enumerable.Range(0, forceInGrams.Length).Select(i => (double)i / resolution).ToArray();

            InitializeTareVariables(); 

            // The order matters. The tares must be final before the fuel loss is taken. The window
            // search compares raw samples with the raw peak and tareStart. The correction then
            // needs the window indices.
            CalculateFuelLoss();
            SetImpulseStartEndIndex();
            CorrectMassForFuelLoss();
            // The pounds and the window copies are taken again from the corrected samples, so the
            // stats and the imperial chart leave out the motor's weight as the metric chart does.
            forceInPounds = forceInGrams.Select(GramsToPounds).ToArray();
            impulseMass = forceInGrams.Skip(impulseStartIndex).Take(impulseEndIndex - impulseStartIndex).ToArray();
            impulseMassInPounds = forceInPounds.Skip(impulseStartIndex).Take(impulseEndIndex - impulseStartIndex).ToArray();

            // This reduces to 1 / resolution, the seconds between samples; that is 0.0125 s at 80
            // per second.
            sampleRate = maxRunTime / (maxRunTime * resolution);
        }

        public void InitializeTareVariables()
        {
            // Some rigs log tareStart and tareFinish as zero when there is no
            // lead in or out period, so the masses are calculated from the samples.
            double lead_in_avg = 0;
            double lead_out_avg = 0;

            // Averages samples 10–19 for the lead-in and 870–879 for the lead-out, so the log
            // needs at least 880 samples or this throws IndexOutOfRangeException.
            for (int i = 10; i < 20; i++)
            {
                lead_in_avg += forceInGrams[i];
                lead_out_avg += forceInGrams[i + 860];
            }

            lead_in_avg = lead_in_avg / 10;
            lead_out_avg = lead_out_avg / 10;
            
            // Directly compare the lead in and out masses. Normally,
            // tareStart ought to be greater than tareFinish.
            // The tares are also reset if either logged value is far from
            // the calculated average.
            if (lead_out_avg > lead_in_avg ||
                Math.Abs(lead_in_avg - tareStart) > 100 ||
                Math.Abs(lead_out_avg - tareFinish) > 100)
            {
                // The long cast drops the fraction, so an average of 512.7 g becomes 512.
                tareStart = (long)lead_in_avg;
                tareFinish = (long)lead_out_avg;
            }
        }

        private static double ConvertGramsToOunces(double grams)
        {
            return grams * 0.0352739619;
        }

        private static double ConvertOuncesToGrams(double ounces)
        {
            return ounces * 28.349523125;
        }


        private void UpdateStats()
        {            

            double maxThrust;
            double avgThrust;
            double impulse;
            double impulseInMomentumUnits;
            double consumedMass ;

            if (useMetric)
            {
                // Max and Average throw InvalidOperationException when the impulse window is
                // empty. Window values are grams-force, so dividing by 1000 gives kilograms-force.
                maxThrust = impulseMass.Max() / 1000;
                avgThrust = impulseMass.Average() / 1000;
                double impulseInGrams = CalculateImpulse(impulseTime, impulseMass); // in "grams of f seconds"
                // Grams-force-seconds to newton-seconds.
                impulse = GramsForceToNewtonsForce(impulseInGrams);
                // Kilogram-meters per second equal newton-seconds.
                impulseInMomentumUnits = impulse;
                consumedMass = CalculateConsumedMass(impulse); 

            }
            else
            {
                maxThrust = forceInPounds.Max();
                avgThrust = impulseMassInPounds.Average();
                // Grams-force-seconds to pounds-force-seconds, the unit CalculateConsumedMass
                // expects when useMetric is false.
                impulse = GramsToPounds(CalculateImpulse(impulseTime, impulseMass));
                // Grams-force-seconds to pound-feet per second; 14.098 is grams-force-seconds per
                // lb·ft/s.
                impulseInMomentumUnits = CalculateImpulse(impulseTime, impulseMass) / 14.098;
                consumedMass = CalculateConsumedMass(impulse);
            }


            
            lblRow2.Text = $"Peak Thrust {Math.Round(maxThrust, 2)} {(useMetric ? "kg/f" : "lb/f")}, Average Thrust {Math.Round(avgThrust, 2)} {(useMetric ? "kg/f" : "lb/f")} | Burn time {Math.Round(impulseDurationInSeconds, 2)} seconds";
            lblRow3.Text = $"Impulse {Math.Round(impulse, 2)} {(useMetric ? "Newton Seconds" : "lb/f s")} ({Math.Round(impulseInMomentumUnits, 2)} {(useMetric ? "kg m/s" : "lb/f ft/s")}) | Fuel consumed {Math.Round(consumedMass, 2)} {(useMetric ? "grams" : "ounces")}";
        }

        private void renderForceChart()
        {

            int impulseWindowStart;
            // Ten samples of lead-in before the window, clamped at the first sample.
            if (impulseStartIndex > 10) { impulseWindowStart = impulseStartIndex - 10; } else { impulseWindowStart = 0; }

            scottPlotChart.Reset();
            scottPlotChart.Plot.XLabel("Time (Seconds)");


            // Add in an extra 10 points to show the data after the run
            int impulseWindowEnd = impulseEndIndex + 10;
            // Clamped so the zoomed limits never index past the last sample.
            if (impulseWindowEnd >= time.Length) { impulseWindowEnd = time.Length - 1; }

            if (useMetric)
            {
                MyScatter = scottPlotChart.Plot.Add.Scatter(time, forceInGrams);

                // Handle the zoomed in case
                if (zoomToImpulse)
                {
                    // Five percent headroom above the peak, so a 2000 g peak gives a 2100 g top.
                    scottPlotChart.Plot.Axes.SetLimits(time[impulseWindowStart], time[impulseWindowEnd], 0, peakForceInGramsValue + (peakForceInGramsValue * 0.05));
                }
                else
                {
                    scottPlotChart.Plot.Axes.SetLimits(0, maxRunTime, time.Min(), peakForceInGramsValue + (peakForceInGramsValue * 0.05));
                }
                scottPlotChart.Plot.YLabel("Thrust (Grams)");
            }
            else
            {
                MyScatter = scottPlotChart.Plot.Add.Scatter(time, forceInPounds);

                // Handle the zoomed in case
                if (zoomToImpulse)
                {
                    scottPlotChart.Plot.Axes.SetLimits(time[impulseWindowStart], time[impulseWindowEnd], 0, forceInPounds.Max() + (forceInPounds.Max() * 0.05));
                }
                else
                {
                    scottPlotChart.Plot.Axes.SetLimits(0, maxRunTime, time.Min(), forceInPounds.Max() + (forceInPounds.Max() * 0.05));
                }
                scottPlotChart.Plot.YLabel("Thrust (Pounds)");
            }
            scottPlotChart.Refresh();
            AddCrossHair(1);

        }

        private void renderHeightChart()
        {
            scottPlotChart.Reset();
            scottPlotChart.Plot.XLabel("Time (Seconds)");

            if (useMetric)
            {
                scottPlotChart.Plot.YLabel("Height (Meters)");
            }
            else
            {
                scottPlotChart.Plot.YLabel("Height (Feet)");
            }            
            MyScatter = scottPlotChart.Plot.Add.Scatter(time, height);
            scottPlotChart.Plot.Axes.AutoScale();
            scottPlotChart.Refresh();
            AddCrossHair(2);

        }

        private void renderSpeedChart()
        {
            scottPlotChart.Reset();
            scottPlotChart.Plot.XLabel("Time (Seconds)");

            if (useMetric)
            {
                scottPlotChart.Plot.YLabel("Speed (Meters per second)");
            }
            else
            {
                scottPlotChart.Plot.YLabel("Speed (Feet per second)");
            }            
            MyScatter = scottPlotChart.Plot.Add.Scatter(time, speeds);
            scottPlotChart.Plot.Axes.AutoScale();
            scottPlotChart.Refresh();
            AddCrossHair(3);
        }

        private void frmAnalysis_Load(object sender, EventArgs e)
        {

            // Parsed before anything else, since UpdateStats divides by Gravity through
            // CalculateConsumedMass.
            Gravity = double.Parse(txtGravity.Text);

            lblGrossTotalWeightUnits.Text = "Gram(s)";
            lblHeaderDiameterUnits.Text = "mm";

            if (SimulatorMode)
            {
                btnChangeImpulse.Show();
                btnChangeProfile.Show();
                // runName is only set by loadDataFromCsv, which this path skips, and a null string
                // concatenates as empty.
                lblRunNumber.Text = "Simulator Mode" + runName;
                lblRow2.Text = "Peak thrust 0 kg, Average thrust 0 kg, Burn Time 0 seconds";
                lblRow3.Text = "Impulse 0 N.s (0 kg.m/s)";
                btnShowImpulse.Hide();
                scottPlotChart.Reset();
                scottPlotChart.Plot.XLabel("Time (Seconds)");
                scottPlotChart.Plot.YLabel("Thrust (Grams)");
                scottPlotChart.Plot.Axes.SetLimits(0, simulatorBurnTime, 0, simulatorImpulse);
                refreshSim();

            }
            else
            {
                // At startup we only look at impulse graph..
                btnChangeImpulse.Hide();
                btnChangeProfile.Hide();
                loadDataFromCsv();
                lblRunNumber.Text = "Run #" + runName;
                UpdateStats();
                renderForceChart();
            }            
        }

        private void AddCrossHair(int graphType = 1)
        {
            MyCrosshair = scottPlotChart.Plot.Add.Crosshair(0, 0);
            MyCrosshair.IsVisible = false;
            MyCrosshair.MarkerShape = ScottPlot.MarkerShape.OpenCircle;
            MyCrosshair.MarkerSize = 15;
            // The handler reads MyScatter and MyCrosshair when the mouse moves, so it acts on
            // whatever was assigned last. The previous render's handler is removed first, so only
            // one handler, with this graph type, is attached.
            scottPlotChart.MouseMove -= crossHairMouseMove;
            crossHairMouseMove = (s, e) => {
                ScottPlot.Pixel mousePixel = new(e.X, e.Y);
                ScottPlot.Coordinates mouseCoordinates = scottPlotChart.Plot.GetCoordinates(mousePixel);
                // Searches within 15 pixels of the cursor using the last rendered layout; with
                // nothing in range, IsReal is false.
                ScottPlot.DataPoint nearest = MyScatter.Data.GetNearest(mouseCoordinates, scottPlotChart.Plot.LastRender, 15);

                // This only happens on valid points
                if (nearest.IsReal)
                {
                    MyCrosshair.IsVisible = true;
                    MyCrosshair.Position = nearest.Coordinates;
                    scottPlotChart.Refresh();

                    switch (graphType) { 
                        case 1:
                            lblChartInfo.Text = $"Selected Time (Seconds)={nearest.X:0.##}, Thrust ({(useMetric ? "Grams" : "Pounds")})={nearest.Y:0.##}";
                            break;
                        case 2:
                            lblChartInfo.Text = $"Selected Time (Seconds)={nearest.X:0.##}, Height ({(useMetric ? "Meters" : "Feet")})={nearest.Y:0.##}";
                            break;
                        case 3:
                            lblChartInfo.Text = $"Selected Time (Seconds)={nearest.X:0.##}, Speed ({(useMetric ? "Meters per second" : "Feet per second")})={nearest.Y:0.##}";
                            break;
                    }                    
                    
                }

                // This only happens when the crossHair was visible and we move off a point
                if (!nearest.IsReal && MyCrosshair.IsVisible)
                {
                    // Hides only when it was showing, so moving over empty space does not redraw
                    // on every move.
                    MyCrosshair.IsVisible = false;
                    scottPlotChart.Refresh();
                    lblChartInfo.Text = "No point selected";
                }
            };
            scottPlotChart.MouseMove += crossHairMouseMove;
        }

        private void btnShowImpulse_Click(object sender, EventArgs e)
        {
            // The button caption holds the zoom state, so this string must match the designer text
            // exactly.
            if (btnShowImpulse.Text == "Zoom to impulse")
            {
                zoomToImpulse = true;
                btnShowImpulse.Text = "Zoom out";
            }
            else
            {
                zoomToImpulse = false;
                btnShowImpulse.Text = "Zoom to impulse";
            }
            renderForceChart();
        }

        private void btnToggleUnits_Click(object sender, EventArgs e)
        {
            // The caption holds the unit state, so this string must match the designer text
            // exactly.
            if (btnToggleUnits.Text == "Use Imperial Units")
            {
                btnToggleUnits.Text = "Use Metric Units";
                lblGrossTotalWeightUnits.Text = "Ounce(s)";
                lblHeaderDiameterUnits.Text = "inch(es)";
                // Text that does not parse becomes 0 before converting; 100 g becomes about 3.53
                // oz.
                txtTotalGrossWeight.Text = ConvertGramsToOunces(double.TryParse(txtTotalGrossWeight.Text, out double val) ? val : 0).ToString();
                txtHeaderDiameter.Text = ConvertMmToInches(double.TryParse(txtHeaderDiameter.Text, out double val2) ? val2 : 0).ToString();
                useMetric = false;
            }
            else
            {
                btnToggleUnits.Text = "Use Imperial Units";
                lblGrossTotalWeightUnits.Text = "Gram(s)";
                lblHeaderDiameterUnits.Text = "mm";
                txtTotalGrossWeight.Text = ConvertOuncesToGrams(double.TryParse(txtTotalGrossWeight.Text, out double val) ? val : 0).ToString();
                txtHeaderDiameter.Text = ConvertInchesToMm(double.TryParse(txtHeaderDiameter.Text, out double val2) ? val2 : 0).ToString();
                useMetric = true;
            }
            // Re-rendered after the flag flips so stats and charts use the new units.
            RerenderChart();
        }

        private void btnPrint_Click(object sender, System.EventArgs e)
        {
            // Take a screenshot of *this* form (the entire form, not just chart)
            using Bitmap screenshot = new(this.Width, this.Height);
            // Captures the whole form at its outer size, not only the chart, and prints it
            // unscaled from the page corner in landscape.
            this.DrawToBitmap(screenshot, new System.Drawing.Rectangle(0, 0, this.Width, this.Height));

            // Print the screenshot
            using System.Drawing.Printing.PrintDocument pd = new();

            pd.PrintPage += (s, ev) =>
            {
                ev.Graphics.DrawImage(screenshot, new Point(0, 0));
            };

            pd.DefaultPageSettings.Landscape = true;
            pd.Print();
        }

        private void headerType_CheckedChanged(object sender, EventArgs e)
        {
            // Runs for both radio buttons, once as one unchecks and once as the other checks. Both
            // runs read the ball button, so they agree. Any typed drag coefficient is overwritten.
            if (radioHeaderTypeBall.Checked)
            {
                txtDragCoefficient.Text = "0.75";
            }
            else // Cylinder
            {
                txtDragCoefficient.Text = "1.35";
            }
        }
        public void CalculateHeight()

        {
            int sampleCount = speeds.Length;
            height = new double[sampleCount];
            double cumulativeHeight = 0;
            for (int i = 0; i < sampleCount; i++)
            {
                // Each step adds speed times the sample spacing, in whatever unit speeds holds; 10
                // m/s over 0.0125 s adds 0.125 m.
                cumulativeHeight += speeds[i] * sampleRate;
                height[i] = cumulativeHeight;
            }
        }

        private void RerenderChart()
        {
            lblChartInfo.Text = "No point selected";

            if (btnGraphTypeForce.Checked)
            {
                btnShowImpulse.Enabled = true;
                UpdateStats();
                renderForceChart();
            }
            else if (btnGraphTypeHeight.Checked || btnGraphTypeSpeed.Checked)
            {                
                // Inputs are checked in order, and only the first failure is reported; the chart
                // is left as it was.
                if (!double.TryParse(txtTotalGrossWeight.Text, out double totalGrossWeight))
                {
                    System.Windows.Forms.MessageBox.Show("Please make sure the total gross weight is a number.", "Invalid gross weight", MessageBoxButtons.OK, MessageBoxIcon.Error);
                } 
                else if (!double.TryParse(txtHeaderDiameter.Text, out double headerDiameter))
                {
                    System.Windows.Forms.MessageBox.Show("Please make sure the total diameter of the header is a number.", "Invalid header diameter", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else if (!double.TryParse(txtDragCoefficient.Text, out double dragCoefficient))
                {
                    System.Windows.Forms.MessageBox.Show("Please make sure the drag coefficient is a number. Select a header type to calculate this automatically.", "Invalid drag coefficient", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {

                    btnShowImpulse.Enabled = false;
                    btnShowImpulse.Text = "Zoom to impulse";
                    if (btnGraphTypeSpeed.Checked)
                    {
                        // Stats are refreshed first so they follow the current unit flag.
                        UpdateStats();                        
                        CalculateSpeeds(dragCoefficient, headerDiameter, totalGrossWeight);
                        renderSpeedChart();
                    }
                    else if (btnGraphTypeHeight.Checked)
                    {
                        UpdateStats();
                        CalculateSpeeds(dragCoefficient, headerDiameter, totalGrossWeight);
                        // Height integrates speeds, so CalculateSpeeds must run first.
                        CalculateHeight();
                        renderHeightChart();
                    }
                }                
            }
        }

        private void btnReplot_Click(object sender, EventArgs e)
        {
            RerenderChart();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        public static double OuncesToPounds(double ounces)
        {
            return ounces / 16.0;
        }

        public static double ConvertMmToInches(double millimeters)
        {
            return millimeters * 0.03937007874;
        }
        public static double ConvertInchesToMm(double inches)
        {
            return inches * 25.4;
        }
        private double ConvertKgM3ToSlugsFt3(double densityKgM3)
        {
            return densityKgM3 * 0.00194032;
        }

        public void CalculateSpeeds(double DragCoefficient, double HeaderDiameter, double TotalGrossWeight)
        {                                                
            double totalWeightInKilograms;
            double headerDiameterInMeters;
            double cylinderFrontalSurfaceArea;
            double speedInMetersPerSecond = 0;
            

            if (useMetric)
            {
                totalWeightInKilograms = TotalGrossWeight / 1000;
                headerDiameterInMeters = HeaderDiameter / 1000;            
            }
            else
            {
                totalWeightInKilograms = TotalGrossWeight * 0.0283495;
                headerDiameterInMeters = HeaderDiameter * 0.0254;
            }

            // For example, a 50 mm header gives π × 0.025² ≈ 0.00196 m².
            cylinderFrontalSurfaceArea = Math.PI * Math.Pow(headerDiameterInMeters / 2, 2); // in square meters

            // Acceleration is a = (F - m * g - Drag) / m

            speeds = new double[forceInGrams.Length];
            // Grams-force become newtons through × 0.0098. Drag uses the speed from the previous
            // step, so the first step has no drag. The gross weight is the divisor, so a weight of
            // 0 gives infinite or NaN acceleration.
            for (int i = 0; i < forceInGrams.Length; i++)
            {
                // Calculate the drag force
                double DragForce = 0.5 * AirDensity * DragCoefficient * cylinderFrontalSurfaceArea * Math.Pow(speedInMetersPerSecond, 2);

                // Calculate the acceleration
                double Acceleration = ((forceInGrams[i] * 0.0098 - (totalWeightInKilograms * Gravity) - DragForce) / totalWeightInKilograms);

                // Calculate the delta time between the current sample and the previous sample
                // Both need to be in seconds
                double deltaTime;
                // time[0] is 0, so the first sample adds no speed.
                if (i == 0)
                {
                    deltaTime = time[i];
                }
                else
                {
                    deltaTime = time[i] - time[i - 1];
                }

                // Calculate the speed in meters per second
                speedInMetersPerSecond = speedInMetersPerSecond + (Acceleration * deltaTime);

                // The speed is floored at zero, as the rocket rests on the pad until the thrust
                // lifts its weight.
                if (speedInMetersPerSecond < 0)
                {
                    speedInMetersPerSecond = 0;
                    speeds[i] = 0;
                }
                else if (useMetric)
                {
                    speeds[i] = speedInMetersPerSecond;
                }
                else
                {
                    speeds[i] = speedInMetersPerSecond * 3.280839895;
                }                
            }

        }

        private void refreshSim()
        {

            // Burns over 10 s get the 22 s window at 40 samples per second, and shorter ones get
            // 11 s at 80.
            if (simulatorBurnTime > 10)
            {
                resolution = 40;
            }
            else
            {
                resolution = 80;
            }

            if (resolution == 40) { maxRunTime = 22; } else { maxRunTime = 11; }

            // Unit codes 3 and 4 switch the display to imperial; every other code is metric.
            switch (simulatorImpulseUnits)
            {
                case 3:
                case 4:
                    useMetric = false;
                    break;
                default:
                    useMetric = true;
                    break;

            }
            // The cast applies after the multiply, so fractional seconds are kept. For example,
            // 3.5 s at 80 samples per second gives 280 samples, and the window below is also 280
            // long (start 80, end 360).
            int simulatorSamples = (int)(simulatorBurnTime * resolution);
            forceInGrams = new double[880];
            forceInPounds = new double[880];

            time = Enumerable.Range(0, forceInGrams.Length).Select(i => (double)i / resolution).ToArray();


            // Calculuate start and end
            impulseStartIndex = 880 / (int)maxRunTime;
            // The window ends after one second plus the burn's samples. The copy loop stays inside
            // the 880-sample arrays only while that end is at most 880, which means burns of at
            // most 21 s at 40 samples per second.
            impulseEndIndex = impulseStartIndex + simulatorSamples;
            impulseDurationInSeconds = simulatorBurnTime;


            // Scale it
            impulseTime = time.Skip(impulseStartIndex).Take(impulseEndIndex - impulseStartIndex).ToArray();
            impulseMass = GenerateSimData(simulatorImpulse, simulatorBurnTime, simulatorSamples, simulatorHeightProfile);
            impulseMassInPounds = impulseMass.Select(GramsToPounds).ToArray();

            for (int counter = impulseStartIndex; counter < impulseEndIndex; counter++) {
                // The generated array holds exactly end - start values, so the offset index stays
                // in range.
                forceInGrams[counter] = impulseMass[counter - impulseStartIndex];
                forceInPounds[counter] = GramsToPounds(impulseMass[counter - impulseStartIndex]);
            }


            // This will zero it out
            tareStart = 0;
            tareFinish = 0;
            CalculateFuelLoss();
            CorrectMassForFuelLoss();
            sampleRate = maxRunTime / (maxRunTime * resolution);
            // The peak is found after the samples are placed, since CalculateMaxForce scans
            // forceInGrams.
            CalculateMaxForce();
            UpdateStats();
            renderForceChart();
        }

        // Define units
        private int simulatorImpulseUnits = 1;
        /// <summary>
        /// Starts above 10 s, so the first simulation uses 40 samples per second.
        /// </summary>
        private double simulatorBurnTime = 11;

        // The simulator height profile is measured by fraction of burn time
        private (double, double)[] simulatorHeightProfile =
        [
            (0, 0),
            (0.25, 0.5),
            (0.50, 0.75),
            (0.75, 1),
            (1, 0)
        ];

        /// <summary>
        /// Generates an array of thrust data representing the simulator's behavior over a specified burn
        /// time.
        /// </summary>
        /// <remarks>The generated data models thrust variation according to the provided height profile
        /// and unit settings. The method distributes the total impulse uniformly across the burn time, adjusting
        /// each sample based on the specified height factors.</remarks>
        /// <param name="impulse">The total impulse value to be distributed over the burn time.</param>
        /// <param name="burnTime">The duration of the burn phase, in seconds.</param>
        /// <param name="samples">The number of data points to generate for the simulation.</param>
        /// <param name="heightProfile">An array of tuples defining the shape of the simulated thrust
        /// profile. Each tuple represents a point in the profile, with the first item as the fraction of burn time and the second as the thrust factor.</param>
        /// <returns>An array of double representing the simulated thrust values at each sample point, scaled according to the
        /// selected units.</returns>
        public double[] GenerateSimData(double impulse, double burnTime, int samples, (double, double)[] heightProfile)
        {
            double[] thrust = new double[samples];
            // Average thrust per second of burn. For example, 100 N·s over 2 s is 50 N; at factor
            // 1 and the default unit it becomes 50 × 101.972 ≈ 5099 g.
            double forcePerSecond = impulse / burnTime;
            double period = burnTime / samples;

            for (int i = 0; i < samples; i++)
            {
                // This equals i / samples, so the ratio runs from 0 up to just under 1. With 240
                // samples, i = 60 gives 0.25, which is a factor of 0.5 on the default profile.
                double burnRatio = i * period / burnTime;
                double heightFactor = GetHeightFactor(burnRatio, heightProfile);
                double sample = forcePerSecond * heightFactor;

                // Results are in grams-force; 101.972 is grams-force per newton (a kilogram-meter
                // per second is a newton-second) and 453.592 is grams per pound.
                thrust[i] = simulatorImpulseUnits switch
                {
                    2 => sample * 101.972,
                    3 => sample * 453.592,
                    4 => sample * 14.098,
                    _ => sample * 101.972 // Newtons are the impulse default.
                };
            }

            return thrust;
        }

        /// <summary>
        /// Linear interpolation between profile points, which must be sorted by fraction. Past the
        /// last point the last factor is returned; before the first point the first segment
        /// extrapolates. With the default profile, 0.6 lies between (0.5, 0.75) and (0.75, 1) at
        /// fraction 0.4, which gives a factor of 0.85.
        /// </summary>
        private static double GetHeightFactor(double burnRatio, (double, double)[] heightProfile)
        {
            for (int i = 1; i < heightProfile.Length; i++)
            {
                if (burnRatio <= heightProfile[i].Item1)
                {
                    double t1 = heightProfile[i - 1].Item1;
                    double h1 = heightProfile[i - 1].Item2;
                    double t2 = heightProfile[i].Item1;
                    double h2 = heightProfile[i].Item2;

                    // Two points with the same fraction make this a division by zero, giving NaN
                    // or infinity.
                    double fraction = (burnRatio - t1) / (t2 - t1);
                    return h1 + fraction * (h2 - h1);
                }
            }
            // An empty profile throws InvalidOperationException here.
            return heightProfile.Last().Item2;
        }

        private void btnChangeImpulse_Click(object sender, EventArgs e)
        {
            using frmSimulatorEditImpulse formSimulatorEditImpulse = new(simulatorImpulseUnits, simulatorImpulse, simulatorBurnTime);
            formSimulatorEditImpulse.ShowDialog();
            simulatorImpulseUnits = formSimulatorEditImpulse.impulseUnits;
            simulatorImpulse = formSimulatorEditImpulse.impulse;
            simulatorBurnTime = formSimulatorEditImpulse.burnTime;
            refreshSim();
        }

        private void btnChangeProfile_Click(object sender, EventArgs e)
        {
            using frmSimulatorEditProfile formSimulatorEditProfile = new(simulatorHeightProfile);
            formSimulatorEditProfile.ShowDialog();
            simulatorHeightProfile = formSimulatorEditProfile.simulatorHeightProfile;
            refreshSim();
        }
    }
}
