/*
 * Holds typed metadata values for a media item, keyed by integer id. The Id enum names the known
 * keys and fixes each key's value type. Values are set and read through generic or typed accessors
 * that map the C# type to an internal type tag, and a typed read whose tag does not match returns
 * null. WriteTo stores a version number, an entry count and then each entry's id, tag and value,
 * and LoadFrom reads that layout back. The bitmap and geo interfaces are implemented explicitly on
 * top of the known ids.
 */
using System.Collections.Generic;
using System.IO;
using RENVETIX.ElsaTia.Common;
using static RENVETIX.ElsaTia.Common.Validation.Validator;

namespace RENVETIX.ElsaTia.Model.MediaModel
{
	using static MediaMetaData;

	public class MediaMetaData : IMediaBitmapMetaData, IMediaGeoMetaData
	{
		public enum Id
		{
			Unknown = 0,
			Longitude = 1,
			Latitude = 2,
			Orientation = 3,
			PixelWidth = 4,
			PixelHeight = 5,
			ZoomFactor = 6,
		}

		private const int VersionNumber = 1;

		/// <summary>
		/// Keyed by raw int, so ids outside the Id enum can also be stored through the int
		/// overloads.
		/// </summary>
		private Dictionary<int, MediaMetaDataEntry> Entries = new Dictionary<int, MediaMetaDataEntry>();

		/// <summary>
		/// Declared value type for each Id member. The Id-based GetEntry looks up the expected type
		/// here.
		/// </summary>
		private static Dictionary<Id, ValueType> ValueTypes = new Dictionary<Id, ValueType> {
			{Id.Unknown, ValueType.Unknown},
			{Id.Longitude, ValueType.Double},
			{Id.Latitude, ValueType.Double},
			{Id.Orientation, ValueType.Int},
			{Id.PixelWidth, ValueType.Int},
			{Id.PixelHeight, ValueType.Int},
			{Id.ZoomFactor, ValueType.Int},
		};

		public bool HasValue(int requestedId)
		{
			return Entries.ContainsKey(requestedId);
		}

		public bool HasValue(Id requestedId)
		{
			return HasValue((int)requestedId);
		}

		/// <summary>
		/// True only if the entry exists and its tag matches T; for example, an Int entry gives
		/// false for HasValue&lt;double&gt;.
		/// </summary>
		public bool HasValue<T>(int requestedId)
		{
			return GetExistingEntry<T>(requestedId) != null;
		}

		private MediaMetaDataEntry GetExistingEntry(int requestedId)
		{
			Entries.TryGetValue(requestedId, out var foundEntry);
			return foundEntry;
		}
		private MediaMetaDataEntry GetExistingEntry(Id requestedId)
		{
			Entries.TryGetValue((int)requestedId, out var foundEntry);
			return foundEntry;
		}

		private MediaMetaDataEntry GetExistingEntry<T>(int requestedId)
		{
			Entries.TryGetValue(requestedId, out var foundEntry);
			if (foundEntry == null || foundEntry.Type != TranslateType<T>()) { return null; }
			return foundEntry;
		}

		/// <summary>
		/// Returns the stored entry, or a new one that is not yet in Entries; the caller adds it
		/// after setting the value. An existing entry with a different tag throws, so an id's type
		/// cannot change once it is set.
		/// </summary>
		private MediaMetaDataEntry GetEntry(int requestedId, ValueType requestedType)
		{
			var entry = GetExistingEntry(requestedId);
			if (entry == null)
			{
				entry = new MediaMetaDataEntry(requestedId, requestedType);
			}
			if (entry.Type != requestedType) { throw new System.Exception("Unexpected type on meta data".NlsNeutral()); }
			return entry;
		}

		/// <summary>
		/// Like the int overload, but the expected type comes from ValueTypes, so a known id only
		/// takes its declared type.
		/// </summary>
		private MediaMetaDataEntry GetEntry(Id requestedId)
		{
			var entry = GetExistingEntry(requestedId);
			ValueType requestedType = ValueTypes[requestedId];
			if (entry == null)
			{
				entry = new MediaMetaDataEntry((int)requestedId, requestedType);
			}
			if (entry.Type != requestedType) { throw new System.Exception("Unexpected type on meta data".NlsNeutral()); }
			return entry;
		}

		public void SetValue<T>(int requestedId, T value)
		{
			// Any T other than int, float or double translates to String, so for example a bool is
			// stored as its ToString text "True".
			ValueType type = TranslateType<T>();
			Validate(type).IsNot(ValueType.Unknown).OrThrow(nex => new System.Exception("Unsupported type of meta data".NlsNeutral()));
			var entry = GetEntry(requestedId, type);
			entry.SetValue(value);
			// This either inserts the new entry or stores the same reference again for an existing
			// one.
			Entries[requestedId] = entry;
		}

