/*
 * Declares the command-line options as attributed public fields that the parser fills in, and
 * builds the usage text shown when arguments are missing or inconsistent. Fields keep their
 * initial values when an option is absent, so Main can test the strings with IsNullOrEmpty and
 * Edition against zero.
 */
using System;
using com.mivenia.cmdline.attributes;
using com.mivenia.cmdline.text;

namespace valviTia
{
    public class TaggingEnguneCmdLineOptions
    {
        [HelpOptionAttribute(HelpText = "Dispaly this help screen.")]
        public string GetUsage()
        {
            var help = new HelpText(new HeadingInfo("miveniaTaggingEngine"));
            help.AdditionalNewLineAfterOption = true;
            help.Copyright = new CopyrightInfo("mivenia GbR", 2000, 2018);
            help.AddPreOptionsLine("These are Options to use miveniaTaggingEngine by commandline:");
            help.AddPreOptionsLine("Usage: miveniaTaggingEngine -f Imagefile (usage as Demoversion)");
            help.AddPreOptionsLine("Usage: miveniaTaggingEngine -f Imagefile -e 1 -p Jane -n Doe -N 012345 -k xxxxxxxx (usage as licensed version)");

            help.AddOptions(this);
            return help;
        }

        /// <summary>
        /// Zero keeps demo mode; Main passes any value above zero, together with the licensing
        /// fields, to the licensed engine constructor.
        /// </summary>
        [Option("e", "mivenia Edition", Required = false,
        HelpText = "Set the mivenia Edition (Demoversion=0 | Personal Edition=1 | Web Edition=2 | Premium Edition=3)")]
        public int Edition = 0;

        /// <summary>
        /// The four licensing fields start empty; Main accepts them only when all four are given or
        /// none is.
        /// </summary>
        [Option("p", "Customers Prename", Required = false,
        HelpText = "Set the Prename of the customer for licensing")]
        public string CusomerPreName = string.Empty;

        [Option("n", "Customers Name", Required = false,
        HelpText = "Set the Name of the customer for licensing")]
        public string CusomerName = string.Empty;

        [Option("N", "Customer Number", Required = false,
        HelpText = "Set the Number of the customer for licensing")]
        public string CusomerNumber = string.Empty;

        [Option("k", "License Key", Required = false,
        HelpText = "Set Key for licensing")]
        public string LicenseKey = string.Empty;

        [Option("f", "Image File", Required = false,
        HelpText = "Filename of Image to analyze")]
        public string Imagefile = string.Empty;

        [Option("o", "Output File", Required = false,
        HelpText = "Filename of output with analysis results")]
        public string Outputfile = string.Empty;

        /// <summary>
        /// Besides printing the version alone, this flag switches tag output to the pipe-separated
        /// form that includes the version.
        /// </summary>
        [Option("v", "Version",  HelpText = "Show Version Number of mivenia Tagging Engine")]
        public bool ShowVersion;

        /// <summary>
        /// Only honoured when no image file is given and -v is not set.
        /// </summary>
        [Option("V", "Extended Version", HelpText = "Show Version Number and activated Modules")]
        public bool ShowExtendedVersion;
    }
}
