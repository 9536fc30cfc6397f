/*
 * Emits one self-contained HTML page that shows a Google Maps map with custom markers, an info
 * window per marker and an overlay for browsing a marker's images. Each extension method writes
 * one fragment into the same ITextStream, so the caller decides the page layout by the order of
 * calls. BuildMapHeader must come first because it opens the script element, and BuildMapTail must
 * come last because it closes the script and writes the body elements that the script looks up by
 * id. In between go the marker variables, the image, content, location and frames arrays, and the
 * generated functions. The generated functions share the contentArray record format, the
 * myInfoWindow globals and the hidden currentMarker cells in the body.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using com.mivenia.framework.common;
using com.mivenia.framework.common.geo;
using com.mivenia.framework.common.streams;
using com.mivenia.telvoBex.settingpanel.admin.extras.radiussearch.image;
using com.mivenia.telvoBex.settingpanel.admin.extras.radiussearch.interfaces;

namespace com.mivenia.telvoBex.settingpanel.admin.extras.radiussearch.service
{
    /// <summary>
    /// Holds no state besides the key constant; every method only appends text, so a call's output
    /// lands wherever the stream's write position is.
    /// </summary>
    static class GoogleApiBuilder
    {
        // Google Maps API key
        private const string ApiKey = "YOUR_GOOGLE_MAPS_API_KEY";

        /// <summary>
        /// Write header of Map with JS and HTML
        /// </summary>
        /// <param name="stream"></param>
        public static void BuildMapHeader(this ITextStream stream)
        {
            stream.AppendLine("<!DOCTYPE html><html><head><title>mivenia Family</title>");
            stream.AppendLine(@"<meta name=""viewport"" content=""width=device-width, initial-scale=1.0""><meta charset=""UTF-8"">");
            stream.AppendLine(@"<style type=""text/css"">");
            stream.AppendLine(@"  html, body, #mapCanvas {margin:0; padding:0; height:100%;}");
            // The table, tr and td classes lay out the row of currentMarker cells written by
            // BuildMapTail.
            stream.AppendLine(@"  div.table {display:table;border-collapse:collapse;} div.tr{display:table-row;} div.td{display:table-cell;font-size:50%;border:thin;padding:5px;}");
            stream.AppendLine(@"  div.xtable{display:table;border-collapse:collapse;} div.xtr{display:table-row;} div.xtd{display:table-cell;border:thin;padding:3px;}");
            stream.AppendLine(@"  button {padding:.5em 1em;margin:.5em;font-size:1em;background:#666;border:1px solid #333;color:white;cursor:pointer;}");
            // The inlay element switches between overlay and overlayHidden; onMarkerClick and
            // resizeFrame read the class name to tell whether the overlay is showing.
            stream.AppendLine(@"  div.overlay{width:80%;height:80%;background:#fffbf0;border:1px solid #e7c157;position:absolute;top:10%;right:10%;margin:auto;padding:1em;}");
            stream.AppendLine(@"  div.overlayHidden{width:80%;height:80%;position:absolute;top:10%;right:10%;visibility:hidden;}");
            stream.AppendLine(@"  #inlayImage{padding: 0;margin: 0;max-width: 100%;max-height: 95%;display: block;margin: auto;}");
            stream.AppendLine(@"  #showInClassic{position:absolute;margin:auto;left:0;top:0;padding: 4px 4px;border:none;background:none;}");
            stream.AppendLine(@"  #closeInlay{position:absolute;margin:0;right:0;top:0;background:#c32e04;color:white;padding: 1px 3px;text-decoration: none;}");
            stream.AppendLine(@"  #closeInlay::before{content:""X"";font-size:16px;font-family:sans-serif;font-weight:bold;}");
            stream.AppendLine(@"  #navPrev{position:absolute;margin:auto;left:0;top:50%;background:#c32e04;color:white;padding:1px 3px;text-decoration:none;}");
            stream.AppendLine(@"  #navPrev::before{content:""<"";font-size:16px;font-family:sans-serif;font-weight:bold;}");
            stream.AppendLine(@"  #navNext{position:absolute;margin:auto;right:0;top:50%;background:#c32e04;color:white;padding:1px 3px;text-decoration:none;}");
            stream.AppendLine(@"  #navNext::before{content:"">"";font-size:16px;font-family:sans-serif;font-weight:bold;}");
            stream.AppendLine(@"  #inlayTitle{text-align:center;font-size:13px;font-family:sans-serif;width:90%;overflow:hidden;white-space:nowrap;text-overflow:ellipsis}");
            stream.AppendLine(@"</style>");
            // Placeholder {0} receives the key and {1} the base address, so the request path is
            // the base address followed by /maps/api/js.
            stream.AppendLine(string.Format(@"<script type=""text/javascript"" src=""{1}/maps/api/js?v=3.45&key={0}""></script>", ApiKey, GoogleMapCommon.BaseAddress));
            stream.AppendLine(@"<script src=""js/kdz.js"" type=""text/javascript""></script>");
            stream.AppendLine(@"<script src=""js/markerclusterer.js"" type=""text/javascript""></script>");
            // This script element is deliberately left open; the arrays, variables and functions
            // written afterwards go inside it until BuildMapTail closes it.
            stream.AppendLine(@"<script type=""text/javascript"">");            
            stream.AppendLine(@"");
        }

        /// <summary>
        /// Write global variables of Map script to stream
        /// </summary>
        /// <param name="builder"></param>
        public static void BuildMapGlobals(this ITextStream builder)
        {
            // myInfoWindow holds the one info window that is currently open and myInfoWindowIdx
            // its record index, with -1 meaning none; onMarkerClick reads both to decide whether a
            // click closes or opens a window.
            builder.AppendLine(@"var myInfoWindow;");
            builder.AppendLine(@"var myInfoWindowIdx = -1;");
            builder.AppendLine(@"");
        }

        /// <summary>
        /// Write functions of content array to Map script
        /// </summary>
        /// <param name="stream"></param>
        public static void BuildMapGetContent(this ITextStream stream)
        {
            stream.AppendLine(@"// Get record and field from content array, optionally indexed");
            // Each contentArray entry is one string of field:value pairs joined by '#'. For
            // "id:7#cntlnk:a.jpg#cntlnk:b.jpg", getContent(r, 'cntlnk', 1) returns "b.jpg" because
            // it is the second cntlnk match.
            stream.AppendLine(@"function getContent( record, field, idx ) {");
            stream.AppendLine(@"   var myArray = contentArray[record];");
            // A value that contains '#' is split here into separate tuples, so the values written
            // into contentArray must not contain that character.
            stream.AppendLine(@"   var tuples = myArray.split(""#"");");
            stream.AppendLine(@"   var matches=-1;");
            stream.AppendLine(@"   for (var iTuple=0; iTuple<tuples.length; iTuple++)");
            stream.AppendLine(@"   {");
            stream.AppendLine(@"     var tuple = tuples[iTuple].split("":"");");
            // Pieces without any ':' are ignored, so stray text between separators does not count
            // as a field.
            stream.AppendLine(@"     if (tuple.length<2) {continue;}");
            stream.AppendLine(@"     var tupleField = tuple[0];");
            stream.AppendLine(@"     if (tupleField != field) {continue;}");
            stream.AppendLine(@"     matches++;");
            stream.AppendLine(@"     if (matches==idx) {return tuples[iTuple].substring(tupleField.length+1);}");
            stream.AppendLine(@"   }");
            // EOF is the sentinel every caller tests for; a real value equal to "EOF" would be
            // taken as a missing field.
            stream.AppendLine(@"   return ""EOF"";");
            stream.AppendLine(@"}");
            stream.AppendLine("");
            stream.AppendLine(@"// Get size of record and field from content array");
            // Counts occurrences by asking for index 0, 1, 2 and so on until getContent reports
            // EOF; for the record above, sizeOfContent(r, 'cntlnk') returns 2.
            stream.AppendLine(@"function sizeOfContent( record, field ) {");
            stream.AppendLine(@"   for (var iCnt = 0; true; iCnt++) {");
            stream.AppendLine(@"      var xcont = getContent(record, field, iCnt);");
            stream.AppendLine(@"      if (xcont == ""EOF"") {");
            stream.AppendLine(@"         return iCnt;");
            stream.AppendLine(@"      }");
            stream.AppendLine(@"   }");
            stream.AppendLine(@"}");
            stream.AppendLine("");
            stream.AppendLine(@"// Get column of field in record from content array");
            // Returns the position of the first occurrence of field whose value equals content, or
            // -1 when no occurrence matches.
            stream.AppendLine(@"function colOfContent(record, field, content) {");
            stream.AppendLine(@"   for (var iCol = 0; true; iCol++) {");
            stream.AppendLine(@"      var xcont = getContent(record, field, iCol);");
            stream.AppendLine(@"      if (xcont == ""EOF"") {");
            stream.AppendLine(@"         return -1;");
            stream.AppendLine(@"      } else if (xcont == content) {");
            stream.AppendLine(@"         return iCol;");
            stream.AppendLine(@"      }");
            stream.AppendLine(@"   }");
            stream.AppendLine(@"}");
            stream.AppendLine("");
            stream.AppendLine(@"// Get row of record for field in content array");
            // Scans records from 0 upward on their first occurrence of field; the scan ends with
            // -1 at the first record that lacks the field, so every record is expected to carry
            // it.
            stream.AppendLine(@"function rowOfContent(field, content) {");
            stream.AppendLine(@"   for (var iRow = 0; true; iRow++) {");
            stream.AppendLine(@"      var xcont = getContent(iRow, field, 0);");
            stream.AppendLine(@"      if (xcont == ""EOF"") {");
            stream.AppendLine(@"         return -1;");
            stream.AppendLine(@"      } else if (xcont == content) {");
            stream.AppendLine(@"         return iRow;");
            stream.AppendLine(@"      }");
            stream.AppendLine(@"   }");
            stream.AppendLine(@"}");
            stream.AppendLine("");
        }

        /// <summary>
        /// Write info functions of Map script to stream
        /// </summary>
        /// <param name="stream"></param>
        public static void BuildMapGetInfo(this ITextStream stream)
        {
            stream.AppendLine(@"// Display single Image using an Inlay-Frame");
            // Shows the overlay and stores the image link in the currentMarkerImg cell, which
            // showNavButtons and navToImgDelta later use to find the current position in the
            // group.
            stream.AppendLine(@"function showInlay( caption, image ) {");
            stream.AppendLine(@"    var inlay = document.getElementById('inlay');");
            stream.AppendLine(@"    inlay.className = 'overlay';");
            stream.AppendLine(@"    var inlayTitle = document.getElementById('inlayTitle');");
            stream.AppendLine(@"    inlayTitle.title = caption;");
            stream.AppendLine(@"    inlayTitle.innerText = caption;");
            stream.AppendLine(@"    var imgMarker = document.getElementById('currentMarkerImg');");
            stream.AppendLine(@"    imgMarker.textContent = image;");
            stream.AppendLine(@"    var inlayImg = document.getElementById('inlayImage');");
            // The old picture is cleared first so that the previous image is not shown while the
            // new source is pending.
            stream.AppendLine(@"    inlayImg.src = '';");
            stream.AppendLine(@"    showNavButtons();");
            stream.AppendLine(@"    // Let Server set inlayImg.src to have late binding");
            // Clicking the image element raises a click event; the image source is then set
            // through setInlayImageSrc.
            stream.AppendLine(@"    inlayImg.click(); ");
            stream.AppendLine(@"}");
            stream.AppendLine("");
            stream.AppendLine(@"// Show or Hide navigation button, nav between images of group");
            // Finds the current record through the id stored in currentMarkerId and the current
            // image through currentMarkerImg, then enables only the directions that stay within
            // the record's cntlnk list.
            stream.AppendLine(@"function showNavButtons() {");
            stream.AppendLine(@"    var currentMarkerId = document.getElementById('currentMarkerId');");
            stream.AppendLine(@"    var id = currentMarkerId.innerHTML;");
            stream.AppendLine(@"    var iRow = rowOfContent(""id"", id);");
            stream.AppendLine(@"    var imgMarker = document.getElementById('currentMarkerImg');");
            stream.AppendLine(@"    var image = imgMarker.textContent;");
            stream.AppendLine(@"    var iCol = colOfContent(iRow, ""cntlnk"", image);");
            stream.AppendLine(@"    var btnPrev = document.getElementById('navPrev');");
            // With three cntlnk entries and the current image at index 1, both buttons show; at
            // index 0 only Next shows, at index 2 only Prev shows.
            stream.AppendLine(@"    if (iRow >= 0 && iCol > 0) {");
            stream.AppendLine(@"        btnPrev.style.visibility = ""visible"";");
            stream.AppendLine(@"    } else {");
            stream.AppendLine(@"        btnPrev.style.visibility = ""hidden"";");
            stream.AppendLine(@"    }");
            stream.AppendLine(@"    var btnNext = document.getElementById('navNext');");
            stream.AppendLine(@"    var nCols = sizeOfContent(iRow, ""cntlnk"");");
            // A -1 from colOfContent fails the iCol >= 0 test, so an image that is not in the list
            // hides both buttons.
            stream.AppendLine(@"    if (iRow >= 0 && iCol >= 0 && (iCol + 1) < nCols) {");
            stream.AppendLine(@"        btnNext.style.visibility = ""visible"";");
            stream.AppendLine(@"    } else {");
            stream.AppendLine(@"        btnNext.style.visibility = ""hidden"";");
            stream.AppendLine(@"    }");
            stream.AppendLine(@"}");
            stream.AppendLine("");
            stream.AppendLine("");
            stream.AppendLine(@"// Hide Inlay-Frame to remove display of single image");
            stream.AppendLine(@"function hideInlay() {");
            stream.AppendLine(@"    var inlay = document.getElementById('inlay');");
            stream.AppendLine(@"    inlay.className = 'overlayHidden';");
            stream.AppendLine(@"    var imgMarker = document.getElementById('currentMarkerImg');");
            // With the stored link emptied, colOfContent finds no match and returns -1, so the
            // following showNavButtons call hides both navigation buttons.
            stream.AppendLine(@"    imgMarker.innerHTML = '';");
            stream.AppendLine(@"    showNavButtons();");
            stream.AppendLine(@"}");
            stream.AppendLine("");
            stream.AppendLine(@"// Navigate to other image in Group");
            // Moves delta positions from the current image inside the same record; for example, at
            // index 1 with delta -1 it reopens the overlay with caption cntval[0] and link
            // cntlnk[0].
            stream.AppendLine(@"function navToImgDelta( delta ) {");
            stream.AppendLine(@"    var currentMarkerId = document.getElementById('currentMarkerId');");
            stream.AppendLine(@"    var id = currentMarkerId.innerHTML;");
            stream.AppendLine(@"    var iRow = rowOfContent(""id"", id);");
            stream.AppendLine(@"    var imgMarker = document.getElementById('currentMarkerImg');");
            stream.AppendLine(@"    var image = imgMarker.textContent;");
            // No range check is done here; showNavButtons only makes a button visible when the
            // target index exists.
            stream.AppendLine(@"    var iCol = colOfContent(iRow, ""cntlnk"", image) + delta;");
            stream.AppendLine(@"    var xcont = getContent( iRow, ""cntval"", iCol );");
            stream.AppendLine(@"    var xcntlnk = getContent(iRow, ""cntlnk"", iCol);");
            stream.AppendLine(@"    showInlay(xcont, xcntlnk);");
            stream.AppendLine(@"}");
            stream.AppendLine("");
            stream.AppendLine(@"// Navigate to prev image in Group");
            stream.AppendLine(@"function navToPrevImg() {");
            stream.AppendLine(@"    navToImgDelta( -1 );");
            stream.AppendLine(@"}");
            stream.AppendLine("");
            stream.AppendLine(@"// Navigate to next image in Group");
            stream.AppendLine(@"function navToNextImg() {");
            stream.AppendLine(@"    navToImgDelta( 1 );");
            stream.AppendLine(@"}");
            stream.AppendLine("");
            stream.AppendLine(@"// Lazy-Load image into inlay. Called from Server-Side!");
            // Sets the source of the overlay image; the resulting load event triggers resizeFrame
            // through the listener added in initialize.
            stream.AppendLine(@"function setInlayImageSrc( uri ) {");
            stream.AppendLine(@"    var inlayImg = document.getElementById('inlayImage');");
            stream.AppendLine(@"    inlayImg.src = uri;");
            stream.AppendLine(@"}");
            stream.AppendLine("");
            stream.AppendLine(@"// Resizing image frame after size of image is set");
            stream.AppendLine(@"function resizeFrame() {");
            stream.AppendLine(@"    // Try to optimize layout of the Image-Frame");
            stream.AppendLine(@"    var inlay = document.getElementById('inlay');");
            // Only resizes while the overlay is visible, so a late load after hideInlay does not
            // move the hidden frame.
            stream.AppendLine(@"    if (inlay.className != 'overlay') {");
            stream.AppendLine(@"        return;");
            stream.AppendLine(@"    }");
            stream.AppendLine(@"    var inlayImg = document.getElementById('inlayImage');");
            // Both ratios are width over height, so comparing them decides whether the frame is
            // limited by height or by width.
            stream.AppendLine(@"    var imgRatio = inlayImg.clientWidth / inlayImg.clientHeight;");
            stream.AppendLine(@"    var wndWidth = window.innerWidth || document.documentElement.clientWidth || document.body.clientWidth;");
            stream.AppendLine(@"    var wndHeight = window.innerHeight || document.documentElement.clientHeight || document.body.clientHeight;");
            stream.AppendLine(@"    var wndRatio = wndWidth / wndHeight;");
            stream.AppendLine(@"    if (wndRatio > imgRatio) {");
            // Keeps the height at 80% and narrows the width. With a 1600x900 window (ratio 1.78)
            // and an 800x1000 image (ratio 0.8), inlWidth = floor(80*0.8/1.78) = 36 and frmWidth =
            // floor(64/2) = 32, giving width 36% and right 32%.
            stream.AppendLine(@"        var inlWidth = Math.floor(80.0 * imgRatio / wndRatio);");
            stream.AppendLine(@"        var frmWidth = Math.floor((100.0 - inlWidth) / 2.0);");
            stream.AppendLine(@"        inlay.style.top = '10%';");
            stream.AppendLine(@"        inlay.style.right = frmWidth + '%';");
            stream.AppendLine(@"        inlay.style.height = '80%';");
            stream.AppendLine(@"        inlay.style.width = inlWidth + '%';");
            stream.AppendLine(@"    } else {");
            // Keeps the width at 80% and lowers the height by the same rule. For a window ratio of
            // 1.0 and an image ratio of 2.0, inlHeight = 40 and the top margin is 30%.
            stream.AppendLine(@"        var inlHeight = Math.floor(80.0 * wndRatio / imgRatio);");
            stream.AppendLine(@"        var frmHeight = Math.floor((100.0 - inlHeight) / 2.0);");
            stream.AppendLine(@"        inlay.style.top = frmHeight+ '%';");
            stream.AppendLine(@"        inlay.style.right = '10%';");
            stream.AppendLine(@"        inlay.style.height = inlHeight + '%';");
            stream.AppendLine(@"        inlay.style.width = '80%';");
            stream.AppendLine(@"    }");
            stream.AppendLine(@"}");
            stream.AppendLine("");
            stream.AppendLine(@"// Encode text for use in HTML content and attributes");
            stream.AppendLine(@"function escapeHtml( text ) {");
            // The ampersand is replaced first; doing it later would turn the entities produced by
            // the other replacements into double-escaped text.
            stream.AppendLine(@"    return String(text).replace(/&/g, '&amp;').replace(/</g, '&lt;').replace(/>/g, '&gt;').replace(/""/g, '&quot;').replace(/'/g, '&#39;');");
            stream.AppendLine(@"}");
            stream.AppendLine("");
            stream.AppendLine(@"// Get HTML content for InforWindow of a marker");
            // Builds the info-window HTML from record i. Caption, live, cntval, cntlnk and date
            // values all pass through escapeHtml before insertion, and live and date paragraphs
            // appear only when the record has them.
            stream.AppendLine(@"function getInfo( myMarker, i )");
            stream.AppendLine(@"{");
            stream.AppendLine(@"    var cStr;");
            stream.AppendLine(@"    var xcptval = getContent( i, ""caption"", 0 );");
            stream.AppendLine(@"    ");
            stream.AppendLine(@"    cStr = '<div id=""content"">';");
            stream.AppendLine(@"    cStr = cStr + '<h3>' + escapeHtml(xcptval) + '</h3>';");
            stream.AppendLine(@"    cStr = cStr + '<div id=""bodyContent"">';");
            stream.AppendLine(@"    var xliv = getContent( i, ""live"", 0 );");
            stream.AppendLine(@"    if (xliv != ""EOF"")");
            stream.AppendLine(@"    {");
            stream.AppendLine(@"       cStr = cStr + '<p><font size=""-1"">' + escapeHtml(xliv) + '</font></p>';");
            stream.AppendLine(@"    }");
            stream.AppendLine(@"    ");
            stream.AppendLine(@"    cStr = cStr + '<p>';");
            // Loops over the cntval entries until EOF, so the number of lines equals the number of
            // cntval values.
            stream.AppendLine(@"    for( var iCnt=0; true; iCnt++ )");
            stream.AppendLine(@"    {");
            stream.AppendLine(@"        var xcont = getContent( i, ""cntval"", iCnt );");
            stream.AppendLine(@"        if (xcont==""EOF"") {break;}");
            // A br is written only between entries, so the first entry does not start with a blank
            // line.
            stream.AppendLine(@"        if(iCnt > 0) cStr = cStr + '<br>';");
            stream.AppendLine(@"        var xcntlnk = getContent( i, ""cntlnk"", iCnt );");
            stream.AppendLine(@"        if (xcntlnk != ""EOF"")");
            stream.AppendLine(@"        {");
            // The link reopens the overlay by looking the values up again by index rather than
            // embedding them; only the numeric record and entry indices become part of the href.
            stream.AppendLine(@"            cStr = cStr + '<a href=""javascript:showInlay(getContent(' + Number(i) + ', \'cntval\', ' + iCnt + '), getContent(' + Number(i) + ', \'cntlnk\', ' + iCnt + '))"">' + escapeHtml(xcntlnk) + '</a>' + escapeHtml(xcont);");
            stream.AppendLine(@"        } else {");
            stream.AppendLine(@"            cStr = cStr + escapeHtml(xcont);");
            stream.AppendLine(@"        }");
            stream.AppendLine(@"    }");
            stream.AppendLine(@"    cStr = cStr + '</p>';");
            stream.AppendLine(@"    var xdat = getContent( i, ""date"", 0 );");
            stream.AppendLine(@"    if (xdat != ""EOF"")");
            stream.AppendLine(@"    {");
            stream.AppendLine(@"       cStr = cStr + '<p><font size=""-1"">' + escapeHtml(xdat) + '</font></p>';");
            stream.AppendLine(@"    }");
            stream.AppendLine(@"    cStr = cStr + '</div>'+ '</div>';");
            stream.AppendLine(@"    ");
            stream.AppendLine(@"    return cStr;");
            stream.AppendLine(@"}");
            stream.AppendLine("");
        }

        /// <summary>
        /// Write function for marker click to Map script in stream
        /// </summary>
        /// <param name="stream"></param>
        public static void BuildMapOnMarkerClick(this ITextStream stream)
        {
            stream.AppendLine(@"// A Marker has been clicked");
            stream.AppendLine(@"function onMarkerClick( myMap, myMarker, i )");
            stream.AppendLine(@"{");
            // The clicked position and record id are written into the hidden cells so that they
            // can be read outside the script after the click below.
            stream.AppendLine(@"    var currentMarkerLat = document.getElementById( 'currentMarkerLat');");
            stream.AppendLine(@"    currentMarkerLat.innerHTML = myMarker.position.lat();");
            stream.AppendLine(@"    var currentMarkerLng = document.getElementById( 'currentMarkerLng');");
            stream.AppendLine(@"    currentMarkerLng.innerHTML = myMarker.position.lng();");
            stream.AppendLine(@"    var xide = getContent( i, ""id"", 0 );");
            stream.AppendLine(@"    var currentMarkerId = document.getElementById( 'currentMarkerId');");
            stream.AppendLine(@"    currentMarkerId.innerHTML = xide;");
            stream.AppendLine(@"    ");
            stream.AppendLine(@"    // Inline/Outline frame for single image");
            stream.AppendLine(@"    var myCntVal = getContent(i, ""cntval"", 0);");
            // A record without cntval entries gets no info window; the click instead toggles the
            // overlay, showing it with only the caption and an empty image.
            stream.AppendLine(@"    if (myCntVal == ""EOF"") {");
            stream.AppendLine(@"        var inl = document.getElementById('inlay');");
            stream.AppendLine(@"        if (inl.className == 'overlay') {");
            stream.AppendLine(@"            hideInlay();");
            stream.AppendLine(@"        } else {");
            stream.AppendLine(@"            showInlay(getContent(i, ""caption"", 0), '');");
            stream.AppendLine(@"        }");
            // This early return also skips the currentMarkerButton click further down, so this
            // path does not report the marker.
            stream.AppendLine(@"        return;");
            stream.AppendLine(@"    }");
            stream.AppendLine(@"    ");
            stream.AppendLine(@"    // Toggle Open/Close for info windows");
            // When a window is open, clicking the same marker only closes it, while clicking
            // another marker closes it and opens a new one; when no window is open, the click
            // opens one.
            stream.AppendLine(@"    var close = (myInfoWindow != null) && (myInfoWindow.getMap() != null);");
            stream.AppendLine(@"    var open = (!close) || (myInfoWindowIdx != i);");
            stream.AppendLine(@"    if (close) {");
            stream.AppendLine(@"        myInfoWindow.close();");
            stream.AppendLine(@"        myInfoWindow = null;");
            stream.AppendLine(@"        myInfoWindowIdx = -1;");
            stream.AppendLine(@"    }");
            stream.AppendLine(@"    if (open) {");
            stream.AppendLine(@"        myInfoWindow = new google.maps.InfoWindow({maxWidth: 250});");
            stream.AppendLine(@"        myInfoWindow.setContent( getInfo( myMarker, i ) );");
            stream.AppendLine(@"        myInfoWindow.open( myMap, myMarker );");
            stream.AppendLine(@"        myInfoWindowIdx = i;");
            stream.AppendLine(@"    }");
            stream.AppendLine(@"    ");
            // Clicking the hidden cell raises a click event that code outside this script can use
            // to pick up the values just written.
            stream.AppendLine(@"    var currentMarkerButton = document.getElementById( 'currentMarkerButton');");
            stream.AppendLine(@"    currentMarkerButton.click(); ");
            stream.AppendLine(@"}");
            stream.AppendLine("");
        }

        /// <summary>
        /// Write initialisation function of Map script to stream
        /// </summary>
        /// <param name="stream"></param>
        /// <param name="centerVar">Variable to keep circle center or null</param>
        /// <param name="radius">Radius of circle or null</param>
        public static void BuildMapInitialize(this ITextStream stream, string centerVar, Distance radius)
        {
            stream.AppendLine(@"// Add custom Markers to the map");
            // Uses locationArray, framesArray, imageArray, imageShadow and contentArray, so every
            // one of these must be declared in the page; entries of the three marker arrays are
            // matched by the same index iMrk.
            stream.AppendLine(@"function initialize()");
            stream.AppendLine(@"{");
            stream.AppendLine(@"    var bounds = new google.maps.LatLngBounds();");
            stream.AppendLine(@"    ");
            // Frame points extend the bounds without getting a marker, so the initial view also
            // covers them.
            stream.AppendLine(@"    for( var iFr=0; iFr<framesArray.length; iFr++ )");
            stream.AppendLine(@"    {");
            stream.AppendLine(@"        bounds.extend(framesArray[iFr]);");
            stream.AppendLine(@"    }");
            stream.AppendLine(@"    ");
            stream.AppendLine(@"    for( var iLoc=0; iLoc<locationArray.length; iLoc++ )");
            stream.AppendLine(@"    {");
            stream.AppendLine(@"        bounds.extend(locationArray[iLoc]);");
            stream.AppendLine(@"    }");
            stream.AppendLine(@"    var mapOptions = { ");
            stream.AppendLine(@"        mapTypeId: google.maps.MapTypeId.ROADMAP,");
            stream.AppendLine(@"        center: bounds.getCenter()");
            stream.AppendLine(@"    };");
            stream.AppendLine(@"    var map = new google.maps.Map( document.getElementById( 'mapCanvas'), mapOptions );");
            stream.AppendLine(@"    // Make sure, zoom level is not too high when displaying single coordinate (max. 16)");
            // Registered before fitBounds so that it catches the bounds change fitBounds causes;
            // with a single point the fitted zoom would otherwise be very high, and here it is
            // capped at 16.
            stream.AppendLine(@"    google.maps.event.addListenerOnce(map, 'bounds_changed', function(event) {");
            stream.AppendLine(@"        if (map.getZoom() > 16) {");
            stream.AppendLine(@"            map.setZoom(16);");
            stream.AppendLine(@"        }");
            stream.AppendLine(@"    });");
            stream.AppendLine(@"    map.fitBounds(bounds);");
            stream.AppendLine(@"    ");
            // These elements are looked up once and captured by the dragend handlers created
            // below.
            stream.AppendLine(@"    var currentMarkerLat = document.getElementById( 'currentMarkerLat');");
            stream.AppendLine(@"    var currentMarkerLng = document.getElementById( 'currentMarkerLng');");
            stream.AppendLine(@"    var currentMarkerId = document.getElementById( 'currentMarkerId');");
            stream.AppendLine(@"    var currentMarkerButton = document.getElementById( 'currentMarkerButton');");
            stream.AppendLine(@"    ");
            stream.AppendLine(@"    document.getElementById('closeInlay').addEventListener('click', hideInlay);");
            stream.AppendLine(@"    document.getElementById('inlayImage').addEventListener('load', resizeFrame);");
            stream.AppendLine(@"    document.getElementById('navPrev').addEventListener('click', navToPrevImg);");
            stream.AppendLine(@"    document.getElementById('navNext').addEventListener('click', navToNextImg);");
            stream.AppendLine(@"    ");
            // Creates one marker per location; the index iMrk selects the caption from
            // contentArray and the icon from imageArray.
            stream.AppendLine(@"    var markers = locationArray.map(function(location, iMrk) {");
            stream.AppendLine(@"        var marker = new google.maps.Marker({");
            stream.AppendLine(@"            title: getContent( iMrk, ""caption"", 0 ),");
            stream.AppendLine(@"            position: locationArray[iMrk],");
            stream.AppendLine(@"            shadow: imageShadow,");
            stream.AppendLine(@"            icon: imageArray[iMrk],");
            stream.AppendLine(@"            map: map,");
            stream.AppendLine(@"            draggable: true,");
            stream.AppendLine(@"            animation: google.maps.Animation.DROP });");
            // The circle code is written only when both a center variable name and a radius are
            // given; otherwise no circle code appears in the page.
            if (!string.IsNullOrEmpty(centerVar) && radius != null)
            {
                stream.AppendLine(@"        ");
                // In JavaScript this == on objects compares identity, so the circle is drawn only
                // for the entry that is the very object named by centerVar.
                stream.Append(@"        if (locationArray[iMrk] == ");
                stream.Append(centerVar);
                stream.AppendLine(@")");
                stream.AppendLine(@"        {");
                stream.AppendLine(@"            var circle = new google.maps.Circle(");
                stream.AppendLine(@"            {");
                stream.AppendLine(@"                strokeColor: '#00FF00',");
                stream.AppendLine(@"                strokeOpacity: 0.8,");
                stream.AppendLine(@"                strokeWeight: 1,");
                stream.AppendLine(@"                fillColor: '#00FF00',");
                stream.AppendLine(@"                fillOpacity: 0.15,");
                stream.AppendLine(@"                map: map,");
                stream.Append(@"                radius: ");
                // Written as a whole number of meters, so the literal contains no decimal
                // separator.
                stream.Append(System.Convert.ToInt32(radius.Meters));
                stream.AppendLine(",");
                stream.AppendLine(@"            });");
                // Binding the center to the marker position makes the circle follow the marker
                // when it is dragged.
                stream.AppendLine(@"            circle.bindTo('center', marker, 'position');");
                stream.AppendLine(@"        }");
            }
            stream.AppendLine(@"        ");
            // The immediately invoked function captures this marker and index for the handler;
            // after a drag the new position and id go to the hidden cells and the button click
            // reports them.
            stream.AppendLine(@"        google.maps.event.addListener( marker, 'dragend', (function(myMarker, i)");
            stream.AppendLine(@"        {");
            stream.AppendLine(@"            return function()");
            stream.AppendLine(@"            {");
            stream.AppendLine(@"                currentMarkerLat.innerHTML = myMarker.position.lat();");
            stream.AppendLine(@"                currentMarkerLng.innerHTML = myMarker.position.lng();");
            stream.AppendLine(@"                currentMarkerId.innerHTML = getContent( i, ""id"", 0 );");
            stream.AppendLine(@"                currentMarkerButton.click();");
            stream.AppendLine(@"            }");
            stream.AppendLine(@"        })(marker, iMrk));");
            stream.AppendLine(@"        ");
            // Captured in the same way, so each click handler passes its own marker and index to
            // onMarkerClick.
            stream.AppendLine(@"        google.maps.event.addListener( marker, 'click', (function(myMarker, i)");
            stream.AppendLine(@"        {");
            stream.AppendLine(@"            return function()");
            stream.AppendLine(@"            {");
            stream.AppendLine(@"                onMarkerClick(map, myMarker, i);");
            stream.AppendLine(@"            }");
            stream.AppendLine(@"        })(marker, iMrk));");
            stream.AppendLine(@"        return marker;");
            stream.AppendLine(@"    });");
            stream.AppendLine(@"    map.enableKeyDragZoom();");
            stream.AppendLine(@"    // Add a marker clusterer to manage the markers.");
            // Above zoom 15 the clusterer no longer groups markers, which combined with the zoom
            // cap of 16 lets a single fitted point appear unclustered.
            stream.AppendLine(@"    var markerCluster = new MarkerClusterer(map, markers, { imagePath: 'pins/m', maxZoom: 15 });");
            stream.AppendLine(@"    // Override calculation of cluster weight");
            stream.AppendLine(@"    markerCluster.setCalculator(function(markers, numStyles){");
            stream.AppendLine(@"        var count = 0;");
            stream.AppendLine(@"        for (var i = 0, marker; marker = markers[i]; i++) {");
            stream.AppendLine(@"            var iRow = locationArray.indexOf(marker.position);");
            // A marker weighs as many as its record's cntlnk entries, with at least 1, so a marker
            // with 12 images adds 12 to the cluster count.
            stream.AppendLine(@"            var weight = (iRow >= 0) ? Math.max(sizeOfContent(iRow, ""cntlnk""), 1) : 1;");
            stream.AppendLine(@"            count += weight;");
            stream.AppendLine(@"        }");
            stream.AppendLine(@"        var dv = count;");
            stream.AppendLine(@"        var index = 0;");
            // The style index equals the number of decimal digits of the count; for example, a
            // count of 123 gives index 3, which is then capped at numStyles.
            stream.AppendLine(@"        while (dv !== 0) {");
            stream.AppendLine(@"            dv = parseInt(dv / 10, 10);");
            stream.AppendLine(@"            index++;");
            stream.AppendLine(@"        }");
            stream.AppendLine(@"        index = Math.min(index, numStyles);");
            stream.AppendLine(@"        return {");
            stream.AppendLine(@"            text: count,");
            stream.AppendLine(@"            index: index");
            stream.AppendLine(@"        };");
            stream.AppendLine(@"    });");
            stream.AppendLine(@"}");
            stream.AppendLine(@"");
        }

        /// <summary>
        /// Write tail of Map script to stream
        /// </summary>
        /// <param name="stream"></param>
        public static void BuildMapTail(this ITextStream stream)
        {
            // initialize runs only after the window has loaded, so the body elements written below
            // exist when it looks them up.
            stream.AppendLine(@"google.maps.event.addDomListener(window, 'load', initialize);");
            stream.AppendLine(@"");
            // Closes the script element opened by BuildMapHeader and starts the body with the map
            // canvas.
            stream.AppendLine(@"</script></head><body><div id=""mapCanvas""></div>");
            stream.AppendLine(@"   <div class=""table"">");
            stream.AppendLine(@"      <div class=""tr"">");
            // The five cells are the channel between the script and its surroundings; the script
            // writes id, latitude, longitude and current image into them and clicks the button
            // cell.
            stream.AppendLine(@"         <div class=""td"" id=""currentMarkerId""></div>");
            stream.AppendLine(@"         <div class=""td"" id=""currentMarkerLat""></div>");
            stream.AppendLine(@"         <div class=""td"" id=""currentMarkerLng""></div>");
            stream.AppendLine(@"         <div class=""td"" id=""currentMarkerImg""></div>");
            stream.AppendLine(@"         <div class=""td"" id=""currentMarkerButton""></div>");
            stream.AppendLine(@"      </div>");
            stream.AppendLine(@"   </div>");
            // The overlay starts hidden; showInlay and hideInlay switch its class.
            stream.AppendLine(@"   <div class=""overlayHidden"" id=""inlay"">");
            stream.AppendLine(@"       <div>");
            stream.AppendLine(@"           <div>");
            stream.AppendLine(@"               <button id=""showInClassic"" title=""In mivenia Classic öffnen""><img src=""pins/LinkProgram_16.png""></button>");
            stream.AppendLine(@"           </div>");
            stream.AppendLine(@"           <div id=""inlayTitle"" title=""Image Title"">Image Title</div>");
            stream.AppendLine(@"           <div>");
            stream.AppendLine(@"               <button id=""closeInlay"" title=""Schließen""></button>");
            stream.AppendLine(@"           </div>");
            stream.AppendLine(@"       </div>");
            stream.AppendLine(@"       <button id=""navPrev""></button>");
            stream.AppendLine(@"       <button id=""navNext""></button>");
            // The image starts without a source; the source is set by setInlayImageSrc.
            stream.AppendLine(@"       <img id=""inlayImage"">");
            stream.AppendLine(@"   </div>");
            stream.AppendLine(@"</body></html>");
        }

        /// <summary>
        /// Write information for markers to stream
        /// </summary>
        /// <param name="stream"></param>
        /// <param name="customMarkers"></param>
        public static void BuildMarkerDeclarations(this ITextStream stream, IEnumerable<IMapItem> customMarkers)
        {
            // The standard markers share the 25x41 size from BuildStandardMarker; only their
            // variable names and image paths differ.
            stream.BuildStandardMarker("imageJunge", @"pins/markerJunge.png");
            stream.BuildStandardMarker("imageJungeTot", @"pins/markerJungeTot.png");
            stream.BuildStandardMarker("imageMaedchen", @"pins/markerMaedchen.png");
            stream.BuildStandardMarker("imageMaedchenTot", @"pins/markerMaedchenTot.png");
            stream.BuildStandardMarker("imageMann", @"pins/markerMann.png");
            stream.BuildStandardMarker("imageMannTot", @"pins/markerMannTot.png");
            stream.BuildStandardMarker("imageMannUnbekannt", @"pins/markerMannUnbekannt.png");
            stream.BuildStandardMarker("imageFrau", @"pins/markerFrau.png");
            stream.BuildStandardMarker("imageFrauTot", @"pins/markerFrauTot.png");
            stream.BuildStandardMarker("imageFrauUnbekannt", @"pins/markerFrauUnbekannt.png");
            stream.BuildStandardMarker("imageFamily", @"pins/markerFamily.png");
            stream.BuildStandardMarker("imageFamilyTot", @"pins/markerFamilyTot.png");
            stream.BuildStandardMarker("imageFamilyUnbekannt", @"pins/markerFamilyUnbekannt.png");
            stream.BuildStandardMarker("imageLocation", @"pins/markerLocation.png");
            // The shadow is the only built-in marker with a different size, which gives it an
            // anchor at (19, 34).
            stream.BuildMarker("imageShadow", @"pins/markerShadow.png", "size", new Size(38, 34));
            // Each custom item gets its own variable, named by its Icon property.
            foreach (var customMarker in customMarkers)
            {
                stream.BuildImageMarker(customMarker);
            }
            stream.AppendLine(@"");
        }

        /// <summary>
        /// Write information for standard marker to stream
        /// </summary>
        /// <param name="stream"></param>
        /// <param name="varName">name of JS variable</param>
        /// <param name="url">local URL of standard PNG</param>
        public static void BuildStandardMarker(this ITextStream stream, string varName, string url)
        {
            // The size attribute is used, so with 25x41 the anchor is written as (12, 41) because
            // of integer division.
            stream.BuildMarker(varName, url, "size", new Size(25, 41));
        }

        /// <summary>
        /// Write information for marker of images to stream
        /// </summary>
        /// <param name="builder"></param>
        /// <param name="mapItem">storage of image and marker parameter</param>
        public static void BuildImageMarker(this ITextStream builder, IMapItem mapItem)
        {
            // Only the first located image determines the icon; First() throws on an empty
            // sequence, so each custom item needs at least one located image.
            var markerImage = new MarkerImage(mapItem.LocatedImages.First());
            // The scaledSize attribute is used for these icons, as opposed to size for the
            // built-in pins.
            builder.BuildMarker(mapItem.Icon, markerImage.IconPath, "scaledSize", markerImage.IconSize);
        }

        /// <summary>
        /// Write information for marker to stream
        /// </summary>
        /// <param name="stream"></param>
        /// <param name="size">targeted size</param>
        /// <param name="sizeAttr">name of attribute, typically <i>size</i>, <i>scaledSize</i></param>
        /// <param name="varName">name of JS variable</param>
        /// <param name="url">local URL of PNG</param>
        public static void BuildMarker(this ITextStream stream, string varName, string url, string sizeAttr, Size size)
        {
            // Writes a single line of the form var name = { url: '...', size: new
            // google.maps.Size(w, h), origin: ..., anchor: ... }; the url is placed inside single
            // quotes as given.
            stream.Append(@"var ");
            stream.Append(varName);
            stream.Append(@" = { url: '");
            stream.Append(url);
            stream.Append(@"', ");
            stream.BuildSizeAttribute(sizeAttr, size);
            stream.Append(@", origin: new google.maps.Point(0, 0)");
            // The anchor is the bottom center of the image, so the pin tip sits on the coordinate;
            // a 38x34 image gives (19, 34).
            stream.Append(@", anchor: new google.maps.Point(");
            stream.Append(size.Width / 2);
            stream.Append(", ");
            stream.Append(size.Height);
            stream.AppendLine(@")};");
        }

        /// <summary>
        /// Write information for size of image or marker to stream
        /// </summary>
        /// <param name="stream"></param>
        /// <param name="attrName"></param>
        /// <param name="size"></param>
        public static void BuildSizeAttribute(this ITextStream stream, string attrName, Size size)
        {
            // Writes only the attribute and its value, with no separator, so BuildMarker supplies
            // the surrounding commas.
            stream.Append(attrName);
            stream.Append(@": new google.maps.Size(");
            stream.Append(size.Width);
            stream.Append(", ");
            stream.Append(size.Height);
            stream.Append(@")");
        }

        /// <summary>
        /// Write google LatLong variable to stream
        /// </summary>
        /// <param name="stream"></param>
        /// <param name="coordinate"></param>
        /// <param name="variable"></param>
        /// <param name="postfix"></param>
        public static void BuildCoordinateVariable(this ITextStream stream, GeoCoordinate coordinate, string variable, string postfix)
        {
            stream.Append(@"var ");
            stream.Append(variable);
            // A null postfix yields just the variable name; name and postfix are joined directly,
            // for example "loc" and "3" give "loc3".
            stream.Append(postfix ?? string.Empty);
            stream.Append(@" = new google.maps.LatLng(");
            stream.Append(coordinate.LatitudeAsString);
            stream.Append(@",");
            stream.Append(coordinate.LongitudeAsString);
            stream.AppendLine(@");");
        }

        /// <summary>
        /// Write image array to stream
        /// </summary>
        /// <param name="stream"></param>
        /// <param name="items"></param>
        /// <param name="buildImage"></param>
        public static void BuildImageArray(this ITextStream stream, IEnumerable<IMapItem> items, Action<ITextStream, IMapItem> buildImage)
        {
            // The callback writes each element; the array order must match contentArray and
            // locationArray because initialize reads all three by the same index.
            stream.AppendLine(@"var imageArray = [ ");
            using (var enumerator = items.GetEnumerator())
            {
                // An empty sequence skips this block and yields an empty array.
                if (enumerator.MoveNext())
                {
                    var mapItem = enumerator.Current;
                    // Reads one item ahead so that a separator is written only when another item
                    // follows; with three items the output is item1, separator, item2, separator,
                    // item3, with no trailing comma.
                    while (enumerator.MoveNext())
                    {
                        buildImage(stream, mapItem);
                        stream.Append(",\n");
                        mapItem = enumerator.Current;
                    }
                    buildImage(stream, mapItem);
                }
            }
            stream.AppendLine(@"];");
            stream.AppendLine(@"");
        }

        /// <summary>
        /// Write content array to stream
        /// </summary>
        /// <param name="stream"></param>
        /// <param name="variables"></param>
        /// <param name="buildContent"></param>
        public static void BuildContentArray(this ITextStream stream, IEnumerable<IMapItem> variables, Action<ITextStream, IMapItem> buildContent)
        {
            // Each element becomes a double-quoted JavaScript string, so the callback writes the
            // string body in the field:value#field:value form that getContent parses.
            stream.AppendLine(@"var contentArray = [");
            using (var enumerator = variables.GetEnumerator())
            {
                if (enumerator.MoveNext())
                {
                    var myItem = enumerator.Current;
                    while (enumerator.MoveNext())
                    {
                        // Quotes are written around the callback's output here, so the callback
                        // itself must not write the enclosing quotes.
                        stream.Append(@" """);
                        buildContent(stream, myItem);
                        stream.Append(@"""");
                        stream.Append(",\n");
                        myItem = enumerator.Current;
                    }
                    // The last element is written without a trailing separator, using the same
                    // lookahead as BuildImageArray.
                    stream.Append(@" """);
                    buildContent(stream, myItem);
                    stream.Append(@"""");
                }
            }
            stream.AppendLine(@"];");
            stream.AppendLine(@"");
        }

        /// <summary>
        /// Write location array to stream
        /// </summary>
        /// <param name="stream"></param>
        /// <param name="locations"></param>
        public static void BuildLocationArray(this ITextStream stream, string[] locations)
        {
            stream.AppendLine(@"var locationArray = [");
            // Entries are written verbatim as JavaScript expressions, so each must be valid code;
            // the circle test in initialize only matches when one entry is the same variable as
            // centerVar.
            stream.AppendJoinedStrings(",\n", locations);
            stream.AppendLine(@"];");
            stream.AppendLine(@"");
        }

        /// <summary>
        /// Write frames array to stream
        /// </summary>
        /// <param name="stream"></param>
        /// <param name="frames"></param>
        public static void BuildFramesArray(this ITextStream stream, IDictionary<string, IList<string>> frames)
        {
            stream.AppendLine(@"var framesArray = [");
            // The flag spans all dictionary entries, so separators also fall correctly between
            // lists of different keys, and empty lists add nothing.
            var first = true;
            foreach (var pair in frames)
            {
                foreach (var item in pair.Value)
                {
                    if (!first)
                    {
                        stream.Append(",\n");
                    }
                    first = false;
                    // Each element is the key directly followed by the item, the same name form of
                    // variable plus postfix that BuildCoordinateVariable writes; for example, key
                    // "f" with items "1" and "2" gives f1 and f2.
                    stream.Append(pair.Key);
                    stream.Append(item);
                }
            }
            stream.AppendLine("];");
            stream.AppendLine(@"");
        }
    }
}
