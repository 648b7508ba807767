namespace RENVETIX.ElsaTia.ApplicationModules.Tools.RetrievalTool;

/// <summary>
/// How several search terms are joined together.
/// </summary>
public enum SearchTermBooleanConditionType
{
	And = 0,
	Or = 1,
	/// <summary>
	/// No operator of its own: the term joins the terms before it, as And does.
	/// </summary>
	None = And,
}
