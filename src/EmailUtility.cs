using System;
using System.Text.RegularExpressions;
using LordeVan.Utilities.General.Chilkat;

namespace LordeVan.Utilities.General
{
    /// <summary>
    /// Wraps one Chilkat MailMan for SMTP and POP3 and one Imap connection. Dispose must be called
    /// to end the sessions.
    /// </summary>
    public class EmailUtility : IDisposable
    {
        private readonly global::Chilkat.MailMan mailman;
        private readonly global::Chilkat.Imap imap;
        public string lastConnectMsg;

        /// <summary>
        /// Throws if either component fails to unlock, and the MailMan already created is then
        /// never disposed.
        /// </summary>
        public EmailUtility()
        {
            mailman = ChilkatProvider.GetUnlockedMail();
            imap = ChilkatProvider.GetUnlockedImap();
        }

        /// <summary>
        ///     <para>Configures the SMPT protocol to be used when sending email.</para>
        /// </summary>
        /// <param name="host">Host address for SMTP</param>
        /// <param name="username">username for email account</param>
        /// <param name="password">password for the email account</param>
        /// <param name="encryption">a string indicating the protocol to be used (null, TLS, SSL)</param>
        /// <param name="port">the port to be used to connect to the SMPT host</param>
        public void ConfigSMTP(string host, string username, string password, string encryption, int port)
        {
            // A null encryption selects neither. Anything ParseStringToBool treats as true also
            // selects SSL, and SSL is checked before "tls".
            encryption = encryption ?? "";
            if (encryption.ToLower().Equals("ssl") || GeneralUtility.ParseStringToBool(encryption))
            {
                ConfigSMTP(host, username, password, true, port, false);
            }
            else if (encryption.ToLower().Equals("tls"))
            {
                ConfigSMTP(host, username, password, false, port, true);
            }
            else
            {
                ConfigSMTP(host, username, password, false, port, false);
            }
        }

        /// <summary>
        ///     <para>Configures the SMPT protocol to be used when sending email.</para>
        /// </summary>
        /// <param name="host">Host address for SMTP</param>
        /// <param name="username">username for email account</param>
        /// <param name="password">password for the email account</param>
        /// <param name="encryption">a boolean to use or not use SSL</param>
        /// <param name="port">the port to be used to connect to the SMPT host</param>
        /// <param name="tls">a boolean to use or not use TLS</param>
        public void ConfigSMTP(string host, string username, string password, bool encryption, int port, bool tls)
        {
            mailman.SmtpHost = host;
            mailman.SmtpUsername = username;
            mailman.SmtpPassword = password;
            mailman.AutoFix = true;

            // A port of 0 or below keeps the current Chilkat port, except that SSL with port 0
            // uses 465. A negative port with SSL keeps the existing port.
            if (port > 0)
            {
                mailman.SmtpPort = port;
            }
            if ((encryption) && (port == 0))
            {
                mailman.SmtpPort = 465;
            }
            // StartTLS and SmtpSsl are set independently; the string overload never sets both to
            // true.
            mailman.StartTLS = tls;
            mailman.SmtpSsl = encryption;
        }

        /// <summary>
        ///     <para>Configures the IMAP protocol to be used when retreiveing email.</para>
        /// </summary>
        /// <param name="hostname">the destination email host</param>
        /// <param name="login">the username of the account to retreive email for</param>
        /// <param name="password">the passsword of the account to retreive email for</param>
        /// <param name="mailbox">the initilal folder of the mailbox for the Imap connection</param>
        /// <param name="ssl">a boolean to use or not use SSL</param>
        /// <param name="port">the port number to be used to connect to the destination email host</param>
        public void ConfigIMAP(string hostname, string login, string password, string mailbox, bool ssl, int port)
        {
            imap.Ssl = ssl;
            if (port > 0)
            {
                imap.Port = port;
            }
            if ((ssl) && (port == 0))
            {
                imap.Port = 993;
            }
            // Timeout in seconds. Connect and Login failures throw with Chilkat's error text.
            imap.ConnectTimeout = 15;
            bool success = imap.Connect(hostname);
            if (!success)
            {
                throw new Exception(imap.LastErrorText);
            }
            // Appends to, rather than replaces, the log built up by earlier calls on this
            // instance.
            lastConnectMsg += imap.LastErrorText;

            success = imap.Login(login, password);
            if (!success)
            {
                throw new Exception(imap.LastErrorText);
            }
            lastConnectMsg += imap.LastErrorText;

            success = imap.SelectMailbox(mailbox);
            if (!success)
            {
                throw new Exception(imap.LastErrorText);
            }
            lastConnectMsg += imap.LastErrorText;
        }

