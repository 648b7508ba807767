/*
 * Turns chat question/answer pairs into transcripts, either as plain text or as an RTF string. The
 * RTF path puts each pair into a WPF FlowDocument as two paragraphs, each starting with a bold
 * label. It saves the document's full text range as RTF into a memory stream, decodes the bytes to
 * a string and rewrites each highlight control word into a character-shading pair. The view-model
 * overloads keep only chatbot replies that carry both their own text and the user question they
 * answer, so user entries and unanswered questions add nothing.
 */
namespace RENVETIX.ElsaTia.ApplicationModules.Tools.OpenAICoding.ViewModels
{
  using RENVETIX.ElsaTia.Common;
  using System.Collections.Generic;
  using System.IO;
  using System.Text;
  using System.Text.RegularExpressions;
  using System.Windows;
  using System.Windows.Documents;

  public static class ChatMessageDocumentGenerator
  {
    /// <summary>
    /// Builds one question paragraph and one answer paragraph per message, in input order; only the
    /// label runs are set bold, the message texts keep the paragraph's default weight.
    /// </summary>
    public static string GenerateRtfText(IEnumerable<RENVETIX.ElsaTia.Common.Text.MemoGeneration.Message> messages)
    {
      var document = new FlowDocument();

      foreach (var message in messages)
      {
        var paragraph = new Paragraph();
        paragraph.Inlines.Add(new Run("Chat Question: ") { FontWeight = FontWeights.Bold });
        paragraph.Inlines.Add(new Run(message.Question));
        document.Blocks.Add(paragraph);

        paragraph = new Paragraph();
        paragraph.Inlines.Add(new Run("Chat Answer: ") { FontWeight = FontWeights.Bold });
        paragraph.Inlines.Add(new Run(message.Answer));
        document.Blocks.Add(paragraph);
      }

      var chatHistory = string.Empty;
      using (var ms = new MemoryStream())
      {
        var datatype = DataFormats.Rtf;
        var textRange = new TextRange(document.ContentStart, document.ContentEnd);
        // Save writes the RTF bytes into the stream; the decode below reads only ms.Length bytes
        // because GetBuffer returns the stream's whole internal array, which can be longer than
        // the data written.
        textRange.Save(ms, datatype);
        // Read the buffer content as a string        
        chatHistory = Encoding.Default.GetString(ms.GetBuffer(), 0, (int)ms.Length);
      }

      // Replace all instances of the rtf control word "\highlight(digit)" with "\chcbpat(digit)\cb(digit)"
      chatHistory = Regex.Replace(chatHistory, "\\\\highlight(?<digit>\\d)".NlsNeutral(), "\\chcbpat$1\\cb$1".NlsNeutral());

      // The pattern matches a backslash, the word highlight and one digit, and $1 refers to that
      // single named group, so for example \highlight3 becomes \chcbpat3\cb3 in the returned
      // string.
      return chatHistory;
    }

    /// <summary>
    /// For each kept message this appends a Question line, an Answer line and a blank line, e.g.
    /// question Hi and answer Hello give "Question: Hi", "Answer: Hello" and an empty line, each
    /// ended by the environment's newline.
    /// </summary>
    public static string GenerateUnicodeText(IEnumerable<ChatMessageViewModel> messages)
    {
      var stringBuilder = new StringBuilder();

      foreach (var message in messages)
      {
        if (message is { Sender: MessageSender.ChatBot, CorrespondingUserMessage: not null, Message: not null })
        {
          stringBuilder.AppendLine($"Question: {message.CorrespondingUserMessage}");
          stringBuilder.AppendLine($"Answer: {message.Message}");
          stringBuilder.AppendLine();
        }
      }

      return stringBuilder.ToString();
    }

    /// <summary>
    /// Applies the same filter as GenerateUnicodeText, then the same FlowDocument-to-RTF conversion
    /// and highlight rewrite as the Message overload, except that the text runs set FontWeight
    /// Normal explicitly.
    /// </summary>
    public static string GenerateRtfText(IEnumerable<ChatMessageViewModel> chatMessageViewModels)
    {
      var messages = new List<RENVETIX.ElsaTia.Common.Text.MemoGeneration.Message>();
      foreach (var message in chatMessageViewModels)
      {
        if (message is { Sender: MessageSender.ChatBot, CorrespondingUserMessage: not null, Message: not null })
        {
          messages.Add(new()
          {
            Question = message.CorrespondingUserMessage,
            Answer = message.Message
          });
        }
      }

      var document = new FlowDocument();

      foreach (var message in messages)
      {
        var paragraph = new Paragraph();
        paragraph.Inlines.Add(new Run("Chat Question: ") { FontWeight = FontWeights.Bold });
        paragraph.Inlines.Add(new Run(message.Question) { FontWeight = FontWeights.Normal });
        document.Blocks.Add(paragraph);

        paragraph = new Paragraph();
        paragraph.Inlines.Add(new Run("Chat Answer: ") { FontWeight = FontWeights.Bold });
        paragraph.Inlines.Add(new Run(message.Answer) { FontWeight = FontWeights.Normal });
        document.Blocks.Add(paragraph);
      }

      var chatHistory = string.Empty;
      using (var ms = new MemoryStream())
      {
        var datatype = DataFormats.Rtf;
        var textRange = new TextRange(document.ContentStart, document.ContentEnd);
        textRange.Save(ms, datatype);
        // Read the buffer content as a string        
        chatHistory = Encoding.Default.GetString(ms.GetBuffer(), 0, (int)ms.Length);
      }

      // Replace all instances of the rtf control word "\highlight(digit)" with "\chcbpat(digit)\cb(digit)"
      chatHistory = Regex.Replace(chatHistory, "\\\\highlight(?<digit>\\d)".NlsNeutral(), "\\chcbpat$1\\cb$1".NlsNeutral());

      return chatHistory;
    }
  }
}
