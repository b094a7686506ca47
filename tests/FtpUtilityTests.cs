using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Xunit;

namespace LordeVan.Utilities.General.Tests
{
    /// <summary>
    /// Runs against the FTP servers that .ci/run starts; FTP_HOST, FTP_PORT, FTP_ACTIVE_PORT,
    /// FTP_USER and FTP_PASSWORD point elsewhere.
    /// </summary>
    public class FtpUtilityTests
    {
        private static string Setting(string name, string fallback)
        {
            return Environment.GetEnvironmentVariable(name) ?? fallback;
        }

        /// <summary>
        /// A random folder name keeps runs apart on the shared server.
        /// </summary>
        private readonly string folder = "/t" + Guid.NewGuid().ToString("N");
        private readonly string local = TestFolders.NewFolder();

        private static FtpUtility Connect(string portSetting = "FTP_PORT", string portDefault = "2121", bool passive = true)
        {
            string host = Setting("FTP_HOST", "127.0.0.1"), port = Setting(portSetting, portDefault);
            // Waits for the server to accept connections, with up to 50 retries 200 ms apart.
            // After that the SocketException propagates.
            for (int attempt = 0; ; attempt++)
            {
                try
                {
                    using (new TcpClient(host, int.Parse(port))) { break; }
                }
                catch (SocketException) when (attempt < 50)
                {
                    Thread.Sleep(200);
                }
            }
            // The port is passed as a string.
            return new FtpUtility(host, Setting("FTP_USER", "ftptest"), Setting("FTP_PASSWORD", "ftptest-password"), port, passive);
        }

        private void MakeFolder()
        {
            // Creates the folder with FtpWebRequest directly, always on the FTP_PORT server, so
            // the setup does not rely on FtpUtility.
            var request = (FtpWebRequest)WebRequest.Create(string.Format("ftp://{0}:{1}{2}", Setting("FTP_HOST", "127.0.0.1"), Setting("FTP_PORT", "2121"), folder));
            request.Method = WebRequestMethods.Ftp.MakeDirectory;
            request.Credentials = new NetworkCredential(Setting("FTP_USER", "ftptest"), Setting("FTP_PASSWORD", "ftptest-password"));
            request.GetResponse().Close();
        }

        [Fact]
        public void UploadsListDownloadsAndDeletes()
        {
            FtpUtility ftp = Connect();
            MakeFolder();
            string localFile = Path.Combine(local, "c.csv");
            File.WriteAllText(localFile, "from a file");

            ftp.UploadString("a,b", "a.csv", folder);
            ftp.UploadBytes(new byte[] { 1, 2, 3 }, "b.bin", folder);
            // The uploaded file keeps its local name, c.csv.
            ftp.UploadFile(localFile, folder);

            // The server's listing order is not fixed, hence OrderBy.
            Assert.Equal(new[] { "a.csv", "c.csv" }, ftp.GetFiles("*.csv", folder).OrderBy(n => n));
            Assert.Equal("a,b", ftp.DownloadFileToString("a.csv", folder, false));
            Assert.Equal(new byte[] { 1, 2, 3 }, ftp.DownloadFileToBytes("b.bin", folder, false));

            string target = TestFolders.NewFolder();
            // The last argument deletes the files after download, which the empty listing below
            // checks.
            ftp.DownLoadFiles(target, "*.csv", folder, true);
            Assert.Equal("a,b", File.ReadAllText(Path.Combine(target, "a.csv")));
            Assert.Equal("from a file", File.ReadAllText(Path.Combine(target, "c.csv")));
            Assert.Empty(ftp.GetFiles("*.csv", folder));

            ftp.DeleteFile("b.bin", folder);
            // A null pattern lists every file, so b.bin must be gone.
            Assert.Empty(ftp.GetFiles(null, folder));
        }

        [Fact]
        public void PassiveAndSslSettingsAreHonoured()
        {
            // The server on FTP_ACTIVE_PORT refuses passive mode and, like the other, offers no TLS.
            FtpUtility ftp = Connect("FTP_ACTIVE_PORT", "2122", false);
            string name = Guid.NewGuid().ToString("N") + ".bin";

            ftp.UploadBytes(new byte[] { 4, 5 }, name, "/");
            Assert.Equal(new[] { name }, ftp.GetFiles(name, "/"));
            Assert.Equal(new byte[] { 4, 5 }, ftp.DownloadFileToBytes(name, "/", true));

            ftp.UseSSL = true;
            // UseSSL takes effect on the next request. A server without TLS then fails with a
            // WebException.
            Assert.ThrowsAny<WebException>(() => ftp.GetFiles(null, "/"));
        }

        [Fact]
        public void RenamesAFileAtTheRoot()
        {
            FtpUtility ftp = Connect();
            string name = Guid.NewGuid().ToString("N");

            // With no folder argument the file goes to the root, where the download below finds
            // it.
            ftp.UploadString("moved", name + ".txt");
            ftp.RenameFile(name + ".txt", name + ".done", "/");

            Assert.Equal("moved", ftp.DownloadFileToString(name + ".done", "/", true));
        }

        [Fact]
        public void MissingFilesAndEscapingNamesFail()
        {
            FtpUtility ftp = Connect();
            MakeFolder();

            Assert.ThrowsAny<WebException>(() => ftp.DownloadFileToString("none.txt", folder, false));
            Assert.ThrowsAny<WebException>(() => ftp.DownloadFileToBytes("none.txt", folder, false));
            // A name that climbs out of the target folder is rejected before anything is written,
            // which the next line checks.
            Assert.Throws<ArgumentException>(() => ftp.Download(local, "..\\x.txt", folder));
            Assert.False(File.Exists(Path.Combine(Path.GetDirectoryName(local), "x.txt")));
        }
    }
}
