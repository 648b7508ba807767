/*
 * Abstracts where an image's bytes come from, using two private implementations that are reached
 * only through the static factories. One wraps a caller-supplied stream factory and has no Url or
 * path. The other asks an IImageLoader about a Url and falls back to
 * NullImageLoader.PlaceholderImages whenever the loader returns null. The base GetDataAsync just
 * wraps the synchronous result, so only the loader-backed image does asynchronous work.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using RENVETIX.ElsaTia.Common.Text.Sources;

namespace RENVETIX.ElsaTia.Common.Text.DocumentModel {
    public abstract class ImageData {
        public ImageData(Uri url) {
            Url = url;
        }

        public Uri Url { get; }

        public abstract Stream GetData();

        public abstract string GetPath();

        public virtual Task<Stream> GetDataAsync() =>
            Task.FromResult(GetData());

        public static ImageData FromStream(Func<Stream> imageDataFactory) {
            Contract.RequiresNotNull(imageDataFactory, nameof(imageDataFactory));

            return new StreamImageData(imageDataFactory);
        }

        public static ImageData FromImageLoader(IImageLoader imageLoader, Uri url) {
            Contract.RequiresNotNull(imageLoader, nameof(imageLoader));
            Contract.RequiresNotNull(url, nameof(url));

            return new ExternalImageData(imageLoader, url);
        }

        private class StreamImageData : ImageData {
            private Func<Stream> ImageDataFactory { get; }

            public StreamImageData(Func<Stream> imageDataFactory) : base(null) {
                ImageDataFactory = imageDataFactory;
            }

            /// <summary>
            /// The factory runs on every call, so each GetData call receives whatever stream the
            /// factory produces at that moment.
            /// </summary>
            public override Stream GetData() {
                return ImageDataFactory.Invoke();
            }

            public override string GetPath() {
                return null;
            }
        }

        private class ExternalImageData : ImageData {
            private IImageLoader ImageLoader { get; }

            public ExternalImageData(IImageLoader imageLoader, Uri url) : base(url) {
                ImageLoader = imageLoader;
            }

            public override Stream GetData() {
                return ImageLoader.GetImageData(Url) ?? NullImageLoader.PlaceholderImages.GetImageData(Url);
            }

            public override string GetPath() {
                return ImageLoader.GetPath(Url) ?? NullImageLoader.PlaceholderImages.GetPath(Url);
            }

            /// <summary>
            /// Only the loader is awaited; the placeholder is fetched synchronously, and
            /// ConfigureAwait(false) keeps the continuation off the caller's synchronization
            /// context.
            /// </summary>
            public override async Task<Stream> GetDataAsync() {
                return await ImageLoader.GetImageDataAsync(Url).ConfigureAwait(false)
                       ?? NullImageLoader.PlaceholderImages.GetImageData(Url);
            }
        }
    }
}
