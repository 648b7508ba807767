/*
 * A converter type derived from RENVETIXConverter whose only member is an empty constructor.
 */
using Aspose.Words;
using Aspose.Words.Lists;

namespace RENVETIX.ElsaTia.AsposeExtensions
{
    public class EverNoteConverter : RENVETIXConverter
    {
        public EverNoteConverter()
        {
        }
    }
}
