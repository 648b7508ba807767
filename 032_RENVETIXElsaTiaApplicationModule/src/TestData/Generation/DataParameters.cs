/*
 * Holds the numbers and switches that steer test data generation, grouped by kind of entity, and
 * copies them to and from the application's user settings. The field initializers build every
 * sub-object with its built-in defaults, and the constructor then calls LoadFromSettings, which
 * replaces those defaults with stored values only after a save has happened. SaveToSettings writes
 * the same set of values back, raises the saved flag and then calls SilentSave, so the next
 * instance built starts from what was last saved. Every instance reads and writes the one shared
 * Properties.Settings.Default object, so the last save wins.
 */
using RENVETIX.ElsaTia.Common.Settings;

namespace RENVETIX.ElsaTia.ApplicationModules.Developer.TestData.Generation {
   /// <summary>
   /// Each group is a readonly field, so the group object never changes for the life of an
   /// instance, but its own public fields can be edited freely. Code that keeps a reference to a
   /// group, such as Documents, therefore sees the values a later LoadFromSettings call puts in.
   /// </summary>
   internal class DataParameters {

      public readonly DocumentParameters Documents = new();
      public readonly QuotationParameters Quotations = new();
      public readonly MemoParameters Memos = new();
      public readonly CodeParameters Codes = new();
      /// <summary>
      /// DocumentGroups, MemoGroups and CodeGroups share the GroupParameters type but are separate
      /// instances. Each starts from the same defaults and is mapped to its own set of setting
      /// keys.
      /// </summary>
      public readonly GroupParameters DocumentGroups = new();
      public readonly GroupParameters MemoGroups = new();
      public readonly GroupParameters CodeGroups = new();
      public readonly CodingParameters Codings = new();
      public readonly LinksParameters Links = new();
      public readonly NetworkParameters Networks = new();

      /// <summary>
      /// Field initializers run before the constructor body, so LoadFromSettings finds every group
      /// already built. On a first run with nothing saved, the defaults stay in place, for example
      /// 10 documents, 100 quotations and 1000 codings.
      /// </summary>
      public DataParameters() {
         LoadFromSettings();
      }

