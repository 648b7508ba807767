/*
 * Supplies the converter with a callback that ignores every notification it receives, such as
 * progress, status, output, warnings, exceptions, images and URLs, so the import reports nothing.
 */
using System;
using RENVETIX.ElsaTia.AsposeExtensions;

namespace RENVETIX.ElsaTia.AsposeCodeImporter
{
	public class CodeImportCallback : IConverterCallback
	{
		public void Done(int done) { }
		public void Exception(Exceptions converterException) { }
		public void Exception(Exceptions converterException, string Info) { }
		public void Image(string image) { }
		public void Output(string message) { }
		public void SetMaxProgress(int max) { }
		public void URL(string urlstring) { }
		public void Warning(string warning) { }
		public void Status(int status) { }
	}
}
