/*
 * Density and grounding counts of a coding, with change notification.
 */
using System.ComponentModel;

namespace RENVETIX.ElsaTia.Model.CoreModel
{
    public interface ICodingFrequencies : INotifyPropertyChanged
    {
        int Density { get; }
        int Grounding { get; }
    }
}
