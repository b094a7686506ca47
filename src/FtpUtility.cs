using System;
using System.Linq;
using System.Text;
using log4net;
using System.IO;
using System.Net;
using System.Reflection;

namespace LordeVan.Utilities.General
{
    /// <summary>
    /// Utilities for interacting with an FTP server.
    /// </summary>
    public class FtpUtility
    {
        #region LogDeclaration

        /// <summary>
        /// The Logging class.
        /// </summary>
        private log4net.ILog Log
        {
            get { return _log; }
        }

        private readonly ILog _log = LogManager.GetLogger(typeof(FtpUtility));        

        #endregion

        #region Properties

        /// <summary>
        /// Password used to connect to the ftp server.
        /// </summary>
        public string Password { get { return this.strPassword; } set { this.strPassword = value; } }

        /// <summary>
        /// Username used to connect to the ftp server.
        /// </summary>
        public string Username { get { return this.strUsername; } set { this.strUsername = value; } }

        /// <summary>
        /// Used to determin if PASV or PORT is used to connect to the FTP server.
        /// </summary>
        public bool UsePassive { get { return this.boolUsePassive; } set { this.boolUsePassive = value; } }

        /// <summary>
        /// The IP address or Domain name of the FTP server.
        /// </summary>
        public string FTPServerAddress { get { return this.strFtpServerAddress; } set { this.strFtpServerAddress = value; } }

        /// <summary>
        /// The port used to connect to the FTP server.
        /// </summary>
        public string FTPPort { get { return this.strFTPPort; } set { this.strFTPPort = value; } }

        /// <summary>
        /// Determines whether or not to use SSL
        /// </summary>
        public bool UseSSL { get; set; }
        #endregion

        #region Private Fields

        /// <summary>
        /// The IP address or Domain name of the FTP server.
        /// </summary>
        private string strFtpServerAddress = "";

        /// <summary>
        /// Username used to connect to the ftp server.
        /// </summary>
        private string strUsername = "";

        /// <summary>
        /// Password used to connect to the ftp server.
        /// </summary>
        private string strPassword = "";

        /// <summary>
        /// The port used to connect to the FTP server.
        /// </summary>
        private string strFTPPort = "";

        /// <summary>
        /// Used to determin if PASV or PORT is used to connect to the FTP server.
        /// </summary>
        private bool boolUsePassive = true;

        #endregion

        #region Constructors

        /// <summary>
        /// Creates a new FTP Client instance.
        /// </summary>
        public FtpUtility()
        {
            Initialize();
        }

        /// <summary>
        /// Creates a new FTP Client instance.
        /// </summary>
        /// <param name="strAddress">
        /// The IP address or Domain Name of the FTP server.
        /// </param>
        /// <param name="strUsername">
        /// The username used to logon to the FTP server.
        /// </param>
        /// <param name="strPassword">
        /// The password used to logon to the FTP server.
        /// </param>
        public FtpUtility(string strAddress, string strUsername, string strPassword)
        {
            Initialize();
            this.FTPServerAddress = strAddress;
            this.Username = strUsername;
            this.Password = strPassword;
        }

        /// <summary>
        /// Creates a new FTP Client instance.
        /// </summary>
        /// <param name="strAddress">
        /// The IP address or Domain Name of the FTP server.
        /// </param>
        /// <param name="strUsername">
        /// The username used to logon to the FTP server.
        /// </param>
        /// <param name="strPassword">
        /// The password used to logon to the FTP server.
        /// </param>
        /// <param name="blUsePassive">
        /// Use PASV or PORT.
        /// </param>
        public FtpUtility(string strAddress, string strUsername, string strPassword, bool blUsePassive)
        {
            Initialize();
            this.FTPServerAddress = strAddress;
            this.Username = strUsername;
            this.Password = strPassword;
            this.UsePassive = blUsePassive;
        }

        /// <summary>
        /// Creates a new FTP Client instance.
        /// </summary>
        /// <param name="strAddress">
        /// The IP address or Domain Name of the FTP server.
        /// </param>
        /// <param name="strUsername">
        /// The username used to logon to the FTP server.
        /// </param>
        /// <param name="strPassword">
        /// The password used to logon to the FTP server.
        /// </param>
        /// <param name="strFTPPort">
        /// The FTP port.
        /// </param>
        public FtpUtility(string strAddress, string strUsername, string strPassword, string strFTPPort)
        {
            Initialize();
            this.FTPServerAddress = strAddress;
            this.Username = strUsername;
            this.Password = strPassword;
            this.FTPPort = strFTPPort;
        }

        /// <summary>
        /// Creates a new FTP Client instance.
        /// </summary>
        /// <param name="strAddress">
        /// The IP address or Domain Name of the FTP server.
        /// </param>
        /// <param name="strUsername">
        /// The username used to logon to the FTP server.
        /// </param>
        /// <param name="strPassword">
        /// The password used to logon to the FTP server.
        /// </param>
        /// <param name="strFTPPort">
        /// The FTP port.
        /// </param>
        /// <param name="blUsePassive">
        /// Use PASV or PORT.
        /// </param>
        public FtpUtility(string strAddress, string strUsername, string strPassword, string strFTPPort, bool blUsePassive)
        {
            Initialize();
            this.FTPServerAddress = strAddress;
            this.Username = strUsername;
            this.Password = strPassword;
            this.FTPPort = strFTPPort;
            this.UsePassive = blUsePassive;
        }

        /// <summary>
        /// Initializes the SSL, and makes the INIT calls.
        /// </summary>
        private void Initialize()
        {
            //See SO #3067678 on stack for origin of code.
            UseSSL = false;
            // This runs on every constructor and changes process-wide FtpWebRequest state before
            // any request is created.
            SetMethodRequiresCWD();
        }
        #endregion

