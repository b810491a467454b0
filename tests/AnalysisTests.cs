/*
 * Tests the analysis window on saved runs with xUnit. Each test opens the window on a CSV that Ui
 * writes, then reads labels, text boxes, chart state and private fields through Ui. Most tests use
 * run 7. After tare, its thrust is 0 g for samples 0 to 79, 2000 g for samples 80 to 239 and 0 g
 * after that, at 80 samples a second. The last two tests write their own runs to check how the
 * tares and the impulse window are taken from the samples. MouseAt needs a render before it turns
 * chart coordinates into pixels.
 */
using System.Diagnostics;
using DorbeTro;
using ScottPlot;
using ScottPlot.WinForms;
using Xunit;

namespace Tests
{
    public class AnalysisTests
    {
        /// <summary>
        /// Passing false opens a saved run from the path. The simulator tests pass true and an
        /// empty path, and get Simulator Mode.
        /// </summary>
        static frmAnalysis Open(string path) => Ui.Show(new frmAnalysis(false, path));

        static void MouseAt(FormsPlot chart, double x, double y)
        {
            // Refresh paints the control, and the paint renders the Plot at the control's size.
            // GetPixel below then maps through the present layout and axis limits, not an earlier
            // one.
            chart.Refresh();
            Pixel pixel = chart.Plot.GetPixel(new Coordinates(x, y));
            Ui.Mouse(chart, "OnMouseMove", pixel.X, pixel.Y);
        }

        [Fact]
        public void SavedRunShowsItsStatsAndChart()
        {
            using var analysis = Open(Ui.WriteRun7());
            Assert.Equal("Run #7", Ui.Text(analysis, "lblRunNumber"));
            // A flat 2000 g burn makes the peak and the average both read 2 kg/f.
            Assert.Equal("Peak Thrust 2 kg/f, Average Thrust 2 kg/f | Burn time 1.99 seconds", Ui.Text(analysis, "lblRow2"));
            Assert.Equal("Impulse 38.74 Newton Seconds (38.74 kg m/s) | Fuel consumed 49.38 grams", Ui.Text(analysis, "lblRow3"));
            Assert.Equal("Thrust (Grams)", Ui.Chart(analysis).Plot.Axes.Left.Label.Text);
            // Point 120 lies inside the burn, samples 80 to 239, so it reads 2000 g.
            Assert.Equal(2000, Ui.Chart(analysis).Plot.GetPlottables<ScottPlot.Plottables.Scatter>().Single().Data.GetScatterPoints()[120].Y, 0);
        }

        [Fact]
        public void ZoomToImpulseAndOut()
        {
            using var analysis = Open(Ui.WriteRun7());
            Ui.Click(analysis, "btnShowImpulse");
            AxisLimits zoomed = Ui.Chart(analysis).Plot.Axes.GetLimits();
            // The zoom spans samples 70 to 249 at 80 per second, that is 0.875 s to 3.1125 s.
            Assert.Equal(70 / 80.0, zoomed.Left, 6);
            Assert.Equal(249 / 80.0, zoomed.Right, 6);
            Assert.Equal("Zoom out", Ui.Text(analysis, "btnShowImpulse"));
            Ui.Click(analysis, "btnShowImpulse");
            // Zooming out restores the full time axis: 880 samples at 80 a second make 11 s.
            Assert.Equal(11, Ui.Chart(analysis).Plot.Axes.GetLimits().Right, 6);
        }

        [Fact]
        public void UnitsConvertStatsChartAndBoxes()
        {
            using var analysis = Open(Ui.WriteRun7());
            // The boxes are filled in metric units: 1000 g and 25.4 mm.
            Ui.Type(analysis, "txtTotalGrossWeight", "1000");
            Ui.Type(analysis, "txtHeaderDiameter", "25.4");
            Ui.Click(analysis, "btnToggleUnits");
            // 2 kg times about 2.2046 lb per kg gives 4.41 lb. The burn time does not depend on
            // units.
            Assert.Equal("Peak Thrust 4.41 lb/f, Average Thrust 4.41 lb/f | Burn time 1.99 seconds", Ui.Text(analysis, "lblRow2"));
            // 38.74 N s divided by about 4.448 N per lbf gives 8.71 lbf s, and 8.71 times 32.174
            // gives about 280.2. 49.38 g divided by about 28.35 g per ounce gives 1.74 oz.
            Assert.Equal("Impulse 8.71 lb/f s (280.2 lb/f ft/s) | Fuel consumed 1.74 ounces", Ui.Text(analysis, "lblRow3"));
            Assert.Equal("Thrust (Pounds)", Ui.Chart(analysis).Plot.Axes.Left.Label.Text);
            // Point 40 falls in the lead-in, where the thrust is 0 in any unit.
            Assert.Equal(0, Ui.Chart(analysis).Plot.GetPlottables<ScottPlot.Plottables.Scatter>().Single().Data.GetScatterPoints()[40].Y);
            // 1000 g is about 35.274 oz, and 25.4 mm is exactly 1 inch.
            Assert.Equal(35.274, double.Parse(Ui.Text(analysis, "txtTotalGrossWeight")), 3);
            Assert.Equal(1, double.Parse(Ui.Text(analysis, "txtHeaderDiameter")), 6);
            Assert.Equal("inch(es)", Ui.Text(analysis, "lblHeaderDiameterUnits"));
            Ui.Click(analysis, "btnToggleUnits");
            Assert.StartsWith("Peak Thrust 2 kg/f", Ui.Text(analysis, "lblRow2"));
            // After converting there and back, 1000 must still match to three decimals.
            Assert.Equal(1000, double.Parse(Ui.Text(analysis, "txtTotalGrossWeight")), 3);
            Assert.Equal("Gram(s)", Ui.Text(analysis, "lblGrossTotalWeightUnits"));
        }