        /// <summary>
        /// Change IMAP folder on current connection.
        /// </summary>
        /// <param name="mailbox">Mail folder to switch to.</param>
        public void SetIMAPMailbox(string mailbox){
            // A failed switch throws, rather than leaving the previous folder selected.
            if (!imap.SelectMailbox(mailbox))
            {
                throw new Exception(imap.LastErrorText);
            }
        }

        /// <summary>
        ///     <para>Retreives all emails that meet criteria after an IMAP connection is configured.</para>
        /// </summary>
        /// <param name="criteria">the criteria by which to retreive messages - i.e. ALL to get all messages</param>
        /// <exception cref="Exception">Thrown if an error occurs formatting the IMAP search criteria.</exception>
        /// <returns></returns>
        public global::Chilkat.EmailBundle RetriveIMAPEmails(string criteria)
        {
            // The true argument makes Search return UIDs, which FetchBundle then uses. A failed
            // Search passes null on to FetchBundle.
            global::Chilkat.EmailBundle emails = imap.FetchBundle(imap.Search(criteria, true));

            if (emails == null)
            {
                throw new Exception(imap.LastErrorText);
            }
            return emails;
        }

        /// <summary>
        ///     <para>Sends an email to the intended receiver.</para>
        /// </summary>
        /// <param name="to">the destination email address</param>
        /// <param name="cc">the carbon copy email address</param>
        /// <param name="bcc">the blind carbon copy email address</param>
        /// <param name="from">the senders email address</param>
        /// <param name="subject">the subject of the email to be sent</param>
        /// <param name="body">the body of the email to be sent; can be html or regular text</param>
        /// <param name="returnAddress">the email address for replies to this email</param>
        /// <param name="attachmentName">the name of the attachment that will be sent with the email</param>
        /// <param name="attachment">an array of bytes with the attachment contents to be sent with the email</param>
        /// <returns>True if email was sent, false if email failed to send.</returns>
        public bool sendEmail(string to, string cc, string bcc, string from, string subject, string body,
            string returnAddress, string attachmentName, byte[] attachment)
        {
            bool success;

            global::Chilkat.Email email = new global::Chilkat.Email();

            // With no SMTP host configured, nothing is sent and false is returned. to, cc, bcc,
            // body and attachmentName must be non-null or a NullReferenceException follows.
            if (mailman.SmtpHost != "")
            {
                email.AddMultipleTo(to);
                if (cc.Length > 0)
                {
                    email.AddMultipleCC(cc);
                }
                if (bcc.Length > 0)
                {
                    email.AddMultipleBcc(bcc);
                }
                email.From = from;
                email.Subject = subject;
                email.ReplyTo = returnAddress;

                // Determine if body is plain text or html.
                if ((body.Length >= 6) && body.Substring(0, 6).ToLower().Equals("<html>"))
                {
                    email.SetHtmlBody(body);
                }
                else
                {
                    email.Body = body;
                }

                // Bounces and replies both go to returnAddress.
                email.BounceAddress = returnAddress;

                // An attachment is added only when a name is given; the bytes are not checked.
                if (attachmentName.Length > 0)
                {
                    email.AddDataAttachment(attachmentName, attachment);
                }

                success = mailman.SendEmail(email);
                return success;
            }
            return false;
        }

        /// <summary>
        ///     <para>Configures the POP3 protocol to be used when retreiving email.</para>
        /// </summary>
        /// <param name="host">host used to retrieve email via POP3</param>
        /// <param name="username">username of email account to retrieve emails for</param>
        /// <param name="password">password of email account to retrieve emails for</param>
        public void ConfigPOP(string host, string username, string password)
        {
            // Standard plain POP3 port 110 with no SSL.
            ConfigPOP(host, username, password, 110, false);
        }

