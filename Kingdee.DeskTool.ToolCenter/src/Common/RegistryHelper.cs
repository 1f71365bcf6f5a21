using Microsoft.Win32;

namespace Kingdee.DeskTool.Detector.Common
{
    public class RegistryHelper
    {
        /// <summary>
        /// Returns the value under root\subKey, or "" when the key or the value is missing.
        /// </summary>
        public static object GetLocalRegistryValue(RegistryKey root, string subKey, string name)
        {
            using (RegistryKey key = root.OpenSubKey(subKey))
            {
                if (key == null)
                {
                    return "";
                }
                return key.GetValue(name, "");
            }
        }
    }
}
