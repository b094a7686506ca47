using System;

namespace LordeVan.Utilities.General.Exceptions
{
    /// <summary>
    /// Marked obsolete and produces compiler warnings where used; callers should move to
    /// RemoteFileExceptions.RemoteFileUnavailableException.
    /// </summary>
    [Obsolete("This exception class is deprecated, use the LordeVan.Utilities.General.Exceptions.RemoteFileExceptions.RemoteFileUnavailableException class.")]
    public class RemoteFileUnavailable : ApplicationException
    {
        /// <summary>
        ///     This class is deprecated!  Use this class - LordeVan.Utilities.General.Exceptions.RemoteFileExceptions.RemoteFileUnavailableException.
        ///     Class constructor.
        /// </summary>
        public RemoteFileUnavailable()
        {
        }

        /// <summary>
        ///     This class is deprecated!  Use this class - LordeVan.Utilities.General.Exceptions.RemoteFileExceptions.RemoteFileUnavailableException.
        ///     Class constructor. Initialize the object with a message.
        /// </summary>
        /// <param name="message">message to be shown when the application is caught by XDispatchExceptionHandler</param>
        public RemoteFileUnavailable(string message)
            : base(message)
        {
        }

        /// <summary>
        ///     This class is deprecated!  Use this class - LordeVan.Utilities.General.Exceptions.RemoteFileExceptions.RemoteFileUnavailableException.
        ///     Class constructor. Initialize the object with a message.
        /// </summary>
        /// <param name="message">message to be shown when the application is caught by XDispatchExceptionHandler</param>
        /// <param name="innerException">exception caught in core code.</param>
        public RemoteFileUnavailable(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
