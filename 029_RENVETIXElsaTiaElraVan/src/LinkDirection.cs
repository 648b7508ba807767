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
    }
}
