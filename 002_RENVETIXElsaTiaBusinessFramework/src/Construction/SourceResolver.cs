/*
 * Base class for turning a content location into a Media Foundation media source; subclasses do
 * the actual resolving.
 */
namespace RENVETIX.ElsaTia.BusinessFramework.Multimedia.Construction
{
	using MediaFoundation;

	public abstract class SourceResolver
	{
		#region Properties

		/// <summary>
		/// Only UrlSourceResolver reads this, to relax extension and MIME matching.
		/// </summary>
		public bool DoNotMatchExtensionOrMimeType { get; set; }
		public MediaSource ResolveSource()
		{
			using (var resolver = MediaFoundation.SourceResolver.Create())
			{
				using (var props = PropertyStore.Create())
				{
					ResolveSource(resolver, props, out MFObjectType objType, out object unknown);
					// Any object that is not a media source is released and null is returned; a
					// returned source belongs to the caller.
					if(objType == MFObjectType.MediaSource)
						return unknown as MediaSource;
					COM.SafeRelease(ref unknown);
					return null;
				}
			}
		}

		#endregion

		#region Methods

		protected abstract void ResolveSource(
			MediaFoundation.SourceResolver resolver,
			PropertyStore properties,
			out MFObjectType type,
			out object obj);

		#endregion

		#region Construction

		protected SourceResolver()
		{

		}

		#endregion

		public string DiagnosticInfo { get; set; }
	}
}
