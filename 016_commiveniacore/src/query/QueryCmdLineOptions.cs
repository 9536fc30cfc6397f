/*
 * Defines the command-line options of the query tool as public fields. The com.mivenia.cmdline
 * parser fills these fields through their OptionAttribute markers, each of which gives a short
 * letter and a long name. Only User and Password are marked Required. String options start as
 * empty strings, so an option that is not given reads as "" rather than null. PqlIndex is
 * nullable, so "not given" stays different from any index. GetUsage builds the help screen from
 * the same attributes.
 */
using com.mivenia.cmdline;
using System.IO;
using com.mivenia.cmdline.text;
using com.mivenia.cmdline.attributes;

namespace com.mivenia.core.query
{
  /// <summary>
  /// Several short names differ only by case, for example q and Q, a and A, p and P, and x and X.
  /// </summary>
  public class QueryCmdLineOptions
  {
    #region Entwicklungsparameter/ Parameter für Tests - NICHT verwenden

    /// <summary>
    /// 1 based index of the query in the PQL file that is to be used.
    /// </summary>
    [OptionAttribute("q", "Index in PQL File",
      Required = false,
      HelpText = "If there are more then one queries in the PQL File, this 1 based index defines the query to use. If it is not provided, the first is used.")]
    public int? PqlIndex;

    /// <summary>
    /// RESULTS OPTIONS
    /// Enforces to overwrite the file the results are to be written to.
    /// </summary>
    [OptionAttribute("o", "overwriteResults",
      HelpText = "Resultsfile is created if not existing or overwriteResults is given")]
    public bool OverwriteResults;

    /// <summary>
    /// Keeps all elements marked after the query has finished.
    /// </summary>
    [OptionAttribute("A", "keepAfter",
      HelpText = "Keep all elements marked after lorneRa finishes.")]
    public bool KeepAfter;

    /// <summary>
    /// Keeps all elements that were marked before the query starts.
    /// </summary>
    [OptionAttribute("B", "keepBefore",
      HelpText = "Keep all elements marked before lorneRa starts.")]
    public bool KeepBefore;

    /// <summary>
    /// This option is set by mivenia Classic or mivenia Family to allow result values
    /// to be written into temporary result tables.
    /// </summary>
    [OptionAttribute("X", "Crosscall write results in temp Tables",
      HelpText = "Parameter used for calls from mivenia Classic and mivenia Family")]
    public bool CrossCall;

    /// <summary>
    /// Internal option used by calls from mivenia Classic and mivenia Family.
    /// </summary>
    [OptionAttribute("x", "Internal use",
      HelpText = "Parameter used for calls from mivenia Classic and mivenia Family")]
    public bool CrossCallTermination;

    /// <summary>
    /// HelpOptionAttribute marks this method as the one that produces the help screen.
    /// </summary>
    [HelpOptionAttribute(HelpText = "Dispaly this help screen.")]
    public string GetUsage()
    {
      var help = new HelpText(new HeadingInfo("lorneRa"));
      // Puts an empty line after each option listed in the help.
      help.AdditionalNewLineAfterOption = true;
      help.Copyright = new CopyrightInfo("mivenia GbR", 2000, 2016);

      help.AddPreOptionsLine("These are Options to use mivenia Query by commandline:");
      help.AddPreOptionsLine("Usage: lorneRa -U User -P Password -Q PQLFile");
      // Reads the option attributes of this instance, so every marked field is listed in the help.
      help.AddOptions(this);
      // The HelpText object is returned where a string is declared, so it is converted to its text
      // here.
      return help;
    }
    #endregion Entwicklungsparameter/ Parameter für Tests - NICHT verwenden

    /// <summary>
    /// Required: the parse fails without -U.
    /// </summary>
    [OptionAttribute(
      "U", "User",
      Required = true,
      HelpText = "User account to connect with mivenia database")]
    public string User = string.Empty;


    /// <summary>
    /// Required together with -U.
    /// </summary>
    [OptionAttribute(
      "P", "Password",
      Required = true,
      HelpText = "Password for connecting the given user with mivenia database")]
    public string Password = string.Empty;
    
