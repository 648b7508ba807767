/*
 * Ties a text span to a cell; TextEnd adds Length, e.g. 4+3=7.
 */
namespace RENVETIX.ElsaTia.BusinessFramework.Text.Surveys
{
    public readonly record struct SurveyOffsetSegment(int TextStart, int Length, int Row, int Column)
    {
        public int TextEnd => TextStart + Length;
    }
}
