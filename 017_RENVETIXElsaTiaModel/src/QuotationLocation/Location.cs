/*
 * Abstract base for a location in primary data, stored as a project library object that records
 * the application version that created it. The comparison methods are written once in terms of
 * abstract members. Within, OverlappedBy and Precedes turn the call around onto the other
 * location's Encloses, Overlaps and Follows. Equality and hashing go through EqualsOverride and
 * GetHashCodeOverride, which subclasses supply. Copies come from the abstract Clone, which either
 * keeps the same id or takes a new one.
 */
using System;
using RENVETIX.ElsaTia.CoreFramework.Definitions;
using RENVETIX.ElsaTia.CoreFramework.Transactions;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.Core;
using static RENVETIX.ElsaTia.CoreFramework.PropertyObject;
using RENVETIX.ElsaTia.CoreFramework;
using RENVETIX.ElsaTia.Model.Definitions;
using RENVETIX.ElsaTia.Model.IntegrityCheck;
using RENVETIX.ElsaTia.Model.Internals;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.Query;
using RENVETIX.ElsaTia.Core.Common;

namespace RENVETIX.ElsaTia.Model.QuotationLocation
{
	/// <summary>
	/// Definition of a <i>Location</i> in a text or other <i>primary data</i>.<br/>
	/// 
	/// <b>Basic location classes:</b>
	/// 
	/// There are <see cref="TextLocationBase"/>. More specialized location classes
	/// are derived from these location classes.
	/// 
	/// </summary>
	[InternalDoNotObfuscate]
	public abstract class Location : ProjectLibraryObject, ILocation, IProximity<Location>, ILocationDescription
	{
		#region AppVersion
		/// <summary>
		/// The version number of the applications that wrote this location
		/// </summary>
		public static readonly int CurrentAppVersion = ApplicationInformation.Version.ToInteger();

		/// <summary>
		/// Read and written through AppVersionProperty, which keeps the value in the Properties
		/// storage object rather than in a field of Location.
		/// </summary>
		public int AppVersion
		{
			get => GetProperty(Properties.AppVersionProperty);
			set => SetProperty(Properties.AppVersionProperty, value);
		}
		#endregion

		#region Construction and inizialization

		public new class Properties : ProjectLibraryObject.Properties
		{
			/// <summary>
			/// Backing storage for AppVersion. In the shown code, only AppVersionPropertyDefinition
			/// reads or writes it.
			/// </summary>
			private int AppVersion;

			#region AppVersion
			/// <summary>
			/// A static field taken from the current model definition, so every location shares
			/// this one definition instance.
			/// </summary>
			internal static readonly AppVersionPropertyDefinition AppVersionProperty = AtlasModelDefinition.Current.Location.AppVersionProperty;

			public sealed class AppVersionPropertyDefinition
				: PropertyDefinition<Location, Properties, int>
			{
				public LocationDefinition Class { get; }

				/// <summary>
				/// The property name handed to the base is the storage field's name, AppVersion.
				/// </summary>
				internal AppVersionPropertyDefinition(LocationDefinition @class)
					: base(@class, nameof(AppVersion))
				{
					Class = @class;
				}
				protected override int GetPropertyValue(Location propertyObject, Properties propertyStorage, Transaction transaction)
				{
					return propertyStorage.AppVersion;
				}
				protected override void SetPropertyValue(Location propertyObject, Properties propertyStorage, Transaction transaction, int value)
				{
					propertyStorage.AppVersion = value;
				}

			}
			#endregion
		}
		/// <summary>
		/// Supplies the Properties subclass so that each location's storage carries the AppVersion
		/// field.
		/// </summary>
		protected override RENVETIX.ElsaTia.CoreFramework.PropertyObject.Properties CreatePropertyStorage() => new Properties();

		/// <summary>
		/// Constructor
		/// </summary>
		public Location(InstantiationReason reason, Guid id)
			: base(reason, id)
		{
			// Only objects not created by materialization are stamped with the current version.
			// Loaded locations are not overwritten here, so the value they were stored with can be
			// kept.
			if (reason != InstantiationReason.Materialization)
				AppVersion = CurrentAppVersion;
		}
		#endregion

		#region Methods for comparing Locations
		public virtual bool Within(Location other)
		{
			other.RequiresNotNull(nameof(other));
			// Turned around onto the other location: this is within other exactly when other
			// encloses this.
			return other.Encloses(this);
		}

		public virtual bool OverlappedBy(Location other)
		{
			other.RequiresNotNull(nameof(other));
			return other.Overlaps(this);
		}

		public virtual bool Precedes(Location other, int maxDistance)
		{
			other.RequiresNotNull(nameof(other));
			// For example, a.Precedes(b, 5) is answered by b.Follows(a, 5).
			return other.Follows(this, maxDistance);	
		}

		public abstract bool Encloses(Location other);
		public abstract bool Overlaps(Location other);
		public abstract bool Follows(Location other, int distance);
		#endregion

		#region Equality

		/// <summary>
		/// Does no runtime type check, so locations of different classes compare through
		/// EqualsOverride alone. Equals(object) routes to this overload.
		/// </summary>
		public bool Equals(ILocation other)
		{
			if (other == null)
			{
				return false;
			}
			if (ReferenceEquals(other, this))
			{
				return true;
			}
			return EqualsOverride(other);
		}

