/*
 * Watches the codings and quotations that take part in redundant coding pairs and turns their
 * change notifications into four events. RegisterNewRedundantCodings subscribes to PropertyChanged
 * on each link in a pair, on each quotation and on each quotation's location. A change to a link's
 * Source or Target raises CodingRemoved with the partners captured at registration. A Density
 * change raises QuotationConnectivityChanged, and any property change on a registered location
 * raises QuotationLocationChanged. RegisterProjectEvents and DeRegisterProjectEvents attach and
 * detach the forwarding of the project's link collection changes to LinksCollectionChanged.
 * UnregisterAllRedundantCodings detaches every handler that registration attached and resets the
 * registries.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows; 
using RENVETIX.ElsaTia.Common.Async;
using RENVETIX.ElsaTia.Common.Collections;
using RENVETIX.ElsaTia.CoreFramework;
using RENVETIX.ElsaTia.Model.BusinessModel.Coding;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.QuotationLocation;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.RedundantCodings
{
	/// <summary>
	/// Deriving from DependencyObject lets the override below forward dependency property changes
	/// through INotifyPropertyChanged.
	/// </summary>
	public class RefreshManager : DependencyObject, INotifyPropertyChanged
	{
		private Project Project;

		public event EventHandler LinksCollectionChanged;
		public event EventHandler<CodingRemovedEventArgs> CodingRemoved;
		public event EventHandler<QuotationLocationChangedEventArgs> QuotationLocationChanged;
		public event EventHandler<QuotationConnectivityChangedEventArgs> QuotationConnectivityChanged;

		/// <summary>
		/// These registries are public fields, and UnregisterAllRedundantCodings replaces them with
		/// new instances, so a caller that keeps a reference to an old collection will not see
		/// later registrations.
		/// </summary>
		public HashSet<Quotation> RegisteredQuotations = new HashSet<Quotation>();
		public Dictionary<Quotation, Location> RegisteredQuotationLocations = new Dictionary<Quotation, Location>();
		/// <summary>
		/// Keys use reference identity, so the Location object that raises an event maps back to
		/// its quotation even if Location overrides Equals or GetHashCode.
		/// </summary>
		public Dictionary<Location, Quotation> RegisteredQuotationLocationsByLocation =
			new Dictionary<Location, Quotation>(ReferenceEqualityComparer<Location>.Instance);

		/// <summary>
		/// Each value is a snapshot of the coding's tag, quotation and document at registration, so
		/// the original partners are still known after Source or Target changes.
		/// </summary>
		public Dictionary<Link, OriginalCodingPartners> RegisteredCodings = new Dictionary<Link, OriginalCodingPartners>();

		public RefreshManager(Project project)
		{
			Project = project;
		}

		public void RegisterNewRedundantCodings(IRedundantCodingsContainer redundantCodingsContainer)
		{
			// The HashSet keeps a quotation only once when it occurs in several pairs.
			HashSet<Quotation> quotations = new HashSet<Quotation>();
			redundantCodingsContainer.WithAllRedundantCodingPairsDo(rcp =>
			{
				RegisterNewCoding(rcp.CodingOne);
				RegisterNewCoding(rcp.CodingTwo);
				quotations.Add(rcp.QuotationOne);
				quotations.Add(rcp.QuotationTwo);
			});
			// Dropping quotations that are already registered matters because RegisterNewQuotation
			// attaches its handler with += and no prior -=. A quotation passed in a second call
			// therefore does not get a second subscription.
			quotations = new HashSet<Quotation>(quotations.Except(RegisteredQuotations));
			RegisterNewQuotations(quotations);
		}

		private void RegisterNewCoding(Link coding)
		{
			// Removing the handler before adding it keeps exactly one subscription when the same
			// coding is registered again. The dictionary entry is then overwritten with a fresh
			// snapshot of the coding's current partners.
			coding.PropertyChanged -= Link_PropertyChanged;
			coding.PropertyChanged += Link_PropertyChanged;
			RegisteredCodings[coding] = new OriginalCodingPartners(coding);
		}

		private void Link_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			var link = sender as Link;
			if (link == null) { 
				return; 
			}
			// A change to either endpoint is reported as the removal of the original coding;
			// changes to any other property are ignored.
			if (e.PropertyName == nameof(Link.Source) || e.PropertyName == nameof(Link.Target))
				OnCodingRemoved(link);
		}

		private void RegisterNewQuotations(HashSet<Quotation> quotations)
		{
			foreach (var quotation in quotations)
				RegisterNewQuotation(quotation);
		}

		private void RegisterNewQuotation(Quotation quotation)
		{
			quotation.PropertyChanged += Quotation_PropertyChanged;
			RegisteredQuotations.Add(quotation);
			// A quotation without a location is still watched for Density changes but gets no
			// location entries.
			if (quotation.Location == null)
				return;
			RegisteredQuotationLocations[quotation] = quotation.Location;
			RegisteredQuotationLocationsByLocation[quotation.Location] = quotation;
			quotation.Location.PropertyChanged += QuotationLocation_PropertyChanged;
		}

		private void Quotation_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			var quotation = sender as Quotation;
			if (quotation == null)
				return;
			if (e.PropertyName == nameof(Quotation.Density))
				OnQuotationConnectivityChanged(quotation);
		}

		private void QuotationLocation_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			var quotationLocation = sender as Location;
			if (quotationLocation == null)
				return;
			// The reverse lookup maps the sender back to its quotation; locations that were never
			// registered are ignored.
			if (!RegisteredQuotationLocationsByLocation.TryGetValue(quotationLocation, out var quotation))
				return;
			OnQuotationLocationChanged(quotation);
		}

		public void UnregisterAllRedundantCodings()
		{
			foreach (var coding in RegisteredCodings.Keys)
				coding.PropertyChanged -= Link_PropertyChanged;
			RegisteredCodings = new Dictionary<Link, OriginalCodingPartners>();

			foreach (var quotation in RegisteredQuotations)
			{
				quotation.PropertyChanged -= Quotation_PropertyChanged;
				// The location comes from the registry rather than from quotation.Location, so the
				// handler is detached from the same object it was attached to.
				if (RegisteredQuotationLocations.TryGetValue(quotation, out var quotationLocation))
					quotationLocation.PropertyChanged -= QuotationLocation_PropertyChanged;
			}
			RegisteredQuotations = new HashSet<Quotation>();
			RegisteredQuotationLocations = new Dictionary<Quotation, Location>();
			RegisteredQuotationLocationsByLocation = new Dictionary<Location, Quotation>(ReferenceEqualityComparer<Location>.Instance);
		}

		internal void RegisterProjectEvents()
		{
			// Nothing is attached when Project or its Links is null. Each call adds another
			// handler, so each call must be matched by a DeRegisterProjectEvents call.
			if(Project?.Links != null)
				Project.Links.CollectionChanged += ProjectLinks_CollectionChanged;
		}

		internal void DeRegisterProjectEvents()
		{
			if (Project?.Links != null)
				Project.Links.CollectionChanged -= ProjectLinks_CollectionChanged;
		}

		private void ProjectLinks_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
		{
			OnLinksCollectionChanged();
		}

		#region PropertyChanged pattern
		public event PropertyChangedEventHandler PropertyChanged;

		protected void OnPropertyChanged(string propertyName)
		{
			PropertyChangedEventHandler handler = PropertyChanged;
			if (handler != null)
				handler(this, new PropertyChangedEventArgs(propertyName));
		}

		/// <summary>
		/// Base handling runs first, then every dependency property change is reported through
		/// PropertyChanged under the property's name.
		/// </summary>
		protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e)
		{
			base.OnPropertyChanged(e);
			OnPropertyChanged(e.Property.Name);
		}
		#endregion PropertyChanged pattern-end

		public void OnLinksCollectionChanged()
		{
			LinksCollectionChanged?.Invoke(this, EventArgs.Empty);
		}

		public void OnCodingRemoved(Link coding)
		{
			// Only registered codings raise the event. Its arguments carry the partners from
			// registration, not the link's current Source and Target.
			if (!RegisteredCodings.TryGetValue(coding, out var originalCoding))
				return;
			CodingRemoved?.Invoke(this, new CodingRemovedEventArgs(originalCoding));
		}
		
		public void OnQuotationConnectivityChanged(Quotation quotation)
		{
			QuotationConnectivityChanged?.Invoke(this, new QuotationConnectivityChangedEventArgs(quotation));
		}

		public void OnQuotationLocationChanged(Quotation quotation)
		{
			QuotationLocationChanged?.Invoke(this, new QuotationLocationChangedEventArgs(quotation));
		}
	}

	#region others

	/// <summary>
	/// Null-tolerant snapshot: a null coding, a Source that is not a Tag or a Target that is not a
	/// Quotation leaves the matching property null, and Document is null whenever Quotation is
	/// null.
	/// </summary>
	public class OriginalCodingPartners
	{
		public Link Coding { get; }
		public Tag Code { get; }
		public Quotation Quotation { get; }
		public Document Document { get; }

		public OriginalCodingPartners(Link coding)
		{
			Coding = coding;
			Code = coding?.Source as Tag;
			Quotation = coding?.Target as Quotation;
			Document = Quotation?.Document;
		}
	}

	public class CodingRemovedEventArgs
	{
		public OriginalCodingPartners Coding { get; }
		public CodingRemovedEventArgs(OriginalCodingPartners coding)
		{
			Coding = coding;
		}
	}

	public abstract class QuotationChangedEventArgs
	{
		public Quotation Quotation { get; }

		protected QuotationChangedEventArgs(Quotation quotation)
		{
			Quotation = quotation;
		}
	}

	public class QuotationLocationChangedEventArgs : QuotationChangedEventArgs
	{
		public QuotationLocationChangedEventArgs(Quotation quotation)
			: base(quotation) { }
	}

	public class QuotationConnectivityChangedEventArgs : QuotationChangedEventArgs
	{
		public QuotationConnectivityChangedEventArgs(Quotation quotation)
			: base(quotation) { }
	}

	/// <summary>
	/// Matches objects by identity. RuntimeHelpers.GetHashCode ignores any override and stays
	/// consistent with ReferenceEquals. The comparer has no state, so one shared instance per T is
	/// enough.
	/// </summary>
	public sealed class ReferenceEqualityComparer<T> : IEqualityComparer<T>
		where T : class
	{
		private static readonly ReferenceEqualityComparer<T> _Instance = new ReferenceEqualityComparer<T>();
		public static ReferenceEqualityComparer<T> Instance { get { return _Instance; } }

		public bool Equals(T left, T right)
		{
			return ReferenceEquals(left, right);
		}

		public int GetHashCode(T value)
		{
			return RuntimeHelpers.GetHashCode(value);
		}
	}
	#endregion others
}