        /// <summary>
        /// Method added to force MinGW libftpd library to use the correct protocol.
        ///
        ///  Fixes
        ///  Exception Type: System.Net.WebException
        ///  Exception Message: The server committed a protocol violation. Section=ResponseStatusLine
        /// </summary>
        private static void SetMethodRequiresCWD()
        {
            // FtpWebRequest has no public way to set this, so its private method table is changed
            // by reflection. KnownMethodInfo is static, so the change applies to every
            // FtpWebRequest in the process, not only to this instance. Each field is looked up by
            // its .NET Framework name, then by its Mono name.
            var ftp = typeof(FtpWebRequest);
            var info = ftp.GetField("m_MethodInfo", BindingFlags.NonPublic | BindingFlags.Instance) ?? ftp.GetField("_methodInfo", BindingFlags.NonPublic | BindingFlags.Instance);

            var fiv = info.FieldType;
            var lst = fiv.GetField("KnownMethodInfo", BindingFlags.NonPublic | BindingFlags.Static) ?? fiv.GetField("s_knownMethodInfo", BindingFlags.NonPublic | BindingFlags.Static);
            var known = (Array)lst.GetValue(null);           
            var fi = fiv.GetField("Flags", BindingFlags.NonPublic | BindingFlags.Instance);

            // This bit is OR-ed into the flags of every known method. Setting a bit that is
            // already set changes nothing, so running this on each constructor call has the same
            // effect as running it once.
            int value = 0x100;
            foreach (var v in known)
            {
                int val = (int)fi.GetValue(v);
                val |= value;
                fi.SetValue(v, val);
            }

        }

        #region Util Methods

        /// <summary>
        /// Returns a list of files from the FTP server.
        /// </summary>
        /// <param name="WildCard">
        /// Specifies a wildcard filter for the FTP file System.
        /// </param>
        /// <param name="strServerPath">
        /// The directory on the FTP server to 
        /// from which to retrieve the Files.
        /// </param>
        /// <returns>
        /// Returns an array of strings, with each 
        /// item containing a filename from the 
        /// server.
        /// </returns>
        public string[] GetFiles(string WildCard, string strServerPath)
        {
            FtpWebRequest request;
            FtpWebResponse response = null;
            Stream reader = null;
            string strResult = "";
            UriBuilder builder = new UriBuilder();
            try
            {
                builder.Scheme = "ftp";
                builder.Host = FTPServerAddress;
                // An empty FTPPort leaves the scheme's default port in place. A null FTPPort
                // throws here, and a non-numeric one makes int.Parse throw a FormatException.
                if (!FTPPort.Equals(""))
                {
                    builder.Port = int.Parse(FTPPort);
                }

                if (string.IsNullOrEmpty(WildCard))
                {
                    builder.Path = strServerPath;
                }
                else
                {
                    if (strServerPath.EndsWith("/"))
                    {
                        builder.Path = strServerPath + WildCard;
                    }
                    else
                    {
                        builder.Path = strServerPath + "/" + WildCard;
                    }
                }
                Uri uri = builder.Uri;

                request = (FtpWebRequest)FtpWebRequest.Create(uri);
                // KeepAlive is false, so each call opens and closes its own control connection and
                // no session carries over between calls.
                request.KeepAlive = false;
                request.UsePassive = UsePassive;
                request.EnableSsl = UseSSL;
                // NLST returns bare names, one per line, with no size or date columns. The split
                // below relies on that format.
                request.Method = "NLST";
                request.Credentials = new NetworkCredential(Username, Password);

                response = (FtpWebResponse)request.GetResponse();
                reader = response.GetResponseStream();

                //Reads byte by byte to ensure that even if ftp server produces an error, the data read so far is kept.
                StringBuilder stringBuilder = new StringBuilder();
                int b;
                // Reading byte by byte keeps whatever arrived before a failure. Each byte becomes
                // one char as it stands, so a multi-byte name comes back as several separate
                // chars, not as one decoded character.
                while ((b = reader.ReadByte()) != -1)
                {
                    stringBuilder.Append(Convert.ToChar(b));
                }

                strResult = stringBuilder.ToString();
            }
            #region Exception Handling
            catch (WebException webEx)
            {
                //----------------------------------
                //Gracefully handles situation that 
                //path case is incorrect.
                //----------------------------------
                if (webEx.Message == "The remote server returned an error: (550) File unavailable (e.g., file not found, no access).")
                {
                    string errorMessageBuider = null;
                    UriBuilder subBuilder = new UriBuilder();
                    subBuilder.Scheme = "ftp";
                    subBuilder.Host = FTPServerAddress;
                    if (!FTPPort.Equals(""))
                    {
                        subBuilder.Port = int.Parse(FTPPort);
                    }
                    // Walks the path the server rejected, one prefix at a time. For example,
                    // "/in/sub/a.csv" has the segments "/", "in/", "sub/", "a.csv", so it probes
                    // "/", "/in/", "/in/sub/", then the full path. The first prefix that fails is
                    // named in the error.
                    foreach (string Folder in webEx.Response.ResponseUri.Segments)
                    {
                        FtpWebResponse subReponse = null;
                        Stream subReader = null;
                        try
                        {
                            if (Folder != "/")
                            {
                                subBuilder.Path += Folder;
                            }
                            Uri subUri = subBuilder.Uri;
                            FtpWebRequest subrequest = (FtpWebRequest)FtpWebRequest.Create(subUri);
                            subrequest.KeepAlive = false;
                            subrequest.Method = "NLST";
                            subrequest.EnableSsl = UseSSL;
                            subrequest.UsePassive = UsePassive;
                            subrequest.Credentials = new NetworkCredential(Username, Password);

                            subReponse = (FtpWebResponse)subrequest.GetResponse();
                            subReader = subReponse.GetResponseStream();
                        }
                        catch
                        {
                            errorMessageBuider = "Cannot access the ftp file or directory, check that \"" + subBuilder.Uri.ToString() + "\" is a valid ftp path, path may be case sensitive.";
                            Log.Error(errorMessageBuider, webEx);
                            throw new Exception(errorMessageBuider, webEx);
                        }
                        finally
                        {
                            Log.Debug("Attempted URI " + subBuilder.Uri.ToString());
                            if (subReader != null)
                                subReader.Close();
                            if (subReponse != null)
                                subReponse.Close();
                        }
                    }
                    // Reached only when every prefix could be listed. The exact full URI is then
                    // reported instead.
                    errorMessageBuider = "Cannot access URI\"" + builder.Uri.ToString() + "\", check directory and file name, ftp server may be case sensitive.";
                    Log.Error(errorMessageBuider, webEx);
                    throw new Exception(errorMessageBuider, webEx);
                }
                Log.Error("Error in Download method", webEx);
                throw;
            }
            catch (Exception Ex)
            {
                // Non-web failures, such as an invalid port or a bad URI, are logged and rethrown
                // unchanged.
                this._log.Error("Error in Download method.", Ex);
                throw;
            }
            finally
            {
                if (reader != null)
                    reader.Close();
                if (response != null)
                    response.Close();
            }
            #endregion

            // The CRLF check must come first. Splitting "a\r\nb" on '\n' alone would leave "a\r"
            // with a trailing carriage return.
            if (strResult.Contains("\r\n"))
            {
                return strResult.Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
            }
            else if (strResult.Contains("\n"))
            {
                return strResult.Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
            }
            else if (!string.IsNullOrEmpty(strResult))
            {
                // A single name with no line break is returned as a one-element array. Empty
                // output gives an empty array, never null.
                return new string[1] { strResult };
            }
            else
            {
                return new string[0];
            }
        }

