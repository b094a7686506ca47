// Replacement for the part of the AWS SDK for .NET version 1 that AmazonS3Utility calls; that
// version is served by no package registry, and the S3 service can't be had here. It does the
// service's work in a local folder: an object is the file <folder>/<bucket>/<key>, and its metadata
// the file <key>.metadata beside it, one "name: value" line each. <folder> is the environment
// variable AMAZON_S3_STUB_FOLDER, else "amazon-s3" under the temp folder.
using System;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using Amazon.Runtime;
using Amazon.S3;
using Amazon.S3.Model;

namespace Amazon
{
    /// <summary>
    /// Every region is the same local folder, so the name is not kept.
    /// </summary>
    public class RegionEndpoint
    {
        public static readonly RegionEndpoint USWest1 = new RegionEndpoint();

        public static RegionEndpoint GetBySystemName(string systemName)
        {
            return new RegionEndpoint();
        }
    }

    public static class AWSClientFactory
    {
        public static AmazonS3 CreateAmazonS3Client(BasicAWSCredentials credentials, AmazonS3Config config)
        {
            return new AmazonS3Client(credentials, config);
        }
    }
}

namespace Amazon.Runtime
{
    /// <summary>
    /// The local folder asks for no keys, so they are not kept.
    /// </summary>
    public class BasicAWSCredentials
    {
        public BasicAWSCredentials(string accessKey, string secretKey) { }
    }
}

namespace Amazon.S3
{
    public class AmazonS3Config
    {
        public RegionEndpoint RegionEndpoint { get; set; }
    }

    public interface AmazonS3 : IDisposable
    {
        PutObjectResponse PutObject(PutObjectRequest request);
        GetObjectResponse GetObject(GetObjectRequest request);
        IAsyncResult BeginPutObject(PutObjectRequest request, AsyncCallback callback, object state);
    }

    public class AmazonS3Client : AmazonS3
    {
        private readonly string folder;

        public AmazonS3Client(BasicAWSCredentials credentials, AmazonS3Config config)
        {
            folder = Environment.GetEnvironmentVariable("AMAZON_S3_STUB_FOLDER");
            if (string.IsNullOrEmpty(folder))
            {
                folder = Path.Combine(Path.GetTempPath(), "amazon-s3");
            }
        }

        private string ObjectPath(string bucketName, string key)
        {
            return Path.Combine(folder, bucketName, key);
        }

        public PutObjectResponse PutObject(PutObjectRequest request)
        {
            string path = ObjectPath(request.BucketName, request.Key);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            using (FileStream file = File.Create(path))
            {
                request.InputStream.CopyTo(file);
            }
            File.WriteAllLines(path + ".metadata", request.MetaData.AllKeys.Select(name => name + ": " + request.MetaData[name]));
            return new PutObjectResponse { ResponseXml = string.Empty, StatusCode = HttpStatusCode.OK };
        }

        /// <summary>
        /// Throws FileNotFoundException for a key that was never stored.
        /// </summary>
        public GetObjectResponse GetObject(GetObjectRequest request)
        {
            return new GetObjectResponse { ResponseStream = File.OpenRead(ObjectPath(request.BucketName, request.Key)) };
        }

        public IAsyncResult BeginPutObject(PutObjectRequest request, AsyncCallback callback, object state)
        {
            Task<PutObjectResponse> put = Task.Factory.StartNew(s => PutObject(request), state);
            put.ContinueWith(t => callback(t));
            return put;
        }

        public PutObjectResponse EndPutObject(IAsyncResult asyncResult)
        {
            return ((Task<PutObjectResponse>)asyncResult).GetAwaiter().GetResult();
        }

        public void Dispose() { }
    }
}

namespace Amazon.S3.Model
{
    public class PutObjectRequest
    {
        public PutObjectRequest()
        {
            MetaData = new NameValueCollection();
        }

        public Stream InputStream { get; set; }
        public string Key { get; set; }
        public string BucketName { get; set; }
        public string ContentType { get; set; }
        internal NameValueCollection MetaData { get; private set; }

        public PutObjectRequest WithMetaData(NameValueCollection metaData)
        {
            MetaData.Add(metaData);
            return this;
        }
    }

    public class PutObjectResponse
    {
        public string ResponseXml { get; set; }
        public HttpStatusCode StatusCode { get; set; }
    }

    public class GetObjectRequest
    {
        public string BucketName { get; set; }
        public string Key { get; set; }
    }

    public class GetObjectResponse : IDisposable
    {
        public Stream ResponseStream { get; set; }

        public void Dispose()
        {
            ResponseStream.Dispose();
        }
    }
}