		public void SetValue<T>(Id requestedId, T value)
		{
			// A T that differs from the declared type throws inside the entry's SetValue; for
			// example, an int passed for Longitude hits a Double entry and gets "Invalid type".
			Validate(TranslateType<T>()).IsNot(ValueType.Unknown).OrThrow(nex => new System.Exception("Unsupported type of meta data".NlsNeutral()));
			var entry = GetEntry(requestedId);
			entry.SetValue(value);
			Entries[(int)requestedId] = entry;
		}

		public int? GetIntValue(int requestedId)
		{
			// Type-checked read: an entry with another tag gives null instead of throwing.
			return HasValue<int>(requestedId) ? GetValue<int>(requestedId) : (int?)null;
		}

		public int? GetIntValue(Id requestedId)
		{
			return GetIntValue((int)requestedId);
		}

		public string GetStringValue(int requestedId)
		{
			return HasValue<string>(requestedId) ? GetValue<string>(requestedId) : null;
		}

		public string GetStringValue(Id requestedId)
		{
			return GetStringValue((int)requestedId);
		}

		public float? GetFloatValue(int requestedId)
		{
			return HasValue<float>(requestedId) ? GetValue<float>(requestedId) : (float?)null;
		}

		public float? GetFloatValue(Id requestedId)
		{
			return GetFloatValue((int)requestedId);
		}

		public double? GetDoubleValue(int requestedId)
		{
			return HasValue<double>(requestedId) ? GetValue<double>(requestedId) : (double?)null;
		}

		public double? GetDoubleValue(Id requestedId)
		{
			return GetDoubleValue((int)requestedId);
		}

		/// <summary>
		/// Untyped read: returns the boxed value whatever its tag, or null when the id is absent.
		/// </summary>
		public object GetValue(int requestedId)
		{
			return GetExistingEntry(requestedId)?.Value;
		}

		public object GetValue(Id requestedId)
		{
			return GetValue((int)requestedId);
		}

		private T GetValue<T>(int requestedId)
		{
			return GetExistingEntry(requestedId).GetValue<T>();
		}

		/// <summary>
		/// Only exact int, float and double match; everything else maps to String, including int?
		/// and the other nullable numerics.
		/// </summary>
		private static ValueType TranslateType<T>()
		{
			var type = typeof(T);
			if (type == typeof(int)) { return ValueType.Int; }
			if (type == typeof(float)) { return ValueType.Float; }
			if (type == typeof(double)) { return ValueType.Double; }
			return ValueType.String;
		}

		/// <summary>
		/// The BinaryWriter is not disposed here, so the caller's stream stays open after writing.
		/// </summary>
		public void WriteTo(Stream writeStream)
		{
			writeStream.RequiresNotNull(nameof(writeStream));
			var writer = new BinaryWriter(writeStream);
			writer.Write(VersionNumber);
			int entryCount = Entries.Count;
			writer.Write(entryCount);
			foreach (var entryPair in Entries)
			{
				entryPair.Value.WriteTo(writer);
			}
		}

		public static MediaMetaData LoadFrom(Stream readStream)
		{
			var result = new MediaMetaData();
			readStream.RequiresNotNull(nameof(readStream));
			var reader = new BinaryReader(readStream);
			// Reads back the WriteTo layout in the same order; a truncated stream makes
			// BinaryReader throw EndOfStreamException.
			int file_version = reader.ReadInt32();
			int number_of_entries = reader.ReadInt32();
			for (int i = 0; i < number_of_entries; i += 1)
			{
				var entry = MediaMetaDataEntry.LoadFrom(reader, file_version);
				if (entry == null) { throw new InvalidDataException("expected meta data entry is missing".NlsNeutral()); }
				// If an id appears twice in the stream, the last entry read is the one kept.
				result.Entries[entry.Id] = entry;
			}
			return result;
		}

		BitmapOrientation IMediaBitmapMetaData.GetOrientation()
		{
			var ttt = GetIntValue(Id.Orientation);
			// A missing or non-int entry, or a number that is not a defined BitmapOrientation
			// member, becomes Unknown.
			if (ttt == null || !System.Enum.IsDefined(typeof(BitmapOrientation), ttt)) return BitmapOrientation.Unknown;
			return (BitmapOrientation)ttt;
		}

		public BitmapOrientation GetOrientationOrDefault()
		{
			var orientation = ((IMediaBitmapMetaData)this).GetOrientation();
			// Unknown is replaced by Normal, so callers always receive a defined orientation.
			return orientation != BitmapOrientation.Unknown ? orientation : BitmapOrientation.Normal;
		}

		void IMediaBitmapMetaData.SetOrientation(int orientation)
		{
			SetValue(Id.Orientation, orientation);
		}

		void IMediaBitmapMetaData.SetOrientation(BitmapOrientation orientation)
		{
			((IMediaBitmapMetaData)this).SetOrientation((int)orientation);
		}

