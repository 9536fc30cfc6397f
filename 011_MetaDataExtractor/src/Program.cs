/*
 * Command-line tool that reads a video file's stream layout with FFProbe, stores the first video
 * and audio stream indices on a MediaAttributes built from the same file, and prints its database
 * metadata string. Main checks the arguments first: the input must exist and an optional output
 * path must not. The result goes to that output file or to the console. On any exception the
 * message goes to the same target and the exit code becomes 1.
 */
using System;
using System.Collections.Generic;
using System.IO;
using com.mivenia.video;
using NReco.VideoInfo;
using com.mivenia.framework.common.logging;

namespace MetaDataExtractor
{
   class Program
   {
      /// <summary>
      /// Microseconds per second, used to turn a duration in microseconds into seconds.
      /// </summary>
      private const int VideoTimeBase = 1000000;

      /// <summary>
      /// Prints only the banner and usage, because an empty message is skipped.
      /// </summary>
      private static void ShowHelp()
      {
         ShowHelp(string.Empty);
      }

      private static void ShowHelp(string message)
      {
         Console.WriteLine("syroRix (C) mivenia GbR - 32Bit");
         Console.WriteLine("  usage: syroRix.exe VideoFileName [Outputfilename]");
         if (!string.IsNullOrEmpty(message))
         {
            Console.WriteLine(message);
         }
      }

      private static int CalculateFrames(IList<MediaInfo.StreamInfo> videoStreams, int videoStreamCount, double durationInMicroSeconds)
      {
         // The negated comparison also rejects a NaN frame rate, not just zero or negative ones.
         if (videoStreamCount <= 0 || !(videoStreams[0].FrameRate > 0))
         {
            return 0;
         }
         
         if (durationInMicroSeconds > 0)
         {
            // Seconds times the floored rate, truncated. For example, 2,500,000 µs at 29.97 fps
            // gives 2.5 × 29 = 72.5, so 72 frames.
            return (int)(durationInMicroSeconds / VideoTimeBase * Math.Floor(videoStreams[0].FrameRate));
         }

         return 0;
      }

      private static void GetStreamsInfo(MediaInfo videoInfo, MediaAttributes mediaInfo)
      {
        var videoStreams = new List<MediaInfo.StreamInfo>();
        var audioStreams = new List<MediaInfo.StreamInfo>();

         foreach (MediaInfo.StreamInfo stream in videoInfo.Streams)
         {
           
            switch (stream.CodecType)
            {
            case "video":
              // -1 counts as unset here, so only the first video stream sets the index and later
              // ones leave it alone.
              if (mediaInfo.FirstVideoIndex == -1)
              {
                mediaInfo.FirstVideoIndex = Convert.ToInt32(stream.Index);
              }

              videoStreams.Add(stream);
              break;
            case "audio":
              if (mediaInfo.FirstAudioIndex == -1)
              {
                mediaInfo.FirstAudioIndex = Convert.ToInt32(stream.Index);
              }

              audioStreams.Add(stream);
              break;
            }
         }
      }

      static void Main(string[] args)
      {
         using (NoLogContext.Silence())
         {
            // we want in (1) or out (2)
            if (args.Length == 1 || args.Length == 2)
            {
               if (!File.Exists(args[0]))
               {
                  ShowHelp("File " + args[0] + " does not exist");
                  return;
               }

               // An existing output file is refused, so it is never overwritten.
               if (args.Length == 2 && File.Exists(args[1]))
               {
                  ShowHelp("Output File " + args[1] + " already exists");
                  return;
               }

               try
               {
                  var ffProbe = new FFProbe();
                  var mediaInfo = ffProbe.GetMediaInfo(args[0]);

                  // mivenia own read attribute method
                  var videoInfo = new MediaAttributes(args[0]);

                  // Sets the first-stream indices on videoInfo before its metadata string is read
                  // below.
                  GetStreamsInfo(mediaInfo, videoInfo);

                  if (args.Length == 2)
                  {
                    File.WriteAllText(args[1], videoInfo.GetMetadataForDb());
                  }
                  else
                  {
                    Console.Write(videoInfo.GetMetadataForDb());
                  }

               }
               catch (Exception e)
               {
                  // Errors go to the same target as normal output; the non-zero exit code
                  // tells them apart from metadata.
                  if (args.Length == 2)
                  {
                     File.WriteAllText(args[1], e.Message);
                  }
                  else
                  {
                     Console.Write(e.Message);
                  }
                  Environment.ExitCode = 1;
                  return;
               }
            }
            else
            {
               // A wrong argument count prints usage but leaves the exit code at its default of 0.
               ShowHelp();
            }
         }
      }
   }
}
