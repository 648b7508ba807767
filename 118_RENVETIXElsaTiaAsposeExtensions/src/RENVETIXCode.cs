/*
 * Code entity whose constructor sets an upper-case GUID identifier prefixed with "code_".
 */
using System;


namespace RENVETIX.ElsaTia.AsposeExtensions
{
    public class RENVETIXCode : RENVETIXEntity
    {
        public RENVETIXCode()
            : base()
        {
            ID = "code_" + Guid.NewGuid().ToString().ToUpper();
        }
    }
}