		void IMediaBitmapMetaData.SetOriginalPixelWidth(int orientation)
		{
			SetValue(Id.PixelWidth, orientation);
		}

		void IMediaBitmapMetaData.SetOriginalPixelHeight(int orientation)
		{
			SetValue(Id.PixelHeight, orientation);
		}

		bool IMediaBitmapMetaData.HasBitmapSize()
		{
			return HasValue(Id.PixelWidth) && HasValue(Id.PixelHeight);
		}

		int IMediaBitmapMetaData.GetOriginalPixelWidth()
		{
			// int.MinValue stands for a missing or non-int width; HasBitmapSize tells callers
			// whether both sizes are present.
			return GetIntValue(Id.PixelWidth) ?? int.MinValue;
		}

		int IMediaBitmapMetaData.GetOriginalPixelHeight()
		{
			return GetIntValue(Id.PixelHeight) ?? int.MinValue;
		}

		/// <summary>
		/// Checks presence only: HasValue ignores the tag, so this does not confirm that the values
		/// are doubles.
		/// </summary>
		bool IMediaGeoMetaData.HasGeoPosition()
		{
			return HasValue(Id.Longitude) && HasValue(Id.Latitude);
		}

		bool IMediaGeoMetaData.HasZoomFactor()
		{
			return HasValue(Id.ZoomFactor);
		}

		double? IMediaGeoMetaData.GetLongitude()
		{
			return GetDoubleValue(Id.Longitude);
		}

		double? IMediaGeoMetaData.GetLatitude()
		{
			return GetDoubleValue(Id.Latitude);
		}

		int? IMediaGeoMetaData.GetZoomFactor()
		{
			return GetIntValue(Id.ZoomFactor);
		}

		void IMediaGeoMetaData.SetLongitude(double val)
		{
			SetValue(Id.Longitude, val);
		}

		void IMediaGeoMetaData.SetLatitude(double val)
		{
			SetValue(Id.Latitude, val);
		}

		void IMediaGeoMetaData.SetZoomFactor(int val)
		{
			SetValue(Id.ZoomFactor, val);
		}

		/// <summary>
		/// Tag numbers are written to the stream, so member order fixes the file format: String 1,
		/// Int 2, Float 3, Double 4.
		/// </summary>
		private enum ValueType
		{
			Unknown = 0,
			String,
			Int,
			Float,
			Double
		}

		/// <summary>
		/// One stored value with its id and type tag; Value holds a boxed object of the type the
		/// tag names.
		/// </summary>
		private class MediaMetaDataEntry
		{
			public int Id;
			public object Value;
			public ValueType Type;

			public MediaMetaDataEntry(int id, ValueType type)
			{
				Id = id;
				Type = type;
			}

			/// <summary>
			/// A T whose tag matches is stored as it is, with strings stored through ToString. A T
			/// that does not match is accepted only by String entries, which store its text; for
			/// example, an int 5 becomes "5".
			/// </summary>
			internal void SetValue<T>(T value)
			{
				if (TranslateType<T>() == Type)
				{
					if (Type == ValueType.String)
					{
						// value better be a string
						Value = value.ToString();
					}
					else
					{
						Value = value;
					}
				}
				else
				{
					if (Type != ValueType.String) { throw new System.Exception("Invalid type".NlsNeutral()); }
					Value = value.ToString();
				}
			}

			internal T GetValue<T>()
			{
				if (TranslateType<T>() != Type) { throw new System.Exception("Invalid type".NlsNeutral()); }
				return (T)Value;
			}

			internal void WriteTo(BinaryWriter writer)
			{
				writer.Write(Id);
				writer.Write((int)Type);
				switch (Type)
				{
					case ValueType.String: writer.Write((string)Value); break;
					case ValueType.Int: writer.Write((int)Value); break;
					case ValueType.Float: writer.Write((float)Value); break;
					case ValueType.Double: writer.Write((double)Value); break;
					case ValueType.Unknown:
					default: throw new System.Exception("Invalid type".NlsNeutral());
				}
			}

			internal static MediaMetaDataEntry LoadFrom(BinaryReader reader, int version)
			{
				int id = reader.ReadInt32();
				// The tag is cast without a range check; any value that is not a known tag reaches
				// the default branch and throws.
				ValueType type = (ValueType)reader.ReadInt32();
				var result = new MediaMetaDataEntry(id, type);
				switch (type)
				{
					case ValueType.String: result.Value = reader.ReadString(); break;
					case ValueType.Int: result.Value = reader.ReadInt32(); break;
					case ValueType.Float: result.Value = reader.ReadSingle(); break;
					case ValueType.Double: result.Value = reader.ReadDouble(); break;
					case ValueType.Unknown:
					default: throw new System.Exception("Invalid type".NlsNeutral());
				}

				return result;
			}
		}
	}
}
