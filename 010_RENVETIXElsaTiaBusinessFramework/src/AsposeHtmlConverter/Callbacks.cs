/*
 * Two IConverterCallback implementations turn converter notifications into output: maximum
 * progress, items done, URLs, status codes, warnings, images and exceptions. ConsoleCallback
 * writes each notification as one line to standard output, prefixed with the current local time.
 * EventCallback packs each notification into an HTMLConverterEventArgs tagged with an EventType
 * and raises CallbackArrived synchronously. Its subscribers therefore run on whatever thread makes
 * the callback.
 */
using System;
using RENVETIX.ElsaTia.AsposeExtensions;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.BusinessFramework.Text.AsposeHtmlConverter
{
    /// <summary>
    /// Each method builds one line with string.Format. DateTime.Now is formatted with the current
    /// culture's default date and time pattern.
    /// </summary>
    public class ConsoleCallback : IConverterCallback
    {
        public void Exception(RENVETIX.ElsaTia.AsposeExtensions.Exceptions e)
        {
            // The enum is cast to int, so the line shows its numeric value rather than its name.
            System.Console.WriteLine(string.Format("{0}exception: {1}".NlsNeutral(), DateTime.Now.ToString(), (int)e));
        }

        public void SetMaxProgress(int max)
        {
            System.Console.WriteLine(string.Format("{0}: max:{1}".NlsNeutral(), DateTime.Now, max));
        }

        public void Done(int done)
        {
            System.Console.WriteLine(string.Format("{0}: done:{1}".NlsNeutral(), DateTime.Now, done));
        }

        public void URL(string urlstring)
        {
            System.Console.WriteLine(string.Format("{0}: url:{1}".NlsNeutral(), DateTime.Now, urlstring));
        }

        public void Status(int status)
        {
            System.Console.WriteLine(string.Format("{0}: return: {1}".NlsNeutral(), DateTime.Now, status));
        }

        public void Warning(string warning)
        {
            System.Console.WriteLine(string.Format("{0}: warning: {1}".NlsNeutral(), DateTime.Now, warning));
        }

        public void Image(string image)
        {
            System.Console.WriteLine(string.Format("{0}: image:{1}".NlsNeutral(), DateTime.Now, image));
        }

        public void Exception(Exceptions e, string info)
        {
        }

        public void Output(string message)
        {
        }
    }

    /// <summary>
    /// Forwards each notification to CallbackArrived subscribers. A handler tells the kinds apart
    /// by the EventType given to the event args, and the int or string argument travels with it.
    /// </summary>
    public class EventCallback : IConverterCallback
    {
        public delegate void CallbackEventHandler(object sender, HTMLConverterEventArgs e);
        /// <summary>
        /// Handlers run inside the converter's call. A slow handler delays the caller, and an
        /// exception thrown by a handler propagates back into it.
        /// </summary>
        public event CallbackEventHandler CallbackArrived;

        public void Exception(RENVETIX.ElsaTia.AsposeExtensions.Exceptions e)
        {
            var toRaise = new HTMLConverterEventArgs(EventType.Exception, e);
            this.CallbackArrived.Invoke(this, toRaise);
        }

        public void SetMaxProgress(int max)
        {
            var toRaise = new HTMLConverterEventArgs(EventType.Max, max);
            this.CallbackArrived.Invoke(this, toRaise);
        }

        public void Done(int done)
        {
            var toRaise = new HTMLConverterEventArgs(EventType.Done, done);
            this.CallbackArrived.Invoke(this, toRaise);
        }

        public void URL(string urlstring)
        {
            var toRaise = new HTMLConverterEventArgs(EventType.Url, urlstring);
            this.CallbackArrived.Invoke(this, toRaise);
        }

        public void Status(int status)
        {
            var toRaise = new HTMLConverterEventArgs(EventType.Status, status);
            this.CallbackArrived.Invoke(this, toRaise);
        }

        public void Warning(string warning)
        {
            var toRaise = new HTMLConverterEventArgs(EventType.Warning, warning);
            this.CallbackArrived.Invoke(this, toRaise);
        }

        public void Image(string image)
        {
            var toRaise = new HTMLConverterEventArgs(EventType.Image, image);
            this.CallbackArrived.Invoke(this, toRaise);
        }

        public void Exception(Exceptions e, string info)
        {
        }

        public void Output(string message)
        {
        }
    }
}
