using System;
using System.Collections.Generic;
using RENVETIX.ElsaTia.BusinessFramework.QDAProjectExchange.Model.Graph;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.BusinessModel;
using RENVETIX.ElsaTia.Model.BusinessModel.Tags;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.ProjectTransfer.BundleManagement;

namespace RENVETIX.ElsaTia.BusinessFramework.QDAProjectExchange.Model
{
	/// <summary>
	/// Summarizes all common properties and some common methods of Objects from a QDPX File
	/// </summary>
	public abstract class QDPXEntity
	{
		/// <summary>
		/// The unique Guid that identifies the object based on the XML format
		/// </summary>
		public Guid Guid { get; protected set; } = Guid.Empty;

		/// <summary>
		/// Assigns a newly generated Guid to the object
		/// </summary>
		internal virtual void ApplyNewGuid()
		{
			// This only replaces the id; references to the old id held elsewhere are not updated.
			Guid = Guid.NewGuid();
		}

		/// <summary>
		/// The Name or Title of the Object
		/// </summary>
		public string? Name { get; set; }

		/// <summary>
		/// The Guid of the Creator or empty, when not set
		/// </summary>
		public Guid CreatingUser { get; protected set; } = Guid.Empty;

		/// <summary>
		/// Points to the time of creation or MinValue, when not set
		/// </summary>
		public DateTime CreationDateTime { get; protected set; } = DateTime.MinValue;

		/// <summary>
		/// True, when creation information has been set
		/// </summary>
		public bool HasCreationInfo => (CreationDateTime != DateTime.MinValue || CreatingUser != Guid.Empty);

		/// <summary>
		/// The Guid of the modifying User or Guid.Emtpy, when not set
		/// </summary>
		public Guid ModifyingUser { get; private set; } = Guid.Empty;

		/// <summary>
		/// Points to the time of the last modification or MinValue, when not set
		/// </summary>
		public DateTime ModifiedDateTime { get; private set; } = DateTime.MinValue;

		/// <summary>
		/// True, when modifying information has been set
		/// </summary>
		public bool HasModifiedInfo => (ModifyingUser != Guid.Empty);

		/// <summary>
		/// A descriptive Text of the Object
		/// </summary>
		public string? Description { get; set; }

		/// <summary>
		/// The ColorDefinition of the Object or <c>Int32.MinValue</c>, when not set.<br />
		/// This will be initialized with the system default color value, if no
		/// color has been specified by the project.
		/// </summary>
		public int Color { get; set; } = Int32.MinValue;

		/// <summary>
		/// Notes are kept in insertion order and duplicates are allowed.
		/// </summary>
		private List<Guid> _NoteIds = [];

		/// <summary>
		/// Returns the list of the Note-Ids attached to the object
		/// </summary>
		public IEnumerable<Guid> NoteIds => _NoteIds;

		/// <summary>
		/// Adds another guid to the list of notes
		/// </summary>
		/// <param name="guidToLinkedNote"></param>
		public virtual void AddNoteId(Guid guidToLinkedNote)
			=> _NoteIds.Add(guidToLinkedNote);

		/// <summary>
		/// The name of the Argument Element in the XML representation for this object
		/// </summary>
		public abstract string XmlElementName { get; }

		/// <summary>
		/// True, when the color has been set explicitly
		/// </summary>
		public bool HasColor => (Color != Int32.MinValue);

		/// <summary>
		/// This will copy the main information from UserProperties, Textual Description, ColorDefinition and Guid   
		/// </summary>
		/// <param name="entity">The source for the copy process</param>
		/// <remarks>All other fields will be left untouched!</remarks>
		public void InitWith(Entity? entity)
		{
			// A null entity leaves every property untouched, which lets constructors accept null
			// and fill in from XML afterwards.
			if (entity == null)
				return;
			
			Guid = entity.Id;
			Name = entity.Name;

			// Either change log entry may be absent; the matching fields then keep their "not set"
			// defaults.
			var creationEntry = entity.ChangeLog?.CreationEntry;
			if (creationEntry != null)
			{
				CreatingUser = creationEntry.AuthorId;
				CreationDateTime = creationEntry.Timestamp;
			}
			
			var lastModificationEntry = entity.ChangeLog?.LastModificationEntry;
			if (lastModificationEntry != null)
			{
				ModifyingUser = lastModificationEntry.AuthorId;
				ModifiedDateTime = lastModificationEntry.Timestamp;
			}
		}

