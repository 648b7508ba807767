/*
 * An immutable pair of a shell verb name and its command line. ProgramAssociationInfo.GetVerbs
 * passes an empty string when the verb has no command.
 */
namespace RENVETIX.ElsaTia.Common
{
    public class ProgramVerb
    {
        private string _Command;
        private string _Name;

        public string Command
        {
            get
            {
                return _Command;
            }
        }

        public string Name
        {
            get
            {
                return _Name;
            }
        }

        public ProgramVerb(string name, string command)
        {
            _Name = name;
            _Command = command;
        }
    }
}