        /// <summary>
        /// Deletes a file from the ftp server.
        /// </summary>
        /// <param name="strFile">
        /// The file to delete.
        /// </param>
        /// <param name="strServerPath">
        /// The directory on the FTP server containing the file specified by "strFile".
        /// </param>
        public void DeleteFile(string strFile, string strServerPath)
        {
            //clean up server path
            strServerPath = strServerPath.Trim();
            if (strServerPath.EndsWith("/") == false)
                strServerPath += "/";

            FtpWebRequest request;
            FtpWebResponse response = null;
            Stream reader = null;
            UriBuilder builder = new UriBuilder();
            try
            {
                builder.Scheme = "ftp";
                builder.Host = FTPServerAddress;
                if (!FTPPort.Equals(""))
                {
                    builder.Port = int.Parse(FTPPort);
                }
                builder.Path = strServerPath + strFile;
                Uri uri = builder.Uri;

                request = (FtpWebRequest)FtpWebRequest.Create(uri);
                request.KeepAlive = false;
                // A 550 reply to DELE goes through the same path probing as GetFiles, but nothing
                // is logged here.
                request.Method = "DELE";
                request.UseBinary = true;
                request.Credentials = new NetworkCredential(Username, Password);
                request.EnableSsl = UseSSL;
                response = (FtpWebResponse)request.GetResponse();
                reader = response.GetResponseStream();
            }
            #region Exceptions Handling
            catch (WebException webEx)
            {
                //----------------------------------
                //Gracefully handles situation that 
                //path case is incorrect.
                //----------------------------------
                if (webEx.Message == "The remote server returned an error: (550) File unavailable (e.g., file not found, no access).")
                {
                    string errorMessageBuider = null;
                    UriBuilder subBuilder = new UriBuilder();
                    subBuilder.Scheme = "ftp";
                    subBuilder.Host = FTPServerAddress;
                    if (!FTPPort.Equals(""))
                    {
                        subBuilder.Port = int.Parse(FTPPort);
                    }
                    foreach (string Folder in webEx.Response.ResponseUri.Segments)
                    {
                        FtpWebResponse subReponse = null;
                        Stream subReader = null;
                        try
                        {
                            if (Folder != "/")
                            {
                                subBuilder.Path += Folder;
                            }
                            Uri subUri = subBuilder.Uri;
                            FtpWebRequest subrequest = (FtpWebRequest)FtpWebRequest.Create(subUri);
                            subrequest.KeepAlive = false;
                            subrequest.Method = "NLST";
                            subrequest.EnableSsl = UseSSL;
                            subrequest.UsePassive = UsePassive;
                            subrequest.Credentials = new NetworkCredential(Username, Password);

                            subReponse = (FtpWebResponse)subrequest.GetResponse();
                            subReader = subReponse.GetResponseStream();
                        }
                        catch
                        {
                            errorMessageBuider = "Cannot access the ftp file or directory, check that \"" + subBuilder.Uri.ToString() + "\" is a valid ftp path, path may be case sensitive.";
                            throw new Exception(errorMessageBuider, webEx);
                        }
                        finally
                        {
                            if (subReader != null)
                                subReader.Close();
                            if (subReponse != null)
                                subReponse.Close();
                        }
                    }
                    errorMessageBuider = "Cannot access URI\"" + builder.Uri.ToString() + "\", check directory and file name, ftp server may be case sensitive.";
                    throw new Exception(errorMessageBuider, webEx);
                }
                throw;
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                if (reader != null)
                    reader.Close();
                if (response != null)
                    response.Close();
            }
            #endregion
        }