		/// <summary>
		/// Calling this method is essential to make sure, all needed fields are correctly initialized.
		/// </summary>
		public void InitEntityProperties()
		{
			// CreatingUser stays Guid.Empty here, but HasCreationInfo still becomes true because
			// the date is set.
			Guid         = Guid.NewGuid();
			Name         = string.Empty;
			CreationDateTime = DateTime.Now;
		}

		/// <summary>
		/// This method is used to initialize all properties described in the common interface definition.
		/// </summary>
		/// <param name="entityElement">the xml element to initialize the entity with</param>
		/// <param name="projectBundle">The project bundle that contains all content</param>
		protected virtual void InitFrom(SSDXElement entityElement, ProjectBundle projectBundle)
		{
			// A missing or unparsable guid attribute leaves the current Guid in place, which is
			// Guid.Empty for a fresh instance.
			entityElement.GetGuidAttribute()?.Let(guid => Guid = guid);
			var name = entityElement.GetStringAttributeNamed("name".NlsNeutral());
			Name = name;

			(entityElement.GetGuidAttribute("creatingUser".NlsNeutral()) ?? entityElement.GetGuidAttribute("creatingUserGUID".NlsNeutral()))?.Let((creatingUserId) =>
			{
				entityElement.GetIsoDateTimeNamed("creationDateTime".NlsNeutral())?.Let((creationDateTime) =>
				{
					CreatingUser = creatingUserId;
					CreationDateTime = creationDateTime;
				});
			});
			
			(entityElement.GetGuidAttribute("modifyingUser".NlsNeutral()) ?? entityElement.GetGuidAttribute("modifyingUserGUID".NlsNeutral()))?.Let((modifyingUserId) =>
			{
				entityElement.GetIsoDateTimeNamed("modifiedDateTime".NlsNeutral())?.Let((modifiedDateTime) =>
				{
					ModifyingUser = modifyingUserId;
					ModifiedDateTime = modifiedDateTime;
				});
			});
			
			// The colour attribute is always parsed, even when it is absent, and the parsed value
			// replaces any colour set earlier.
			Color = GetColorValueFrom(entityElement.GetStringAttributeNamed("color".NlsNeutral()));

			// Each child is offered to the virtual ProcessSubElement, so subclasses can claim
			// extra child elements.
			entityElement.WithAllChildElementsDo((subElement) =>
			{
				ProcessSubElement(subElement, projectBundle);
			});
		}

		/// <summary>
		/// Analyzes the subElement passed in and initializes the receiver accordingly
		/// </summary>
		/// <param name="subElement">The child element to analyze</param>
		/// <param name="projectBundle">The project bundle that contains all content</param>
		/// <returns>true, when the subelement has been analyzed and does not need additional work</returns>
		protected virtual bool ProcessSubElement(SSDXElement subElement, ProjectBundle projectBundle)
		{
			// Element names are compared case-sensitively, so "description" would not be
			// recognised.
			if (subElement.Name == "Description".NlsNeutral())
			{
				Description = subElement.GetStringContent();
				return true;
			}
			if (subElement.Name == "NoteRef".NlsNeutral())
			{
				subElement.GetGuidAttribute("targetGUID".NlsNeutral())?.Let((noteId) => AddNoteId(noteId));
				return true;
			}
			return false;
		}

		/// <summary>
		/// Common names for a list of Qualitative relationships
		/// </summary>
		public static string? CodeQuotationRelationName => "Tag-Quotation Relation".NlsNeutral();

		/// <summary>
		/// Returns the correct shape enum value from the constant used in the qdpx xml
		/// </summary>
		/// <param name="textualRepresentation">The Textual constant</param>
		/// <returns>The corresponding enum value</returns>
		internal static QDPXShape GetShapeFrom(string? textualRepresentation) => textualRepresentation switch
		{
			"Person" => QDPXShape.Person,
			"Oval" => QDPXShape.Oval,
			"Rectangle" => QDPXShape.Rectangle,
			"RoundedRectangle" => QDPXShape.RoundedRectangle,
			"Star" => QDPXShape.Star,
			"LeftTriangle" => QDPXShape.LeftTriangle,
			"RightTriangle" => QDPXShape.RightTriangle,
			"UpTriangle" => QDPXShape.UpTriangle,
			"DownTriangle" => QDPXShape.DownTriangle,
			"Note" => QDPXShape.Note,
			_ => QDPXShape.Unspecified
		};

