// Stand-in for the Foxit PDF SDK's progressive operation (foxit.common.Progressive), returned by
// page parsing and rendering. The stand-in does its work at the start, so it is always finished.
namespace foxit.common
{
    /// <summary>
    /// A long operation that runs in steps through <see cref="Continue"/>.
    /// </summary>
    public class Progressive
    {
        /// <summary>
        /// State of the operation.
        /// </summary>
        public enum State
        {
            e_ToBeContinued = 1,
            e_Finished = 2
        }

        internal Progressive()
        {
        }

        /// <summary>
        /// Runs the next step; the work is already done, so it reports finished.
        /// </summary>
        public State Continue()
        {
            return State.e_Finished;
        }
    }
}