      /// <summary>
      /// Calling this again later restores the last saved values and overwrites any edits made in
      /// between. Before the first save it returns without touching anything, so those edits stay.
      /// </summary>
      public void LoadFromSettings() {
         // Until SaveToSettings has set this flag, the stored values are ignored and the
         // initializer defaults are kept. For example, NumberOfQuotations stays at 100 whatever
         // the store holds under its key.
         if( !Properties.Settings.Default.TestData_HasSavedSettings ) return;
         CodeGroups.NumberOfGroups = Properties.Settings.Default.TestData_CodeGroups_NumberOfGroups;
         CodeGroups.NumberOfItems = Properties.Settings.Default.TestData_CodeGroups_NumberOfItems;
         CodeGroups.OnlyCreatedEntities = Properties.Settings.Default.TestData_CodeGroups_OnlyCreatedEntities;
         CodeGroups.PercentCommented = Properties.Settings.Default.TestData_CodeGroups_PercentCommented;
         Codes.NumberOfCodes = Properties.Settings.Default.TestData_Codes_NumberOfCodes;
         Codes.PercentCommented = Properties.Settings.Default.TestData_Codes_PercentCommented;
         Codings.NumberOfCodings = Properties.Settings.Default.TestData_Codings_NumberOfCodings;
         Codings.OnlyCreatedCodes = Properties.Settings.Default.TestData_Codings_OnlyCreatedCodes;
         Codings.OnlyCreatedQuotations = Properties.Settings.Default.TestData_Codings_OnlyCreatedQuotations;
         Codings.PercentCommented = Properties.Settings.Default.TestData_Codings_PercentCommented;
         DocumentGroups.NumberOfGroups = Properties.Settings.Default.TestData_DocumentGroups_NumberOfGroups;
         DocumentGroups.NumberOfItems = Properties.Settings.Default.TestData_DocumentGroups_NumberOfItems;
         DocumentGroups.OnlyCreatedEntities = Properties.Settings.Default.TestData_DocumentGroups_OnlyCreatedEntities;
         DocumentGroups.PercentCommented = Properties.Settings.Default.TestData_DocumentGroups_PercentCommented;
         Documents.AudioDocumentMeanLength = Properties.Settings.Default.TestData_Documents_AudioDocumentMeanLength;
         Documents.GraphicDocumentMeanSize = Properties.Settings.Default.TestData_Documents_GraphicDocumentMeanSize;
         Documents.MediumReusePercentAudio = Properties.Settings.Default.TestData_Documents_MediumReusePercentAudio;
         Documents.MediumReusePercentGeo = Properties.Settings.Default.TestData_Documents_MediumReusePercentGeo;
         Documents.MediumReusePercentGraphic = Properties.Settings.Default.TestData_Documents_MediumReusePercentGraphic;
         Documents.MediumReusePercentPDF = Properties.Settings.Default.TestData_Documents_MediumReusePercentPDF;
         Documents.MediumReusePercentText = Properties.Settings.Default.TestData_Documents_MediumReusePercentText;
         Documents.MediumReusePercentVideo = Properties.Settings.Default.TestData_Documents_MediumReusePercentVideo;
         Documents.NumberOfDocuments = Properties.Settings.Default.TestData_Documents_NumberOfDocuments;
         Documents.PercentCommented = Properties.Settings.Default.TestData_Documents_PercentCommented;
         Documents.TextDocumentMeanParagraphCount = Properties.Settings.Default.TestData_Documents_TextDocumentMeanParagraphCount;
         Documents.TypeDistributionAudio = Properties.Settings.Default.TestData_Documents_TypeDistributionAudio;
         Documents.TypeDistributionGeo = Properties.Settings.Default.TestData_Documents_TypeDistributionGeo;
         Documents.TypeDistributionGraphic = Properties.Settings.Default.TestData_Documents_TypeDistributionGraphic;
         Documents.TypeDistributionPDF = Properties.Settings.Default.TestData_Documents_TypeDistributionPDF;
         Documents.TypeDistributionText = Properties.Settings.Default.TestData_Documents_TypeDistributionText;
         Documents.TypeDistributionVideo = Properties.Settings.Default.TestData_Documents_TypeDistributionVideo;
         Documents.VideoDocumentMeanLength = Properties.Settings.Default.TestData_Documents_VideoDocumentMeanLength;
         Links.CodeCode.NumberOfLinks = Properties.Settings.Default.TestData_Links_CodeCode_NumberOfLinks;
         Links.CodeCode.OnlyCreatedEntities = Properties.Settings.Default.TestData_Links_CodeCode_OnlyCreatedEntities;
         Links.CodeCode.PercentCommented = Properties.Settings.Default.TestData_Links_CodeCode_PercentCommented;
         Links.CodeCode.NumberOfLinks = Properties.Settings.Default.TestData_Links_CodeCode_NumberOfLinks;
         Links.CodeCode.OnlyCreatedEntities = Properties.Settings.Default.TestData_Links_CodeCode_OnlyCreatedEntities;
         Links.CodeCode.PercentCommented = Properties.Settings.Default.TestData_Links_CodeCode_PercentCommented;
         // The MemoCode group is read from keys named CodeMemo, and SaveToSettings writes to those
         // same keys, so load and save agree. Renaming the keys on one side means changing the
         // other side to match.
         Links.MemoCode.NumberOfLinks = Properties.Settings.Default.TestData_Links_CodeMemo_NumberOfLinks;
         Links.MemoCode.OnlyCreatedEntities = Properties.Settings.Default.TestData_Links_CodeMemo_OnlyCreatedEntities;
         Links.MemoCode.PercentCommented = Properties.Settings.Default.TestData_Links_CodeMemo_PercentCommented;
         Links.MemoMemo.NumberOfLinks = Properties.Settings.Default.TestData_Links_MemoMemo_NumberOfLinks;
         Links.MemoMemo.OnlyCreatedEntities = Properties.Settings.Default.TestData_Links_MemoMemo_OnlyCreatedEntities;
         Links.MemoMemo.PercentCommented = Properties.Settings.Default.TestData_Links_MemoMemo_PercentCommented;
         Links.MemoQuotation.NumberOfLinks = Properties.Settings.Default.TestData_Links_MemoQuotation_NumberOfLinks;
         Links.MemoQuotation.OnlyCreatedEntities = Properties.Settings.Default.TestData_Links_MemoQuotation_OnlyCreatedEntities;
         Links.MemoQuotation.PercentCommented = Properties.Settings.Default.TestData_Links_MemoQuotation_PercentCommented;
         Links.QuotationQuotation.NumberOfLinks = Properties.Settings.Default.TestData_Links_QuotationQuotation_NumberOfLinks;
         Links.QuotationQuotation.OnlyCreatedEntities = Properties.Settings.Default.TestData_Links_QuotationQuotation_OnlyCreatedEntities;
         Links.QuotationQuotation.PercentCommented = Properties.Settings.Default.TestData_Links_QuotationQuotation_PercentCommented;
         MemoGroups.NumberOfGroups = Properties.Settings.Default.TestData_MemoGroups_NumberOfGroups;
         MemoGroups.NumberOfItems = Properties.Settings.Default.TestData_MemoGroups_NumberOfItems;
         MemoGroups.OnlyCreatedEntities = Properties.Settings.Default.TestData_MemoGroups_OnlyCreatedEntities;
         MemoGroups.PercentCommented = Properties.Settings.Default.TestData_MemoGroups_PercentCommented;
         Memos.MeanParagraphCount = Properties.Settings.Default.TestData_Memos_MeanParagraphCount;
         Memos.NumberOfMemos = Properties.Settings.Default.TestData_Memos_NumberOfMemos;
         Memos.PercentCommented = Properties.Settings.Default.TestData_Memos_PercentCommented;
         // The six quotation size percentages follow the same six document types as the
         // TypeDistribution and MediumReusePercent fields of DocumentParameters.
         Quotations.AudioQuotationSizePercentage = Properties.Settings.Default.TestData_Quotations_AudioQuotationSizePercentage;
         Quotations.GeoQuotationSizePercentage = Properties.Settings.Default.TestData_Quotations_GeoQuotationSizePercentage;
         Quotations.GraphicQuotationSizePercentage = Properties.Settings.Default.TestData_Quotations_GraphicQuotationSizePercentage;
         Quotations.NumberOfQuotations = Properties.Settings.Default.TestData_Quotations_NumberOfQuotations;
         Quotations.OnlyCreatedDocuments = Properties.Settings.Default.TestData_Quotations_OnlyCreatedDocuments;
         Quotations.PdfQuotationSizePercentage = Properties.Settings.Default.TestData_Quotations_PdfQuotationSizePercentage;
         Quotations.PercentCommented = Properties.Settings.Default.TestData_Quotations_PercentCommented;
         Quotations.TextQuotationSizePercentage = Properties.Settings.Default.TestData_Quotations_TextQuotationSizePercentage;
         Quotations.VideoQuotationSizePercentage = Properties.Settings.Default.TestData_Quotations_VideoQuotationSizePercentage;
      }

