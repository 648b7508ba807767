/*
 * Builds the single model definition in two phases. The private constructor first creates one
 * definition per library object kind; each constructor reads the definitions built before it. All
 * but one of these go into the list that the base constructor hands out. Relations can point at
 * any other definition, so each definition stores them as deferred steps, and the constructor runs
 * those steps in list order once the last definition exists. The model is then finalized, and
 * every definition is exposed as a get-only property assigned once during construction.
 */
using RENVETIX.ElsaTia.CoreFramework.Definitions;

namespace RENVETIX.ElsaTia.Model.Definitions;

/// <summary>
/// Sealed and with only a private constructor, so the instance in Current is the only one. The cast
/// to this type in ProjectLibraryObjectDefinition.Model holds for every definition created here,
/// since each receives this.
/// </summary>
public sealed class AtlasModelDefinition : ModelDefinition
{
    /// <summary>
    /// The static initializer runs the whole constructor below once, when the type is first
    /// initialized.
    /// </summary>
    public static AtlasModelDefinition Current { get; } = new AtlasModelDefinition();

    /// <summary>
    /// Creates every definition, each after the definition of its base class, then sets up their
    /// relations (which refer to the other definitions) and finalizes the model.
    /// </summary>
    private AtlasModelDefinition()
        : base(out var classes)
    {
        // This must come first. It uses the public constructor, which passes a null base class,
        // and every later constructor shown reads model.ProjectLibraryObject or a definition built
        // on it. The properties are get-only and set only here, so a definition created before its
        // base would read null as its base class.
        classes.Add(ProjectLibraryObject = new ProjectLibraryObjectDefinition(this));
        classes.Add(ChangeLog = new ChangeLogDefinition(this));
        classes.Add(ChangeLogEntry = new ChangeLogEntryDefinition(this));
        // Entity must precede ColorDefinition, Comment and Folder, whose constructors pass
        // model.Entity as their base. It must also come before them in this list, because the
        // relation loop below runs in list order.
        classes.Add(Entity = new EntityDefinition(this));
        classes.Add(ColorDefinition = new ColorDefinitionDefinition(this));
        classes.Add(Comment = new CommentDefinition(this));
        classes.Add(Folder = new FolderDefinition(this));
        classes.Add(Group = new GroupDefinition(this));
        classes.Add(DocumentGroup = new DocumentGroupDefinition(this));
        classes.Add(MemoGroup = new MemoGroupDefinition(this));
        classes.Add(NetworkViewGroup = new NetworkViewGroupDefinition(this));
        classes.Add(RelationTypeGroup = new RelationTypeGroupDefinition(this));
        classes.Add(TagGroup = new TagGroupDefinition(this));
        classes.Add(Layer = new LayerDefinition(this));
        classes.Add(Link = new LinkDefinition(this));
        classes.Add(Medium = new MediumDefinition(this));
        classes.Add(MemoType = new MemoTypeDefinition(this));
        classes.Add(NetworkView = new NetworkViewDefinition(this));
        classes.Add(Project = new ProjectDefinition(this));
        classes.Add(Quotation = new QuotationDefinition(this));
        classes.Add(RelationType = new RelationTypeDefinition(this));
        classes.Add(Source = new SourceDefinition(this));
        classes.Add(Document = new DocumentDefinition(this));
        classes.Add(Memo = new MemoDefinition(this));
        classes.Add(Tag = new TagDefinition(this));
        classes.Add(User = new UserDefinition(this));
        classes.Add(NetworkViewNode = new NetworkViewNodeDefinition(this));
        classes.Add(SynchroPoint = new SynchroPointDefinition(this));
        classes.Add(TranscriptExtension = new TranscriptExtensionDefinition(this));
        classes.Add(JunctionEntity = new JunctionEntityDefinition(this));
        classes.Add(DocumentGroupDocument = new DocumentGroupDocumentDefinition(this));
        classes.Add(MemoGroupMemo = new MemoGroupMemoDefinition(this));
        classes.Add(NetworkViewGroupNetworkView = new NetworkViewGroupNetworkViewDefinition(this));
        classes.Add(RelationTypeGroupRelationType = new RelationTypeGroupRelationTypeDefinition(this));
        classes.Add(TagGroupTag = new TagGroupTagDefinition(this));
        classes.Add(LocationTable = new LocationTableDefinition(this));
        classes.Add(LocationTableDocument = new LocationTableDocumentDefinition(this));
        classes.Add(LocationTableRow = new LocationTableRowDefinition(this));
        classes.Add(LocationTableRowEntry = new LocationTableRowEntryDefinition(this));
        classes.Add(Content = new ContentDefinition(this));
        classes.Add(MediaContentAttachment = new MediaContentAttachmentDefinition(this));
        classes.Add(MediaContentChild = new MediaContentChildDefinition(this));
        classes.Add(MediaContentHandle = new MediaContentHandleDefinition(this));
        classes.Add(MediaLink = new MediaLinkDefinition(this));
        classes.Add(MediaSource = new MediaSourceDefinition(this));
        classes.Add(Word = new WordDefinition(this));
        classes.Add(WordList = new WordListDefinition(this));
        classes.Add(PackedTerm = new PackedTermDefinition(this));
        classes.Add(Location = new LocationDefinition(this));
        classes.Add(CameraLocation = new CameraLocationDefinition(this));
        classes.Add(GraphicLocation = new GraphicLocationDefinition(this));
        classes.Add(MultimediaLocation = new MultimediaLocationDefinition(this));
        classes.Add(PDFLocation = new PDFLocationDefinition(this));
        classes.Add(PDFGraphicLocation = new PDFGraphicLocationDefinition(this));
        classes.Add(PDFTextLocation = new PDFTextLocationDefinition(this));
        classes.Add(SurveyLocation = new SurveyLocationDefinition(this));
        classes.Add(TextLocation = new TextLocationDefinition(this));

        // Entities and comments keep no reference to a commentary, so the commentary kind has no
        // inverse relations to load through; it is defined (its objects find their definition) but
        // stays out of the classes that the repository loads and finalizes.
        Commentary = new CommentaryDefinition(this);

        // This runs in list order. For example, Entity (fourth) creates ChangeLogRelation and its
        // other entity relations before ColorDefinition (fifth), whose inherited step copies
        // entity.ChangeLogRelation; swapping the two would copy null. The cast reaches the
        // internal InitializeRelations, which runs RelationsInitializer and then each of
        // BaseRelationsInitializers.
        foreach (var @class in classes)
            ((ProjectLibraryObjectDefinition) @class).InitializeRelations();
        // Commentary is not in classes, so the loop skips it. Its deferred relation steps run only
        // through this call, after the relations of every listed definition exist.
        Commentary.InitializeRelations();

        // Called last, once every definition and every relation step has run.
        FinalizeInitialization();
    }

    /// <summary>
    /// Each property is get-only and assigned once in the constructor above. Any definition
    /// constructor that runs before that assignment line reads null here.
    /// </summary>
    public ProjectLibraryObjectDefinition ProjectLibraryObject { get; }
    public ChangeLogDefinition ChangeLog { get; }
    public ChangeLogEntryDefinition ChangeLogEntry { get; }
    public EntityDefinition Entity { get; }
    public ColorDefinitionDefinition ColorDefinition { get; }
    public CommentDefinition Comment { get; }
    public FolderDefinition Folder { get; }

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
    /// Location and the eight location kinds after it are the last definitions created in the
    /// constructor's list.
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
