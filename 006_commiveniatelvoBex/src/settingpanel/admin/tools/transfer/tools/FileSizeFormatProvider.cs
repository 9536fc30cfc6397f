/*
 * Used with a format such as "{0:fs}": GetFormat hands back this instance as the custom formatter,
 * and Format divides the value by 1024 until it drops below 1024 or reaches TB.
 */
using System;

namespace com.mivenia.telvoBex.settingpanel.admin.tools.transfer.tools
{
    /// <summary>
    /// Formatiert eine Byte-Anzahl mit dem Format "fs" lesbar (Faktor 1024), z.B. 1572864 → "1,5 MB".
    /// Andere Formate und Werte werden wie üblich formatiert.
    /// </summary>
    public class FileSizeFormatProvider : IFormatProvider, ICustomFormatter
    {
        private static readonly string[] Units = { "Bytes", "KB", "MB", "GB", "TB" };

        public object GetFormat(Type formatType)
        {
            return formatType == typeof(ICustomFormatter) ? this : null;
        }

        public string Format(string format, object arg, IFormatProvider formatProvider)
        {
            if (format != "fs" || arg == null || arg is string || !(arg is IConvertible))
            {
                // Other formats keep their usual output, e.g. "{0:N0}"; null becomes "".
                return arg is IFormattable formattable ? formattable.ToString(format, null) : arg?.ToString() ?? "";
            }
            double size = Convert.ToDouble(arg);
            var unit = 0;
            // 1572864 becomes 1536 (KB), then 1.5 with unit 2 (MB); values from 1024 TB upward
            // stay in TB, e.g. 2048 TB.
            while (size >= 1024 && unit < Units.Length - 1)
            {
                size /= 1024;
                unit++;
            }
            // "0.#" shows at most one decimal using the current culture, so 1023 gives "1023
            // Bytes".
            return string.Format("{0:0.#} {1}", size, Units[unit]);
        }
    }
}
