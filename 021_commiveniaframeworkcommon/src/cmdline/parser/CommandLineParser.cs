/*
 * Fills the public fields of an options object from command line arguments by reflection.
 * ParseArguments gets the attribute-marked members of the options type and hands them to Parse.
 * Parse walks the arguments once, records errors and the help flag in a ParserResult, and then
 * checks the required options. On failure, ParseArguments sends the errors (unless help was asked
 * for) and the help method's text to the settings' help writer.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using com.mivenia.cmdline.result;

namespace com.mivenia.cmdline.parser
{
    /// <summary>
    /// Fills the option fields of an options object: "-x value", "--long value", "--long=value",
    /// bool fields as switches without value. Short names are case-sensitive. Empty arguments are
    /// skipped.
    /// </summary>
    public class CommandLineParser : ICommandLineParser
    {
        private readonly CommandLineParserSettings _settings;

        public CommandLineParser()
            : this(new CommandLineParserSettings(null))
        {
        }

        public CommandLineParser(CommandLineParserSettings settings)
        {
            _settings = settings;
        }

        public bool ParseArguments(string[] args, object options)
        {
            var optionList = BaseOptionAttribute.GetOptions(options.GetType());
            ParserResult result = Parse(args, options, optionList);
            if (result.Succeeded)
            {
                return true;
            }
            TextWriter writer = _settings.HelpWriter;
            if (writer != null)
            {
                // When help is asked for, the errors are left out, so '-h' next to an unknown
                // option prints just the usage.
                if (!result.HelpRequested)
                {
                    foreach (string error in result.Errors)
                    {
                        writer.WriteLine(error);
                    }
                }
                foreach (var option in optionList)
                {
                    var helpMethod = option.Key as MethodInfo;
                    if (helpMethod != null)
                    {
                        writer.Write(helpMethod.Invoke(options, null));
                    }
                }
            }
            return false;
        }

        private static ParserResult Parse(string[] args, object options, List<KeyValuePair<MemberInfo, BaseOptionAttribute>> optionList)
        {
            var result = new ParserResult();
            var given = new List<MemberInfo>();
            for (int i = 0; i < args.Length; i++)
            {
                string arg = args[i];
                if (string.IsNullOrWhiteSpace(arg))
                {
                    continue;
                }
                bool isLong = arg.StartsWith("--", StringComparison.Ordinal);
                // A lone '-' or an argument without a leading dash is reported as unknown.
                if (!isLong && (!arg.StartsWith("-", StringComparison.Ordinal) || arg.Length < 2))
                {
                    result.Errors.Add("Unknown argument: " + arg);
                    continue;
                }
                string name = arg.Substring(isLong ? 2 : 1);
                string value = null;
                // Only long options split at '=': '--count=3' gives name 'count' and value '3',
                // while '-c=3' keeps 'c=3' as its name.
                int equals = name.IndexOf('=');
                if (isLong && equals >= 0)
                {
                    value = name.Substring(equals + 1);
                    name = name.Substring(0, equals);
                }
                // Find returns a default pair with a null attribute when nothing matches.
                var option = optionList.Find(o => (isLong ? o.Value.LongName : o.Value.ShortName) == name);
                if (option.Value == null)
                {
                    result.Errors.Add("Unknown option: " + arg);
                    continue;
                }
                var field = option.Key as FieldInfo;
                // A matching member that is not a field is the help method, and parsing goes on.
                if (field == null)
                {
                    result.HelpRequested = true;
                    continue;
                }
                given.Add(field);
                Type type = Nullable.GetUnderlyingType(field.FieldType) ?? field.FieldType;
                if (value == null)
                {
                    // A bool given without '=' is a switch set to true; '--flag=false' instead
                    // reaches the conversion below and sets false.
                    if (type == typeof(bool))
                    {
                        field.SetValue(options, true);
                        continue;
                    }
                    if (i + 1 >= args.Length)
                    {
                        result.Errors.Add("Option " + arg + " needs a value.");
                        continue;
                    }
                    // The next argument becomes the value even if it starts with a dash, and the
                    // loop skips it.
                    value = args[++i];
                }
                // Bad text, such as 'abc' for an int field or '300' for a byte field, is recorded
                // as an error and the field keeps its old value.
                try
                {
                    field.SetValue(options, Convert.ChangeType(value, type, CultureInfo.InvariantCulture));
                }
                catch (Exception ex) when (ex is FormatException || ex is OverflowException)
                {
                    result.Errors.Add("Invalid value for option " + arg + ": " + value);
                }
            }
            foreach (var option in optionList)
            {
                // A required option counts as given once its name appeared, even when its value
                // was missing or failed to convert.
                if (option.Value.Required && !given.Contains(option.Key))
                {
                    result.Errors.Add("Required option -" + option.Value.ShortName + " is missing.");
                }
            }
            return result;
        }
    }
}
