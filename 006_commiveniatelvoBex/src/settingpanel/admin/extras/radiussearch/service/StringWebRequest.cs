/*
 * Sends one request to a fixed URI and returns the response body as a string, or an empty string
 * when the request yields no response or fails. Any failure is logged as a warning.
 */
using System;
using System.IO;
using System.Net;
using com.mivenia.framework.common.logging;

namespace com.mivenia.telvoBex.settingpanel.admin.extras.radiussearch.service
{
    internal class StringWebRequest
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(StringWebRequest));
        private readonly Uri _uri;

        public StringWebRequest(Uri uri)
        {
            _uri = uri;
        }

        public string Execute()
        {
            HttpWebResponse response = null;

            try
            {
                // Non-HTTP URIs give no HttpWebRequest, so the method falls through to the empty
                // string.
                if (WebRequest.Create(_uri) is HttpWebRequest webRequest)
                {
                    webRequest.UserAgent = "MSIE 6.0";
                    webRequest.KeepAlive = false;
                    // Timeout is in milliseconds, so a request fails after five seconds.
                    webRequest.Timeout = 5000;

                    response = webRequest.GetResponse() as HttpWebResponse;

                    if (webRequest.HaveResponse && response != null)
                    {
                        var dataStream = response.GetResponseStream();
                        if (dataStream != null)
                            return new StreamReader(dataStream).ReadToEnd();
                    }
                }
            }
            catch (Exception x)
            {
                Logger.Warn("Failed to call geocoding service: " + x.Message);
            }
            finally
            {
                // Closed in finally, so the response is released on both success and failure.
                response?.Close();
            }
            return string.Empty;
        }
    }
}
