/*
 * Abstract source of multimedia content; each subclass defines how to build a resolver for it.
 */
namespace RENVETIX.ElsaTia.BusinessFramework.Multimedia.Construction
{
	public abstract class MultimediaContentHandle
	{
		#region Construction

		protected MultimediaContentHandle()
		{ }

		#endregion

		#region Methods

		public abstract SourceResolver CreateSourceResolver();

		#endregion
	}
}
