/*
 * Builds a ribbon tab for a 3D viewer panel and sends its buttons and file drops to the viewer
 * manager. The constructor sets up the panel and the global line and point sizes. CreateTabs
 * assembles the groups and wires each control to a handler, and OnPanelPicked records the id of
 * the last clicked object in _lastPickedObject. The camera, zoom, shading and display handlers all
 * act on that id and do nothing while it is -1. Loading by dialog or by drop goes through
 * readFiles, which takes the new pick id from ReadHelper, and deleteAll resets it to -1; the demo
 * flag switches labels, single file selection and clearing before each load.
 */
using System.Windows;
using System.Windows.Controls.Ribbon;
using GARREREL_RibbonViewerTabs.Base;
using GARREREL_RibbonViewerTabs.LoadSaveTabs;
using GARREREL_DropFilePanel;
using GARREREL_Viewer_Source_2;
using GARREREL_Viewer_Source_2.Gui;
using Microsoft.Win32;
using CallaVik.Images;
using System.Windows.Media.Imaging;
using System.Windows.Controls;
using System.Windows.Media;
using System.Drawing.Imaging;

namespace CallaVik.ORDTab
{
    /// <summary>
    /// Overrides CreateTabs and OnPanelPicked from AbstractTabAddOn and works through its _panel,
    /// _viewerManager and _renderSourceDataManager members.
    /// </summary>
    public class OrdTab : AbstractTabAddOn
    {
        /// <summary>
        /// Id of the object the view and display buttons act on. -1 means no object: it is set in
        /// the constructor and after deleteAll, and it makes those handlers return without a call.
        /// </summary>
        private int _lastPickedObject;
        /// <summary>
        /// Set once in the constructor (true by default) and read by CreateTabs,
        /// OOpenRibbonButton_Click and readFiles.
        /// </summary>
        bool demo;

        public OrdTab(ViewerManager viewerManager, RenderPanelGui panel, RenderSourceDataManager renderSourceDataManager, bool demo = true)
            : base(viewerManager, panel, renderSourceDataManager)
        {
            //define the size of the box in the corner (Coordinate System icon)
            float axisCrossScale = 30;
            panel.ScaleCS(axisCrossScale);

            panel.HideCS();

            // RGB 245, 245, 245, a light grey background.
            panel.SetBackgroudColor(245, 245, 245);
            _lastPickedObject = -1;

            viewerManager.GlobalRenderSetup.SetLineSize(7);
            viewerManager.GlobalRenderSetup.SetPointSize(9);

            this.demo = demo;


        }

        /// <summary>
        /// A pick of -1 is ignored, so a click that hits no object keeps the previous selection
        /// instead of clearing it.
        /// </summary>
        protected override void OnPanelPicked(object sender, PickedArgs args)
        {
            //set the clicked drawable object to the picked object of the panel
            if (args.PickedObjectId != -1)
            {
                _lastPickedObject = args.PickedObjectId;
            }
        }

