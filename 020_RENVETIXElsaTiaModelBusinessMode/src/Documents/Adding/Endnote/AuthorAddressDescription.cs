/*
 * Holds an author address as one StyleDescription per child element of the address element. It
 * also holds their joined plain text, which the constructor computes once.
 */
using System.Collections.Generic;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Documents.Adding.Endnote
{
    public class AuthorAddressDescription: AbstractEndnoteDescription
    {
        public List<StyleDescription> AddressParts { get; }
        public string PlainAddress { get; }

        public AuthorAddressDescription(SSDXElement addressData)
        {
            AddressParts = new List<StyleDescription>();
            addressData.WithAllChildElementsDo((child) =>
            {
                AddressParts.Add(new StyleDescription(child));
            });
            PlainAddress = PlainText(AddressParts);
        }

        /// <summary>
        /// A missing address element gives null, so callers can pass a GetChildNamed result
        /// straight in. The constructor itself would dereference the null.
        /// </summary>
        public static AuthorAddressDescription CreateDescription(SSDXElement addressData)
        {
            if (addressData == null)
            {
                return null;
            }
            return new AuthorAddressDescription(addressData);
        }
    }
}
