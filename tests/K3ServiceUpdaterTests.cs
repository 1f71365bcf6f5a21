/*
 * Tests XmlFiles and CommonClass against a temporary file that each test instance creates and
 * Dispose deletes. The checks cover XPath node lookup, reading appSettings values, appending
 * exception lines to a dated log, and probing an HTTP address against a local listener or a closed
 * port.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using K3ServiceUpdater;
using Xunit;

namespace Tests
{
    public class K3ServiceUpdaterTests : IDisposable
    {
        /// <summary>
        /// GetTempFileName creates an empty file, so each test writes the content it needs before
        /// reading.
        /// </summary>
        private readonly string file = Path.GetTempFileName();

        public void Dispose()
        {
            File.Delete(file);
        }

        [Fact]
        public void XmlFilesLoadsAFileAndReadsItsNodes()
        {
            File.WriteAllText(file, "<HeadFunc><AppFuncs title='Tools'><Func Name='a'>First</Func><Func Name='b'>Second</Func></AppFuncs></HeadFunc>");
            XmlFiles xml = new XmlFiles(file);

            Assert.Equal("b", ((System.Xml.XmlElement)xml.FindNode("//Func[@Name='b']")).GetAttribute("Name"));
            Assert.Equal("First", xml.GetNodeValue("//Func[@Name='a']"));
            // The expected count of 2 matches the two Func children of the single AppFuncs node.
            Assert.Equal(2, xml.GetNodeList("HeadFunc/AppFuncs").Count);
        }

        [Fact]
        public void XmlFilesGivesNullForAMissingNodeAndThrowsReadingItsText()
        {
            File.WriteAllText(file, "<HeadFunc />");
            XmlFiles xml = new XmlFiles(file);

            Assert.Null(xml.FindNode("//Func"));
            // FindNode gives null for the absent node, so reading its value throws instead of
            // returning a value.
            Assert.Throws<NullReferenceException>(() => xml.GetNodeValue("//Func"));
        }

        [Fact]
        public void GetAppSettingReturnsTheValueOfTheKey()
        {
            File.WriteAllText(file, "<configuration><appSettings><add key='a' value='1' /><add key='b' value='2' /></appSettings></configuration>");

            Assert.Equal("2", CommonClass.GetAppSetting(file, "b"));
        }

        [Fact]
        public void GetAppSettingReturnsEmptyWhenTheKeyFileOrSectionIsMissing()
        {
            File.WriteAllText(file, "<configuration><appSettings><add key='a' value='1' /></appSettings></configuration>");
            // Three cases each give an empty string: an absent key, a path with no file behind it,
            // and an add entry that is not inside appSettings.
            Assert.Equal("", CommonClass.GetAppSetting(file, "missing"));
            Assert.Equal("", CommonClass.GetAppSetting(file + ".missing", "a"));
            File.WriteAllText(file, "<configuration><connectionStrings><add key='a' value='1' /></connectionStrings></configuration>");
            Assert.Equal("", CommonClass.GetAppSetting(file, "a"));
        }

        [Fact]
        public void LogAppendsALineAboutTheExceptionToTodaysFile()
        {
            // The log is named by today's date in yyyyMMdd form under the base directory. Lines
            // from earlier runs may already be there, so only the lines added after before are
            // checked.
            string log = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, DateTime.Now.ToString("yyyyMMdd") + ".log");
            int before = File.Exists(log) ? File.ReadAllLines(log).Length : 0;

            CommonClass.Log(new InvalidOperationException("log test " + Guid.NewGuid()));
            CommonClass.Log(new InvalidOperationException("second line"));

            string[] lines = File.ReadAllLines(log);
            Assert.Equal(before + 2, lines.Length);
            Assert.Contains("log test ", lines[before]);
            // The second line ends with a space, a comma, a space and the exception's message.
            Assert.EndsWith(" , second line", lines[before + 1]);
        }

        /// <summary>
        /// Binding port 0 lets the system choose a free port. Stopping the listener releases it, so
        /// the port is almost surely unused by the test that follows.
        /// </summary>
        private static int FreePort()
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        [Fact]
        public void IsInternetConnectedIsTrueWhenTheAddressAnswers()
        {
            string address = "http://127.0.0.1:" + FreePort() + "/";
            using (HttpListener listener = new HttpListener())
            {
                listener.Prefixes.Add(address);
                listener.Start();
                // The server thread answers exactly one request with status 200. Join waits for
                // that reply before the listener is disposed.
                Thread server = new Thread(delegate()
                {
                    HttpListenerContext context = listener.GetContext();
                    context.Response.StatusCode = 200;
                    context.Response.Close();
                });
                server.Start();

                Assert.True(CommonClass.IsInternetConnected(address));
                server.Join();
            }
        }

        [Fact]
        public void IsInternetConnectedIsFalseOnAClosedPort()
        {
            // Nothing listens on the released port, so the connection is refused and the check
            // gives false.
            Assert.False(CommonClass.IsInternetConnected("http://127.0.0.1:" + FreePort() + "/"));
        }

        [Fact]
        public void IsInternetConnectedThrowsForAMalformedOrNonHttpAddress()
        {
            Assert.Throws<UriFormatException>(() => CommonClass.IsInternetConnected("not an address"));
            // A file URI is a valid Uri, so this case fails with an InvalidCastException rather
            // than a format error.
            Assert.Throws<InvalidCastException>(() => CommonClass.IsInternetConnected("file:///tmp/x"));
        }
    }
}
