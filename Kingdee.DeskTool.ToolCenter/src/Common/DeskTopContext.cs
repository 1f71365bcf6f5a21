namespace Kingdee.DeskTool.Detector.Common
{
    /// <summary>
    /// What the desktop program shares with its windows.
    /// </summary>
    public class DeskTopContext
    {
        private static KdSerDeskTopInfor _kdSerDeskTopInfor = new KdSerDeskTopInfor();

        public static KdSerDeskTopInfor KdSerDeskTopInfor
        {
            get { return _kdSerDeskTopInfor; }
        }
    }

    public class KdSerDeskTopInfor
    {
        /// <summary>
        /// The frame colour of the program's windows, as an HTML colour.
        /// </summary>
        public string CurrentFrameColor
        {
            get { return "#2D7DD2"; }
        }
    }
}
