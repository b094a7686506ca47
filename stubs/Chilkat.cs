// Stand-in for the commercial Chilkat library, which no package registry serves. It is not the
// library: no component can be unlocked here, so UnlockComponent always returns false, and every
// other method answers as a locked component does (false, null or -1, with LastErrorText saying
// that the component is not unlocked). Properties are plain properties. Only the members that
// LordeVan.Utilities.General calls are present.
namespace Chilkat
{
    public abstract class LockedComponent
    {
        public string LastErrorText { get; private set; }

        protected T Locked<T>(T answer)
        {
            LastErrorText = GetType().Name + ": the component is not unlocked.";
            return answer;
        }
    }

    public class SFtp : LockedComponent
    {
        public int ConnectTimeoutMs { get; set; }
        public int IdleTimeoutMs { get; set; }
        public bool KeepSessionLog { get; set; }
        public bool VerboseLogging { get; set; }
        public bool ForceV3 { get; set; }
        public int DisconnectCode { get; set; }
        public string DisconnectReason { get; set; }
        public int InitializeFailCode { get; set; }
        public string InitializeFailReason { get; set; }
        public string SessionLog { get; set; }

        /// <summary>
        /// The unlock code is ignored here. The Chilkat library checks it and returns true for a
        /// valid code.
        /// </summary>
        public bool UnlockComponent(string unlockCode) => Locked(false);
        public bool Connect(string hostname, int port) => Locked(false);
        public bool AuthenticatePw(string login, string password) => Locked(false);
        public bool InitializeSftp() => Locked(false);
        public string OpenFile(string remotePath, string access, string createDisposition) => Locked<string>(null);
        public bool WriteFileText(string handle, string charset, string textData) => Locked(false);
        public bool WriteFileBytes(string handle, byte[] data) => Locked(false);
        public bool UploadFileByName(string remoteFilePath, string localFilePath) => Locked(false);
        public bool DownloadFile(string handle, string toFilename) => Locked(false);
        public int GetFileSize32(string pathOrHandle, bool followLinks, bool isHandle) => Locked(-1);
        public bool Eof(string handle) => Locked(false);
        public string ReadFileText(string handle, int numBytes, string charset) => Locked<string>(null);
        public byte[] ReadFileBytes(string handle, int numBytes) => Locked<byte[]>(null);
        public string OpenDir(string path) => Locked<string>(null);
        public SFtpDir ReadDir(string handle) => Locked<SFtpDir>(null);
        public bool CloseHandle(string handle) => Locked(false);
        public bool RemoveFile(string filename) => Locked(false);
        public void Dispose() { }
    }

    public class SFtpDir : LockedComponent
    {
        public int NumFilesAndDirs { get; set; }

        public SFtpFile GetFileObject(int index) => Locked<SFtpFile>(null);
    }

    public class SFtpFile
    {
        public string Filename { get; set; }
        public bool IsDirectory { get; set; }
    }

    public class MailMan : LockedComponent
    {
        public string SmtpHost { get; set; }
        public string SmtpUsername { get; set; }
        public string SmtpPassword { get; set; }
        public int SmtpPort { get; set; }
        public bool SmtpSsl { get; set; }
        public bool StartTLS { get; set; }
        public bool AutoFix { get; set; }
        public string MailHost { get; set; }
        public string PopUsername { get; set; }
        public string PopPassword { get; set; }
        public int MailPort { get; set; }
        public bool PopSsl { get; set; }

        public bool UnlockComponent(string unlockCode) => Locked(false);
        public bool SendEmail(Email email) => Locked(false);
        public EmailBundle CopyMail() => Locked<EmailBundle>(null);
        public bool DeleteBundle(EmailBundle bundle) => Locked(false);
        public bool Pop3EndSession() => Locked(false);
        public void Dispose() { }
    }

    public class Imap : LockedComponent
    {
        public bool Ssl { get; set; }
        public int Port { get; set; }
        public int ConnectTimeout { get; set; }

        public bool UnlockComponent(string unlockCode) => Locked(false);
        public bool Connect(string hostname) => Locked(false);
        public bool Login(string login, string password) => Locked(false);
        public bool SelectMailbox(string mailbox) => Locked(false);
        public MessageSet Search(string criteria, bool bUid) => Locked<MessageSet>(null);
        public EmailBundle FetchBundle(MessageSet messageSet) => Locked<EmailBundle>(null);
        public bool Disconnect() => Locked(false);
        public void Dispose() { }
    }

    public class Email : LockedComponent
    {
        public string From { get; set; }
        public string Subject { get; set; }
        public string ReplyTo { get; set; }
        public string Body { get; set; }
        public string BounceAddress { get; set; }

        public bool AddMultipleTo(string emailAddresses) => Locked(false);
        public bool AddMultipleCC(string emailAddresses) => Locked(false);
        public bool AddMultipleBcc(string emailAddresses) => Locked(false);
        public bool SetHtmlBody(string html) => Locked(false);
        public bool AddDataAttachment(string fileName, byte[] content) => Locked(false);
    }

    public class EmailBundle { }

    public class MessageSet { }

    public class Socket : LockedComponent
    {
        public bool UnlockComponent(string unlockCode) => Locked(false);
    }
}
