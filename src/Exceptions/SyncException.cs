using System;

namespace LordeVan.Utilities.General.Exceptions
{
    /// <summary>
    /// Signals a concurrent edit; ExceptionMapperUtility maps it to error code 10, HTTP 409
    /// Conflict, "Record has been modified by another user."
    /// </summary>
    public class SyncException : ApplicationException
    {
        /// <summary>
        ///     Class constructor. Initialize the object with a message.
        /// </summary>
        /// <param name="message">message to be shown when the application is caught by XDispatchExceptionHandler</param>
        public SyncException(string message)
            : base(message)
        {
        }

        /// <summary>
        ///     Class constructor. Initialize the object with a message.
        /// </summary>
        /// <param name="message">message to be shown when the application is caught by XDispatchExceptionHandler</param>
        /// <param name="innerException">exception caught in core code.</param>
        public SyncException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