        /// <summary>
        /// Downloads all files into a local directory.
        /// </summary>
        /// <param name="strPath">
        /// The local directory where files will be placed.
        /// </param>
        /// <param name="strFileNamePattern">
        /// A wildcard filter for files to download. 
        /// <example>
        /// Download all CSV Files => "*.csv".
        /// </example>
        /// </param>
        /// <param name="strServerPath">
        /// The directory on the FTP server to download from.
        /// </param>
        /// <param name="blnDeleteFileFromFtp">
        /// Deletes each file from the FTP server,
        /// after it has been successfully downloaded.
        /// </param>
        public void DownLoadFiles(string strPath, string strFileNamePattern, string strServerPath, bool blnDeleteFileFromFtp)
        {
            // The wildcard is matched on the server. Each returned name is then downloaded
            // separately, and if one fails, the files after it are not attempted.
            string[] strFiles = GetFiles(strFileNamePattern, strServerPath);

            foreach (string strFile in strFiles)
            {
                Download(strPath, strFile, strServerPath, blnDeleteFileFromFtp);
            }
        }

        /// <summary>
        /// Downloads a single file from the FTP server.
        /// </summary>
        /// <param name="strPath">
        /// The local directory, where the downloaded file will be placed.
        /// </param>
        /// <param name="strFile">
        /// The name of the file to download.
        /// </param>
        /// <param name="strServerPath">
        /// The path to the file on the FTP server.
        /// </param>
        public void Download(string strPath, string strFile, string strServerPath)
        {
            Download(strPath, strFile, strServerPath, false);
        }


        /// <summary>
        /// Downloads a single file from the FTP server.
        /// </summary>
        /// <param name="strPath">
        /// The local directory, where the downloaded file will be placed.
        /// </param>
        /// <param name="strFile">
        /// The name of the file to download.
        /// </param>
        /// <param name="strServerPath">
        /// The path to the file on the FTP server.
        /// </param>
        /// <param name="blnDeleteFileFromFtp">
        /// Deletes the file from the FTP server,
        /// after it has been successfully downloaded.
        /// </param>
        public void Download(string strPath, string strFile, string strServerPath, bool blnDeleteFileFromFtp)
        {
            //clean up server path
            strServerPath = strServerPath.Trim();
            if (strServerPath.EndsWith("/") == false)
                strServerPath += "/";

            FtpWebRequest request;
            FileStream localFileStream = null;
            FtpWebResponse response = null;
            Stream reader = null;
            UriBuilder builder = new UriBuilder();
            try
            {
                // The local file is created before the server is contacted. FileMode.Create
                // truncates an existing file, so a failed transfer leaves an empty or partial file
                // behind.
                localFileStream = new FileStream(GetLocalFilePath(strPath, strFile), FileMode.Create);

                builder.Scheme = "ftp";
                builder.Host = FTPServerAddress;
                if (!FTPPort.Equals(""))
                {
                    builder.Port = int.Parse(FTPPort);
                }
                builder.Path = strServerPath + strFile;
                Uri uri = builder.Uri;

                request = (FtpWebRequest)FtpWebRequest.Create(uri);
                request.KeepAlive = false;
                request.Method = WebRequestMethods.Ftp.DownloadFile;
                request.UseBinary = true;
                request.Credentials = new NetworkCredential(Username, Password);
                request.EnableSsl = UseSSL;
                request.UsePassive = UsePassive;

                response = (FtpWebResponse)request.GetResponse();
                reader = response.GetResponseStream();

                // Copies in 2048-byte chunks until Read returns 0, which marks the end of the
                // remote file.
                Int32 Length = 2048;
                Byte[] buffer = new Byte[Length];
                int bytesRead = reader.Read(buffer, 0, Length);
                while (bytesRead > 0)
                {
                    localFileStream.Write(buffer, 0, bytesRead);
                    bytesRead = reader.Read(buffer, 0, Length);
                }

                // The local file is closed, and so flushed, before the remote file is deleted. The
                // delete runs only after the whole file has been written and inside the same try
                // block. A delete failure is therefore reported through this method's handlers.
                localFileStream.Close();
                if (blnDeleteFileFromFtp)
                    DeleteFile(strFile, strServerPath);
            }
            #region Exceptions
            catch (WebException webEx)
            {
                //----------------------------------
                //Gracefully handles situation that 
                //path case is incorrect.
                //----------------------------------
                if (webEx.Message == "The remote server returned an error: (550) File unavailable (e.g., file not found, no access).")
                {
                    string errorMessageBuider = null;
                    UriBuilder subBuilder = new UriBuilder();
                    subBuilder.Scheme = "ftp";
                    subBuilder.Host = FTPServerAddress;
                    if (!FTPPort.Equals(""))
                    {
                        subBuilder.Port = int.Parse(FTPPort);
                    }
                    foreach (string Folder in webEx.Response.ResponseUri.Segments)
                    {
                        FtpWebResponse subReponse = null;
                        Stream subReader = null;
                        try
                        {
                            if (Folder != "/")
                            {
                                subBuilder.Path += Folder;
                            }
                            Uri subUri = subBuilder.Uri;
                            FtpWebRequest subrequest = (FtpWebRequest)FtpWebRequest.Create(subUri);
                            subrequest.KeepAlive = false;
                            subrequest.Method = "NLST";
                            subrequest.EnableSsl = UseSSL;
                            subrequest.UsePassive = UsePassive;
                            subrequest.Credentials = new NetworkCredential(Username, Password);

                            subReponse = (FtpWebResponse)subrequest.GetResponse();
                            subReader = subReponse.GetResponseStream();
                        }
                        catch
                        {
                            errorMessageBuider = "Cannot access the ftp file or directory, check that \"" + subBuilder.Uri.ToString() + "\" is a valid ftp path, path may be case sensitive.";
                            Log.Error(errorMessageBuider, webEx);
                            throw new Exception(errorMessageBuider, webEx);
                        }
                        finally
                        {
                            Log.Debug("Attempted URI " + subBuilder.Uri.ToString());
                            if (subReader != null)
                                subReader.Close();
                            if (subReponse != null)
                                subReponse.Close();
                        }
                    }
                    errorMessageBuider = "Cannot access URI\"" + builder.Uri.ToString() + "\", check directory and file name, ftp server may be case sensitive.";
                    Log.Error(errorMessageBuider, webEx);
                    throw new Exception(errorMessageBuider, webEx);
                }
                Log.Error("Error in Download method", webEx);
                throw;
            }
            catch (Exception Ex)
            {
                _log.Error("Error in Download method.", Ex);
                throw;
            }
            finally
            {
                // The local file is closed first so that its data is flushed whatever happens to
                // the network streams.
                if (localFileStream != null)
                    localFileStream.Close();
                if (reader != null)
                    reader.Close();
                if (response != null)
                    response.Close();
            }
            #endregion
        }

