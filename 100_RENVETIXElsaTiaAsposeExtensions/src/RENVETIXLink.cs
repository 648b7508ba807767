/*
 * Ties a quotation id to a code id and the code's name.
 */
namespace RENVETIX.ElsaTia.AsposeExtensions
{
	public class RENVETIXLink
	{
		public string ObjID;
		public string QRefID;
		public string CodeName;

		public RENVETIXLink(string obj, string QRef, string name)
		{
			this.ObjID = obj;
			this.QRefID = QRef;
			this.CodeName = name;
		}
	}
}
