using System;
using System.IO;
using System.Net;
using System.Text;
using LordeVan.Utilities.General.Exceptions;

namespace LordeVan.Utilities.General
{
	/// <summary>
	/// Provides utility methods for sendin and retrieving data from http
	/// </summary>
	public class HttpUtility
	{
		#region properties

		/// <summary>
		/// Enum representing the response category of a http response.
		/// Defined by response status code.
		/// </summary>
		public enum ResponseCategories
		{
			Unknown,
			Informational,
			Success,
			Redirected,
			ClientError,
			ServerError
		}

		#endregion

		#region methods

		#region sendHttp

        /// <summary>
        /// Builds and sends the POST in one step, then reads the reply; any of soapAction, username
        /// or password may be null or empty to leave that part out.
        /// </summary>
        public static string SendHttp(string dataToSend, string uri, string contentType, string soapAction, string username, string password)
        {
            var request = GenerateHttpWebRequest(uri, dataToSend, contentType, soapAction, username, password);
            return GetHttpResponseString(request);
        }

        /// <summary>
        /// Same as the string overload, but the body is sent exactly as given, with no text
        /// encoding applied.
        /// </summary>
        public static string SendHttp(byte[] dataToSend, string uri, string contentType, string soapAction, string username, string password)
        {
            var request = GenerateHttpWebRequest(uri, dataToSend, contentType, soapAction, username, password);
            return GetHttpResponseString(request);
        }

		/// <summary>
		/// <para>Uses HTTP/POST to send the string to the specified HTTP server.</para>
		/// <para>Uses default content type and null for soap and auth params.</para>
		/// </summary>
		/// <param name="dataToSend">String to send to the HTTP server.</param>
		/// <param name="uri">Uri of the HTTP server.</param>
		/// <returns>The HTTP server response.</returns>
		public static string SendHttp(string dataToSend, string uri)
		{
            // Form encoding is the default type here; the caller's string is sent as is, so any
            // values inside it must already be URL encoded.
            return SendHttp(dataToSend, uri, "application/x-www-form-urlencoded", null, null, null);
		}

		/// <summary>
		/// <para>Uses HTTP/POST to send the byte array to the specified HTTP server.</para>
		/// <para>Uses default content type and null for soap and auth params.</para>
		/// </summary>
		/// <param name="dataToSend">Byte array of data to send to the HTTP server.</param>
		/// <param name="uri">Uri of the HTTP server.</param>
		/// <returns>The HTTP server response.</returns>
		public static string SendHttp(byte[] dataToSend, string uri)
		{
            return SendHttp(dataToSend, uri, "application/x-www-form-urlencoded", null, null, null);
		}

		/// <summary>
		/// Returns the string reposnse of the passed in request.
		/// </summary>
		/// <param name="req">Request that should generate a response</param>
		/// <returns>Response string of the passed in request.</returns>
		private static string GetHttpResponseString(HttpWebRequest req)
		{
			// Stays null only if an exception leaves the method, so a normal return always carries
			// the body that was read.
			string responseString = null;

			try
			{
			    // GetResponse throws a WebException for most failure codes (4xx, 5xx) before this
			    // block runs, so those arrive in the catch below rather than at the status check.
			    using (var response = (HttpWebResponse) req.GetResponse())
			    {
			        var responseStream = response.GetResponseStream();
			        // The body is read before the status check so that a non-success reply can
			        // still hand its text to the exception.
			        var reader = new StreamReader(responseStream);
			        responseString = reader.ReadToEnd();

			       // Catches replies that came back without a WebException but outside 2xx, for
			       // example a 1xx or an unfollowed 3xx.
			       if(VerifyHttpResponse(response) != ResponseCategories.Success)
			       {
			         // This HttpResponseException is not a WebException, so the catch below lets
			         // it pass to the caller unchanged.
			         throw new HttpResponseException("The http response status code is not success.", null, responseString);
			       }
			    }
			}
			catch (WebException ex)
			{
				// Network failures and error status codes both end up here; the exception reads the
				// server body, if any, and closes its response stream, which frees the connection.
				throw new HttpResponseException("The HTTP post failed.", ex);
			}

			return responseString;
		}

