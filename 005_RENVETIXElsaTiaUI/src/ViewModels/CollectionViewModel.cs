/*
 * Exposes a source sequence as a bindable list without converting its items: each rebuild copies
 * the source into a new array, and list building is on from construction because nothing has to be
 * set up first.
 */
using System.Collections.Generic;
using System.Linq;

namespace RENVETIX.ElsaTia.UI.ViewModels
{
    public class CollectionViewModel<TItem> : CollectionViewModelBase<TItem, TItem>
    {
        public CollectionViewModel(IEnumerable<TItem> source, bool isInInitialState = false, int initialCountLimit = 1, int retryAttempts = 3) : base(true, source, isInInitialState, initialCountLimit, retryAttempts)
        {
        }

        public CollectionViewModel(object bindingSource, string path, bool isInInitialState = false, int initialCountLimit = 1, int retryAttempts = 3) : base(true, bindingSource, path, isInInitialState, initialCountLimit, retryAttempts)
        {
        }

        protected override TItem[] ConvertSourceItemsOverride(IEnumerable<TItem> sourceItems) => sourceItems.ToArray();
    }
}