      /// <summary>
      /// Writes each value that LoadFromSettings reads, pair for pair. A new parameter field needs
      /// a matching setting key and a line in both methods. Otherwise every new instance resets it
      /// to its initializer default.
      /// </summary>
      public void SaveToSettings() {
         Properties.Settings.Default.TestData_CodeGroups_NumberOfGroups = CodeGroups.NumberOfGroups;
         Properties.Settings.Default.TestData_CodeGroups_NumberOfItems = CodeGroups.NumberOfItems;
         Properties.Settings.Default.TestData_CodeGroups_OnlyCreatedEntities = CodeGroups.OnlyCreatedEntities;
         Properties.Settings.Default.TestData_CodeGroups_PercentCommented = CodeGroups.PercentCommented;
         Properties.Settings.Default.TestData_Codes_NumberOfCodes = Codes.NumberOfCodes;
         Properties.Settings.Default.TestData_Codes_PercentCommented = Codes.PercentCommented;
         Properties.Settings.Default.TestData_Codings_NumberOfCodings = Codings.NumberOfCodings;
         Properties.Settings.Default.TestData_Codings_OnlyCreatedCodes = Codings.OnlyCreatedCodes;
         Properties.Settings.Default.TestData_Codings_OnlyCreatedQuotations = Codings.OnlyCreatedQuotations;
         Properties.Settings.Default.TestData_Codings_PercentCommented = Codings.PercentCommented;
         Properties.Settings.Default.TestData_DocumentGroups_NumberOfGroups = DocumentGroups.NumberOfGroups;
         Properties.Settings.Default.TestData_DocumentGroups_NumberOfItems = DocumentGroups.NumberOfItems;
         Properties.Settings.Default.TestData_DocumentGroups_OnlyCreatedEntities = DocumentGroups.OnlyCreatedEntities;
         Properties.Settings.Default.TestData_DocumentGroups_PercentCommented = DocumentGroups.PercentCommented;
         Properties.Settings.Default.TestData_Documents_AudioDocumentMeanLength = Documents.AudioDocumentMeanLength;
         Properties.Settings.Default.TestData_Documents_GraphicDocumentMeanSize = Documents.GraphicDocumentMeanSize;
         Properties.Settings.Default.TestData_Documents_MediumReusePercentAudio = Documents.MediumReusePercentAudio;
         Properties.Settings.Default.TestData_Documents_MediumReusePercentGeo = Documents.MediumReusePercentGeo;
         Properties.Settings.Default.TestData_Documents_MediumReusePercentGraphic = Documents.MediumReusePercentGraphic;
         Properties.Settings.Default.TestData_Documents_MediumReusePercentPDF = Documents.MediumReusePercentPDF;
         Properties.Settings.Default.TestData_Documents_MediumReusePercentText = Documents.MediumReusePercentText;
         Properties.Settings.Default.TestData_Documents_MediumReusePercentVideo = Documents.MediumReusePercentVideo;
         Properties.Settings.Default.TestData_Documents_NumberOfDocuments = Documents.NumberOfDocuments;
         Properties.Settings.Default.TestData_Documents_PercentCommented = Documents.PercentCommented;
         Properties.Settings.Default.TestData_Documents_TextDocumentMeanParagraphCount = Documents.TextDocumentMeanParagraphCount;
         Properties.Settings.Default.TestData_Documents_TypeDistributionAudio = Documents.TypeDistributionAudio;
         Properties.Settings.Default.TestData_Documents_TypeDistributionGeo = Documents.TypeDistributionGeo;
         Properties.Settings.Default.TestData_Documents_TypeDistributionGraphic = Documents.TypeDistributionGraphic;
         Properties.Settings.Default.TestData_Documents_TypeDistributionPDF = Documents.TypeDistributionPDF;
         Properties.Settings.Default.TestData_Documents_TypeDistributionText = Documents.TypeDistributionText;
         Properties.Settings.Default.TestData_Documents_TypeDistributionVideo = Documents.TypeDistributionVideo;
         Properties.Settings.Default.TestData_Documents_VideoDocumentMeanLength = Documents.VideoDocumentMeanLength;
         Properties.Settings.Default.TestData_Links_CodeCode_NumberOfLinks = Links.CodeCode.NumberOfLinks;
         Properties.Settings.Default.TestData_Links_CodeCode_OnlyCreatedEntities = Links.CodeCode.OnlyCreatedEntities;
         Properties.Settings.Default.TestData_Links_CodeCode_PercentCommented = Links.CodeCode.PercentCommented;
         Properties.Settings.Default.TestData_Links_CodeCode_NumberOfLinks = Links.CodeCode.NumberOfLinks;
         Properties.Settings.Default.TestData_Links_CodeCode_OnlyCreatedEntities = Links.CodeCode.OnlyCreatedEntities;
         Properties.Settings.Default.TestData_Links_CodeCode_PercentCommented = Links.CodeCode.PercentCommented;
         Properties.Settings.Default.TestData_Links_CodeMemo_NumberOfLinks = Links.MemoCode.NumberOfLinks;
         Properties.Settings.Default.TestData_Links_CodeMemo_OnlyCreatedEntities = Links.MemoCode.OnlyCreatedEntities;
         Properties.Settings.Default.TestData_Links_CodeMemo_PercentCommented = Links.MemoCode.PercentCommented;
         Properties.Settings.Default.TestData_Links_MemoMemo_NumberOfLinks = Links.MemoMemo.NumberOfLinks;
         Properties.Settings.Default.TestData_Links_MemoMemo_OnlyCreatedEntities = Links.MemoMemo.OnlyCreatedEntities;
         Properties.Settings.Default.TestData_Links_MemoMemo_PercentCommented = Links.MemoMemo.PercentCommented;
         Properties.Settings.Default.TestData_Links_MemoQuotation_NumberOfLinks = Links.MemoQuotation.NumberOfLinks;
         Properties.Settings.Default.TestData_Links_MemoQuotation_OnlyCreatedEntities = Links.MemoQuotation.OnlyCreatedEntities;
         Properties.Settings.Default.TestData_Links_MemoQuotation_PercentCommented = Links.MemoQuotation.PercentCommented;
         Properties.Settings.Default.TestData_Links_QuotationQuotation_NumberOfLinks = Links.QuotationQuotation.NumberOfLinks;
         Properties.Settings.Default.TestData_Links_QuotationQuotation_OnlyCreatedEntities = Links.QuotationQuotation.OnlyCreatedEntities;
         Properties.Settings.Default.TestData_Links_QuotationQuotation_PercentCommented = Links.QuotationQuotation.PercentCommented;
         Properties.Settings.Default.TestData_MemoGroups_NumberOfGroups = MemoGroups.NumberOfGroups;
         Properties.Settings.Default.TestData_MemoGroups_NumberOfItems = MemoGroups.NumberOfItems;
         Properties.Settings.Default.TestData_MemoGroups_OnlyCreatedEntities = MemoGroups.OnlyCreatedEntities;
         Properties.Settings.Default.TestData_MemoGroups_PercentCommented = MemoGroups.PercentCommented;
         Properties.Settings.Default.TestData_Memos_MeanParagraphCount = Memos.MeanParagraphCount;
         Properties.Settings.Default.TestData_Memos_NumberOfMemos = Memos.NumberOfMemos;
         Properties.Settings.Default.TestData_Memos_PercentCommented = Memos.PercentCommented;
         Properties.Settings.Default.TestData_Quotations_AudioQuotationSizePercentage = Quotations.AudioQuotationSizePercentage;
         Properties.Settings.Default.TestData_Quotations_GeoQuotationSizePercentage = Quotations.GeoQuotationSizePercentage;
         Properties.Settings.Default.TestData_Quotations_GraphicQuotationSizePercentage = Quotations.GraphicQuotationSizePercentage;
         Properties.Settings.Default.TestData_Quotations_NumberOfQuotations = Quotations.NumberOfQuotations;
         Properties.Settings.Default.TestData_Quotations_OnlyCreatedDocuments = Quotations.OnlyCreatedDocuments;
         Properties.Settings.Default.TestData_Quotations_PdfQuotationSizePercentage = Quotations.PdfQuotationSizePercentage;
         Properties.Settings.Default.TestData_Quotations_PercentCommented = Quotations.PercentCommented;
         Properties.Settings.Default.TestData_Quotations_TextQuotationSizePercentage = Quotations.TextQuotationSizePercentage;
         Properties.Settings.Default.TestData_Quotations_VideoQuotationSizePercentage = Quotations.VideoQuotationSizePercentage;

         // The flag is set only after every value above has been assigned. LoadFromSettings
         // therefore trusts the store only once this method has written a full set of values into
         // it.
         Properties.Settings.Default.TestData_HasSavedSettings = true;
         // This call comes after the flag is set, so the flag is part of what gets stored.
         Properties.Settings.Default.SilentSave();
      }

