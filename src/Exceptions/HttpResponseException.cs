/*
 * Wraps an HTTP failure in an application exception and keeps the response body as text in
 * Response, taken either from a string argument or from a WebException.
 */
namespace LordeVan.Utilities.General.Exceptions
{
    using System;
    using System.IO;
    using System.Net;

    public class HttpResponseException : ApplicationException
    {
        public string Response { get; private set; }

        public HttpResponseException() : base()
        {
        }

        public HttpResponseException(string message) : base(message)
        {
        }

        public HttpResponseException(string message, Exception innerException) : base(message, innerException)
        {
        }

        public HttpResponseException(string message, Exception innerException, string httpResponse) : base(message, innerException)
        {
            this.Response = httpResponse;
        }

        public HttpResponseException(string message, WebException innerException) : base(message, innerException)
        {
            // A WebException carries no Response when none was received, so Response stays null;
            // otherwise the whole body is read once and both reader and stream are disposed.
            if (innerException.Response == null)
            {
                return;
            }

            using (Stream stream = innerException.Response.GetResponseStream())
            using (StreamReader reader = new StreamReader(stream))
            {
                this.Response = reader.ReadToEnd();
            }
        }
    }
}
