/*
 * Family entity whose constructor sets an upper-case GUID identifier prefixed with "family_".
 */
using System;


namespace RENVETIX.ElsaTia.AsposeExtensions
{
    public class RENVETIXFamily : RENVETIXEntity
    {
        public RENVETIXFamily()
            : base()
        {
            ID = "family_" + Guid.NewGuid().ToString().ToUpper();
        }
    }
}
