/*
 * Defines the states for tracking line breaks and leading text.
 */
using System.Drawing.Imaging;

public enum TextStates
{
    NORMAL,
    BREAK,
    CARRIAGE,
    CARRIAGEBREAK,
    NEWLINE,
    LEAD
}
