using System;

namespace LordeVan.Utilities.General.Exceptions
{
    /// <summary>
    ///     This exception is thrown when any data being saved to the database is invalid.  This could mean alpha data is being
    ///     passed into
    ///     a numeric field or other errors.
    /// </summary>
    public class DataValidationException : ApplicationException
    {
        /// <summary>
        ///     Class constructor. Initialize the object with a message.
        /// </summary>
        /// <param name="message">message to be shown when the application is caught by XDispatchExceptionHandler</param>
        public DataValidationException(string message)
            : base(message)
        {
        }

        /// <summary>
        ///     Class constructor. Initialize the object with a message.
        /// </summary>
        /// <param name="message">message to be shown when the application is caught by XDispatchExceptionHandler</param>
        /// <param name="innerException">exception caught in core code.</param>
        public DataValidationException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
