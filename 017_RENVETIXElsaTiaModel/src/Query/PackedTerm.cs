using System;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.CoreFramework.Definitions;
using RENVETIX.ElsaTia.CoreFramework.Transactions;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.Data;
using RENVETIX.ElsaTia.Model.Definitions;
using RENVETIX.ElsaTia.Model.IntegrityCheck;
using RENVETIX.ElsaTia.Core.Common;

namespace RENVETIX.ElsaTia.Model.Query
{
	/// <summary>
	/// The stored form of a query (of a smart code or smart group): the term serialized with
	/// <see cref="QueryTermSerializer"/>. The term is rebuilt from <see cref="Storage"/> on demand.
	/// </summary>
	[InternalDoNotObfuscate]
	public class PackedTerm : ProjectLibraryObject
	{
		/// <summary>
		/// The constructor for materialization.
		/// </summary>
		private PackedTerm() : base(InstantiationReason.Materialization, Guid.Empty)
		{
		}

		private PackedTerm(Guid id, byte[] storage) : base(InstantiationReason.Creation, id)
		{
			Storage = storage;
		}

		/// <summary>
		/// Packs the term under a fresh id.
		/// </summary>
		public PackedTerm(QueryTermBase term) : this(Guid.NewGuid(), Pack(term))
		{
		}

		/// <summary>
		/// Rebuilds a packed term with a known id from its stored bytes.
		/// </summary>
		public static PackedTerm Recreate(Guid id, byte[] storage) => new PackedTerm(id, storage);

		public PackedTermDefinition Definition => (PackedTermDefinition)DefinitionOverride;

		private protected override ClassDefinition DefinitionOverride => AtlasModelDefinition.Current.PackedTerm;

		protected override RENVETIX.ElsaTia.CoreFramework.PropertyObject.Properties CreatePropertyStorage()
		{
			return new Properties();
		}

		/// <summary>
		/// The serialized term.
		/// </summary>
		public byte[] Storage
		{
			get { return GetProperty(Properties.StorageProperty); }
			set { SetProperty(Properties.StorageProperty, value); }
		}

		/// <summary>
		/// The term with its references resolved against this object's library (or, for a packed
		/// term in no library, against <paramref name="library"/>), or null when nothing is stored.
		/// </summary>
		public TermComponent<T> GetTerm<T>(ProjectLibrary library = null) where T : ProjectLibraryObject
		{
			var term = GetUnresolvedTerm() as TermComponent<T>;
			library = Library ?? library;
			if (term != null && library != null)
				term.ResolveReferences(library);
			return term;
		}

		/// <summary>
		/// The term as stored, its references not resolved (for examining and repairing them); null
		/// when nothing is stored.
		/// </summary>
		public QueryTermBase GetUnresolvedTerm()
		{
			var storage = Storage;
			return storage == null ? null : QueryTermMaterializer.Materialize(storage);
		}

		/// <summary>
		/// Replaces the stored term.
		/// </summary>
		public void SetTerm<T>(TermComponent<T> term) where T : ProjectLibraryObject
		{
			Storage = Pack(term);
		}

		private static byte[] Pack(QueryTermBase term)
		{
			Contract.RequiresNotNull(term, nameof(term));
			return QueryTermSerializer.SerializeToBytes(term);
		}

		internal override void CheckDataIntegrity(IntegrityCheckContext context)
		{
			base.CheckDataIntegrity(context);
			context.CheckNotNull(this, Storage, nameof(Storage));
		}

		/// <summary>
		/// Per-instance field storage; only the nested definition reads or writes it.
		/// </summary>
		public new class Properties : ProjectLibraryObject.Properties
		{
			private byte[] Storage;

			/// <summary>
			/// Read from AtlasModelDefinition.Current when the type initialises.
			/// </summary>
			internal static readonly StoragePropertyDefinition StorageProperty = AtlasModelDefinition.Current.PackedTerm.StorageProperty;

			public sealed class StoragePropertyDefinition : PropertyDefinition<PackedTerm, Properties, byte[]>
			{
				public PackedTermDefinition Class { get; }

				internal StoragePropertyDefinition(PackedTermDefinition @class) : base(@class, nameof(Storage))
				{
					Class = @class;
				}

				protected override byte[] GetPropertyValue(PackedTerm propertyObject, Properties propertyStorage, Transaction transaction) => propertyStorage.Storage;

				protected override void SetPropertyValue(PackedTerm propertyObject, Properties propertyStorage, Transaction transaction, byte[] value) => propertyStorage.Storage = value;
			}
		}
	}
}
