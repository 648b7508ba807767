/*
 * Holds one object, exposed read-only as Model.
 */
using System;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Managers
{
    public class GroupViewModel
    {
        public Object Model { get; }
    }
}
