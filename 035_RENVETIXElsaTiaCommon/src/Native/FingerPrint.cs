/*
 * Provides helpers that hash a string with MD5 into uppercase hex and read one property of a WMI
 * class's instances as text.
 */
using System.Management;
using System.Security.Cryptography;
using System.Text;

namespace RENVETIX.ElsaTia.Common.Native
{
  public static class FingerPrint
  {
    private static string GetHash ( string s )
    {
      var hash = string.Empty;

      using ( MD5 sec = MD5.Create () )
      {
        var enc = new ASCIIEncoding ();
        // ASCIIEncoding turns each non-ASCII character into '?', so strings that differ only there
        // hash alike.
        var msg = enc.GetBytes ( s );
        var bytes = sec.ComputeHash ( msg );
        hash = GetHexString ( bytes );
      }

      return hash;
    }
    private static string GetHexString ( byte[] bytes )
    {
      var hexString = string.Empty;
      //Following loop converts 
      //the string into Hex format for display purposes.
      for ( var i = 0; i < bytes.Length; i++ )
      {
        // X2 gives two uppercase hex digits per byte, e.g. 10 becomes 0A, so the 16-byte MD5
        // digest yields 32 characters.
        hexString += bytes[i].ToString ( "X2" );
      }
      return hexString;
    }

    private static string Identifier ( string wmiClass, string wmiProperty )
    {
      var result = string.Empty;
      using ( var mc = new ManagementClass ( wmiClass ) )
      {
        // Returns the property of the first instance whose value converts without an exception; if
        // every instance fails, or there is none, the result stays empty.
        foreach ( ManagementObject mo in mc.GetInstances () )
        {
          if ( result.Length == 0 )
          {
            try
            {
              result = mo[wmiProperty].ToString ();
              break;
            }
            catch
            {
              result = string.Empty;
            }
          }
        }
      }

      return result;
    }

    private static string fingerPrint = string.Empty;
  }
}
