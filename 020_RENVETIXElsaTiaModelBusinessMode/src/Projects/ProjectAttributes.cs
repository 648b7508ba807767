/*
 * Mutable struct grouping a loaded flag, an id, and status and password byte arrays, which default
 * to null.
 */
namespace RENVETIX.ElsaTia.Model.BusinessModel.Projects
{
    using System;

    public struct ProjectAttributes
    {
        public bool Loaded;

        public Guid Id;

        public byte[] Status;

        public byte[] Password;
    }
}
