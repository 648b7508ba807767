/*
 * Implements the converter callback by ignoring every notification except URLs, which it collects
 * in arrival order into a list the caller reads after conversion.
 */
using RENVETIX.ElsaTia.AsposeExtensions;
using System;
using System.Collections.Generic;

namespace RENVETIX.ElsaTia.AsposeSurveyConverter
{
    class DummyCallback : IConverterCallback
    {
        public List<string> URLs
        {
            get; set;
        }

        public DummyCallback()
        {
            // Starts empty so that URL can append without a null check, and a run that reports
            // nothing returns an empty list.
            URLs = new List<string>();
        }

        public void Done(int done)
        {
        }

        public void Exception(Exceptions e, string info)
        {
        }

        public void Exception(Exceptions e)
        {
        }

        public void Image(string image)
        {
        }

        public void SetMaxProgress(int max)
        {
        }

        public void Status(int status)
        {
        }

        public void URL(string urlstring)
        {
            // Duplicates are kept; each reported URL is appended as it arrives.
            URLs.Add(urlstring);
        }

        public void Warning(string warning)
        {
        }

        public void Output(string message)
        {
        }
    }
}
