/*
 * Wraps one Chilkat SFTP session for uploading, downloading, listing and deleting remote files.
 * The constructor connects, authenticates with a password and initializes the SFTP subsystem, and
 * it throws on the first failure. Each file and directory operation first checks Initialized and
 * throws if it is false. Transfers open a remote handle, read or write through it and close it in
 * a finally block. Listing opens a directory handle, collects the non-directory names and filters
 * them with a wildcard turned into a regex. Failures surface as exceptions carrying the library's
 * LastErrorText, and Dispose releases the SFtp object.
 */
using Chilkat;
using LordeVan.Utilities.General.Exceptions.RemoteFileExceptions;
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;

namespace LordeVan.Utilities.General
{
    public class SftpUtility:IDisposable
    {
        #region Access Constants

        /// <summary>
        /// Strings passed to OpenFile. ReadOnly and WriteOnly are the access modes; the other three
        /// choose between opening an existing file, creating or truncating, and creating only.
        /// </summary>
        public const String ReadOnly = "readOnly";
        public const String OpenExisting = "openExisting";
        public const String WriteOnly = "writeOnly";
        public const String CreateTruncate = "createTruncate";
        public const String CreateNew = "createNew";

        #endregion

        #region Private Variables

        /// <summary>
        /// The one session set up in Initialize; every operation and every diagnostic property
        /// below goes through it.
        /// </summary>
        private global::Chilkat.SFtp sftp;

        #endregion

        #region Properties

        /// <summary>
        /// Set true only after connect, authenticate and SFTP initialization have all succeeded;
        /// each operation refuses to run while it is false.
        /// </summary>
        public Boolean Initialized { get; set; }
        /// <summary>
        /// These diagnostics are read straight from the session, so after a thrown failure they
        /// still describe the call that failed.
        /// </summary>
        public int DisconnectCode { get { return sftp.DisconnectCode; } }
        public String DisconnectReason { get { return sftp.DisconnectReason; } }
        public string LastErrorText { get { return sftp.LastErrorText; } }
        public int InitializeFailCode { get { return sftp.InitializeFailCode; } }
        public string InitializeFailReason { get { return sftp.InitializeFailReason; } }
        public string SessionLog { get { return sftp.SessionLog; } }
 
        #endregion

        #region Constructor

        /// <summary>
        /// Same as the full constructor, with session logging, verbose logging and forced version 3
        /// all off; both timeouts are in milliseconds.
        /// </summary>
        public SftpUtility(String host, String user, String password, int port, int connectTimeout, int idleTimeout)
        {
            Initialize(host, user, password, port, connectTimeout, idleTimeout, false, false, false);
        }

        /// <summary>
        /// Throws from Initialize if the server cannot be reached, rejects the credentials, or
        /// refuses SFTP initialization.
        /// </summary>
        public SftpUtility(String host, String user, String password, int port, int connectTimeout, int idleTimeout, Boolean KeepSessionLog, Boolean VerboseLogging, Boolean ForceV3)
        {
            Initialize(host, user, password, port, connectTimeout, idleTimeout, KeepSessionLog, VerboseLogging, ForceV3);
        }

        #endregion

        /// <summary>
        /// Steps run in the order connect, authenticate, initialize SFTP; the first failure throws
        /// with the library's last error text (once connected, the SFtp object is disposed first),
        /// so a constructed instance is always initialized.
        /// </summary>
        private void Initialize(String host, String user, String password, int port, int connectTimeout, int idleTimeout, Boolean KeepSessionLog, Boolean VerboseLogging, Boolean ForceV3)
        {
            // Timeouts and logging flags are set before Connect so that they are already in effect
            // for the connection and the steps after it.
            sftp = LordeVan.Utilities.General.Chilkat.ChilkatProvider.GetUnlockedSFtp();
            sftp.ConnectTimeoutMs = connectTimeout;
            sftp.IdleTimeoutMs = idleTimeout;
            sftp.KeepSessionLog = KeepSessionLog;
            sftp.VerboseLogging = VerboseLogging;
            sftp.ForceV3 = ForceV3;

            if (sftp.Connect(host, port))
            {
                if (sftp.AuthenticatePw(user, password))
                {
                    if (sftp.InitializeSftp())
                    { Initialized = true; }
                    else
                    { Initialized = false; Exception failure = new Exception(String.Format("SftpUtility - InitalizeSftp, failed: {0}", sftp.LastErrorText)); sftp.Dispose(); throw failure; }
                }
                else
                { Exception failure = new Exception(String.Format("SftpUtility - AuthenticatePW, failed: {0}", sftp.LastErrorText)); sftp.Dispose(); throw failure; }
            }
            else
            { throw new Exception(String.Format("SftpUtility - Connect, failed: {0}", sftp.LastErrorText)); }
        }

