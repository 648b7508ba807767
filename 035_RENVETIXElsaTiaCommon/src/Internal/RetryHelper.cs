/*
 * Runs a set of actions and retries only those that failed with an exception the filter accepts,
 * waiting between rounds. There is one round per entry in retryIntervals, and the filter receives
 * the exception and the round index. It returns true once every action has succeeded and false
 * when the rounds run out. An exception the filter rejects propagates at once.
 */
using System;
using System.Collections.Generic;
using System.Threading;
namespace RENVETIX.ElsaTia.Common.Internal {
    public static class RetryHelper {
        public static bool TryAndRetry(Type exceptionFilter, params Action[] actions) {
            // Six rounds. A run that never succeeds sleeps 0, 1, 10, 100, 500 and 1000 ms, 1611 ms
            // in all, because a wait also follows the last round.
            var retryIntervals = new[] { 0, 1, 10, 100, 500, 1000 };
            return TryAndRetry(exceptionFilter, retryIntervals, actions);
        }

        public static bool TryAndRetry(Func<Exception, int, bool> exceptionFilter, params Action[] actions) {
            var retryIntervals = new[] { 0, 1, 10, 100, 500, 1000 };
            return TryAndRetry(exceptionFilter, retryIntervals, actions);
        }

        public static bool TryAndRetry(Type exceptionFilter, int[] retryIntervals, params Action[] actions) {
            Contract.RequiresNotNull(exceptionFilter, "exceptionFilter");
            // Accepts the given type and any type derived from it; a null exception is never
            // accepted.
            return TryAndRetry((ex, retry) => ex != null && exceptionFilter.IsAssignableFrom(ex.GetType()), retryIntervals, actions);
        }

        public static bool TryAndRetry(Func<Exception, int, bool> exceptionFilter, int[] retryIntervals, params Action[] actions) {
            Contract.RequiresNotNull(exceptionFilter, "exceptionFilter");
            Contract.RequiresNotEmpty(retryIntervals, "retryIntervals");
            // A null action array counts as nothing to do and succeeds.
            if(actions == null) {
                return true;
            }

            for(int retry = 0; retry < retryIntervals.Length; retry++) {
                int retryInterval = retryIntervals[retry];
                var retryActions = new List<Action>();
                // Actions that succeeded are not run again, but a failed action reruns from the
                // start, so each one must tolerate being repeated.
                foreach(var action in actions) {
                    if(!Try(retry, exceptionFilter, action)) {
                        // Something went wrong, retry again.
                        retryActions.Add(action);
                    }
                }
                if(retryActions.Count == 0) {
                    return true;
                }
                actions = retryActions.ToArray();
                Thread.Sleep(retryInterval);
                Thread.Yield();
            }

            return false;
        }

        private static bool Try(int retry, Func<Exception, int, bool> exceptionFilter, Action action) {
            // A null entry counts as a success.
            if(action == null) {
                return true;
            }
            try {
                action();
                return true;
            } catch(Exception ex) when(exceptionFilter(ex, retry)) {
            }
            return false;
        }
    }
}
