/*
 * Fixed identifiers exposed as read-only static Guid properties, each parsed once from a literal
 * when the class is first used. By name they form several groups: ids ending in
 * CodeCodeRelationTypeId, tag folder, tag and tag group ids, hyperlink relation type ids, further
 * relation type ids, and thirteen ColorId values. Nothing here computes or checks them; the
 * literals are the values.
 */
using System;
namespace RENVETIX.ElsaTia.Common.Internal {
  public static class KnownIds {
    /// <summary>
    /// Property initializers run in the static constructor, so a malformed literal would surface on
    /// first access as a TypeInitializationException wrapping a FormatException, and the whole
    /// class would be unusable.
    /// </summary>
    public static Guid IsAssociatedWithSampleCodeCodeRelationTypeId { get; } = Guid.Parse("F3F21804-E4C7-49B4-A388-A5D1717AC91D");
    public static Guid IsPartOfSampleCodeCodeRelationTypeId { get; } = Guid.Parse("B80963F8-DB80-461F-90B0-22724F908EA6");
    public static Guid IsCauseOfSampleCodeCodeRelationTypeId { get; } = Guid.Parse("E41DDE00-9CC5-4695-81FA-338286917B78");
    public static Guid NoNameCodeCodeRelationTypeId { get; } = Guid.Parse("C3A770B0-18E8-43C2-ABBE-C30FCACA976B");
    public static Guid IsAPropertyOfSampleCodeCodeRelationTypeId { get; } = Guid.Parse("0F8F1807-8609-45C7-AC00-DD597E69D533");
    /// <summary>
    /// Guid.Parse reads the hyphenated 32-digit form in either letter case, so changing the case of
    /// a literal would not change its value.
    /// </summary>
    public static Guid SurveyTagFolderId { get; } = Guid.Parse("C5332F51-11BB-4910-B6D9-2D68A759D9B9");
    public static Guid QuestionCodeTagFolderId { get; } = Guid.Parse("D5A6FF16-B6D2-4886-BAE6-7217EBE7625B");
    public static Guid CasesTagId { get; } = Guid.Parse("D583611C-EB7C-4368-8C6E-982E70AA694F");
    public static Guid OpenEndedQuestionsTagGroupId { get; } = Guid.Parse("1FC6D60A-E20E-4A77-AEDF-46B650CB609C");
    public static Guid ClosedQuestionsTagGroupId { get; } = Guid.Parse("0F7A8998-E810-4E23-BC18-5BB1E1A9DB49");
    public static Guid ContradictsSampleHyperlinkRelationTypeId { get; } = Guid.Parse("E9AC2A72-0ECA-42F3-891D-C2C80699E38A");
    public static Guid DiscussesSampleHyperlinkRelationTypeId { get; } = Guid.Parse("03361EC9-F8F1-49AB-B5E9-21F35EF6BAF7");
    public static Guid CodeQuotationRelationTypeId { get; } = Guid.Parse("376900F7-0C79-4CFD-83A1-792AD55EF5B6");
    public static Guid MemoQuotationRelationTypeId { get; } = Guid.Parse("ECFC9F9D-6106-45D4-BF84-6977CEA6D445");
    public static Guid CodeDocumentRelationTypeId { get; } = Guid.Parse("B4963649-1DFC-4612-9A63-7481C1C9E76E");
    public static Guid MemoDocumentRelationTypeId { get; } = Guid.Parse("364A5556-3C91-4605-8A66-F015342F107D");
    public static Guid MemoGroupRelationTypeId { get; } = Guid.Parse("6B5B02B5-2827-43BE-B36C-69B014C7CE1E");
    public static Guid MemoNetworkRelationTypeId { get; } = Guid.Parse("08392600-7E8D-48EA-B90D-D20868D601FF");
    /// <summary>
    /// Any use raises a compiler warning with the given message, but the value stays defined and
    /// differs from MemoCodeRelationTypeId, so comparisons against it still work.
    /// </summary>
    [Obsolete("Use Memo-Code-Relation instead.")]
    public static Guid CodeMemoRelationTypeId { get; } = Guid.Parse("0A60F35E-D11A-4C52-9590-D2449D355CC6");
    public static Guid MemoCodeRelationTypeId { get; } = Guid.Parse("D1A7526B-3EE9-4CA4-B891-257A3D9ECFA8");
    public static Guid MemoMemoRelationTypeId { get; } = Guid.Parse("D24D36E4-A0D2-45FA-B602-2580FBB830F5");
    /// <summary>
    /// The color ids are identifiers only; no RGB value is attached to them in this class.
    /// </summary>
    public static Guid ColorIdBlack { get; } = Guid.Parse("3EA79AC8-0C41-400F-B9CF-F2894D4D740B");
    public static Guid ColorIdRed { get; } = Guid.Parse("81816031-16C9-4947-A2F9-90DE772211E2");
    public static Guid ColorIdOrange { get; } = Guid.Parse("06F6FF52-B8A4-4A82-AF26-D8004F90938D");
    public static Guid ColorIdYellow { get; } = Guid.Parse("E6A74837-2AF8-485E-95EC-8DC296317B1C");
    public static Guid ColorIdLightGreen { get; } = Guid.Parse("F3395896-06E1-4B7E-9DEE-6FFA3AB9DDCA");
    public static Guid ColorIdDarkGreen { get; } = Guid.Parse("2B38BF1A-6AA8-44CC-908F-DA1FE23DAAF8");
    public static Guid ColorIdTurquoise { get; } = Guid.Parse("4B5F6443-9DFA-46EF-B47E-C075F5563AEB");
    public static Guid ColorIdLightBlue { get; } = Guid.Parse("F4B58D9E-D0D6-4E58-90AE-7534EB823EC2");
    public static Guid ColorIdDarkBlue { get; } = Guid.Parse("D40F528C-931D-4BE9-9F85-CD9BC05218DF");
    public static Guid ColorIdPurple { get; } = Guid.Parse("9AC8C392-97CD-4F57-A30D-C44FC292970A");
    public static Guid ColorIdPink { get; } = Guid.Parse("2FECD903-5BF1-4422-94B8-81699CB7B82C");
    public static Guid ColorIdBrown { get; } = Guid.Parse("19C90114-689A-4F5E-A761-7CD552BCCED4");
    public static Guid ColorIdGray { get; } = Guid.Parse("46F05EE1-F84E-4D1D-87BB-C919C40D69A1");
  }
}
