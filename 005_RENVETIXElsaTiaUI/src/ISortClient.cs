/*
 * Describes sorting by a path plus untyped expression and comparison delegates.
 */
using System;

namespace RENVETIX.ElsaTia.UI {
	public interface ISortClient {		
		string SortPath { get; }
		Delegate SortExpression { get; }
		Delegate SortComparison { get; }
	}
}
