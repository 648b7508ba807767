/*
 * Root of all selection sessions. Subclasses implement bound updates, cancellation by default
 * pushes a null location, and each session carries a lazily created bag of custom properties.
 */
using System.Collections.Generic;

using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.QuotationLocation;

namespace RENVETIX.ElsaTia.UI.Documents.Selection
{
	public abstract class SelectionSessionBase
	{
		public virtual void Initiated()
		{

		}

		public abstract void UpdateCurrentBounds(ILocation desiredLocation);

		public virtual void Canceled()
		{
			UpdateCurrentBounds(null);
		}



		public class CustomPropertiesContaner
		{
			private readonly Dictionary<object, object> Properties = new Dictionary<object, object>();

			public object this[object key]
			{
				get {
					Contract.RequiresNotNull(key, nameof(key));
					// A missing key yields null rather than throwing.
					this.Properties.TryGetValue(key, out var value);
					return value;
				}

				set {
					Contract.RequiresNotNull(key, nameof(key));
					this.Properties[key] = value;
				}
			}

			public bool Exists(object key)
			{
				// Unlike the indexer, this method does not check for a null key, so Dictionary
				// throws ArgumentNullException.
				return this.Properties.ContainsKey(key);
			}

			public bool Remove(object key)
			{
				return this.Properties.Remove(key);
			}
		}

		public CustomPropertiesContaner CustomProperties {
			get {
				// The container is created on first access, so a session that never uses
				// properties allocates nothing.
				return _CustomProperties ??= new CustomPropertiesContaner();
			}
		}

		private CustomPropertiesContaner _CustomProperties;
	}
}
