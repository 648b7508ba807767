/*
 * Writes or clears a demo status value for a project through StoreProjectStatusAction on a given
 * database file. The stored value is a SHA-256 digest of the project id, so it is tied to that
 * project; clearing writes null. The static methods build a throwaway helper for one-off calls.
 */
using System;
using System.Security.Cryptography;
using System.Text;
using DemoProject = RENVETIX.ElsaTia.Model.CoreModel.Project;
using Project = RENVETIX.ElsaTia.Model.CoreModel.Project;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.Core;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Projects
{
	public class DemoLicenceHelper
	{
        private ApplicationSession Session;
		private DemoProject Project;
        private string DatabaseFilename;

        public DemoLicenceHelper(ApplicationSession session, DemoProject project, string name)
        {
            DatabaseFilename = name;
			Session = session;
            Project = project;
		}

        /// <summary>
        /// The digest of Project.Id is passed as the status, so the project given to the
        /// constructor must not be null.
        /// </summary>
        public void SetStatus(WorkUnit workUnit)
        {
            byte[] status = ComputeHash(Project.Id);
	        StoreProjectStatusAction action = new StoreProjectStatusAction(DatabaseFilename, Session);
            StoreProjectStatusAction.Parameters parameters = default(StoreProjectStatusAction.Parameters);
            parameters.Status = status;
            action.Execute(workUnit, parameters);
        }

        /// <summary>
        /// Stores null as the status, using the same database file and session as SetStatus.
        /// </summary>
        public void ResetStatus(WorkUnit workUnit)
        {
            StoreProjectStatusAction action = new StoreProjectStatusAction(DatabaseFilename, Session);
            StoreProjectStatusAction.Parameters parameters = default(StoreProjectStatusAction.Parameters);
            parameters.Status = null;
            action.Execute(workUnit, parameters);
        }

        /// <summary>
        /// Formats the id with the "N" specifier, encodes it as UTF-8 and hashes all of those
        /// bytes, giving a 32-byte digest that is the same for the same id every time.
        /// </summary>
        private byte[] ComputeHash(Guid projectID)
        {
            string id = projectID.ToString("N".NlsNeutral());
            SHA256 sha = SHA256.Create();
            byte[] hashData = sha.ComputeHash(Encoding.UTF8.GetBytes(id),
                0, Encoding.UTF8.GetByteCount(id));
	        return hashData;
        }

        public static void SetStatus(ApplicationSession session, Project project,
	        string databaseFile, WorkUnit workUnit)
        {
        	DemoLicenceHelper helper = new DemoLicenceHelper(session, project, databaseFile);
            helper.SetStatus(workUnit);
        }
        
        public static void ResetStatus(ApplicationSession session, Project project,
	        string databaseFile, WorkUnit workUnit)
        {
        	DemoLicenceHelper helper = new DemoLicenceHelper(session, project, databaseFile);
            helper.ResetStatus(workUnit);
        }
    }
}
