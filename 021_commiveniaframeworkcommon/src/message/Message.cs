using System;
using System.Collections;
using System.Collections.Generic;

namespace com.mivenia.framework.common.message
{
    public class Message
    {
        #region Public Properties

        public MessageCategory Category
        {
            get { return _category; }
        }

        public string MessageCode
        {
            get { return _messageCode; }
        }

        public string[] Values
        {
            get { return _values; }
        }

        public string FormattedMessage
        {
            get { return _formattedMessage; }
            set { _formattedMessage = value; }
        }

        #endregion Public Properties

        #region Public Methods and Operators

        // Filter list of messages matching the category 
        public static IEnumerable<Message> Filter(MessageCategory category, IList messages)
        {
            foreach (var message in messages)
            {
                // Throws InvalidCastException if the list holds anything other than a Message;
                // evaluation is lazy, so it fails during enumeration.
                var msg = (Message)message;
                if (msg.Match(category))
                {
                    yield return msg;
                }
            }
        }

        public bool Match(MessageCategory category)
        {
            return _category.Equals(category);
        }

        public override string ToString()
        {
            // Empty string unless FormattedMessage was set; null only if it was explicitly set to
            // null.
            return FormattedMessage;
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            // A non-Message argument throws InvalidCastException instead of returning false.
            var other = (Message)obj;
            if ((string.Equals(_messageCode, other._messageCode)))
            {
                // Equality is code plus category; values and text are ignored, so two messages
                // differing only in values compare equal.
                return _category.Equals(other._category);
            }
            else
            {
                return false;
            }
        }

        public override int GetHashCode()
        {
            // Hashes the code only, consistent with Equals; a null code, as with the text-only
            // constructor, hashes to zero.
            return _messageCode == null ? 0 : _messageCode.GetHashCode();
        }

        #endregion Public Methods and Operators

        // Construct a standard message
        protected Message(MessageCategory category, string messageCode, params string[] values)
        {
            _messageCode = messageCode;
            // Only this constructor normalises null values to an empty array; the public ones
            // store the argument as given.
            _values = values ?? new string[0];
            _category = category;
        }

        /// <summary>
        /// Constructor to be used for customization messages (standard method for formatting a message)
        /// </summary>
        /// <param name="messageCode">The message code</param>
        /// <param name="message">The formatted message</param>
        /// <param name="category">The message category</param>
        /// <param name="values">The parameters for the message</param>
        public Message(string messageCode, string message, MessageCategory category, params string[] values)
        {
            // The message argument is stored as the FormattedMessage.
            _values = values;
            _category = category;
            _messageCode = messageCode;
            FormattedMessage = message;
        }

        /// <summary>
        /// Just stuff the message in the Object, no relationship with messageCode, used for validation.
        /// </summary>
        /// <param name="message"></param>
        public Message(string message)
        {
            // Code and values are null here.
            _values = null;
            _category = MessageCategory.Info;
            _messageCode = null;
            FormattedMessage = message;
        }

        /// <summary>
        /// Constructor to be used for customization messages 
        /// </summary>
        /// <param name="message">The formatted Message</param>
        /// <param name="cat">The Message Category</param>
        /// <param name="code">The customized message code</param>
        /// <param name="values">The message values</param>
        public Message(string message, MessageCategory cat, string code, params string[] values)
        {
            _values = values;
            _category = cat;
            _messageCode = code;
            FormattedMessage = message;
        }

        // don't ever assign any member variable outside of the constructor
        // if you must extend a message (see GenericMessage), use internal variables (_max, _min ...) to do so 
        private readonly MessageCategory _category;
        /// <summary>
        /// Readonly so code, category and values cannot change after construction; FormattedMessage
        /// stays writable for later formatting.
        /// </summary>
        private readonly string _messageCode;
        private readonly string[] _values;
        private string _formattedMessage = string.Empty;
    }
}
