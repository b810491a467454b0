/*
 * Tests the analysis window in simulator mode, where the thrust is built from an impulse, a burn
 * time and a height profile instead of being read from a file. The impulse and profile dialogs
 * open from a click. The helpers fill them in Ui.Answer's handler and press their buttons through
 * BeginInvoke. The expected numbers use 101.972 g per newton and 453.592 g per pound-force, and a
 * one-second lead-in before the burn. Two tests call members directly: refreshSim through
 * reflection and GenerateSimData on a form that is never shown.
 */
using System.Reflection;
using DorbeTro;
using ScottPlot;
using ScottPlot.WinForms;
using Xunit;

namespace Tests
{
    public class SimulatorTests
    {
        /// <summary>
        /// BeginInvoke queues the click on the dialog's message loop instead of running it inside
        /// the handler.
        /// </summary>
        static void Press(Form dialog, string button) =>
            dialog.BeginInvoke(new Action(() => Ui.Get<IButtonControl>(dialog, button).PerformClick()));

        /// <summary>
        /// units names the radio button that picks the impulse units, and button is the one pressed
        /// at the end.
        /// </summary>
        static void ChangeImpulse(frmAnalysis simulator, string units, string impulse, string burnTime, string button) =>
            Ui.Answer(() => Ui.Click(simulator, "btnChangeImpulse"), handler: dialog =>
            {
                Ui.Get<RadioButton>(dialog, units).Checked = true;
                Ui.Type(dialog, "txtImpulse", impulse);
                Ui.Type(dialog, "txtBurnTime", burnTime);
                Press(dialog, button);
            });

        /// <summary>Drags the middle point of the profile down to 25 % in small steps, as a hand would.</summary>
        static void DragMiddlePoint(frmAnalysis simulator, string button) =>
            Ui.Answer(() => Ui.Click(simulator, "btnChangeProfile"), handler: dialog =>
            {
                FormsPlot chart = Ui.Chart(dialog);
                chart.Refresh();
                // The chart plots the profile in percent on both axes, while the profile itself is
                // stored in fractions. The middle point, at 50 % of the time, is moved from 75 %
                // to 25 %.
                Pixel from = chart.Plot.GetPixel(new Coordinates(50, 75)), to = chart.Plot.GetPixel(new Coordinates(50, 25));
                Ui.Mouse(chart, "OnMouseDown", from.X, from.Y);
                // Screen y grows as the value falls, so the pointer moves down 4 pixels at a time
                // until it reaches the target.
                for (float y = from.Y; y < to.Y; y += 4) Ui.Mouse(chart, "OnMouseMove", from.X, y);
                Ui.Mouse(chart, "OnMouseUp", from.X, to.Y);
                Press(dialog, button);
            });

        [Fact]
        public void ChangeImpulseAppliesOrCancels()
        {
            // An empty path with true opens the simulator, which reads no file.
            using var simulator = Ui.Show(new frmAnalysis(true, ""));
            ChangeImpulse(simulator, "radioNewtonSecond", "100", "2", "btnApply");
            // 100 N s over 2 s averages 50 N. The largest sample, 5098.6 g, equals 50 × 101.972
            // and is shown as 5.1 kg/f.
            Assert.Equal("Peak Thrust 5.1 kg/f, Average Thrust 2.87 kg/f | Burn time 2 seconds", Ui.Text(simulator, "lblRow2"));
            Assert.Equal(5098.6, Ui.Get<double[]>(simulator, "forceInGrams").Max(), 1);

            // Cancel must leave the label and the samples as the last Apply left them.
            ChangeImpulse(simulator, "radioKilogramMeterSecond", "500", "5", "btnCancel");
            Assert.Equal("Peak Thrust 5.1 kg/f, Average Thrust 2.87 kg/f | Burn time 2 seconds", Ui.Text(simulator, "lblRow2"));
            Assert.Equal(5098.6, Ui.Get<double[]>(simulator, "forceInGrams").Max(), 1);

            ChangeImpulse(simulator, "radioPoundForceSecond", "20", "2", "btnApply");
            // 20 lbf s over 2 s gives a 10 lb/f peak, by the same rule as the newton case.
            Assert.Equal("Peak Thrust 10 lb/f, Average Thrust 5.62 lb/f | Burn time 2 seconds", Ui.Text(simulator, "lblRow2"));
        }

        [Fact]
        public void ImpulseDialogRejectsTextThatIsNoNumber()
        {
            using var dialog = Ui.Show(new frmSimulatorEditImpulse(1, 100, 2));
            Ui.Type(dialog, "txtImpulse", "lots");
            // Each rejected value keeps the dialog open and leaves the impulse at 100 and the burn
            // time at 2, as passed to the constructor.
            Assert.Equal("Invalid impulse", Ui.Answer(() => Ui.Click(dialog, "btnApply")));
            Ui.Type(dialog, "txtImpulse", "120");
            Ui.Type(dialog, "txtBurnTime", "soon");
            Assert.Equal("Invalid burn time", Ui.Answer(() => Ui.Click(dialog, "btnApply")));
            Assert.True(dialog.Visible);
            Assert.Equal(100, dialog.impulse);
            Assert.Equal(2, dialog.burnTime);
        }

