/*
 * Immutable pair of a parsed size, null when the text was not a number, and the user action that
 * produced it.
 */
namespace RENVETIX.ElsaTia.UI.Controls.TextEditor;

public class SizeInformation
{
    public double? Size { get; }

    public SetReasonEnum SetReason { get; }

    public SizeInformation(double? size, SetReasonEnum reason)
    {
        this.Size = size;
        this.SetReason = reason;
    }

    public enum SetReasonEnum
    {
        Unknown,
        EnterKey,
        DropDownClosed,
        LostFocus,
    }
}
