using System;

namespace LordeVan.Utilities.General.Exceptions
{
    /// <summary>
    /// Thrown when the caller is known but lacks rights; ExceptionMapperUtility maps it to error
    /// code 100 with HTTP 403 Forbidden.
    /// </summary>
    public class PermissionDeniedException : ApplicationException
    {
        /// <summary>
        ///     Class constructor. Initialize the object with a message.
        /// </summary>
        /// <param name="message">message to be shown when the application is caught by XDispatchExceptionHandler</param>
        public PermissionDeniedException(string message)
            : base(message)
        {
        }

        /// <summary>
        ///     Class constructor. Initialize the object with a message.
        /// </summary>
        /// <param name="message">message to be shown when the application is caught by XDispatchExceptionHandler</param>
        /// <param name="innerException">exception caught in core code.</param>
        public PermissionDeniedException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
