using System;

namespace LordeVan.Utilities.General.Exceptions
{
    /// <summary>
    ///     This exception is thrown when the Path parameters in an operation do not match the id defiened in the
    ///     body of the request.
    /// </summary>
    public class PathMismatchException : ApplicationException
    {
        /// <summary>
        ///     Class constructor. Initialize the object with a message.
        /// </summary>
        /// <param name="message">message to be shown when the application is caught by XDispatchExceptionHandler</param>
        public PathMismatchException(string message)
            : base(message)
        {
        }

        /// <summary>
        ///     Class constructor. Initialize the object with a message.
        /// </summary>
        /// <param name="message">message to be shown when the application is caught by XDispatchExceptionHandler</param>
        /// <param name="innerException">exception caught in core code.</param>
        public PathMismatchException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