      /// <summary>
      /// Holds one LinkParameters per pair of entity kinds. The pairs among codes and memos start
      /// at 50 links, and the pairs involving quotations start at 100. Each count is passed through
      /// the int constructor.
      /// </summary>
      public class LinksParameters {
         public readonly LinkParameters CodeCode = new(50);
         public readonly LinkParameters MemoCode = new(50);
         public readonly LinkParameters MemoMemo = new(50);
         public readonly LinkParameters MemoQuotation = new(100);
         public readonly LinkParameters QuotationQuotation = new(100);
      }

      /// <summary>
      /// Starts from 10 documents, half of them commented. The remaining fields split document
      /// kinds and their sizes by type.
      /// </summary>
      public class DocumentParameters {

         public int NumberOfDocuments = 10;
         public int PercentCommented = 50;
         /// <summary>
         /// The six default type shares add up to 100 (80 + 5 + 5 + 4 + 4 + 2), text taking the
         /// largest share. Values loaded from settings replace them one by one, and none of the
         /// shown code adjusts their sum.
         /// </summary>
         public int TypeDistributionText = 80;
         public int TypeDistributionPDF = 5;
         public int TypeDistributionGraphic = 5;
         public int TypeDistributionAudio = 4;
         public int TypeDistributionVideo = 4;
         public int TypeDistributionGeo = 2;
         /// <summary>
         /// The per-type reuse percentages range from 10 for text and graphic documents to 100 for
         /// PDF and geo documents, with 80 for audio and video.
         /// </summary>
         public int MediumReusePercentText = 10;
         public int MediumReusePercentPDF = 100;
         public int MediumReusePercentGraphic = 10;
         public int MediumReusePercentAudio = 80;
         public int MediumReusePercentVideo = 80;
         public int MediumReusePercentGeo = 100;
         /// <summary>
         /// These four mean sizes are plain integers. Only text documents state their unit in the
         /// field name, as a paragraph count.
         /// </summary>
         public int TextDocumentMeanParagraphCount = 10;
         public int GraphicDocumentMeanSize = 500;
         public int AudioDocumentMeanLength = 10;
         public int VideoDocumentMeanLength = 10;
      }

