// Stand-in for the GARREREL ribbon tab library: the base of a ribbon tab that works on the viewer.
using System.Windows.Controls.Ribbon;
using GARREREL_Viewer_Source_2;
using GARREREL_Viewer_Source_2.Gui;

namespace GARREREL_RibbonViewerTabs.Base
{
    public abstract class AbstractTabAddOn
    {
        protected ViewerManager _viewerManager;
        protected RenderPanelGui _panel;
        protected RenderSourceDataManager _renderSourceDataManager;

        protected AbstractTabAddOn(ViewerManager viewerManager, RenderPanelGui panel, RenderSourceDataManager renderSourceDataManager)
        {
            _viewerManager = viewerManager;
            _panel = panel;
            _renderSourceDataManager = renderSourceDataManager;
            panel.Picked += OnPanelPicked;
        }

        protected abstract void OnPanelPicked(object sender, PickedArgs args);

        protected abstract RibbonTab CreateTabs();

        /// <summary>
        /// Creates the tab and puts it into the given ribbon.
        /// </summary>
        public void AddTabTo(Ribbon ribbon)
        {
            ribbon.Items.Add(CreateTabs());
        }
    }
}
