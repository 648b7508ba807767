/*
 * Passes several document-library callbacks on to one IConverterCallback receiver, which is set
 * through SetCallbackConverter. Each saved image reports 10 units of progress, each saved document
 * part reports 2, and warnings pass on their description text. Until a receiver is set, every
 * callback does nothing, and resource loading always keeps the library's default behaviour.
 */
using Aspose.Words;
using Aspose.Words.Loading;
using Aspose.Words.Saving;

namespace RENVETIX.ElsaTia.AsposeExtensions
{
    public class CallbackHandler : Aspose.Words.Saving.IImageSavingCallback,IDocumentPartSavingCallback,IWarningCallback, IResourceLoadingCallback
    {

        #region IImageSavingCallback Members
        /// <summary>
        /// This is an explicit interface implementation, so it can only be reached through
        /// IImageSavingCallback.
        /// </summary>
        void Aspose.Words.Saving.IImageSavingCallback.ImageSaving(Aspose.Words.Saving.ImageSavingArgs e)
        {
            if (CallbackReceiver != null) { 
                CallbackReceiver.Done(10);
            }
            
        }
        #endregion

        #region IResourceLoadingCallback Members
        ResourceLoadingAction IResourceLoadingCallback.ResourceLoading(Aspose.Words.Loading.ResourceLoadingArgs args)
        {
            return ResourceLoadingAction.Default;
        }
        #endregion

        IConverterCallback CallbackReceiver;
        public void SetCallbackConverter(IConverterCallback callback) {
            CallbackReceiver = callback;
        }

        #region IDocumentPartSavingCallback Members
                
        public void DocumentPartSaving(Aspose.Words.Saving.DocumentPartSavingArgs args)
        {
            if (CallbackReceiver != null) { 
                CallbackReceiver.Done(2);
            }
        }
        #endregion

        #region IWarningCallback Members
        public void Warning(WarningInfo info)
        {
            // Both Warning overloads end in the string overload, so callers without a WarningInfo
            // can report plain text the same way.
            Warning(info.Description);
        }
        public void Warning(string info)
        {
            if (CallbackReceiver != null) { 
                CallbackReceiver.Warning(info);
            }
        }
        #endregion
    }

}
