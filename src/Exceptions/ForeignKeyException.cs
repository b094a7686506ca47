using System;

namespace LordeVan.Utilities.General.Exceptions
{
    /// <summary>
    ///     This exception is thrown when a foreign key constraint is being violated Example: Trying to delete a customer that is
    ///     associated with
    ///     jobs, or trying to save a job with a non existing facility id.
    /// </summary>
    public class ForeignKeyException : ApplicationException
    {
        /// <summary>
        ///     Class constructor. Initialize the object with a message.
        /// </summary>
        /// <param name="message">message to be shown when the application is caught by XDispatchExceptionHandler</param>
        public ForeignKeyException(string message)
            : base(message)
        {
        }

        /// <summary>
        ///     Class constructor. Initialize the object with a message.
        /// </summary>
        /// <param name="message">message to be shown when the application is caught by XDispatchExceptionHandler</param>
        /// <param name="innerException">exception caught in core code.</param>
        public ForeignKeyException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
