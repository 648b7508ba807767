using RENVETIX.ElsaTia.CoreFramework.Definitions;

namespace RENVETIX.ElsaTia.Model.Definitions;

/// <summary>
/// Central description of the project data model, with one definition object per kind of project
/// object.
/// </summary>
public sealed class AtlasModelDefinition : ModelDefinition
{
    /// <summary>
    /// Created once by the static initializer; every caller shares this instance, so nothing should
    /// create its own copy.
    /// </summary>
    public static AtlasModelDefinition Current { get; } = new AtlasModelDefinition();

    public ProjectLibraryObjectDefinition ProjectLibraryObject { get; }
    public ChangeLogDefinition ChangeLog { get; }
    public ChangeLogEntryDefinition ChangeLogEntry { get; }
    public EntityDefinition Entity { get; }
    public ColorDefinitionDefinition ColorDefinition { get; }
    public CommentDefinition Comment { get; }
    public FolderDefinition Folder { get; }

    /// <summary>
    /// Group appears separately from the typed group definitions below it.
    /// </summary>
    public GroupDefinition Group { get; }

    public DocumentGroupDefinition DocumentGroup { get; }
    public MemoGroupDefinition MemoGroup { get; }
    public NetworkViewGroupDefinition NetworkViewGroup { get; }
    public RelationTypeGroupDefinition RelationTypeGroup { get; }
    public TagGroupDefinition TagGroup { get; }
    public LayerDefinition Layer { get; }
    public LinkDefinition Link { get; }
    public MediumDefinition Medium { get; }
    public MemoTypeDefinition MemoType { get; }
    public NetworkViewDefinition NetworkView { get; }
    public ProjectDefinition Project { get; }
    public QuotationDefinition Quotation { get; }
    public RelationTypeDefinition RelationType { get; }
    public SourceDefinition Source { get; }
    public DocumentDefinition Document { get; }
    public MemoDefinition Memo { get; }
    public TagDefinition Tag { get; }
    public UserDefinition User { get; }
    public NetworkViewNodeDefinition NetworkViewNode { get; }
    public SynchroPointDefinition SynchroPoint { get; }
    public TranscriptExtensionDefinition TranscriptExtension { get; }

    // Junction classes
    public JunctionEntityDefinition JunctionEntity { get; }
    /// <summary>
    /// Each junction definition pairs one group kind with its members: document groups with
    /// documents, memo groups with memos, and so on.
    /// </summary>
    public DocumentGroupDocumentDefinition DocumentGroupDocument { get; }
    public MemoGroupMemoDefinition MemoGroupMemo { get; }
    public NetworkViewGroupNetworkViewDefinition NetworkViewGroupNetworkView { get; }
    public RelationTypeGroupRelationTypeDefinition RelationTypeGroupRelationType { get; }
    public TagGroupTagDefinition TagGroupTag { get; }

    public CommentaryDefinition Commentary { get; }

    /// <summary>
    /// Location tables and their documents, rows and row entries.
    /// </summary>
    public LocationTableDefinition LocationTable { get; }
    public LocationTableDocumentDefinition LocationTableDocument { get; }
    public LocationTableRowDefinition LocationTableRow { get; }
    public LocationTableRowEntryDefinition LocationTableRowEntry { get; }

    public ContentDefinition Content { get; }
    public MediaContentAttachmentDefinition MediaContentAttachment { get; }
    public MediaContentChildDefinition MediaContentChild { get; }
    public MediaContentHandleDefinition MediaContentHandle { get; }
    public MediaLinkDefinition MediaLink { get; }
    public MediaSourceDefinition MediaSource { get; }

    public WordDefinition Word { get; }
    public WordListDefinition WordList { get; }
    public PackedTermDefinition PackedTerm { get; }

    /// <summary>
    /// Location and the specialised location kinds that follow it are kept together.
    /// </summary>
    public LocationDefinition Location { get; }
    public CameraLocationDefinition CameraLocation { get; }
    public GraphicLocationDefinition GraphicLocation { get; }
    public MultimediaLocationDefinition MultimediaLocation { get; }
    public PDFLocationDefinition PDFLocation { get; }
    public PDFGraphicLocationDefinition PDFGraphicLocation { get; }
    public PDFTextLocationDefinition PDFTextLocation { get; }
    public SurveyLocationDefinition SurveyLocation { get; }
    public TextLocationDefinition TextLocation { get; }
}
