/*
 * Turns the Guid key of a stored setting into a readable name for display in a WPF binding. A
 * static dictionary maps each known Guid to a string array, and the static constructor fills it
 * once, before the class is first used. Convert reads only the first element of that array. A Guid
 * with no entry, or any value that is not a Guid, is returned unchanged, so the view can still
 * show it. The class also exposes the two Guids it keeps as named fields, grouped in
 * ProjectInfoSettingIds. It supports one-way conversion only, because ConvertBack throws.
 */
#pragma warning disable S6605

namespace RENVETIX.ElsaTia.ApplicationModules.Developer.Internal.SettingsViewer
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Windows.Data;
    using Common;

    /// <summary>
    /// Implements IValueConverter so XAML bindings can use it. It keeps no instance state, so every
    /// instance reads the same static map.
    /// </summary>
    internal class SettingGuidToNameConverter : IValueConverter
    {
        /// <summary>
        /// The key is the setting's Guid. The value holds the display name at index 0, and some
        /// entries add a second tag such as "bool", "string", "flags" or "LastCheckInfo". The field
        /// is readonly, but only the reference is fixed: the dictionary's contents can still
        /// change. The static constructor is the only shown code that writes to it, and Convert
        /// reads it afterwards.
        /// </summary>
        internal static readonly Dictionary<Guid, string[]> NameMap = new Dictionary<Guid, string[]>();
        /// <summary>
        /// This Guid is kept as a named field, not written inline. Its map entry and
        /// ProjectInfoSettingIds both take their value from here, so the two cannot disagree.
        /// </summary>
        private static readonly Guid IntegrityCheckLastCheckInfoId = new Guid("{4EEF22AB-00FC-4B52-81F5-D924CC70A797}");
        /// <summary>
        /// Like the field above, this single value serves both the map entry and the
        /// ProjectInfoSettingIds array.
        /// </summary>
        private static readonly Guid DocumentSessionAnalyzerLastCheckedId = new Guid("{926E0BC0-F1A1-48AC-AB7E-40EF3519A46F}");
        /// <summary>
        /// Static field initializers run in textual order before the static constructor body. The
        /// two fields above must therefore stay above this line. If this line moved above them, the
        /// array would capture Guid.Empty twice instead of the real ids.
        /// </summary>
        internal static readonly Guid[] ProjectInfoSettingIds = new[] {IntegrityCheckLastCheckInfoId, DocumentSessionAnalyzerLastCheckedId};
        /// <summary>
        /// Runs once per AppDomain, before the first use of the class. Dictionary.Add throws
        /// ArgumentException on a duplicate key, and here that would surface as a
        /// TypeInitializationException. That would leave the converter unusable for the rest of the
        /// process, so every new entry needs a Guid that is not already in the map.
        /// </summary>
        static SettingGuidToNameConverter()
        {
            // Each array here has exactly one element, the name. Convert returns that name
            // directly.
            NameMap.Add(new Guid("{8FBD35C6-FAA4-4C13-A4B9-8724B31F5B5C}"), new[] { "ProjectControl-LastWindowPosition" });
            // The second element "bool" is carried in the array, but Convert never reads it. Only
            // index 0 reaches the binding.
            NameMap.Add(new Guid("{AFE54AD8-E977-4C25-9D32-F48221DACF38}"), new[] { "ProjectControl-RememberLastWindowPosition", "bool" });
            NameMap.Add(new Guid("{0243484D-4075-4258-BDA4-4FED39AD2DF2}"), new[] { "WelcomeWindow-LastWindowPosition" });
            NameMap.Add(new Guid("{1A2ED433-98F0-4D43-8536-7BE77C4723E7}"), new[] { "WelcomeWindow-ProjectListLayout" });
            NameMap.Add(new Guid("{D08664FB-ABBC-43E7-9AF6-C2CA098AAE14}"), new[] { "WelcomeWindow-ReopenAfterLast", "bool" });
            NameMap.Add(new Guid("{45082083-CF0A-4995-8AA2-7910DB5EEFDB}"), new[] { "AuxAreaPanel-LeftExpandedWidth" });
            NameMap.Add(new Guid("{552A3FCF-9901-45A2-A2C8-7C27C74384C7}"), new[] { "AuxAreaPanel-RightExpandedWidth" });
            NameMap.Add(new Guid("{B815641C-E429-4746-8B3F-082E39350068}"), new[] { "AudioDocViewer-AudioViewers" });
            NameMap.Add(new Guid("{A15DEBD2-C15E-4DCE-87F3-E5BFE5CC177D}"), new[] { "VideoDocViewer-VideoViewers" });
            NameMap.Add(new Guid("{8EB4A56E-86BD-4FA4-96AD-42A9A9AAD5C1}"), new[] { "Comment-LastWindowPosition" });
            NameMap.Add(new Guid("{A88CB9A5-2B91-49D9-B5C4-96174A10D3E9}"), new[] { "CoocTable-LastWindowPosition" });
            NameMap.Add(new Guid("{0C83C809-1077-48D0-8E13-BE50947145C6}"), new[] { "IcrTable-LastWindowPosition" });
            NameMap.Add(new Guid("{6CB90696-9F6D-48E3-9F6D-BF1399D03B79}"), new[] { "CodeDocTable-LastWindowPosition" });
            NameMap.Add(new Guid("{4E20FA4E-3B0E-46ED-A0FD-DE42311BC9CD}"), new[] { "BrowserHelper-LastOpenedWindows" });
            NameMap.Add(new Guid("{ACA0A9EB-6DB6-4AC1-91F4-E4E8CE0945EF}"), new[] { "CodeBrowser-OpenOption" });
            NameMap.Add(new Guid("{3EF1DAD4-6EC1-452C-A8CF-6C20CAA79C79}"), new[] { "CodeBrowser-AutoOpenOption", "bool" });
            NameMap.Add(new Guid("{F227BA40-5EC3-45D2-B0D9-B6E2509F8065}"), new[] { "CodeBrowser-LastWindowPosition" });
            NameMap.Add(new Guid("{72B15885-AB6A-4655-86C0-DDB5C4954F45}"), new[] { "DocumentBrowser-OpenOption" });
            NameMap.Add(new Guid("{DB3FB7A8-BF74-4482-B6F2-4A789E8F7C53}"), new[] { "DocumentBrowser-AutoOpenOption", "bool" });
            NameMap.Add(new Guid("{E98B538F-4A7F-49E3-B523-85DF66130A33}"), new[] { "DocumentBrowser-LastWindowPosition" });
            NameMap.Add(new Guid("{B18832EE-8973-4F25-BF8C-AA8A5790B405}"), new[] { "MemoBrowser-OpenOption" });
            NameMap.Add(new Guid("{2BCEDB78-E157-4296-B4EA-0F9CBBD0DB1A}"), new[] { "MemoBrowser-AutoOpenOption", "bool" });
            NameMap.Add(new Guid("{9766618F-7079-44F6-A1E0-9628F768A014}"), new[] { "MemoBrowser-LastWindowPosition" });
            NameMap.Add(new Guid("{822150CC-FAC8-4910-B478-9DFE06D9394E}"), new[] { "NetworkViewBrowser-OpenOption" });
            NameMap.Add(new Guid("{17FD6FCB-161C-41F7-A183-1FADCF1C496D}"), new[] { "NetworkViewBrowser-AutoOpenOption", "bool" });
            NameMap.Add(new Guid("{F9B1298D-AFE6-4612-B322-7075CB08B7E3}"), new[] { "NetworkViewBrowser-LastWindowPosition" });
            NameMap.Add(new Guid("{86F5D549-9BC1-469C-BBD3-D9C0BEAE45F0}"), new[] { "ProjectExplorerBrowser-OpenOption" });
            NameMap.Add(new Guid("{B2DF6380-BBBD-407C-B008-AC2EFB7FC27E}"), new[] { "ProjectExplorerBrowser-AutoOpenOption", "bool" });
            // This Guid and the next three share every digit except the final group, which ends in
            // 5917, 5918, 5919 and 5920. They are four distinct keys, so Add accepts all of them.
            // A copy of one of these lines with the last digits left unchanged would throw during
            // type initialization.
            NameMap.Add(new Guid("{B26ABF7A-F5E7-47CA-8D2A-387BCEAF5917}"), new[] { "ProjectExplorerBrowser-LastWindowPosition" });
            NameMap.Add(new Guid("{B26ABF7A-F5E7-47CA-8D2A-387BCEAF5918}"), new[] { "CooccurrenceBrowser-LastWindowPosition" });
            NameMap.Add(new Guid("{B26ABF7A-F5E7-47CA-8D2A-387BCEAF5919}"), new[] { "CodeForest-LastWindowPosition" });
            NameMap.Add(new Guid("{B26ABF7A-F5E7-47CA-8D2A-387BCEAF5920}"), new[] { "CodeTree-LastWindowPosition" });
            NameMap.Add(new Guid("{EA611E9D-A099-4644-B80E-0885F4F80DB0}"), new[] { "QuotationBrowser-LastWindowPosition" });
            // "QuotationBrowser-LastWindowPosition[App]" has a different Guid from the entry with
            // the same base name above. The bracketed suffix keeps the two names apart in the
            // viewer.
            NameMap.Add(new Guid("{4042E356-07AB-46B3-B68F-24C933D4291F}"), new[] { "QuotationBrowser-LastWindowPosition[App]" });
            NameMap.Add(new Guid("{3B062AC5-F7C7-4CD7-B575-7E93B5FA3BEC}"), new[] { "SimpleListReport-LastWindowPosition[App]" });
            NameMap.Add(new Guid("{C559D0DF-C36B-43EB-AC51-D598245C8546}"), new[] { "AutoCodingDialog-CachedCodingTerm" }); 
            NameMap.Add(new Guid("{201489CA-8E38-4292-A442-BDC7BE4F3AEC}"), new[] { "AutoCodingDialog-CachedTagName" });
            NameMap.Add(new Guid("{A6CE8513-2AC7-43DD-82F9-BB4132498303}"), new[] { "AutoCodingDialog-CachedMatchType" });
            NameMap.Add(new Guid("{59073ECA-4047-47F0-B554-6E9249220EA4}"), new[] { "AutoCodingDialog-CachedExpansionType" });
            NameMap.Add(new Guid("{E5C7CD1A-330D-47F0-B4D9-440071A64356}"), new[] { "AutoCodingDialog-CachedSearchExpressionType" });
            NameMap.Add(new Guid("{9C036296-D2C5-4D9C-A075-14CBF674EA4D}"), new[] { "AutoCodingDialog-CachedSearchCaseSensitive" });
            NameMap.Add(new Guid("{30B4ACC7-12F0-4A41-B2F3-F6DD9B6BB905}"), new[] { "AutoCodingDialog-CachedConfirmMatches" });
            NameMap.Add(new Guid("{F37A051C-B4C5-45F5-BC38-D983DF68B110}"), new[] { "AutoConfirmCoding-LastWindowPosition" });
            NameMap.Add(new Guid("{15EAE3DE-CAC3-45A1-9540-28F7481F251F}"), new[] { "QuotationPreviewer-AutoPlayAudio", "bool" });
            NameMap.Add(new Guid("{BD03746B-C21D-4952-BD3A-9C566C9783BD}"), new[] { "QuotationPreviewer-AutoPlayVideo", "bool" });
            NameMap.Add(new Guid("{73CEABDB-BED2-441F-8545-C28C867EBF51}"), new[] { "QuotationPreviewer-AutoPlayAudioHyperlink", "bool" });
            NameMap.Add(new Guid("{917A57E2-FEEB-4234-980B-1A4233C1A28F}"), new[] { "QuotationPreviewer-AutoPlayVideoHyperlink", "bool" });
            NameMap.Add(new Guid("{1018E617-5A8F-4C59-B161-B70161398D3A}"), new[] { "RelationTypeManager-LastWindowPosition" });
            NameMap.Add(new Guid("{2072FD31-CB5B-4670-B48A-4F19B494FC57}"), new[] { "CodeListExport-WriteHeader", "bool" });
            NameMap.Add(new Guid("{31AE0D29-85C3-4293-B673-8D2DC9050663}"), new[] { "CodeListExport-OpenInExcel", "bool" });
            NameMap.Add(new Guid("{27938A0C-7E1F-4BE3-B2CF-B887A6B9E8ED}"), new[] { "WordCloud-LastWindowPosition" });
            NameMap.Add(new Guid("{2C322E7D-3C63-4552-A9F7-47A76B75CB14}"), new[] { "LinkManager-LastWindowPosition" });
            NameMap.Add(new Guid("{33A55F40-EEE4-4E76-84AF-CE5498EFF2EC}"), new[] { "DocumentManager-LastWindowPosition" });
            NameMap.Add(new Guid("{3721C429-716B-41CB-8672-86ABFFC586A9}"), new[] { "MemoManager-LastWindowPosition" });
            NameMap.Add(new Guid("{3B0B799B-C412-4340-A4FB-9F7772AE629B}"), new[] { "CodeManager-LastWindowPosition" });
            NameMap.Add(new Guid("{3E97CAFA-99BD-4652-830F-C4EB68AB3564}"), new[] { "QueryEditor-LastWindowPosition" });
            NameMap.Add(new Guid("{5BD8D040-0C31-4356-8150-9EF31AF5CEAB}"), new[] { "DocumentGroupManager-LastWindowPosition" });
            NameMap.Add(new Guid("{5F8E58FB-4532-4247-ACE2-4315AD157EEB}"), new[] { "NetworkEditor-LastWindowPosition" });
            NameMap.Add(new Guid("{5FF4093F-2125-497F-9513-848109FB36D6}"), new[] { "QuotationManager-PropertiesToExport" });
            NameMap.Add(new Guid("{57EABD6A-4B74-479F-AAFE-6F190F1483FC}"), new[] { "QuotationManager-ExportGrouped" });
            NameMap.Add(new Guid("{7B6A04C4-5005-4DCD-82C7-C9CDA6DD1427}"), new[] { "ICRTool-LastWindowPosition" });
            // This name has no prefix before a hyphen, unlike most entries. Convert still returns
            // it unchanged, because it applies no formatting to names.
            NameMap.Add(new Guid("{2F51B60C-37C9-460F-8236-3CDF78755E50}"), new[] { "DefaultOutputFolder" });
            NameMap.Add(new Guid("{4676F5DA-0E41-4B09-A0E5-CA75F6CEBA6C}"), new[] { "DocumentPreview-AutoPlayAudio", "bool" });
            NameMap.Add(new Guid("{2E1B2450-C4B4-49AE-89CB-9734AF4793EB}"), new[] { "DocumentPreview-AutoPlayVideo", "bool" });
            NameMap.Add(new Guid("{CC2D2846-8967-47C0-83BF-0966C1721287}"), new[] { "MemoEditor-LastWindowPosition" });
            NameMap.Add(new Guid("{A3E4AC57-5A83-468C-BE7B-0E4F44877BF6}"), new[] { "QuotationBrowser-OpenOption" });
            NameMap.Add(new Guid("{9C3268CB-B4C1-4FBE-B326-20A08D517513}"), new[] { "QuotationBrowser-AutoOpenOption", "bool" });
            NameMap.Add(new Guid("{56BEA196-6C52-4E9C-AACF-9ED58C3C4323}"), new[] { "MergeConflictResults-LastWindowPosition" });
            NameMap.Add(new Guid("{9A1FAF03-61AA-4DA9-ADB7-73762EB072E7}"), new[] { "ProjectArchivedInfoDialog-Skip", "bool" });
            NameMap.Add(new Guid("{927966CE-F3D7-4F54-8010-B1EA62FE7D48}"), new[] { "ProjectUnarchivedInfoDialog-Skip", "bool" });
            NameMap.Add(new Guid("{C13A5518-2E56-45B9-B016-79A03BEDBDFD}"), new[] { "WelcomeWindow-ShowAllProjects", "bool" });
            NameMap.Add(new Guid("{E25F6A10-D23B-4638-9B37-8545C3546F9B}"), new[] { "DocumentGroupManager-PropertiesToExport" });
            NameMap.Add(new Guid("{37F8DA95-2EFE-452D-A769-E0D77C4B94BC}"), new[] { "DocumentManager-OpenOption" });
            NameMap.Add(new Guid("{72C8C757-9E59-45A9-80CE-104E71C59E3D}"), new[] { "DocumentManager-AutoOpenOption", "bool" });
            NameMap.Add(new Guid("{5F2D9739-ACC5-4B5A-81D6-ECF7CED8F166}"), new[] { "DocumentManager-PropertiesToExport" });
            NameMap.Add(new Guid("{6DECA137-7488-41A8-97AC-90322B90D304}"), new[] { "LinkManager-OpenOption" });
            NameMap.Add(new Guid("{FE8DC542-E7FF-4F04-8E1C-5A5E9FD70951}"), new[] { "LinkManager-AutoOpenOption", "bool" });
            NameMap.Add(new Guid("{B0EE68F3-1E64-4620-AC7B-2021B83FBCF4}"), new[] { "LinkManager-PropertiesToExport" });
            NameMap.Add(new Guid("{3F2AF09E-4E0C-4DC6-9C03-733B762C373B}"), new[] { "ManagerHelper-LastOpenedManagers" });
            NameMap.Add(new Guid("{262ABEC5-E302-4340-A9DD-46AC27E5E08B}"), new[] { "MemoGroupManager-PropertiesToExport" });
            NameMap.Add(new Guid("{2E219B22-C708-437D-B3E3-0968BD8342FE}"), new[] { "MemoGroupManager-LastWindowPosition" });
            NameMap.Add(new Guid("{8CB7F071-FE14-45C4-AA61-70B3ACE6FE98}"), new[] { "MemoManager-OpenOption" });
            NameMap.Add(new Guid("{E6F90188-9E3A-4669-8996-064B2933FD9C}"), new[] { "MemoManager-AutoOpenOption", "bool" });
            NameMap.Add(new Guid("{ABDD25CB-29E5-4FD3-8C18-14484740D1C1}"), new[] { "MemoManager-PropertiesToExport" });
            NameMap.Add(new Guid("{0F2F3C02-6721-49D2-8D92-B6499A3639D5}"), new[] { "NetworkGroupManager-PropertiesToExport" });
            NameMap.Add(new Guid("{E79CD5B0-2336-4345-9B4C-D40D6D9BDC50}"), new[] { "NetworkGroupManager-LastWindowPosition" });
            NameMap.Add(new Guid("{BC0C0742-F44D-4221-BFC3-EFA1F3122715}"), new[] { "NetworkManager-LastWindowPosition" });
            NameMap.Add(new Guid("{E30E87CD-A127-4AFC-83C4-7970BBC9251E}"), new[] { "NetworkManager-OpenOption" });
            NameMap.Add(new Guid("{54348345-BF31-425D-9DE9-FFFA318173BA}"), new[] { "NetworkManager-AutoOpenOption", "bool" });
            NameMap.Add(new Guid("{61031C65-3962-4254-AEC0-236642D24003}"), new[] { "NetworkManager-PropertiesToExport" });
            NameMap.Add(new Guid("{E543F139-5432-4E23-88E9-F3D32EABE75A}"), new[] { "QuotationManager-LastWindowPosition" });
            NameMap.Add(new Guid("{5D517F3F-06B6-4D9C-9895-EB44560D1B64}"), new[] { "QuotationManager-OpenOption" });
            NameMap.Add(new Guid("{45F83571-07C0-4A81-9FF0-E258B36A6AC0}"), new[] { "QuotationManager-AutoOpenOption", "bool" });
            NameMap.Add(new Guid("{83F9A2DF-3392-48C9-98CB-1F651022B1A1}"), new[] { "RelationTypeManager-PropertiesToExport" });
            NameMap.Add(new Guid("{6C74C1BD-E49C-48D0-B9C6-6CF11E1EF6C5}"), new[] { "CodeGroupManager-PropertiesToExport" });
            NameMap.Add(new Guid("{AB5592A2-9C24-4807-BB79-FAE6008D1D1F}"), new[] { "CodeGroupManager-LastWindowPosition" });
            NameMap.Add(new Guid("{003BEE0F-951B-4ED4-9F64-FB0413054D40}"), new[] { "ImportCodes-IgnoreFirstLine", "bool" });
            NameMap.Add(new Guid("{0EAA4D44-6AF4-4D36-A57E-3D77CC86E23E}"), new[] { "ImportCodes-OverrideAttributes", "bool" });
            NameMap.Add(new Guid("{4B8BAF1E-AE6C-4F28-84BA-BDBDD365AF2D}"), new[] { "CodeManager-OpenOption" });
            NameMap.Add(new Guid("{27543361-B451-4FF9-9910-3964012D5316}"), new[] { "CodeManager-AutoOpenOption", "bool" });
            NameMap.Add(new Guid("{28D83102-D870-4FA8-AE29-56A5BF33317C}"), new[] { "CodeManager-PropertiesToExport" });
            NameMap.Add(new Guid("{D8765358-A6CE-45D9-B334-20D18C856EC0}"), new[] { "UserManager-LastWindowPosition" });
            NameMap.Add(new Guid("{D2DFC5E4-7CB6-416D-B8A7-9BCBCCF888B8}"), new[] { "UserManager-PropertiesToExport" });
            NameMap.Add(new Guid("{15ED7F38-0074-45A1-AEC8-77558749FAE3}"), new[] { "RedundantCodingsTool-OpenOption" });
            NameMap.Add(new Guid("{CABE5377-6C80-4AD2-B371-60B90FCB9759}"), new[] { "RedundantCodingsTool-LastWindowPosition" });
            NameMap.Add(new Guid("{DF8BCC40-E045-47C3-91F3-0E18168E9B8C}"), new[] { "SplitCodesDialog-LastWindowPosition" });
            NameMap.Add(new Guid("{9F5A657B-A1D6-4314-A69C-36CB089BBCCA}"), new[] { "HitlistControl-LastWindowPosition" });
            NameMap.Add(new Guid("{3EB56E7F-F3D9-4F98-AA24-6FC6C1831BAE}"), new[] { "StopwordListEditor-LastWindowPosition" });
            NameMap.Add(new Guid("{D6D1C29A-D570-40A7-9175-C094E0A12ADF}"), new[] { "WelcomeControl-LastWindowPosition" });
            NameMap.Add(new Guid("{5593F772-B49A-46B1-9665-16EF85EB11D6}"), new[] { "CreateFreeCodesDialog-LastWindowPosition" });
            NameMap.Add(new Guid("{55AC4072-4EF4-4AFE-8BB4-B573BC37C576}"), new[] { "ExcelExportDialog-LastWindowPosition" });
            NameMap.Add(new Guid("{E46FCD6A-19C1-4534-825A-38933A652DC8}"), new[] { "QuotationReaderPrimaryItem-LastWindowPosition" });
            NameMap.Add(new Guid("{18D52D62-AF1D-405E-8DCF-00E49D07C78C}"), new[] { "MultimediaDocumentViewer-AutomaticallyCreateQuotationOnFreeSelection" });
            NameMap.Add(new Guid("{B553A730-8F4A-429D-878B-C5CD5E1C0432}"), new[] { "EndnoteImport-ImportAbstractAsDocument" });
            NameMap.Add(new Guid("{0DAB1A42-BF18-409D-9409-F8F078A0D296}"), new[] { "EndnoteImport-ImportIssue" });
            NameMap.Add(new Guid("{DFCB99DB-4C1F-4F92-AD8E-3891D3398D23}"), new[] { "EndnoteImport-ImportVolume" });
            NameMap.Add(new Guid("{C25F4814-111A-43F6-B38E-38C2567A4D4B}"), new[] { "EndnoteImport-ImportEdition" });
            NameMap.Add(new Guid("{26BF1BF2-3280-42AD-A546-A904504D68B1}"), new[] { "EndnoteImport-ImportNumber" });
            NameMap.Add(new Guid("{8185B5AF-82B4-495A-BA01-4AC1FE183CBD}"), new[] { "EndnoteImport-ImportApplication" });
            NameMap.Add(new Guid("{292E5C65-B14A-419C-9DC2-F18F23541636}"), new[] { "EndnoteImport-AuthorForDocumentName" });
            NameMap.Add(new Guid("{8A23583A-B990-43C7-8E3F-F382F9D6AA7D}"), new[] { "EndnoteImport-YearForDocumentName" });
            NameMap.Add(new Guid("{672ACAEC-ED69-49D6-B9D6-DDB7FE3D9943}"), new[] { "EndnoteImport-OnlyFirtsAuthorGroup" });
            NameMap.Add(new Guid("{1512CA37-93CD-4842-9024-D40B08505F03}"), new[] { "SPSSExport-UseSeperateDataFile" });
            NameMap.Add(new Guid("{52B53CE1-3317-4608-9662-6A2332442732}"), new[] { "SPSSExport-CreateFreshDataFile" });
            NameMap.Add(new Guid("{DEEA7535-8A7E-4EA9-95B3-4DEE7A436B9C}"), new[] { "SPSSExport-IsCreateFreshDataFileEnabled" });
            NameMap.Add(new Guid("{D61CDE20-E630-46FA-9461-EBB9F607D6F8}"), new[] { "SPSSExport-IncludeQuotationsAuthor" });
            NameMap.Add(new Guid("{CAC3BA8F-F98E-4FF6-A7DD-179EF12293FF}"), new[] { "SPSSExport-CreateTaskSection" });
            NameMap.Add(new Guid("{EA7EF964-BC8B-443D-BDFE-940C53C4E95C}"), new[] { "SPSSExport-CreateSaveOutFile" });
            NameMap.Add(new Guid("{37641E8B-CC8D-442E-8035-D76BF143CFA4}"), new[] { "SPSSExport-DataListFile" });
            NameMap.Add(new Guid("{3395DC4A-49D6-4868-A235-B7B9D5F5456B}"), new[] { "SPSSExport-ValueSeperator" });
            NameMap.Add(new Guid("{271D5EFA-AEAF-49A6-BD61-BC2DDF0C28CC}"), new[] { "SPSSExport-SPSSFile" });
            NameMap.Add(new Guid("{64972F28-A540-483D-9E25-2FEF62E34DFE}"), new[] { "SPSSExport-SelectedExportMode" });
            NameMap.Add(new Guid("{E4486514-62A6-4F74-BA27-DCDF72338E7A}"), new[] { "ICR2-ShowCodings" });
            // The [App] and [Proj] variants of each DocumentGroupTransfer folder setting are four
            // separate keys with four separate names. The viewer can therefore tell the app-wide
            // and project-wide copies apart.
            NameMap.Add(new Guid("{6F03AE75-63A1-4594-9976-6EC8E1E0A8AB}"), new[] { "DocumentGroupTransfer-LastUsedImportFolder[App]" });
            NameMap.Add(new Guid("{853C00B7-4D02-4C3B-8086-03F45E0F76D5}"), new[] { "DocumentGroupTransfer-LastUsedImportFolder[Proj]" });
            NameMap.Add(new Guid("{8D6D216D-BDB1-4C87-A94D-DF2C7E0201E0}"), new[] { "DocumentGroupTransfer-LastUsedExportFolder[App]" });
            NameMap.Add(new Guid("{096C4E40-A409-418E-A9D3-2AAAED6CC391}"), new[] { "DocumentGroupTransfer-LastUsedExportFolder[Proj]" });
            // The tag "flags" appears only on this entry. As with every other tag, Convert ignores
            // it.
            NameMap.Add(new Guid("{516BBE68-473F-45EF-9F89-34EDAFDF3D28}"), new[] { "OpenManager-LastOpenedWindows", "flags" });
            // This uses the field declared above, not a new Guid literal. It carries the extra
            // element "LastCheckInfo", which Convert does not read.
            NameMap.Add(IntegrityCheckLastCheckInfoId, new[] { "IntegrityCheck-LastCheckInfo", "LastCheckInfo" });
            // This entry has only a name, even though its Guid is also in ProjectInfoSettingIds.
            NameMap.Add(DocumentSessionAnalyzerLastCheckedId, new[] { "DocumentSessionAnalyzer-LastChecked" });
            // The eight LastUsedFolder entries from here down all carry "string" as their second
            // element.
            NameMap.Add(new Guid("{80FD2000-7F09-4163-AD84-DC52E2F9BBD2}"), new[] { "LastUsedFolder-Reporting", "string" });
            NameMap.Add(new Guid("{6E129723-FE08-46B0-ADD8-64A164139AAB}"), new[] { "LastUsedFolder-ModelImportExport", "string" });
            NameMap.Add(new Guid("{6672A305-9E67-4433-AF76-86CC268B2973}"), new[] { "LastUsedFolder-ErrorReporting", "string" });
            NameMap.Add(new Guid("{C07E24C0-CED6-445B-9489-9FA1030CCB55}"), new[] { "LastUsedFolder-StructuredDocumentImport", "string" });
            NameMap.Add(new Guid("{402E5D10-4E6C-4951-9D46-49F13CC5761E}"), new[] { "LastUsedFolder-LinkedDocuments", "string" });
            NameMap.Add(new Guid("{3D42F507-18A6-4280-8502-47593BB6D667}"), new[] { "LastUsedFolder-ProjectImportExport", "string" });
            NameMap.Add(new Guid("{98B5F91A-74AE-46A7-9CC2-84166FB2B9C2}"), new[] { "LastUsedFolder-DocumentImport", "string" });
            NameMap.Add(new Guid("{C1A38BAB-49A9-4FDA-A86E-2EB6064F1D94}"), new[] { "LastUsedFolder-DocumentExport", "string" });
            NameMap.Add(new Guid("{AA7D3C2F-BF0C-41FC-95D9-0600860EDE12}"), new[] { "OpenAICodingWizard-LastWindowPosition" });
            NameMap.Add(new Guid("{B83A11CA-522B-415D-89B8-0E0CFC0836F5}"), new[] { "OpenAICodingWizard-DontShowAgain" });
            NameMap.Add(new Guid("{16724207-95AF-4F7B-BF80-A1B397DA1AA2}"), new[] { "ConceptsControl-ViewSettings" });
            // Guid parsing ignores case, so this lowercase literal gives the same value as its
            // uppercase form. Writing a duplicate in different case would still collide and make
            // Add throw.
            NameMap.Add(new Guid("{7c76fe5a-1e8f-4653-8b38-be9dfb2083de}"), new[] { "ConceptsControl-WindowsPosition" });
            NameMap.Add(new Guid("{1f0578bf-462c-4eb8-8fdf-d3b988631d63}"), new[] { "WordFrequency-ExcludeNumbers" });
            NameMap.Add(new Guid("{D1727DA1-E8CF-4C04-B473-7B8B16DBC0D9}"), new[] { "WordFrequency-Name" });
            NameMap.Add(new Guid("{22789F0C-E9B6-4BE8-841A-2322E521EADA}"), new[] { "WordFrequency-UseLemma" });
            NameMap.Add(new Guid("{D7186DEE-2B6D-4A4C-B97E-1A5E653E0F6E}"), new[] { "WordFrequency-IgnoreCase" });
            NameMap.Add(new Guid("{E3D966B3-3B54-4696-9017-473F73E03FA9}"), new[] { "WordFrequency-DropSpecialCharacters" });
            NameMap.Add(new Guid("{2F74EE4E-9B2B-4C4C-9D64-88840E45A4B3}"), new[] { "WordFrequency-CachedSpecialCharacters" });
            NameMap.Add(new Guid("{DA23CCC9-2128-470E-9D27-4C37F5916F67}"), new[] { "WordFrequency-TrimWordEnds" });
            NameMap.Add(new Guid("{18C9CE1C-984B-4F85-97CF-96181EC5C6ED}"), new[] { "WordFrequency-ShowAll" });
            NameMap.Add(new Guid("{634D6F3C-F3E7-4BA4-A098-B277E32053C6}"), new[] { "WordFrequency-ExcldeStopWords" });
            NameMap.Add(new Guid("{2763F89A-FCF1-4D0D-AE78-35E7A7C678BD}"), new[] { "WordFrequency-AcceptGoLists" });
            NameMap.Add(new Guid("{52C2BEEA-10B5-4B09-AC9A-867704BB7711}"), new[] { "WordFrequency-ExcelCountPD" });
            NameMap.Add(new Guid("{79249364-9017-43A0-987B-93ADEC0057F7}"), new[] { "WordFrequency-ExcelAbsoluteCounts" });
            NameMap.Add(new Guid("{BA0F319E-1F70-4904-B0D0-DE209A6BC0C8}"), new[] { "WordFrequency-ExcelRelativeCounts" });
            NameMap.Add(new Guid("{01435E3A-4EDD-4E90-BB23-8A7CED49AF1B}"), new[] { "WordFrequency-ExcelRowTotal" });
            NameMap.Add(new Guid("{1F30A5F4-FFF2-48F2-8BF4-0EC43B7F386C}"), new[] { "WordFrequency-ExcelColumnTotal" });
            NameMap.Add(new Guid("{065E5D3B-4283-4DDA-A130-ECD5F588877A}"), new[] { "WordFrequency-ExcelWordLenghts" });
            NameMap.Add(new Guid("{6D45FFD5-65AE-4A73-BBE4-F069D327D809}"), new[] { "WordFrequency-CachedOutPutType" });
            NameMap.Add(new Guid("{F7046FFB-168D-4710-9E09-4AE85311DD12}"), new[] { "WordFrequency-ExcludeSingleCharacterWords" });
            NameMap.Add(new Guid("{E324C7BD-2E9F-4C39-B222-EAB0DFE5A0D9}"), new[] { "WordFrequency-ExcludeHyphens" });
            NameMap.Add(new Guid("{A64B1569-0F70-400C-B3F6-A497124CF0B7}"), new[] { "WordFrequency-ExcludeUnderscores" });
            NameMap.Add(new Guid("{50F97240-1EBE-4F59-979D-37E97DB8DF49}"), new[] { "WordFrequency-CachedScopeListWidth" });
            NameMap.Add(new Guid("{8DC8439C-2187-4BC6-8E32-37A8BB59B3CD}"), new[] { "WordFrequency-CachedWordListWidth" });
            NameMap.Add(new Guid("{664C2538-B363-40A3-A917-3366C79503E9}"), new[] { "WordFrequency-ShowScopeList" });
            NameMap.Add(new Guid("{4FA07F29-9A67-404B-A375-2C7E39AB94BC}"), new[] { "WordFrequency-ViewType" });
            // Lowercase and uppercase literals are mixed in this block. Only the parsed value
            // matters as a key, so the mix has no effect on lookups.
            NameMap.Add(new Guid("{99260ed7-8f56-4b17-b793-78d87ba1f224}"), new[] { "WordFrequency-OpenOption" });
            NameMap.Add(new Guid("{3711101c-f5aa-497b-bb9b-4de7674525d5}"), new[] { "WordFrequency-WindowsPosition" });
            NameMap.Add(new Guid("{5b5229c3-7f81-4754-9dad-c03b74a98df6}"), new[] { "OpinionMining-OpenOption" });
            NameMap.Add(new Guid("{b43ba7b4-d20b-4cea-9ecd-2b68f4fe9108}"), new[] { "CodeDocumentTable-OpenOption" });
            NameMap.Add(new Guid("{df6912dd-5e95-4574-9cb5-32ad29994c58}"), new[] { "CodeCoocurenceTable-OpenOption" });
            NameMap.Add(new Guid("{7815695e-7ab8-400f-901f-4d0f66d8568e}"), new[] { "FokusAutoCoding-WindowsPosition" });
            NameMap.Add(new Guid("{6ffa5e08-ed45-42cc-af77-bd80dc204b94}"), new[] { "ReportSettings-WindowsPosition" });
            NameMap.Add(new Guid("{852680b6-468f-4b22-9cef-d8336e95abbf}"), new[] { "AddDocumentResult-WindowsPosition" });
            NameMap.Add(new Guid("{8efc90ee-300f-42ee-9915-af7f975b1b43}"), new[] { "InsertQuotationsControl-WindowsPosition" });
            NameMap.Add(new Guid("{8fbf75eb-282a-41a3-afc6-8db56ec1431a}"), new[] { "ReportPresenter-WindowsPosition" });
            NameMap.Add(new Guid("{a1c7f9c4-1bac-4b67-b72d-7b2e0deec349}"), new[] { "RetrievalTool-WindowsPosition" });
            NameMap.Add(new Guid("{9fc6605d-7324-4e9a-947e-fe89da299f1d}"), new[] { "HelpScout-WindowsPosition" });
            NameMap.Add(new Guid("{8050E163-2BC2-4B12-95F7-6D28A545CBEC}"), new[] { "OpenAI-DoNotShowStartScreen" });
            NameMap.Add(new Guid("{bd13cb2c-a010-4c17-b020-d2b6cc3d1baf}"), new[] { "AICoding-AICodingAcceptTerms" });
            NameMap.Add(new Guid("{bac944a2-e7cc-4157-83f6-f2fcbde7fd25}"), new[] { "MemoManager-ItemsListDetailsViewSettings" });
            NameMap.Add(new Guid("{1C4289E1-E44B-4A9A-9965-2607E609396A}"), new[] { "MemoManager-GroupsListDetailsViewSettings" });
            NameMap.Add(new Guid("{C24A2C15-591A-45EB-AB07-24B7B4542A83}"), new[] { "MemosManagerViewModel-DetailsSettings" });
            NameMap.Add(new Guid("{c2289e30-b8ba-4b1d-97b3-54e1b5aa7753}"), new[] { "LinkManager-ItemsListDetailsViewSettings" });
            NameMap.Add(new Guid("{4474D16B-9A59-4EF5-BCE1-44890EE7957D}"), new[] { "IntentionalAICoding-Last10UniqueUserIntents" });
            NameMap.Add(new Guid("{499C9930-69F9-4F7D-9754-61A8EFAA92A4}"), new[] { "Multimedia-SkipDistance" });
            NameMap.Add(new Guid("{32336673-946D-482C-970B-267F9B2493C2}"), new[] { "Multimedia-LongSkipDistance" });
            // This is the last entry the static constructor adds. It has a single name element,
            // like every entry without a tag. Every array in the map holds at least one element,
            // which is what Convert's index 0 access relies on.
            NameMap.Add(new Guid("{B341C31B-7F54-4E73-9777-F426FE8A80D3}"), new[] { "Multimedia-ShowElapsedTime" });
        }

        /// <summary>
        /// The binding engine calls this to get the displayed value. targetType, parameter and
        /// culture are not used. For example, a value of Guid AFE54AD8-E977-4C25-9D32-F48221DACF38
        /// finds the array ["ProjectControl-RememberLastWindowPosition", "bool"], and the method
        /// returns "ProjectControl-RememberLastWindowPosition". The return type is object because
        /// unmatched inputs come back as they arrived.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The is test matches a boxed Guid and fails for null and for any other type. Those
            // values, null included, go back to the binding untouched instead of causing a cast
            // error.
            if (!(value is Guid))
            {
                return value;
            }

            // The cast cannot fail here, because the check above has already confirmed the runtime
            // type.
            var guid = (Guid) value;
            // For a Guid with no entry, the lookup yields null, and that case falls through to the
            // return at the end.
            var strings = NameMap.GetValueOrDefault(guid);

            if (strings != null)
            {
                // Only the name at index 0 is returned. Any tag at index 1 stays in the map.
                // Adding an entry with an empty array would make this line throw
                // IndexOutOfRangeException.
                return strings[0];
            }

            // An unknown Guid is returned as the same boxed Guid. WPF then shows its default
            // string form, so settings missing from the map stay visible by id.
            return value;
        }

        /// <summary>
        /// A name cannot be turned back into a Guid here.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Any binding that tries to write back through this converter gets
            // NotSupportedException. Bindings that use it must therefore only flow from source to
            // target.
            throw new NotSupportedException();
        }
    }
}
