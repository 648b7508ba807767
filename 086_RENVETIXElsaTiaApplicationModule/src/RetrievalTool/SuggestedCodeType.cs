/*
 * Whether a suggested code refers to an entity, a category, or both.
 */
namespace RENVETIX.ElsaTia.ApplicationModules.Tools.RetrievalTool;

public enum SuggestedCodeType
{
	Entity = 0,
	Category = 1,
	Both = 2,
}
