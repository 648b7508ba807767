/*
 * Builds a Word report directly in memory with Aspose.Words. The constructor defines two paragraph
 * styles in a scratch document, creates the report document and copies those styles into it. It
 * then writes a centered bold title and two lines naming the project, the report user and the
 * creation date. All text goes through one DocumentBuilder, and CurrentStyle lets each new
 * paragraph inherit the style of the previous one. FinalizeReport wraps the finished document for
 * the caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Aspose.Words;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.BusinessModel;
using RENVETIX.ElsaTia.Model.CoreModel;
using StyleType = Aspose.Words.StyleType;
using Document = Aspose.Words.Document;

namespace RENVETIX.ElsaTia.ElraVan
{
  public class AsposeWordsDirectReportGenerator : AsposeReportGenerator
  {
    public enum StyleId
    {
      Unspecified,
      Normal,
      Title
    }

    private readonly AsposeReportSettings Settings;
    /// <summary>
    /// Last id passed to SetStyle; it stays Unspecified only until the constructor first sets a
    /// style.
    /// </summary>
    private StyleId CurrentStyle;
    private Document StyleDocument;
    /// <summary>
    /// Holds the scratch document's styles at first, then the copies owned by Document after
    /// InitDocument.
    /// </summary>
    private readonly Dictionary<StyleId, Style> ParaStyles = new Dictionary<StyleId, Style>();
    private Document Document;
    private DocumentBuilder CurrentBuilder;

    /// <summary>
    /// InitStyles must run before InitDocument, because InitDocument copies the styles InitStyles
    /// created.
    /// </summary>
    public AsposeWordsDirectReportGenerator(string title, Project project, User reportUser, AsposeReportSettings settings = null)
    {
      Settings = settings ?? AsposeReportSettings.Default();
      InitStyles();
      InitDocument(title, project, reportUser);
    }

    /// <summary>
    ///   Initializes all styles that can be chosen in this generator
    /// </summary>
    private void InitStyles()
    {
      StyleDocument = new Document();
      Style style = StyleDocument.Styles.Add(StyleType.Paragraph, string.Format("UserParaStyle{0}".NlsNeutral(), 1));
      ParaStyles[StyleId.Normal] = style;
      style.ParagraphFormat.ClearFormatting();
      style.ParagraphFormat.Alignment = ParagraphAlignment.Left;
      style.Font.Name = "Arial".NlsNeutral();
      style.Font.Size = 10;
      style = StyleDocument.Styles.Add(StyleType.Paragraph, string.Format("UserParaStyle{0}".NlsNeutral(), 2));
      ParaStyles[StyleId.Title] = style;
      style.ParagraphFormat.ClearFormatting();
      style.ParagraphFormat.Alignment = ParagraphAlignment.Center;
      style.ParagraphFormat.SpaceAfter = 4;
      style.Font.Name = "Arial".NlsNeutral();
      style.Font.Size = 16;
      style.Font.Bold = true;
    }

    private void InitDocument(string title, Project project, User reportUser)
    {
      InitializeAsposeDocument(null);

      // After the Aspose.Document was initialized copy the styles that were created using another Aspose.Document - this prevents
      // Aspose from logging the whole text below into the Console
      foreach (StyleId styleId in ParaStyles.Keys.ToArray())
      {
        // The keys were snapshotted with ToArray because this loop overwrites entries, so later
        // SetStyle calls assign styles owned by the report document.
        Style style = Document.Styles.AddCopy(ParaStyles[styleId]);
        ParaStyles[styleId] = style;
      }

      CurrentBuilder = new DocumentBuilder(Document);
      SetTitle(title);
      SetStyle(StyleId.Normal);
      InsertParagraph((string)ElsaTia.I18N.I18N.UiStrings.AsposeWordsDirectReportGenerator__InitDocument.UiString(), project.Name);
      InsertParagraph((string)ElsaTia.I18N.I18N.UiStrings.AsposeWordsDirectReportGenerator__InitDocument2.UiString(), reportUser.Name, Settings.CreationDate.Date);
    }

    private void SetTitle(string title)
    {
      SetStyle(StyleId.Title);
      CurrentBuilder.Write(title);
      // Ends the title paragraph and starts a new one in the Normal style.
      InsertParagraph(StyleId.Normal);
    }

    /// <summary>
    /// If styleId is Unspecified and CurrentStyle is Title, the new paragraph gets Title; if both
    /// are Unspecified, it gets Normal.
    /// </summary>
    private void InsertParagraph(StyleId styleId = StyleId.Unspecified)
    {
      StyleId id = styleId;
      if (id == StyleId.Unspecified) id = CurrentStyle;
      if (id == StyleId.Unspecified) id = StyleId.Normal;
      CurrentBuilder.InsertParagraph();
      SetStyle(id);
    }

    private void SetStyle(StyleId styleId)
    {
      // An id with no entry, such as Unspecified, is rendered as Normal, but CurrentStyle still
      // records the requested id.
      if (!ParaStyles.TryGetValue(styleId, out Style style)) style = ParaStyles[StyleId.Normal];
      CurrentBuilder.CurrentParagraph.ParagraphFormat.Style = style;
      CurrentStyle = styleId;
    }

    private void InsertParagraph(string text, params object[] args)
    {
      // The text is a composite format string, so any literal braces in it would be read as format
      // items.
      CurrentBuilder.Write(string.Format(text, args));
      InsertParagraph(StyleId.Unspecified);
    }

    public override AsposeReportDocument FinalizeReport()
    {
      // Passes the in-memory Document on, along with the flag that InitializeAsposeDocument set to
      // false.
      return new AsposeWordReportDocument(Document, DeleteOriginalFilesWhenFinished);
    }

    protected override void InitializeAsposeDocument(string path, bool deleteOriginalFilesWhenFinished = true)
    {
      Document = new Document();
      // The path argument is ignored, because the document is created in memory rather than read
      // from a file.
      DeleteOriginalFilesWhenFinished = false;
    }

    ~AsposeWordsDirectReportGenerator()
    {
      // The finalizer passes false, following the standard dispose pattern for finalizer calls.
      Dispose(false);
    }
  }
}
