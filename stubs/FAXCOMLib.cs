// Stand-in for FAXCOMLib, the Windows fax service's COM library, which can't be had here. No fax
// line is dialled: Send copies the document into <outbox>/<server>/<FaxNumber>/ under its own file
// name, so what would have gone down the line can be read back. <outbox> is the environment
// variable FAX_OUTBOX_FOLDER, else "fax-outbox" under the temp folder.
using System;
using System.IO;

namespace FAXCOMLib
{
    public interface FaxServer
    {
        void Connect(string serverName);
        object CreateDocument(string fileName);
        void Disconnect();
    }

    public class FaxServerClass : FaxServer
    {
        private string serverName;

        public void Connect(string serverName)
        {
            this.serverName = serverName;
        }

        public object CreateDocument(string fileName)
        {
            return new FaxDoc(serverName, fileName);
        }

        public void Disconnect()
        {
            serverName = null;
        }
    }

    public class FaxDoc
    {
        private readonly string serverName;
        private readonly string fileName;

        internal FaxDoc(string serverName, string fileName)
        {
            this.serverName = serverName;
            this.fileName = fileName;
        }

        public string FaxNumber { get; set; }

        /// <summary>
        /// Throws when the document does not exist, as the service would.
        /// </summary>
        public void Send()
        {
            string outbox = Environment.GetEnvironmentVariable("FAX_OUTBOX_FOLDER");
            if (string.IsNullOrEmpty(outbox))
            {
                outbox = Path.Combine(Path.GetTempPath(), "fax-outbox");
            }
            string folder = Path.Combine(outbox, serverName, FaxNumber);
            Directory.CreateDirectory(folder);
            File.Copy(fileName, Path.Combine(folder, Path.GetFileName(fileName)), true);
        }
    }
}
