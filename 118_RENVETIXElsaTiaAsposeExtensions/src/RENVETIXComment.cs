/*
 * Comment entity that also records the path of its text file.
 */
using System;


namespace RENVETIX.ElsaTia.AsposeExtensions
{
    public class RENVETIXComment : RENVETIXEntity
    {
        public String Fileloc;
        public RENVETIXComment() : base()
        {
        }
    }
}
