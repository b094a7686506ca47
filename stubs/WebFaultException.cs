// Stand-in for System.ServiceModel.Web.WebFaultException<T>: the net48 reference assemblies have
// it, but Mono's System.ServiceModel.Web does not, so the library takes it from here. A fault that
// carries its detail and the HTTP status of the reply.
using System.Net;

namespace System.ServiceModel.Web
{
    public class WebFaultException<T> : FaultException<T>
    {
        public WebFaultException(T detail, HttpStatusCode statusCode)
            : base(detail)
        {
            StatusCode = statusCode;
        }

        public HttpStatusCode StatusCode { get; private set; }
    }
}