        /// <summary>
        /// Builds the tab in display order: logo, load/delete group with drop panel, rotation
        /// group, shading/display group, screenshot group and trailing logo text. Items appear in
        /// the order they are added to mainTab.Items.
        /// </summary>
        protected override RibbonTab CreateTabs()
        {
            //Create main tab (demo or Ordnungsprüfung)
            RibbonTab mainTab = new RibbonTab();
            if (demo)
            {
                mainTab.Header = "Demo";
            }
            else
            {
                mainTab.Header = "Ordnungsprüfung";
            }
            mainTab.IsSelected = true;


            //######################## Open - Section ########################
            //logo
            BitmapImage headerImgSource = new BitmapImage(ImageUri.OTuLogo);
            Image logo = new Image();
            logo.Source = headerImgSource;
            logo.Height = 60;
            logo.Width = 160;
            // The top margin of -65 shifts the 60-high image 65 units up from its laid-out
            // position.
            logo.Margin = new Thickness(0, -65, 0, 0);
            mainTab.Items.Add(logo);

            //load group button
            RibbonGroup openGroup = new RibbonGroup();
            openGroup.Header = "Laden - Löschen";

            RibbonButton openButton = new RibbonButton();
            openButton.Label = "Öffnen ...";
            openButton.LargeImageSource = new BitmapImage(ImageUri.OOpen);
            // Opening and dropping both end in readFiles, so the demo rules apply to either path.
            openButton.Click += OOpenRibbonButton_Click; //add click handler
            openGroup.Items.Add(openButton);

            //delete button
            RibbonButton deleteButton = new RibbonButton();
            if (demo)
            {
                deleteButton.Label = "X Löschen";
            }
            else
            {
                deleteButton.Label = "Alles löschen";
            }
            deleteButton.LargeImageSource = new BitmapImage(ImageUri.OTrash);
            // Both modes use the same handler; only the label differs.
            deleteButton.Click += ODeleteAllRibbonButton_Click;
            openGroup.Items.Add(deleteButton);

            //drag and drop panel
            DropFileGrid dropPanel = new DropFileGrid();
            Border borderOfPanel = new Border();
            borderOfPanel.BorderBrush = new SolidColorBrush(Colors.DarkGray);
            borderOfPanel.BorderThickness = new Thickness(1);

            Label labelInPanel = new Label();
            labelInPanel.Content = "hier Datei reinziehen";
            labelInPanel.FontStyle = FontStyles.Italic;
            labelInPanel.VerticalAlignment = VerticalAlignment.Center;
            labelInPanel.HorizontalAlignment = HorizontalAlignment.Center;

            borderOfPanel.Child = labelInPanel;
            dropPanel.Children.Add(borderOfPanel);

            dropPanel.Margin = new Thickness(10, 1, 1, 1);
            // Dropped file paths go to DropFilesHandler, which passes them to readFiles unchanged.
            dropPanel.OnFilesDrop += new FilesDropDelegate(DropFilesHandler);
            // Fixed 185 by 60 size; the bordered label is the grid's only child and fills it.
            dropPanel.Width = 185;
            dropPanel.Height = 60;
            openGroup.Items.Add(dropPanel);

            mainTab.Items.Add(openGroup);

            //################################# Move - Section ##################################
            RibbonGroup moveGroup = new RibbonGroup();
            moveGroup.Header = "Ansicht";

            RibbonButton zoomButton = new RibbonButton();
            zoomButton.Label = "Zoom";
            zoomButton.LargeImageSource = new BitmapImage(ImageUri.OTuZoom);
            // Zoom, like every button in this group, needs a picked object, because the handlers
            // return early on -1.
            zoomButton.Click += OZoomRibbonButton_Click;
            moveGroup.Items.Add(zoomButton);

            // The six small buttons have empty labels and are told apart only by tooltip and icon.
            // The Look method in each bound handler, not the button's variable name, decides the
            // view.
            RibbonButton zNegativButton = new RibbonButton();
            zNegativButton.Label = "";
            zNegativButton.ToolTip = "um +Z rotieren";
            zNegativButton.SmallImageSource = new BitmapImage(ImageUri.OAnsichtHinten);
            zNegativButton.Click += OPositiveXAchsisRibbonButton_Click;
            moveGroup.Items.Add(zNegativButton);

            RibbonButton zPositivButton = new RibbonButton();
            zPositivButton.Label = "";
            zPositivButton.ToolTip = "um -Z rotieren";
            zPositivButton.SmallImageSource = new BitmapImage(ImageUri.OAnsichtVorn);
            zPositivButton.Click += ONegativeXAchsisRibbonButton_Click;
            moveGroup.Items.Add(zPositivButton);

            RibbonButton xNegativButton = new RibbonButton();
            xNegativButton.Label = "";
            xNegativButton.ToolTip = "um -X rotieren";
            xNegativButton.SmallImageSource = new BitmapImage(ImageUri.OAnsichtLinks);
            xNegativButton.Click += ONegativYAchsisRibbonButton_Click;
            moveGroup.Items.Add(xNegativButton);


            RibbonButton xPositivButton = new RibbonButton();
            xPositivButton.Label = "";
            xPositivButton.ToolTip = "um +X rotieren";
            xPositivButton.SmallImageSource = new BitmapImage(ImageUri.OAnsichtRechts);
            xPositivButton.Click += OPositiveYAchsisRibbonButton_Click;
            moveGroup.Items.Add(xPositivButton);

            RibbonButton yPositivButton = new RibbonButton();
            yPositivButton.Label = "";
            yPositivButton.ToolTip = "um -Y rotieren";
            yPositivButton.SmallImageSource = new BitmapImage(ImageUri.OAnsichtUnten);
            yPositivButton.Click += OPositivZAchsisRibbonButton_Click;
            moveGroup.Items.Add(yPositivButton);

            RibbonButton yNegativButton = new RibbonButton();
            yNegativButton.Label = "";
            yNegativButton.ToolTip = "um +Y rotieren";
            yNegativButton.SmallImageSource = new BitmapImage(ImageUri.OAnsichtOben);
            yNegativButton.Click += ONegativeZAchsisRibbonButton_Click;
            moveGroup.Items.Add(yNegativButton);

            mainTab.Items.Add(moveGroup);

            //####################################### View - Section ####################################
            RibbonButton normalButton = new RibbonButton();
            normalButton.ToolTip = "setzt die x-,y-,z-Achse auf den Wert 0" ;
            normalButton.SmallImageSource = new BitmapImage(ImageUri.OPhongShading);
            normalButton.Click += ONormalShadingRibbonButton_Click;

            RibbonButton flatButton = new RibbonButton();
            flatButton.ToolTip = "setzt die x-,y-,z-Achse auf den Wert 1";
            flatButton.SmallImageSource = new BitmapImage(ImageUri.OFlatShading);
            flatButton.Click += OFlatShadingRibbonButton_Click;

            RibbonButton showFaceButton = new RibbonButton();
            showFaceButton.ToolTip = "nur Faces anzeigen";
            showFaceButton.SmallImageSource = new BitmapImage(ImageUri.OShowFaces);
            showFaceButton.Click += OShowFacesRibbonButton_Click;

            RibbonButton showMeshButton = new RibbonButton();
            showMeshButton.ToolTip = "nur Mesh anzeigen";
            showMeshButton.SmallImageSource = new BitmapImage(ImageUri.OShowMesh);
            showMeshButton.Click += OShowMeshRibbonButton_Click;

            RibbonButton invertNormalButton = new RibbonButton();
            invertNormalButton.ToolTip = "tauscht die Normalen";
            invertNormalButton.SmallImageSource = new BitmapImage(ImageUri.OInvNormal);
            invertNormalButton.Click += OInvertNormal_Click;

            // The buttons exist before the group and are added in this order, so invert-normals
            // sits between flat shading and the face and mesh buttons.
            RibbonGroup viewGroup = new RibbonGroup();
            viewGroup.Header = "Darstellung";
            viewGroup.Items.Add(normalButton);
            viewGroup.Items.Add(flatButton);
            viewGroup.Items.Add(invertNormalButton);
            viewGroup.Items.Add(showFaceButton);
            viewGroup.Items.Add(showMeshButton);
            mainTab.Items.Add(viewGroup);

            //############################ SCREENSHOT ###############################
            RibbonGroup printGroup = new RibbonGroup();
            printGroup.Header = "Bildschirmfoto";
            RibbonButton printScreenButton = new RibbonButton();
            printScreenButton.Label = "Screenshot";
            printScreenButton.LargeImageSource = new BitmapImage(ImageUri.OScreenShot);
            printScreenButton.Click += OPrintScreenRibbonButton_Click;
            printGroup.Items.Add(printScreenButton);
            mainTab.Items.Add(printGroup);

            //Logo Text unten rechts
            SolidColorBrush brush = new SolidColorBrush();
            // Opaque colour with RGB 11, 42, 81 for the logo text.
            brush.Color = Color.FromArgb(255, 11, 42, 81);
            RibbonTwoLineText logoText = new RibbonTwoLineText();
            logoText.TextAlignment = TextAlignment.Center;
            logoText.Foreground = brush;
            logoText.Text = "Software und Technik\nBeispiel Firma";
            // Uses the same -65 top offset as the logo image, so both are lifted by the same
            // amount.
            logoText.Margin = new Thickness(10, -65, 40, 0);
            mainTab.Items.Add(logoText);

            return mainTab;
        }

