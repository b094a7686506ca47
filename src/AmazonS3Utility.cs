/*
 * Wraps an Amazon S3 client so callers, including COM clients, can upload strings, files, byte
 * arrays or streams to a bucket key and download an object back as a byte array. Every synchronous
 * upload overload ends in UploadData(Stream, ...), which builds one PutObject request and reports
 * success as a bool. The client must be created first, either by a keyed constructor or by the
 * public initialize, and Dispose releases it. A separate asynchronous path takes its bytes from
 * asyncQueueData and its metadata from the pairs collected by addMetaDataPair. It reports through
 * InAsyncCall and AsyncCallSuccess, which the callback sets when the request ends.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using Amazon;
using Amazon.S3;
using Amazon.Runtime;
using Amazon.S3.Model;
using System.IO;
using System.Collections.Specialized;

namespace LordeVan.Utilities.General
{
    [ClassInterface(ClassInterfaceType.AutoDual),
    Guid("E65F4B87-56AC-4740-B1A7-6DC307E14C8A"),
    ComVisible(true)]
    public class AmazonS3Utility : IDisposable
    {
        /// <summary>
        /// Pairs gathered one at a time by addMetaDataPair and sent with the ref byte[] upload and
        /// with AsyncUploadData; nothing here removes entries, so the pairs stay for every later
        /// upload on the same instance.
        /// </summary>
        private Dictionary<string, string> vb6MetaData = new Dictionary<string, string>();
        public void addMetaDataPair(string key, string value)
        {
            // Dictionary.Add throws ArgumentException when the key is already present, so adding
            // the same key twice fails rather than replacing the value.
            vb6MetaData.Add(key, value);
        }
        private AmazonS3 S3;
        private bool inAsyncCall;
        private bool asyncCallSuccess;
        
        /// <summary>
        /// Leaves S3 null, so the public initialize must run before any upload or download;
        /// otherwise the synchronous calls throw NullReferenceException.
        /// </summary>
        public AmazonS3Utility()
        {
        }

        /// <summary>
        /// Set true by AsyncUploadData just before the request starts, and back to false by the
        /// callback or when starting fails; AsyncCallSuccess holds the outcome only once this reads
        /// false.
        /// </summary>
        public bool InAsyncCall { get { return inAsyncCall; } }
        public bool AsyncCallSuccess { get { return asyncCallSuccess; } }

        public void initialize(string accessKey, string secretKey, string regionEndpointSystemName)
        {
            initialize(accessKey, secretKey, RegionEndpoint.GetBySystemName(regionEndpointSystemName));
        }

        public AmazonS3Utility(string accessKey, string secretKey)
        {
            // Keys given without a region go to the us-west-1 endpoint.
            initialize(accessKey, secretKey, RegionEndpoint.USWest1);
        }

        public AmazonS3Utility(string accessKey, string secretKey, RegionEndpoint endpoint)
        {
            initialize(accessKey, secretKey, endpoint);
        }

        private void initialize(string accessKey, string secretKey, RegionEndpoint endpoint)
        {
            BasicAWSCredentials creds = new BasicAWSCredentials(accessKey, secretKey);
            AmazonS3Config config = new AmazonS3Config() { RegionEndpoint = endpoint };
            S3 = AWSClientFactory.CreateAmazonS3Client(creds, config);
        }

        public void Dispose()
        {
            if (S3 != null)
                S3.Dispose();
        }
        public bool UploadString(string data, string dstFilename, string BucketName, Dictionary<string, string> metadata = null, string ContentType = null)
        {
            bool success = false;
            using (Stream dataStream = new MemoryStream())
            {
                // StreamWriter defaults to UTF-8 without a byte order mark; Flush pushes its
                // buffered text into the MemoryStream, and without it the stream could still be
                // empty.
                StreamWriter writer = new StreamWriter(dataStream);
                writer.Write(data);
                writer.Flush();
                // Writing leaves the position at the end; rewinding lets PutObject read the body
                // from the first byte instead of sending nothing.
                dataStream.Position = 0;
                success = UploadData(dataStream, dstFilename, BucketName, metadata, ContentType);


            }
            return success;
        }
        public bool uploadFile(string srcFilename, string dstFilename, string BucketName, Dictionary<string, string> metadata = null, string ContentType = null)
        {
            bool success = false;
            // FileMode.Open throws FileNotFoundException when srcFilename does not exist, before
            // any request is made; the using block closes the file once the upload returns.
            using (Stream dataStream = new FileStream(srcFilename, FileMode.Open, FileAccess.Read))
            {
                success = UploadData(dataStream, dstFilename, BucketName, metadata, ContentType);

            }

            return success;

        }

        /// <summary>
        /// The array is only read and nothing is assigned back through ref. This overload always
        /// sends the pairs from addMetaDataPair instead of taking a metadata argument.
        /// </summary>
        public bool UploadData(ref byte[] data, string dstFilename, string BucketName, string ContentType = null)
        {
            return UploadData(data, dstFilename, BucketName, vb6MetaData, ContentType);
        }
        public bool UploadData(byte[] data, string dstFilename, string BucketName, Dictionary<string, string> metadata = null, string ContentType = null)
        {
            bool success = false;
            using (Stream dataStream = new MemoryStream(data))
            {
                success = UploadData(dataStream, dstFilename, BucketName, metadata, ContentType);
            }
            return success;
        }
        public bool UploadData(Stream dataStream, string dstFilename, string BucketName, Dictionary<string, string> metadata = null, string ContentType = null)
        {
            // A null ContentType is sent as text/plain, including for binary data from the byte
            // array and file overloads.
            PutObjectRequest request = new PutObjectRequest()
            {
                InputStream = dataStream,
                Key = dstFilename,
                BucketName = BucketName,
                ContentType = ContentType ?? "text/plain" 
            };     

            if (metadata != null)
            {
                // Folds the dictionary into the NameValueCollection that WithMetaData takes; for
                // example, {a: 1, b: 2} becomes a collection with keys a and b.
                request.WithMetaData(metadata.Aggregate(new NameValueCollection(), (s, kv) => { s.Add(kv.Key, kv.Value); return s; }));
            }

            var response = S3.PutObject(request);
            // Counts the upload as successful when the response XML is empty or the HTTP status is
            // in 200..299. For example, 200 gives true, while 403 with a non-empty body gives
            // false. Exceptions from PutObject are not caught and reach the caller.
            return (response.ResponseXml == String.Empty || ((int)response.StatusCode >= 200) && ((int)response.StatusCode < 300));
        }

        public void AsyncUploadData(string dstFilename, string BucketName, string ContentType = null)
        {
            try
            {
                // The body is whatever asyncQueueData stored last, so asyncQueueData has to be
                // called before this method.
                PutObjectRequest request = new PutObjectRequest()
                {
                    InputStream = asyncStream,
                    Key = dstFilename,
                    BucketName = BucketName,
                    ContentType = ContentType ?? "text/plain"
                };
                if (vb6MetaData != null)
                {
                    request.WithMetaData(vb6MetaData.Aggregate(new NameValueCollection(), (s, kv) => { s.Add(kv.Key, kv.Value); return s; }));
                }
                // Set before BeginPutObject so a caller checking InAsyncCall never sees false
                // while the request runs; passing S3 as the state lets the callback end the call
                // on the same client.
                inAsyncCall = true;
                S3.BeginPutObject(request, CallbackWithClient, S3);
            }
            catch (Exception)
            {
                // Only failures raised while building or starting the request land here; errors
                // during the transfer are caught in CallbackWithClient.
                asyncCallSuccess = false;
                inAsyncCall = false;
            }
        }

        private Stream asyncStream;
        public void asyncQueueData(ref byte[] data)
        {
            // Replaces any earlier queued stream; MemoryStream wraps the array without copying it,
            // so changing the array before the upload reads it changes what is sent.
            asyncStream = new MemoryStream(data);
        }

        private void CallbackWithClient(IAsyncResult asyncResult)
        {
            try
            {
                AmazonS3Client client = (AmazonS3Client)asyncResult.AsyncState;
                var response = client.EndPutObject(asyncResult);
                // Uses the same success test as the synchronous upload, and sets the result before
                // clearing inAsyncCall so a caller that sees the call finished also reads its
                // outcome.
                asyncCallSuccess = (response.ResponseXml == String.Empty || ((int)response.StatusCode >= 200) && ((int)response.StatusCode < 300));

                inAsyncCall = false;
            }
            catch (Exception)
            {
                asyncCallSuccess = false;
                inAsyncCall = false;
            }
        }

        public byte[] DownloadData(string dstFilename, string bucketName)
        {
            var getObjectRequest = new GetObjectRequest()
            {
                BucketName = bucketName,
                Key = dstFilename
            };
            using (var response = S3.GetObject(getObjectRequest))
            using (var responseStream = response.ResponseStream)
            {
                // Copies the response in 16 KB chunks until Read returns 0; a 40,000-byte object
                // can arrive as 16,384, 16,384 and 7,232 bytes, and ms.ToArray then returns
                // exactly 40,000 bytes.
                byte[] buffer = new byte[16 * 1024];
                using (MemoryStream ms = new MemoryStream())
                {
                    int read;
                    while ((read = responseStream.Read(buffer, 0, buffer.Length)) > 0)
                    {
                        ms.Write(buffer, 0, read);
                    }
                    return ms.ToArray();
                }
            }
        }

        public void DownloadData(string dstFilename, string bucketName, out object binaryData)
        {
            // Returns the same bytes as the overload above, through an out parameter typed object.
            binaryData = DownloadData(dstFilename, bucketName); 
        }
    }
}
