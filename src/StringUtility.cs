/*
 * Builds random strings of uppercase letters and digits from a cryptographic generator. Each index
 * is drawn by rejection sampling, so all 36 characters are equally likely.
 */
using System;
using System.Linq;
using System.Security.Cryptography;

namespace LordeVan.Utilities.General
{
    public static class StringUtility
    {
        #region Private Variables/Properties

        private const string chars =  "ABCDEFGHIJKLMNOPQRSTUVWXYZ0123456789";

        private static readonly RandomNumberGenerator random = RandomNumberGenerator.Create();

        #endregion

        #region Public Methods

        public static String getRandomAlphanumericString(int length)
        {
            return new string(Enumerable.Repeat(chars, length).Select(s => s[nextIndex(s.Length)]).ToArray());
        }

        #endregion

        #region Private Methods

        private static int nextIndex(int max)
        {
            byte[] buffer = new byte[4];
            // limit is the largest multiple of max that fits in a uint. Values at or above it are
            // redrawn, so the final modulo is unbiased; for max 36, limit is 4294967292.
            uint limit = uint.MaxValue - (uint.MaxValue % (uint)max);
            uint value;
            do
            {
                random.GetBytes(buffer);
                value = BitConverter.ToUInt32(buffer, 0);
            } while (value >= limit);

            return (int)(value % (uint)max);
        }

        #endregion
    }
}