		/// <summary>
		/// Returns the correct XML Shape for the corresponding enum value passed in
		/// </summary>
		/// <param name="shape">The enum value to check</param>
		/// <returns>The name of the String value that is used in the xml document</returns>
		internal static string? GetShapeFrom(QDPXShape shape) => shape switch
		{
			QDPXShape.Person => "Person".NlsNeutral(),
			QDPXShape.Oval => "Oval".NlsNeutral(),
			QDPXShape.Rectangle => "Rectangle".NlsNeutral(),
			QDPXShape.RoundedRectangle => "RoundedRectangle".NlsNeutral(),
			QDPXShape.Star => "Star".NlsNeutral(),
			QDPXShape.LeftTriangle => "LeftTriangle".NlsNeutral(),
			QDPXShape.RightTriangle => "RightTriangle".NlsNeutral(),
			QDPXShape.UpTriangle => "UpTriangle".NlsNeutral(),
			QDPXShape.DownTriangle => "DownTriangle".NlsNeutral(),
			QDPXShape.Note => "Note".NlsNeutral(),
			_ => null
		};

		/// <summary>
		/// Returns the correct direction enum value from the constant used in the qdpx xml
		/// </summary>
		/// <param name="textualRepresentation">The Textual constant</param>
		/// <returns>The corresponding enum value</returns>
		internal static QDPXDirection GetDirectionFrom(string? textualRepresentation) => textualRepresentation switch
		{
			"Associative" => QDPXDirection.Associative,
			"Bidirectional" => QDPXDirection.Bidirectional,
			"OneWay" => QDPXDirection.OneWay,
			_ => QDPXDirection.Unspecified
		};

		/// <summary>
		/// Interpret qdpx direction from link properties
		/// </summary>
		/// <param name="isTransitive">transitiv</param>
		/// <param name="isSymmetric">symmetric</param>
		/// <returns></returns>
		internal static QDPXDirection GetDirectionFrom(bool isTransitive, bool isSymmetric)
		{
			// Transitivity takes precedence, so a link that is both transitive and symmetric maps
			// to Associative, not Bidirectional.
			if (isTransitive)
				return QDPXDirection.Associative;

			if (isSymmetric)
				return QDPXDirection.Bidirectional;

			return QDPXDirection.OneWay;
		}

		/// <summary>
		/// Interpret QDPX direction constant as link properties
		/// </summary>
		/// <param name="direction">QDPX direction constant</param>
		/// <param name="isTransitive">transitiv</param>
		/// <param name="isSymmetric">symmetric</param>
		internal static void TranslateDirection(QDPXDirection direction, out bool isTransitive, out bool isSymmetric)
		{
			// This is the inverse of GetDirectionFrom(bool, bool) for Associative and OneWay only.
			switch (direction)
			{
				case QDPXDirection.Associative:
					isTransitive = true;
					isSymmetric = false;
					return;

				case QDPXDirection.OneWay:
					isTransitive = false;
					isSymmetric = false;
					return;

				// Unspecified and any unknown value fall back to symmetric. Reading Unspecified
				// and writing it back therefore yields Bidirectional, not Unspecified.
				case QDPXDirection.Bidirectional:
				case QDPXDirection.Unspecified:
				default:
					isTransitive = false;
					isSymmetric = true;
					return;
			};
		}

		/// <summary>
		/// Returns the QDPX-Direction value for the RelationType passed in
		/// </summary>
		/// <param name="relationType">The type of the relation to check</param>
		/// <returns>The corresponding direction value</returns>
		internal static QDPXDirection GetDirectionFrom(RelationType? relationType) =>
			(relationType == null)
				? QDPXDirection.Unspecified
				: GetDirectionFrom(false, relationType.IsSymmetric);

		/// <summary>
		/// Returns the direction constant for the direction constant passed in
		/// </summary>
		/// <param name="direction">The enum value to check</param>
		/// <returns>The name of the String value that is used in the xml document</returns>
		internal static string? GetDirectionFrom(QDPXDirection direction) => direction switch
		{
			QDPXDirection.Associative => "Associative".NlsNeutral(),
			QDPXDirection.OneWay => "OneWay".NlsNeutral(),
			QDPXDirection.Bidirectional => "Bidirectional".NlsNeutral(),
			_ => null
		};
	
		/// <summary>
		/// Returns the correct line style enum value from the constant used in the qdpx xml
		/// </summary>
		/// <param name="textualRepresentation">The Textual constant</param>
		/// <returns>The corresponding enum value</returns>
		internal static QDPXLineStyle GetLineStyleFrom(string? textualRepresentation) => textualRepresentation switch
		{
			"solid" => QDPXLineStyle.Solid,
			"dashed" => QDPXLineStyle.Dashed,
			"dotted" => QDPXLineStyle.Dotted,
			_ => QDPXLineStyle.Unspecified
		};

