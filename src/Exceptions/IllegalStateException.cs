using System;

namespace LordeVan.Utilities.General.Exceptions
{
    /// <summary>
    ///     This exception is thrown when a transaction shouldn't have gotten to the data layer.  For example when editing a job
    ///     that is already finalized.  This error would be caught by a trigger in the system.
    /// </summary>
    public class IllegalStateException : ApplicationException
    {
        /// <summary>
        ///     Class constructor. Initialize the object with a message.
        /// </summary>
        /// <param name="message">message to be shown when the application is caught by XDispatchExceptionHandler</param>
        public IllegalStateException(string message)
            : base(message)
        {
        }

        /// <summary>
        ///     Class constructor. Initialize the object with a message.
        /// </summary>
        /// <param name="message">message to be shown when the application is caught by XDispatchExceptionHandler</param>
        /// <param name="innerException">exception caught in core code.</param>
        public IllegalStateException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
