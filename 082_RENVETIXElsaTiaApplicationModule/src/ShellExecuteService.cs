/*
 * Starts a file, an application or a registered handler through the operating-system shell as a
 * session service, reporting success as a bool instead of throwing. Callers use the static
 * Execute, which hands the parameters to the session's generic service runner for this service
 * type. InternalExecute picks what to start from the three string fields.
 */
using System;
using System.Diagnostics;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Services;
using RENVETIX.ElsaTia.Model.Core;

namespace RENVETIX.ElsaTia.ApplicationModules.Common
{
	public class ShellExecuteService : ServiceBase<ShellExecuteService.Parameters, bool>
	{
		public struct Parameters
		{
			public string Extension;

			public string ApplicationName;

			public string Arguments;
		}

		protected override void CheckParameters(Parameters parameters)
		{
			Contract.RequiresNotNull(parameters, "parameters");
		}

		protected override ServiceMerit InternalQueryMerit(Parameters parameters)
		{
            // The merit is the same whatever the parameters hold.
            return new ServiceMerit(ServiceMerit.MeritEnum.Preferred);
        }

        protected override bool InternalExecute(Parameters parameters)
        {
            // Arguments is required in every mode, even when ApplicationName or Extension is set;
            // null or empty returns false without starting anything.
            if (string.IsNullOrEmpty(parameters.Arguments))
			{
                return false;
			}

            var result = false;

            try
            {
                var psInfo = new ProcessStartInfo();

                psInfo.UseShellExecute = true;

                // Extension takes precedence over ApplicationName. If neither is set, Arguments
                // itself becomes the file to open. For example, empty Extension and
                // ApplicationName with Arguments "report.pdf" opens report.pdf with whatever the
                // shell associates with it.
                if (string.IsNullOrEmpty(parameters.Extension))
                {
                    if (string.IsNullOrEmpty(parameters.ApplicationName))
                    {
						psInfo.FileName = parameters.Arguments;
					}
					else
                    {
                        psInfo.FileName = parameters.ApplicationName;
                        psInfo.Arguments = parameters.Arguments;
                    }
                }
                else
                {
                    psInfo.FileName = parameters.Extension;
                    psInfo.Arguments = parameters.Arguments;
                }

                // The started process is not kept or awaited, so true only means the start call
                // did not throw.
                Process.Start(psInfo);

                result = true;
            }
            catch (Exception)
            {
                // Any exception from building or starting the process, such as a missing file or
                // no associated program, becomes false.
                result = false;
            }

            return result;
        }

        public static ServiceResult<ShellExecuteService, bool> Execute(ProjectSession session, Parameters parameters)
        {
            Contract.RequiresNotNull(session, "session");

            return ((Session)session).ExecuteService<ShellExecuteService, Parameters, bool>(parameters);
        }
	}
}
