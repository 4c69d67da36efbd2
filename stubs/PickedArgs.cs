// Stand-in for the GARREREL viewer library: the event data of a pick in the render panel.
using System;

namespace GARREREL_Viewer_Source_2
{
    public class PickedArgs : EventArgs
    {
        public PickedArgs(int pickedObjectId)
        {
            PickedObjectId = pickedObjectId;
        }

        /// <summary>
        /// Id of the picked object, -1 when the pick hit none.
        /// </summary>
        public int PickedObjectId { get; }
    }
}
