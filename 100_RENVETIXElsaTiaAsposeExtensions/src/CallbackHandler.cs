/*
 * Passes Aspose.Words save, load and warning callbacks on to an IConverterCallback given through
 * SetCallbackConverter. Saved images and document parts report progress through Done, and warnings
 * forward their text. Until a receiver is set, each of these calls does nothing.
 */
using System;
using Aspose.Words.Loading;
using Aspose.Words.Saving;
using Aspose.Words;

namespace RENVETIX.ElsaTia.AsposeExtensions
{
    public class CallbackHandler : IImageSavingCallback, IDocumentPartSavingCallback,
                                   IWarningCallback, IResourceLoadingCallback
    {
        private IConverterCallback CallbackReceiver;

        void IImageSavingCallback.ImageSaving(ImageSavingArgs args)
        {
            // Each saved image reports 10 to Done, while each saved document part reports 2.
            if (this.CallbackReceiver != null)
                this.CallbackReceiver.Done(10);
        }

        ResourceLoadingAction IResourceLoadingCallback.ResourceLoading(ResourceLoadingArgs args)
        {
            // Only writes the resource URI to the console; Default lets the library load it as
            // usual.
            Console.WriteLine("imageuri " + args.Uri);
            return ResourceLoadingAction.Default;
        }

        public void SetCallbackConverter(IConverterCallback callback)
        {
            this.CallbackReceiver = callback;
        }

        public void DocumentPartSaving(DocumentPartSavingArgs args)
        {
            if (this.CallbackReceiver != null)
                this.CallbackReceiver.Done(2);
        }

        public void Warning(WarningInfo info)
        {
            this.Warning(info.Description);
        }

        public void Warning(string info)
        {
            if (this.CallbackReceiver != null)
                this.CallbackReceiver.Warning(info);
        }
    }
}
