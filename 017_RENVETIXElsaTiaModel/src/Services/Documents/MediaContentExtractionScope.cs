using RENVETIX.ElsaTia.Core.Common;
using RENVETIX.ElsaTia.Model.MediaModel;

namespace RENVETIX.ElsaTia.Model.Services.Documents
{    
    /// <summary>
    /// Unknown (0) stands for a scope that is not set.
    /// </summary>
    public enum MediaContentExtractionScope
    {        
        Unknown,

        Location, 
        
        SinglePage,

        /// <summary>
        /// A part inside the limiting location.
        /// </summary>
        SubLocation = 3,

        /// <summary>
        /// Names callers use: the limiting location as given, and the whole page that it names
        /// (fitted into the requested size).
        /// </summary>
        EntryLocation = Location,
        Page = SinglePage,
        CompleteDocument = SinglePage,
        MatchingSize = SinglePage,
    }
}