		/// <summary>
		/// Maps the numeric status code to a category by its hundreds digit, for example 204 gives
		/// Success and 404 gives ClientError.
		/// </summary>
		public static ResponseCategories VerifyHttpResponse(HttpWebResponse response)
		{
			ResponseCategories retVal;
			// The cast allows codes that HttpStatusCode does not name, which still fall into a
			// range or into Unknown.
			var code = (int) response.StatusCode;

			if(code >= 100 && code <= 199)
			{
				retVal = ResponseCategories.Informational;
			}
			else if(code >= 200 && code <= 299)
			{
			   retVal = ResponseCategories.Success;
			}
			else if(code >= 300 && code <= 399)
			{
			   retVal = ResponseCategories.Redirected;
			}
			else if(code >= 400 && code <= 499)
			{
			   retVal = ResponseCategories.ClientError;
			}
            else if (code >= 500 && code <= 599)
            {
                retVal = ResponseCategories.ServerError;
            }
            else
            {
                // Any code below 100 or above 599 is treated as Unknown.
                retVal = ResponseCategories.Unknown;
            }
			  return retVal;
		}

		#endregion //sendHttp
 
		#region HttpWebRequestGenerator

        /// <summary>
        /// Generates a http web request using the information passed in,
        /// </summary>
        /// <param name="uriString">URL of the http service.</param>
        /// <param name="postData">Data to post at the http service.</param>
        /// <param name="contentType">Content type of the data to post. (application/x-www-form-urlencoded for default)</param>
        /// <param name="soapAction">Value of the SOAP action header to be passed. Leave null empty if not required.</param>
        /// <param name="username">User name of the account the http request will be using. Pass null or empty if auth is not required.</param>
        /// <param name="password">Password of the account the http request will be using. Pass null or empty if auth is not required.</param>
        /// <returns>Return http request object.</returns>
        public static HttpWebRequest GenerateHttpWebRequest(string uriString, byte[] postData, string contentType, string soapAction, string username, string password)
        {
            //Set the URI of the request handler
			var uri = new Uri(uriString);

			//Create the HttpWebRequest with the URI
            var request = (HttpWebRequest)WebRequest.Create(uri);

            // The header is added only when a value is given, so SOAP and plain posts share this
            // method.
            if (!String.IsNullOrEmpty(soapAction))
				request.Headers.Add("SOAPAction", soapAction);

            // If the username and password are not null or empty then we have enough credentials to authenticate
            if (!String.IsNullOrEmpty(username) && !String.IsNullOrEmpty(password))
            {
                // Credentials are set only when both parts are present; a username with an empty
                // password sends no credentials at all.
                request.Credentials = new NetworkCredential(username, password);
            }
		
            // Set the Method to POST
			request.Method = "POST";
            // Set the content type
            request.ContentType = contentType ?? "application/x-www-form-urlencoded";
			// Set the Content Length
			request.ContentLength = postData.Length;
			// Get the request stream
			using(Stream postStream = request.GetRequestStream()) 
			{ 
				// Write the post data to the stream
				postStream.Write(postData, 0, postData.Length); 
			} 
			
			// The body has already been written and its stream closed, so the returned request can
			// only be used to get the response.
			return request;
        }   
             
        /// <summary>
        /// Generates a http web request using the information passed in,
        /// </summary>
        /// <param name="uriString">URL of the http service.</param>
        /// <param name="postData">Data to post at the http service.</param>
        /// <param name="contentType">Content type of the data to post. (application/x-www-form-urlencoded for default)</param>
        /// <param name="soapAction">Value of the SOAP action header to be passed. Leave null empty if not required.</param>
        /// <param name="username">User name of the account the http request will be using. Pass null or empty if auth is not required.</param>
        /// <param name="password">Password of the account the http request will be using. Pass null or empty if auth is not required.</param>
        /// <returns>Return http request object.</returns>
        public static HttpWebRequest GenerateHttpWebRequest(string uriString, string postData, string contentType, string soapAction, string username, string password)
        {
            //Converts the string data to be posted into a byte array.
            var postDataB = Encoding.UTF8.GetBytes(postData);
            // UTF-8 bytes can outnumber characters, so the content length is taken from the byte
            // array and not from the string.
            return GenerateHttpWebRequest(uriString, postDataB, contentType, soapAction, username, password);
		}

        /// <summary>
        /// Generates a http web request using the information passed in,
        /// </summary>
        /// <param name="uriString">URL of the http service.</param>
        /// <param name="postData">Data to post at the http service.</param>
        /// <param name="contentType">Content type of the data to post. (application/x-www-form-urlencoded for default)</param>
        /// <returns>Return http request object.</returns>
        public static HttpWebRequest GenerateHttpWebRequest(string uriString, string postData, string contentType)
        {
            // A null content type falls back to form encoding in the byte overload.
            return GenerateHttpWebRequest(uriString, postData, contentType, null, null, null);
        }
        #endregion

        public static string UrlEncode(string data)
        {
            // Forwards to the framework's encoder, so callers can build form bodies without naming
            // System.Web themselves.
            return System.Web.HttpUtility.UrlEncode(data);
        }

		#endregion //methods
	}
}
