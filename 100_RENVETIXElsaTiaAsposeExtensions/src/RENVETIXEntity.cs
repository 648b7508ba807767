namespace RENVETIX.ElsaTia.AsposeExtensions
{
    public class RENVETIXEntity
    {
        public string Name;
        public string Author;
        public string Comment;
        public string CommentID;
        protected string ID;

        public string GetID()
        {
            return ID;
        }
    }
}
