// Stand-in for the Simple MAPI wrapper's SimpleMapi (namespace Win32Mapi), handing the mail on as a mailto: URI.
namespace Win32Mapi
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Linq;
    using System.Text;

    /// <summary>
    /// Collects the recipients and attachments of one mail and hands it to the user's mail program.
    /// The mail goes as a mailto: URI through the shell; such a URI carries no attachments, so the
    /// attached files are listed at the end of the body for the user to attach by hand.
    /// </summary>
    public class SimpleMapi
    {
        private readonly List<string> To = new List<string>();
        private readonly List<string> Cc = new List<string>();
        private readonly List<string> Attachments = new List<string>();

        /// <summary>
        /// Adds a recipient of the mail.
        /// </summary>
        /// <param name="email">The recipient's address.</param>
        /// <param name="name">The recipient's display name; a mailto: URI carries only the address, so it is not used.</param>
        /// <param name="cc">True for a copy recipient, false for a main recipient.</param>
        public void AddRecipient(string email, string name, bool cc)
        {
            if (string.IsNullOrEmpty(email))
                return;

            (cc ? Cc : To).Add(email);
        }

        /// <summary>
        /// Adds a file to the mail. It is named in the body, since a mailto: URI cannot carry it.
        /// </summary>
        /// <param name="path">The full path of the file.</param>
        public void Attach(string path)
        {
            if (!string.IsNullOrEmpty(path))
                Attachments.Add(path);
        }

        /// <summary>
        /// Opens the mail in the user's mail program.
        /// </summary>
        /// <param name="subject">The subject line.</param>
        /// <param name="noteText">The body text.</param>
        /// <param name="showDialog">Whether the user sees the mail before it is sent. The mail program always
        /// shows a mail that comes as a mailto: URI, so the mail is never sent without the user.</param>
        /// <returns>True when the mail was handed to the shell, false when that failed.</returns>
        public bool Send(string subject, string noteText, bool showDialog)
        {
            var body = noteText ?? string.Empty;
            if (Attachments.Count > 0)
            {
                if (body.Length > 0)
                    body += "\n\n";
                body += string.Join("\n", Attachments);
            }

            var uri = new StringBuilder("mailto:");
            uri.Append(string.Join(",", To.Select(Uri.EscapeDataString)));

            var query = new List<string>();
            if (Cc.Count > 0)
                query.Add("cc=" + string.Join(",", Cc.Select(Uri.EscapeDataString)));
            if (!string.IsNullOrEmpty(subject))
                query.Add("subject=" + Uri.EscapeDataString(subject));
            if (body.Length > 0)
                query.Add("body=" + Uri.EscapeDataString(body));
            if (query.Count > 0)
                uri.Append('?').Append(string.Join("&", query));

            try
            {
                using (Process.Start(new ProcessStartInfo { FileName = uri.ToString(), UseShellExecute = true }))
                {
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
