// Stands in for the outside Google Maps services the radius search of telvoBex calls (set appSettings
// GoogleMapsBaseAddress of telvoBex to this service): the geocoding service (XML, by address and by
// coordinate) answers from a small place list it is given; the street view metadata service answers that
// there is no panorama; street view images, static maps and the JavaScript map API are not served (404).
// Place list: one place per line, "lat;lng;type=name;type=name;...", components from the most specific to
// the country, e.g. "50.3569;7.5890;locality=Koblenz;administrative_area_level_1=Rheinland-Pfalz;country=Deutschland";
// lines starting with # are comments.
// usage: mono GeoService.exe places.txt [prefix]   (default prefix http://127.0.0.1:18735/)
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Xml.Linq;

namespace GeoService
{
    internal class Place
    {
        public double Lat;
        public double Lng;
        public List<KeyValuePair<string, string>> Components = new List<KeyValuePair<string, string>>();

        public string Address
        {
            get { return string.Join(", ", Components.Select(c => c.Value)); }
        }
    }

    internal static class Program
    {
        /// <summary>A coordinate farther than this from every place has no address.</summary>
        private const double MaxDistanceKm = 50;

        private static List<Place> _places;

        private static void Main(string[] args)
        {
            if (args.Length < 1)
            {
                Console.Error.WriteLine("usage: GeoService places.txt [prefix]");
                return;
            }
            _places = ReadPlaces(args[0]);
            var listener = new HttpListener();
            listener.Prefixes.Add(args.Length > 1 ? args[1] : "http://127.0.0.1:18735/");
            listener.Start();
            Console.WriteLine("GeoService: " + string.Join(" ", listener.Prefixes) + " with " + _places.Count + " places");
            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                try
                {
                    Handle(context.Request, context.Response);
                }
                catch (Exception ex)
                {
                    Console.Error.WriteLine(ex.Message);
                    context.Response.StatusCode = 500;
                }
                context.Response.Close();
            }
        }

        private static List<Place> ReadPlaces(string file)
        {
            var places = new List<Place>();
            foreach (var line in File.ReadAllLines(file, Encoding.UTF8))
            {
                if (line.Trim().Length == 0 || line.TrimStart().StartsWith("#"))
                    continue;
                var parts = line.Split(';');
                var place = new Place
                {
                    Lat = double.Parse(parts[0], CultureInfo.InvariantCulture),
                    Lng = double.Parse(parts[1], CultureInfo.InvariantCulture)
                };
                foreach (var part in parts.Skip(2))
                {
                    var pair = part.Split(new[] { '=' }, 2);
                    place.Components.Add(new KeyValuePair<string, string>(pair[0].Trim(), pair[1].Trim()));
                }
                places.Add(place);
            }
            return places;
        }

        private static void Handle(HttpListenerRequest request, HttpListenerResponse response)
        {
            string path = request.Url.AbsolutePath;
            Console.WriteLine("GET " + request.Url.PathAndQuery);
            if (path.EndsWith("/maps/api/geocode/xml"))
            {
                var address = request.QueryString["address"];
                var latlng = request.QueryString["latlng"];
                var found = address != null ? ByAddress(address) : latlng != null ? ByCoordinate(latlng) : new List<Place>();
                Write(response, "text/xml", Geocode(found).ToString());
                return;
            }
            if (path.EndsWith("/maps/api/streetview/metadata"))
            {
                Write(response, "application/json", "{\"status\":\"ZERO_RESULTS\"}");
                return;
            }
            response.StatusCode = 404;
        }

        /// <summary>
        /// Places whose address contains every comma-separated part of the request (case-insensitive).
        /// </summary>
        private static List<Place> ByAddress(string address)
        {
            var items = address.Split(',').Select(i => i.Trim()).Where(i => i.Length > 0).ToList();
            if (items.Count == 0)
                return new List<Place>();
            return _places.Where(p => items.All(i => p.Address.IndexOf(i, StringComparison.OrdinalIgnoreCase) >= 0)).ToList();
        }

        /// <summary>
        /// The place nearest to "lat,lng", if it lies within MaxDistanceKm.
        /// </summary>
        private static List<Place> ByCoordinate(string latlng)
        {
            var parts = latlng.Split(',');
            double lat = double.Parse(parts[0], CultureInfo.InvariantCulture);
            double lng = double.Parse(parts[1], CultureInfo.InvariantCulture);
            var nearest = _places.OrderBy(p => DistanceKm(lat, lng, p.Lat, p.Lng)).FirstOrDefault();
            return nearest != null && DistanceKm(lat, lng, nearest.Lat, nearest.Lng) <= MaxDistanceKm
                ? new List<Place> { nearest }
                : new List<Place>();
        }

        private static double DistanceKm(double lat1, double lng1, double lat2, double lng2)
        {
            const double rad = Math.PI / 180;
            double a = Math.Pow(Math.Sin((lat2 - lat1) * rad / 2), 2) +
                       Math.Cos(lat1 * rad) * Math.Cos(lat2 * rad) * Math.Pow(Math.Sin((lng2 - lng1) * rad / 2), 2);
            return 6371 * 2 * Math.Atan2(Math.Sqrt(a), Math.Sqrt(1 - a));
        }

        /// <summary>
        /// The reply of the geocoding service: status OK with one result per place, or ZERO_RESULTS.
        /// </summary>
        private static XDocument Geocode(List<Place> places)
        {
            var root = new XElement("GeocodeResponse", new XElement("status", places.Count > 0 ? "OK" : "ZERO_RESULTS"));
            foreach (var place in places)
            {
                root.Add(new XElement("result",
                    new XElement("type", place.Components.Count > 0 ? place.Components[0].Key : "locality"),
                    new XElement("formatted_address", place.Address),
                    place.Components.Select(c => new XElement("address_component",
                        new XElement("long_name", c.Value), new XElement("short_name", c.Value), new XElement("type", c.Key))),
                    new XElement("geometry", new XElement("location",
                        new XElement("lat", place.Lat.ToString(CultureInfo.InvariantCulture)),
                        new XElement("lng", place.Lng.ToString(CultureInfo.InvariantCulture))))));
            }
            return new XDocument(root);
        }

        private static void Write(HttpListenerResponse response, string contentType, string text)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(text);
            response.ContentType = contentType + "; charset=utf-8";
            response.OutputStream.Write(bytes, 0, bytes.Length);
        }
    }
}
