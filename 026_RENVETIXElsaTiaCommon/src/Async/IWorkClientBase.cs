/*
 * Contract for a worker's cancel state and progress range; one SetProgress overload sets only the
 * value, the other also redefines minimum and maximum.
 */
namespace RENVETIX.ElsaTia.Common.Async
{
    public interface IWorkClientBase
    {
        bool   IsCancelable { get; }
        bool   IsCancelEnabled { get; set; }
        bool   IsCanceled     { get; }
        bool   IsProgressVisible { get; set; }
        double ProgressMinimum    { get; }
        double ProgressMaximum    { get; }
        double ProgressValue      { get; }
        bool   SetProgress(double value);
        bool   SetProgress(double minimumValue, double maximumValue, double currentValue);
    }
}
