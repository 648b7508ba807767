/*
 * Models the ways an imported legacy document can refer to its data: embedded by UUID or locator,
 * managed by a library locator, memo by reference id, linked by file path, or geo. For builds the
 * right subtype from a sync mapping element. Each subtype passes itself to the document mapper in
 * GetExistingDocumentFrom, so the mapper picks the overload for that kind. Linked and managed
 * references also report which special path or library resource the import must resolve before the
 * document can be found.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Content;
using RENVETIX.ElsaTia.ProjectTransfer.Legacy.Common;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.MediaModel;
using System;
using System.Collections.Generic;

namespace RENVETIX.ElsaTia.ProjectTransfer.Legacy.Import
{
	public abstract class DataSourceReference
	{
		public LegacyProjectSpecialPathResource SpecialPathResource;
		internal abstract Document GetExistingDocumentFrom(IDataSourceDocumentMapper documentMapper);

		/// <summary>
		/// Picks the subtype from the mapping type and passes on only the fields that kind needs;
		/// any other mapping type yields null, so callers must expect it.
		/// </summary>
		public static DataSourceReference For(SynchroDocMappingElement mappingElement)
		{
			switch (mappingElement.DocumentMappingType)
			{
				case DocumentMappingType.Embedded:
					return new EmbeddedDataSourceReference(mappingElement.Uuid);
				case DocumentMappingType.Managed:
					return new ManagedDataSourceReference(mappingElement.Locator);
				case DocumentMappingType.Memo:
					return new MemoDataSourceReference(mappingElement.RefId);
				case DocumentMappingType.Linked:
					return new LinkedDataSourceReference(mappingElement.Name, mappingElement.Mime, mappingElement.RevisionId, mappingElement.Renderer);
				default:
					return null;
			}
		}

		/// <summary>
		/// Default for kinds that need no path resource; linked and managed references override it.
		/// </summary>
		public virtual LegacyProjectSpecialPathResource GetRequiredSpecialPathResource()
		{
			return null;
		}
	}


	public class EmbeddedDataSourceReference : DataSourceReference
	{
		public EmbeddedDataSourceLocator Locator { get; }

		private Guid? _Uuid;
		/// <summary>
		/// An explicitly set UUID wins; otherwise the UUID comes from the locator, and it is null
		/// when neither is present.
		/// </summary>
		public Guid? Uuid
		{
			get
			{
				Guid? ret = null;
				ret = _Uuid;
				if (ret == null && Locator != null)
					ret = Locator.Uuid;
				return ret;
			}
			private set
			{
				_Uuid = value;
			}
		}

		public EmbeddedDataSourceReference(Guid uuid)
		{
			Uuid = uuid;
		}

		public EmbeddedDataSourceReference(EmbeddedDataSourceLocator locator)
		{
			Locator = locator;
		}

		internal override Document GetExistingDocumentFrom(IDataSourceDocumentMapper documentMapper)
		{
			// Passing this as the concrete type makes the mapper resolve its overload for embedded
			// references.
			return documentMapper.GetExistingDocumentFor(this);
		}
	}


	public class MemoDataSourceReference : DataSourceReference
	{
		public string RefId { get; }

		public MemoDataSourceReference(string refId)
		{
			RefId = refId;
		}

		internal override Document GetExistingDocumentFrom(IDataSourceDocumentMapper documentMapper)
		{
			return documentMapper.GetExistingDocumentFor(this);
		}
	}

	public class LinkedDataSourceReference : DataSourceReference
	{
		public string FilePath { get; }
		public ContentTypeHandler TypeHandler { get; }
		public long RevisionNr { get; }
		public string RendererId { get; }


		/// <summary>
		/// The revision string is parsed by DataSourceRevisionId and only its number is kept, so an
		/// empty or unparsable revision gives 0.
		/// </summary>
		public LinkedDataSourceReference(string filePath, string mime, string revisionId, string rendererId)
		{
			FilePath = filePath;
			TypeHandler = ContentTypeHandler.FromMime(mime);
			var revision = new DataSourceRevisionId(revisionId);
			RevisionNr = revision.RevisionNr;
			RendererId = rendererId;
		}

		internal LinkedDataSourceReference(string filePath, ContentTypeHandler typeHandler, long revisionNr, string rendererId)
		{
			FilePath = filePath;
			TypeHandler = typeHandler;
			RevisionNr = revisionNr;
			RendererId = rendererId;
		}

		internal override Document GetExistingDocumentFrom(IDataSourceDocumentMapper documentMapper)
		{
			return documentMapper.GetExistingDocumentFor(this);
		}

		/// <summary>
		/// Only file paths starting in a Textbank or Project special path need a resource; every
		/// other path falls back to null.
		/// </summary>
		public override LegacyProjectSpecialPathResource GetRequiredSpecialPathResource()
		{
			if (!string.IsNullOrEmpty(FilePath))
			{
				string specialPath =
					FolderManager.ExtractSpecialPath(FilePath, out IEnumerable<string> pathParts);
				if (specialPath != null)
				{
					// Drops the first and last character of the extracted token, so an
					// eight-character token leaves its six inner characters for GetId to match.
					specialPath = specialPath.Substring(1, specialPath.Length - 2);

					var resource = new LegacyProjectSpecialPathResource(specialPath);
					// Exact comparison: the synthetic managed ids share bits with Textbank and
					// Project but never equal them.
					if (resource.SpecialPathId == LegacyProjectSpecialPathResource.Id.Textbank || resource.SpecialPathId == LegacyProjectSpecialPathResource.Id.Project)
					{
						return resource;
					}

				}

			}
			return base.GetRequiredSpecialPathResource();
		}
	}

	public class ManagedDataSourceReference : DataSourceReference
	{
		public ManagedLocator Locator { get; }
		public ManagedDataSourceReference(ManagedLocator locator)
		{
			Locator = locator;
		}

		internal override Document GetExistingDocumentFrom(IDataSourceDocumentMapper documentMapper)
		{
			return documentMapper.GetExistingDocumentFor(this);
		}

		/// <summary>
		/// The private library maps to LocalManaged and the team library to SharedManaged. Any
		/// other locator is treated as a project library whose LibraryLocation must parse as a
		/// GUID, or Guid.Parse throws.
		/// </summary>
		public override LegacyProjectSpecialPathResource GetRequiredSpecialPathResource()
		{
			if (Locator != null)
			{
				if (Locator.IsMyLibrary())
				{
					return new LegacyProjectSpecialPathManagedResource(LegacyProjectSpecialPathResource.Id.LocalManaged);
				}
				else if (Locator.IsTeamLibrary())
				{
					return new LegacyProjectSpecialPathManagedResource(LegacyProjectSpecialPathResource.Id.SharedManaged);
				}
				else
				{
					return new LegacyProjectSpecialPathProjectManagedResource(Guid.Parse(Locator.LibraryLocation));
				}
			}
			return base.GetRequiredSpecialPathResource();
		}
	}
	public class GeoDataSourceReference : DataSourceReference
	{
		public GeoDataSourceReference()
		{

		}

		internal override Document GetExistingDocumentFrom(IDataSourceDocumentMapper documentMapper)
		{
			// Geo references never map to an existing document.
			return null;
		}
	}
}