        void OPrintScreenRibbonButton_Click(object sender, RoutedEventArgs e)
        {
            // The bitmap is taken before the dialog opens, so it shows the view as it was at the
            // click.
            System.Drawing.Bitmap screeny = this._panel.GetScreenshot();
            Microsoft.Win32.SaveFileDialog saveDia = new Microsoft.Win32.SaveFileDialog();
            saveDia.AddExtension = true;
            // With AddExtension and DefaultExt, a name typed without an extension gets .png
            // appended.
            saveDia.DefaultExt = ".png";

            if (saveDia.ShowDialog() == true)
            {
                string path = saveDia.FileName;
                screeny.Save(path, System.Drawing.Imaging.ImageFormat.Png);
            }
            // Runs whether the user saves or cancels, since the bitmap exists before the dialog is
            // shown.
            screeny.Dispose();
        }
        /// <summary>
        /// Bound to the button with tooltip "um +Y rotieren". Like the other five rotation
        /// handlers, it passes the picked id to one RenderDataVisualisationSettings method and
        /// changes no local state.
        /// </summary>
        void ONegativeZAchsisRibbonButton_Click(object sender, RoutedEventArgs e)
        {
            //nothing was picked
            if (this._lastPickedObject == -1)
            {
                return;
            }
            _viewerManager.RenderDataVisualisationSettings.LookZnegAxisXCamUpToFocus(this._lastPickedObject);
        }