        /// <summary>
        /// Builds the local path for a downloaded file and makes sure
        /// it lies within the local directory.
        /// </summary>
        private static string GetLocalFilePath(string strPath, string strFile)
        {
            // The unnormalized joined path is what gets returned. The full-path check only
            // validates it.
            string localPath = strPath + "\\" + strFile;
            // The trailing separator stops a sibling directory from passing the check. For
            // example, base "C:\in\" does not prefix "C:\in2\x", and "..\x" under "C:\in" resolves
            // to "C:\x" and is rejected.
            string basePath = Path.GetFullPath(strPath + "\\");
            string fullPath = Path.GetFullPath(localPath);
            if (!fullPath.StartsWith(basePath, StringComparison.OrdinalIgnoreCase))
                throw new ArgumentException("The file name \"" + strFile + "\" resolves outside the local directory.", "strFile");
            return localPath;
        }

        /// <summary>
        /// Downloads a Single file from the FTP server.
        /// </summary>
        /// <param name="strPath">
        /// The local directory, where the downloaded file will be placed.
        /// </param>
        /// <param name="strFile">
        /// The name of the file to download.
        /// </param>
        public void Download(string strPath, string strFile)
        {
            try
            {
                // An empty server path becomes "/", so the file is read from the server root.
                Download(strPath, strFile, "");
            }
            catch (Exception Ex)
            {
                _log.Error("Error in Download method.", Ex);
                throw;
            }
        }

        /// <summary>
        /// Downloads a file from the FTP server and returns the contents
        /// as a string.
        /// </summary>
        /// <param name="strFile">
        /// The file name to downlaod.
        /// </param>
        /// <param name="strServerPath">
        /// The directory on the FTP server from
        /// which the file will be downloaded.
        /// </param>
        /// <param name="blnDeleteFileFromFtp">
        /// Deletes the file on the FTP server when
        /// set to true.
        /// </param>
        /// <returns>
        /// Returns the File data.
        /// </returns>
        public string DownloadFileToString(string strFile, string strServerPath, bool blnDeleteFileFromFtp)
        {
            string strResult = null;
            //clean up server path
            strServerPath = strServerPath.Trim();
            if (strServerPath.EndsWith("/") == false)
                strServerPath += "/";

            FtpWebRequest request;
            FtpWebResponse response = null;
            Stream reader = null;
            UriBuilder builder = new UriBuilder();
            try
            {
                builder.Scheme = "ftp";
                builder.Host = FTPServerAddress;
                if (!FTPPort.Equals(""))
                {
                    builder.Port = int.Parse(FTPPort);
                }

                builder.Path = strServerPath + strFile;
                Uri uri = builder.Uri;

                request = (FtpWebRequest)FtpWebRequest.Create(uri);
                request.KeepAlive = false;
                request.Method = WebRequestMethods.Ftp.DownloadFile;
                request.UseBinary = true;
                request.Credentials = new NetworkCredential(Username, Password);
                request.EnableSsl = UseSSL;
                request.UsePassive = UsePassive;

                response = (FtpWebResponse)request.GetResponse();
                reader = response.GetResponseStream();
                // StreamReader decodes the data as text, with UTF-8 as its default. Disposing it
                // also closes the response stream, and the finally block then closes that stream
                // again.
                using (StreamReader ftpReader = new StreamReader(reader))
                {
                    strResult = ftpReader.ReadToEnd();
                }
            }
            #region Exceptions
            catch (WebException webEx)
            {
                //----------------------------------
                //Gracefully handles situation that 
                //path case is incorrect.
                //----------------------------------
                if (webEx.Message == "The remote server returned an error: (550) File unavailable (e.g., file not found, no access).")
                {
                    string errorMessageBuider = null;
                    UriBuilder subBuilder = new UriBuilder();
                    subBuilder.Scheme = "ftp";
                    subBuilder.Host = FTPServerAddress;
                    if (!FTPPort.Equals(""))
                    {
                        subBuilder.Port = int.Parse(FTPPort);
                    }
                    foreach (string Folder in webEx.Response.ResponseUri.Segments)
                    {
                        FtpWebResponse subReponse = null;
                        Stream subReader = null;
                        try
                        {
                            if (Folder != "/")
                            {
                                subBuilder.Path += Folder;
                            }
                            Uri subUri = subBuilder.Uri;
                            FtpWebRequest subrequest = (FtpWebRequest)FtpWebRequest.Create(subUri);
                            subrequest.KeepAlive = false;
                            subrequest.Method = "NLST";
                            subrequest.EnableSsl = UseSSL;
                            subrequest.UsePassive = UsePassive;
                            subrequest.Credentials = new NetworkCredential(Username, Password);

                            subReponse = (FtpWebResponse)subrequest.GetResponse();
                            subReader = subReponse.GetResponseStream();
                        }
                        catch
                        {
                            errorMessageBuider = "Cannot access the ftp file or directory, check that \"" + subBuilder.Uri.ToString() + "\" is a valid ftp path, path may be case sensitive.";
                            Log.Error(errorMessageBuider, webEx);
                            throw new Exception(errorMessageBuider, webEx);
                        }
                        finally
                        {
                            Log.Debug("Attempted URI " + subBuilder.Uri.ToString());
                            if (subReader != null)
                                subReader.Close();
                            if (subReponse != null)
                                subReponse.Close();
                        }
                    }
                    errorMessageBuider = "Cannot access URI\"" + builder.Uri.ToString() + "\", check directory and file name, ftp server may be case sensitive.";
                    Log.Error(errorMessageBuider, webEx);
                    throw new Exception(errorMessageBuider, webEx);
                }
                Log.Error("Error in Download method", webEx);
                throw;
            }
            catch (Exception Ex)
            {
                _log.Error("Error in DeleteFile method.", Ex);
                throw;
            }
            finally
            {
                if (reader != null) 
                    reader.Close();
                if (response != null)
                    response.Close();
            }
            #endregion
            // The delete happens only after a complete read, and outside the try block, so a
            // delete failure reaches the caller without going through this method's handlers.
            if (blnDeleteFileFromFtp)
                DeleteFile(strFile, strServerPath);
            return strResult;
        }