		/// <summary>
		/// Returns the correct LineStyle XML Text for the corresponding enum value passed in
		/// </summary>
		/// <param name="lineStyle">The enum value to check</param>
		/// <returns>The name of the String value that is used in the xml document</returns>
		internal static string? GetLineStyleFrom(QDPXLineStyle lineStyle) => lineStyle switch
		{
			QDPXLineStyle.Dotted => "dotted".NlsNeutral(),
			QDPXLineStyle.Dashed => "dashed".NlsNeutral(),
			QDPXLineStyle.Solid => "solid".NlsNeutral(),
			_ => null
		};

		/// <summary>
		/// Returns the matching QDPX type for the provided line style
		/// </summary>
		/// <param name="lineStyle">the line style to transform</param>
		/// <returns>QDPX line style</returns>
		internal static QDPXLineStyle GetLineStyleFrom(RelationTypeDashStyle lineStyle) => lineStyle switch
		{
			RelationTypeDashStyle.Plain => QDPXLineStyle.Solid,
			RelationTypeDashStyle.Dashed => QDPXLineStyle.Dashed,
			_ => QDPXLineStyle.Solid
		};

		/// <summary>
		/// Returns the default QDPX line style for a relation of the specified type.
		/// </summary>
		/// <param name="category">The relation category to get the line style for.</param>
		/// <returns>The default QDPX line style for the specified relation type.</returns>
		internal static QDPXLineStyle GetDefaultLineStyleFor(RelationCategory category) 
			=> QDPXLineStyle.Solid;

		/// <summary>
		/// Returns the matching dahs style for the QDPX type provided
		/// </summary>
		/// <param name="lineStyle">QDPX type</param>
		/// <returns>dash style</returns>
		internal static RelationTypeDashStyle TranslateLineStyle(QDPXLineStyle lineStyle) => lineStyle switch
		{
			QDPXLineStyle.Dotted => RelationTypeDashStyle.Dashed,
			QDPXLineStyle.Dashed => RelationTypeDashStyle.Dashed,
			_ => RelationTypeDashStyle.Plain
		};

		/// <summary>
		/// Gets the color textual representation and returns the corresponding Int32 Value
		/// </summary>
		/// <param name="colorString">the String value to analyze</param>
		/// <returns>a corresponding integer value</returns>
		internal static int GetColorValueFrom(string? colorString)
		{
			return CodebookReader.ParseColor(colorString);
		}

		/// <summary>
		/// Transforms a common Color Value into an interger value
		/// </summary>
		/// <param name="color">the color value to transform</param>
		/// <returns>a corresponding Integer representation</returns>
		internal static int GetColorValueFrom(System.Windows.Media.Color color)
			=> (((int) color.R) * (256 * 256)) + (((int) color.G) * (256)) + (int) color.B;

		/// <summary>
		/// Returns the color value for the specified <c>colorDefinition</c>.
		/// </summary>
		/// <param name="colorDefinition">The colordefinition the value is queried for.</param>
		/// <returns>The Integer value of the specified color.</returns>
		/// <remarks>The alpha value of <paramref name="colorDefinition"/> will be stripped off,
		/// when the integer value is calculated.</remarks>
		protected static int GetColorValueFrom(ColorDefinition? colorDefinition)
		{
			// A missing colour definition returns the same marker that HasColor treats as "not
			// set".
			if (colorDefinition == null)
				return Int32.MinValue;
			// The top byte (alpha) is masked off so only RGB remains, e.g. 0x80FF0000 becomes
			// 0x00FF0000. This also keeps a valid colour from ever equalling Int32.MinValue, which
			// marks "no colour".
			return (colorDefinition.ForegroundRgb) & 0x00FF_FFFF;
		}

		/// <summary>
		/// Returns the default name for the specified relation.
		/// </summary>
		/// <param name="link">The relation to return the name for.</param>
		/// <returns>The name of the specified relation - may return <c>null</c>.</returns>
		protected static string? GetDefaultRelationName(Link? link)
		{
			var relationType = link?.RelationType;
			if (relationType == null)
				return null;

			// Only object relations carry their own type name; all other categories use fixed
			// relation names.
			return relationType.Category
				switch
				{
					RelationCategory.CodeCodeRelation => relationType.Name,
					RelationCategory.QuotationQuotationRelation => relationType.Name,
					RelationCategory.Coding => CodeQuotationRelationName,
					RelationCategory.MemoQuotationRelation => "Memo-Quotation Relation".NlsNeutral(),
					RelationCategory.MemoCodeRelation => "Memo-Tag Relation".NlsNeutral(),
					RelationCategory.MemoMemoRelation => "Memo-Memo Relation".NlsNeutral(),
					RelationCategory.TagDocumentRelation => "Tag-Document Relation".NlsNeutral(),
					_ => null
				};
		}
	}
	
