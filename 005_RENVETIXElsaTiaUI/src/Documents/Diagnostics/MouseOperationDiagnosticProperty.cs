/*
 * Defines a name/value pair and a helper that expands one name and many values into one pair per
 * value. The helper returns an empty sequence when values is null.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace RENVETIX.ElsaTia.UI.Documents.Diagnostics
{
	public struct MouseOperationDiagnosticProperty
	{
		public string Name
		{
			get;
			private set;
		}
		public
		object Value
		{
			get;
			private set;
		}
		public MouseOperationDiagnosticProperty(string name, object value)
		: this()
		{
			Name = name;
			Value = value;
		}

		#region public static methods
		public static IEnumerable<MouseOperationDiagnosticProperty> MultipleItems(string name, IEnumerable<object> values)
		{
			if(values == null)
				return Array.Empty<MouseOperationDiagnosticProperty>();

			// Select is lazy, so the pairs are built only when the result is enumerated.
			return values.Select(delegate (object value)
			{
				return new MouseOperationDiagnosticProperty(name, value);
			});
		}
		#endregion 
	}
}
