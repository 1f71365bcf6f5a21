/*
 * Reads an appSettings value from an XML config file, appends exception details to a daily log
 * file in the application's base directory, and checks whether a URL answers an HTTP request. Only
 * Log uses the shared path and lock fields; the other helpers stand alone.
 */
using System;
using System.IO;
using System.Text;
using System.Xml;
using System.Net;

namespace K3ServiceUpdater
{
    class CommonClass
    {
        public static string GetAppSetting(string configPath, string appSettingKey)
        {
            XmlDocument doc = new XmlDocument();
            try
            {
                doc.Load(configPath);
                // Matches the first appSettings element anywhere in the document; if none exists,
                // node is null and the loop throws, which the catch turns into an empty string.
                XmlNode node = doc.SelectSingleNode("//appSettings");
                XmlElement element = null;
                // Only the add elements of appSettings itself are searched; the first with a
                // matching key wins.
                foreach (XmlNode candidate in node.SelectNodes("add"))
                {
                    XmlElement candidateElement = candidate as XmlElement;
                    if (candidateElement != null && candidateElement.HasAttribute("key") && candidateElement.GetAttribute("key") == appSettingKey)
                    {
                        element = candidateElement;
                        break;
                    }
                }
                // A missing key gives the same empty string as an unreadable file.
                if (element != null)
                    return element.GetAttribute("value");
                else
                    return "";
            }
            catch (Exception)
            {
                return "";
            }
        }

        static string exepath = AppDomain.CurrentDomain.BaseDirectory;
        static object obj = new object();
        public static void Log(Exception ex)
        {
            string filePath = Path.Combine(exepath, string.Format("{0}.log", DateTime.Now.ToString("yyyyMMdd")));
            // Serializes writers within this process so log lines do not interleave.
            lock (obj)
            {
                // Append mode creates the day's file if absent; any I/O error is swallowed so
                // logging never throws.
                try
                {
                    using (FileStream fs = new FileStream(filePath, FileMode.Append, FileAccess.Write))
                    {
                        using (StreamWriter sw = new StreamWriter(fs, Encoding.UTF8))
                        {
                            sw.WriteLine(DateTime.Now.ToString() + " , " + ex.Source + " , " + ex.TargetSite + " , " + ex.Message);
                        }
                    }
                }
                catch
                {
                }
            }
        }
        /// <summary>
        /// 检测是否能连接
        /// </summary>
        public static bool IsInternetConnected(string url)
        {
            // Create runs outside the try and only WebException is caught, so a malformed url
            // throws rather than returning false.
            HttpWebRequest _req = (HttpWebRequest)WebRequest.Create(url);
            _req.Timeout = 5000;    // don't let the request hang for long
            try
            {
                HttpWebResponse _resp = (HttpWebResponse)_req.GetResponse();
                _resp.Close();      // Close the response; don't want to leave the socket open
                return true;        // we got a good response; we have an internet connection
            }
            catch (WebException)
            {
                return false;       // no connection or an error response
            }
        }
    }
}