        [Fact]
        public void HeightAndSpeedReplot()
        {
            using var analysis = Open(Ui.WriteRun7());
            // Checking a header type fills in its drag coefficient: 1.35 for a cylinder and 0.75
            // for a ball.
            Ui.Get<RadioButton>(analysis, "radioHeaderTypeCylinder").Checked = true;
            Assert.Equal("1.35", Ui.Text(analysis, "txtDragCoefficient"));
            Ui.Get<RadioButton>(analysis, "radioHeaderTypeBall").Checked = true;
            Assert.Equal("0.75", Ui.Text(analysis, "txtDragCoefficient"));

            Ui.Type(analysis, "txtTotalGrossWeight", "500");
            Ui.Type(analysis, "txtHeaderDiameter", "30");
            Ui.Get<RadioButton>(analysis, "btnGraphTypeHeight").Checked = true;
            Ui.Click(analysis, "btnReplot");
            Assert.Equal("Height (Meters)", Ui.Chart(analysis).Plot.Axes.Left.Label.Text);
            // With a 500 g gross weight, 2000 g of thrust lifts the rocket, and the peak height
            // must lie between 10 and 1000 m.
            Assert.InRange(Ui.Get<double[]>(analysis, "height").Max(), 10, 1000);
            // The impulse zoom is disabled while the height graph is shown.
            Assert.False(Ui.Get<Button>(analysis, "btnShowImpulse").Enabled);

            Ui.Get<RadioButton>(analysis, "btnGraphTypeSpeed").Checked = true;
            Ui.Click(analysis, "btnReplot");
            Assert.Equal("Speed (Meters per second)", Ui.Chart(analysis).Plot.Axes.Left.Label.Text);
            // The rocket rests on the pad through the lead-in and leaves it with the first thrust.
            double[] speeds = Ui.Get<double[]>(analysis, "speeds");
            Assert.Equal(0, speeds[79]);
            Assert.True(speeds[80] > 0);

            // Text that is not a number in either box stops the replot with the message the
            // assertion names.
            Ui.Type(analysis, "txtTotalGrossWeight", "half a kilo");
            Assert.Equal("Invalid gross weight", Ui.Answer(() => Ui.Click(analysis, "btnReplot")));
            Ui.Type(analysis, "txtTotalGrossWeight", "500");
            Ui.Type(analysis, "txtHeaderDiameter", "wide");
            Assert.Equal("Invalid header diameter", Ui.Answer(() => Ui.Click(analysis, "btnReplot")));
        }

        [Fact]
        public void SpeedsStayAtZeroWhenTheThrustCannotLiftTheWeight()
        {
            using var analysis = Open(Ui.WriteRun7());
            // A 5000 g gross weight is more than the 2000 g of thrust, so no speed or height may
            // leave zero.
            Ui.Type(analysis, "txtTotalGrossWeight", "5000");
            Ui.Type(analysis, "txtHeaderDiameter", "30");
            Ui.Get<RadioButton>(analysis, "btnGraphTypeHeight").Checked = true;
            Ui.Click(analysis, "btnReplot");
            Assert.All(Ui.Get<double[]>(analysis, "speeds"), speed => Assert.Equal(0, speed));
            Assert.All(Ui.Get<double[]>(analysis, "height"), height => Assert.Equal(0, height));
        }

