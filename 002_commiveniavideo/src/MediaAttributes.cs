/*
 * Reads media metadata by running FFProbe through NReco.VideoInfo once in the constructor, then
 * answers every query with XPath lookups against the probe's XML result. Three label tables map
 * ffprobe attribute names on the format element and on one video and one audio stream element to
 * display labels. The stream elements are chosen by FirstVideoIndex and FirstAudioIndex, public
 * fields starting at -1 that the shown code never assigns, so they must be set before stream
 * queries find anything. The same tables feed three outputs: a padded plain-text report, a list of
 * ImageProperty entries that skips empty values, and "name#value" text for the database. The
 * database text is limited by three further maps from display label to database name.
 */
using System;
using System.Collections.Generic;
using System.Text;

using com.mivenia.framework.common;
using com.mivenia.framework.common.logging;
using NReco.VideoInfo;

namespace com.mivenia.video
{
    /// <summary>
    /// Each instance holds the probe result of one file; a failed probe throws from the
    /// constructor, so every query method can assume _videoInfo is set.
    /// </summary>
    public class MediaAttributes
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(MediaAttributes));

        /// <summary>
        /// Probe result whose Result is navigated with XPath by GetAttributeValue and whose
        /// FormatTags are searched for creation_time.
        /// </summary>
        private readonly MediaInfo _videoInfo;
        /// <summary>
        /// Copied from the probe result at construction; being a public field, overwriting it does
        /// not change _videoInfo.
        /// </summary>
        public string FormatLongName;

        /// <summary>
        /// Values longer than 70 characters are cut to their first 70, both in the text report and
        /// in the database output.
        /// </summary>
        private const int LengthRightPart = 70;
        /// <summary>
        /// Labels are right-padded to 40 characters so the separators line up in the report;
        /// PadRight never shortens a longer label.
        /// </summary>
        private const int LengthLeftPart = 40;

        /// <summary>
        /// Keys are ffprobe attribute names on the format element; values are display labels, which
        /// also serve as lookup keys into the database maps.
        /// </summary>
        private readonly Dictionary<string, string> _videoFormatAttr = new Dictionary<string, string>
                                                                           {
                                                                               {"filename", "File Name"},
                                                                               {"format_name", "Format Name"},
                                                                               {"format_long_name", "Format/Info"},
                                                                               {"duration", "Duration"},
                                                                               {"size", "File Size (Bytes)"}
                                                                           };

        /// <summary>
        /// Attributes read from the chosen video stream element, emitted in the order this
        /// dictionary enumerates them.
        /// </summary>
        private readonly Dictionary<string, string> _videoStreamAttr = new Dictionary<string, string>
                                                                           {
                                                                               {"codec_name", "Format"},
                                                                               {"codec_long_name", "Format/Info"},
                                                                               {"codec_time_base", "Codec Time Base"},
                                                                               {"width", "Width"},
                                                                               {"height", "Height"},
                                                                               {"sample_aspect_ratio", "Sample Aspect Ratio"},
                                                                               {"display_aspect_ratio", "Display Aspect Ratio"},
                                                                               {"avg_frame_rate", "Avg Frame Rate"},
                                                                               {"duration", "Duration"},
                                                                               {"bit_rate", "Bit Rate"},
                                                                               {"nb_frames", "Frame Count"}
                                                                           };

        /// <summary>
        /// Attributes read from the chosen audio stream element; several keys match the video table
        /// but resolve against a different stream index.
        /// </summary>
        private readonly Dictionary<string, string> _audioStreamAttr = new Dictionary<string, string>
                                                                           {
                                                                               {"codec_name", "Format"},
                                                                               {"codec_long_name", "Format/Info"},
                                                                               {"codec_time_base", "Codec Time Base"},
                                                                               {"codec_tag_string", "Codec Tag String"},
                                                                               {"codec_tag", "Codec Tag"},
                                                                               {"sample_rate", "Sample Rate"},
                                                                               {"channels", "Channel(s)"},
                                                                               {"channel_layout", "Channel Layout"},
                                                                               {"duration", "Duration"},
                                                                               {"bit_rate", "Bit Rate"},
                                                                               {"max_bit_rate", "Max Bit Rate"},
                                                                               {"nb_frames", "Frame Count"}
                                                                           };
        /// <summary>
        /// Keys must equal the trimmed display labels of _audioStreamAttr exactly; for example the
        /// label "Channel(s)" is written as "ChannelCount".
        /// </summary>
        private readonly Dictionary<string, string> _mapAudioAttributeNamesForDb = new Dictionary<string, string>
                                                                                       {
                                                                                           {"Format","AudioFormat"},
                                                                                           {"Sample Rate","SampleRate"},
                                                                                           {"Channel(s)","ChannelCount"},
                                                                                           {"Channel Layout","ChannelLayout"}
                                                                                       };

        /// <summary>
        /// Only the Duration label of the format attributes reaches the database output, under the
        /// same name.
        /// </summary>
        private readonly Dictionary<string, string> _mapGeneralAttributeNamesForDb = new Dictionary<string, string>
                                                                                         {
                                                                                             {"Duration","Duration"}
                                                                                         };

        /// <summary>
        /// "Format" matches codec_name's label but not "Format/Info", so only the short codec name
        /// is stored as VideoFormat.
        /// </summary>
        private static readonly Dictionary<string, string> MapVideoAttributeNamesForDb =
            new Dictionary<string, string>
                {
                    {"Format","VideoFormat"},
                    {"Width","Width"},
                    {"Height","Height"},
                    {"Display Aspect Ratio","AspectRatio"},
                    {"Frame Count","FrameCount"}
                };

        /// <summary>
        /// -1 means no stream; the GetAttributeValueFromFirst methods turn it into an empty string,
        /// while the report and database methods still build an XPath with index -1.
        /// </summary>
        public int FirstVideoIndex = -1;
        public int FirstAudioIndex = -1;

        public MediaAttributes(string fileName)
        {
            using (LogManager.GetTracer(Logger))
            {
                try
                {
                    // Probing happens only here; later queries read this stored result, so changes
                    // to the file afterwards are not seen.
                    _videoInfo = new FFProbe().GetMediaInfo(fileName);
                    FormatLongName = _videoInfo.FormatLongName;
                }
                catch (Exception ex)
                {
                    // Any probe failure, whatever its type, is logged and rethrown as
                    // ArgumentException whose message holds the file name and the original message
                    // text.
                    string msg = "Problem mit Videodatei " + fileName + ": " + ex.Message;
                    Logger.Warn(msg);
                    throw new ArgumentException(msg);
                }
            }
        }

        public string GetAttributeValue(string singleNode, string attrName)
        {
            using (LogManager.GetTracer(Logger))
            {
                // singleNode is an XPath expression; only the first matching node is used, and
                // attrName is read without a namespace.
                var node = _videoInfo.Result.CreateNavigator().SelectSingleNode(singleNode);
                string val = string.Empty;
                if (node != null)
                {
                    // XPathNavigator.GetAttribute returns an empty string for a missing attribute,
                    // so callers get empty rather than null in both missing cases; FormatAttrLine
                    // relies on this when it reads val.Length.
                    val = node.GetAttribute(attrName, string.Empty);
                }
                return val;
            }
        }

        public string GetAttributeValueFromFirstVideoStream(string attrName)
        {
            using (LogManager.GetTracer(Logger))
            {
                // The index is inserted into the attribute test, e.g. index 0 gives
                // //ffprobe/streams/stream[@index='0'].
                return FirstVideoIndex > -1
                           ? GetAttributeValue("//ffprobe/streams/stream[@index='" + FirstVideoIndex + "']", attrName)
                           : string.Empty;
            }
        }

        public string GetAttributeValueFromFirstAudioStream(string attrName)
        {
            using (LogManager.GetTracer(Logger))
            {
                return FirstAudioIndex > -1
                           ? GetAttributeValue("//ffprobe/streams/stream[@index='" + FirstAudioIndex + "']", attrName)
                           : string.Empty;
            }
        }

        /// <summary>
        /// Reads from the format element describing the container, e.g. attrName "duration" or
        /// "size".
        /// </summary>
        public string GetFormatAttributeValue(string attrName)
        {
            using (LogManager.GetTracer(Logger))
            {
                return GetAttributeValue("//ffprobe/format", attrName);
            }
        }


        /// <summary>
        /// Unformattierte Metadaten. Für Anzeige im Editor
        /// </summary>
        public string GetMetadata()
        {
            using (LogManager.GetTracer(Logger))
            {
                var sb = new StringBuilder();

                // Sections are emitted as General, Video, Audio, each listing every label even
                // when its value is empty, separated by a blank line.
                sb.Append("General" + Environment.NewLine);
                sb.Append(GetGeneralAttributes());
                sb.Append(Environment.NewLine);
                sb.Append("Video" + Environment.NewLine);
                sb.Append(GetStreamAttributes(_videoStreamAttr, FirstVideoIndex));
                sb.Append(Environment.NewLine);
                sb.Append("Audio" + Environment.NewLine);
                sb.Append(GetStreamAttributes(_audioStreamAttr, FirstAudioIndex));
                return sb.ToString();
            }
        }

        /// <summary>
        /// Metadaten in die ImagePropertyList einfügen
        /// </summary>
        public void GetMetadata(List<ImageProperty> lst)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Unlike the text report, empty values are skipped, so a missing stream adds
                // nothing; entries are appended to whatever lst already holds.
                foreach (var item in _videoFormatAttr)
                {
                    string val = GetFormatAttributeValue(item.Key);
                    if (!string.IsNullOrEmpty(val))
                    {
                        lst.Add(new ImageProperty("Allgemein", item.Value, val));
                    }
                }

                foreach (var item in _videoStreamAttr)
                {
                    // Uses FirstVideoIndex directly, without the -1 check of
                    // GetAttributeValueFromFirstVideoStream; video entries are grouped under
                    // "Stream".
                    string val = GetAttributeValue("//ffprobe/streams/stream[@index='" + FirstVideoIndex + "']", item.Key);
                    if (!string.IsNullOrEmpty(val))
                    {
                        lst.Add(new ImageProperty("Stream", item.Value, val));
                    }
                }

                foreach (var item in _audioStreamAttr)
                {
                    string val = GetAttributeValue("//ffprobe/streams/stream[@index='" + FirstAudioIndex + "']", item.Key);
                    if (!string.IsNullOrEmpty(val))
                    {
                        lst.Add(new ImageProperty("Audio", item.Value, val));
                    }
                }
            }
        }

        /// <summary>
        /// Formattierter String von Metadaten, die in Datenbank gestellt werden sollen.
        /// </summary>
        public string GetMetadataForDb()
        {
            // The bool picks the database map, so the video table must be paired with true and the
            // audio table with false for their labels to match.
            return GetGeneralAttributesForDb() 
                    + GetStreamAttributesForDb(_videoStreamAttr,FirstVideoIndex,true) 
                    + GetStreamAttributesForDb(_audioStreamAttr,FirstAudioIndex,false);
        }

        private string GetGeneralAttributes()
        {
            using (LogManager.GetTracer(Logger))
            {
                var sb = string.Empty;
                foreach (var item in _videoFormatAttr)
                {
                    // Adds one FormatAttrLine per format attribute, empty values included.
                    sb += FormatAttrLine(item.Value, GetFormatAttributeValue(item.Key));
                }

                // Appended only when the container reports a creation_time format tag. Only that
                // tag's value is used.
                var creationTag = Array.Find(_videoInfo.FormatTags, t => t.Key == "creation_time");
                // Array.Find yields the first matching tag, or a default pair whose Key is null
                // when none matches, which the null test detects.
                sb += creationTag.Key != null ? FormatAttrLine("Creation Time", creationTag.Value) : string.Empty;
                
                return sb;
            }
        }

        private string GetStreamAttributes(Dictionary<string, string> items, int index)
        {
            using (LogManager.GetTracer(Logger))
            {
                var sb = string.Empty;
                foreach (var item in items)
                {
                    // Every label in items produces a line, so each section has a fixed number of
                    // lines whatever the stream holds.
                    sb += FormatAttrLine(item.Value, GetAttributeValue("//ffprobe/streams/stream[@index='" + index + "']", item.Key));
                }
                return sb;
            }
        }

        private static string FormatAttrLine(string name, string val)
        {
            using (LogManager.GetTracer(Logger))
            {
                // For name "Width" and val "1920" this yields "Width", 35 spaces, ": 1920" and a
                // newline; a 100-character value keeps only its first 70 characters.
                return string.Empty + name.PadRight(LengthLeftPart) + ": " +
                       (val.Length > LengthRightPart ? val.Substring(0, LengthRightPart) : val) + Environment.NewLine;
            }
        }


        private string GetGeneralAttributesForDb()
        {
            var sb = string.Empty;
            foreach (var item in _videoFormatAttr)
            {
                // The lookup uses the display label, not the ffprobe key, so only "Duration"
                // matches and the format element's duration attribute is written.
                if (_mapGeneralAttributeNamesForDb.ContainsKey(item.Value.Trim()))
                {
                    sb += FormatAttrLineForDb(_mapGeneralAttributeNamesForDb[item.Value.Trim()], GetFormatAttributeValue(item.Key)); 
                }
            }
            return sb;
        }

        private string GetStreamAttributesForDb(Dictionary<string, string> items, int index, bool isVideo)
        {
            var sb = string.Empty;
            foreach (var item in items)
            {
                // Labels absent from the chosen map are skipped silently; "Bit Rate", for
                // instance, is in both stream tables but in neither map.
                if (isVideo)
                {
                    if (MapVideoAttributeNamesForDb.ContainsKey(item.Value.Trim()))
                    {
                        sb +=
                            FormatAttrLineForDb(MapVideoAttributeNamesForDb[item.Value.Trim()],
                                                     GetAttributeValue("//ffprobe/streams/stream[@index='" + index + "']",
                                                                       item.Key));
                    }
                }
                else
                {
                    if (_mapAudioAttributeNamesForDb.ContainsKey(item.Value.Trim()))
                    {
                        sb += FormatAttrLineForDb(_mapAudioAttributeNamesForDb[item.Value.Trim()], GetAttributeValue("//ffprobe/streams/stream[@index='" + index + "']", item.Key));
                    }
                }
            }
            return sb;
        }

        private static string FormatAttrLineForDb(string name, string val)
        {
           // Produces a line such as "Width#1920" plus Environment.NewLine; the name is trimmed
           // and the value truncated to 70 characters, without padding.
           return string.Empty + 
                name.Trim() + "#" +
                (val.Length > LengthRightPart  ? val.Substring(0, LengthRightPart) : val) + Environment.NewLine;
        }
    }
}