    /// <summary>
    /// Optional; a query can also be supplied as a string through -S.
    /// </summary>
    [OptionAttribute(
      "Q", "PQL File",
      Required = false,
      HelpText = "Filename of PQL File to process SQL for selections")]
    public string PqlFile = string.Empty;
    
    /// <summary>
    /// Optional alternative to -Q that holds the query text itself.
    /// </summary>
    [OptionAttribute(
      "S", "PQL String",
      Required = false,
      HelpText = "PQL String to process SQL for selections")]
    public string PqlString = string.Empty;

    // == PARAMETERS FOR PQL FILE =========================
    [OptionAttribute(
      "1", "Parameter 1",
      HelpText = "Parameter 1 for usage with PQL File")]
    public string Parameter1 = string.Empty;

    /// <summary>
    /// The numeric options 1 to 9 each fill one parameter for the query file and default to "".
    /// </summary>
    [OptionAttribute(
      "2", "Parameter 2",
      HelpText = "Parameter 2 for usage with PQL File")]
    public string Parameter2 = string.Empty;
    
    /// <summary>
    /// Parameter3 is filled by option 3.
    /// </summary>
    [OptionAttribute(
      "3", "Parameter 3",
      HelpText = "Parameter 3 for usage with PQL File")]
    public string Parameter3 = string.Empty;
    
    [OptionAttribute(
      "4", "Parameter 4",
      HelpText = "Parameter 4 for usage with PQL File")]
    public string Parameter4 = string.Empty;
    
    /// <summary>
    /// Parameter5 is filled by option 5.
    /// </summary>
    [OptionAttribute(
      "5", "Parameter 5",
      HelpText = "Parameter 5 for usage with PQL File")]
    public string Parameter5 = string.Empty;
    
    [OptionAttribute(
      "6", "Parameter 6",
      HelpText = "Parameter 6 for usage with PQL File")]
    public string Parameter6 = string.Empty;
    
    /// <summary>
    /// Parameter7 is filled by option 7.
    /// </summary>
    [OptionAttribute(
      "7", "Parameter 7",
      HelpText = "Parameter 7 for usage with PQL File")]
    public string Parameter7 = string.Empty;
    
    [OptionAttribute(
      "8", "Parameter 8",
      HelpText = "Parameter 8 for usage with PQL File")]
    public string Parameter8 = string.Empty;
    
    /// <summary>
    /// Parameter9 is the last of the nine numbered parameters.
    /// </summary>
    [OptionAttribute(
      "9", "Parameter 9",
      HelpText = "Parameter 9 for usage with PQL File")]
    public string Parameter9 = string.Empty;

    // == RESULTS ========================================
    [OptionAttribute(
      "r", "Results File", 
      Required = false,
      HelpText = "Filename in which the results are stored")]
    public string ResultsFile = string.Empty;

    // == ADD ITEMS TO MARKED ELEMENTS ===================
    [OptionAttribute(
      "k", "Add Keyword(s)",
      HelpText = "Add keywords  kw1,...,kwn to marked elements")]
    public string Keywords = string.Empty;

    /// <summary>
    /// Takes a comma-separated list such as "c1,c2" that is added to the marked elements.
    /// </summary>
    [OptionAttribute(
      "a", "Add Kategory(ies)",
      HelpText = "Add categories c1,...,cn to marked elements")]
    public string Categories = string.Empty;
    
    /// <summary>
    /// Takes a comma-separated list of locations.
    /// </summary>
    [OptionAttribute(
      "l", "Add Location(s)",
      HelpText = "Add locations o1,...,on to marked elements")]
    public string Locations = string.Empty;
    
    /// <summary>
    /// Per its help text, persons are given as prename,lastname pairs, each ending with a
    /// semicolon, for example "v1,n1;v2,n2;".
    /// </summary>
    [OptionAttribute(
      "p", "Add Person(s)",
      HelpText = "Add persons v1,n1;...vn,nn; to marked elements")]
    public string Persons = string.Empty;

  }
}
