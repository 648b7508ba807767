/*
 * Represents one piece of media content in a project library, either held internally as a Content
 * object or referenced by a location string. A handle carries a size and hash pair that identifies
 * the content; a ContentsSize of -1 marks the size as unknown, and equality checks need a valid
 * size and a non-null hash on both sides. Constructors choose the location type and fill location,
 * size and hash; the integrity checks later enforce that choice (internal means Content set and no
 * location, otherwise a location and no Content). Every property is read and written through the
 * nested Properties storage and its definition objects.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using RENVETIX.ElsaTia.CoreFramework;
using RENVETIX.ElsaTia.CoreFramework.Definitions;
using RENVETIX.ElsaTia.CoreFramework.Model;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.Definitions;
using RENVETIX.ElsaTia.Model.IntegrityCheck;
using RENVETIX.ElsaTia.Model.Visiting;
using System.ComponentModel.DataAnnotations.Schema;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Core.Common;

namespace RENVETIX.ElsaTia.Model.MediaModel
{
    // One project also builds 051's global namespace PartialMD5, which would hide the Common class.
    using PartialMD5 = RENVETIX.ElsaTia.Common.PartialMD5;

	[InternalDoNotObfuscate]
	public class MediaContentHandle : ProjectLibraryObject
	{

		internal override void CheckModelDeletedIntegrity(IntegrityCheckContext context, bool primaryRelationReachable)
		{
			base.CheckModelDeletedIntegrity(context, primaryRelationReachable);
		}

		#region Init

		/// <summary>
		/// Zero counts as a valid size; only negative values, such as the -1 set by the creating
		/// constructor or by a null size, mean the size is unknown.
		/// </summary>
		public bool HasValidContentSize
		{
			get { return ContentsSize >= 0; }
		}

		/// <summary>
		/// Gives callers a nullable form of the size, so an unknown size of -1 comes back as null
		/// instead of a negative number.
		/// </summary>
		public long? ValidContentSize
		{
			get {
				if (!HasValidContentSize) {
					return null;
				}
				return ContentsSize;
			}
		}

		#endregion


		#region Constructors and Initializer Calls

		// -------------------------------------------------------------------------
		// Private constructor is used by PAO framework for materializing DB objects
		// -------------------------------------------------------------------------
		private MediaContentHandle() // For PAO materialization
			: base(Core.InstantiationReason.Materialization, Guid.Empty)
		{ }

		// -------------------------------------------------------------------------
		// Framework internal creator is used by framework for new object construction
		// -------------------------------------------------------------------------
		private MediaContentHandle(Guid guid)
			: base(Core.InstantiationReason.Creation, guid)
		{
			// New handles start with an unknown size; materialized handles skip this and keep
			// whatever size the storage is loaded with.
			ContentsSize = -1;
		}

		private void InitializeContentLocation()
		{
			// The "N" format gives the Guid as 32 hex digits without hyphens, so a new handle gets
			// a location derived from its own Id.
			this.ContentLocation = Id.ToString("N".NlsNeutral());
		}

		public MediaContentHandle(MediaContentLocationType type) : this(Guid.NewGuid())
		{
			LocationType = type;
			// Internal content has no location; every other type gets the Id-based location here,
			// which the file-based constructors then overwrite with a real path.
			if (type != MediaContentLocationType.Internal) {
				InitializeContentLocation();
			}
		}

		public MediaContentHandle(MediaContentLocationType type, ContentIdentifier identifier) : this(type)
		{
			SetContentIdentifier(identifier);
		}

		public MediaContentHandle(FileInfo fileInfo, long? size, byte[] hash)
			: this(MediaContentLocationType.Linked)
		{
			// Replaces the Id-based location set by the chained constructor; the caller's size and
			// hash are taken as given, and no file access happens.
			this.ContentLocation = fileInfo.FullName;
			InitializeSizeAndHash(size, hash);
		}

		public MediaContentHandle(FileInfo fileInfo) : this(MediaContentLocationType.Linked)
		{
			// The file must exist at construction time, because its length and hash are read from
			// disk right away; a missing file throws before any location is assigned.
			if (fileInfo.Exists) {
				long size = fileInfo.Length;
				// Hash of the file as produced by the Common PartialMD5 class selected by the
				// alias above.
				byte[] hash = PartialMD5.ComputeHash(fileInfo);
				InitializeSizeAndHash(size, hash);
			} else {
				throw new FileNotFoundException("File does not exist".NlsNeutral(), fileInfo.FullName);
			}
			this.ContentLocation = fileInfo.FullName;
		}

		/// <summary>
		/// Builds a linked handle without touching the file system, for content whose file cannot
		/// be found, keeping the known size and hash so the content can still be matched later.
		/// </summary>
		public static MediaContentHandle ForMissingLinkedContent(string locationPlaceholder, ContentIdentifier contentIdentifier)
		{
			var handle = new MediaContentHandle(MediaContentLocationType.Linked) {
				ContentLocation = locationPlaceholder
			};
			handle.SetContentIdentifier(contentIdentifier);
			return handle;
		}


		public MediaContentHandle(Content content)
			: this(MediaContentLocationType.Internal)
		{
			this.Content = content;
			ContentLocation = null;
			// With null Data the size stays at -1, so HasValidContentSize reports false.
			if (content.Data != null) {
				ContentsSize = content.Data.Length;
			}
		}

		private void InitializeSizeAndHash(long? size, byte[] hash)
		{
			// A null size is stored as -1 so that a handle built without a known size fails
			// HasValidContentSize instead of claiming a size of zero.
			ContentsSize = size ?? -1;
			ContentHash = hash;
		}

		#endregion

		/// <summary>
		/// True only when both halves of the identifier are usable; a size of 0 with a non-null
		/// hash counts as valid.
		/// </summary>
		public bool HasValidContentIdentifier()
		{
			return HasValidContentSize && ContentHash != null;
		}

		/// <summary>
		/// Returns the stored values as they are, so an invalid handle yields an identifier with
		/// size -1 or a null hash; check HasValidContentIdentifier first if that matters.
		/// </summary>
		public ContentIdentifier GetContentIdentifier()
		{
			return new ContentIdentifier(ContentsSize, ContentHash);
		}

		#region Content Identifier

		/// <summary>
		/// Overwrites both size and hash together, so a negative identifier size makes the handle's
		/// size invalid again.
		/// </summary>
		public void SetContentIdentifier(ContentIdentifier identifier)
		{
			ContentsSize = identifier.Size;
			ContentHash = identifier.Hash;
		}

		public bool DescribesSameContentAs(MediaContentHandle sourceHandle)
		{
			return DescribesSameContentAs(sourceHandle.ContentsSize, sourceHandle.ContentHash);
		}

		/// <summary>
		/// Needs a valid size here, equal sizes and equal non-null hashes. For example, this size
		/// 10 with hash {1,2} against size 10 with {1,2} gives true; two handles with size -1, or
		/// two with null hashes, give false, so unknown content never matches.
		/// </summary>
		public bool DescribesSameContentAs(long size, byte[] hash)
		{
			return HasValidContentSize && ContentsSize == size && HasContentHash(hash);
		}

		public bool DescribesSameContentAs(ContentIdentifier  contentId)
		{
			return DescribesSameContentAs(contentId.Size, contentId.Hash);
		}

		/// <summary>
		/// SequenceEqual compares the bytes element by element, so two distinct arrays holding the
		/// same bytes count as equal.
		/// </summary>
		private bool HasContentHash(byte[] otherHash)
		{
			return ContentHash != null && otherHash != null &&
					ContentHash.SequenceEqual(otherHash);
		}

		#endregion

		internal MediaContentHandle Clone()
		{
			// The clone gets a new Id, and the creating constructor sets the size to -1 before the
			// copies below restore it.
			var newHandle = new MediaContentHandle(System.Guid.NewGuid());
			newHandle.ContentsSize = ContentsSize;
			newHandle.ContentHash = ContentHash;
			newHandle.LocationType = LocationType;
			newHandle.ContentLocation = ContentLocation;
			newHandle.Compressed = Compressed;
			// Only internal handles carry a Content object; a new Content is built around the same
			// Data so the clone does not share the original Content object.
			if (LocationType == MediaContentLocationType.Internal && this.Content != null) {
				newHandle.Content = new Content(this.Content.Data);
			}
			return newHandle;
		}

		#region Functions SerializedByPAO
		internal override void CheckDataIntegrity(IntegrityCheckContext context)
		{
			base.CheckDataIntegrity(context);
			// Checks that ContentId points to a Content item that exists.
			context.CheckItemExists<Content>(this, ContentId, "ContentId");
		}

		internal override void CheckModelIntegrity(IntegrityCheckContext context, bool primaryRelationReachable)
		{
			base.CheckModelIntegrity(context, primaryRelationReachable);
			// Mirrors the constructors: internal handles must own a Content and have a null or
			// empty location, while linked and other types need a location and must not hold a
			// Content.
			if (LocationType == MediaContentLocationType.Internal) {
				context.CheckNotNull(this, Content, "Content");
				context.CheckNullOrEmpty(this, ContentLocation, "ContentLocation");
			} else {
				context.CheckNotEmpty(this, ContentLocation, "ContentLocation");
				context.CheckNull(this, Content, "Content");
			}
		}

		/// <summary>
		/// Override Definition to return a more specific type.
		/// Declared as new to hide original implementation.
		/// </summary>
		public new MediaContentHandleDefinition Definition 
		{ 
			// Casts the value from DefinitionOverride, which always returns the MediaContentHandle
			// class definition of the current model.
			get { return (MediaContentHandleDefinition)DefinitionOverride; }
		}

		private protected override ClassDefinition DefinitionOverride
		{
			get { return AtlasModelDefinition.Current.MediaContentHandle; }
		}

		protected override PropertyObject.Properties CreatePropertyStorage()
		{
			// Supplies the nested Properties storage that the property definitions below read and
			// write.
			return new Properties();
		}

		#region Properties via Properties

		/// <summary>
		/// All properties here go through GetProperty and SetProperty with a definition object,
		/// which reaches the matching private field of the storage.
		/// </summary>
		public bool Compressed
		{
			get { return GetProperty<MediaContentHandle, bool>(Properties.CompressedProperty); }
			set { SetProperty<MediaContentHandle, bool>(Properties.CompressedProperty, value); }
		}

		public byte[] ContentHash
		{
			get { return GetProperty<MediaContentHandle, byte[]>(Properties.ContentHashProperty); }
			// Only code in this assembly may change the hash, so size and hash are set through the
			// constructors, SetContentIdentifier or Clone.
			internal set { SetProperty<MediaContentHandle, byte[]>(Properties.ContentHashProperty, value); }
		}

		public string ContentLocation
		{
			get { return GetProperty<MediaContentHandle, string>(Properties.ContentLocationProperty); }
			set { SetProperty<MediaContentHandle, string>(Properties.ContentLocationProperty, value); }
		}

		public long ContentsSize
		{
			get { return GetProperty<MediaContentHandle, long>(Properties.ContentsSizeProperty); }
			internal set { SetProperty<MediaContentHandle, long>(Properties.ContentsSizeProperty, value); }
		}

		public MediaContentLocationType LocationType
		{
			get { return GetProperty<MediaContentHandle, MediaContentLocationType>(Properties.LocationTypeProperty); }
			set { SetProperty<MediaContentHandle, MediaContentLocationType>(Properties.LocationTypeProperty, value); }
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		public Guid ContentId
		{
			get { return GetProperty<MediaContentHandle, Guid>(Properties.ContentIdProperty); }
			private set { SetProperty<MediaContentHandle, Guid>(Properties.ContentIdProperty, value); }
		}

		/// <summary>
		/// NotMapped keeps the object reference out of the mapped columns; the link is stored
		/// through ContentId instead.
		/// </summary>
		[NotMapped]
		public Content Content
		{
			get { return GetProperty<MediaContentHandle, Content>(Properties.ContentProperty); }
			set { SetProperty<MediaContentHandle, Content>(Properties.ContentProperty, value); }
		}

		/// <summary>
		/// Storage for one handle's values, plus one definition per property; the static
		/// definitions come from the current model definition and are shared by all handles.
		/// </summary>
		public class Properties : ProjectLibraryObject.Properties
		{
			#region Fields

			internal static readonly CompressedPropertyDefinition CompressedProperty = AtlasModelDefinition.Current.MediaContentHandle.CompressedProperty;
			private bool Compressed;
			
			internal static readonly ContentHashPropertyDefinition ContentHashProperty = AtlasModelDefinition.Current.MediaContentHandle.ContentHashProperty;
			private byte[] ContentHash;
			
			internal static readonly ContentLocationPropertyDefinition ContentLocationProperty = AtlasModelDefinition.Current.MediaContentHandle.ContentLocationProperty;
			private string ContentLocation;
			
			internal static readonly ContentsSizePropertyDefinition ContentsSizeProperty = AtlasModelDefinition.Current.MediaContentHandle.ContentsSizeProperty;
			private long ContentsSize;
			
			internal static readonly LocationTypePropertyDefinition LocationTypeProperty = AtlasModelDefinition.Current.MediaContentHandle.LocationTypeProperty;
			private MediaContentLocationType LocationType;
			
			internal static readonly ContentIdPropertyDefinition ContentIdProperty = AtlasModelDefinition.Current.MediaContentHandle.ContentIdProperty;
			private Guid ContentId;
			
			internal static readonly ContentRelationDefinition ContentProperty = AtlasModelDefinition.Current.MediaContentHandle.ContentRelation;
			/// <summary>
			/// Holds a reference object rather than the Content itself, so the related item can be
			/// resolved by its Id through GetRelatedObject.
			/// </summary>
			private ObjectReference<Content> Content;
			

			#endregion
			#region Property Definitions

			public sealed class CompressedPropertyDefinition : PropertyDefinition<MediaContentHandle, Properties, bool>
			{
				public MediaContentHandleDefinition Class { get; }

				internal CompressedPropertyDefinition(MediaContentHandleDefinition @class)
					: base(@class, "Compressed")
				{
					Class = @class;
				}

				protected override bool GetPropertyValue(MediaContentHandle propertyObject, Properties propertyStorage, RENVETIX.ElsaTia.CoreFramework.Transactions.Transaction transaction)
				{
					return propertyStorage.Compressed;
				}

				protected override void SetPropertyValue(MediaContentHandle propertyObject, Properties propertyStorage, RENVETIX.ElsaTia.CoreFramework.Transactions.Transaction transaction, bool value)
				{
					propertyStorage.Compressed = value;
				}
			}

			public sealed class ContentHashPropertyDefinition : PropertyDefinition<MediaContentHandle, Properties, byte[]>
			{
				public MediaContentHandleDefinition Class { get; }

				internal ContentHashPropertyDefinition(MediaContentHandleDefinition @class)
					: base(@class, "ContentHash")
				{
					Class = @class;
				}

				protected override byte[] GetPropertyValue(MediaContentHandle propertyObject, Properties propertyStorage, RENVETIX.ElsaTia.CoreFramework.Transactions.Transaction transaction)
				{
					return propertyStorage.ContentHash;
				}

				protected override void SetPropertyValue(MediaContentHandle propertyObject, Properties propertyStorage, RENVETIX.ElsaTia.CoreFramework.Transactions.Transaction transaction, byte[] value)
				{
					propertyStorage.ContentHash = value;
				}
			}

			public sealed class ContentIdPropertyDefinition : ManyToOneIdPropertyDefinition<MediaContentHandle, Properties>
			{
				public MediaContentHandleDefinition Class { get; }

				internal ContentIdPropertyDefinition(MediaContentHandleDefinition @class)
					: base(@class, "ContentId")
				{
					Class = @class;
				}

				protected override Guid GetPropertyValue(MediaContentHandle propertyObject, Properties propertyStorage, RENVETIX.ElsaTia.CoreFramework.Transactions.Transaction transaction)
				{
					return propertyStorage.ContentId;
				}

				protected override void SetPropertyValue(MediaContentHandle propertyObject, Properties propertyStorage, RENVETIX.ElsaTia.CoreFramework.Transactions.Transaction transaction, Guid value)
				{
					propertyStorage.ContentId = value;
				}
			}

			public sealed class ContentLocationPropertyDefinition : PropertyDefinition<MediaContentHandle, Properties, string>
			{
				public MediaContentHandleDefinition Class { get; }

				internal ContentLocationPropertyDefinition(MediaContentHandleDefinition @class)
					: base(@class, "ContentLocation")
				{
					Class = @class;
				}

				protected override string GetPropertyValue(MediaContentHandle propertyObject, Properties propertyStorage, RENVETIX.ElsaTia.CoreFramework.Transactions.Transaction transaction)
				{
					return propertyStorage.ContentLocation;
				}

				protected override void SetPropertyValue(MediaContentHandle propertyObject, Properties propertyStorage, RENVETIX.ElsaTia.CoreFramework.Transactions.Transaction transaction, string value)
				{
					propertyStorage.ContentLocation = value;
				}
			}

			public sealed class ContentsSizePropertyDefinition : PropertyDefinition<MediaContentHandle, Properties, long>
			{
				public MediaContentHandleDefinition Class { get; }

				internal ContentsSizePropertyDefinition(MediaContentHandleDefinition @class)
					: base(@class, "ContentsSize")
				{
					Class = @class;
				}

				protected override long GetPropertyValue(MediaContentHandle propertyObject, Properties propertyStorage, RENVETIX.ElsaTia.CoreFramework.Transactions.Transaction transaction)
				{
					return propertyStorage.ContentsSize;
				}

				protected override void SetPropertyValue(MediaContentHandle propertyObject, Properties propertyStorage, RENVETIX.ElsaTia.CoreFramework.Transactions.Transaction transaction, long value)
				{
					propertyStorage.ContentsSize = value;
				}
			}

			public sealed class LocationTypePropertyDefinition : PropertyDefinition<MediaContentHandle, Properties, MediaContentLocationType>
			{
				public MediaContentHandleDefinition Class { get; }

				internal LocationTypePropertyDefinition(MediaContentHandleDefinition @class)
					: base(@class, "LocationType")
				{
					Class = @class;
				}

				protected override MediaContentLocationType GetPropertyValue(MediaContentHandle propertyObject, Properties propertyStorage, RENVETIX.ElsaTia.CoreFramework.Transactions.Transaction transaction)
				{
					return propertyStorage.LocationType;
				}

				protected override void SetPropertyValue(MediaContentHandle propertyObject, Properties propertyStorage, RENVETIX.ElsaTia.CoreFramework.Transactions.Transaction transaction, MediaContentLocationType value)
				{
					propertyStorage.LocationType = value;
				}
			}

			public sealed class ContentRelationDefinition : ManyToOneRelationDefinition<MediaContentHandle, Properties, Content>
			{
				public MediaContentHandleDefinition Class { get; }

				public ContentDefinition RelatedClass { get; }

				/// <summary>
				/// No inverse relation is declared, so a Content has no collection of the handles
				/// that point to it.
				/// </summary>
				public override IOneToManyRelationDefinition<Content, MediaContentHandle> RelatedRelation => null;

				/// <summary>
				/// Ties the relation to ContentId, so the reference and the stored Id describe the
				/// same related item.
				/// </summary>
				public override ManyToOneIdPropertyDefinition<MediaContentHandle, Properties> RelatedObjectIdProperty => Class.ContentIdProperty;

				internal ContentRelationDefinition(MediaContentHandleDefinition @class)
					: base(@class, "Content", @class.Model.Content)
				{
					Class = @class;
					RelatedClass = @class.Model.Content;
				}

				protected override ObjectReference<Content> GetObjectReference(MediaContentHandle propertyObject, Properties propertyStorage, RENVETIX.ElsaTia.CoreFramework.Transactions.Transaction transaction)
				{
					return propertyStorage.Content;
				}

				protected override ObjectReference<Content> SetObjectReference(MediaContentHandle propertyObject, Properties propertyStorage, RENVETIX.ElsaTia.CoreFramework.Transactions.Transaction transaction, ObjectReference<Content> objectReference)
				{
					// Replaces the stored reference atomically, so a concurrent reader sees either
					// the old reference or the new one; the new reference is then returned to the
					// caller.
					System.Threading.Interlocked.Exchange(ref propertyStorage.Content, objectReference);
					return objectReference;
				}

				protected override Content GetRelatedObject(MediaContentHandle propertyObject, Guid id)
				{
					// Resolves the related Content by Id from the library repository's Content
					// cache.
					var cache = propertyObject.Library.Repository.GetCache<Content>();
					var relObject = cache.GetItem(id);
					return relObject;
				}
			}

			#endregion
		}

		#endregion

		#endregion


		#region AcceptPrimary

		internal override void AcceptPrimary(ProjectVisitorHelper visitor)
		{
			base.AcceptPrimary(visitor);
			// Visits the owned Content as a primary child of this handle after the base visit; for
			// non-internal handles Content is expected to be null.
			visitor.VisitPrimary(this.Content, this);
		}

		#endregion
	}
}
