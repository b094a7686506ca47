namespace LordeVan.Utilities.General
{
    using System;
    using System.IO;
    using FAXCOMLib;

    public class FaxUtility
    {
        /// <summary>
        /// Returns false on any failure instead of throwing; when no attachment is given, the text
        /// is faxed from a temporary .txt file that is deleted afterwards.
        /// </summary>
        public static bool send(string serverName, string FaxNumber, string text, string attachmentFileName)
        {
            FaxServer fx = new FaxServerClass();
            string file = attachmentFileName;

            try
            {
                if (string.IsNullOrEmpty(file))
                {
                    file = Path.GetTempPath() + Guid.NewGuid().ToString() + ".txt";
                    File.WriteAllText(file, text);
                }

                fx.Connect(serverName);
                FaxDoc txDoc = (FaxDoc)fx.CreateDocument(file);
                txDoc.FaxNumber = FaxNumber;
                txDoc.Send();

                return true;
            }
            catch
            {
                return false;
            }
            finally
            {
                // Runs on success and failure alike, even when Connect itself threw.
                fx.Disconnect();
                if (file != attachmentFileName)
                    File.Delete(file);
            }
        }
    }
}