        /// <summary>
        /// Downloads a file from the FTP server and returns the contents
        /// as a byte Array.
        /// </summary>
        /// <param name="strFile">
        /// The file name to downlaod.
        /// </param>
        /// <param name="strServerPath">
        /// The directory on the FTP server from
        /// which the file will be downloaded.
        /// </param>
        /// <param name="blnDeleteFileFromFtp">
        /// Deletes the file on the FTP server when
        /// set to true.
        /// </param>
        /// <returns>
        /// Returns the File data.
        /// </returns>
        public byte[] DownloadFileToBytes(string strFile, string strServerPath, bool blnDeleteFileFromFtp)
        {
            byte[] bytResult = null;
            //clean up server path
            strServerPath = strServerPath.Trim();
            if (strServerPath.EndsWith("/") == false)
                strServerPath += "/";

            FtpWebRequest request;
            FtpWebResponse response = null;
            Stream reader = null;
            UriBuilder builder = new UriBuilder();
            try
            {                
                builder.Scheme = "ftp";
                builder.Host = FTPServerAddress;
                if (!FTPPort.Equals(""))
                {
                    builder.Port = int.Parse(FTPPort);
                }

                builder.Path = strServerPath + strFile;
                Uri uri = builder.Uri;
                
                request = (FtpWebRequest)FtpWebRequest.Create(uri);
                request.KeepAlive = false;
                request.Method = WebRequestMethods.Ftp.DownloadFile;
                request.UseBinary = true;
                request.Credentials = new NetworkCredential(Username, Password);
                request.EnableSsl = UseSSL;
                request.UsePassive = UsePassive;

                response = (FtpWebResponse)request.GetResponse();
                reader = response.GetResponseStream();

                // The whole file is buffered in memory before the array is returned, so memory use
                // grows with the file size.
                byte[] buffer = new byte[16 * 1024];                
                using (MemoryStream memoryStream = new MemoryStream())
                {
                    int bytesRead;
                    while ((bytesRead = reader.Read(buffer, 0, buffer.Length)) > 0)
                    {
                        memoryStream.Write(buffer, 0, bytesRead);
                    }
                    bytResult = memoryStream.ToArray();
                }
            }
            #region Exceptions
            catch (WebException webEx)
            {
                //----------------------------------
                //Gracefully handles situation that 
                //path case is incorrect.
                //----------------------------------
                if (webEx.Message == "The remote server returned an error: (550) File unavailable (e.g., file not found, no access).")
                {
                    string errorMessageBuider = null;
                    UriBuilder subBuilder = new UriBuilder();
                    subBuilder.Scheme = "ftp";
                    subBuilder.Host = FTPServerAddress;
                    if (!FTPPort.Equals(""))
                    {
                        subBuilder.Port = int.Parse(FTPPort);
                    }
                    foreach (string Folder in webEx.Response.ResponseUri.Segments)
                    {
                        FtpWebResponse subReponse = null;
                        Stream subReader = null;
                        try
                        {
                            if (Folder != "/")
                            {
                                subBuilder.Path += Folder;
                            }
                            Uri subUri = subBuilder.Uri;
                            FtpWebRequest subrequest = (FtpWebRequest)FtpWebRequest.Create(subUri);
                            subrequest.KeepAlive = false;
                            subrequest.Method = "NLST";
                            subrequest.EnableSsl = UseSSL;
                            subrequest.UsePassive = UsePassive;
                            subrequest.Credentials = new NetworkCredential(Username, Password);

                            subReponse = (FtpWebResponse)subrequest.GetResponse();
                            subReader = subReponse.GetResponseStream();
                        }
                        catch
                        {
                            errorMessageBuider = "Cannot access the ftp file or directory, check that \"" + subBuilder.Uri.ToString() + "\" is a valid ftp path, path may be case sensitive.";
                            throw new Exception(errorMessageBuider, webEx);
                        }
                        finally
                        {
                            if (subReader != null)
                                subReader.Close();
                            if (subReponse != null)
                                subReponse.Close();
                        }
                    }
                    errorMessageBuider = "Cannot access URI\"" + builder.Uri.ToString() + "\", check directory and file name, ftp server may be case sensitive.";
                    throw new Exception(errorMessageBuider, webEx);
                }
                throw;
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                if (reader != null)
                    reader.Close();
                if (response != null)
                    response.Close();
            }
            #endregion
            // The delete runs only after the bytes are fully buffered and the connection is
            // closed.
            if (blnDeleteFileFromFtp)
                DeleteFile(strFile, strServerPath);
            return bytResult;
        }

