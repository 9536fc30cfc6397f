using System;

namespace com.mivenia.telvoBex.settingpanel.admin.tools.transfer.tools
{
    /// <summary>
    /// Exception to be thrown when a problem in conncetion to a remote sftp server or similar occur.
    /// </summary>
    public class RemoteFilesystemException : Exception
    {
        /// <summary>
        /// Used for errors while connecting to a remote file system such as an SFTP server.
        /// </summary>
        public RemoteFilesystemException(String message) : base(message)
        {}

        /// <summary>
        /// Keeps the original exception as the cause.
        /// </summary>
        public RemoteFilesystemException(String message, Exception innerException)
            : base(message, innerException)
        {}
    }
}
