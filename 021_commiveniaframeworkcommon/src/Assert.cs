/*
 * Guard helpers that throw at the first failed check and otherwise return nothing, so callers put
 * them ahead of the work that needs the condition. The argument checks throw ArgumentException or
 * one of its subclasses, carrying the argument name. AssertTrue and AssertFalse throw
 * InvalidOperationException and use their string only for the message text. AssertFileExists tests
 * for the file only at the moment of the call.
 */
using System;
using System.IO;

namespace com.mivenia.framework.common
{
    public static class Assert
    {
        public static void AssertNotNull(object argument, string argumentName)
        {
            if (argument == null)
            {
                string msg = string.Format("Argument '{0}' must not be null", argumentName);
                throw new ArgumentNullException(argumentName, msg);
            }
        }

        public static void AssertNotEmpty(string argument, string argumentName)
        {
            if (argument.Length == 0)
                throw new ArgumentException(string.Format("String argument '{0}' must not be empty", argumentName), argumentName);
        }

        public static void AssertNotNullOrEmpty(string argument, string argumentName)
        {
            // Both null and "" are rejected here with a plain ArgumentException, not an
            // ArgumentNullException.
            if (string.IsNullOrEmpty(argument))
                throw new ArgumentException(string.Format("String argument '{0}' must not be empty nor null", argumentName), argumentName);
        }

        /// <summary>
        /// Both bounds are inclusive: with lower 1 and upper 12, the values 1 and 12 pass, while 0
        /// and 13 throw with the offending value attached.
        /// </summary>
        public static void AssertInsideRange(int argument, string argumentName, int lower, int upper)
        {
            if (argument < lower || argument > upper)
            {
                string msg = string.Format("Must be between {0} and {1}", lower, upper);
                throw new ArgumentOutOfRangeException(argumentName, argument, msg);
            }
        }

        public static void AssertInsideRange(double argument, string argumentName, double lower, double upper)
        {
            if (argument < lower || argument > upper)
            {
                string msg = string.Format("Must be between {0} and {1}", lower, upper);
                throw new ArgumentOutOfRangeException(argumentName, argument, msg);
            }
        }

        /// <summary>
        /// Enum.IsDefined needs the argument to be of the enum type or its underlying type. A
        /// combination of flags that no single declared member equals also fails this check.
        /// </summary>
        public static void AssertValidEnum(object argument, Type argumentType)
        {
            if (!Enum.IsDefined(argumentType, argument))
                throw new ArgumentException(argumentType.Name);
        }

        public static void AssertFileExists(string fileName)
        {
            if (!File.Exists(fileName))
                throw new ArgumentException(string.Format("The file with the name '{0}' does not exist", fileName));
        }

        /// <summary>
        /// The string is only echoed in the message, so it should spell out the checked expression
        /// for whoever reads the exception.
        /// </summary>
        public static void AssertTrue(bool expression, string expressionAsString)
        {
            if (!expression)
                throw new InvalidOperationException(string.Format("The expression '{0}' is false but needs to be true", expressionAsString));
        }

        public static void AssertFalse(bool expression, string expressionAsString)
        {
            if (expression)
                throw new InvalidOperationException(string.Format("The expression '{0}' is true but needs to be false", expressionAsString));
        }
    }
}
