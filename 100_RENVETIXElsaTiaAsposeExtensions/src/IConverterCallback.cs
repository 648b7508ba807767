/*
 * Receives progress, status, output and error notices from converters; the shown callers check it
 * for null before each call.
 */
namespace RENVETIX.ElsaTia.AsposeExtensions
{
    public interface IConverterCallback
    {
        void Exception(Exceptions converterException);
        void Exception(Exceptions converterException, string Info);
        void SetMaxProgress(int max);
        void Done(int done);
        void URL(string urlstring);
        void Status(int status);
        void Output(string message);
        void Warning(string warning);
        void Image(string image);
    }
}
