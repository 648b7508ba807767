/*
 * Parses an XML synchronization-sequence element into a SynchronizationSequence that holds a
 * document map and a list of Synchronizations, each made of SynchroPoints.
 * SynchroSequenceReader.Read reads the root's attributes, creates the sequence, and then sends
 * each child element to the reader that fills the matching list. SynchroDocMappingElement works
 * out what kind each map entry is from its type and name attributes, then reads only the
 * attributes that kind uses. A point names its document by the same integer index that a map entry
 * stores as DocumentId. The static attribute helpers, used by both classes, return null or 0
 * instead of throwing when an attribute is absent.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Linq;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Legacy.Common;
using RENVETIX.ElsaTia.Legacy.Converter;

namespace RENVETIX.ElsaTia.Legacy {
	public class SynchroSequenceReader
	{
		/// <summary>
		/// The root element being read; Sequence is only assigned inside Read, so the private
		/// readers must not run before it.
		/// </summary>
		private readonly XElement Source;
		private SynchronizationSequence Sequence;

		internal static string TryGetAttributeValue(string name, XElement element)
		{
			var a = element.Attribute(name);
			return a == null ? null : a.Value;
		}

		/// <summary>
		/// Returns null only when the guid attribute is absent; a malformed value makes TryParse
		/// leave g as Guid.Empty, so Guid.Empty is returned instead.
		/// </summary>
		internal static Guid? GetGuidAttributeValue(XElement element)
		{
			string s = TryGetAttributeValue("guid".NlsNeutral(), element);
			if (s == null) {
				return null;
			}
			Guid g;
			Guid.TryParse(s, out g);
			return g;
		}

		/// <summary>
		/// Gives 0 both for a missing attribute and for text that is not an integer, so callers
		/// cannot tell those cases from a real 0.
		/// </summary>
		internal static int GetIntegerAttributeValue(string name, XElement element)
		{
			int i;
			string s = TryGetAttributeValue(name, element);
			return int.TryParse(s, out i) ? i : 0;
		}


		public SynchroSequenceReader(XElement element)
		{
			Source = element;
		}


		/// <summary>
		/// Throws if saved is absent or not a date, or if guid is present but malformed, because
		/// DateTime.Parse and Guid.Parse are used here rather than the tolerant helpers.
		/// </summary>
		public SynchronizationSequence Read()
		{
			string name = TryGetAttributeValue("name".NlsNeutral(), Source);
			string creator = TryGetAttributeValue("creator".NlsNeutral(), Source);
			string isoDateTime = TryGetAttributeValue("saved".NlsNeutral(), Source);
			Guid? id = null;
			string idStr = TryGetAttributeValue("guid".NlsNeutral(), Source);
			if (idStr != null) {
				id = Guid.Parse(idStr);
			}
			var saved = DateTime.Parse(isoDateTime);
			// The sequence must exist before the loop, because both child readers append to its
			// lists.
			Sequence = new SynchronizationSequence(name, creator, saved, id);

			// The foreach casts every child node to XElement, so the children must all be
			// elements. Children may come in any order; unrecognised names are skipped, and a
			// repeated section adds its entries to the lists already filled.
			foreach (XElement element in Source.Nodes()) {
				switch (element.Name.LocalName) {
					case "DocumentMap":
						ReadDocumentMap(element);
						break;
					case "Synchronizations":
						ReadSynchronizations(element);
						break;
				}
			}

			return Sequence;
		}


		private void ReadSynchronizations(XElement element)
		{
			foreach (XElement childElement in element.Nodes()) {
				Sequence.Synchronizations.Add(ReadSynchronization(childElement));
			}
		}


		private Synchronization ReadSynchronization(XElement element)
		{
			string name = TryGetAttributeValue("name".NlsNeutral(), element);
			var synchro = new Synchronization(name);
			foreach (XElement childElement in element.Nodes()) {
				AddSynchroPoint(childElement, synchro);
			}

			return synchro;
		}


		/// <summary>
		/// A child with no documentIndex attribute is dropped without notice; if the attribute is
		/// present but not an integer, the point gets index 0.
		/// </summary>
		private void AddSynchroPoint(XElement element, Synchronization sync)
		{
			var attr = element.Attribute("documentIndex".NlsNeutral());
			if (attr == null) {
				return;
			}
			int documentIndex = GetIntegerAttributeValue("documentIndex".NlsNeutral(), element);
			string position = TryGetAttributeValue("position".NlsNeutral(), element);
			string altPosition = TryGetAttributeValue("alternativePosition".NlsNeutral(), element);
			// AlternativePosition stays null unless the attribute exists.
			sync.SynchroPoints.Add(altPosition == null
			        ? new SynchroPoint(documentIndex, position)
			        : new SynchroPoint(documentIndex, position, altPosition)
			);
		}


		private void ReadDocumentMap(XElement documentMapElement)
		{
			foreach (XElement childElement in documentMapElement.Nodes()) {
				ReadDocumentMapEntry(childElement);
			}
		}


		private void ReadDocumentMapEntry(XElement documentElement)
		{
			Sequence.Mapping.Add(new SynchroDocMappingElement(documentElement));
		}
	}


	// MARK: -

	public sealed class SynchroPoint
	{
		public string Position { get; set; }
		public string AlternativePosition { get; set; }
		public int DocumentId { get; set; }


		public SynchroPoint(int documentId, string position)
		{
			DocumentId = documentId;
			Position = position;
		}


		public SynchroPoint(int documentId, string position, string alternativePosition)
		    : this(documentId, position)
		{
			AlternativePosition = alternativePosition;
		}
	}


	// MARK: -

	public sealed class SynchronizationSequence
	{
		public string Name { get; }
		public string Creator { get; }
		public DateTime Saved { get; }
		public Guid? Id { get; }
		public List<SynchroDocMappingElement> Mapping { get; }
		public List<Synchronization> Synchronizations { get; }


		public SynchronizationSequence()
		{
			Synchronizations = new List<Synchronization>();
			Mapping = new List<SynchroDocMappingElement>();
		}


		public SynchronizationSequence(string name, string creator, DateTime saved, Guid? id)
		    : this()
		{
			Name = name;
			Creator = creator;
			Saved = saved;
			Id = id;
		}
	}


	// MARK: -

	public sealed class Synchronization
	{
		public string Name { get; set; }
		public List<SynchroPoint> SynchroPoints { get; set; }


		public Synchronization()
		{
			SynchroPoints = new List<SynchroPoint>();
		}


		public Synchronization(string name)
		    : this()
		{
			Name = name;
		}
	}


	// MARK: -

	public sealed class SynchroDocMappingElement
	{
		/// <summary>
		/// The type attribute wins only for the exact, case-sensitive values memo and embedded; any
		/// other value, or none, falls back to classifying by name.
		/// </summary>
		private static DocumentMappingType GetDocumentMappingType(string typeAttribute, string nameAttribute)
		{
			switch (typeAttribute) {
#pragma warning disable IDE0003
				case "memo":
#pragma warning restore IDE0003
					return DocumentMappingType.Memo;
#pragma warning disable IDE0003
				case "embedded":
#pragma warning restore IDE0003
					return DocumentMappingType.Embedded;
				default:
					return GetDocumentMappingType(nameAttribute);
			}
		}


		private static DocumentMappingType GetDocumentMappingType(string nameAttribute)
		{
			if (string.IsNullOrWhiteSpace(nameAttribute)) {
				return DocumentMappingType.Unknown;
			}
			if (nameAttribute.Length < 3) {
				return DocumentMappingType.Linked;
			}
			if (nameAttribute[0] != '@') {
				return DocumentMappingType.Linked;
			}
			switch (nameAttribute.Substring(0, 3).ToUpperInvariant()) {
				case "@ED":
					return DocumentMappingType.LegacyEmbedded;
				case "@MD":
				case "@MF":
					return DocumentMappingType.Managed;
			}
			return DocumentMappingType.Linked;
		}


		private static DocumentMappingType GetDocumentMappingType(XElement element)
		{
			string typeAttribute = SynchroSequenceReader.TryGetAttributeValue("type".NlsNeutral(), element);
			string nameAttribute = SynchroSequenceReader.TryGetAttributeValue("name".NlsNeutral(), element);
			return GetDocumentMappingType(typeAttribute, nameAttribute);
		}


		public string Name { get; }
		public int DocumentId { get; }
		public DocumentMappingType DocumentMappingType { get; }
		public Guid Uuid { get; }
		public ManagedLocator Locator { get; set; }
		public string RefId { get; }
		public string Renderer { get; }
		public string Mime { get; }
		public string RevisionId { get; }


		public SynchroDocMappingElement(XElement element)
		{
			Name = SynchroSequenceReader.TryGetAttributeValue("name".NlsNeutral(), element);
			// Uuid stays Guid.Empty for every kind except Embedded and a LegacyEmbedded name that
			// yields a GUID.
			Uuid = Guid.Empty;

			DocumentId = SynchroSequenceReader.GetIntegerAttributeValue("index".NlsNeutral(), element);
			DocumentMappingType = GetDocumentMappingType(element);
			switch (DocumentMappingType) {
				case DocumentMappingType.Unknown:
					break;
				case DocumentMappingType.Embedded:
					// A missing or malformed guid attribute both end as Guid.Empty here.
					Uuid = SynchroSequenceReader.GetGuidAttributeValue(element) ?? Guid.Empty;
					break;
				case DocumentMappingType.LegacyEmbedded:
					if (string.IsNullOrWhiteSpace(Name)) {
						return;
					}
					// Takes a nested chunk out of Name and parses it as a brace-wrapped GUID ("B"
					// format). If that works, the entry is turned into Embedded; otherwise it
					// stays LegacyEmbedded with an empty Uuid.
					using (var sr = new StringReader(Name)) {
						sr.NextChunk();
						sr.NextOrMax(2);
						string chunk = sr.NextChunk();
						using (var sr2 = new StringReader(chunk)) {
							sr2.NextChunk();
							sr2.NextOrMax(2);
							string str = sr2.UpToComma();
							Guid guid;
							if (Guid.TryParseExact(str, "B".NlsNeutral(), out guid)) {
								Uuid = guid;
							}
						}
					}
					if (Uuid != Guid.Empty) {
						DocumentMappingType = DocumentMappingType.Embedded;
					}
					break;
				case DocumentMappingType.Managed:
					RefId = SynchroSequenceReader.TryGetAttributeValue("refId".NlsNeutral(), element);
					Locator = new ManagedLocator(Name);
					break;
				case DocumentMappingType.Memo:
					// Reads lowercase "refid", while Managed reads "refId"; XML attribute names
					// are case-sensitive, so these are different attributes.
					RefId = SynchroSequenceReader.TryGetAttributeValue("refid".NlsNeutral(), element);
					break;
				case DocumentMappingType.Linked: {
					Name = SynchroSequenceReader.TryGetAttributeValue("name".NlsNeutral(), element);
					// Mime falls back to the type attribute when no mime attribute exists, and
					// stays null if both are missing or empty.
					string mime = SynchroSequenceReader.TryGetAttributeValue("mime".NlsNeutral(), element) ??
					              SynchroSequenceReader.TryGetAttributeValue("type".NlsNeutral(), element);
					if (!string.IsNullOrEmpty(mime)) {
						// For example, "video/mp4" becomes "video/mp4, device=dx,
						// tf=milliseconds"; a value that already contains "device" is left as it
						// is.
						if (mime.Contains("vid".NlsNeutral()) && !mime.Contains("device".NlsNeutral())) {
							mime += ", device=dx, tf=milliseconds".NlsNeutral();
						}
						Mime = mime;
					}

					string rev = SynchroSequenceReader.TryGetAttributeValue("revisionID".NlsNeutral(), element);
					// A revisionID attribute takes priority; only when it is absent or empty is a
					// revision date parsed, and a malformed date throws.
					if (string.IsNullOrEmpty(rev)) {
						string revision = SynchroSequenceReader.TryGetAttributeValue("revision".NlsNeutral(), element);
						if (!string.IsNullOrEmpty(revision)) {
							var dt = DateTime.Parse(revision);
							// Builds the id from the date's AsSeconds value; if that value were
							// 1234, rev would be "1234,,,,, !!!".
							rev = string.Format("{0},,,,, !!!".NlsNeutral(), dt.AsSeconds());
						}
					}
					if (!string.IsNullOrEmpty(rev)) {
						RevisionId = rev;
					}

					Renderer = SynchroSequenceReader.TryGetAttributeValue("rendererID".NlsNeutral(), element);
					break;
				}
			}
		}
	}
}
