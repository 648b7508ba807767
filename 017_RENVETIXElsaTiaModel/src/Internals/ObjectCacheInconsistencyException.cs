/*
 * Builds the exception raised when a requested object of a given type and id is absent from an
 * object cache, and keeps both on the exception. Two messages go to the base class: the first
 * names only the type, the second adds the id.
 */
using System;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Diagnostics;

namespace RENVETIX.ElsaTia.Model.Internals
{
	public class ObjectCacheInconsistencyException : ExceptionWithAdditionalDescription
	{
		public Guid Id { get; }
		public Type ObjectType { get; }

		public ObjectCacheInconsistencyException(Type type, Guid id)
			: base(GetGenericDescription(type, id), GetDescription(type, id))
		{
			ObjectType = type;
			Id = id;
		}

		private static string GetGenericDescription(Type type, Guid id)
		{
			// The id is passed but the format has no {1}, so string.Format ignores it and this
			// text leaves the id out.
			return string.Format("Object cache did not contain object of type {0} with the requested id.".NlsNeutral(), type, id);
		}

		private static string GetDescription(Type type, Guid id)
		{
			return string.Format("Object cache did not contain object of type {0} with id {1}.".NlsNeutral(), type, id);
		}
	}
}
