using System.Diagnostics;
using System.Windows;
using CallaVik.ORDTab;
using GARREREL_Viewer_Source_2;
using GARREREL_Viewer_Source_2.Gui;

namespace CallaVik
{
    /// <summary>
    /// The ribbon with OrdTab's tab, the render panel in the middle and the messages below it.
    /// </summary>
    public partial class MainWindow : Window
    {
        public MainWindow()
        {
            InitializeComponent();
            RenderPanelGui panel = new RenderPanelGui();
            ViewerManager viewerManager = new ViewerManager(panel);
            host.Child = panel;
            RenderSourceDataManager renderSourceDataManager = new RenderSourceDataManager();
            OrdTab ordTab = new OrdTab(viewerManager, panel, renderSourceDataManager);
            ordTab.AddTabTo(ribbon);
            Trace.Listeners.Add(new TextBoxTraceListener(messages));
        }
    }
}
