using Microsoft.Win32;
using System;
using System.Collections.Generic;

namespace RENVETIX.ElsaTia.Common
{
    /// <summary>
    /// Provides a mechanism for obtaining information about registered applications
    /// that are able to open a file of a specific file extension. The information
    /// is obtained from the registry via the registry wrapper class.
    /// </summary>
    public partial class ProgramAssociationInfo
    {
        protected string _ProgId;
        private ClassesRootRegistryWrapper Wrapper = new ClassesRootRegistryWrapper();

        public ProgramAssociationInfo(string progId)
        {
            _ProgId = progId;
        }

        public bool AlwaysShowExtension
        {
            get
            {
                return GetAlwaysShowExt();
            }
        }

        public string Description
        {
            get
            {
                return GetDescription();
            }
        }

        public string ProgID
        {
            get
            {
                return _ProgId;
            }
        }

        public ProgramVerb[] Verbs
        {
            get
            {
                return GetVerbs();
            }
        }

        public bool Exists
        {
            get
            {
                // Check whether the program ID has been registered
                RegistryKey classesRoot = Registry.ClassesRoot;
                // Returns false for an empty ProgID. A null ProgID throws inside the try and also
                // returns false.
                try
                {
                    if (_ProgId.Length == 0)
                        return false;

                    // The system cannot find the file specified
                    if (classesRoot.OpenSubKey(_ProgId) == null)
                        return false;
                }
                catch (Exception)
                {
                    return false;
                }
                return true;
            }
        }

        protected string GetDescription()
        {
            if (Exists)
            {
                // The unnamed default value of the ProgID key holds its description.
                var key = Wrapper.Read(_ProgId, string.Empty);
                if (key == null)
                    return string.Empty;
                return key.ToString();
            }

            return string.Empty;
        }

        /// <summary>
        /// True when the ProgID key holds the value AlwaysShowExt (its data does not count).
        /// </summary>
        protected bool GetAlwaysShowExt()
        {
            if (!Exists)
                return false;

            return Wrapper.Read(_ProgId, "AlwaysShowExt") != null;
        }

        /// <summary>
        /// The verbs below the ProgID's shell key, each with the command line of its command key.
        /// </summary>
        protected ProgramVerb[] GetVerbs()
        {
            if (!Exists)
                return Array.Empty<ProgramVerb>();

            var verbs = new List<ProgramVerb>();
            foreach (var verbName in Wrapper.ReadSubKeyNames(_ProgId, "shell"))
            {
                var command = Wrapper.Read(_ProgId + @"\shell\" + verbName + @"\command", string.Empty);
                verbs.Add(new ProgramVerb(verbName, command?.ToString() ?? string.Empty));
            }

            return verbs.ToArray();
        }

        /// <summary>
        /// The command line of the "open" verb, or an empty string when the program has none.
        /// </summary>
        public string GetOpenCommand()
        {
            if (!Exists)
                return string.Empty;

            var command = Wrapper.Read(_ProgId + @"\shell\open\command", string.Empty);
            return command?.ToString() ?? string.Empty;
        }
    }
}
