/*
 * Signals that a remote file cannot be reached; it adds no state and only hands an optional
 * message and inner exception to ApplicationException.
 */
namespace LordeVan.Utilities.General.Exceptions.RemoteFileExceptions
{
    using System;

    public class RemoteFileUnavailableException : ApplicationException
    {
        public RemoteFileUnavailableException()
        {
        }

        public RemoteFileUnavailableException(string message)
            : base(message)
        {
        }

        public RemoteFileUnavailableException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
