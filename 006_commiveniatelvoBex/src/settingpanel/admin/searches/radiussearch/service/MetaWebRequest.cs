/*
 * Asks a Street View metadata endpoint whether imagery exists for one location and which headings
 * are available. It first queries the URI built by UriOfUserdata. When that returns status "OK",
 * it probes eight headings through the returned panorama id. Otherwise it falls back to a query by
 * coordinate, which reports availability without headings or a panorama id. Every query goes
 * through WebResponse, which returns null on any failure, so network errors read as not available.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Web.Script.Serialization;
using com.mivenia.framework.common.logging;
using com.mivenia.telvoBex.settingpanel.admin.searches.radiussearch.location;

namespace com.mivenia.telvoBex.settingpanel.admin.searches.radiussearch.service
{
   internal class MetaWebRequest
   {
      public class Answer
      {
         public bool Available { get; internal set; }
         public bool ByUserData { get; internal set; }
         /// <summary>
         /// Headings are in degrees and are filled only on the UriOfUserdata path.
         /// </summary>
         public List<int> Headings = new List<int>();
         public string PanoId { get; internal set; }
      }

      /// <summary>
      /// Property names mirror the keys of the JSON metadata response, so JavaScriptSerializer can
      /// fill them by name.
      /// </summary>
      private class MetaResponseLocation
      {
         public string lat { get; set; }
         public string lng { get; set; }
      }

      private class MetaResponse
      {
         public string pano_id { get; set; }
         public string copyright { get; set; }
         public string date { get; set; }
         public MetaResponseLocation location { get; set; }
         public string status { get; set; }
      }

      public MetaWebRequest(Location location)
      {
         _location = location;
      }

      public Answer Available()
      {
         var heading = new List<int>();
         MetaResponse metaResponse = WebResponse((GoogleMapsStreetview.UriOfUserdata(_location, true)));
         if ((metaResponse != null) && metaResponse.status == @"OK")
         {
            // Sends eight requests, for headings 0, 45 and so on up to 315. Each heading whose
            // metadata status is "OK" is kept, so if only 0, 90 and 180 succeed, Headings becomes
            // [0, 90, 180].
            for (int a = 0; a < 360; a += 45)
            {
               MetaResponse r = WebResponse((GoogleMapsStreetview.UriOfPanoId(metaResponse.pano_id, a, true)));
               if ((r != null) && r.status == @"OK")
                  heading.Add(a);
            }

            return new Answer
            {
               Available = true,
               ByUserData = true,
               PanoId = metaResponse.pano_id,
               Headings = heading
            };
         }
         // Reached when the first query failed, returned nothing or returned a status other than
         // "OK".
         MetaResponse mr = WebResponse((GoogleMapsStreetview.UriOfCoordinate(_location, true)));
         if ((mr != null) && mr.status == @"OK")
         {
            return new Answer
            {
               Available = true,
               ByUserData = false
            };
         }
         return new Answer
         {
            Available = false,
            ByUserData = false
         };
      }

      private static MetaResponse WebResponse(string uri)
      {
         HttpWebResponse response = null;
         try
         {
            // A null or empty URI skips the request and returns null. A malformed string makes new
            // Uri throw, which the catch turns into null.
            var request = string.IsNullOrEmpty(uri) ? null : WebRequest.Create(new Uri(uri)) as HttpWebRequest;
            if (request != null)
            {
               request.UserAgent = "MSIE 6.0";
               request.KeepAlive = false;
               request.Timeout = 5000;

               response = request.GetResponse() as HttpWebResponse;
               if ((request.HaveResponse) && (response != null))
               {
                  Stream receiveStream = response.GetResponseStream();
                  if (receiveStream != null)
                  {
                     var sr = new StreamReader(receiveStream);

                     // Reads the whole body into a string and deserializes it in one step. The
                     // StreamReader is not disposed here; the response is closed in finally.
                     return new JavaScriptSerializer().Deserialize<MetaResponse>(sr.ReadToEnd());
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

      private readonly Location _location;
      private static readonly ILog Logger = LogManager.GetLogger(typeof (MetaWebRequest));
   }
}