	/// <summary>Summarizes all properties of the technical links within a QDPX structure</summary>
	public class QDPXLink : QDPXEntity, IEntityRelationship
	{
		/// <summary>The XML representation name for this class</summary>
		public static string XMLElementName = "Link".NlsNeutral();
		
		/// <inheritdoc />
		public override string XmlElementName => XMLElementName;

		/// <summary>
		/// Stores the link that was used to create the instance within the xml file
		/// </summary>
		public Link? Link { get; set; } = null;

		/// <summary>
		/// The source guid the link points to
		/// </summary>
		public Guid OriginGUID { get; set; } = Guid.Empty;

		/// <summary>Returns the identifiers the link starts with (same as <see cref="OriginGUID"/>)</summary>
		public Guid SourceId => OriginGUID;

		/// <summary>
		/// The guid of the target to link to
		/// </summary>
		public Guid TargetGUID { get; set; } = Guid.Empty;

		/// <summary>Returns the identifiers the link ends with (same as <see cref="TargetGUID"/>)</summary>
		public Guid TargetId => TargetGUID;

		/// <summary>
		/// The relation direction
		/// </summary>
		public QDPXDirection Direction { get; set; } = QDPXDirection.Unspecified;

		/// <summary>
		/// True, when the originating Link ID has been set
		/// </summary>
		public bool HasLinkId => (Link != null);

		/// <summary>
		/// The Id of the link, who is being transferred via this entity
		/// </summary>
		public Guid LinkId => Link?.Id ?? Guid.Empty;

		/// <summary>
		/// Create a new link entity that can be used for transfer purposes
		/// </summary>
		/// <param name="link">ATLAS.ti link instance to transfer</param>
		public QDPXLink(Link? link)
		{
			Link = link;

			InitWith(link);
			
			if (link == null)
				return;

			// This overwrites the name set by InitWith with the relation-type or category name,
			// which may be null for an unknown category.
			Name = GetDefaultRelationName(link);

			OriginGUID = link.Source.Id;
			TargetGUID = link.Target.Id;
			// The colour comes from the relation type, not from the link itself; without a
			// relation type it stays unset.
			Color = GetDesiredColor();
		}

		/// <summary>
		/// Create a new code-quotation relationship entity that can be used for transfer purposes
		/// </summary>
		/// <param name="link">ATLAS.ti qualitative link instance to transfer</param>
		/// <remarks>This path is considered deprecated with version 24!</remarks>
		public QDPXLink(AuxiliaryCodingLink link)
		{
			// This constructor does not call InitWith, so creation and modification info stay at
			// their defaults and Link stays null.
			Guid = link.Guid;
			Name = CodeQuotationRelationName;

			OriginGUID = link.Code.Id;
			TargetGUID = link.Quotation.Id;
			Color = GetDesiredColor();
		}

		/// <inheritdoc />
		/// <param name="entityElement">The xml element to analyze</param>
		/// <param name="projectBundle">The project bundle that contains all content</param>
		protected override void InitFrom(SSDXElement entityElement, ProjectBundle projectBundle)
		{
			base.InitFrom(entityElement, projectBundle);

			entityElement.GetGuidAttribute("originGUID".NlsNeutral())?.Let(originGUID => OriginGUID = originGUID);
			entityElement.GetGuidAttribute("targetGUID".NlsNeutral())?.Let(targetGUID => TargetGUID = targetGUID);
			var direction = entityElement.GetStringAttributeNamed("direction".NlsNeutral());
			Direction = GetDirectionFrom(direction);
		}

		/// <summary>
		/// Allocates a new instance of the QDPXLink class and initializes it with the properties of the specified xml element
		/// </summary>
		/// <param name="linkElement">The Xml element to analyze</param>
		/// <param name="projectBundle">The project bundle that contains all content</param>
		/// <returns>a newly allocated and initialized instance of QDPXLink</returns>
		internal static QDPXLink From(SSDXElement linkElement, ProjectBundle projectBundle)
		{
			// The cast picks the Link? constructor over the AuxiliaryCodingLink one. Because
			// InitWith returns early on null, all properties come from the XML element.
			var instance = new QDPXLink((Link?)null);
			instance.InitFrom(linkElement, projectBundle);
			return instance;
		}

		/// <summary>
		/// Identify the desired QDPX direction.
		/// </summary>
		/// <returns>QDPX direction</returns>
		public QDPXDirection GetDesiredDirection() => GetDirectionFrom(Link?.RelationType);

