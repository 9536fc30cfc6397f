/*
 * Downloads the resource at one URI and saves it under the first unused numbered file name in the
 * picture folder, returning that path. Any exception is logged as a warning and yields null. A
 * non-HTTP request, a missing response or a missing stream also yields null. The response is
 * closed in the finally block on every path that obtained one.
 */
using System;
using System.IO;
using System.Net;
using com.mivenia.framework.common.logging;

namespace com.mivenia.telvoBex.settingpanel.admin.searches.radiussearch.service
{
   internal class MediaWebRequest
   {
      public MediaWebRequest(Uri uri)
      {
         _uri = uri;
      }

      public string Execute()
      {
         HttpWebResponse response = null;
         try
         {
            var request = WebRequest.Create(_uri) as HttpWebRequest;
            if (request != null)
            {
               request.UserAgent = "MSIE 6.0";
               request.KeepAlive = false;
               // Timeout is in milliseconds, so the request waits at most five seconds.
               request.Timeout = 5000;

               response = request.GetResponse() as HttpWebResponse;
               if ((request.HaveResponse) && (response != null))
               {
                  Stream receiveStream = response.GetResponseStream();
                  if (receiveStream != null)
                  {
                     // Probes imgStreeview1.jpg, imgStreeview2.jpg and so on, and takes the first
                     // name that does not exist, so earlier downloads are not overwritten. For
                     // example, with files 1 and 2 present, the image goes to file 3.
                     int i = 1;
                     while (true)
                     {
                        string fn = Path.Combine(FileNames.PictureFolder(FileNames.SaveToFileName), String.Format("imgStreeview{0}.jpg", i));
                        if (!File.Exists(fn))
                        {
                           using (FileStream fs = File.Create(fn))
                           {
                              var buffer = new byte[1024];
                              int bytesReceived;
                              // Copies in 1 KB chunks until Read returns 0, so the whole body is
                              // written without knowing its length in advance.
                              while ((bytesReceived = receiveStream.Read(buffer, 0, buffer.Length)) > 0)
                              {
                                 fs.Write(buffer, 0, bytesReceived);
                              }
                           }

                           return fn;
                        }
                        i++;
                     }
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

      private readonly Uri _uri;
      private static readonly ILog Logger = LogManager.GetLogger(typeof (MediaWebRequest));
   }
}
