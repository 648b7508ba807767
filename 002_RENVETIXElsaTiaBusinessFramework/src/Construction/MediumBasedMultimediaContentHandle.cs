/*
 * Resolves stored media content through its accessor and returns null when the medium has no
 * content or the content file is missing. The MIME type comes from the medium's file extension,
 * first from a fixed table and otherwise from the Windows registry. That MIME type decides between
 * the plain URL resolver and the MIME-type resolver. The resolver is tagged with diagnostic text
 * naming the medium and the extension.
 */
using System;
using Microsoft.Win32;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.MediaModel;

namespace RENVETIX.ElsaTia.BusinessFramework.Multimedia.Construction
{
	using MediaFoundation;

	public class MediumBasedMultimediaContentHandle : MultimediaContentHandle
	{
		public MediaAccessor MediaAccessor { get; }

		public MediumBasedMultimediaContentHandle(MediaAccessor mediaAccessor)
		{
			Contract.RequiresNotNull(mediaAccessor, nameof(mediaAccessor));
			MediaAccessor = mediaAccessor;
		}

		#region Overrides of MultimediaContentHandle

		public override SourceResolver CreateSourceResolver()
		{
			// Returning null instead of throwing lets callers such as the quality check treat
			// missing content as unsupported.
			if(! MediaAccessor.HasContent)
				return null;
			var contentAccess = MediaAccessor.GetMainAccess();
			if (!contentAccess.ContentExists())
				return null;
			var fileName = contentAccess.GetContentFileName();
			var medium = MediaAccessor.Medium;
			var ext = medium.FileExtension;
			var mimeType = GetMimeType(ext);
			SourceResolver sourceResolver;
			if (string.IsNullOrWhiteSpace(mimeType))
				sourceResolver = new UrlSourceResolver(new Uri(fileName));
			else
				sourceResolver = new MimeTypeUrlSourceResolver(new Uri(fileName), mimeType);
			// The resolvers' ToString appends this text in parentheses, so log output shows which
			// medium a failing source came from.
			sourceResolver.DiagnosticInfo = "Medium: {0}, File Ext.: {1}".NlsNeutralFormat(
				MediaAccessor?.Medium?.Id,
				ext);
			return sourceResolver;
		}

		public static string GetMimeType(string fileExtension)
		{
			if (string.IsNullOrWhiteSpace(fileExtension))
				return null;
			// The extension is given a leading dot and lower-cased, so "MP4", "mp4" and ".Mp4" all
			// become ".mp4" and map to video/mp4.
			if(fileExtension[0] != '.')
				fileExtension = ".{0}".NlsNeutralFormat(fileExtension);
			fileExtension = fileExtension.ToLower();
			if(fileExtension == ".3g2".NlsNeutral())
				return "video/3gpp2".NlsNeutral();
			if(fileExtension == ".3gp".NlsNeutral())
				return "video/3gpp".NlsNeutral();
			if(fileExtension == ".3gp2".NlsNeutral())
				return "video/3gpp2".NlsNeutral();
			if(fileExtension == ".3gpp".NlsNeutral())
				return "video/3gpp".NlsNeutral();
			if(fileExtension == ".aac".NlsNeutral())
				return "audio/vnd.dlna.adts".NlsNeutral();
			if(fileExtension == ".adt".NlsNeutral())
				return "audio/vnd.dlna.adts".NlsNeutral();
			if(fileExtension == ".adts".NlsNeutral())
				return "audio/vnd.dlna.adts".NlsNeutral();
			if(fileExtension == ".asf".NlsNeutral())
				return "video/x-ms-asf".NlsNeutral();
			if(fileExtension == ".avi".NlsNeutral())
				return "video/avi".NlsNeutral();
			if(fileExtension == ".m4a".NlsNeutral())
				return "audio/mp4".NlsNeutral();
			if(fileExtension == ".m4v".NlsNeutral())
				return "video/mp4".NlsNeutral();
			if(fileExtension == ".mov".NlsNeutral())
				return "video/mp4".NlsNeutral();
			if(fileExtension == ".mp3".NlsNeutral())
				return "audio/x-mp3".NlsNeutral();
			if(fileExtension == ".mp4".NlsNeutral())
				return "video/mp4".NlsNeutral();
			if(fileExtension == ".mp4v".NlsNeutral())
				return "video/mp4".NlsNeutral();
			if(fileExtension == ".wav".NlsNeutral())
				return "audio/wav".NlsNeutral();
			if(fileExtension == ".wm".NlsNeutral())
				return "video/x-ms-wm".NlsNeutral();
			if(fileExtension == ".wma".NlsNeutral())
				return "audio/x-ms-wma".NlsNeutral();
			if(fileExtension == ".wmv".NlsNeutral())
				return "video/x-ms-wmv".NlsNeutral();
			if (fileExtension == ".flac".NlsNeutral())
				return ".flac".NlsNeutral();
			// Extensions outside the table are looked up under HKEY_CLASSES_ROOT by reading the
			// key's Content Type value; a SecurityException while reading is ignored and leaves
			// the value unset.
			string mimeType = null;
			try
			{
				using (var commandKey = Registry.ClassesRoot.OpenSubKey(fileExtension))
				{
					if (commandKey != null)
						mimeType = commandKey.GetValue("Content Type".NlsNeutral()) as string;
				}
			}
			catch (System.Security.SecurityException)
			{ }
			if (mimeType == null)
				return fileExtension;
			return mimeType;
		}

		#endregion
	}
}
