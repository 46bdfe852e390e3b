// Stand-in for ScottPlot.WinForms.FormsPlot: that package is not served here, the ScottPlot
// library itself is. This control paints the Plot that ScottPlot renders (through the Multiplot,
// whose layout the mouse responses look up) at the control's own pixel size and hands mouse input
// to ScottPlot's UserInputProcessor. DisplayScale is only kept.
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using ScottPlot.Interactivity;
using ScottPlot.Interactivity.UserActions;

namespace ScottPlot.WinForms
{
    public class FormsPlot : Control, IPlotControl
    {
        public Plot Plot { get; private set; }
        public IMultiplot Multiplot { get; set; }
        public UserInputProcessor UserInputProcessor { get; }
        public IPlotMenu Menu { get; set; }
        public SkiaSharp.GRContext GRContext => null;
        public float DisplayScale { get; set; } = 1;

        public FormsPlot()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
            Reset();
            UserInputProcessor = new UserInputProcessor(this);
        }

        public void Reset() => Reset(new Plot());

        public void Reset(Plot plot)
        {
            Plot = plot;
            Plot.PlotControl = this;
            Multiplot = new Multiplot(Plot);
        }

        /// <summary>
        /// Returns the stored DisplayScale, 1 unless set, instead of measuring the window's DPI as
        /// ScottPlot's FormsPlot does, so rendering is never scaled up on high-DPI screens.
        /// </summary>
        public float DetectDisplayScale() => DisplayScale;

        /// <summary>
        /// Menu starts null in this stub, while ScottPlot's FormsPlot sets up its own menu, so
        /// nothing appears until Menu is assigned.
        /// </summary>
        public void ShowContextMenu(Pixel position) => Menu?.ShowContextMenu(position);

        public void SetCursor(Cursor cursor)
        {
            Cursor = cursor switch
            {
                ScottPlot.Cursor.Hand => Cursors.Hand,
                ScottPlot.Cursor.Cross => Cursors.Cross,
                ScottPlot.Cursor.SizeAll => Cursors.SizeAll,
                ScottPlot.Cursor.SizeNorthSouth => Cursors.SizeNS,
                ScottPlot.Cursor.SizeWestEast => Cursors.SizeWE,
                ScottPlot.Cursor.Wait => Cursors.WaitCursor,
                ScottPlot.Cursor.No => Cursors.No,
                _ => Cursors.Default,
            };
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            if (Width < 1 || Height < 1) return;
            using var image = Multiplot.Render(Width, Height);
            using var stream = new MemoryStream(image.GetImageBytes(ImageFormat.Png));
            using var bitmap = new Bitmap(stream);
            e.Graphics.DrawImage(bitmap, 0, 0, Width, Height);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            Focus(); // the mouse wheel goes to the focused control
            Pixel pixel = new(e.X, e.Y);
            if (e.Button == MouseButtons.Left) UserInputProcessor.Process(new LeftMouseDown(pixel));
            if (e.Button == MouseButtons.Right) UserInputProcessor.Process(new RightMouseDown(pixel));
            if (e.Button == MouseButtons.Middle) UserInputProcessor.Process(new MiddleMouseDown(pixel));
            base.OnMouseDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            Pixel pixel = new(e.X, e.Y);
            if (e.Button == MouseButtons.Left) UserInputProcessor.Process(new LeftMouseUp(pixel));
            if (e.Button == MouseButtons.Right) UserInputProcessor.Process(new RightMouseUp(pixel));
            if (e.Button == MouseButtons.Middle) UserInputProcessor.Process(new MiddleMouseUp(pixel));
            base.OnMouseUp(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            UserInputProcessor.Process(new MouseMove(new Pixel(e.X, e.Y)));
            base.OnMouseMove(e);
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            Pixel pixel = new(e.X, e.Y);
            UserInputProcessor.Process(e.Delta > 0 ? new MouseWheelUp(pixel) : new MouseWheelDown(pixel));
            base.OnMouseWheel(e);
        }
    }
}
