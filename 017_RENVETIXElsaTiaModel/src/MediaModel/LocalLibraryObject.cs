using System;
using RENVETIX.ElsaTia.Core.Common;

namespace RENVETIX.ElsaTia.Model.MediaModel
{
    /// <summary>
    /// This base class defines the interface of all local library object types.
    /// It just includes the id because this is the unique common attribute for each library object.
    /// </summary>
    [InternalDoNotObfuscate]
    public class LocalLibraryObject
    {
        #region Public Properties

        /// <summary>
        /// The unique id of this library object.
        /// </summary>
        public Guid Id { get; set; }

        #endregion // Public Properties

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="LocalLibraryObject"/> class.
        /// </summary>
        public LocalLibraryObject() { }

        #endregion // Constructor
    }
}
