using System;

namespace LordeVan.Utilities.General.Exceptions
{
    /// <summary>
    ///     This exception is thrown when the requested object example: customer, dispatch or vehicle, does not exist.
    /// </summary>
    public class EntityDoesNotExistException : ApplicationException
    {
        /// <summary>
        ///     Class constructor. Initialize the object with a message.
        /// </summary>
        /// <param name="message">message to be shown when the application is caught by XDispatchExceptionHandler</param>
        public EntityDoesNotExistException(string message)
            : base(message)
        {
        }

        /// <summary>
        ///     Class constructor. Initialize the object with a message.
        /// </summary>
        /// <param name="message">message to be shown when the application is caught by XDispatchExceptionHandler</param>
        /// <param name="innerException">exception caught in core code.</param>
        public EntityDoesNotExistException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