        /// <summary>
        /// Uploads a file to the FTP server.
        /// </summary>
        /// <param name="strFile">
        /// The file to upload to the ftp server.
        /// </param>
        /// <param name="strServerPath">
        /// The path on the server to which the file will be uploaded.
        /// </param>
        public void UploadFile(string strFile, string strServerPath)
        {
            // Only the file name, without its local directory, is used as the remote name.
            FileInfo objFile = new FileInfo(strFile);

            FileStream objInputStream = null;
            try
            {
                objInputStream = objFile.OpenRead();
                // Upload disposes the stream it is given, and the finally block below disposes it
                // again.
                Upload(objInputStream, objFile.Name, strServerPath);
            }
            catch (Exception Ex)
            {
                _log.Error("Error in UploadFile method.", Ex);
                throw;
            }
            finally
            {
                if (objInputStream != null)
                    objInputStream.Dispose();               
            }
        }

        /// <summary>
        /// Uploads a single file to the FTP server.
        /// </summary>
        /// <param name="strFile">
        /// The file to be uoladed.
        /// </param>
        public void UploadFile(string strFile)
        {
            try
            {
               UploadFile(strFile, "");
            }
            catch (Exception Ex)
            {
                _log.Error("Error in UploadFile method.", Ex);
                throw;
            }
        }

        /// <summary>
        /// Uploads a string as a text file to the FTP server.
        /// </summary>
        /// <param name="strData">
        /// The string containing the content for the upload file.
        /// </param>
        /// <param name="strFileName">
        /// The name of the file, such as "blah.txt", "blah.xml", etc.
        /// </param>
        /// <param name="strServerPath">
        /// The path to the upload directory on the FTP server.
        /// </param>
        public void UploadString(string strData, string strFileName, string strServerPath)
        {
            //convert string to byte[] using ASCII encoding
            ASCIIEncoding objEncoder = new ASCIIEncoding();
            // ASCII encoding turns each non-ASCII character into '?'. For example, "café" is
            // uploaded as "caf?".
            byte[] bytCharacters = objEncoder.GetBytes(strData);

            try
            {
                UploadBytes(bytCharacters, strFileName, strServerPath);
            }
            catch (Exception Ex)
            {
                _log.Error("Error in UploadString method.", Ex);
                throw;
            }
        }

        /// <summary>
        /// Uploads a string as a text file to the FTP server.
        /// </summary>
        /// <param name="strData">
        /// The string containing the content for the upload file.
        /// </param>
        /// <param name="strFileName">
        /// The name of the file, such as "blah.txt", "blah.xml", etc.
        /// </param>
        public void UploadString(string strData, string strFileName)
        {
            try
            {
                UploadString(strData, strFileName, "");
            }
            catch (Exception Ex)
            {
                _log.Error("Error in UploadString method.", Ex);
                throw;
            }
        }

        /// <summary>
        /// Uploads a block of bytes to a file on the FTP server.
        /// </summary>
        /// <param name="bytData">
        /// The bytes to upload.
        /// </param>
        /// <param name="strFileName">
        /// The name of the file, such as "blah.txt", "blah.xml", etc.
        /// </param>
        /// <param name="strServerPath">
        /// The path to the upload directory on the FTP server.
        /// </param>
        public void UploadBytes(byte[] bytData, string strFileName, string strServerPath)
        {
            MemoryStream objInputStream = null;
            try
            {
                objInputStream = new MemoryStream(bytData);
                // Upload disposes this stream as well, so the second Dispose in the finally block
                // has no further effect.
                Upload(objInputStream, strFileName, strServerPath);
            }
            catch (Exception Ex)
            {
                _log.Error("Error in UploadBytes method.", Ex);
                throw;
            }
            finally
            {
                if (objInputStream != null)
                    objInputStream.Dispose();
            }
        }

        /// <summary>
        /// Uploads a block of bytes to a file on the FTP server.
        /// </summary>
        /// <param name="bytData">
        /// The bytes to upload.
        /// </param>
        /// <param name="strFileName">
        /// The name of the file, such as "blah.txt", "blah.xml", etc.
        /// </param>
        public void UploadBytes(byte[] bytData, string strFileName)
        {
            try
            {
                UploadBytes(bytData, strFileName, "");
            }
            catch (Exception Ex)
            {
                _log.Error("Error in UploadBytes method.", Ex);
                throw;
            }
        }

