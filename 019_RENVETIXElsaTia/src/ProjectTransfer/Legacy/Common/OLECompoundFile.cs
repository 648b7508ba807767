using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using OpenMcdf;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.Com.StructuredStorage
{
	/// <summary>
	/// Read access to an OLE2 compound file (structured storage) of a legacy project or managed
	/// library, over OpenMcdf. Streams are named relative to the current storage (the root until
	/// ChangeStorage is called); compressed streams hold gzip data. Properties are read from the
	/// file's property set streams ([MS-OLEPS]).
	/// </summary>
	public class OLECompoundFile
	{
		/// <summary>
		/// Selects the project's private property set (password hash, project GUID). The code names
		/// no FMTID value for it, so null stands for the property set that is none of the standard
		/// summary sets.
		/// </summary>
		public static readonly Guid? RENVETIXPrivatePropertiesFmtId = null;

		static readonly Guid FmtIdSummaryInformation = new Guid("F29F85E0-4FF9-1068-AB91-08002B27B3D9");
		static readonly Guid FmtIdDocSummaryInformation = new Guid("D5CDD502-2E9C-101B-9397-08002B2CF9AE");
		static readonly Guid FmtIdUserDefinedProperties = new Guid("D5CDD505-2E9C-101B-9397-08002B2CF9AE");

		static readonly byte[] CompoundFileSignature = { 0xD0, 0xCF, 0x11, 0xE0, 0xA1, 0xB1, 0x1A, 0xE1 };

		readonly string FileName;
		RootStorage Root;
		Storage CurrentStorage;

		public OLECompoundFile(string fileName)
		{
			Contract.RequiresNotNull(fileName, nameof(fileName));
			FileName = fileName;
		}

		/// <summary>
		/// True when the file exists and starts with the compound file signature.
		/// </summary>
		public static bool IsCompoundFile(string fileName)
		{
			if (string.IsNullOrEmpty(fileName) || !File.Exists(fileName))
				return false;
			using (var stream = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
			{
				var buffer = new byte[CompoundFileSignature.Length];
				return stream.Read(buffer, 0, buffer.Length) == buffer.Length && buffer.SequenceEqual(CompoundFileSignature);
			}
		}

		/// <summary>
		/// Opens the file for reading; the current storage is the root. Does nothing when it is open.
		/// </summary>
		public void OpenReadOnly()
		{
			if (Root != null)
				return;
			Root = RootStorage.OpenRead(FileName);
			CurrentStorage = Root;
		}

		public bool IsReadable()
		{
			return Root != null;
		}

		public void Close()
		{
			if (Root != null)
			{
				Root.Dispose();
				Root = null;
				CurrentStorage = null;
			}
		}

		/// <summary>
		/// Makes the storage at the given path (storage names separated by backslashes, counted from
		/// the root) the current storage.
		/// </summary>
		public void ChangeStorage(string storagePath)
		{
			OpenReadOnly();
			CurrentStorage = OpenStoragePath(SplitPath(storagePath));
		}

		/// <summary>
		/// The names of the streams in the current storage.
		/// </summary>
		public IEnumerable<string> StreamNames()
		{
			OpenReadOnly();
			return CurrentStorage.EnumerateEntries().Where(e => e.Type == EntryType.Stream).Select(e => e.Name).ToList();
		}

		/// <summary>
		/// Opens a stream of the current storage as it is stored. The caller owns the stream.
		/// </summary>
		public Stream OpenStream(string streamName)
		{
			OpenReadOnly();
			return CurrentStorage.OpenStream(streamName);
		}

		/// <summary>
		/// Opens a stream of the current storage and reads it through gzip decompression. The caller
		/// owns the stream.
		/// </summary>
		public Stream OpenStreamDecompressing(string streamName)
		{
			return new GZipStream(OpenStream(streamName), CompressionMode.Decompress);
		}

		/// <summary>
		/// Hands the stream as stored to the action. With closeAfterwards the file is closed at the end.
		/// </summary>
		public void WithReadOnlyStreamDo(string streamName, Action<Stream> action, bool closeAfterwards)
		{
			try
			{
				using (var stream = OpenStream(streamName))
				{ action(stream); }
			}
			finally
			{
				if (closeAfterwards)
					Close();
			}
		}

		/// <summary>
		/// Hands the decompressed stream to the action. With closeAfterwards the file is closed at the end.
		/// </summary>
		public void WithDecompressedStreamDo(string streamName, Action<Stream> action, bool closeAfterwards)
		{
			try
			{
				using (var stream = OpenStreamDecompressing(streamName))
				{ action(stream); }
			}
			finally
			{
				if (closeAfterwards)
					Close();
			}
		}

		/// <summary>
		/// Reads the stream at the given path ("::" stands for the root, names separated by
		/// backslashes) decompressed into memory and hands that to the action. A file that was not
		/// open before is opened for this and closed again before the action runs.
		/// </summary>
		public void WithTemporaryOpenedDecompressedStreamDo(string streamPath, Action<Stream> action)
		{
			var wasOpen = IsReadable();
			var content = new MemoryStream();
			try
			{
				OpenReadOnly();
				var names = SplitPath(streamPath);
				var storage = OpenStoragePath(names.Take(names.Count - 1));
				using (var stream = new GZipStream(storage.OpenStream(names[names.Count - 1]), CompressionMode.Decompress))
				{ stream.CopyTo(content); }
			}
			finally
			{
				if (!wasOpen)
					Close();
			}
			content.Position = 0;
			using (content)
			{ action(content); }
		}

		/// <summary>
		/// A user-defined ("custom") property of the document summary information by name; null when
		/// it is absent.
		/// </summary>
		public object ReadCustomProperty(string propertyName)
		{
			OpenReadOnly();
			if (!Root.TryOpenStream("\u0005DocumentSummaryInformation", out var stream))
				return null;
			using (stream)
			{
				return ReadNamedProperty(stream, fmtId => fmtId == FmtIdUserDefinedProperties, propertyName, out var value) ? value : null;
			}
		}

		/// <summary>
		/// A property by name from the property set with the given FMTID (see
		/// RENVETIXPrivatePropertiesFmtId for null); null when it is absent.
		/// </summary>
		public object ReadProperty(Guid? fmtId, string propertyName)
		{
			OpenReadOnly();
			Func<Guid, bool> selectsSet = fmtId.HasValue
				? id => id == fmtId.Value
				: id => id != FmtIdSummaryInformation && id != FmtIdDocSummaryInformation && id != FmtIdUserDefinedProperties;
			var propertySetStreams = Root.EnumerateEntries()
				.Where(e => e.Type == EntryType.Stream && e.Name.StartsWith("\u0005", StringComparison.Ordinal))
				.Select(e => e.Name).ToList();
			foreach (var name in propertySetStreams)
			{
				using (var stream = Root.OpenStream(name))
				{
					if (ReadNamedProperty(stream, selectsSet, propertyName, out var value))
						return value;
				}
			}
			return null;
		}

		#region Helpers

		static List<string> SplitPath(string path)
		{
			if (path.StartsWith("::", StringComparison.Ordinal))
				path = path.Substring(2);
			return path.Split(new[] { '\\' }, StringSplitOptions.RemoveEmptyEntries).ToList();
		}

		Storage OpenStoragePath(IEnumerable<string> storageNames)
		{
			Storage storage = Root;
			foreach (var name in storageNames)
				storage = storage.OpenStorage(name);
			return storage;
		}

		/// <summary>
		/// Looks the name up in the dictionary of each selected section of a property set stream and
		/// reads the value of the property it names.
		/// </summary>
		static bool ReadNamedProperty(Stream stream, Func<Guid, bool> selectsSet, string propertyName, out object value)
		{
			value = null;
			var data = new byte[stream.Length];
			stream.ReadExactly(data, 0, data.Length);
			if (data.Length < 28 || BitConverter.ToUInt16(data, 0) != 0xFFFE)
				return false;
			var sectionCount = BitConverter.ToInt32(data, 24);
			for (var i = 0; i < sectionCount; i++)
			{
				var entry = 28 + i * 20;
				var fmtId = new Guid(new ReadOnlySpan<byte>(data, entry, 16));
				if (!selectsSet(fmtId))
					continue;
				var section = BitConverter.ToInt32(data, entry + 16);
				var offsets = new Dictionary<uint, int>();
				var propertyCount = BitConverter.ToInt32(data, section + 4);
				for (var p = 0; p < propertyCount; p++)
					offsets[BitConverter.ToUInt32(data, section + 8 + p * 8)] = section + BitConverter.ToInt32(data, section + 12 + p * 8);

				// Property 1 holds the code page as VT_I2; 1200 means UTF-16 strings.
				var codePage = offsets.TryGetValue(1, out var codePageOffset) ? BitConverter.ToUInt16(data, codePageOffset + 4) : 1252;
				var encoding = codePage == 1200 ? Encoding.Unicode : Encoding.GetEncoding(codePage);

				// Property 0 is the dictionary: id, length (characters incl. terminator) and name.
				if (!offsets.TryGetValue(0, out var position))
					continue;
				var entryCount = BitConverter.ToInt32(data, position);
				position += 4;
				for (var d = 0; d < entryCount; d++)
				{
					var id = BitConverter.ToUInt32(data, position);
					var length = BitConverter.ToInt32(data, position + 4);
					position += 8;
					var byteCount = codePage == 1200 ? length * 2 : length;
					var name = encoding.GetString(data, position, byteCount).TrimEnd('\0');
					position += codePage == 1200 ? (byteCount + 3) & ~3 : byteCount;
					if (string.Equals(name, propertyName, StringComparison.OrdinalIgnoreCase) && offsets.TryGetValue(id, out var valueOffset))
					{
						value = ReadTypedValue(data, valueOffset, encoding);
						return true;
					}
				}
			}
			return false;
		}

		/// <summary>
		/// A TypedPropertyValue: the VARTYPE, two bytes padding, then the value.
		/// </summary>
		static object ReadTypedValue(byte[] data, int offset, Encoding encoding)
		{
			var type = BitConverter.ToUInt16(data, offset);
			var at = offset + 4;
			switch (type)
			{
				case 2: return BitConverter.ToInt16(data, at); // VT_I2
				case 3: // VT_I4
				case 22: return BitConverter.ToInt32(data, at); // VT_INT
				case 4: return BitConverter.ToSingle(data, at); // VT_R4
				case 5: return BitConverter.ToDouble(data, at); // VT_R8
				case 11: return BitConverter.ToInt16(data, at) != 0; // VT_BOOL
				case 16: return (sbyte)data[at]; // VT_I1
				case 17: return data[at]; // VT_UI1
				case 18: return BitConverter.ToUInt16(data, at); // VT_UI2
				case 19: // VT_UI4
				case 23: return BitConverter.ToUInt32(data, at); // VT_UINT
				case 20: return BitConverter.ToInt64(data, at); // VT_I8
				case 21: return BitConverter.ToUInt64(data, at); // VT_UI8
				case 64: return DateTime.FromFileTimeUtc(BitConverter.ToInt64(data, at)); // VT_FILETIME
				case 8: // VT_BSTR
				case 30: // VT_LPSTR: byte count incl. terminator, in the section's code page
					return encoding.GetString(data, at + 4, BitConverter.ToInt32(data, at)).TrimEnd('\0');
				case 31: // VT_LPWSTR: character count incl. terminator
					return Encoding.Unicode.GetString(data, at + 4, BitConverter.ToInt32(data, at) * 2).TrimEnd('\0');
				default: return null;
			}
		}

		#endregion
	}
}