		public bool Equals(Location other)
		{
			if (other is null)
			{
				return false;
			}
			if (ReferenceEquals(other, this))
			{
				return true;
			}
			// Unlike the ILocation overload, locations of differing runtime types are unequal
			// before EqualsOverride runs.
			if (other.GetType() != GetType())
			{
				return false;
			}
			return EqualsOverride(other);
		}

		protected abstract bool EqualsOverride(ILocation other);

		/// <summary>
		/// Sealed so that every subclass hashes through GetHashCodeOverride, which has to agree
		/// with EqualsOverride for hash sets and dictionaries.
		/// </summary>
		public sealed override int GetHashCode()
		{
			return GetHashCodeOverride();
		}

		protected abstract int GetHashCodeOverride();

		/// <summary>
		/// Any object that is not an ILocation, null included, is unequal.
		/// </summary>
		public sealed override bool Equals(object obj)
		{
			if (!(obj is ILocation))
			{
				return false;
			}
			return Equals((ILocation)obj);
		}

		public static bool operator ==(Location left, Location right)
		{
			// ReferenceEquals comes first and covers two nulls and the same instance, so the
			// checks below see at most one null side.
			if (ReferenceEquals(left, right))
			{
				return true;
			}
			if (left is null)
			{
				return false;
			}
			if (right is null)
			{
				return false;
			}
			return left.Equals(right);
		}

		public static bool operator !=(Location left, Location right)
		{
			return !(left == right);
		}
		#endregion

		#region IResolveLocation implementation
		Location ILocation.ToLibraryLocation()
		{
			return this;
		}
		#endregion

		#region Location and Concatenated Location methods

		/// <summary>
		/// Set all location properties except the parent quotation.
		/// </summary>
		internal abstract Location Update(Location location);

		public bool LocationEquals(ILocation other)
		{
			return Equals(other);
		}

		/// <summary>
		/// Compares this location to another one and returns 0 if they are equal, -1 when this location starts before the other or 1 otherwise.
		/// </summary>
		/// <param name="other">a <see cref="Location"/></param>
		public int CompareTo(Location other)
		{
			// Equal locations give 0. Otherwise only StartsBefore decides, so a location that is
			// not equal and does not start before the other gives 1.
			if (LocationEquals(other))
				return 0;
			if (StartsBefore(other))
				return -1;
			return 1;
		}

		public abstract bool IntersectsWith(Location location);
		public abstract bool StartsBefore(ILocation location);
		public abstract bool EndsAfter(ILocation location);
		public abstract bool LocationContentBiggerAs(Location location);
		public abstract bool IsEmpty { get; }
		#endregion
		#region Custom Clone() implementations for each Location type
		/// <summary>
		/// Abstract method for Location types that can implement a more efficient <see cref="Clone"/>
		/// </summary>
		/// <returns></returns>
		protected abstract Location Clone(Guid id);
		#endregion
		#region Methods that can be used from outside to create copies. Use with caution, because references are not copied
		/// <summary>
		/// The clone keeps this location's Id, while CopyLocation below uses a new Guid.
		/// </summary>
		internal Location CloneLocation()
		{
			return Clone(Id);
		}
		internal Location CloneLocation(Guid id)
		{
			return Clone(id);
		}
		/// <summary>
		/// The clone methods don't copy references at the moment, so these methods should be used carefully when working on new locations that need to refer to old ones
		/// </summary>
		/// <returns></returns>
		public Location CopyLocation()
		{
			return Clone(Guid.NewGuid());
		}

		public abstract Location Merge(Location otherLocation);

		#endregion

		#region Location description methods
		/// <summary>
		/// By default there is no description, and start, end and extent show a shared UiStrings
		/// placeholder. Subclasses override these members.
		/// </summary>
		public virtual string LocationDescription => string.Empty;

        public virtual string StartDescription => UiStrings.Global__n_a.UiString();

        public virtual string EndDescription => UiStrings.Global__n_a.UiString();

        public virtual string ExtentDescription => UiStrings.Global__n_a.UiString();

		public virtual bool CanProvideTextualRepresentation => false;
        #endregion

        #region Integrity check stuff
        internal override void CheckDataIntegrity(IntegrityCheckContext context)
		{
			base.CheckDataIntegrity(context);
		}

		internal override void CheckModelDeletedIntegrity(IntegrityCheckContext context, bool primaryRelationReachable)
		{
			base.CheckModelDeletedIntegrity(context, primaryRelationReachable);
		}

		internal override void CheckModelIntegrity(IntegrityCheckContext context, bool primaryRelationReachable)
		{
			base.CheckModelIntegrity(context, primaryRelationReachable);
		}
		#endregion

		/// <summary>
		/// Casts DefinitionOverride, which is the model's Location entry, to LocationDefinition.
		/// </summary>
		public RENVETIX.ElsaTia.Model.Definitions.LocationDefinition Definition => (RENVETIX.ElsaTia.Model.Definitions.LocationDefinition)DefinitionOverride;

		/// <summary>
		/// The Definition object for this class.
		/// </summary>
		private protected override ClassDefinition DefinitionOverride => AtlasModelDefinition.Current.Location;
	}
}
