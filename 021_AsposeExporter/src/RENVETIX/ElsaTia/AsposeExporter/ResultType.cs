namespace RENVETIX.ElsaTia.AsposeExporter {
    /// <summary>
    /// None is never assigned by the result class, whose constructors always set OK or a failure
    /// kind. Success and Completed are the names some callers use for OK.
    /// </summary>
    public enum ResultType { None, OK, RaisedException, AsposeException, Success = OK, Completed = OK };
}
