// Stand-in for the ZedGraph charting library (not served by any registry): only the members this project calls.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace ZedGraph
{
    public class ZedGraphControl : UserControl
    {
        public enum ContextMenuObjectState { InactiveSelection, ActiveSelection, Background }

        public delegate void ContextMenuBuilderEventHandler(ZedGraphControl sender, ContextMenuStrip menuStrip, Point mousePt, ContextMenuObjectState objState);

        public delegate bool ZedMouseEventHandler(ZedGraphControl sender, MouseEventArgs e);

        public delegate void ScrollProgressHandler(ZedGraphControl sender, ScrollBar scrollBar, ZoomState oldState, ZoomState newState);

        public event ContextMenuBuilderEventHandler ContextMenuBuilder;

        public event ZedMouseEventHandler MouseMoveEvent;

#pragma warning disable 0067 // Nothing in the stand-in scrolls.
        public event ScrollProgressHandler ScrollProgressEvent;
#pragma warning restore 0067

        private readonly PrintDocument printDocument = new PrintDocument();
        private Point lastMousePoint;

        // A drag across the chart: the left button zooms the X axis to the dragged range, the middle button pans it.
        private MouseButtons dragButton = MouseButtons.None;
        private Point dragStart;
        private Point dragEnd;
        private ZoomState dragState;

        public ZedGraphControl()
        {
            MasterPane = new MasterPane(GraphPane);
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
            GraphPane.Rect = ClientRectangle;
            printDocument.PrintPage += PrintDocument_PrintPage;
            ContextMenuStrip = new ContextMenuStrip();
            ContextMenuStrip.Opening += ContextMenuStrip_Opening;
        }

        public GraphPane GraphPane { get; } = new GraphPane();

        public MasterPane MasterPane { get; }

        public bool IsEnableHPan { get; set; } = true;

        public bool IsEnableHZoom { get; set; } = true;

        /// <summary>
        /// Here this is only a flag that the context menu toggles; nothing in this stub shows point
        /// value tooltips on hover, as ZedGraph does when it is set.
        /// </summary>
        public bool IsShowPointValues { get; set; }

        public void AxisChange() => GraphPane.AxisChange();

        public void ZoomOut(GraphPane pane)
        {
            if (pane != null && pane.ZoomStack.Count > 0)
            {
                pane.ZoomStack.Pop().Restore();
                Invalidate();
            }
        }

        public Bitmap GetImage()
        {
            Bitmap bitmap = new Bitmap(Math.Max(1, Width), Math.Max(1, Height));
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                Draw(g);
            }
            return bitmap;
        }

        public void Copy(bool isShowMessage)
        {
            // the clipboard keeps the image: X11 hands it over only when asked
            Clipboard.SetImage(GetImage());
            if (isShowMessage)
            {
                MessageBox.Show("Image copied to the clipboard");
            }
        }

        public void SaveAsBitmap()
        {
            // Only PNG is offered here, while ZedGraph's save dialog also lists other image
            // formats.
            using (SaveFileDialog dialog = new SaveFileDialog { Filter = "PNG Image (*.png)|*.png", DefaultExt = "png" })
            using (Bitmap image = GetImage())
            {
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    image.Save(dialog.FileName, ImageFormat.Png);
                }
            }
        }

        public void DoPrint()
        {
            PrintDialog dialog = new PrintDialog { Document = printDocument, UseEXDialog = true };
            ShowPrintDialog(dialog, () => dialog.ShowDialog(this), true);
        }

        public void DoPrintPreview()
        {
            PrintPreviewDialog dialog = new PrintPreviewDialog { Document = printDocument };
            ShowPrintDialog(dialog, () => dialog.ShowDialog(this), false);
        }

        public void DoPageSetup()
        {
            PageSetupDialog dialog = new PageSetupDialog { Document = printDocument };
            ShowPrintDialog(dialog, () => dialog.ShowDialog(this), false);
        }

        // Printer errors (none installed, ...) are shown rather than thrown.
        private void ShowPrintDialog(IDisposable dialog, Func<DialogResult> show, bool printOnOk)
        {
            try
            {
                if (show() == DialogResult.OK && printOnOk)
                {
                    // a print preview leaves its own controller on the shared document
                    printDocument.PrintController = new StandardPrintController();
                    printDocument.Print();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                dialog.Dispose();
            }
        }

        // The chart image, scaled to fit within the page margins.
        private void PrintDocument_PrintPage(object sender, PrintPageEventArgs e)
        {
            using (Bitmap image = GetImage())
            {
                Rectangle page = e.MarginBounds;
                float scale = Math.Min((float)page.Width / image.Width, (float)page.Height / image.Height);
                e.Graphics.DrawImage(image, page.Left, page.Top, image.Width * scale, image.Height * scale);
            }
        }

        private void Draw(Graphics g) => GraphPane.Draw(g);

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Draw(e.Graphics);
            if (dragButton == MouseButtons.Left && dragEnd.X != dragStart.X)
            {
                RectangleF chart = GraphPane.Chart.Rect;
                using (Pen pen = new Pen(Color.Black) { DashStyle = System.Drawing.Drawing2D.DashStyle.Dash })
                {
                    e.Graphics.DrawRectangle(pen, Math.Min(dragStart.X, dragEnd.X), chart.Top, Math.Abs(dragEnd.X - dragStart.X), chart.Height);
                }
            }
        }

        protected override void OnResize(EventArgs e)
        {
            GraphPane.Rect = ClientRectangle;
            base.OnResize(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            lastMousePoint = e.Location;
            if (MouseMoveEvent != null && MouseMoveEvent(this, e))
            {
                return;
            }
            if (dragButton == MouseButtons.Middle)
            {
                Scale scale = GraphPane.XAxis.Scale;
                double shift = (dragEnd.X - e.X) * (scale.Max - scale.Min) / GraphPane.Chart.Rect.Width;
                scale.Min += shift;
                scale.Max += shift;
            }
            if (dragButton != MouseButtons.None)
            {
                dragEnd = e.Location;
                Invalidate();
            }
            base.OnMouseMove(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (((e.Button == MouseButtons.Left && IsEnableHZoom) || (e.Button == MouseButtons.Middle && IsEnableHPan)) && GraphPane.Chart.Rect.Contains(e.Location))
            {
                dragButton = e.Button;
                dragStart = dragEnd = e.Location;
                dragState = new ZoomState(GraphPane);
            }
            base.OnMouseDown(e);
        }

        // A zoom ends at the point the button is let go, kept within the chart; the range before the drag goes on the zoom stack.
        protected override void OnMouseUp(MouseEventArgs e)
        {
            RectangleF chart = GraphPane.Chart.Rect;
            float end = Math.Max(chart.Left, Math.Min(chart.Right, e.X));
            // Only the X scale changes here; ZedGraph also zooms the Y axes when vertical zoom is
            // enabled, and this stub has no vertical zoom.
            if (dragButton == MouseButtons.Left && Math.Abs(end - dragStart.X) > 2)
            {
                GraphPane.ZoomStack.Push(dragState);
                double from = GraphPane.XAxis.FromPixel(chart, dragStart.X), to = GraphPane.XAxis.FromPixel(chart, end);
                GraphPane.XAxis.Scale.Min = Math.Min(from, to);
                GraphPane.XAxis.Scale.Max = Math.Max(from, to);
            }
            else if (dragButton == MouseButtons.Middle && dragEnd.X != dragStart.X)
            {
                GraphPane.ZoomStack.Push(dragState);
            }
            dragButton = MouseButtons.None;
            Invalidate();
            base.OnMouseUp(e);
        }

        // Builds the menu anew each time it opens, then lets the application change it.
        private void ContextMenuStrip_Opening(object sender, CancelEventArgs e)
        {
            ContextMenuStrip menu = (ContextMenuStrip)sender;
            menu.Items.Clear();
            AddMenuItem(menu, "copy", "Copy", () => Copy(true));
            AddMenuItem(menu, "save_as", "Save Image As...", SaveAsBitmap);
            AddMenuItem(menu, "page_setup", "Page Setup...", DoPageSetup);
            AddMenuItem(menu, "print", "Print...", DoPrint);
            AddMenuItem(menu, "show_val", "Show Point Values", () => IsShowPointValues = !IsShowPointValues).Checked = IsShowPointValues;
            AddMenuItem(menu, "unzoom", "Un-Zoom", () => ZoomOut(GraphPane));
            AddMenuItem(menu, "undo_all", "Undo All Zoom/Pan", UndoAllZoom);
            AddMenuItem(menu, "set_default", "Set Scale to Default", RestoreScale);
            // The object state is always Background here, whereas ZedGraph passes a selection
            // state when the menu opens over a selected object.
            ContextMenuBuilder?.Invoke(this, menu, lastMousePoint, ContextMenuObjectState.Background);
            e.Cancel = menu.Items.Count == 0;
        }

        private static ToolStripMenuItem AddMenuItem(ContextMenuStrip menu, string tag, string text, Action action)
        {
            ToolStripMenuItem item = new ToolStripMenuItem(text) { Tag = tag };
            item.Click += (s, a) => action();
            menu.Items.Add(item);
            return item;
        }

        private void UndoAllZoom()
        {
            while (GraphPane.ZoomStack.Count > 0)
            {
                ZoomOut(GraphPane);
            }
        }

        private void RestoreScale()
        {
            foreach (Axis axis in GraphPane.AllAxes())
            {
                axis.Scale.MinAuto = true;
                axis.Scale.MaxAuto = true;
            }
            AxisChange();
            Invalidate();
        }
    }
}
