/*
 * Hands out Chilkat components unlocked with their stored codes. Each factory method creates a new
 * component and calls UnlockComponent with the matching constant. It throws when that call reports
 * failure, so a caller receives either a usable object or an exception. No state is shared between
 * calls: every call builds a fresh instance that the caller then owns and disposes.
 */
using System;

namespace LordeVan.Utilities.General.Chilkat
{
    /// <summary>
    /// This class provides unlocked instances of chilkat components.
    /// </summary>
    internal class ChilkatProvider
    {
        /// <summary>
        /// Unlock codes, one per component; each factory below passes one of these to
        /// UnlockComponent.
        /// </summary>
        private const string Mail = "<CHILKAT_MAIL_UNLOCK_CODE>";
        private const string Zip = "<CHILKAT_ZIP_UNLOCK_CODE>";
        private const string Crypt = "<CHILKAT_CRYPT_UNLOCK_CODE>";
        private const string MHT = "<CHILKAT_MHT_UNLOCK_CODE>";
        private const string S_MIME = "<CHILKAT_SMIME_UNLOCK_CODE>";
        private const string Charset = "<CHILKAT_CHARSET_UNLOCK_CODE>";
        private const string IMAP = "<CHILKAT_IMAP_UNLOCK_CODE>";
        private const string Bounce = "<CHILKAT_BOUNCE_UNLOCK_CODE>";
        private const string PFX = "<CHILKAT_PFX_UNLOCK_CODE>";
        private const string FTP2 = "<CHILKAT_FTP_UNLOCK_CODE>";
        private const string HTTP = "<CHILKAT_HTTP_UNLOCK_CODE>";
        private const string HTML_to_XML = "<CHILKAT_HTMLTOXML_UNLOCK_CODE>";
        private const string XMP = "<CHILKAT_XMP_UNLOCK_CODE>";
        private const string RSA = "<CHILKAT_RSA_UNLOCK_CODE>";
        private const string DSA = "<CHILKAT_DSA_UNLOCK_CODE>";
        private const string SSH_SFTP = "<CHILKAT_SSH_UNLOCK_CODE>";
        private const string Diffie_Hellman = "<CHILKAT_DIFFIE_UNLOCK_CODE>";
        private const string Compression = "<CHILKAT_COMPRESS_UNLOCK_CODE>";
        private const string Socket = "<CHILKAT_SOCKET_UNLOCK_CODE>";
        private const string TAR = "<CHILKAT_TAR_UNLOCK_CODE>";

        internal static global::Chilkat.SFtp GetUnlockedSFtp()
        {
            global::Chilkat.SFtp sFtp = new global::Chilkat.SFtp();
            // UnlockComponent returns false on failure, and the check below turns that into an
            // exception instead of returning a locked object.
            bool success = sFtp.UnlockComponent(SSH_SFTP);
            if (!success)
            {
                // EmailUtility's constructor lets this exception propagate, so a failed unlock
                // stops that object from being built.
                throw new Exception("Chilkat license expired");
            }
            return sFtp;
        }

        internal static global::Chilkat.MailMan GetUnlockedMail()
        {
            // MailMan is unlocked with the Mail code; EmailUtility uses it for both SMTP sending
            // and POP3 retrieval.
            global::Chilkat.MailMan MailMan = new global::Chilkat.MailMan();
            bool success = MailMan.UnlockComponent(Mail);
            if (!success)
            {
                throw new Exception("Chilkat license expired");
            }
            return MailMan;
        }

        internal static global::Chilkat.Imap GetUnlockedImap()
        {
            // Imap takes its own code; EmailUtility's constructor calls this right after
            // GetUnlockedMail.
            global::Chilkat.Imap Imap = new global::Chilkat.Imap();
            bool success = Imap.UnlockComponent(IMAP);
            if (!success)
            {
                throw new Exception("Chilkat license expired");
            }
            return Imap;
        }

        internal static global::Chilkat.Socket GetUnlockedSocket()
        {
            // Socket takes the Socket code and is handed out through EmailUtility.getSocket.
            global::Chilkat.Socket socket = new global::Chilkat.Socket();
            bool success = socket.UnlockComponent(Socket);
            if (!success)
            {
                throw new Exception("Chilkat license expired");
            }
            return socket;
        }
    }
}
