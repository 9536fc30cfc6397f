/*
 * Downloads the resource at a given URI over HTTP and saves the body as a JPEG-named file in the
 * picture folder, returning the new file's path. Any exception is logged as a warning and yields
 * null, as does a missing response or stream.
 */
using System;
using System.IO;
using System.Net;
using com.mivenia.framework.common.logging;

namespace com.mivenia.telvoBex.settingpanel.admin.extras.radiussearch.service
{
    internal class MediaWebRequest
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(MediaWebRequest));

        private readonly Uri _uri;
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
                    // Timeout is in milliseconds; a slower server makes GetResponse throw a
                    // WebException, which ends in the catch block and a null result.
                    request.Timeout = 5000;
                    response = request.GetResponse() as HttpWebResponse;
                    if (request.HaveResponse && response != null)
                    {
                        var stream = response.GetResponseStream();
                        if (stream != null)
                        {
                            // Probes imgStreeview1.jpg, imgStreeview2.jpg and so on, and writes to
                            // the first name that does not exist yet, so existing files are not
                            // overwritten.
                            var filenNumber = 1;
                            while (true)
                            {
                                var newFilename = Path.Combine(FileNames.PictureFolder(FileNames.SaveToFileName), string.Format("imgStreeview{0}.jpg", filenNumber));
                                if (!File.Exists(newFilename))
                                {
                                    using (var fileStream = File.Create(newFilename))
                                    {
                                        // Copies the response in 1024-byte chunks until Read
                                        // returns 0; the body is written as is, whatever its
                                        // content type.
                                        var buffer = new byte[1024];
                                        int bytesRead;
                                        while ((bytesRead = stream.Read(buffer, 0, buffer.Length)) > 0)
                                        {
                                            fileStream.Write(buffer, 0, bytesRead);
                                        }
                                    }
                                    return newFilename;
                                }
                                filenNumber++;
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
                // Closes the response on every path, including the early return with the file
                // name.
                if (response != null) response.Close();
            }
            return null;
        }
    }
}
