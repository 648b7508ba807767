/*
 * Guesses a file's text encoding from its first four bytes, the byte order mark. UTF-8, UTF-16 in
 * either byte order and big-endian UTF-32 are recognised, and anything else, including a file with
 * no mark, is reported as ASCII.
 */
#pragma warning disable SYSLIB0014 // Typ oder Element ist veraltet

using System.IO;
using System.Runtime.Versioning;
using System.Text;

namespace RENVETIX.ElsaTia.Common.Content;

/// <summary>
/// https://stackoverflow.com/questions/3825390/effective-way-to-find-any-files-encoding
/// </summary>
public static class FileExtension
{

    public static Encoding GetTextEncoding(string filename)
    {
        // Read the BOM
        byte[] bom = new byte[4];
        using (var file = new FileStream(filename, FileMode.Open, FileAccess.Read))
        {
            // Bytes that are not read stay zero, so an empty file falls through every check to
            // ASCII.
            file.Read(bom, 0, 4);
        }

        // Analyze the BOM
        if (bom[0] == 0xef && bom[1] == 0xbb && bom[2] == 0xbf) return Encoding.UTF8;
        if (bom[0] == 0xff && bom[1] == 0xfe) return Encoding.Unicode; //UTF-16LE
        if (bom[0] == 0xfe && bom[1] == 0xff) return Encoding.BigEndianUnicode; //UTF-16BE
        if (bom[0] == 0 && bom[1] == 0 && bom[2] == 0xfe && bom[3] == 0xff) return new UTF32Encoding(true, true); //UTF-32BE

        return Encoding.ASCII;
    }

}
