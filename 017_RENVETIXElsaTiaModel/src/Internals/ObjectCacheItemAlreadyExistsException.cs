/*
 * Builds the exception for a second item with the same Guid key in one object cache. The cache's
 * type name is given as text, not as a Type. The base class receives a general message without the
 * key and a detailed one with it.
 */
using System;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Diagnostics;

namespace RENVETIX.ElsaTia.Model.Internals
{
	internal class ObjectCacheItemAlreadyExistsException : ExceptionWithAdditionalDescription
	{
		public ObjectCacheItemAlreadyExistsException(Guid itemId, string cacheTypeName)
			: base(GetGenericDescription(itemId, cacheTypeName), GetDescription(itemId, cacheTypeName))
		{
		}

		private static string GetGenericDescription(Guid itemId, string cacheTypeName)
		{
			// Only {1} appears, so the id argument is ignored and the key stays out of this
			// message.
			return string.Format("An item with the key already exists in the object cache for {1} items.".NlsNeutral(), itemId, cacheTypeName);
		}

		private static string GetDescription(Guid itemId, string cacheTypeName)
		{
			return string.Format("An item with the key {0} already exists in the object cache for {1} items.".NlsNeutral(), itemId, cacheTypeName);
		}
	}
}
