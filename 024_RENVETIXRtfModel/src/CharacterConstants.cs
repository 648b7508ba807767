/*
 * Named character constants for the RTF model: control characters such as carriage return, line
 * feed, tabs and form feed, plus values at the top of the 16-bit range named as group markers,
 * replacement and non-characters.
 */
namespace RENVETIX.RtfModel
{
    public class CharacterConstants
    {
        public const char Cell = '\x07';
        public const char StartOfGroup = '\xFFF9';
        public const char EndOfGroup = '\xFFFB';
        public const char ObjectReplacementCharacter = '\xFFFC';
        public const char ReplacementCharacter = '\xFFFD';
        public const char NonCharacterFFFE = '\xFFFE';
        public const char NonCharacterFFFF = '\xFFFF';
        public const char CR = '\r';
        public const char LF = '\n';
        public const char VerticalTab = '\x000B';
        public const char HorizontalTab = '\x0009';
        /// <summary>
        /// Holds the same value as HorizontalTab, so either name can be used.
        /// </summary>
        public const char Tab = '\x0009';
        public const char FormFeed = '\x000C';
        public const char UnitSeparator = '\x001F';
    }
}