        #region Upload Methods

        /// <summary>
        /// Writes the text with ANSI encoding, creating filename or truncating an existing file.
        /// The handle is closed in finally even when the write throws.
        /// </summary>
        public void UploadString(String data, String filename)
        {
            if (Initialized)
            {
                #region Sftp

                // A null handle means the open failed, and the library's error text is used in the
                // exception below.
                String handle = sftp.OpenFile(filename, WriteOnly, CreateTruncate);

                if (handle != null)
                {
                    try
                    {
                        if (!sftp.WriteFileText(handle, "ansi", data))
                        { throw new Exception(String.Format("UploadString - WriteFileText, failed: {0}", sftp.LastErrorText)); }
                    }
                    catch (Exception ex)
                    { throw; }
                    finally
                    { if (handle != null) { sftp.CloseHandle(handle); } }
                }
                else
                    throw new Exception(String.Format("UploadString - OpenFile, failed: {0}", sftp.LastErrorText));

                #endregion
            }
            else
            { throw new Exception("UploadString - Not Initialized"); }
        }
        /// <summary>
        /// Copies a local file to the remote path in one library call; note the library takes the
        /// destination first and the source second.
        /// </summary>
        public void UploadFile(string srcFilename, string dstFilename)
        {
            if (Initialized)
            {
                #region Sftp
                if (!sftp.UploadFileByName(dstFilename, srcFilename))
                { throw new Exception(String.Format("UploadFile - UploadFileByName, failed: {0}", sftp.LastErrorText)); }

                #endregion
            }
            else
            { throw new Exception("UploadFile - Not Initialized"); }
        }

        /// <summary>
        /// Always overwrites an existing remote file.
        /// </summary>
        public void UploadData(Byte[] data, String filename)
        {
            try
            { UploadData(data, filename, true); }
            catch (Exception ex)
            { throw; }
        }
        /// <summary>
        /// With overwriteExisting false the file is opened create-only, and any open failure in
        /// that mode is reported as RemoteFileAlreadyExistsException. In overwrite mode an open
        /// failure becomes RemoteFileUnavailableException, and a failed write becomes
        /// RemoteFileWriteFailedException in both modes.
        /// </summary>
        public void UploadData(Byte[] data, String filename, Boolean overwriteExisting)
        {
            if (Initialized)
            {
                #region Sftp

                String handle = null;
                try
                {
                    //Open the file
                    if (overwriteExisting)
                    { handle = sftp.OpenFile(filename, WriteOnly, CreateTruncate); }
                    else
                    {
                        handle = sftp.OpenFile(filename, WriteOnly, CreateNew);

                        if (handle == null)
                        {  throw new RemoteFileAlreadyExistsException(String.Format("UploadData - The file '{0}' already exists on the sftp server.  {1}", filename, sftp.LastErrorText)); }
                    }

                    // Only overwrite mode can reach this with a null handle, because create-only
                    // mode has already thrown.
                    if (handle == null) 
                    { throw new RemoteFileUnavailableException(String.Format("UploadData - The file '{0}' cannot be opened for writing on the sftp server.  {1}", filename, sftp.LastErrorText)); }

                    //Attempt to write data
                    if (!sftp.WriteFileBytes(handle, data))
                    { throw new RemoteFileWriteFailedException(String.Format("UploadData - Could not write data to file '{0}' on the sftp server.  {1}", filename, sftp.LastErrorText)); }

                    //Close handle
                    sftp.CloseHandle(handle);
                    // Clearing the handle after a successful close stops the finally block from
                    // closing it a second time.
                    handle = null;
                }
                catch
                {  throw; }
                finally
                { if (handle != null) { sftp.CloseHandle(handle); } }

                #endregion
            }
            else
            { throw new Exception("UploadData - Not Initialized"); }
        }

