/*
 * A dialog lets the user reshape a force profile by dragging the points of a scatter chart drawn
 * on a 0 to 100 square. Input pairs are scaled by 100 into xs and ys, which back the scatter, and
 * copies of them are kept. Mouse down picks an inner point, mouse move drags it between its
 * neighbours, and mouse up ends the drag. OK returns the edited points and Cancel returns the
 * originals, both divided by 100.
 */
using ScottPlot.Plottables;

namespace DorbeTro
{
    public partial class frmSimulatorEditProfile : Form
    {
        Scatter MyScatter;
        readonly double[] xs, originalXs, originalYs, ys; // in percent, divided by 100 again at the end
        /// <summary>
        /// Index of the point held by the mouse, or null when nothing is being dragged.
        /// </summary>
        int? IndexBeingDragged = null;
        public (double x, double y)[] simulatorHeightProfile; //Make it public so we can read the array after it closes    

        public frmSimulatorEditProfile((double x, double y)[] heightProfile)
        {
            InitializeComponent();

            xs = heightProfile.Select(point => point.x * 100).ToArray();
            ys = heightProfile.Select(point => point.y * 100).ToArray();
            originalXs = new double[xs.Length];
            Array.Copy(xs, originalXs, xs.Length);
            originalYs = new double[ys.Length];
            Array.Copy(ys, originalYs, ys.Length);

            scottPlotChart.Menu.Clear();
            scottPlotChart.Plot.Axes.SetLimits(0, 100, 0, 100);
            MyScatter = scottPlotChart.Plot.Add.Scatter(xs, ys);
            scottPlotChart.Plot.Layout.Frameless();
            // Built-in pan and zoom are off, so a drag moves only a point and the 0–100 view stays
            // fixed.
            scottPlotChart.Interaction.Disable();
            scottPlotChart.MouseMove += scottPlotChart_MouseMove;
            scottPlotChart.MouseDown += scottPlotChart_MouseDown;
            scottPlotChart.MouseUp += scottPlotChart_MouseUp;
        }

        private void scottPlotChart_MouseDown(object? sender, MouseEventArgs e)
        {
            ScottPlot.Pixel mousePixel = new(e.Location.X, e.Location.Y);
            ScottPlot.Coordinates mouseLocation = scottPlotChart.Plot.GetCoordinates(mousePixel);
            // GetNearest measures the 15-pixel radius against the layout of the last render, so it
            // needs the chart to have been drawn once.
            ScottPlot.DataPoint nearest = MyScatter.Data.GetNearest(mouseLocation, scottPlotChart.Plot.LastRender, 15);

            // Null when no inner point lies within 15 pixels of the press, so later moves drag
            // nothing; points 0 and 4 cannot be dragged.
            IndexBeingDragged = nearest.IsReal && nearest.Index != 0 && nearest.Index != 4 ? nearest.Index : null;
        }

        private void scottPlotChart_MouseUp(object? sender, MouseEventArgs e)
        {
            IndexBeingDragged = null;
            scottPlotChart.Refresh();
        }
        private void scottPlotChart_MouseMove(object? sender, MouseEventArgs e)
        {
            ScottPlot.Pixel mousePixel = new(e.Location.X, e.Location.Y);
            ScottPlot.Coordinates mouseLocation = scottPlotChart.Plot.GetCoordinates(mousePixel);
            ScottPlot.DataPoint nearest = MyScatter.Data.GetNearest(mouseLocation,
                scottPlotChart.Plot.LastRender, 15);

            // The hover test accepts any inner point within 15 pixels. A drag only advances while
            // the mouse stays that close to one, and moves farther away return before the update
            // below.
            if ((nearest.IsReal == false) || (nearest.Index == 0) || (nearest.Index == 4))
            {
                scottPlotChart.Cursor = Cursors.Arrow;
                return;
            }

            scottPlotChart.Cursor = Cursors.Hand;

            // The X clamp keeps xs in order. Dragging point 2 with xs[1]=20 and xs[3]=60 to an X
            // of 75 gives Max(75, 20)=75, then Min(75, 60)=60. A Y of -5 becomes 0.
            if (IndexBeingDragged is not null)
            {
                // clamp the mouse position to be between adjacent points
                mouseLocation.X = Math.Min(Math.Max(
                    mouseLocation.X,
                    xs[(int)IndexBeingDragged - 1]),
                    xs[(int)IndexBeingDragged + 1]);
                mouseLocation.Y = Math.Min(Math.Max(mouseLocation.Y, 0), 100);

                // update the point
                xs[(int)IndexBeingDragged] = mouseLocation.X;
                ys[(int)IndexBeingDragged] = mouseLocation.Y;

                // notify the chart plottable was modified
                scottPlotChart.Refresh();
            }
        }


        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Reads originalXs and originalYs, so every drag is discarded. The values pass through
            // ×100 and ÷100, so they can differ from the inputs in their last bits.
            var dataPointsOut = MyScatter.Data.GetScatterPoints();
            simulatorHeightProfile = new (double x, double y)[dataPointsOut.Count];
            for (int i = 0; i < dataPointsOut.Count; i++)
            {
                simulatorHeightProfile[i].x = originalXs[i] / 100;
                simulatorHeightProfile[i].y = originalYs[i] / 100;
            }
            this.Close();
        }

        private void frmSimulatorEditProfile_Load(object sender, EventArgs e)
        {

        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Points are read back from the scatter, which shows the dragged xs and ys; a point at
            // (60, 80) comes back as (0.6, 0.8).
            var dataPointsOut = MyScatter.Data.GetScatterPoints();
            simulatorHeightProfile = new (double x, double y)[dataPointsOut.Count];
            for (int i = 0; i < dataPointsOut.Count; i++)
            {
                simulatorHeightProfile[i].x = dataPointsOut[i].X / 100;
                simulatorHeightProfile[i].y = dataPointsOut[i].Y / 100;
            }
            this.Close();
        }
    }
}
