namespace RENVETIX.ElsaTia.ElraVan
{
    public enum LinkDirection
    {
        /// <summary>
        /// Symmetric is zero, so an unset direction reads as symmetric.
        /// </summary>
        Symmetric = 0,
        Incomming = 1,
        Outgoing = 2,
        /// <summary>
        /// The names that the report generator uses, seen from the entity that the report is
        /// about: a symmetric relation has no direction, the entity is the link's source when it
        /// is related to the other one, and its target when the other one is assigned to it.
        /// </summary>
        None = Symmetric,
        IsRelatedTo = Outgoing,
        IsAssignedTo = Incomming,
        /// <summary>
        /// Both directions at once; shown with both arrows.
        /// </summary>
        Both = 3,
    }
}
