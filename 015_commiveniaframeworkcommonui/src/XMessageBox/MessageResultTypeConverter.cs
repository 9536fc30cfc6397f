namespace com.mivenia.framework.common.ui.XMessageBox
{
    using System;
    using System.ComponentModel;
    using System.Globalization;
    using System.Windows.Forms;

    /// <summary>
    /// This class is the type converter for <see cref="MessageResult"/>.
    /// </summary>
    /// <remarks>
    /// <para>
    /// This class is useful for converting a <see cref="string"/> to <see cref="MessageResult"/>
    /// and <see cref="MessageResult"/> to <see cref="ButtonText"/> or <see cref="DialogResult"/>,
    /// and vice versa.
    /// </para>
    /// </remarks>
    public class MessageResultTypeConverter : TypeConverter
    {
        #region NONE type converter functions

        /// <summary>
        /// Converts the given value to the type of this converter.
        /// </summary>
        /// <returns>
        /// An <see cref="T:System.Object"/> that represents the converted value.
        /// </returns>
        /// <param name="context">An <see cref="T:System.ComponentModel.ITypeDescriptorContext"/> that provides a format context.</param>
        /// <param name="culture">The <see cref="T:System.Globalization.CultureInfo"/> to use as the current culture.</param>
        /// <param name="value">The <see cref="T:System.Object"/> to convert.</param>
        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            // Strings are matched case-insensitively in English or German; DialogResult values map
            // to their MessageResult counterparts; anything else goes to the base converter, which
            // throws.
            if (value is string)
            {
                return ConvertFromStringInternal((string)value);
            }
            else if (value is DialogResult)
            {
                return ConvertFromDialogResultInternal((DialogResult)value);
            }
            else
            {
                return base.ConvertFrom(context, culture, value);
            }
        }

        /// <summary>
        /// Converts the given value object to the specified type, using the specified context and culture information.
        /// </summary>
        /// <returns>
        /// An <see cref="T:System.Object"/> that represents the converted value.
        /// </returns>
        /// <param name="context">An <see cref="T:System.ComponentModel.ITypeDescriptorContext"/> that provides a format context.</param>
        /// <param name="culture">A <see cref="T:System.Globalization.CultureInfo"/>. If null is passed, the current culture is assumed. </param>
        /// <param name="value">The <see cref="T:System.Object"/> to convert. </param>
        /// <param name="destinationType">The <see cref="T:System.Type"/> to convert the <paramref name="value"/> parameter to.</param>
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            // A value already of the destination type is returned unchanged, so MessageResult to
            // MessageResult needs no mapping.
            if (destinationType.IsInstanceOfType(value))
            {
                return value;
            }
            else if (value is MessageResult && destinationType == typeof(string))
            {
                // German captions are chosen when the two-letter language code of the given
                // culture, or of the current culture when null is passed, contains de; every other
                // language gets English.
                return ConvertToStringInternal((MessageResult)value, (culture ?? CultureInfo.CurrentCulture).TwoLetterISOLanguageName.Contains("de"));
            }
            else if (value is MessageResult && destinationType == typeof(DialogResult))
            {
                return ConvertToDialogResultInternal((MessageResult)value);
            }
            else if (value is MessageResult && destinationType == typeof(ButtonText))
            {
                return ConvertToButtonTextInternal((MessageResult)value);
            }
            else
            {
                // The base converter handles the remaining cases, including converting values that
                // are not MessageResult to string.
                return base.ConvertTo(context, culture, value, destinationType);
            }
        }

        #endregion

        #region Private type converter support functions

        /// <summary>
        /// This function is used to convert a <see cref="string"/> value to <see cref="MessageResult"/>.
        /// </summary>
        /// <param name="value">String value which should be converted.</param>
        /// <exception cref="FormatException">The string could not be converted into a <see cref="MessageResult"/>.</exception>
        /// <returns>The resulting <see cref="MessageResult"/> value.</returns>
        private static MessageResult ConvertFromStringInternal(string value)
        {
            // Lower-casing uses the current culture, so casing rules of that culture apply; both
            // English and German words map to the same result, for example Ja and yes both give
            // Yes.
            switch (value.ToLower())
            {
                case "ok": return MessageResult.Ok;
                case "cancel":
                case "abbrechen": return MessageResult.Cancel;
                case "yes":
                case "ja": return MessageResult.Yes;
                case "no":
                case "nein": return MessageResult.No;
                case "abort":
                case "beenden": return MessageResult.Abort;
                case "retry":
                case "wiederholen": return MessageResult.Retry;
                case "ignore":
                case "ignorieren": return MessageResult.Ignore;
                // An unknown word such as maybe throws FormatException rather than returning a
                // default.
                default: throw new FormatException("'" + value + "' is no valid MessageResult value.");
            }
        }

        /// <summary>
        /// This function is used to convert a <see cref="MessageResult"/> value to a <see cref="string"/>.
        /// </summary>
        /// <param name="value"><see cref="MessageResult"/> value which should be converted.</param>
        /// <param name="isGerman"><b>True</b> for German captions, <b>false</b> for English captions.</param>
        /// <exception cref="FormatException">The <see cref="MessageResult"/> value could not be converted into a <see cref="string"/>.</exception>
        /// <returns>The resulting <see cref="string"/> value.</returns>
        private static string ConvertToStringInternal(MessageResult value, bool isGerman)
        {
            // Each result picks the caption whose index is the numeric ButtonText value of the
            // same name, so both caption arrays must be ordered by ButtonText.
            switch (value)
            {
                case MessageResult.Ok:
                    // Returns the German caption when isGerman is true, otherwise the English
                    // caption at the same index.
                    return isGerman ? XMessageBoxForm.DeButtonCaptions[Convert.ToInt32(ButtonText.Ok)] :
                        XMessageBoxForm.EnButtonCaptions[Convert.ToInt32(ButtonText.Ok)];
                case MessageResult.Cancel:
                    return isGerman ? XMessageBoxForm.DeButtonCaptions[Convert.ToInt32(ButtonText.Cancel)] :
                        XMessageBoxForm.EnButtonCaptions[Convert.ToInt32(ButtonText.Cancel)];
                case MessageResult.Yes:
                    return isGerman ? XMessageBoxForm.DeButtonCaptions[Convert.ToInt32(ButtonText.Yes)] :
                        XMessageBoxForm.EnButtonCaptions[Convert.ToInt32(ButtonText.Yes)];
                case MessageResult.No:
                    return isGerman ? XMessageBoxForm.DeButtonCaptions[Convert.ToInt32(ButtonText.No)] :
                        XMessageBoxForm.EnButtonCaptions[Convert.ToInt32(ButtonText.No)];
                case MessageResult.Abort:
                    return isGerman ? XMessageBoxForm.DeButtonCaptions[Convert.ToInt32(ButtonText.Abort)] :
                        XMessageBoxForm.EnButtonCaptions[Convert.ToInt32(ButtonText.Abort)];
                case MessageResult.Retry:
                    return isGerman ? XMessageBoxForm.DeButtonCaptions[Convert.ToInt32(ButtonText.Retry)] :
                        XMessageBoxForm.EnButtonCaptions[Convert.ToInt32(ButtonText.Retry)];
                case MessageResult.Ignore:
                    return isGerman ? XMessageBoxForm.DeButtonCaptions[Convert.ToInt32(ButtonText.Ignore)] :
                        XMessageBoxForm.EnButtonCaptions[Convert.ToInt32(ButtonText.Ignore)];
                // Any MessageResult outside the seven listed values throws FormatException.
                default: throw new FormatException("The MessageResult value '" + value + "' is not supported.");
            }
        }

        /// <summary>
        /// This function is used to convert a <see cref="DialogResult"/> value to a <see cref="MessageResult"/>.
        /// </summary>
        /// <param name="value"><see cref="DialogResult"/> value which should be converted.</param>
        /// <exception cref="FormatException">The <see cref="DialogResult"/> value could not be converted into a <see cref="MessageResult"/>.</exception>
        /// <returns>The resulting <see cref="MessageResult"/> value.</returns>
        private static MessageResult ConvertFromDialogResultInternal(DialogResult value)
        {
            // DialogResult.None and any other unlisted value throw FormatException rather than
            // mapping to a default.
            switch (value)
            {
                case DialogResult.OK: return MessageResult.Ok;
                case DialogResult.Yes: return MessageResult.Yes;
                case DialogResult.No: return MessageResult.No;
                case DialogResult.Cancel: return MessageResult.Cancel;
                case DialogResult.Abort: return MessageResult.Abort;
                case DialogResult.Retry: return MessageResult.Retry;
                case DialogResult.Ignore: return MessageResult.Ignore;
                default: throw new FormatException("The DialogResult value '" + value + "' is not supported.");
            }
        }

        /// <summary>
        /// This function is used to convert a <see cref="MessageResult"/> value to a <see cref="DialogResult"/>.
        /// </summary>
        /// <param name="value"><see cref="MessageResult"/> value which should be converted.</param>
        /// <exception cref="FormatException">The <see cref="MessageResult"/> value could not be converted into a <see cref="DialogResult"/>.</exception>
        /// <returns>The resulting <see cref="DialogResult"/> value.</returns>
        private static DialogResult ConvertToDialogResultInternal(MessageResult value)
        {
            // Maps each of the seven results to the DialogResult of the same meaning; the mapping
            // is the inverse of ConvertFromDialogResultInternal.
            switch (value)
            {
                case MessageResult.Ok: return DialogResult.OK;
                case MessageResult.Cancel: return DialogResult.Cancel;
                case MessageResult.Yes: return DialogResult.Yes;
                case MessageResult.No: return DialogResult.No;
                case MessageResult.Abort: return DialogResult.Abort;
                case MessageResult.Retry: return DialogResult.Retry;
                case MessageResult.Ignore: return DialogResult.Ignore;
                default: throw new FormatException("The MessageResult value '" + value + "' is not supported.");
            }
        }

        /// <summary>
        /// This function is used to convert a <see cref="MessageResult"/> value to a <see cref="ButtonText"/>.
        /// </summary>
        /// <param name="value"><see cref="MessageResult"/> value which should be converted.</param>
        /// <exception cref="FormatException">The <see cref="MessageResult"/> value could not be converted into a <see cref="ButtonText"/>.</exception>
        /// <returns>The resulting <see cref="ButtonText"/> value.</returns>
        private static ButtonText ConvertToButtonTextInternal(MessageResult value)
        {
            // Button texts are matched one to one by name; anything else throws FormatException.
            switch (value)
            {
                case MessageResult.Ok: return ButtonText.Ok;
                case MessageResult.Cancel: return ButtonText.Cancel;
                case MessageResult.Yes: return ButtonText.Yes;
                case MessageResult.No: return ButtonText.No;
                case MessageResult.Abort: return ButtonText.Abort;
                case MessageResult.Retry: return ButtonText.Retry;
                case MessageResult.Ignore: return ButtonText.Ignore;
                default: throw new FormatException("The MessageResult value '" + value + "' is not supported.");
            }
        }

        #endregion
    }
}
