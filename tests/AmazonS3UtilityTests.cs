using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Threading;
using Xunit;

namespace LordeVan.Utilities.General.Tests
{
    public class AmazonS3UtilityTests
    {
        /// <summary>
        /// A new bucket name per test instance, so tests never read objects stored by another test.
        /// </summary>
        private readonly string bucket = "bucket-" + Guid.NewGuid().ToString("N");
        private readonly string folder = TestFolders.NewFolder();

        public AmazonS3UtilityTests()
        {
            // Every test gets its own storage folder. The metadata test reads files from
            // folder/bucket directly.
            Environment.SetEnvironmentVariable("AMAZON_S3_STUB_FOLDER", folder);
        }

        /// <summary>
        /// Built with the parameterless constructor and initialize. The first test also uses the
        /// two-argument constructor, so both paths are covered.
        /// </summary>
        private static AmazonS3Utility ComClient()
        {
            var s3 = new AmazonS3Utility();
            s3.initialize("access", "secret", "us-east-1");
            return s3;
        }

        [Fact]
        public void UploadedObjectsDownloadUnchanged()
        {
            using (var s3 = ComClient())
            {
                Assert.True(s3.UploadString("hello S3", "notes/a.txt", bucket));
                Assert.Equal("hello S3", Encoding.UTF8.GetString(s3.DownloadData("notes/a.txt", bucket)));
            }

            string local = Path.Combine(TestFolders.NewFolder(), "f.bin");
            File.WriteAllBytes(local, new byte[] { 9, 8, 7 });
            using (var s3 = new AmazonS3Utility("access", "secret"))
            {
                Assert.True(s3.uploadFile(local, "f.bin", bucket));
                Assert.Equal(new byte[] { 9, 8, 7 }, s3.DownloadData("f.bin", bucket));
            }
        }

        [Fact]
        public void ComUploadStoresTheMetadataPairs()
        {
            using (var s3 = ComClient())
            {
                s3.addMetaDataPair("x-amz-meta-order", "7");
                s3.addMetaDataPair("x-amz-meta-driver", "12");
                byte[] data = { 1, 2 };

                Assert.True(s3.UploadData(ref data, "m.bin", bucket));

                // One "name: value" line per pair, in the order the pairs were added.
                Assert.Equal(new[] { "x-amz-meta-order: 7", "x-amz-meta-driver: 12" }, File.ReadAllLines(Path.Combine(folder, bucket, "m.bin.metadata")));
            }
        }

        [Fact]
        public void AsyncUploadReportsSuccess()
        {
            using (var s3 = ComClient())
            {
                byte[] data = { 4, 5, 6 };
                s3.asyncQueueData(ref data);
                s3.AsyncUploadData("async.bin", bucket);

                var watch = Stopwatch.StartNew();
                // Polls for up to 10 s. The asserts after the loop make a stuck call fail the test
                // instead of hanging it.
                while (s3.InAsyncCall && watch.Elapsed < TimeSpan.FromSeconds(10))
                {
                    Thread.Sleep(20);
                }

                Assert.False(s3.InAsyncCall);
                Assert.True(s3.AsyncCallSuccess);
                Assert.Equal(data, s3.DownloadData("async.bin", bucket));
            }
        }

        [Fact]
        public void DownloadOfAMissingKeyThrows()
        {
            using (var s3 = ComClient())
            {
                // A missing key must throw an IOException or a subtype, not return null or an
                // empty array.
                Assert.ThrowsAny<IOException>(() => s3.DownloadData("never-stored", bucket));
            }
        }
    }
}
