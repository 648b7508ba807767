/*
 * Takes a change notification together with the handler meant to receive it, so the implementation
 * chooses when to invoke that handler.
 */
using System.Collections.Specialized;
using System.ComponentModel;

namespace RENVETIX.ElsaTia.UI.Documents.AnnotationModel {
    public interface IDeferredChangedEventManager {
		void OnCollectionChanged(NotifyCollectionChangedEventHandler handler, object sender, NotifyCollectionChangedEventArgs e);
		void OnPropertyChanged(PropertyChangedEventHandler handler, object sender, string propertyName);
	}
}
