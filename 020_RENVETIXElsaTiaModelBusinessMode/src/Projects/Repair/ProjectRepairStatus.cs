namespace RENVETIX.ElsaTia.Model.BusinessModel.Projects.Repair
{
    public enum ProjectRepairStatus
    {
        /// <summary>
        /// Valid is zero, the default.
        /// </summary>
        Valid,

        DataRepairFailed,

        DataRepairSucceeded,

        ModelRepairSucceeded,

        /// <summary>
        /// At most one of DataRepairSucceeded and ModelRepairSucceeded is equivalent to
        /// this enumeration constant.
        /// </summary>
        DataAndModelRepairSucceeded,

        ModelRepairFailed,

        /// <summary>
        /// Combined outcome: data repair succeeded while model repair failed.
        /// </summary>
        DataRepairSucceededModelRepairFailed,
    }
}
