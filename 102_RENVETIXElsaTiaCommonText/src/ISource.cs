/*
 * Produces content by feeding it into the given document builder.
 */
namespace RENVETIX.ElsaTia.Common.Text {
	using JetBrains.Annotations;

	public interface ISource {
		void Emit([NotNull] DocumentBuilder builder);
	}
}