        #endregion

        #region Download Methods

        /// <summary>
        /// Resolves remoteFile against the remote root "/".
        /// </summary>
        public void DownloadFile(String remoteFile, String localDirectory)
        {
            try
            { DownloadFile("/", remoteFile, localDirectory); }
            catch (Exception ex)
            { throw; }
        }
        /// <summary>
        /// The local target is validated before any remote call is made. The remote path is joined
        /// with Path.Combine, and backslashes are turned into forward slashes for the server. For
        /// example, on Windows, "in" plus "a.txt" gives "in\a.txt" and then "in/a.txt".
        /// </summary>
        public void DownloadFile(String remoteDirectory, String remoteFile, String localDirectory)
        {
            if (Initialized)
            {
                // Throws before anything is opened if remoteFile would land outside
                // localDirectory.
                String localFile = GetLocalFilePath(localDirectory, remoteFile);
                String handle = sftp.OpenFile(Path.Combine(remoteDirectory, remoteFile).Replace("\\", "/"), ReadOnly, OpenExisting);
                if (handle != null)
                {
                    try
                    {
                        if (!sftp.DownloadFile(handle, localFile))
                        { throw new Exception(String.Format("DownloadFile - DownloadFile, failed: {0}", sftp.LastErrorText)); }
                    }
                    catch (Exception ex)
                    { throw; }
                    finally
                    { if (handle != null) { sftp.CloseHandle(handle); } }
                }
                else
                { throw new Exception(String.Format("DownloadFile - OpenFile, failed: {0}", sftp.LastErrorText)); }
            }
            else
            { throw new Exception("DownloadFile - Not Initalized"); }
        }

        /// <summary>
        /// Both paths are made absolute, and the target must start with the base plus a trailing
        /// separator, compared ignoring case. So "..\x.txt" or a rooted name on another drive is
        /// rejected, and "C:\database\f" does not pass for base "C:\data". An empty or null
        /// localDirectory means the current directory.
        /// </summary>
        private static String GetLocalFilePath(String localDirectory, String fileName)
        {
            String localFile = Path.Combine(localDirectory, fileName);
            String basePath = Path.GetFullPath(String.IsNullOrEmpty(localDirectory) ? "." : localDirectory);
            if (!basePath.EndsWith(Path.DirectorySeparatorChar.ToString()))
            { basePath += Path.DirectorySeparatorChar; }

            if (!Path.GetFullPath(localFile).StartsWith(basePath, StringComparison.OrdinalIgnoreCase))
            { throw new Exception(String.Format("DownloadFile - The file '{0}' is outside the local directory '{1}'.", fileName, localDirectory)); }

            return localFile;
        }
        /// <summary>
        /// Reads the file as ANSI text in chunks as large as its reported size, appending each
        /// chunk until end of file. A null chunk aborts the whole read with an exception.
        /// </summary>
        public String DownloadFileToString(String remoteFile)
        {
            String output = null;
            if (Initialized)
            {
                String handle = sftp.OpenFile(remoteFile, ReadOnly, OpenExisting);
                if (handle != null)
                {
                    try
                    {
                        Boolean followLinks = false, isHandle = true;
                        // The size is taken from the open handle (isHandle true) without following
                        // links, and a value of -1 means it could not be read.
                        int fileSize = sftp.GetFileSize32(handle, followLinks, isHandle);

                        String coding = "ansi";
                        System.Text.StringBuilder fileContents = new System.Text.StringBuilder();

                        // When the size cannot be read (-1), the first handle is closed and the
                        // file is reopened by its name after the last backslash and read again in
                        // the same way.
                        if (fileSize == -1)
                        {
                            // Keeps the text after the last backslash: "in\a.txt" gives "a.txt". A
                            // path using only forward slashes is kept whole, because LastIndexOf
                            // returns -1 and Substring(0) follows.
                            String fileName = remoteFile.Substring(remoteFile.LastIndexOf("\\") + 1);
                            // The first handle is closed before the variable is reused; the
                            // finally block closes only the handle opened next.
                            sftp.CloseHandle(handle);
                            handle = sftp.OpenFile(fileName, ReadOnly, OpenExisting);
                            if (handle != null)
                            {
                                fileSize = sftp.GetFileSize32(handle, followLinks, isHandle);
                                while (!sftp.Eof(handle))
                                {
                                    String fileData = sftp.ReadFileText(handle, fileSize, coding);
                                    if (fileData != null)
                                    {
                                        fileContents.Append(fileData);
                                    }
                                    else
                                        throw new Exception(String.Format("DownloadFileToString - ReadFileText1, failed: {0}", sftp.LastErrorText));
                                }
                            }
                            else
                                throw new Exception(String.Format("DownloadFileToString - OpenFile, failed: {0}", sftp.LastErrorText));
                        }
                        else
                        {
                            while (!sftp.Eof(handle))
                            {
                                String fileData = sftp.ReadFileText(handle, fileSize, coding);
                                if (fileData != null)
                                {
                                    fileContents.Append(fileData);
                                }
                                else
                                    throw new Exception(String.Format("DownloadFileToString - ReadFileText2, failed: {0}", sftp.LastErrorText));
                            }

                        }

                        output = fileContents.ToString();
                    }
                    catch (Exception ex)
                    { throw; }
                    finally
                    { if (handle != null) { sftp.CloseHandle(handle); } }
                }
                else
                { throw new Exception(String.Format("DownloadFileToString - OpenFile, failed: {0}", sftp.LastErrorText)); }
            }
            else
            { throw new Exception("DownloadFileToString - Not Initalized"); }

            return output;
        }

