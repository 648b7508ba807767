/*
 * Base entity holding a name, author, comment text and comment id, plus an ID that GetID returns
 * and that the subclasses set in their constructors.
 */
using System;


namespace RENVETIX.ElsaTia.AsposeExtensions
{
    public class RENVETIXEntity
    {
        public String Name, Author, Comment, CommentId;
        protected String ID;
        public RENVETIXEntity()
        {
        }

        public String GetID()
        {
            return ID;
        }
    }
}
