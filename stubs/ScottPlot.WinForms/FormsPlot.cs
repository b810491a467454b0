// Stand-in for the FormsPlot control of ScottPlot.WinForms, which NuGet does not serve.
// It holds a ScottPlot.Plot of the served ScottPlot package and, on paint, has that Plot render
// an image at the control's size (which also sets Plot.LastRender) and draws it. It has no
// context menu and no mouse pan or zoom of its own, so Menu.Clear and Interaction.Disable have
// nothing to remove.
using System.IO;

namespace ScottPlot.WinForms
{
    public class FormsPlot : Control
    {
        public Plot Plot { get; private set; } = new();
        public float DisplayScale { get; set; } = 1;
        public PlotMenu Menu { get; } = new();
        public PlotInteraction Interaction { get; } = new();

        public FormsPlot()
        {
            DoubleBuffered = true;
        }

        public void Reset()
        {
            Plot = new Plot();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (Width < 1 || Height < 1) return;
            Plot.ScaleFactor = DisplayScale;
            using Image image = Plot.GetImage(Width, Height);
            using var bitmap = new System.Drawing.Bitmap(new MemoryStream(image.GetImageBytes(ImageFormat.Png)));
            e.Graphics.DrawImage(bitmap, 0, 0);
        }

        public class PlotMenu
        {
            public void Clear() { }
        }

        public class PlotInteraction
        {
            public void Disable() { }
        }
    }
}
