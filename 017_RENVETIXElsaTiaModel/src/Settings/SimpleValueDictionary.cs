/*
 * String-keyed bag of typed scalar values (Int32, Int64, Double, Boolean, DateTime, String) with a
 * binary form. Every typed getter, Contains check and setter funnels into InternalGetValue or
 * InternalSetValue. A getter returns the stored value only when its runtime type matches;
 * otherwise the no-default overloads throw KeyNotFoundException and the others fall back to the
 * supplied value or factory. Null strings are kept as a private sentinel instance so they can be
 * told apart from an absent key. SerializeValue and DeserializeValue write and read a count, then
 * key, type code and payload for each entry.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using RENVETIX.ElsaTia.Common;


namespace RENVETIX.ElsaTia.Model.Settings
{
	public class SimpleValueDictionary
	{
		public int		GetInt32(string key)
		{
			// Example: after SetInt64("n", 5), GetInt32("n") throws because the stored long is not
			// an int, while GetInt32("n", 7) returns 7.
			return InternalGetValue<int>
			(
				key,
				() => { throw new KeyNotFoundException(string.Format("No value of type Int32 exists for key '{0}'.".NlsNeutral(), key)); }
			);
		}

		public int		GetInt32(string key, int defaultValue)
		{
			return InternalGetValue(key, () => defaultValue);
		}

		public int		GetInt32(string key, Func<int> defaultValueFactory)
		{
			return InternalGetValue(key, defaultValueFactory);
		}

		public bool		ContainsInt32(string key)
		{
			// The fallback factory doubles as a probe: it runs only when the key is absent, holds
			// null or holds another type, and running it clears the flag.
			bool	containsValue = true;
			InternalGetValue
			(
				key,
				() => { containsValue = false; return 0; }
			);

			return containsValue;
		}

		public void		SetInt32(string key, int value)
		{
			InternalSetValue(key, value);
		}


		public long		GetInt64(string key)
		{
			return InternalGetValue<long>
			(
				key,
				() => { throw new KeyNotFoundException(string.Format("No value of type Int64 exists for key '{0}'.".NlsNeutral(), key)); }
			);
		}

		public long		GetInt64(string key, long defaultValue)
		{
			return InternalGetValue(key, () => defaultValue);
		}

		public long		GetInt64(string key, Func<long> defaultValueFactory)
		{
			return InternalGetValue(key, defaultValueFactory);
		}

		public bool		ContainsInt64(string key)
		{
			bool	containsValue = true;
			InternalGetValue
			(
				key,
				() => { containsValue = false; return 0L; }
			);

			return containsValue;
		}

		public void		SetInt64(string key, long value)
		{
			InternalSetValue(key, value);
		}


		public double	GetDouble(string key)
		{
			return InternalGetValue<double>
			(
				key,
				() => { throw new KeyNotFoundException(string.Format("No value of type Double exists for key '{0}'.".NlsNeutral(), key)); }
			);
		}

		public double	GetDouble(string key, double defaultValue)
		{
			return InternalGetValue(key, () => defaultValue);
		}

		public double	GetDouble(string key, Func<double> defaultValueFactory)
		{
			return InternalGetValue(key, defaultValueFactory);
		}

		public bool		ContainsDouble(string key)
		{
			bool	containsValue = true;
			InternalGetValue
			(
				key,
				() => { containsValue = false; return 0.0; }
			);

			return containsValue;
		}

		public void		SetDouble(string key, double value)
		{
			InternalSetValue(key, value);
		}


		public bool		GetBoolean(string key)
		{
			return InternalGetValue<bool>
			(
				key,
				() => { throw new KeyNotFoundException(string.Format("No value of type Boolean exists for key '{0}'.".NlsNeutral(), key)); }
			);
		}

		public bool		GetBoolean(string key, bool defaultValue)
		{
			return InternalGetValue(key, () => defaultValue);
		}

		public bool		GetBoolean(string key, Func<bool> defaultValueFactory)
		{
			return InternalGetValue(key, defaultValueFactory);
		}

		public bool		ContainsBoolean(string key)
		{
			bool	containsValue = true;
			InternalGetValue
			(
				key,
				() => { containsValue = false; return false; }
			);

			return containsValue;
		}

		public void		SetBoolean(string key, bool value)
		{
			InternalSetValue(key, value);
		}


		public DateTime	GetDateTime(string key)
		{
			return InternalGetValue<DateTime>
			(
				key,
				() => { throw new KeyNotFoundException(string.Format("No value of type DateTime exists for key '{0}'.".NlsNeutral(), key)); }
			);
		}

		public DateTime	GetDateTime(string key, DateTime defaultValue)
		{
			return InternalGetValue(key, () => defaultValue);
		}

		public DateTime	GetDateTime(string key, Func<DateTime> defaultValueFactory)
		{
			return InternalGetValue(key, defaultValueFactory);
		}

		public bool		ContainsDateTime(string key)
		{
			bool	containsValue = true;
			InternalGetValue
			(
				key,
				() => { containsValue = false; return new DateTime(); }
			);

			return containsValue;
		}

		public void		SetDateTime(string key, DateTime value)
		{
			InternalSetValue(key, value);
		}


		public string	GetString(string key)
		{
			return InternalGetValue<string>
			(
				key,
				() => { throw new KeyNotFoundException(string.Format("No value of type String exists for key '{0}'.".NlsNeutral(), key)); }
			);
		}

		public string	GetString(string key, string defaultValue)
		{
			return InternalGetValue(key, () => defaultValue);
		}

		public string	GetString(string key, Func<string> defaultValueFactory)
		{
			return InternalGetValue(key, defaultValueFactory);
		}

		public bool		ContainsString(string key)
		{
			bool	containsValue = true;
			// For strings a stored null counts as contained, because the sentinel is returned as
			// default before the factory could run.
			InternalGetValue
			(
				key,
				() => { containsValue = false; return (string)null; }
			);

			return containsValue;
		}

		public void		SetString(string key, string value)
		{
			InternalSetValue(key, value);
		}

		/// <summary>
		/// Remove deletes the entry entirely, unlike SetString with null, which stores the
		/// sentinel.
		/// </summary>
		public void		Remove(string key)
		{
			Values.Remove(key);
		}

		public string[] Keys
		{
			// Returns a copied snapshot of the keys, so callers may remove entries while iterating
			// it.
			get { return Values.Keys.ToArray(); }
		}

		internal TValue	InternalGetValue<TValue>(string key, Func<TValue> defaultValueFactory)
		{
			Contract.RequiresNotNull(key, nameof(key));
			Contract.RequiresNotNull(defaultValueFactory, nameof(defaultValueFactory));

			object	value;
			Values.TryGetValue(key, out value);
			// TryGetValue leaves value null for an absent key, so a missing key and an Unknown
			// entry read back as null both take the fallback.
			if (value == null)
				return defaultValueFactory();

			// Reference comparison against the sentinel instance: only a string stored by
			// SetString with null matches, not another string with the same characters.
			if (value == (object)NullString)
				return default(TValue);

			if (value is TValue)
				return (TValue)value;

			// A type mismatch also takes the fallback; no conversion is attempted, so an int is
			// not widened to long.
			return defaultValueFactory();
		}

		internal void	InternalSetValue<TValue>(string key, TValue value)
		{
			Contract.RequiresNotNull(key, nameof(key));

			// Only string nulls are converted to the sentinel; any other null is stored as plain
			// null and so reads back as absent.
			if ((typeof(TValue) == typeof(string)) && ((object)value == null))
			{
				Values[key] = NullString;
				return;
			}

			Values[key] = value;
		}

		private enum ValueType
		{
			Unknown,
			Int32,
			Int64,
			Double,
			Boolean,
			DateTime,
			String
		}

		public static SimpleValueDictionary	DeserializeValue(BinaryReader reader)
		{
			// A negative count is the null marker written by SerializeValue and yields a null
			// dictionary rather than an empty one.
			int	count = reader.ReadInt32();
			if (count < 0)
				return null;

			SimpleValueDictionary	result = new SimpleValueDictionary();
			for (int i = 0; i < count; ++i)
			{
				string	key = reader.ReadString();
				// Type codes are the ValueType ordinals; a code outside the enum matches no case,
				// adds no entry and reads no payload.
				ValueType	valueType = (ValueType)reader.ReadInt32();
				switch (valueType)
				{
				case ValueType.Unknown:
					result.Values[key] = null;
					break;

				case ValueType.Int32:
					result.Values[key] = reader.ReadInt32();
					break;

				case ValueType.Int64:
					result.Values[key] = reader.ReadInt64();
					break;

				case ValueType.Double:
					result.Values[key] = reader.ReadDouble();
					break;

				case ValueType.Boolean:
					result.Values[key] = reader.ReadBoolean();
					break;

				case ValueType.DateTime:
					// Only ticks are stored, so the DateTime comes back with Unspecified kind.
					result.Values[key] = new DateTime(reader.ReadInt64());
					break;

				case ValueType.String:
					result.Values[key] = reader.ReadString();
					break;
				}
			}

			return result;
		}

		internal static void		SerializeValue(BinaryWriter writer, SimpleValueDictionary value)
		{
			if (value == null)
			{
				writer.Write(-1);
				return;
			}

			// Entry layout: the key as a length-prefixed string, an Int32 type code, then the
			// payload; for example ("x", 3) writes the key, code 1 for Int32, then four bytes for
			// 3.
			writer.Write(value.Values.Count);
			foreach (var entry in value.Values)
			{
				writer.Write(entry.Key);

				// The checks run in this order on the boxed value; anything that matches none of
				// them, including null, writes the Unknown code with no payload.
				if      (entry.Value is int)
				{
					writer.Write((int)ValueType.Int32);
					writer.Write((int)entry.Value);
				}
				else if (entry.Value is long)
				{
					writer.Write((int)ValueType.Int64);
					writer.Write((long)entry.Value);
				}
				else if (entry.Value is double)
				{
					writer.Write((int)ValueType.Double);
					writer.Write((double)entry.Value);
				}
				else if (entry.Value is bool)
				{
					writer.Write((int)ValueType.Boolean);
					writer.Write((bool)entry.Value);
				}
				else if (entry.Value is DateTime)
				{
					writer.Write((int)ValueType.DateTime);
					writer.Write(((DateTime)entry.Value).Ticks);
				}
				else if (entry.Value is string)
				{
					writer.Write((int)ValueType.String);
					writer.Write((string)entry.Value);
				}
				else
					writer.Write((int)ValueType.Unknown);
			}
		}

		public override string	ToString()
		{
			StringBuilder	result = new StringBuilder();
			result.Append(base.ToString());
			int	count = 0;
			foreach (var entry in Values)
			{
				result.AppendLine();
				result.AppendFormat("  - {0} : {1}".NlsNeutral(), entry.Key, entry.Value);
				++count;
				// The check follows the increment, so at most 21 entries are listed and the
				// ellipsis follows the 21st even if nothing remains.
				if (count > 20)
				{
					result.AppendLine();
					result.Append("  ...".NlsNeutral());
					break;
				}
			}

			return result.ToString();
		}

		private readonly Dictionary<string, object>	Values = new Dictionary<string, object>();

		/// <summary>
		/// Built with new string so it is a distinct instance from any interned literal, which the
		/// reference test in InternalGetValue relies on.
		/// </summary>
		private static readonly string	NullString = new string(new char[] {'n', 'u', 'l', 'l'});
	}
}
