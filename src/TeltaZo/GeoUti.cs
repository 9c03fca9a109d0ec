/*
 * Builds requests to the Google Maps Geocoding and Static Maps web services and turns their
 * replies into the small types declared below. Geocoding sends an address and reads back the first
 * result's coordinates. GeocodingReverse sends coordinates and sorts the first result's address
 * parts into an Address. GetMap turns a MapInfo and its markers into a static-map URL and
 * downloads the image. Every request reads the key afresh through APIkey; the two geocoding calls
 * swallow all errors and return null, while GetMap lets them reach the caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Net;
using System.Net.NetworkInformation;
using System.Globalization;
using System.Drawing;
using System.Web.Helpers;

namespace TeltaZo
{
    public static class GeoUti
    {
        #region Types

        /// <summary>
        /// Coordinates held as decimals; Geocoding casts the reply's numbers to decimal, and every
        /// URL writes them with the invariant culture.
        /// </summary>
        public class Location
        {
            public decimal latitude;
            public decimal longitude;

            public Location() { }
            public Location(decimal latitude, decimal longitude)
            {
                this.latitude = latitude;
                this.longitude = longitude;
            }
        }
        /// <summary>
        /// Filled only by GeocodingReverse; any part the reply lacks stays null, so callers must
        /// expect null in any field.
        /// </summary>
        public class Address
        {
            public string countryLong;
            public string countryShort;
            public string administrative_area_level_1Long;
            public string administrative_area_level_1Short;
            public string administrative_area_level_2Long;
            public string administrative_area_level_2Short;
            public string locality;
            public string postal_code;
            public string route;
            public string street_number;

            public Address() { }
        }
        public enum MapType
        {
            [Name("Roadmap")]
            Roadmap,
            [Name("Satellite")]
            Satellite,
            [Name("Hybrid")]
            Hybrid,
            [Name("Terrain")]
            Terrain
        }
        public enum Format
        {
            [Name("Png")]
            Png,
            [Name("Png8")]
            Png8,
            [Name("Png32")]
            Png32,
            [Name("Gif")]
            Gif,
            [Name("Jpg")]
            Jpg,
            [Name("Jpg-Baseline")]
            JpgBaseline
        }
        /// <summary>
        /// The defaults give a 640x400 PNG at zoom 10; GetMap rescales any side above 640, and a
        /// null markers list adds no markers to the URL.
        /// </summary>
        public class MapInfo
        {
            public decimal lat;
            public decimal lon;

            public int width = 640;
            public int height = 400;
            public int zoom = 10;
            /// <summary>
            /// Left unset, this is Roadmap, the enum's first member with value zero.
            /// </summary>
            public MapType mapType;
            public Format format = Format.Png;

            public List<Marker> markers;
        }
        public class Marker
        {
            public enum Size
            {
                [Name("Tiny")]
                Tiny,
                [Name("Mid")]
                Mid,
                [Name("Small")]
                Small
            }
            /// <summary>
            /// A marker left at its defaults is drawn tiny and blue, without a label.
            /// </summary>
            public Marker.Size size = Marker.Size.Tiny;
            public decimal lat;
            public decimal lon;
            public Color color = Color.Blue;
            /// <summary>
            /// The default '\0' means no label; GetMap leaves out the label part for it.
            /// </summary>
            public char label;
        }

        #endregion

        /// <summary>
        /// Read on each access and never cached. With no current SirioGlobal it is null, and the
        /// string concatenation then leaves the key parameter empty.
        /// </summary>
        private static string APIkey
        {
            get
            {
                var global = SirioGlobal.Current;
                if (global == null) return null;
                return global.ReadRegistry("General", "GeoUtiAPIkey");                
            }
        }

        public static Location Geocoding(string address)
        {
            try
            {
                // Uri.EscapeDataString throws on a null address, which the catch turns into a null
                // result; the whole address travels as one escaped parameter.
                var url = "https://maps.googleapis.com/maps/api/geocode/json" + "?key=" + APIkey + "&address=" + Uri.EscapeDataString(address) + "&language=en";
                dynamic web;
                using (var client = new WebClient())
                {
                    // WebClient uses this encoding to decode the downloaded text, so non-ASCII
                    // place names in the reply come through intact.
                    client.Encoding = Encoding.UTF8;
                    // Any parse failure, network error or missing field falls into the catch and
                    // returns null.
                    web = Json.Decode(client.DownloadString(url));
                }
                var location = new GeoUti.Location();
                // Only the first result is used; an empty results array throws on the index and so
                // ends in null.
                location.latitude = (decimal)web.results[0].geometry.location.lat;
                location.longitude = (decimal)web.results[0].geometry.location.lng;
                return location;
            }
            catch
            {
                return null;
            }
        }
        public static GeoUti.Address GeocodingReverse(GeoUti.Location loc)
        {
            // A null loc throws here, outside the try of the overload it calls, so this overload
            // does not turn that error into null.
            return GeocodingReverse(loc.latitude, loc.longitude);
        }
        public static GeoUti.Address GeocodingReverse(decimal latitude, decimal longitude)
        {
            try
            {
                // The invariant culture keeps the decimal separator a dot, so the comma between
                // latitude and longitude stays the only comma.
                var url = "https://maps.googleapis.com/maps/api/geocode/json" + "?key=" + APIkey + "&latlng=" + latitude.ToString(CultureInfo.InvariantCulture) + "," + longitude.ToString(CultureInfo.InvariantCulture);
                dynamic web;
                using (var client = new WebClient())
                {
                    client.Encoding = Encoding.UTF8;
                    web = Json.Decode(client.DownloadString(url));
                }
                // Checked before results are read, so a reply whose status is not OK returns null
                // without any address parts being parsed.
                if (web.status != "OK") return null;
                var addr = new GeoUti.Address();
                foreach (var xComp in web.results[0].address_components)
                {
                    // Only a component's first type picks its field; components whose first type
                    // isn't listed are skipped, and a later component of the same type overwrites
                    // an earlier one.
                    string typeName = xComp.types[0];
                    switch (typeName)
                    {
                        case "street_number":
                            addr.street_number = xComp.long_name;
                            break;
                        case "route":
                            addr.route = xComp.long_name;
                            break;
                        case "locality":
                            addr.locality = xComp.long_name;
                            break;
                        case "administrative_area_level_2":
                            addr.administrative_area_level_2Long = xComp.long_name;
                            addr.administrative_area_level_2Short = xComp.short_name;
                            break;
                        case "administrative_area_level_1":
                            addr.administrative_area_level_1Long = xComp.long_name;
                            addr.administrative_area_level_1Short = xComp.short_name;
                            break;
                        case "country":
                            addr.countryLong = xComp.long_name;
                            addr.countryShort = xComp.short_name;
                            break;
                        case "postal_code":
                            addr.postal_code = xComp.long_name;
                            break;
                    }
                }
                return addr;
            }
            catch
            {
                return null;
            }
        }
        /// <summary>
        /// There is no try/catch here: network, URL or image errors reach the caller instead of
        /// becoming null.
        /// </summary>
        public static Image GetMap(GeoUti.MapInfo mapInfo)
        {
            var url = new StringBuilder();
            url.Append("https://maps.googleapis.com/maps/api/staticmap");
            url.Append("?center=" + mapInfo.lat.ToString(CultureInfo.InvariantCulture) + "," + mapInfo.lon.ToString(CultureInfo.InvariantCulture));
            // The reduced width and height go only into the URL; the caller's MapInfo keeps its
            // size, so a second call with the same object asks for the same map.
            if (mapInfo.width > 640 || mapInfo.height > 640)
            {
                // Both sides are scaled so the longer one becomes 640, and scale=2 is added to the
                // request. Example: 1280x800 gives s = 0.5 and size=640x400; 700x400 gives s ≈
                // 0.914 and size=640x365, because the cast truncates 365.7.
                var level = Math.Max(mapInfo.width, mapInfo.height);
                var s = 640d / level;
                var width = (int)(mapInfo.width * s);
                var height = (int)(mapInfo.height * s);
                url.Append("&size=" + width + "x" + height + "&scale=2");
            }
            else
            {
                url.Append("&size=" + mapInfo.width + "x" + mapInfo.height);
            }
            // The zoom goes into the URL as given, with no range check.
            url.Append("&zoom=" + mapInfo.zoom);
            url.Append("&maptype=" + mapInfo.mapType.ToStringInv(false));
            url.Append("&format=" + mapInfo.format.ToStringInv(false));
            url.Append("&key=" + APIkey);
            // Each marker gets its own markers parameter holding its color, size, optional label
            // and position, separated by '|'.
            if (mapInfo.markers != null)
            {
                foreach (var marker in mapInfo.markers)
                {
                    url.Append("&markers=");
                    // Any '#' in the ToHex text becomes "0x".
                    url.Append("color:" + marker.color.ToHex().Replace("#", "0x"));
                    url.Append("|size:" + marker.size.ToStringInv(false));
                    if (marker.label != 0)
                    {
                        url.Append("|label:" + marker.label.ToString());
                    }
                    url.Append("|" + marker.lat.ToString(CultureInfo.InvariantCulture) + "," + marker.lon.ToString(CultureInfo.InvariantCulture));
                }
            }
            // The stream is disposed as soon as ReadImage returns.
            using (var stream = WebRequestData.GetStream(url.ToString()))
            {
                return StreamData.ReadImage(stream);
            }
        }
    }
}