        [Fact]
        public void ChangeProfileAppliesTheDraggedShapeOrCancels()
        {
            using var simulator = Ui.Show(new frmAnalysis(true, ""));
            ChangeImpulse(simulator, "radioNewtonSecond", "100", "2", "btnApply");
            string before = Ui.Text(simulator, "lblRow2");

            DragMiddlePoint(simulator, "btnOK");
            var profile = Ui.Get<(double, double)[]>(simulator, "simulatorHeightProfile");
            // profile[2] is the middle of the five points. Its time stays at 0.5 and its value
            // lands near 0.25.
            Assert.Equal(0.5, profile[2].Item1, 1);
            Assert.InRange(profile[2].Item2, 0.2, 0.3);
            string after = Ui.Text(simulator, "lblRow2");
            Assert.NotEqual(before, after);
            // The peak stays at 5.1 kg/f while the average changes with the new shape.
            Assert.StartsWith("Peak Thrust 5.1 kg/f, Average Thrust 2.", after);

            DragMiddlePoint(simulator, "btnCancel");
            // Cancel leaves the profile and the label as OK set them.
            Assert.Equal(profile, Ui.Get<(double, double)[]>(simulator, "simulatorHeightProfile"));
            Assert.Equal(after, Ui.Text(simulator, "lblRow2"));

            // A press on the first point drags nothing, even where the pointer then passes an inner one.
            (double, double)[] shape = [(0, 0), (0.25, 0.5), (0.5, 0.75), (0.75, 1), (1, 0)];
            using var dialog = Ui.Show(new frmSimulatorEditProfile(shape));
            FormsPlot chart = Ui.Chart(dialog);
            chart.Refresh();
            // The drag runs from the first point at (0, 0) to (25, 50), where the second point
            // lies.
            Pixel from = chart.Plot.GetPixel(new Coordinates(0, 0)), to = chart.Plot.GetPixel(new Coordinates(25, 50));
            Ui.Mouse(chart, "OnMouseDown", from.X, from.Y);
            for (int step = 1; step <= 20; step++) Ui.Mouse(chart, "OnMouseMove", from.X + (to.X - from.X) * step / 20, from.Y + (to.Y - from.Y) * step / 20);
            Ui.Mouse(chart, "OnMouseUp", to.X, to.Y);
            Ui.Click(dialog, "btnOK");
            // All five points must come back unchanged.
            Assert.Equal(shape, dialog.simulatorHeightProfile.Select(point => (point.x, point.y)));
        }

        [Fact]
        public void SamplesArePlacedAfterOneSecondForTheWholeBurn()
        {
            using var simulator = Ui.Show(new frmAnalysis(true, ""));
            // refreshSim is private, so it is called through reflection once the fields are set.
            MethodInfo refreshSim = typeof(frmAnalysis).GetMethod("refreshSim", BindingFlags.NonPublic | BindingFlags.Instance);
            Ui.Set(simulator, "simulatorImpulse", 100.0);
            Ui.Set(simulator, "simulatorBurnTime", 3.5);
            refreshSim.Invoke(simulator, null);
            double[] force = Ui.Get<double[]>(simulator, "forceInGrams");
            // The one-second lead-in at 80 a second puts the burn's start at 80. 3.5 s adds 280
            // samples, so it ends at 360.
            Assert.Equal(80, Ui.Get<int>(simulator, "impulseStartIndex"));
            Assert.Equal(360, Ui.Get<int>(simulator, "impulseEndIndex"));
            Assert.Equal(0, force[79]);
            Assert.True(force[81] > 0 && force[359] > 0);
            // Sample 360 lies past the burn and reads 0.
            Assert.Equal(0, force[360]);

            // Under a second of burn.
            Ui.Set(simulator, "simulatorBurnTime", 0.5);
            refreshSim.Invoke(simulator, null);
            // 0.5 s is 40 samples, so 80 + 40 = 120.
            Assert.Equal(120, Ui.Get<int>(simulator, "impulseEndIndex"));
            Assert.EndsWith("Burn time 0.5 seconds", Ui.Text(simulator, "lblRow2"));

            // Burns over 10 s are sampled at 40 a second in the 22 s window.
            Ui.Set(simulator, "simulatorBurnTime", 11.0);
            refreshSim.Invoke(simulator, null);
            // At 40 a second the lead-in is 40 samples and 11 s adds 440, ending at 480. The 880
            // samples cover 22 s.
            Assert.Equal(40, Ui.Get<int>(simulator, "impulseStartIndex"));
            Assert.Equal(480, Ui.Get<int>(simulator, "impulseEndIndex"));
            Assert.Equal(22, Ui.Chart(simulator).Plot.Axes.GetLimits().Right, 6);
        }

        [Fact]
        public void SimulatedThrustFollowsTheProfileAndTheUnits()
        {
            // The form is never shown, and GenerateSimData is called with 100 N s, 2 s and 160
            // samples. At 60 % of the burn the profile gives 0.75 + (0.6 − 0.5) / (0.75 − 0.5) ×
            // (1 − 0.75) = 0.85.
            using var simulator = new frmAnalysis(true, "");
            (double, double)[] profile = [(0, 0), (0.25, 0.5), (0.5, 0.75), (0.75, 1), (1, 0)];
            // 60 % of the burn lies between 0.5 and 0.75 of the profile: a factor of 0.85 on 50 N.
            Assert.Equal(50 * 0.85 * 101.972, simulator.GenerateSimData(100, 2, 160, profile)[96], 6);
            // A kilogram-meter per second is a newton-second.
            Ui.Set(simulator, "simulatorImpulseUnits", 2);
            Assert.Equal(50 * 0.85 * 101.972, simulator.GenerateSimData(100, 2, 160, profile)[96], 6);
            // Units 3 scales by 453.592 g per pound-force, so the same numbers read as pound-force
            // seconds.
            Ui.Set(simulator, "simulatorImpulseUnits", 3);
            Assert.Equal(50 * 0.85 * 453.592, simulator.GenerateSimData(100, 2, 160, profile)[96], 6);
        }
    }
}
