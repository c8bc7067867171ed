/*
 * Sends HTML e-mail over SMTP in one of two ways: through an instance that holds its own server,
 * account, sender name, timeout and priority, or through static methods that use process-wide
 * defaults. Every shorter overload passes null for the parts it leaves out (cc, bcc or
 * attachments) and forwards to one of two full-argument methods. Those methods build the message,
 * configure a new SMTP client and start an asynchronous send. Nothing is returned to the caller; a
 * completion handler reports success or failure through SystemMessageManager and names the mail by
 * its subject.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Mail;
using ClassLibrary.SystemClass;

namespace ClassLibrary.UserClass
{
    public class MailSender
    {
        /// <summary>
        /// These defaults are copied from Globalspace once, when the type is first initialized. If
        /// the Globalspace values are reassigned later, these fields do not change, and neither do
        /// objects created afterwards.
        /// </summary>
        private static string defaultMailSmtp = Globalspace.SystemMailSmtp;
        private static string defaultMailAccout = Globalspace.SystemMailAccout;
        private static string defaultMailPassword = Globalspace.SystemMailPassword;
        private static string defaultMailNick = Globalspace.SystemMailNick;
        private static int defaultMailTimeout = Globalspace.SystemMailTimeout;
        private static MailPriority defaultMailPriority = Globalspace.SystemMailPriority ;

        /// <summary>
        /// Per-instance settings are set only by the constructors. The instance SendMail overloads
        /// pass them through unchanged.
        /// </summary>
        private string MailSmtp { get; set; }
        private string MailAccout { get; set; }
        private string MailPassword { get; set; }
        private string MailNick { get; set; }
        private int MailTimeout { get; set; }
        private MailPriority MailPriority { get; set; }

        /// <summary>
        /// Copies the static defaults, so an instance built this way sends exactly like the static
        /// SendMail_ methods.
        /// </summary>
        public MailSender() 
        {
            this.MailSmtp = MailSender.defaultMailSmtp;
            this.MailAccout = MailSender.defaultMailAccout;
            this.MailPassword = MailSender.defaultMailPassword;
            this.MailNick = MailSender.defaultMailNick;
            this.MailTimeout =  MailSender.defaultMailTimeout;
            this.MailPriority = MailSender.defaultMailPriority;
        }
        /// <summary>
        /// Stores the values as given, without checking. A malformed account only fails later, when
        /// a send builds the From address from it.
        /// </summary>
        public MailSender(string smtp,string account,string password,string nick,int timeout,MailPriority priority) 
        {
            this.MailSmtp = smtp;
            this.MailAccout = account;
            this.MailPassword = password;
            this.MailNick = nick ;
            this.MailTimeout = timeout;
            this.MailPriority = priority ;
        }

        /// <summary>
        /// Sends to the To list only. Cc, bcc and attachments go through as null, which the full
        /// method treats as none.
        /// </summary>
        public void SendMail(List<string> to,string subject,string body) 
        {
            SendMail(this.MailPriority,this.MailTimeout,this.MailSmtp,this.MailAccout,this.MailPassword,this.MailNick, to, null, null, subject, body, null);
        }
        public void SendMail(List<string> to, string subject, string body, List<string> attachment)
        {
            SendMail(this.MailPriority, this.MailTimeout, this.MailSmtp, this.MailAccout, this.MailPassword,this.MailNick, to, null, null, subject, body, attachment);
        }
        public void SendMail(List<string> to, List<string> cc, string subject, string body) 
        {
            SendMail(this.MailPriority, this.MailTimeout, this.MailSmtp, this.MailAccout, this.MailPassword,this.MailNick,to, cc, null, subject, body, null);
        }
        public void SendMail(List<string> to, List<string> cc, string subject, string body, List<string> attachment) 
        {
            SendMail(this.MailPriority, this.MailTimeout, this.MailSmtp, this.MailAccout, this.MailPassword,this.MailNick,to, cc, null, subject, body, attachment);
        }
        /// <summary>
        /// This is the only short instance overload that reaches bcc. The others always pass null
        /// for it.
        /// </summary>
        public void SendMail(List<string> to, List<string> cc, List<string> bcc, string subject, string body, List<string> attachment) 
        {
            SendMail(this.MailPriority, this.MailTimeout, this.MailSmtp, this.MailAccout, this.MailPassword, this.MailNick, to, cc, bcc, subject, body, attachment);
        }
        /// <summary>
        /// Builds the message and starts the send, then returns without waiting. Malformed address
        /// strings throw here, synchronously, because each MailAddress is parsed before SendAsync
        /// runs. Network and server errors arrive later, in the completion handler, instead of as
        /// exceptions to the caller.
        /// </summary>
        public void SendMail( MailPriority priority, int timeout, string smtp, string account, string password, string nick, List<string> to , List<string> cc,List<string>bcc,string subject,string body,List<string> attachment) 
        {
            MailMessage myMail = new MailMessage();
            myMail.Priority  = priority;
            SmtpClient client = new SmtpClient(smtp);
            client.Timeout  = timeout ;
            // The account is both the login name and the From address, so it must be a full e-mail
            // address, not just a user name.
            client.Credentials = new System.Net.NetworkCredential(account, password);
            myMail.From = new MailAddress(account, nick);
            if (to != null)
            {
                for (int i = 0; i < to.Count(); i++)
                {
                    myMail.To.Add(new MailAddress(to[i]));
                }
            }
            if (cc != null) 
            {
                for (int j = 0; j < cc.Count(); j++)
                {
                    myMail.CC.Add(new MailAddress(cc[j]));
                }
            }
            if (bcc != null)
            {
                for (int j = 0; j < bcc.Count(); j++)
                {
                    myMail.Bcc.Add(new MailAddress(bcc[j]));
                }
            }
            myMail.Subject = subject;
            myMail.Body = body;
            // Every overload marks the body as HTML, so callers should pass markup rather than
            // plain text.
            myMail.IsBodyHtml = true;
            // Each entry is a file path that is added as one attachment. A null list means the
            // mail goes out with no attachments.
            if (attachment != null)
            {
                for (int k = 0; k < attachment.Count; k++)
                {
                    myMail.Attachments.Add(new Attachment(attachment[k]));
                }
            }
            // The handler is attached before SendAsync so that the completion is always observed.
            // The subject passed as the user token comes back as e.UserState and is placed inside
            // the status text. A null subject makes the reported text empty.
            client.SendCompleted += (sender, e) =>
            {
                if (e.Error == null)
                {
                    SystemMessageManager.ShowSuccessSystemMessage(e.UserState == null ? String.Empty : "主题为【" + e.UserState.ToString() + "】的邮件发送完成!");
                }
                else 
                {
                    SystemMessageManager.ShowErrorSystemMessage(e.UserState == null ? String.Empty : "主题为【" + e.UserState.ToString() + "】的邮件发送失败!", "发送邮件", e.Error.ToString());
                }
            };
            // The second argument becomes e.UserState in the handler above, which is how the
            // report can name the mail without keeping a reference to it.
            client.SendAsync(myMail, subject);
        }

        /// <summary>
        /// MailSender--临时使用---没有初始化
        /// </summary>
        /// <param name="to"></param>
        /// <param name="subject"></param>
        /// <param name="body"></param>
        public static void SendMail_(List<string> to, string subject, string body)
        {
            // Uses the defaults captured at type initialization, so these static sends need no
            // MailSender instance and take no per-instance settings.
            SendMail_(MailSender.defaultMailPriority, MailSender.defaultMailTimeout, MailSender.defaultMailSmtp, MailSender.defaultMailAccout, MailSender.defaultMailPassword, MailSender.defaultMailNick, to, null, null, subject, body, null);
        }
        public static void SendMail_(List<string> to, string subject, string body, List<string> attachment)
        {
            SendMail_(MailSender.defaultMailPriority, MailSender.defaultMailTimeout, MailSender.defaultMailSmtp, MailSender.defaultMailAccout, MailSender.defaultMailPassword, MailSender.defaultMailNick, to, null, null, subject, body, attachment);
        }
        public static void SendMail_(List<string> to, List<string> cc, string subject, string body)
        {
            SendMail_(MailSender.defaultMailPriority, MailSender.defaultMailTimeout, MailSender.defaultMailSmtp, MailSender.defaultMailAccout, MailSender.defaultMailPassword, MailSender.defaultMailNick, to, cc, null, subject, body, null);
        }
        public static void SendMail_(List<string> to, List<string> cc, string subject, string body, List<string> attachment)
        {
            SendMail_(MailSender.defaultMailPriority, MailSender.defaultMailTimeout, MailSender.defaultMailSmtp, MailSender.defaultMailAccout, MailSender.defaultMailPassword, MailSender.defaultMailNick, to, cc, null, subject, body, attachment);
        }
        public static void SendMail_(List<string> to, List<string> cc, List<string> bcc, string subject, string body, List<string> attachment)
        {
            SendMail_(MailSender.defaultMailPriority, MailSender.defaultMailTimeout, MailSender.defaultMailSmtp, MailSender.defaultMailAccout, MailSender.defaultMailPassword, MailSender.defaultMailNick, to, cc, bcc, subject, body, attachment);
        }
        /// <summary>
        /// Does the same steps as the instance full-argument method, one for one. A change to
        /// either method must be repeated in the other, or the instance and static paths will
        /// behave differently.
        /// </summary>
        public static void SendMail_(MailPriority priority, int timeout, string smtp, string account, string password, string nick, List<string> to, List<string> cc, List<string> bcc, string subject, string body, List<string> attachment)
        {
            MailMessage myMail = new MailMessage();
            myMail.Priority = priority;
            SmtpClient client = new SmtpClient(smtp);
            client.Timeout = timeout;
            client.Credentials = new System.Net.NetworkCredential(account, password);
            myMail.From = new MailAddress(account, nick);
            if (to != null)
            {
                for (int i = 0; i < to.Count(); i++)
                {
                    myMail.To.Add(new MailAddress(to[i]));
                }
            }
            if (cc != null)
            {
                for (int j = 0; j < cc.Count(); j++)
                {
                    myMail.CC.Add(new MailAddress(cc[j]));
                }
            }
            if (bcc != null)
            {
                for (int j = 0; j < bcc.Count(); j++)
                {
                    myMail.Bcc.Add(new MailAddress(bcc[j]));
                }
            }
            myMail.Subject = subject;
            myMail.Body = body;
            myMail.IsBodyHtml = true;
            if (attachment != null)
            {
                for (int k = 0; k < attachment.Count; k++)
                {
                    myMail.Attachments.Add(new Attachment(attachment[k]));
                }
            }
            // Reports in the same way as the instance path: a success or failure message keyed by
            // the subject, with the exception text included on failure.
            client.SendCompleted += (sender, e) =>
            {
                if (e.Error == null)
                {
                    SystemMessageManager.ShowSuccessSystemMessage(e.UserState == null ? String.Empty : "主题为【" + e.UserState.ToString() + "】的邮件发送完成!");
                }
                else
                {
                    SystemMessageManager.ShowErrorSystemMessage(e.UserState == null ? String.Empty : "主题为【" + e.UserState.ToString() + "】的邮件发送失败!", "发送邮件", e.Error.ToString());
                }
            };
            // Returns at once; the outcome is known only through the handler above.
            client.SendAsync(myMail, subject);
        }

    }
}
