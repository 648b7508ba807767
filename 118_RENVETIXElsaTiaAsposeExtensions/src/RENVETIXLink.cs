/*
 * Link from a quotation id (ObjID) to a code id (QRefID) and the code's name, written as one ilink
 * element.
 */
using System;


namespace RENVETIX.ElsaTia.AsposeExtensions
{
    public class RENVETIXLink
    {
        public string ObjID, QRefID, CodeName;
        public RENVETIXLink(String obj, String QRef, String name)
        {
            ObjID = obj;
            QRefID = QRef;
            CodeName = name;
        }
    }
}