        /// <summary>
        /// Bound to the button with tooltip "um -Y rotieren".
        /// </summary>
        void OPositivZAchsisRibbonButton_Click(object sender, RoutedEventArgs e)
        {
            //nothing was picked
            if (this._lastPickedObject == -1)
            {
                return;
            }
            _viewerManager.RenderDataVisualisationSettings.LookZposAxisXCamUpToFocus(this._lastPickedObject);
        }

        /// <summary>
        /// Bound to the button with tooltip "um +X rotieren".
        /// </summary>
        void OPositiveYAchsisRibbonButton_Click(object sender, RoutedEventArgs e)
        {
            //nothing was picked
            if (this._lastPickedObject == -1)
            {
                return;
            }
            _viewerManager.RenderDataVisualisationSettings.LookYnegAxisZCamUpToFocus(this._lastPickedObject);
        }

        /// <summary>
        /// Bound to the button with tooltip "um -X rotieren".
        /// </summary>
        void ONegativYAchsisRibbonButton_Click(object sender, RoutedEventArgs e)
        {
            //nothing was picked
            if (this._lastPickedObject == -1)
            {
                return;
            }
            _viewerManager.RenderDataVisualisationSettings.LookYposAxisZCamUpToFocus(this._lastPickedObject);
        }

        /// <summary>
        /// Bound to the button with tooltip "um -Z rotieren".
        /// </summary>
        void ONegativeXAchsisRibbonButton_Click(object sender, RoutedEventArgs e)
        {
            //nothing was picked
            if (this._lastPickedObject == -1)
            {
                return;
            }
            _viewerManager.RenderDataVisualisationSettings.LookXnegAxisZCamUpToFocus(this._lastPickedObject);
        }

        /// <summary>
        /// Bound to the button with tooltip "um +Z rotieren".
        /// </summary>
        void OPositiveXAchsisRibbonButton_Click(object sender, RoutedEventArgs e)
        {
            //nothing was picked
            if (this._lastPickedObject == -1)
            {
                return;
            }
            _viewerManager.RenderDataVisualisationSettings.LookXposAxisZCamUpToFocus(this._lastPickedObject);
        }

        void OZoomRibbonButton_Click(object sender, RoutedEventArgs e)
        {
            //nothing was picked
            if (this._lastPickedObject == -1)
            {
                return;
            }
            // TargetTurningToFocusFitToZoom receives the same picked id as the rotation methods.
            _viewerManager.RenderDataVisualisationSettings.TargetTurningToFocusFitToZoom(this._lastPickedObject);
        }