        /// <summary>
        /// Reads until end of file. An empty chunk is an error only if end of file has not yet been
        /// reached. The handle is closed either way.
        /// </summary>
        public Byte[] DownloadFileToBytes(String remoteFile)
        {
            Byte[] output = null;
            if (Initialized)
            {
                String handle = sftp.OpenFile(remoteFile, ReadOnly, OpenExisting);
                if (handle != null)
                {
                    Boolean followLinks = false, isHandle = true;
                    // Each read asks for up to the reported file size, and chunks are gathered in
                    // a list and copied into one array at the end.
                    int fileSize = sftp.GetFileSize32(handle, followLinks, isHandle);
                    List<Byte> fileData = new List<byte>();

                    try
                    {
                        while (!sftp.Eof(handle))
                        {
                            Byte[] data = sftp.ReadFileBytes(handle, fileSize);
                            if (data.Length > 0)
                            { fileData.AddRange(data); }
                            else if (!sftp.Eof(handle))
                            { throw new Exception(String.Format("DownloadFileToBytes - ReadFileBytes, failed: {0}", sftp.LastErrorText)); }
                        }

                        output = fileData.ToArray();
                    }
                    finally
                    { sftp.CloseHandle(handle); }
                }
                else
                { throw new Exception(String.Format("DownloadFileToBytes - OpenFile, failed: {0}", sftp.LastErrorText)); }
            }
            else
            { throw new Exception("DownloadFileToBytes - Not Initialized"); }

            return output;
        }

        /// <summary>
        /// Downloads every matching non-directory entry into localDirectory in listing order. The
        /// first failure stops the loop, and files already downloaded stay on disk.
        /// </summary>
        public void DownloadFiles(String remoteDirectory, String filenamePattern, String localDirectory)
        {
            try
            {
                String[] files = GetMatchingFilenames(remoteDirectory, filenamePattern);
                foreach (String file in files)
                { DownloadFile(remoteDirectory, file, localDirectory); }
            }
            catch (Exception ex)
            { throw; }
        }

        #endregion

        #region Get Filenames

