namespace RENVETIX.ElsaTia.Model.CoreModel
{
    /// <summary>
    /// Data types of variables.
    /// </summary>
    public enum VariableType
    {
        Text,
        Number,
        Boolean,
        Date,
        Time,
        DateTime,

        /// <summary>
        /// Names callers use for the types above.
        /// </summary>
        YesNo = Boolean,
        DateAndTime = DateTime,
        TimeOfDay = Time,
    }
}
