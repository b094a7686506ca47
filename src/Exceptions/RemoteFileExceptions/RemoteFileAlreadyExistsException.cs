/*
 * Signals that a remote file already exists; it adds no state and only hands an optional message
 * and inner exception to ApplicationException.
 */
namespace LordeVan.Utilities.General.Exceptions.RemoteFileExceptions
{
    using System;

    public class RemoteFileAlreadyExistsException : ApplicationException
    {
        public RemoteFileAlreadyExistsException()
        {
        }

        public RemoteFileAlreadyExistsException(string message)
            : base(message)
        {
        }

        public RemoteFileAlreadyExistsException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