        /// <summary>
        /// Reads the listing once, keeps only non-directory names, closes the handle and then
        /// applies the wildcard. A null or empty pattern returns all names. If ReadDir returns
        /// null, the result is an empty array rather than an error.
        /// </summary>
        public String[] GetMatchingFilenames(String remoteDirectory, String pattern)
        {
            List<String> files = new List<string>();
            String[] filteredfiles;

            if (Initialized)
            {
                String handle = sftp.OpenDir(remoteDirectory);
                if (handle != null)
                {
                    global::Chilkat.SFtpDir dir = sftp.ReadDir(handle);
                    if (dir != null)
                    {
                        for (int i = 0; i < dir.NumFilesAndDirs; i++)
                        {
                            global::Chilkat.SFtpFile item = dir.GetFileObject(i);
                            if (!item.IsDirectory)
                            { files.Add(item.Filename); }
                        }

                    }
                    sftp.CloseHandle(handle);

                    filteredfiles = FilterFiles(files, pattern);
                }
                else
                { throw new Exception(String.Format("GetMatchingFilenames - OpenDir, failed: {0}", sftp.LastErrorText)); }
            }
            else
            { throw new Exception("GetMatchingFilenames - Not Initialized"); }
                        
            return filteredfiles;
        }

        /// <summary>
        /// Matches the name exactly and case-sensitively among non-directory entries. When several
        /// entries match, the last one wins.
        /// </summary>
        public SFtpFile GetMatchingFilename(String remoteDirectory, String remoteFileName)
        {
            // This empty object is returned, never null, when no entry matches the name.
            global::Chilkat.SFtpFile fileobject = new global::Chilkat.SFtpFile();

            if (Initialized)
            {
                String handle = sftp.OpenDir(remoteDirectory);
                if (handle != null)
                {
                    global::Chilkat.SFtpDir dir = sftp.ReadDir(handle);
                    if (dir != null)
                    {
                        for (int i = 0; i < dir.NumFilesAndDirs; i++)
                        {
                            global::Chilkat.SFtpFile item = dir.GetFileObject(i);
                            if (!item.IsDirectory)
                            {
                                if (item.Filename == remoteFileName)
                                {
                                    fileobject = item;
                                }
                            }
                        }

                    }
                    sftp.CloseHandle(handle);
                }
                else
                { throw new Exception(String.Format("GetMatchingFilename - OpenDir, failed: {0}", sftp.LastErrorText)); }
            }
            else
            { throw new Exception("GetMatchingFilename - Not Initialized"); }

            return fileobject;
        }

        /// <summary>
        /// Turns a wildcard into a case-insensitive regex: "?" becomes one character and "*" any
        /// run. The regex is anchored, so "a*.txt" matches the whole name "a1.txt" but not
        /// "xa1.txt.bak".
        /// </summary>
        private String[] FilterFiles(List<String> filenames, String pattern)
        {
            List<String> filesMatching;

            try
            {//http://msdn.microsoft.com/en-us/library/ms143258.aspx
                // With no pattern, the unfiltered list is returned as an array.
                if (String.IsNullOrEmpty(pattern))
                { filesMatching = filenames; }
                else
                {
                    filesMatching = new List<string>();
                    // Escaping first makes characters such as "." and "+" match literally. It also
                    // turns "?" and "*" into "\?" and "\*", which the next two lines replace. For
                    // example, "a?.txt" becomes "a\?\.txt" and then "a.\.txt".
                    string input = Regex.Escape(pattern);
                    input = input.Replace("\\?", ".");
                    input = input.Replace("\\*", ".*");

                    Regex regEx = new Regex("^" + input + "$", RegexOptions.IgnoreCase);

                    foreach (String filename in filenames)
                    { if (regEx.IsMatch(filename)) { filesMatching.Add(filename); } }
                }

            }
            catch (Exception ex)
            {  throw; }

            return filesMatching.ToArray();
        }
        #endregion

        #region Delete Files

        /// <summary>
        /// Removes one remote file by path; a missing file or a refused removal throws with the
        /// library's error text.
        /// </summary>
        public void DeleteFile(String filename)
        {
            if (Initialized)
            {
                if (!sftp.RemoveFile(filename))
                {  throw new Exception(String.Format("DeleteFile - RemoveFile, failed: {0}", sftp.LastErrorText)); }
            }
            else
            { throw new Exception("DeleteFile - Not Initialized"); }
        }
        #endregion

        #region IDisposable Members

        /// <summary>
        /// Releases the SFtp object created in Initialize.
        /// </summary>
        public void Dispose()
        { sftp.Dispose(); }

        #endregion

    }
}
