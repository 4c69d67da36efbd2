// Stand-in for the GARREREL drop panel library: a grid that hands on the files dropped on it.
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace GARREREL_DropFilePanel
{
    public delegate void FilesDropDelegate(object panelSource, string[] files);

    public class DropFileGrid : Grid
    {
        public event FilesDropDelegate OnFilesDrop;

        public DropFileGrid()
        {
            AllowDrop = true;
            // Without a background the empty parts of the grid take no drop.
            Background = Brushes.Transparent;
        }

        protected override void OnDrop(DragEventArgs e)
        {
            base.OnDrop(e);
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                OnFilesDrop?.Invoke(this, (string[])e.Data.GetData(DataFormats.FileDrop));
            }
        }
    }
}