        private void OOpenRibbonButton_Click(object sender, RoutedEventArgs e)
        {
            //create openFileDialog and filter for particular extensions
            OpenFileDialog openFileDialog = new OpenFileDialog();
            // Filter entries are label|pattern pairs. The first pair, which lists all six
            // extensions, is the one the dialog selects by default.
            openFileDialog.Filter = "Mesh files (*.stl, *.obj, *.x3d, *.xyz, *.pts, *.dxf)|*.stl;*.obj;*.x3d;*.xyz;*.pts;*.dxf|Surface Files (*.stl)|*.stl|Obj Files (*.obj)|*.obj|X3d files (*.x3d)|*.x3d|Pointcloud files (*.xyz, *.pts)|*.xyz;*.pts|Drawdx files (*.dxf)|*.dxf|All files (*.*)|*.*";
            if (demo)
            {
                // Demo allows only one file per dialog.
                openFileDialog.Multiselect = false;
            }
            else
            {
                openFileDialog.Multiselect = true;
            }
            // Cancel leaves the scene and the selection untouched.
            if (openFileDialog.ShowDialog() == true)
            {
                string[] fileNames = openFileDialog.FileNames;
                readFiles(fileNames);
            }
        }

        /// <summary>
        /// Shared by the dialog and drop paths. After loading, the pick id that ReadHelper reports
        /// replaces the selection, so the buttons act on that id until the next pick or delete.
        /// </summary>
        void readFiles(string[] fileNames)
        {
            if (demo)//if it is the demo, there should be only one data set loaded
            {
                // A drop can carry several files, unlike the demo dialog. Clearing happens once
                // here, before all of them are read.
                deleteAll();
            }

            int tmpPickId;
            // The managers are passed by ref, so ReadHelper may replace the base-class references.
            ReadHelper.ReadFiles(fileNames, ref _viewerManager, ref _renderSourceDataManager, out tmpPickId);
            this._lastPickedObject = tmpPickId;
        }

        void ODeleteAllRibbonButton_Click(object sender, RoutedEventArgs e)
        {
            deleteAll();
        }

        void deleteAll()
        {
            DeleteHelper.DeleteAll(ref _viewerManager, ref _renderSourceDataManager);
            // Reset after deleting so that no handler passes the id of a removed object.
            this._lastPickedObject = -1;
        }

        /// <summary>
        /// Signature matches FilesDropDelegate; the source panel argument is ignored.
        /// </summary>
        void DropFilesHandler(object panelSource, string[] files)
        {
            readFiles(files);
        }

        /// <summary>
        /// The display handlers check the id inline instead of returning early; with -1 they make
        /// no call.
        /// </summary>
        void ONormalShadingRibbonButton_Click(object sender, RoutedEventArgs e)
        {
            if (this._lastPickedObject != -1)
            {
                _viewerManager.RenderDataVisualisationSettings.DisableFlatShading(this._lastPickedObject);
            }
        }

        void OFlatShadingRibbonButton_Click(object sender, RoutedEventArgs e)
        {
            if (this._lastPickedObject != -1)
            {
                _viewerManager.RenderDataVisualisationSettings.UseFlatShading(this._lastPickedObject);
            }
        }

        void OShowFacesRibbonButton_Click(object sender, RoutedEventArgs e)
        {
            if (this._lastPickedObject != -1)
            {
                _viewerManager.RenderDataVisualisationSettings.MeshVisualisationModeAllFace(this._lastPickedObject);
            }
        }

        void OShowMeshRibbonButton_Click(object sender, RoutedEventArgs e)
        {
            if (this._lastPickedObject != -1)
            {
                _viewerManager.RenderDataVisualisationSettings.MeshVisualisationModeAllLines(this._lastPickedObject);
            }
        }

        /// <summary>
        /// Passes the picked id to FlipNormals and keeps no state here.
        /// </summary>
        void OInvertNormal_Click(object sender, RoutedEventArgs e)
        {
            if (this._lastPickedObject != -1)
            {
                _viewerManager.RenderDataVisualisationSettings.FlipNormals(this._lastPickedObject);
            }
        }
    }
}