      /// <summary>
      /// Starts with 10 codes, and PercentCommented is 100 for codes.
      /// </summary>
      public class CodeParameters {

         public int NumberOfCodes = 10;
         public int PercentCommented = 100;
      }

      /// <summary>
      /// The two switches and PercentCommented have no initializer, so they start as false and 0.
      /// Only the count has a set default of 1000.
      /// </summary>
      public class CodingParameters {

         public bool OnlyCreatedQuotations;
         public bool OnlyCreatedCodes;
         public int PercentCommented;
         public int NumberOfCodings = 1000;
      }

      /// <summary>
      /// Shared by the document, memo and code groups. Each starts with 10 groups of 10 items, half
      /// of them commented, and OnlyCreatedEntities set to false.
      /// </summary>
      public class GroupParameters {

         public bool OnlyCreatedEntities;
         public int NumberOfGroups = 10;
         public int NumberOfItems = 10;
         public int PercentCommented = 50;
      }

      /// <summary>
      /// OnlyCreatedEntities and PercentCommented have no initializer, so they start as false and
      /// 0. NumberOfLinks starts at 50 unless a constructor argument replaces it.
      /// </summary>
      public class LinkParameters {

         public bool OnlyCreatedEntities;
         public int PercentCommented;
         public int NumberOfLinks = 50;