		/// <summary>
		/// Identify the desired QDPX line style.
		/// </summary>
		/// <returns>QDPX line style</returns>
		public QDPXLineStyle GetDesiredLineStyle() => GetLineStyleFrom(Link?.RelationType?.LineStyle ?? RelationTypeStyle.DefaultLineStyle);

		/// <summary>
		/// Identify the desired color.
		/// </summary>
		/// <returns>QDPX color</returns>
		public int GetDesiredColor() => GetColorValueFrom(Link?.RelationType?.ColorDefinition);
	}

	/// <summary>
	/// Summarizes all properties of a QDPX model entity need to describe ATLAS.ti memos accordingly using the QDPX description language.
	/// </summary>
	public class QDPXNote : QDPXEntity
	{
		/// <summary>
		/// The Xml Element Name for an instance of QDPXNote
		/// </summary>
		public static string XMLElementName = "Note".NlsNeutral();

		/// <inheritdoc />
		public override string XmlElementName => XMLElementName;

		/// <summary>
		/// The Memo the Note is referring to
		/// </summary>
		public Memo? Memo { get; set; } = null;

		/// <summary>
		/// Holds the textual Aspect of the memo, that is the reason this note exists
		/// </summary>
		public Source.QDPXTextSource? TextSource { get; }

		/// <inheritdoc cref="Source.QDPXTextSource.Medium"/>
		public Medium? Medium => TextSource?.Medium;

		/// <inheritdoc />
		public new Guid Guid => TextSource?.Guid ?? base.Guid;

		/// <inheritdoc />
		internal override void ApplyNewGuid()
		{
			// Guid is hidden by a property that prefers the text source's id, so both ids must be
			// renewed. Otherwise the value seen through QDPXNote would not change.
			base.ApplyNewGuid();
			TextSource?.ApplyNewGuid();
		}

		/// <inheritdoc />
		public new string? Name => TextSource?.Name ?? base.Name;

		/// <inheritdoc />
		public new Guid CreatingUser => TextSource?.CreatingUser ?? base.CreatingUser;

		/// <inheritdoc />
		public new DateTime CreationDateTime => TextSource?.CreationDateTime ?? base.CreationDateTime;

		/// <inheritdoc />
		public new bool HasCreationInfo => TextSource?.HasCreationInfo ?? base.HasCreationInfo;

		/// <inheritdoc />
		public new Guid ModifyingUser => TextSource?.ModifyingUser ?? base.ModifyingUser;

		/// <inheritdoc />
		public new DateTime ModifiedDateTime => TextSource?.ModifiedDateTime ?? base.ModifiedDateTime;

		/// <inheritdoc />
		public new bool HasModifiedInfo => TextSource?.HasModifiedInfo ?? base.HasModifiedInfo;

		/// <inheritdoc />
		public new string? Description => TextSource?.Description ?? base.Description;

		/// <inheritdoc />
		public new IEnumerable<Guid> NoteIds => TextSource?.NoteIds ?? base.NoteIds;

		/// <inheritdoc />
		public override void AddNoteId(Guid guidToLinkedNote)
		{
			// Note ids are kept in both lists. The value read depends on whether the object is
			// seen as QDPXNote, which prefers the text source, or as QDPXEntity, which sees the
			// base list.
			base.AddNoteId(guidToLinkedNote);
			TextSource?.AddNoteId(guidToLinkedNote);
		}

		/// <summary>
		/// Create a new note entity that can be used for transfer purposes
		/// </summary>
		/// <param name="memo">The ATLAS.ti memo instance to transfer</param>
		/// <param name="contentEntry">The targeted content entry for storage</param>
		public QDPXNote(Memo memo, ContentEntry contentEntry)
		{
			Memo = memo;
			InitWith(memo);

			// Once TextSource is set, the hiding properties of this class report its values
			// instead of those copied by InitWith. Those copied values remain visible only through
			// a QDPXEntity reference.
			TextSource = new Source.QDPXTextSource(memo);
			TextSource.RegisterContent(contentEntry, null);
		}

		/// <summary>
		/// instances will be created with this constructor to store note data in.
		/// </summary>
		public QDPXNote(Source.QDPXTextSource textSource)
		{
			// The base properties keep their defaults here; every value read through QDPXNote
			// comes from the text source.
			TextSource = textSource;
		}

		/// <summary>
		/// Allocates a new instance of the QDPXNote class and initializes it with the properties of the specified xml element
		/// </summary>
		/// <param name="noteElement">The Xml element to analyze</param>
		/// <param name="projectBundle">The project bundle that contains all content</param>
		/// <returns>a newly allocated and initialized instance of QDPXNote</returns>
		internal static QDPXNote From(SSDXElement noteElement, ProjectBundle projectBundle) => new QDPXNote(Source.QDPXTextSource.From(noteElement, projectBundle));
	}