        /// <summary>
        ///     <para>Configures the POP3 protocol to be used when retriving email.</para>
        /// </summary>
        /// <param name="host">host used to retrieve email via POP3</param>
        /// <param name="username">username of email account to retrieve emails for</param>
        /// <param name="password">password of email account to retrieve emails for</param>
        /// <param name="port">the port to be used when connecting to the destination host</param>
        /// <param name="ssl">indicates whether SSL encryption should be used with the connection</param>
        public void ConfigPOP(string host, string username, string password, int port, bool ssl)
        {
            mailman.MailHost = host;
            mailman.PopUsername = username;
            mailman.PopPassword = password;
            mailman.AutoFix = true;
            // Like SMTP: a port of 0 with SSL uses 995, and otherwise a non-positive port keeps
            // the current one.
            if (port > 0)
            {
                mailman.MailPort = port;
            }
            if ((ssl) && (port == 0))
            {
                mailman.MailPort = 995;
            }
            mailman.PopSsl = ssl;
        }

        /// <summary>
        /// Retrieves all the emails configured via a POP3 connectiion.
        /// </summary>
        /// <exception cref="Exception">Thrown when an error occurs retrieving email.</exception>
        /// <returns>All the emails configured via a POP3 connectiion.</returns>
        public global::Chilkat.EmailBundle RetrievePopEmails()
        {
            global::Chilkat.EmailBundle emails = null;

            // Copies all messages from the POP3 server, and deleting them afterwards makes this a
            // destructive read.
            emails = mailman.CopyMail();
            if (emails == null)
            {
                throw new Exception(mailman.LastErrorText);
            }
            lastConnectMsg = mailman.LastErrorText;
            // A failed delete throws, so messages that stay on the server are not also handed on.
            if (!mailman.DeleteBundle(emails))
            {
                throw new Exception(mailman.LastErrorText);
            }
            return emails;
        }

        /// <summary>
        ///     <para>Returns the error message from the last connection attempt.</para>
        /// </summary>
        /// <param name="type">the type of connection - IMAP, POP, SMPT(none)</param>
        /// <returns>last error message from the current component connection</returns>
        public string lastError(string type)
        {
            // Any type other than "IMAP", in any case, reports the MailMan error text, covering
            // both SMTP and POP. A null type throws.
            if (type.ToUpper().Equals("IMAP"))
            {
                return imap.LastErrorText;
            }
            return mailman.LastErrorText;
        }

        /// <summary>
        /// Checks whether a string is in email format.
        /// </summary>
        /// <param name="inputEmail">the email address of destination</param>
        /// <returns>True if the emai is in valid format, otherwise false.</returns>
        public static bool isValidEmail(string inputEmail)
        {
            // The pattern accepts a dotted name or a bracketed IPv4 address before an ending of 2 or
            // more letters or 1 to 3 digits; the local part may hold '+'.
            const string strRegex = @"^([a-zA-Z0-9_\-\.\+]+)@((\[[0-9]{1,3}" + // Hard typed RegEx to be used in initialization.
                                    @"\.[0-9]{1,3}\.[0-9]{1,3}\.)|(([a-zA-Z0-9\-]+\" +
                                    @".)+))([a-zA-Z]{2,}|[0-9]{1,3})(\]?)$";

            // Builds a new Regex on every call; a null input throws ArgumentNullException.
            var re = new Regex(strRegex);
            if (re.IsMatch(inputEmail))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns a Chilkat Socket Object for raw socket communication (used with POP3 and IMAP).
        /// </summary>
        /// <returns>Returns a Chilkat Socket Object for raw socket communication</returns>
        public static global::Chilkat.Socket getSocket()
        {
            // Each call returns a new unlocked socket that the caller must dispose.
            return ChilkatProvider.GetUnlockedSocket();
        }

        /// <summary>
        /// Assists with the proper disposing of email objects.
        /// </summary>
        public void Dispose()
        {
            // The sessions are ended before disposal; an error thrown by one call skips every call
            // after it.
            mailman.Pop3EndSession();
            mailman.Dispose();
            imap.Disconnect();
            imap.Dispose();
        }
    }
}
