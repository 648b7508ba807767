/*
 * Serves a camera location as text. The first read builds a single string from the coordinates
 * and, if a geocoding lookup finds an address, its name. The text is then handed out line by line
 * or all at once through one shared reader.
 */
using RENVETIX.ElsaTia.Model.BusinessModel.Coding;
using RENVETIX.ElsaTia.Model.QuotationLocation;
using RENVETIX.ElsaTia.Model.TextualContentIteration;
using System.IO;

namespace RENVETIX.ElsaTia.BusinessFramework.GIS.Services
{
    public class GISLocationContentIterator : ITextualContentIterator
    {
        /// <summary>
        /// Location to describe, set once by the constructor.
        /// </summary>
        private ICameraLocation Location;

        private StringReader Reader;

        /// <summary>
        /// Empty until the first read, which means the text has not been built yet.
        /// </summary>
        private string LocationTerm;

        public GISLocationContentIterator(ICameraLocation location)
        {
            this.Location = location;
            this.Reset();
        }

        public void Reset()
        {
            // Clearing the text makes the next read build it again and start a new reader.
            this.LocationTerm = string.Empty;
        }

        public bool Reset(ILocation restrictingLocation)
        {
            // Narrowing to another location is not supported, so this always returns false.
            return false;
        }

        public string NextPart()
        {
            if (string.IsNullOrEmpty(this.LocationTerm))
            {
                this.ReadLocation();
            }
            // When the text has no line breaks, the first call returns all of it and later calls
            // return null.
            return Reader.ReadLine();
        }

        public string UpToEnd()
        {
            if (string.IsNullOrEmpty(this.LocationTerm))
            {
                this.ReadLocation();
            }
            return this.Reader.ReadToEnd();
        }

        private void ReadLocation()
        {
            string locationDisplayPos = Location.LatLonDMS();
            GeoCodingAddress geoCodingAddress = GeoCoding.DeterminAddress((double)this.Location.Latitude, (double)this.Location.Longitude);
            // A null address keeps the degrees, minutes and seconds form; a found address gives,
            // for example, "Lat: 52.5, Lon: 13.4, " followed by its name.
            if (geoCodingAddress != null)
            {
                string displayName = geoCodingAddress.DisplayName;
                locationDisplayPos = string.Format("Lat: {0}, Lon: {1}, {2}", this.Location.Latitude, this.Location.Longitude, displayName);
            }
            this.LocationTerm = locationDisplayPos;
            this.Reader = new StringReader(this.LocationTerm);
        }
    }
}
