/*
 * Marks a special-path resource as managed and gives it a ManagedLibrary slot, while both
 * constructors simply forward the id, given as a string or an Id value, and the optional path to
 * the base class.
 */
using RENVETIX.ElsaTia.DataAccessLayer.Common;
using RENVETIX.ElsaTia.FileManager;
using RENVETIX.ElsaTia.File.Managers;
using RENVETIX.ElsaTia.Model;
using RENVETIX.ElsaTia.Model.BusinessModel;
using RENVETIX.ElsaTia.Model.BusinessModel.Codes;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents;
using RENVETIX.ElsaTia.Model.BusinessModel.Families;
using RENVETIX.ElsaTia.Model.BusinessModel.Managers;
using RENVETIX.ElsaTia.Model.BusinessModel.Networks;
using RENVETIX.ElsaTia.Model.BusinessModel.Reports;
using RENVETIX.ElsaTia.Model.BusinessModel.Segments;
using RENVETIX.ElsaTia.ProjectTransfer.Legacy.Import;

namespace RENVETIX.ElsaTia.Legacy
{
    public class LegacyProjectSpecialPathManagedResource : LegacyProjectSpecialPathResource
    {
        /// <summary>
        /// Neither constructor sets this, so it stays null until code in the same assembly assigns
        /// it.
        /// </summary>
        internal ManagedLibrary Library; // Only used when IsManaged==true
        /// <summary>
        /// Always true, whichever constructor built the object.
        /// </summary>
        public override bool IsManaged { get => true; }

        public LegacyProjectSpecialPathManagedResource(string specialPathIdString, string specialPath = null)
            : base(specialPathIdString, specialPath) { }

        public LegacyProjectSpecialPathManagedResource(LegacyProjectSpecialPathResource.Id specialPathId, string specialPath = null)
            : base(specialPathId, specialPath) { }
    }
}
