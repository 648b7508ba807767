using System;
using NLog;

namespace RENVETIX.ElsaTia.Common.Internal {
    /// <summary>
    /// Runs cursor-loading actions with retries: creating cursors can fail for a while on some
    /// machines (invalid handle), and a later attempt may succeed.
    /// </summary>
    public static class CursorLoadHelper {
        private static readonly Logger Log = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Runs the actions, retrying those that fail. A load that still fails after the last
        /// retry is logged, not thrown.
        /// </summary>
        /// <returns>True when every action succeeded.</returns>
        public static bool TryAndRetryCursorLoad(params Action[] actions) {
            Exception lastError = null;
            var loaded = RetryHelper.TryAndRetry((ex, retry) => {
                lastError = ex;
                return true;
            }, actions);
            if(!loaded) {
                Log.Error(new CursorLoadException(lastError));
            }
            return loaded;
        }
    }
}
