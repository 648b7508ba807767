/*
 * Turns one geocoding result and its coordinates into display text, above all the one-line name
 * from TagAndQuotationName. The constructor computes City and PointOfInterest once from the
 * result's Address. The other address properties read Address on every call and give an empty
 * string only when Address itself is null. TagAndQuotationName picks a point-of-interest form, a
 * road form or an area-only form, builds the parts with ComposeRoad, ComposeRoadLocation and
 * ComposeLocation, and adds the country with AddCountry. With no Address, or an empty composed
 * name, it formats the coordinates through ComposeCameraLocation instead.
 */
using System;
using System.Collections.Generic;

using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Coding
{
    /// <summary>
    /// Provides both the location tags and the naming for Quotations.
    /// </summary>
    public class GeoCodingAddress
    {
        /// <summary>
        /// Two-letter lowercase country codes where ComposeRoadLocation puts the post code before
        /// the city. Lookups use the set's default case-sensitive comparison, so an uppercase code
        /// such as "FR" does not match.
        /// </summary>
        public static HashSet<string> CountriesPostcodeLeft = new HashSet<string>() { "ar", "at", "be", "zh", "cl", "cr", "cz", "dk", "de", "ee", "fi",
                                                                                      "fr", "gr", "is", "il", "it", "lu", "mx", "nl", "pl", "pr",
                                                                                      "pt", "ro", "es", "se", "ch", "uy", "ve" };
        /// <summary>
        /// Country codes where ComposeRoad writes the road before the house number; for "de", road
        /// "Hauptstrasse" and number "12" give "Hauptstrasse 12".
        /// </summary>
        public static HashSet<string> CountriesHouseNumberRight = new HashSet<string>() { "ar", "at", "be", "br", "cl", "cr", "cz", "de", "dk", "ee", "fi",
                                                                                      "gr", "is", "it", "mx", "nl", "pl", "pr",
                                                                                      "pt", "ro", "ru", "es", "se", "ch", "ua", "uy", "ve" };
        /// <summary>
        /// Country codes where ComposeRoad writes the number, a comma, then the road, as in "12,
        /// Main Street". This set is checked only when the code is not in
        /// CountriesHouseNumberRight.
        /// </summary>
        public static HashSet<string> CountriesWithCommaAfterHouseNumber = new HashSet<string>() { "lu", "id" };

        /// <summary>
        /// Source for every property below. It must not be null, because the constructor already
        /// dereferences it through DetermineCity.
        /// </summary>
        private GeoCodingSerializableObjects.GeocodingResult Result;
        /// <summary>
        /// Latitude and Longitude are used only for the coordinate fallback in
        /// ComposeCameraLocation.
        /// </summary>
        private float Latitude;
        private float Longitude;

        /// <summary>
        /// Longitude comes before latitude in this parameter list. City and PointOfInterest are
        /// cached here, so later changes to the result's Address are not seen by them, while the
        /// other properties read Address live.
        /// </summary>
        public GeoCodingAddress(GeoCodingSerializableObjects.GeocodingResult result, float longitude, float latitude)
        {
          Result = result;
          Latitude = latitude;
          Longitude = longitude;
          City = DetermineCity();
          PointOfInterest = DeterminePointOfInterest();
        }

        public string DisplayName
        {
            get { return Result.DisplayName; }
        }

        public string PointOfInterest { get; private set; }

        public string City { get; private set; }
        /// <summary>
        /// Each address property below returns empty only when Address is missing. A present
        /// Address with an absent field yields null, which every caller here checks with
        /// string.IsNullOrEmpty.
        /// </summary>
        public string Road
        {
            get
            {
                if (Result.Address != null) return Result.Address.Road;
                return string.Empty;
            }
        }
        public string HouseNumber
        {
            get
            {
                if (Result.Address != null) return Result.Address.HouseNumber;
                return string.Empty;
            }
        }
        public string PostCode
        {
            get
            {
                if (Result.Address != null) return Result.Address.PostCode;
                return string.Empty;
            }
        }

        public string Hamlet
        {
            get
            {
                if (Result.Address != null) return Result.Address.Hamlet;
                return string.Empty;
            }
        }

        public string Municipality
        {
            get
            {
                if (Result.Address != null) return Result.Address.Municipality;
                return string.Empty;
            }
        }

        public string Borough
        {
            get
            {
                if (Result.Address != null) return Result.Address.Borough;
                return string.Empty;
            }
        }

        public string Region
        {
            get
            {
                if (Result.Address != null) return Result.Address.Region;
                return string.Empty;
            }
        }

        public string County
        {
          get
          {
            if (Result.Address != null) return Result.Address.County;
            return string.Empty;
          }
        }

        public string State
        {
            get
            {
                if (Result.Address != null) return Result.Address.State;
                return string.Empty;
            }
        }
        public string Country
        {
            get
            {
                if (Result.Address != null) return Result.Address.Country;
                return string.Empty;
            }
        }
        /// <summary>
        /// Read from the CountryCcode member; it is the key looked up in the three static country
        /// sets.
        /// </summary>
        public string CountryCode
        {
            get
            {
                if (Result.Address != null) return Result.Address.CountryCcode;
                return string.Empty;
            }
        }
        public string District
        {
            get
            {
                if (Result.Address != null) return Result.Address.District;
                return string.Empty;
            }
        }

        /// <summary>
        /// True when amenity, shop or office is set, even if the point-of-interest name came from a
        /// higher-priority tag such as building. TagAndQuotationName then adds the road.
        /// </summary>
        bool PointOfInterestNeedsStreat
        {
            get
            {
              return Result.Address != null && (!(string.IsNullOrEmpty(Result.Address.Amenity) && string.IsNullOrEmpty(Result.Address.Shop) && string.IsNullOrEmpty(Result.Address.Office)));
            }
        }

        bool HasPointOfInterest
        {
            get
            {
                return !(string.IsNullOrEmpty(PointOfInterest));
            }
        }
        /// <summary>
        /// Returns the first non-empty tag in the fixed priority order below, building first and
        /// man_made last. It returns empty when no tag is set or Address is missing.
        /// </summary>
        public string DeterminePointOfInterest()
        {
            if (Result.Address == null) return string.Empty;

            string res = string.Empty;
            // OpenStreetMap tags, from https://wiki.openstreetmap.org/wiki/Key:building
            if (!string.IsNullOrEmpty(Result.Address.Building)) res = Result.Address.Building;
            else if (!string.IsNullOrEmpty(Result.Address.Amenity)) res = Result.Address.Amenity;
            else if (!string.IsNullOrEmpty(Result.Address.Tourism)) res = Result.Address.Tourism;
            else if (!string.IsNullOrEmpty(Result.Address.Shop)) res = Result.Address.Shop;
            else if (!string.IsNullOrEmpty(Result.Address.Natural)) res = Result.Address.Natural;
            else if (!string.IsNullOrEmpty(Result.Address.Industrial)) res = Result.Address.Industrial;
            else if (!string.IsNullOrEmpty(Result.Address.Historic)) res = Result.Address.Historic;
            else if (!string.IsNullOrEmpty(Result.Address.Office)) res = Result.Address.Office;
            else if (!string.IsNullOrEmpty(Result.Address.Aeroway)) res = Result.Address.Aeroway;
            else if (!string.IsNullOrEmpty(Result.Address.Railway)) res = Result.Address.Railway;
            else if (!string.IsNullOrEmpty(Result.Address.Leisure)) res = Result.Address.Leisure;
            else if (!string.IsNullOrEmpty(Result.Address.ManMade)) res = Result.Address.ManMade;
            return res;
        }
        /// <summary>
        /// Takes city, then the suburb value held in CityArea, then town, then village, so City can
        /// hold a suburb name. It is empty when none of these is set.
        /// </summary>
        public string DetermineCity()
        {
          if (Result.Address == null) return string.Empty;

          string res = string.Empty;
          if (!(string.IsNullOrEmpty(Result.Address.City))) res = Result.Address.City;
          else if (!(string.IsNullOrEmpty(Result.Address.CityArea))) res = Result.Address.CityArea;
          // See comment about OSM's poor tagging here: http://wiki.openstreetmap.org/wiki/Places_to_Avoid_Tagging_As_a_Place
          else if (!(string.IsNullOrEmpty(Result.Address.Town))) res = Result.Address.Town;
          else if (!(string.IsNullOrEmpty(Result.Address.Village))) res = Result.Address.Village;

          else res = string.Empty;
          return res;
        }

        public string TagAndQuotationName
        {
            get
            {
                // Without an Address there is no text to build from, so the coordinates are used.
                if (Result.Address == null) return ComposeCameraLocation();
                // Try Point Of Interest. Name may already exists since it's from OpenStreetMap
                string posName = string.Empty;
                // Example: amenity "Cafe", number "5", road "Rue Neuve", city "Lyon", code "fr"
                // and country "France" give "Cafe, 5 Rue Neuve, Lyon, France". This is because
                // "fr" is not in CountriesHouseNumberRight and the road is joined to City.
                if (HasPointOfInterest)
                {
                    string template = "{0}, {1}".NlsNeutral();
                    if (PointOfInterestNeedsStreat)
                    {
                        // amenity, shop or office => Street + City + Country
                        // Arc du Triomphe, Avenue des Champs-Élysées, Paris, France
                        // Eiffel Tower, Champs de Mars, 5 Avenue Anatole France, Paris, France, 75007
                        var road = ComposeRoad();
                        // With no road, the part after the point of interest is
                        // ComposeRoadLocation alone. With a road but no City, the road location is
                        // appended in place of the city.
                        if (string.IsNullOrEmpty(road)) road = ComposeRoadLocation();
                        else if (string.IsNullOrEmpty(City)) road = road + ", ".NlsNeutral() + ComposeRoadLocation();
                        else road = road + ", ".NlsNeutral() + City;
                        template = "{0}, {1}".NlsNeutral();
                        posName = string.Format(template, PointOfInterest, road);
                    }
                    else if (string.IsNullOrEmpty(City))
                        posName = string.Format(template, PointOfInterest, ComposeRoadLocation());
                    else
                        posName = string.Format(template, PointOfInterest, City);
                }
                else
                {
                    // Without a point of interest, a road is joined to ComposeRoadLocation;
                    // otherwise the area-only ComposeLocation is used. Example for "de": road
                    // "Hauptstrasse", number "12", post code "10115" and city "Berlin" give
                    // "Hauptstrasse 12, 10115 Berlin", then AddCountry appends the country.
                    string road = ComposeRoad();
                    if (string.IsNullOrEmpty(road))
                        posName = ComposeLocation();
                    else
                    {
                        var loc = ComposeRoadLocation();
                        posName = string.Format("{0}, {1}".NlsNeutral(), road, loc);
                    }
                }
                // An empty composed name falls back to the coordinate text, which never gets a
                // country appended.
                if (string.IsNullOrEmpty(posName)) return ComposeCameraLocation();
                return AddCountry(posName);
            }
        }

        /// <summary>
        /// False when the country code is missing; otherwise it is membership in the matching
        /// static set. PostCodeLeft and CommaAfterHouseNumber follow the same rule.
        /// </summary>
        bool HouseNumberRight
        {
            get
            {
                if (string.IsNullOrEmpty(CountryCode)) return false;
                return CountriesHouseNumberRight.Contains(CountryCode);
            }
        }

        bool PostCodeLeft
        {
            get
            {
                if (string.IsNullOrEmpty(CountryCode)) return false;
                return CountriesPostcodeLeft.Contains(CountryCode);
            }
        }

        bool CommaAfterHouseNumber
        {
            get
            {
                if (string.IsNullOrEmpty(CountryCode)) return false;
                return CountriesWithCommaAfterHouseNumber.Contains(CountryCode);
            }
        }

        /// <summary>
        /// Without a house number, only Road is returned, which may itself be empty. The checks run
        /// in order, so a code in both CountriesHouseNumberRight and
        /// CountriesWithCommaAfterHouseNumber gets the road-first form.
        /// </summary>
        string ComposeRoad()
        {
            if (string.IsNullOrEmpty(HouseNumber)) return Road;
            if (HouseNumberRight) return string.Format("{0} {1}".NlsNeutral(), Road, HouseNumber);
            if (CommaAfterHouseNumber) return string.Format("{0}, {1}".NlsNeutral(), HouseNumber, Road);
            return string.Format("{0} {1}".NlsNeutral(), HouseNumber, Road);
        }

        /// <summary>
        /// Builds the locality text that follows a road. With no City, it takes the first of
        /// hamlet, municipality, borough, county and state, ignoring any post code, and may return
        /// empty. With City but no post code, it gives "Hamlet, City" or just City. With both, the
        /// post code goes before or after the city according to PostCodeLeft, preceded by "Hamlet,
        /// " when a hamlet exists. Example: hamlet "Ost", city "Basel", code "ch" and post code
        /// "4000" give "Ost, 4000 Basel".
        /// </summary>
        string ComposeRoadLocation()
        {
            string roadLoc = string.Empty;

            if (string.IsNullOrEmpty(City))
            {
                if (!string.IsNullOrEmpty(Hamlet)) roadLoc = Hamlet;
                else if (!string.IsNullOrEmpty(Municipality)) roadLoc = Municipality;
                else if (!string.IsNullOrEmpty(Borough)) roadLoc = Borough;
                else if (!string.IsNullOrEmpty(County)) roadLoc = County;
                else if (!string.IsNullOrEmpty(State)) roadLoc = State;
            }
            else if (string.IsNullOrEmpty(PostCode))
            {
                if (string.IsNullOrEmpty(Hamlet)) roadLoc = City;
                else roadLoc = string.Format("{0}, {1}".NlsNeutral(), Hamlet, City);
            }
            else if (string.IsNullOrEmpty(Hamlet))
            {
                if (PostCodeLeft) roadLoc = string.Format("{0} {1}".NlsNeutral(), PostCode, City);
                else roadLoc = string.Format("{0} {1}".NlsNeutral(), City, PostCode);
            }
            else
            {
                if (PostCodeLeft) roadLoc = string.Format("{0}, {1} {2}".NlsNeutral(), Hamlet, PostCode, City);
                else roadLoc = string.Format("{0}, {1} {2}".NlsNeutral(), Hamlet, City, PostCode);

            }
            return roadLoc;
        }

        /// <summary>
        /// Area-only name, used when there is neither a point of interest nor a road. It starts
        /// from the first unit present in the order hamlet, city, municipality, borough, region,
        /// county, state, then adds the first larger unit from that branch's own fallback list, so
        /// the result has at most two parts. Example: municipality "Dade", no county and state
        /// "Florida" give "Dade, Florida".
        /// </summary>
        string ComposeLocation()
        {
            if (!string.IsNullOrEmpty(Hamlet))
            {
                // village => village, municipality (example: canada rural) && district? Others administrative levels if null
                // Details of List from Nominatim (OpenStreetMap) for lower admin levels
                // country, state, region, county, municipality, city, town, village, 
                // neighbourhood, suburb, borough, quarter, city_block, district, hamlet, croft
                string enclosingArea = string.Empty;
                if (!string.IsNullOrEmpty(City)) enclosingArea = City;
                else if (!string.IsNullOrEmpty(Municipality)) enclosingArea = Municipality;
                else if (!string.IsNullOrEmpty(Borough)) enclosingArea = Borough;
                else if (!string.IsNullOrEmpty(County)) enclosingArea = County;
                else if (!string.IsNullOrEmpty(State)) enclosingArea = State;

                if (string.IsNullOrEmpty(enclosingArea)) return Hamlet;
                return string.Format("{0}, {1}".NlsNeutral(), Hamlet, enclosingArea);
            }
            if (!string.IsNullOrEmpty(City))
            {
                string enclosingArea = string.Empty;
                if (!string.IsNullOrEmpty(Municipality)) enclosingArea = Municipality;
                else if (!string.IsNullOrEmpty(Borough)) enclosingArea = Borough;
                else if (!string.IsNullOrEmpty(County)) enclosingArea = County;
                else if (!string.IsNullOrEmpty(State)) enclosingArea = State;

                if (string.IsNullOrEmpty(enclosingArea)) return City;
                return string.Format("{0}, {1}".NlsNeutral(), City, enclosingArea);
            }
            if (!string.IsNullOrEmpty(Municipality))
            {
                // Example: USA Florida "MIAMI/DADE"
                string enclosingArea = string.Empty;
                if (!string.IsNullOrEmpty(County)) enclosingArea = County;
                else if (!string.IsNullOrEmpty(State)) enclosingArea = State;

                if (string.IsNullOrEmpty(enclosingArea)) return Municipality;
                return string.Format("{0}, {1}".NlsNeutral(), Municipality, enclosingArea);

            }
            if (!string.IsNullOrEmpty(Borough))
            {
                string enclosingArea = string.Empty;
                if (!string.IsNullOrEmpty(County)) enclosingArea = County;
                else if (!string.IsNullOrEmpty(State)) enclosingArea = State;

                if (string.IsNullOrEmpty(enclosingArea)) return Borough;
                return string.Format("{0}, {1}".NlsNeutral(), Borough, enclosingArea);
            }
            if (!string.IsNullOrEmpty(Region))
            {
                string enclosingArea = string.Empty;
                if (!string.IsNullOrEmpty(County)) enclosingArea = County;
                else if (!string.IsNullOrEmpty(State)) enclosingArea = State;

                if (string.IsNullOrEmpty(enclosingArea)) return Region;
                return string.Format("{0}, {1}".NlsNeutral(), Region, enclosingArea);
            }
            if (!string.IsNullOrEmpty(County))
            {
                string enclosingArea = string.Empty;
                if (!string.IsNullOrEmpty(State)) enclosingArea = State;

                if (string.IsNullOrEmpty(enclosingArea)) return County;
                return string.Format("{0}, {1}".NlsNeutral(), County, enclosingArea);
            }
            if (!string.IsNullOrEmpty(State)) return State;

            return string.Empty;
        }

        /// <summary>
        /// Formats the stored coordinates with zero altitude, ground clamping and zeros for the
        /// last three arguments, and returns the LatLonDMS text.
        /// </summary>
        string ComposeCameraLocation()
        {
            var camera = new QuotationLocation.CameraLocation(Longitude, Latitude, 0f, QuotationLocation.AltitudeMode.ClampToGround, 0f, 0f, 0f);
            return camera.LatLonDMS;
        }

        /// <summary>
        /// Appends ", " and the country only when both the location and Country are non-empty;
        /// otherwise the location is returned unchanged.
        /// </summary>
        string AddCountry(string location)
        {
            if (string.IsNullOrEmpty(location)) return location;
            if (string.IsNullOrEmpty(Country)) return location;
            return string.Format("{0}, {1}".NlsNeutral(), location, Country);
        }
    }
}
