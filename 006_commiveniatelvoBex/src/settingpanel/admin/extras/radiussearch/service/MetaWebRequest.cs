/*
 * Asks the Street View metadata endpoints, through URIs built by GoogleMapsStreetview, whether
 * imagery exists for one Location, and sums up the result in an Answer. The user-data query is
 * tried first; if it succeeds, the panorama id is probed for each heading in 45-degree steps.
 * Otherwise a plain coordinate query decides only availability. WebResponse performs each HTTP
 * call and parses the JSON body, turning any failure into null.
 */
using System;
using System.Collections.Generic;
using System.Dynamic;
using System.IO;
using System.Net;
using System.Web.Script.Serialization;
using com.mivenia.framework.common.logging;
using com.mivenia.telvoBex.settingpanel.admin.extras.radiussearch.location;

namespace com.mivenia.telvoBex.settingpanel.admin.extras.radiussearch.service
{
    internal class MetaWebRequest
    {
        #region "MetaResponse"
        /// <summary>
        /// Property names match the JSON keys because JavaScriptSerializer binds by name; renaming
        /// them would leave the values null.
        /// </summary>
        private class MetaResponseLocation
        {
            public string lat { get; set; }
            public string lng { get; set; }
        }
        private class MetaResponse
        {
            public string copyright { get; set; }
            public string date { get; set; }
            public MetaResponseLocation location { get; set; }
            public string pano_id { get; set; }
            public string status { get; set; }

        }
        #endregion

        /// <summary>
        /// PanoId and Headings are filled only when ByUserData is true; for a coordinate-only hit
        /// they stay at their defaults, null and an empty list.
        /// </summary>
        public class Answer
        {
            public bool Available { get; internal set; }
            public bool ByUserData { get; internal set; }
            public string PanoId { get; internal set; }
            public List<int> Headings = new List<int>();
        }

        private static readonly ILog Logger = LogManager.GetLogger(typeof(MetaWebRequest));

        private readonly Location _location;
        public MetaWebRequest(Location location)
        {
            _location = location;
        }

        public Answer Available()
        {
            var headings = new List<int>();
            
            var response = WebResponse(GoogleMapsStreetview.UriOfUserdata(_location, true));
            if (response != null && response.status == "OK")
            {
                // Makes eight extra requests, for headings 0, 45, ..., 315; each heading that
                // returns status OK is kept, so Headings may be empty even though Available is
                // true.
                for (int heading = 0; heading < 360; heading += 45)
                {
                    var detailedResponse = WebResponse(GoogleMapsStreetview.UriOfPanoId(response.pano_id, heading, true));
                    if (detailedResponse != null && detailedResponse.status == "OK")
                    {
                        headings.Add(heading);
                    }
                }
                return new Answer
                       {
                           Available = true, 
                           ByUserData = true, 
                           PanoId = response.pano_id,
                           Headings = headings
                       };
            }

            var responseLocation = WebResponse(GoogleMapsStreetview.UriOfCoordinate(_location, true));
            if (responseLocation != null && responseLocation.status == "OK")
            {
                return new Answer() { Available = true, ByUserData = false};
            }
            
            // Network failures and non-OK statuses both end here, so a false answer does not tell
            // them apart.
            return new Answer { Available = false, ByUserData = false };
        }
        
        private static MetaResponse WebResponse(string uri)
        {
            HttpWebResponse response = null;
            try
            {
                
                // A null or empty URI skips the request and returns null; a malformed one makes
                // new Uri throw, which the catch also turns into null.
                var request = string.IsNullOrEmpty(uri) ? null : WebRequest.Create(new Uri(uri)) as HttpWebRequest;
                if (request != null)
                {
                    request.UserAgent = "MSIE 6.0";
                    request.KeepAlive = false;
                    request.Timeout = 5000;
                    
                    response = request.GetResponse() as HttpWebResponse;
                    if (request.HaveResponse && response != null)
                    {
                        var stream = response.GetResponseStream();
                        if (stream != null)
                        {
                            var reader = new StreamReader(stream);
                            var serializer = new JavaScriptSerializer();
                            // Reads the whole body as one string; fields of the result stay null
                            // for keys missing from the JSON.
                            return serializer.Deserialize<MetaResponse>(reader.ReadToEnd());
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Logger.Warn("Failed to call geocoding service: " + e.Message);
            }
            finally
            {
                if (response != null) response.Close();
            }
            return null;
        }
    }
}
