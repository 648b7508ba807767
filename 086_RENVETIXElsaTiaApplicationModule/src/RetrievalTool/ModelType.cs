/*
 * Choice between a normal and an advanced model, with None as zero.
 */
namespace RENVETIX.ElsaTia.ApplicationModules.Tools.RetrievalTool;

public enum ModelType
{
	None = 0,
	Normal = 1,
	Advanced = 2,
}
