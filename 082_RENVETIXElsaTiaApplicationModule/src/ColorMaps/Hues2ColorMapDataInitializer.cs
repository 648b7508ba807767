/*
 * Builds two stepped color maps by overriding GetColorValues from StandardColorMapDataInitializer.
 * Each override returns 256 entries in four bands of 64 identical colors, giving four flat steps
 * rather than a smooth ramp. The band order matches the hex list commented at the top of each
 * method.
 */
using System.Collections.Generic;
using System.Windows.Media;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.ColorMaps
{
    internal class HCWhiteColorMapDataInitializer : StandardColorMapDataInitializer
    {
        /// <summary>
        /// Entries 0–63 hold the first color, 64–127 the second, 128–191 the third and 192–255 the
        /// fourth, so changing one loop bound shifts the start index of every later band.
        /// </summary>
        protected override List<ColorMapValue> GetColorValues()
        {

            //#e5e55b
            //#28af41 
            //#41cccc 
            //#176e91 

            var result = new List<ColorMapValue>();
            // The color string is parsed again on each iteration, and every entry gets false as
            // its second argument.
            for (var i = 0; i < 64; i++)
            {
                result.Add(new ColorMapValue((Color)ColorConverter.ConvertFromString("#e5e55b".NlsNeutral()), false));
            }
            for (var i = 0; i < 64; i++)
            {
                result.Add(new ColorMapValue((Color)ColorConverter.ConvertFromString("#28af41".NlsNeutral()), false));
            }
            for (var i = 0; i < 64; i++)
            {
                result.Add(new ColorMapValue((Color)ColorConverter.ConvertFromString("#41cccc".NlsNeutral()), false));
            }
            for (var i = 0; i < 64; i++)
            {
                result.Add(new ColorMapValue((Color)ColorConverter.ConvertFromString("#176e91".NlsNeutral()), false));
            }
            return result;
        }
    }
    internal class HCDarkColorMapDataInitializer : StandardColorMapDataInitializer
    {
        /// <summary>
        /// This uses the same four-band, 256-entry layout as the class above with its own four
        /// colors; the total stays 256 only while every loop runs 64 times.
        /// </summary>
        protected override List<ColorMapValue> GetColorValues()
        {

            //#a5e2b6  
            //#1e7a5e 
            //#3d94bd 
            //#081d58 




            var result = new List<ColorMapValue>();
            for (var i = 0; i < 64; i++)
            {
                result.Add(new ColorMapValue((Color)ColorConverter.ConvertFromString("#a5e2b6".NlsNeutral()), false));
            }
            for (var i = 0; i < 64; i++)
            {
                result.Add(new ColorMapValue((Color)ColorConverter.ConvertFromString("#1e7a5e".NlsNeutral()), false));
            }
            for (var i = 0; i < 64; i++)
            {
                result.Add(new ColorMapValue((Color)ColorConverter.ConvertFromString("#3d94bd".NlsNeutral()), false));
            }
            for (var i = 0; i < 64; i++)
            {
                result.Add(new ColorMapValue((Color)ColorConverter.ConvertFromString("#081d58".NlsNeutral()), false));
            }
            return result;
        }



    }
}
