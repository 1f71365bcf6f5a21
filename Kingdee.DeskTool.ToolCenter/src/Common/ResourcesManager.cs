using System;
using System.Drawing;
using System.IO;

namespace Kingdee.DeskTool.Detector.Common
{
    /// <summary>
    /// Loads the program's images from its Images folder; the tool center's own images are in
    /// Images/ToolCenter.
    /// </summary>
    public class ResourcesManager
    {
        private static readonly string ImagePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Images");

        public static Image LoadImage(string name)
        {
            return LoadImageFile(Path.Combine(ImagePath, name));
        }

        public static Image ToolCenterLoadImage(string name)
        {
            return LoadImageFile(Path.Combine(Path.Combine(ImagePath, "ToolCenter"), name));
        }

        /// <summary>
        /// Returns null when the file is missing.
        /// </summary>
        private static Image LoadImageFile(string file)
        {
            if (!File.Exists(file))
            {
                return null;
            }
            return Image.FromFile(file);
        }
    }
}
