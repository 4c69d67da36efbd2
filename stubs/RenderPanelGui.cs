// Stand-in for the GARREREL viewer library's render panel. It draws no 3D view: it writes the
// render setup in its first line and each shown object in a line below, and picks by line.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace GARREREL_Viewer_Source_2.Gui
{
    public class RenderPanelGui : Control
    {
        private float _axisCrossScale = 1;
        private bool _axisCrossVisible = true;

        /// <summary>
        /// Raised by a click: with the id of the object whose line was hit, else with -1.
        /// </summary>
        public event EventHandler<PickedArgs> Picked;

        /// <summary>
        /// Set by the ViewerManager that this panel paints.
        /// </summary>
        internal ViewerManager ViewerManager { get; set; }

        public void ScaleCS(float scale)
        {
            _axisCrossScale = scale;
            Invalidate();
        }

        public void HideCS()
        {
            _axisCrossVisible = false;
            Invalidate();
        }

        public void SetBackgroudColor(int r, int g, int b)
        {
            BackColor = Color.FromArgb(r, g, b);
        }

        public Bitmap GetScreenshot()
        {
            Bitmap screenshot = new Bitmap(Width, Height);
            DrawToBitmap(screenshot, new Rectangle(0, 0, Width, Height));
            return screenshot;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            string setup = string.Format("Linienstärke {0}, Punktgröße {1}, Koordinatenkreuz {2} ({3})",
                ViewerManager.GlobalRenderSetup.LineSize, ViewerManager.GlobalRenderSetup.PointSize,
                _axisCrossScale, _axisCrossVisible ? "sichtbar" : "ausgeblendet");
            TextRenderer.DrawText(e.Graphics, setup, Font, Point.Empty, ForeColor);
            for (int i = 0; i < ViewerManager.Objects.Count; i++)
            {
                TextRenderer.DrawText(e.Graphics, ViewerManager.Objects[i].ToString(), Font, new Point(0, (i + 1) * Font.Height), ForeColor);
            }
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            // Line 0 is the render setup, so the objects start at line 1.
            int line = e.Y / Font.Height - 1;
            int id = line >= 0 && line < ViewerManager.Objects.Count ? ViewerManager.Objects[line].Source.Id : -1;
            Picked?.Invoke(this, new PickedArgs(id));
        }
    }
}
