/*
 * Reads the contributors of an imported reference into five author lists, one per contributor
 * kind. ContributorsDescription looks up a named child element for each kind and builds an
 * AuthorDescription for every child of each one it finds. A kind that is absent keeps an empty
 * list, never null. AuthorDescription copies the name attributes, then fills FullName and LastName
 * from each other or from the name parts when they are missing.
 */
using System.Collections.Generic;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Documents.Adding.Endnote
{
    public class ContributorsDescription : AbstractEndnoteDescription
    {
        public List<AuthorDescription> Authors { get; private set; }
        public List<AuthorDescription> SecondaryAuthors { get; private set; }
        public List<AuthorDescription> TertiaryAuthors { get; private set; }
        public List<AuthorDescription> SubsidiaryAuthors { get; private set; }
        public List<AuthorDescription> TranslatedAuthors { get; private set; }

        public ContributorsDescription(SSDXElement contributorsData)
        {
            Authors = new List<AuthorDescription>();
            SecondaryAuthors = new List<AuthorDescription>();
            TertiaryAuthors = new List<AuthorDescription>();
            SubsidiaryAuthors = new List<AuthorDescription>();
            TranslatedAuthors = new List<AuthorDescription>();
            ParseData(contributorsData);
        }
      
        /// <summary>
        /// A missing contributors element gives null instead of an object with five empty lists.
        /// </summary>
        public static ContributorsDescription CreateDescription(SSDXElement element)
        {
            if (element == null)
            {
                return null;
            }
            return new ContributorsDescription(element);
        }

        /// <summary>
        /// Each kind is looked up on its own, so any subset may be present. A list is replaced only
        /// when its element exists.
        /// </summary>
        private void ParseData(SSDXElement contributorsData)
        {
           SSDXElement authorsData = contributorsData.GetChildNamed("authors".NlsNeutral());
            if (authorsData != null)
            {
                Authors = GetAuthors(authorsData);
            }
            authorsData = contributorsData.GetChildNamed("secondary-authors".NlsNeutral());
            if (authorsData != null)
            {
                SecondaryAuthors = GetAuthors(authorsData);
            }
            authorsData = contributorsData.GetChildNamed("tertiary-authors".NlsNeutral());
            if (authorsData != null)
            {
                TertiaryAuthors = GetAuthors(authorsData);
            }
            authorsData = contributorsData.GetChildNamed("subsidiary-authors".NlsNeutral());
            if (authorsData != null)
            {
                SubsidiaryAuthors = GetAuthors(authorsData);
            }
            authorsData = contributorsData.GetChildNamed("translated-authors".NlsNeutral());
            if (authorsData != null)
            {
                TranslatedAuthors = GetAuthors(authorsData);
            }
        }

        /// <summary>
        /// Every child element becomes an author, whatever its name. An element with no children
        /// gives an empty list.
        /// </summary>
        private List<AuthorDescription> GetAuthors(SSDXElement authorsData)
        {
            List<AuthorDescription> authors = new List<AuthorDescription>();
            authorsData.WithAllChildElementsDo((child) =>
            {
                authors.Add(new AuthorDescription(child));
            });
            return authors;
        }
    }

    public class AuthorDescription
    {
        public string Salutation { get; }
        public string Initials { get; }
        public string MiddleInitials { get; }
        public string FirstName { get; }
        public string LastName { get; }
        public string Role { get; }
        public string Title { get; }
        public string Suffix { get; }
        public string CorporateName { get; }
        public string FullName { get; }

        /// <summary>
        /// The checks below treat only a null attribute as absent. An empty attribute is used as it
        /// is, so an empty first name with last name Smith gives "Smith, ".
        /// </summary>
        public AuthorDescription(SSDXElement authorData)
        {
            Salutation = authorData.GetStringAttributeNamed("salutation".NlsNeutral());
            Initials = authorData.GetStringAttributeNamed("initials".NlsNeutral());
            MiddleInitials = authorData.GetStringAttributeNamed("middle-initial".NlsNeutral());
            FirstName = authorData.GetStringAttributeNamed("first-name".NlsNeutral());
            LastName = authorData.GetStringAttributeNamed("last-name".NlsNeutral());
            Title = authorData.GetStringAttributeNamed("title".NlsNeutral());
            Role = authorData.GetStringAttributeNamed("role".NlsNeutral());
            CorporateName = authorData.GetStringAttributeNamed("corp-name".NlsNeutral());
            Suffix = authorData.GetStringAttributeNamed("suffix".NlsNeutral());
            FullName = authorData.GetStringContent();
            // Without text content, FullName is built from the name parts. Both parts give "Last,
            // First", so Smith and Anna give "Smith, Anna". Only one part gives that part, and
            // neither gives the literal "NN".
            if (FullName == null)
            {
                if (FirstName == null)
                {
                    if (LastName == null)
                    {
                        FullName = "NN".NlsNeutral();
                    }
                    else FullName = LastName;
                }
                else
                {
                    if (LastName == null)
                    {
                        FullName = FirstName;
                    }
                    else FullName = LastName + ", ".NlsNeutral() + FirstName;
                }
            }
            // FullName is never null here, because the branch above fills it. LastName takes the
            // text before the first comma, or all of it: "Smith, Anna" gives "Smith" and "Acme
            // Corp" gives "Acme Corp".
            if (LastName == null)
            {
                int idx = FullName.IndexOf(',');
                if (idx >= 0)
                {
                    LastName = FullName.Substring(0, idx);
                }
                else LastName = FullName;
            }
        }
    }
}
