// Stand-in for the Media Foundation wrapper's COM base classes (MediaFoundation.COM, COM<T>), written
// from the callers in parts 044 and 002. Media Foundation's objects are COM objects; here they are
// managed objects, and the "IUnknown pointer" that the wrappers pass around is a handle into a table
// of those objects (see Native). A wrapper holds one handle and releases it when disposed.
using System;
using System.Runtime.InteropServices;
using MediaFoundation.Core.Interfaces;
using MediaFoundation.Misc.Classes;

namespace MediaFoundation
{
    /// <summary>
    /// Makes a wrapper from an object's handle; the wrapper takes the reference and zeroes the handle.
    /// </summary>
    public delegate T FromUnknown<T>(ref nint unknown);

    /// <summary>
    /// Base of the wrappers of Media Foundation objects.
    /// </summary>
    public abstract class COM : IDisposable
    {
        private nint Unknown;

        protected COM(nint unknown)
        {
            Unknown = unknown;
        }

        /// <summary>The interface the wrapper uses; null for the untyped base.</summary>
        internal virtual Type InterfaceType => null;

        /// <summary>
        /// The wrapped object.
        /// </summary>
        public object AccessInterface() => Native.Get(Unknown);

        /// <summary>
        /// Releases the wrapped object; calling it again does nothing.
        /// </summary>
        public void Dispose()
        {
            Native.Release(ref Unknown);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Throws the Media Foundation error for a failed result.
        /// </summary>
        public static void ThrowIfNotOK(int result)
        {
            if (result < 0)
                throw new COMException(MFError.GetErrorText(result), result);
        }

        /// <summary>
        /// Throws for a failed result after releasing the object that the call handed out.
        /// </summary>
        public static void ThrowIfNotOKAndReleaseInterface(int result, ref nint unknown)
        {
            if (result < 0)
                Native.Release(ref unknown);
            ThrowIfNotOK(result);
        }

        /// <summary>
        /// Throws for a failed result after disposing the value that the call was to fill.
        /// </summary>
        public static void ThrowIfNotOKAndDisposePropVariant(int result, PropVariant value)
        {
            if (result < 0)
                value?.Dispose();
            ThrowIfNotOK(result);
        }

        /// <summary>
        /// Releases a wrapper (or another disposable object) and clears the reference.
        /// </summary>
        public static void SafeRelease(ref object obj)
        {
            if (obj is IDisposable disposable)
                disposable.Dispose();
            obj = null;
        }

        /// <summary>
        /// Releases a wrapper (or another disposable object) and clears the reference.
        /// </summary>
        public static void SafeRelease<T>(ref T obj) where T : class
        {
            if (obj is IDisposable disposable)
                disposable.Dispose();
            obj = null;
        }

        /// <summary>
        /// Checks that the caller may use Media Foundation's objects on this thread; the stand-in's
        /// objects are managed objects that every thread may use.
        /// </summary>
        public static void VerifyAccess()
        {
        }

        /// <summary>
        /// The wrapped object's interface as an object (a new reference, released by the caller).
        /// </summary>
        public object GetInterface() => AccessInterface();

        /// <summary>
        /// The wrapped object as another wrapper (QueryInterface), or null when it does not have
        /// that wrapper's interface.
        /// </summary>
        public T GetComObject<T>(FromUnknown<T> fromUnknown) where T : COM => GetComObjectOrNull(fromUnknown);

        /// <summary>
        /// The wrapped object as another wrapper (QueryInterface), or null when it does not have
        /// that wrapper's interface.
        /// </summary>
        public T GetComObjectOrNull<T>(FromUnknown<T> fromUnknown) where T : COM
        {
            object target = AccessInterface();
            nint unknown = Native.Add(target);
            T result = fromUnknown(ref unknown);
            if (result != null && result.InterfaceType != null && !result.InterfaceType.IsInstanceOfType(target))
            {
                result.Dispose();
                return null;
            }
            return result;
        }

        /// <summary>
        /// A service of the wrapped object (IMFGetService::GetService), made into a wrapper.
        /// </summary>
        public T GetService<T>(Guid service, FromUnknown<T> fromUnknown)
        {
            if (AccessInterface() is not IMFGetService getService)
                throw new COMException(MFError.GetErrorText(MFError.MF_E_UNSUPPORTED_SERVICE), MFError.MF_E_UNSUPPORTED_SERVICE);
            ThrowIfNotOKAndReleaseInterface(getService.GetService(service, Guid.Empty, out nint unknown), ref unknown);
            return fromUnknown(ref unknown);
        }
    }

    /// <summary>
    /// Base of the wrappers of Media Foundation objects of one interface.
    /// </summary>
    public abstract class COM<TInterface> : COM where TInterface : class
    {
        protected COM(nint unknown) : base(unknown)
        {
        }

        internal override Type InterfaceType => typeof(TInterface);

        /// <summary>
        /// The wrapped object's interface.
        /// </summary>
        protected TInterface Interface => AccessInterface();

        /// <summary>
        /// The wrapped object's interface.
        /// </summary>
        public new TInterface AccessInterface() => (TInterface)base.AccessInterface();
    }

    /// <summary>
    /// Release of any object that may hold a COM reference.
    /// </summary>
    public static class SafeReleaseExtensions
    {
        /// <summary>
        /// Releases the object when it holds a reference (is disposable); does nothing for null.
        /// </summary>
        public static void SafeRelease(this object obj)
        {
            if (obj is IDisposable disposable)
                disposable.Dispose();
        }
    }

    /// <summary>
    /// Calls on wrappers of IMFGetService.
    /// </summary>
    public static class GetServiceExtensions
    {
        /// <summary>
        /// The given service of the object, made into a wrapper.
        /// </summary>
        public static T Get<T>(this COM<IMFGetService> self, Guid service, FromUnknown<T> fromUnknown)
            => self.GetService(service, fromUnknown);
    }
}
