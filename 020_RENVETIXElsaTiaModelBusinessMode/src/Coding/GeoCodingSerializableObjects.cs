/*
 * Data-contract types that the serializer fills from a geocoding response. GeocodingResult holds
 * identifiers, coordinates, the display name and a nested Address. SearchGeocodingResult adds the
 * search-only class and importance, and SearchResult is a list of those. GeoCodingAddress reads
 * the Address members to build place names. Each DataMember Name is the key read from the
 * response, so renaming a C# property is harmless but changing a Name breaks the mapping. Members
 * absent from the response stay null.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Coding
{
    public class GeoCodingSerializableObjects
    {
        [DataContract]
        public class Address
        {
            [DataMember(Name = "house_number")]
            public string HouseNumber { get; set; }
            [DataMember(Name = "road")]
            public string Road { get; set; }
            /// <summary>
            /// The "suburb" key lands in CityArea, which DetermineCity uses as its second choice
            /// after city.
            /// </summary>
            [DataMember(Name = "suburb")]
            public string CityArea { get; set; }
            [DataMember(Name = "town")]
            public string Town { get; set; }
            [DataMember(Name = "city")]
            public string City { get; set; }
            [DataMember(Name = "village")]
            public string Village { get; set; }
            [DataMember(Name = "hamlet")]
            public string Hamlet { get; set; }
            [DataMember(Name = "borough")]
            public string Borough { get; set; }
            [DataMember(Name = "region")]
            public string Region { get; set; }
            [DataMember(Name = "municipality")]
            public string Municipality { get; set; }
            /// <summary>
            /// Maps the "state_district" key, not a plain district key.
            /// </summary>
            [DataMember(Name = "state_district")]
            public string District { get; set; }
            [DataMember(Name = "state")]
            public string State { get; set; }
            [DataMember(Name = "postcode")]
            public string PostCode { get; set; }
            [DataMember(Name = "country")]
            public string Country { get; set; }
            [DataMember(Name = "county")]
            public string County { get; set; }
            /// <summary>
            /// The country code as received. GeoCodingAddress compares it, with no case change,
            /// against lowercase two-letter codes.
            /// </summary>
            [DataMember(Name="country_code")]
            public string CountryCcode { get; set; }
            [DataMember(Name = "office")]
            public string Office { get; set; }
            [DataMember(Name = "building")]
            public string Building { get; set; }
            [DataMember(Name = "amenity")]
            public string Amenity { get; set; }
            [DataMember(Name = "shop")]
            public string Shop { get; set; }
            [DataMember(Name = "tourism")]
            public string Tourism { get; set; }
            [DataMember(Name = "aeroway")]
            public string Aeroway { get; set; }
            [DataMember(Name = "railway")]
            public string Railway { get; set; }
            [DataMember(Name = "natural")]
            public string Natural { get; set; }
            [DataMember(Name = "industrial")]
            public string Industrial { get; set; }
            [DataMember(Name = "man_made")]
            public string ManMade { get; set; }
            [DataMember(Name = "leisure")]
            public string Leisure { get; set; }
            [DataMember(Name = "historic")]
            public string Historic { get; set; }
        }

        [DataContract]
        public class GeocodingResult
        {
            [DataMember(Name = "place_id")]
            public string PlaceID { get; set; }
            [DataMember(Name = "licence")]
            public string Licence { get; set; }
            [DataMember(Name = "osm_type")]
            public string OpenStreetMapType { get; set; }
            [DataMember(Name = "osm_id")]
            public string OpenStreetMapID { get; set; }
            /// <summary>
            /// Coordinates stay strings exactly as received. GeoCodingAddress takes its coordinates
            /// as separate float arguments instead.
            /// </summary>
            [DataMember(Name = "lat")]
            public string Latitude { get; set; }
            [DataMember(Name = "lon")]
            public string Longitude { get; set; }
            [DataMember(Name = "display_name")]
            public string DisplayName { get; set; }
            /// <summary>
            /// A null Address makes GeoCodingAddress fall back to the coordinate text for its name.
            /// </summary>
            [DataMember(Name = "address")]
            public Address Address { get; set; }
        }

        [DataContract]
        public class SearchGeocodingResult : GeocodingResult
        {
            [DataMember(Name = "class")]
            public string Classification { get; set; }
            [DataMember(Name = "importance")]
            public string Importance { get; set; }
        }

        /// <summary>
        /// CollectionDataContract lets a top-level list of search results deserialize directly into
        /// this type.
        /// </summary>
        [CollectionDataContract]
        public class SearchResult : List<SearchGeocodingResult>
        {
            public SearchResult() { }
        };
    }
}
