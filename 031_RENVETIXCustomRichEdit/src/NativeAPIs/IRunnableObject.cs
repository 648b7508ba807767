using System;
using System.Linq;

using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
namespace RENVETIX.CustomRichEdit.NativeAPIs
{
    /// <summary>
    /// Provides a basic mechanism by which an object implemented in a Dynamic Link Library 
    /// (DLL) server can be run and put back into the running state. 
    /// Such objects are typically loaded with instances of containers. 
    /// </summary>
    [ComImport()]
    [Guid("00000126-0000-0000-C000-000000000046")]
    [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IRunnableObject
    {
        /// <summary>
        /// Returns the class ID of this object.
        /// </summary>
        void GetRunningClass(out Guid guid);

        /// <summary>
        /// Ensures that an object is running.
        /// </summary>
        /// <param name="lpBindContext">Pointer to the bind context used in the 
        ///                     call—must supply a valid pointer</param>
        [PreserveSig]
        int Run(IntPtr lpBindContext);

        /// <summary>
        /// Returns whether an object is running. TRUE if running; otherwise FALSE.
        /// </summary>
        [PreserveSig]
        bool IsRunning();

        /// <summary>
        /// Attempts to keep an object running until IRunnableObject::LockRunning 
        /// is called again.
        /// </summary>
        /// <param name="fLock">TRUE increments the lock count, FALSE decrements the lock count.</param>
        void LockRunning(bool fLock, bool fLastUnlockCloses);

        /// <summary>
        /// Notifies the object whether it is embedded in a container.
        /// The object is informed when a container calls 
        /// IOleObject::SetClientSite that the specified object is an embedded object. 
        /// The container can set the contained state to FALSE when the object is moved 
        /// out of the embedded state, such as when it is deleted from the document, 
        /// but the object is still in the container. 
        /// Whether a contained object is running or is reloaded, it should set its state to 
        /// contained when SetContainedObject is called with TRUE. 
        /// </summary>
        /// <param name="fContained">Whether the object is contained or embedded in a container.</param>
        void SetContainedObject(bool fContained);
    }
}
