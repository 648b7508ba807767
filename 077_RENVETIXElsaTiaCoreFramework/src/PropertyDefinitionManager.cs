/*
 * Keeps one process-wide registry from PropertyObject types to the property definitions declared
 * for them, filled as each definition is constructed. GetProperties returns a type's own
 * definitions followed by those of each base type. It reads them from a compiled map that is
 * rebuilt lazily after any registration and extended on demand for subclasses without definitions
 * of their own. One lock guards both maps.
 */
using System;
using System.Collections.Generic;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.CoreFramework
{
	public class PropertyDefinitionManager
	{
		#region Public members

		public static readonly PropertyDefinitionManager Current = new PropertyDefinitionManager();

		#endregion

		#region " Construction "

		private PropertyDefinitionManager()
		{
		}

		#endregion

		#region " Internal methods "

		internal void RegisterProperty<TObject, TValue>(PropertyDefinition<TObject, TValue> property)
			where TObject : PropertyObject
		{
			Contract.RequiresNotNull(property, "property");
			lock (SyncLock)
			{
				List<PropertyDefinition> list = null;
				TypePropertyListMap.TryGetValue(typeof(TObject), out list);
				if (list == null)
				{
					list = new List<PropertyDefinition>();
					TypePropertyListMap.Add(typeof(TObject), list);
				}
				// Duplicates are not checked. Clearing the compiled map makes the next
				// GetProperties rebuild it so new definitions appear, while collections returned
				// earlier keep their old contents.
				list.Add(property);
				CompiledTypePropertyListMap = null;
			}
		}

		#endregion

		#region " Public methods "

		#region " Public methods: interface "

		public IReadOnlyCollection<PropertyDefinition> GetProperties(Type type)
		{
			Contract.RequiresNotNull(type, "type");
			lock (SyncLock)
			{
				if (CompiledTypePropertyListMap == null)
				{
					CompiledTypePropertyListMap = GetCompiledTypePropertyListMap();
				}

				IReadOnlyCollection<PropertyDefinition> list = null;
				CompiledTypePropertyListMap.TryGetValue(type, out list);
				if (list != null)
				{
					return list;
				}

				// A PropertyObject subclass that registered nothing still inherits its bases'
				// definitions, and its result is cached in the compiled map. Any other type gets
				// the shared empty array.
				if (typeof(PropertyObject).IsAssignableFrom(type))
				{
					GetCompiledTypePropertyListMap(type, CompiledTypePropertyListMap);
					CompiledTypePropertyListMap.TryGetValue(type, out list);
					if (list != null)
					{
						return list;
					}
				}

				return EmptyPropertyDefinitions;
			}
		}

		#endregion

		#endregion

		#region " Private methods "

		private Dictionary<Type, IReadOnlyCollection<PropertyDefinition>> GetCompiledTypePropertyListMap()
		{
			var map = new Dictionary<Type, IReadOnlyCollection<PropertyDefinition>>();
			foreach (Type type in TypePropertyListMap.Keys)
			{
				GetCompiledTypePropertyListMap(type, map);
			}

			return map;
		}

		private void GetCompiledTypePropertyListMap(Type t,
			Dictionary<Type, IReadOnlyCollection<PropertyDefinition>> result)
		{
			var list = new List<PropertyDefinition>();
			// Walks from t up to object, so derived definitions come first. If B derives from A, A
			// registers a1 and B registers b1, then B gets [b1, a1].
			for (Type i = t; i != null; i = i.BaseType)
			{
				List<PropertyDefinition> typeProperties = null;
				TypePropertyListMap.TryGetValue(i, out typeProperties);
				if (typeProperties != null)
				{
					list.AddRange(typeProperties);
				}
			}

			result.Add(t, list.AsReadOnly());
		}

		#endregion

		#region " Private members "

		private static readonly PropertyDefinition[] EmptyPropertyDefinitions = Array.Empty<PropertyDefinition>();

		private readonly Dictionary<Type, List<PropertyDefinition>> TypePropertyListMap =
			new Dictionary<Type, List<PropertyDefinition>>();

		private Dictionary<Type, IReadOnlyCollection<PropertyDefinition>> CompiledTypePropertyListMap;
		private readonly object SyncLock = new object();

		#endregion
	}
}
