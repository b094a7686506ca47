/*
 * Signals that writing a remote file failed; it adds no state and only hands an optional message
 * and inner exception to ApplicationException.
 */
namespace LordeVan.Utilities.General.Exceptions.RemoteFileExceptions
{
    using System;

    public class RemoteFileWriteFailedException : ApplicationException
    {
        public RemoteFileWriteFailedException()
        {
        }

        public RemoteFileWriteFailedException(string message)
            : base(message)
        {
        }

        public RemoteFileWriteFailedException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
