/*
 * Describes an author as either a User, whose name is copied, or just a name string; IsUser tells
 * which of the two it is.
 */
using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.TextQuery;

public class AuthorViewModel
{
    public User Author { get; private set; }

    public string AuthorName { get; private set; }

    public bool IsUser => Author != null;

    public AuthorViewModel(User user)
    {
        Author = user;
        // Throws if user is null, because Name is read from it.
        AuthorName = Author.Name;
    }

    public AuthorViewModel(string authorName)
    {
        Author = null;
        AuthorName = authorName;
    }
}
