using System.Windows.Documents;

namespace RENVETIX.ElsaTia.UI.Filters
{
    /// <summary>
    /// One choosable value of a criterion together with the formatted text that shows it.
    /// </summary>
    public class DisplayOption<TOption>
    {
        public DisplayOption(TOption option, Span text)
        {
            Option = option;
            Text = text;
        }

        public TOption Option { get; }

        public Span Text { get; }

        public override string ToString() => Option?.ToString() ?? string.Empty;
    }
}