	/// <summary>
	/// Summarizes all properties of a QDPX File that are directly attached to the project in question
	/// </summary>
	public class QDPXProject : QDPXEntity
	{
		/// <summary>
		/// variable collection
		/// </summary>
		public List<QDPXVariable> Variables = [];

		/// <summary>
		/// cases collection
		/// </summary>
		public List<QDPXCase> Cases = [];

		/// <summary>
		/// The Xml Element Name for an instance of QDPXProject
		/// </summary>
		public static string XMLElementName = "Project".NlsNeutral();

		/// <inheritdoc />
		public override string XmlElementName => XMLElementName;

		/// <summary>
		/// The Project the entity has been initialized from
		/// </summary>
		public Project? Project { get; private set; } = null;

		/// <summary>
		/// The name of the application that has written the file
		/// </summary>
		public string? Origin { get; private set; } = null;

		/// <summary>
		/// The original storage path of the file
		/// </summary>
		public string? BasePath { get; private set; } = null;

		/// <summary>
		/// Create a new project entity that can be used for transfer purposes
		/// </summary>
		/// <param name="project">ATLAS.ti project instance to transfer</param>
		public QDPXProject(Project? project)
		{
			Project = project;
			InitWith(project);
		}

		/// <inheritdoc />
		/// <param name="entityElement">The xml element to analyze</param>
		/// <param name="projectBundle">The project bundle that contains all content</param>
		protected override void InitFrom(SSDXElement entityElement, ProjectBundle projectBundle)
		{
			// Origin and BasePath are read after the common properties and are null when the
			// attribute is absent.
			base.InitFrom(entityElement, projectBundle);
			Origin = entityElement.GetStringAttributeNamed("origin".NlsNeutral());
			BasePath = entityElement.GetStringAttributeNamed("basePath".NlsNeutral());
		}

		/// <summary>
		/// Allocates a new instance of the QDPXProject class and initializes it with the properties of the specified xml element
		/// </summary>
		/// <param name="projectElement">The  Xml element to analyze</param>
		/// <param name="projectBundle">The project bundle that contains all content</param>
		/// <returns>a newly allocated and initialized instance of QDPXProject</returns>
		internal static QDPXProject From(SSDXElement projectElement, ProjectBundle projectBundle)
		{
			var instance = new QDPXProject(null);
			instance.InitFrom(projectElement, projectBundle);
			return instance;
		}
	}

	/// <summary>
	/// Summarizes all properties of a QDPX model entity need to describe ATLAS.ti groups accordingly
	/// using the QDPX description language.
	/// </summary>
	/// <remarks>Material set member lists will also be maintained in this instance.</remarks>
	public class QDPXSet : QDPXEntity
	{
		/// <summary>
		/// The Xml Element Name for child elements to represent a member of type code
		/// </summary>
		public static string XMLCodeMemberElementName = "MemberCode".NlsNeutral();

		/// <summary>
		/// The Xml Element Name for child elements to represent a member of type source
		/// </summary>
		public static string XMLSourceMemberElementName = "MemberSource".NlsNeutral();

		/// <summary>
		/// The Xml Element Name for child elements to represent a member of type note
		/// </summary>
		public static string XMLNoteMemberElementName = "MemberNote".NlsNeutral();

		private List<Guid> _CodeMemberIds = [];
		private List<Guid> _SourceMemberIds = [];
		private List<Guid> _NoteMemberIds = [];

		/// <summary>
		/// The Xml Element Name for an instance of QDPXSet
		/// </summary>
		public static string XMLElementName = "Set".NlsNeutral();

		/// <inheritdoc />
		public override string XmlElementName => XMLElementName;

		/// <summary>
		/// Stores the group that was used to create the instance within the xml file
		/// </summary>
		public Group? Group { get; private set; } = null;

		/// <summary>
		/// Returns the list entity-ids for code members
		/// </summary>
		public IEnumerable<Guid> CodeMemberIds => _CodeMemberIds;

		/// <summary>
		/// Returns the list entity-ids for source members
		/// </summary>
		public IEnumerable<Guid> SourceMemberIds => _SourceMemberIds;

		/// <summary>
		/// Returns the list entity-ids for note members
		/// </summary>
		public IEnumerable<Guid> NoteMemberIds => _NoteMemberIds;

		/// <summary>
		/// Create a new material set entity that can be used for transfer purposes
		/// </summary>
		/// <param name="group">ATLAS.ti group instance to transfer</param>
		public QDPXSet(Group? group)
		{
			Group = group;
			InitWith(group);
		}

