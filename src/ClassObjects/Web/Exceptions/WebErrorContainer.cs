/*
 * Carries an error for a web response: a numeric code, a general and a detailed message, and an
 * HTTP status that stays out of the serialized body.
 */
using System.Net;
using System.Runtime.Serialization;
using System.ServiceModel.Web;
using LordeVan.Utilities.General.ClassObjects.Base;

using System.Xml.Serialization;

namespace LordeVan.Utilities.General.ClassObjects.Web.Exceptions
{
    [DataContract]
    public class WebErrorContainer
    {
        public WebErrorContainer()
        {
        }

        public WebErrorContainer(string generalMsg, string detailedMsg, int errorCode, HttpStatusCode statusCode)
        {
            this.generalMsg = generalMsg;
            this.detailedMsg = detailedMsg;
            this.errorCode = errorCode;
            this.httpStatusCode = statusCode;
        }

        [DataMember] public int errorCode { get; set; }
        [DataMember] public string generalMsg { get; set; }
        [DataMember] public string detailedMsg { get; set; }

        /// <summary>
        /// IgnoreDataMember keeps the status out of the payload, so it exists only on the object;
        /// ExceptionMapperUtility sets it alongside errorCode.
        /// </summary>
        [IgnoreDataMember]
        public HttpStatusCode httpStatusCode { get; set; }
    }
}
