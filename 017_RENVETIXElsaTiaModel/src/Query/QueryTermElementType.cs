/*
 * Kinds of element a query term can address, stored as a short, with Undefined as zero.
 */
namespace RENVETIX.ElsaTia.Model.Query
{
    public enum QueryTermElementType : short
    {
        Undefined = 0,          
        Tag = 1,              
        Memo,              
        Document,                        
        Quotation,                  
        NetworkView,  
    }
}