         /// <summary>
         /// Keeps the initializer value, so this constructor yields 50 links.
         /// </summary>
         public LinkParameters() {
         }

         /// <summary>
         /// The field initializer sets NumberOfLinks to 50 before this body runs, and the body then
         /// overwrites it. For example, new(100) ends with 100, and new(50) gives the same result
         /// as the parameterless constructor.
         /// </summary>
         public LinkParameters( int links ) {
            NumberOfLinks = links;
         }
      }

      /// <summary>
      /// Starts with 10 memos of about 10 paragraphs each, with PercentCommented at 10.
      /// </summary>
      public class MemoParameters {

         public int NumberOfMemos = 10;
         public int PercentCommented = 10;
         public int MeanParagraphCount = 10;
      }

      /// <summary>
      /// OnlyCreatedDocuments and PercentCommented have no initializer, so they start as false and
      /// 0. NumberOfQuotations starts at 100. The size percentages run from 1 for geo to 25 for
      /// graphic documents.
      /// </summary>
      public class QuotationParameters {

         public bool OnlyCreatedDocuments;
         public int PercentCommented;
         public int NumberOfQuotations = 100;
         public int TextQuotationSizePercentage = 10;
         public int PdfQuotationSizePercentage = 10;
         public int GraphicQuotationSizePercentage = 25;
         public int AudioQuotationSizePercentage = 5;
         public int VideoQuotationSizePercentage = 5;
         public int GeoQuotationSizePercentage = 1;
      }

      public class NetworkParameters {
      }
   }
}