		/// <inheritdoc />
		/// <param name="subElement">The child element to analyze</param>
		/// <param name="projectBundle">The project bundle that contains all content</param>
		protected override bool ProcessSubElement(SSDXElement subElement, ProjectBundle projectBundle)
		{
			// The base class gets the first chance, so Description and NoteRef children are never
			// taken as set members.
			if (base.ProcessSubElement(subElement, projectBundle))
				return true;

			List<Guid>? memberList = null;

			// The member element name must match exactly; an unmatched child is left unhandled.
			if (subElement.Name.Equals(XMLCodeMemberElementName))
			{
				memberList = _CodeMemberIds;
			}
			else if (subElement.Name.Equals(XMLSourceMemberElementName))
			{
				memberList = _SourceMemberIds;
			}
			else if (subElement.Name.Equals(XMLNoteMemberElementName))
			{
				memberList = _NoteMemberIds;
			}

			if (memberList == null)
				return false;

			// targetGUID is preferred, with guid as a fallback. A member element carrying neither
			// id is reported as unhandled and is not recorded.
			var id = subElement.GetGuidAttribute("targetGUID".NlsNeutral()) ?? subElement.GetGuidAttribute("guid".NlsNeutral());
			if (!id.HasValue)
				return false;

			// Duplicate ids are not filtered; each occurrence in the XML adds another entry.
			memberList.Add(id.Value);
			return true;
		}

		/// <summary>
		/// Allocates a new instance of the QDPXSet class and initializes it with the properties of the specified xml element
		/// </summary>
		/// <param name="projectElement">The  Xml element to analyze</param>
		/// <param name="projectBundle">The project bundle that contains all content</param>
		/// <returns>a newly allocated and initialized instance of QDPXSet</returns>
		internal static QDPXSet From(SSDXElement projectElement, ProjectBundle projectBundle)
		{
			var instance = new QDPXSet(null);
			instance.InitFrom(projectElement, projectBundle);
			return instance;
		}
	}

	/// <summary>
	/// Summarizes all properties of a point of synchronization within a QDPX File
	/// </summary>
	/// <remarks>This point of synchronization has awareness both of causal and atomic media projects.</remarks>
	public class QDPXSyncPoint : QDPXEntity
	{
		/// <summary>
		/// The Xml Element Name for an instance of QDPXSyncPoint
		/// </summary>
		public static string XMLElementName = "SyncPoint".NlsNeutral();

		/// <inheritdoc />
		public override string XmlElementName => XMLElementName;

		/// <summary>
		/// The time stamp of the synchronization point or MinValue, when not set
		/// </summary>
		public int TimeStamp { get; set; } = Int32.MinValue;

		/// <summary>
		/// Identifier for the appropriate position within a text source
		/// </summary>
		public int Position { get; set; } = Int32.MinValue;

		/// <inheritdoc />
		public QDPXSyncPoint(int? timeStamp = null, int? position = null, Guid? guid = null)
		{
			// Omitted arguments keep the Int32.MinValue or Guid.Empty "not set" markers.
			if (timeStamp.HasValue)
				TimeStamp = timeStamp.Value;
			if (position.HasValue)
				Position = position.Value;
			if (guid.HasValue)
				Guid = guid.Value;
		}

		/// <inheritdoc />
		/// <param name="entityElement">The xml element to analyze</param>
		/// <param name="projectBundle">The project bundle that contains all content</param>
		protected override void InitFrom(SSDXElement entityElement, ProjectBundle projectBundle)
		{
			base.InitFrom(entityElement, projectBundle);
			// A missing timeStamp or position attribute leaves the Int32.MinValue marker in place.
			entityElement.GetIntegerAttributeNamed("timeStamp".NlsNeutral(), false)?.Let(tsp => TimeStamp = tsp);
			entityElement.GetIntegerAttributeNamed("position".NlsNeutral(), false)?.Let(pos => Position = pos);
		}

		/// <summary>
		/// Allocates a new instance of the QDPXSyncPoint class and initializes it with the properties of the specified xml element
		/// </summary>
		/// <param name="projectElement">The  Xml element to analyze</param>
		/// <param name="projectBundle">The project bundle that contains all content</param>
		/// <returns>a newly allocated and initialized instance of QDPXSyncPoint</returns>
		internal static QDPXSyncPoint From(SSDXElement projectElement, ProjectBundle projectBundle)
		{
			// The instance starts with every value unset, so only attributes present in the XML
			// are filled in.
			var instance = new QDPXSyncPoint();
			instance.InitFrom(projectElement, projectBundle);
			return instance;
		}
	}
}
