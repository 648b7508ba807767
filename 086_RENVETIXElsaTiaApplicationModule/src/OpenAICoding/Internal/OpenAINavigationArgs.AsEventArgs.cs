/*
 * Event data carrying which NavigationOperation a navigation event asks for; it is set at
 * construction and stays writable afterwards.
 */
using System;

namespace RENVETIX.ElsaTia.ApplicationModules.Tools.OpenAICoding.Internal
{
    /// <summary>
    /// Args for navigation operations
    /// </summary>
    public class OpenAINavigationArgs : EventArgs
    {
        public OpenAINavigationArgs(NavigationOperation operation)
        {
            Operation = operation;
        }

        public NavigationOperation Operation { get; set; }
    }
}
