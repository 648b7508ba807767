/*
 * Names the two kinds of word list, stop and go, with several alias spellings that map onto the
 * same two values.
 */
using RENVETIX.ElsaTia.Core.Common;

namespace RENVETIX.ElsaTia.Model.NaturalLanguageProcessing.StopAndGo
{
    public enum WordListType
    {
        StopList = 0,                   
        GoList = 1,                     
                                        
        /// <summary>
        /// Default aliases StopList, so an unset field, which holds zero, reads as a stop list.
        /// </summary>
        Default = StopList,             

        /// <summary>
        /// Names callers use for the two kinds.
        /// </summary>
        Stop = StopList,
        Go = GoList,
        Stoplist = StopList,
        Golist = GoList,
    }
}
