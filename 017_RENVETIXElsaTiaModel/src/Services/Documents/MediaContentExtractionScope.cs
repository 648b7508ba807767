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
        
        SinglePage        
    }
}
