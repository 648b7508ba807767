namespace RENVETIX.ElsaTia.AsposeExporter {
    /// <summary>
    /// None is never assigned by the result class, whose constructors always set OK or a failure
    /// kind.
    /// </summary>
    public enum ResultType { None, OK, RaisedException, AsposeException };
}
