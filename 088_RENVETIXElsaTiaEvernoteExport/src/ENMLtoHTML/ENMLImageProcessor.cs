/*
 * Turns one ENML media element into an HTML image tag. ProcessImage reads the hash, height, width
 * and type attributes from the input text. It finds the resource whose byte hash matches and has
 * it export itself into the export directory under a hash-based filename. It then builds an img
 * tag that points at the exported file by a relative path. With no hash it returns null; if
 * nothing gets exported, the input passes through unchanged as a Normal chunk.
 */
#region

using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.EvernoteExport.EvernoteModel;

#endregion

namespace RENVETIX.ElsaTia.EvernoteExport.ENMLtoHTML
{
  internal class ENMLImageProcessor
  {
    private string InputText;
    private string ExportDirectory;
    private List<ExternalResource> Resources;

    /// <summary>
    /// Shared helper that reads attribute values from the text and converts the hash text to bytes.
    /// </summary>
    private ChunkProcessor Processor = new ChunkProcessor();

    internal ENMLImageProcessor(string input, string export, List<ExternalResource> resources)
    {
      InputText = input;
      ExportDirectory = export;
      Resources = resources;
    }

    public Chunk ProcessImage()
    {
      byte[] hashAsByteArray;
      // Default extension, kept when the type attribute is missing or not of the form major/minor.
      string fileExtensionFromType = "jpg".NlsNeutral();
      string imageHash = Processor.ReadTag(InputText, "hash=".NlsNeutral());
      if (string.IsNullOrEmpty(imageHash))
      {
        return null;
      }
      string Filename = imageHash;
      hashAsByteArray = Processor.ConvertStringToByteArray(imageHash);
      string imageHeight = Processor.ReadTag(InputText, "height=".NlsNeutral());
      string imageWidth = Processor.ReadTag(InputText, "width=".NlsNeutral());
      // The hash variable is reused for the type value; Filename already holds the hash text.
      imageHash = Processor.ReadTag(InputText, "type=".NlsNeutral());
      if (!string.IsNullOrEmpty(imageHash))
      {
        // A type such as image/png splits into two parts and gives extension png; any other split
        // keeps jpg.
        string[] fileInfo = imageHash.Split('/');
        if (fileInfo.Length == 2)
        {
          fileExtensionFromType = fileInfo.Last();
        }
      }
      string imageFilename = Filename + ".".NlsNeutral() + fileExtensionFromType;
      string exportFilename = ExportResource(hashAsByteArray, imageFilename);
      if (string.IsNullOrEmpty(exportFilename))
      {
        //no image file exported - leave input as is
        return new Chunk(ChunckType.Normal, InputText);
      }
      // Keeps only the bare file name behind a .\ prefix, so the src is a relative path and not
      // the full export path.
      exportFilename = ".\\".NlsNeutral() + new FileInfo(exportFilename).Name;
      return new Chunk(ChunckType.Normal, CreateImageTag(exportFilename, imageWidth, imageHeight));
    }

    /// <summary>
    /// Scans every resource without stopping at a match, so if several match, the outcome of the
    /// last one is returned. An exception during export yields an empty string, which the caller
    /// treats as nothing exported.
    /// </summary>
    private string ExportResource(byte[] hash, string imageFilename)
    {
      string exportFilename = string.Empty;
      foreach (ExternalResource attachment in Resources)
      {
        // Found the match - export the image resource
        if (StructuralComparisons.StructuralEqualityComparer.Equals(hash, attachment.InternalHash))
        {
          attachment.Filename = imageFilename;
          try
          {
            exportFilename = attachment.ExportResource(ExportDirectory);
          }
          catch
          {
            exportFilename = string.Empty;
          }
        }
      }
      return exportFilename;
    }

    /// <summary>
    /// Width and height are added only when non-empty; for example, width 200 with no height gives
    /// src, width="200" and the fixed alt text.
    /// </summary>
    private string CreateImageTag(string exportFilename, string width, string height)
    {
     
      string imageTag = string.Empty;
      using (StringWriter writer = new StringWriter())
      {
        writer.Write(string.Format("<img src=\"{0}\"".NlsNeutral(), exportFilename));
        if (!string.IsNullOrEmpty(width))
        {
          writer.Write(string.Format(" width=\"{0}\"".NlsNeutral(), width));
        }
        if (!string.IsNullOrEmpty(height))
        {
          writer.Write(string.Format(" height=\"{0}\"".NlsNeutral(), height));
        }
        writer.Write(" alt=\"ATLAS.ti converted from Evernote\"/>".NlsNeutral());
        imageTag = writer.ToString();
      }
     
      return imageTag;
    }

  }
}
