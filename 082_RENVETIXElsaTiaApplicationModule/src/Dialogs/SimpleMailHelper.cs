/*
 * Builds a problem-report email and hands it to the user's mail client. PrepareSendReport has the
 * report helper build its bundle first, then PrepareSendReportMail turns the report file, bundle
 * id and product major version into a SimpleMailInfo. That info is sent either as a mailto link,
 * which asks the user to attach the report by hand, or through Simple MAPI, which attaches the
 * file itself.
 */
using System;
using System.Diagnostics;
using System.IO;
using RENVETIX.ElsaTia.ApplicationModules.Common.Diagnostics.SystemInformation;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.UI;
using Win32Mapi;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Dialogs
{
  public class SimpleMailHelper
  {
    public static string BugsReportEmailAddress { get; } = "bugsreport@vendor.example";

    public static string PreparingReportProgressMessage => UiStrings.TEMP__Preparing_Report_.UiString();
    public static string DefaultBodyText => UiStrings.TEMP__Please_describe_the_issue_you_are_experiencing_.UiString();
    public static bool SendMailUsingMailto { get; set; } = true;

    public static SimpleMailInfo PrepareSendReport(ApplicationSession applicationSession, IUiService uiService, SystemReportBundleHelper systemReportHelper, string defaultText = null)
    {
      systemReportHelper.PrepareReportBundle(uiService, PreparingReportProgressMessage, defaultText);
      return PrepareSendReportMail(applicationSession, uiService, systemReportHelper, defaultText);
    }

    public static SimpleMailInfo PrepareSendReportMail(ApplicationSession applicationSession, IUiService uiService, SystemReportBundleHelper systemReportHelper, string defaultText = null)
    {
      FileInfo reportFile = systemReportHelper?.GetSystemReportFile();
      // Without a bundle, a fresh Guid is used, so the subject still carries a distinct id.
      Guid reportId = systemReportHelper?.SystemReportBundle?.Id ?? Guid.NewGuid();
      // When product info or its version is missing, the subject uses the fixed major version 22.
      int majorVersion = applicationSession.ProductInfo?.Version?.Major ?? 22;

      // Example: major version 23 gives "Problem Report - [A23] - " followed by the id as
      // hyphenated hex digits.
      var subject = $"Problem Report - [A{majorVersion}] - {reportId:D}";

      var bodyText = defaultText;
      // Both null and empty text fall back to the localized default body.
      if (string.IsNullOrEmpty(bodyText)) bodyText = DefaultBodyText;

      return new SimpleMailInfo(BugsReportEmailAddress, subject, bodyText, reportFile?.FullName);
    }

    public static void SendEmailUsingMailto(SimpleMailInfo mailInfo)
    {
      string body = mailInfo.Body;
      if (!string.IsNullOrEmpty(mailInfo.AttachmentPath))
      {
        // The blank-line separator is added only when there is body text, so an empty body holds
        // just the attach note.
        if (!string.IsNullOrEmpty(body)) body += "\n\n";
        body += UiStrings.TEMP___Please_attach_the_report_to_this_email_so_support_can_review_it__.UiString();
      }

      // Each part is percent-encoded so spaces, ampersands and newlines cannot break the query
      // string.
      var emailUrl = $"mailto:{Uri.EscapeDataString(mailInfo.EmailAddress)}?subject={Uri.EscapeDataString(mailInfo.Subject)}&body={Uri.EscapeDataString(body)}";

      // Shell execution opens the mailto URL with the system's registered mail handler.
      Process.Start(new ProcessStartInfo
      {
        FileName = emailUrl,
        UseShellExecute = true
      });
    }

    public static bool SendEmailUsingMapi(SimpleMailInfo mailInfo)
    {
      string email = mailInfo.EmailAddress;
      string subject = mailInfo.Subject;
      string bodyText = mailInfo.Body;
      string attachmentPath = mailInfo.AttachmentPath;

      try
      {
        SimpleMapi mapi = new SimpleMapi();
        mapi.AddRecipient(email, null, false);
        // A path whose file no longer exists is skipped rather than attached.
        if (!string.IsNullOrEmpty(attachmentPath) && File.Exists(attachmentPath)) mapi.Attach(attachmentPath);
        bool res = mapi.Send(subject, bodyText, true);

        return res;
      }
      catch (Exception) { }

      return false;
    }

  }

  public class SimpleMailInfo
  {
    public bool Success { get; set; }
    public string EmailAddress { get; }
    public string Subject { get; }
    public string Body { get; }
    public string AttachmentPath { get; }

    public SimpleMailInfo(string emailAddress, string subject, string body, string attachmentPath)
    {
      EmailAddress = emailAddress;
      Subject = subject;
      Body = body;
      AttachmentPath = attachmentPath;
    }
  }
}
