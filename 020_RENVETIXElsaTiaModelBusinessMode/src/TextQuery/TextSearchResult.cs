/*
 * Pairs the location of one text hit with its HitText snippet, which TextMatchEnvironment assigns
 * after construction.
 */
using RENVETIX.ElsaTia.Model.QuotationLocation;

namespace RENVETIX.ElsaTia.Model.BusinessModel.TextQuery
{
    public class TextSearchResult
    {
        #region Properties

        public ILocation Location { get; }

        public HitText HitText { get; set; }

        #endregion

        public TextSearchResult(ILocation location)
        {
            this.Location = location;
        }
    }
}