        /// <summary>
        /// Uploads a local file to a remote file on the FTP server.
        /// </summary>
        /// <param name="objDataStream">
        /// Stream containing the file to upload.
        /// </param>
        /// <param name="strFileName">
        /// Name of the file to create on the server.
        /// </param>
        /// <param name="strServerPath">
        /// The server path to the directory in which the 
        /// file will be created.
        /// </param>
        public void Upload(Stream objDataStream, string strFileName, string strServerPath)
        {
            //clean up server path
            strServerPath = strServerPath.Trim();
            if (strServerPath.EndsWith("/") == false)
                strServerPath += "/";

            UriBuilder builder = new UriBuilder();
            builder.Scheme = "ftp";
            builder.Host = FTPServerAddress;
            if (!FTPPort.Equals(""))
            {
                builder.Port = int.Parse(FTPPort);
            }
            builder.Path = strServerPath + strFileName;
            Uri uri = builder.Uri;

            FtpWebRequest request = (FtpWebRequest)FtpWebRequest.Create(uri);
            request.Credentials = new NetworkCredential(Username, Password);

            request.KeepAlive   = false;
            request.Method      = WebRequestMethods.Ftp.UploadFile;
            request.UseBinary   = true;
            // ContentLength reads Length, so the stream must support seeking. The upload sends
            // from the current position, so a stream that has already been read sends fewer bytes
            // than this length declares.
            request.ContentLength = objDataStream.Length;
            request.EnableSsl   = UseSSL;
            request.UsePassive  = UsePassive;

            int intBufferLength = 2048;
            byte[] bytBuffer = new byte[intBufferLength];
            int intBytesRead;

            Stream objStream = null;
            try
            {
                // The command is sent when the request stream is opened, so a rejected path
                // surfaces here as a WebException.
                objStream = request.GetRequestStream();
                intBytesRead = objDataStream.Read(bytBuffer, 0, intBufferLength);
                while (intBytesRead > 0)
                {
                    objStream.Write(bytBuffer, 0, intBytesRead);
                    intBytesRead = objDataStream.Read(bytBuffer, 0, intBufferLength);
                }
            }
            #region Exception Handling
            catch (WebException webex)
            {                
                // Unlike the download methods, this does not probe the path. It only rewraps a 550
                // as RemoteFileUnavailableException carrying the full URI.
                if (webex.Message == "The remote server returned an error: (550) File unavailable (e.g., file not found, no access).")
                {
                    throw new Exceptions.RemoteFileExceptions.
                                         RemoteFileUnavailableException(string.Format("The file {0} is not accessible, verify that ftp directory is valid.",
                                                                         uri.AbsoluteUri), webex);
                }

                throw;
            }
            catch (Exception Ex)
            {
                _log.Error("Error in Upload method.", Ex);
                throw;
            }
            finally
            {
                if (objStream != null)
                    objStream.Dispose();
                // The caller's stream is always disposed, on success and on failure alike. Callers
                // must not use it after this call.
                if (objDataStream != null)
                    objDataStream.Dispose();                
            }
            #endregion
        }

        /// <summary>
        /// Uploads a local file to a remote file on the FTP server.
        /// </summary>
        /// <param name="stmData">
        /// Stream containing the file to upload.
        /// </param>
        /// <param name="strFileName">
        /// Name of the file to create on the server.
        /// </param>
        public void Upload(Stream stmData, string strFileName)
        {
            try
            {
                Upload(stmData, strFileName, "");
            }
            catch (Exception Ex)
            {
                _log.Error("Error in Upload method.", Ex);
                throw;
            }
        }

        /// <summary>
        /// Renames a file on a ftp server
        /// </summary>
        /// <param name="origFileName">Original file name</param>
        /// <param name="newFileName">new file name</param>
        /// <param name="serverPath">ftp server path</param>
        public void RenameFile(string origFileName, string newFileName, string serverPath)
        {
            // The default target "./" keeps the new name in the same directory as the original
            // file.
            RenameFile(origFileName, newFileName, serverPath, "./");
        }

        /// <summary>
        /// Renames a file on a ftp server
        /// </summary>
        /// <param name="origFileName">Original file name</param>
        /// <param name="newFileName">new file name</param>
        /// <param name="origServerPath">ftp server path</param>
        /// <param name="newRelServerPath">ftp server path</param>
        public void RenameFile(string origFileName, string newFileName, string origServerPath, string newRelServerPath)
        {
            //clean up server path
            origServerPath = origServerPath.Trim();
            if (origServerPath.EndsWith("/") == false)
                origServerPath += "/";

            UriBuilder builder = new UriBuilder();
            builder.Scheme = "ftp";
            builder.Host = FTPServerAddress;
            if (!FTPPort.Equals(""))
            {
                builder.Port = int.Parse(FTPPort);
            }
            builder.Path = origServerPath + origFileName;
            Uri uri = builder.Uri;

            FtpWebRequest request = (FtpWebRequest)FtpWebRequest.Create(uri);
            request.Credentials = new NetworkCredential(Username, Password);

            request.KeepAlive = false;
            // RenameTo is sent as given, relative to the directory of the original file. For
            // example, origServerPath "/in" with newRelServerPath "done" moves "/in/a.csv" to
            // "done/a.csv".
            request.Method = "RENAME";
            newRelServerPath = newRelServerPath.Trim();
            // A blank target path trims to "" and becomes "/", which makes the rename target
            // absolute from the server root.
            if (newRelServerPath.EndsWith("/") == false)
                newRelServerPath += "/";
            request.RenameTo = newRelServerPath + newFileName;

            request.UseBinary = true;
            request.EnableSsl = UseSSL;

            Stream objStream = null;
            FtpWebResponse response = null;
            try
            {
                response = (FtpWebResponse)request.GetResponse();
                objStream = response.GetResponseStream();
            }
            #region Exception Handling
            catch (WebException webEx)
            {
                if (webEx.Message == "The remote server returned an error: (550) File unavailable (e.g., file not found, no access).")
                {
                    throw new Exceptions.RemoteFileExceptions.
                                         RemoteFileUnavailableException(string.Format("The file {0} is not accessible, verify that ftp directory is valid.",
                                                                         uri.AbsoluteUri), webEx);
                }

                throw;
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                if (objStream != null)
                    objStream.Dispose();
                if (response != null)
                {
                    response.Close();
                    response = null;
                }
            }
            #endregion

        }
        #endregion
    }    
}
