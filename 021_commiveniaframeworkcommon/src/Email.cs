/*
 * Builds a plain-text email and sends it over SMTP. Server, credentials, sender, size and count
 * limits, SSL settings and footer lines are static and shared by every instance, while recipients,
 * subject, body and attachment paths belong to each instance. The recipient setters split
 * semicolon-separated strings and filter them through IsEmail into lists. The Body setter appends
 * the current static footer, so SetFooter has to run before Body is assigned. Send checks
 * recipients and attachments, configures an SmtpClient, sends synchronously or asynchronously, and
 * logs a summary; the asynchronous path disposes the message and client in ClientSendCompleted and
 * then raises MailSent.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Mail;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using com.mivenia.framework.common.logging;
using com.mivenia.framework.common;
using ICSharpCode.SharpZipLib.Zip;
using System.Linq;
using System.ComponentModel;

namespace com.mivenia.framework.common
{
    public class Email
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(Email));
        public delegate void MailSentEvent(AsyncCompletedEventArgs e);
		private MailSentEvent _mailSent;
		private static string _footer1 = "";
		private static string _footer2 = "";
		private static string _footer3 = "";
		private static string _footer4 = "";
		private static string _footer5 = "";

		public static string Mailserver { get; set; } = "";
		public static string MailserverUser { get; set; } = "";
		public static string MailserverPassword { get; set; } = "";
		public static string DefaultSenderEmailAddress { get; set; } = "";
		public static string DefaultSenderName { get; set; } = "";
        public static int MaxEmailSizeInMb { get; set; } = 5;
        public static int MaxCountAttachments { get; set; } = 5;
        public static int SslPort { get; set; } = 587;
        public event MailSentEvent MailSent
		{
			add
			{
				// Removing the handler before combining it means a handler that subscribes twice
				// stays in the list only once and runs once per completion.
				if (this._mailSent != null)
				{
					this._mailSent = (MailSentEvent)Delegate.Remove(this._mailSent, value);
				}
				this._mailSent = (MailSentEvent)Delegate.Combine(this._mailSent, value);
			}
			remove
			{
				if (this._mailSent != null)
				{
					this._mailSent = (MailSentEvent)Delegate.Remove(this._mailSent, value);
				}
			}
		}
		private string _to = "";
		private string _cc = "";
		private string _bcc = "";
        private string _body = "";
        private readonly List<string> _lstAttachments = new List<string>();
        private readonly List<string> _lstTo = new List<string>();
        private readonly List<string> _lstCc = new List<string>();
        private readonly List<string> _lstBcc = new List<string>();

		/// <summary>
		/// SendAsync passes the message as its user state, which is how the message can be disposed
		/// here. The event arguments are handed on unchanged, so subscribers read delivery failures
		/// from e.Error.
		/// </summary>
		private void ClientSendCompleted(object sender, AsyncCompletedEventArgs e)
		{
            ((MailMessage)e.UserState).Dispose();
            ((SmtpClient)sender).Dispose();
            this._mailSent?.Invoke(e);
        }
		private static void AddAddress(ICollection<string> lst, string address)
		{
            using (LogManager.GetTracer(Logger))
            {
                lst.Clear();
                if (string.IsNullOrEmpty(address))
                    return;
                // A single address is a list of one, and gets the same check.
                foreach (string a in address.Split(';').Select(s => s.Trim()))
                {
                    if (IsEmail(a))
                    {
                        lst.Add(a);
                    }
                    else
                    {
                        Logger.Warn("Adresse '"+a+"' ist ungültig und wird ignoriert.");
                    }
                }
            }
        }
		public string To
		{
			set
			{
                using (LogManager.GetTracer(Logger))
                {
                    // The raw string is kept only for the log line written after a successful
                    // send, so it still includes any addresses that were dropped as invalid.
                    this._to = value;
                    AddAddress(this._lstTo, this._to);
                }
			}
		}
        public string Subject { get; set; } = "";
        public string Bcc
		{
			set
			{
                using (LogManager.GetTracer(Logger))
                {
                    this._bcc = value;
                    AddAddress(this._lstBcc, this._bcc);
                }
			}
		}
		public string Cc
		{
			set
			{
                using (LogManager.GetTracer(Logger))
                {
                    this._cc = value;
                    AddAddress(this._lstCc, this._cc);
                }
			}
		}
		/// <summary>
		/// Changing the footer affects only Body assignments made afterwards, on every instance;
		/// bodies already set keep their old footer.
		/// </summary>
		public static void SetFooter(string f1, string f2, string f3, string f4, string f5)
		{
			_footer1 = f1;
			_footer2 = f2;
			_footer3 = f3;
			_footer4 = f4;
			_footer5 = f5;
		}
		public string Body
		{
			set
			{
				this._body = value;
				// The footer block is added when at least one part is non-empty, and then all five
				// lines are written, so empty parts show up as blank lines.
				if(!string.IsNullOrEmpty(_footer1) || !string.IsNullOrEmpty(_footer2) || !string.IsNullOrEmpty(_footer3) || !string.IsNullOrEmpty(_footer4) || !string.IsNullOrEmpty(_footer5))
				{
					this._body += System.Environment.NewLine;
					this._body += System.Environment.NewLine;
					this._body += "---" + System.Environment.NewLine;
					this._body += _footer1 + System.Environment.NewLine;
					this._body += _footer2 + System.Environment.NewLine;
					this._body += _footer3 + System.Environment.NewLine;
					this._body += _footer4 + System.Environment.NewLine;
					this._body += _footer5 + System.Environment.NewLine;
					this._body += "gesendet mit mivenia - http://www.mivenia.example" + System.Environment.NewLine + System.Environment.NewLine;
				}
			}
		}
		public string BodyWithFooter
		{
			set
			{
				// The text is stored as given and the static footer is never appended.
				this._body = value;
			}
		}
		public MailPriority Priority
		{
			get;
			set;
		}

        public static bool UseSsl { get; set; }

		public void RemoveAttachment(string path)
		{
            using (LogManager.GetTracer(Logger))
            {
                // List.Remove drops only the first match, so a path added twice is still attached
                // once after one removal.
                if (this._lstAttachments.Contains(path))
                {
                    this._lstAttachments.Remove(path);
                }
            }
		}
		public void ClearAttachments()
		{
            using (LogManager.GetTracer(Logger))
            {
                this._lstAttachments.Clear();
            }
        }
		public void AddAttachment(string path)
		{
            using (LogManager.GetTracer(Logger))
            {
                this._lstAttachments.Add(path);
            }
        }
		public void AddAttachments(List<string> pathes)
		{
            using (LogManager.GetTracer(Logger))
            {
                foreach (string path in pathes)
                {
                    this._lstAttachments.Add(path);
                }
            }
        }
		public static bool IsEmail(string inputEmail)
		{
            using (LogManager.GetTracer(Logger))
            {
                if (string.IsNullOrEmpty(inputEmail))
                {
                    return false;
                }
                Regex re = new Regex(@"^([a-zA-Z0-9_\-\.]+)@((\[[0-9]{1,3}\.[0-9]{1,3}\.[0-9]{1,3}\.)|(([a-zA-Z0-9\-]+\.)+))([a-zA-Z]{2,4}|[0-9]{1,3})(\]?)$");
                return re.IsMatch(inputEmail);
            }
        }
        public bool Send()
        {
            return this.Send(false);
        }
        public bool Send(bool asynch)
        {
            using (LogManager.GetTracer(Logger))
            {
                long totalLength = 0;
                // MailAddress throws if DefaultSenderEmailAddress is empty or malformed, and that
                // happens before the recipient check.
                MailMessage message = new MailMessage
                {
                    From = new MailAddress(Email.DefaultSenderEmailAddress, Email.DefaultSenderName)
                };
                // Only valid addresses reach _lstTo, so this also rejects a To string whose
                // entries were all invalid.
                if (this._lstTo.Count == 0)
                {
                    Logger.Warn("Es wurde keine Ziel-Adresse angegeben.");
                    return false;
                }
                foreach (string address in this._lstTo)
                {
                    message.To.Add(address);
                }
                foreach (string address in this._lstCc)
                {
                    message.CC.Add(address);
                }
                foreach (string address in this._lstBcc)
                {
                    message.Bcc.Add(address);
                }
                message.Priority = this.Priority;
                message.Subject = (!string.IsNullOrEmpty(this.Subject)) ? this.Subject : "mivenia Bilder";
                if (!string.IsNullOrEmpty(this._body))
                {
                    message.Body = this._body;
                }
                message.IsBodyHtml = false;
                int count = 0;
                bool loadFiles = true;
                // Missing files are skipped without a message. The limit applies to the running
                // total in decimal megabytes: with a limit of 5, files of 3,000,000 and 2,500,000
                // bytes reach 5,500,000, which is at least 5,000,000, so the second file is
                // rejected. Because the total keeps growing, every later file is rejected too.
                // Only files that are within the size limit count toward MaxCountAttachments.
                foreach (string path in this._lstAttachments)
                {
                    if (System.IO.File.Exists(path))
                    {
                        System.IO.FileInfo info = new System.IO.FileInfo(path);
                        totalLength += info.Length;
                        if (totalLength < MaxEmailSizeInMb * 1000000)
                        {
                            count++;
                            if (count <= MaxCountAttachments)
                            {
                                message.Attachments.Add(new Attachment(path));
                            }
                            else
                            {
                                Logger.Error("Attachment " + path + " konnte nicht per Mail verschickt werden, da die maximale Anztahl von " + MaxCountAttachments + " überschritten wurde.");
                                loadFiles = false;
                            }
                        }
                        else
                        {
                            Logger.Error("Attachment " + path + " konnte nicht per Mail verschickt werden, da die Dateigröße die maximale Emailgröße von " + MaxEmailSizeInMb + " Megabyte übersteigt.");
                            loadFiles = false;
                        }
                    }
                }
                // A single rejected attachment cancels the whole mail, even though earlier files
                // were already attached.
                if (!loadFiles)
                {
                    Logger.Warn("Es gab Probleme mit Dateianhängen, Email wurde nicht verschickt.");
                    return false;
                }
                SmtpClient client = new SmtpClient
                {
                    Host = Email.Mailserver
                };
                if (UseSsl)
                {
                    client.Port = SslPort;
                    client.EnableSsl = true;
                    // This sets the protocol for the whole process, so other connections made by
                    // the application are also limited to TLS 1.2.
                    System.Net.ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                }

                client.UseDefaultCredentials = false;
                client.Credentials = new NetworkCredential(Email.MailserverUser, Email.MailserverPassword);
                client.DeliveryMethod = SmtpDeliveryMethod.Network;
                if (asynch)
                {
                    // Send returns true as soon as the transfer has started. The real outcome
                    // arrives later through MailSent, and the summary below is logged before
                    // delivery has finished.
                    client.SendCompleted += ClientSendCompleted;
                    client.SendAsync(message, message);
                }
                else
                {
                    // 240000 ms is a four-minute limit for the blocking send.
                    client.Timeout = 240000;
                    try
                    {
                        client.Send(message);
                        message.Dispose();
                    }
                    catch (SmtpException ex)
                    {
                        Logger.Error("Fehler beim Mailversand: " +ex.Message);
                        return false;
                    }
                }

                string attachln = "";
                // The file sizes are read from disk again, giving something like "a.jpg(1200)
                // b.pdf(5300)", or "keine" when no listed file exists.
                foreach (string path in this._lstAttachments)
                {
                    if (!System.IO.File.Exists(path))
                        continue;
                    System.IO.FileInfo info = new System.IO.FileInfo(path);
                    attachln = attachln + info.Name + "(" + info.Length + ") ";
                }
                attachln = attachln.Trim();
                if (string.IsNullOrEmpty(attachln))
                {
                    attachln = "keine";
                }
                Logger.Info("Email verschickt:  An: " + this._to + " CC: " + this._cc + " BCC: " + this._bcc + " Betreff: " + this.Subject + " Anhänge: " + attachln);
                return true;
            }
        }
    }
}
