// Stand-in for the GARREREL viewer library. The viewer is a renderer and is not rebuilt: it keeps
// each shown object's visualisation state and lets RenderPanelGui write it out, with no 3D drawing.
using System;
using System.Collections.Generic;
using System.Linq;
using GARREREL_Viewer_Source_2.Gui;

namespace GARREREL_Viewer_Source_2
{
    /// <summary>
    /// A shown data set and how it is looked at.
    /// </summary>
    public class DrawableObject
    {
        public DrawableObject(RenderSourceData source)
        {
            Source = source;
            Look = new double[] { 0, 0, -1 };
            Up = new double[] { 0, 1, 0 };
            Focus = source.Center;
            Zoom = source.Diagonal;
        }

        public RenderSourceData Source { get; }
        public double[] Look { get; set; }
        public double[] Up { get; set; }
        public double[] Focus { get; set; }
        public double Zoom { get; set; }
        public bool FlatShading { get; set; }
        public bool ShowLines { get; set; }
        public bool NormalsFlipped { get; set; }

        public override string ToString()
        {
            return string.Format("{0}: {1}, {2} Punkte, Box {3} bis {4}, Blick {5}, oben {6}, Fokus {7}, Abstand {8:0.###}, {9}, {10}, Normalen {11}",
                Source.Id, System.IO.Path.GetFileName(Source.FileName), Source.Coordinates.Count / 3,
                Format(Source.Min), Format(Source.Max), Format(Look), Format(Up), Format(Focus), Zoom,
                FlatShading ? "Flat-Shading" : "Phong-Shading", ShowLines ? "Linien" : "Flächen", NormalsFlipped ? "gedreht" : "normal");
        }

        private static string Format(double[] vector)
        {
            return "(" + string.Join("; ", vector.Select(c => c.ToString("0.###"))) + ")";
        }
    }

    /// <summary>
    /// Sizes that apply to every object drawn.
    /// </summary>
    public class GlobalRenderSetup
    {
        private readonly RenderPanelGui _panel;

        internal GlobalRenderSetup(RenderPanelGui panel)
        {
            _panel = panel;
        }

        public float LineSize { get; private set; } = 1;
        public float PointSize { get; private set; } = 1;

        public void SetLineSize(float lineSize)
        {
            LineSize = lineSize;
            _panel.Invalidate();
        }

        public void SetPointSize(float pointSize)
        {
            PointSize = pointSize;
            _panel.Invalidate();
        }
    }

    /// <summary>
    /// Each call acts on the shown object with the given id; an id that is not shown changes
    /// nothing.
    /// </summary>
    public class RenderDataVisualisationSettings
    {
        private static readonly double[] XAxis = { 1, 0, 0 };
        private static readonly double[] ZAxis = { 0, 0, 1 };
        private readonly ViewerManager _viewerManager;

        internal RenderDataVisualisationSettings(ViewerManager viewerManager)
        {
            _viewerManager = viewerManager;
        }

        public void LookXposAxisZCamUpToFocus(int id) { LookToFocus(id, new double[] { 1, 0, 0 }, ZAxis); }
        public void LookXnegAxisZCamUpToFocus(int id) { LookToFocus(id, new double[] { -1, 0, 0 }, ZAxis); }
        public void LookYposAxisZCamUpToFocus(int id) { LookToFocus(id, new double[] { 0, 1, 0 }, ZAxis); }
        public void LookYnegAxisZCamUpToFocus(int id) { LookToFocus(id, new double[] { 0, -1, 0 }, ZAxis); }
        public void LookZposAxisXCamUpToFocus(int id) { LookToFocus(id, new double[] { 0, 0, 1 }, XAxis); }
        public void LookZnegAxisXCamUpToFocus(int id) { LookToFocus(id, new double[] { 0, 0, -1 }, XAxis); }

        /// <summary>
        /// Focuses on the centre of the bounding box, at the distance of its diagonal, so the
        /// whole object fits.
        /// </summary>
        public void TargetTurningToFocusFitToZoom(int id)
        {
            Change(id, o => { o.Focus = o.Source.Center; o.Zoom = o.Source.Diagonal; });
        }

        public void UseFlatShading(int id) { Change(id, o => o.FlatShading = true); }
        public void DisableFlatShading(int id) { Change(id, o => o.FlatShading = false); }
        public void MeshVisualisationModeAllFace(int id) { Change(id, o => o.ShowLines = false); }
        public void MeshVisualisationModeAllLines(int id) { Change(id, o => o.ShowLines = true); }
        public void FlipNormals(int id) { Change(id, o => o.NormalsFlipped = !o.NormalsFlipped); }

        private void LookToFocus(int id, double[] look, double[] up)
        {
            Change(id, o => { o.Look = look; o.Up = up; o.Focus = o.Source.Center; });
        }

        private void Change(int id, Action<DrawableObject> change)
        {
            DrawableObject drawable = _viewerManager.Objects.FirstOrDefault(o => o.Source.Id == id);
            if (drawable != null)
            {
                change(drawable);
                _viewerManager.Panel.Invalidate();
            }
        }
    }

    /// <summary>
    /// The objects that the viewer shows and the panel that paints them.
    /// </summary>
    public class ViewerManager
    {
        private readonly List<DrawableObject> _objects = new List<DrawableObject>();

        public ViewerManager(RenderPanelGui panel)
        {
            Panel = panel;
            panel.ViewerManager = this;
            GlobalRenderSetup = new GlobalRenderSetup(panel);
            RenderDataVisualisationSettings = new RenderDataVisualisationSettings(this);
        }

        public RenderPanelGui Panel { get; }
        public GlobalRenderSetup GlobalRenderSetup { get; }
        public RenderDataVisualisationSettings RenderDataVisualisationSettings { get; }
        public IReadOnlyList<DrawableObject> Objects => _objects;

        public void Show(RenderSourceData data)
        {
            _objects.Add(new DrawableObject(data));
            Panel.Invalidate();
        }

        public void Clear()
        {
            _objects.Clear();
            Panel.Invalidate();
        }
    }
}
