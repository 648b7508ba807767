namespace RENVETIX.ElsaTia.Model
{
    /// <summary>
    /// adding authentication providers here requires a bump in the engine version
    /// </summary>
    public enum AuthenticationProvider { Unknown, Windows, Google, Facebook }
}