        [Fact]
        public void MouseOverTheChartShowsTheCrosshairAndReadout()
        {
            using var analysis = Open(Ui.WriteRun7());
            FormsPlot chart = Ui.Chart(analysis);
            // Each render attaches the crosshair anew, yet a move draws the chart once after the
            // draw that MouseAt makes for the layout.
            Ui.Click(analysis, "btnToggleUnits");
            Ui.Click(analysis, "btnToggleUnits");
            int paints = 0;
            chart.Paint += (s, e) => paints++;
            // At 1.5 s the burn holds 2000 g, so the point lies on the curve. At 6 s the thrust is
            // 0, far from 1000 g, so the readout clears and the crosshair is hidden.
            MouseAt(chart, 1.5, 2000);
            Assert.Equal(2, paints);
            Assert.StartsWith("Selected Time (Seconds)=1.5, Thrust (Grams)=2000", Ui.Text(analysis, "lblChartInfo"));
            Assert.True(Ui.Get<ScottPlot.Plottables.Crosshair>(analysis, "MyCrosshair").IsVisible);
            MouseAt(chart, 6, 1000);
            Assert.Equal("No point selected", Ui.Text(analysis, "lblChartInfo"));
            Assert.False(Ui.Get<ScottPlot.Plottables.Crosshair>(analysis, "MyCrosshair").IsVisible);
        }

        static int CompletedPrintJobs()
        {
            // lpstat from CUPS, called with -W completed -o, lists completed jobs one per line.
            // Blank lines are not counted.
            var lpstat = Process.Start(new ProcessStartInfo("lpstat", "-W completed -o") { RedirectStandardOutput = true, UseShellExecute = false });
            string jobs = lpstat.StandardOutput.ReadToEnd();
            lpstat.WaitForExit();
            return jobs.Split('\n').Count(line => line.Trim() != "");
        }

        [Fact]
        public void PrintGoesToTheDefaultPrinter()
        {
            using var analysis = Open(Ui.WriteRun7());
            int before = CompletedPrintJobs();
            Ui.Click(analysis, "btnPrint");
            // Polls up to 300 times, 100 ms apart (about 30 s), until the count of completed jobs
            // changes.
            for (int i = 0; i < 300 && CompletedPrintJobs() == before; i++) Thread.Sleep(100);
            // The click must add exactly one completed job.
            Assert.Equal(before + 1, CompletedPrintJobs());
        }

        [Fact]
        public void CloseClosesTheWindow()
        {
            var analysis = Open(Ui.WriteRun7());
            Ui.Click(analysis, "btnClose");
            // A closed form no longer appears in Application.OpenForms.
            Assert.DoesNotContain(analysis, Application.OpenForms.Cast<Form>());
        }

        [Fact]
        public void TareAndFuelLossAreTakenOffTheChart()
        {
            using var analysis = Open(Ui.WriteRun7());
            // forceInGrams holds the thrust after the tare and the fuel loss are taken off, so run
            // 7 reads a flat 0, then 2000, then 0.
            double[] force = Ui.Get<double[]>(analysis, "forceInGrams");
            Assert.All(force.Take(80), f => Assert.Equal(0, f));
            Assert.All(force.Skip(80).Take(160), f => Assert.Equal(2000, f, 0));
            Assert.All(force.Skip(240), f => Assert.Equal(0, f));

            // Logged tares far from the lead-in are replaced by the averages of the samples.
            using var unlogged = Open(Ui.WriteRun("RKT00009.csv", "9,80,0,0,0",
                Enumerable.Range(0, 880).Select(i => i < 80 ? 150 : i < 240 ? 2150 : 0)));
            // The header logs both tares as 0, far from the 150 g lead-in. tareStart takes the 150
            // g average of the 80 lead-in samples instead, so the lead-in reads 0.
            Assert.Equal(150L, Ui.Get<long>(unlogged, "tareStart"));
            Assert.All(Ui.Get<double[]>(unlogged, "forceInGrams").Take(80), f => Assert.Equal(0, f));
        }

        [Fact]
        public void ImpulseWindowStartsAtAFortiethOfThePeakAndEndsAtTheLastSample()
        {
            // 140 g lies under the start threshold of 100 + (2100 - 100) / 40 = 150 g, and the
            // thrust never drops to zero.
            using var analysis = Open(Ui.WriteRun("RKT00010.csv", "10,80,0,100,60",
                Enumerable.Range(0, 880).Select(i => i < 80 ? 100 : i == 80 ? 140 : 2100)));
            // Sample 80, at 140 g, is under the 150 g threshold, so the window starts at the first
            // 2100 g sample, index 81.
            Assert.Equal(81, Ui.Get<int>(analysis, "impulseStartIndex"));
            // 879 is the last of the 880 samples, since the thrust never falls to zero.
            Assert.Equal(879, Ui.Get<int>(analysis, "impulseEndIndex"));
        }
    }
}
