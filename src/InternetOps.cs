using System;
using System.IO;
using System.Net;
using System.Net.Mail;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Xml;

namespace TalbeRel
{
    /// <summary>
    /// Downloads a file on a worker thread in 100 KB reads and then runs the caller's job; sends
    /// mail through the SMTP host of the settings; names the study-status pages of students.
    /// </summary>
    public class InternetOps
    {
        public static int smtpPort = 25;

        private string url;
        private string localFile;
        private int saveMode;
        private AppendOKJob onDone;

        /// <summary>
        /// saveMode 0 keeps the download as it is; 1 writes the bytes of the root's base64 value
        /// attribute (an .ann file).
        /// </summary>
        public InternetOps(string url, string localFile, int saveMode, AppendOKJob onDone, MainForm caller)
        {
            this.url = url;
            this.localFile = localFile;
            this.saveMode = saveMode;
            this.onDone = onDone;
        }

        public void DownLoadFile100K()
        {
            Thread worker = new Thread(Download);
            worker.IsBackground = true;
            worker.Start();
        }

        private void Download()
        {
            try
            {
                // An earlier file of the same name goes first, so a failed download leaves none.
                File.Delete(localFile);
                byte[] data;
                WebRequest request = WebRequest.Create(url);
                request.Timeout = 30000;
                using (WebResponse response = request.GetResponse())
                using (Stream input = response.GetResponseStream())
                using (MemoryStream buffer = new MemoryStream())
                {
                    byte[] chunk = new byte[102400];
                    int read;
                    while ((read = input.Read(chunk, 0, chunk.Length)) > 0)
                        buffer.Write(chunk, 0, read);
                    data = buffer.ToArray();
                }
                if (saveMode == 1)
                {
                    // Loaded from the bytes, so a byte order mark or a declared encoding is honoured.
                    XmlDocument doc = new XmlDocument();
                    doc.XmlResolver = null;
                    doc.Load(new MemoryStream(data));
                    data = Convert.FromBase64String(doc.DocumentElement.GetAttribute("value"));
                }
                File.WriteAllBytes(localFile, data);
            }
            catch
            {
                // Nothing is written, and the job finds no file.
            }
            if (onDone != null)
                onDone();
        }

        public static bool SendMail(string to, string subject, string body, string replyTo, bool isHtml)
        {
            try
            {
                using (MailMessage message = new MailMessage(Utilities.defaultReportSender, to, subject, body))
                using (SmtpClient client = new SmtpClient(Utilities.defaultReportSMTP, smtpPort))
                {
                    message.IsBodyHtml = isHtml;
                    if (!String.IsNullOrEmpty(replyTo))
                        message.ReplyToList.Add(replyTo);
                    client.Send(message);
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        public static string GetStudyStatusFileName(string tutorEmail, string studentEmail)
        {
            using (MD5 md5 = MD5.Create())
            {
                byte[] hash = md5.ComputeHash(Encoding.UTF8.GetBytes(tutorEmail.Trim().ToLower() + "|" + studentEmail.Trim().ToLower()));
                return BitConverter.ToString(hash).Replace("-", "").ToLower();
            }
        }
    }
}
