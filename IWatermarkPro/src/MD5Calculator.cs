/*
 * Computes an MD5 digest of a file's contents, renders it as uppercase hex and compares two such
 * strings regardless of case.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace IWatermarkPro
{
    /// <remarks>
    /// The MD5Calculator() implements an MD5 hash value for a file.
    /// </remarks>
    public class MD5Calculator
    {
        /// <summary>
        /// Hashes the stream from start to end and returns the digest as 32 uppercase hex
        /// characters; FileStream throws if the file is missing or unreadable.
        /// </summary>
        public static string CalculateMD5HashValue(string strFileName)
        {
            MD5 md5 = MD5.Create();
            FileStream fileStreamToCompute = new FileStream(strFileName, FileMode.Open, FileAccess.Read);

            string strReturn = ConvertMD5HashValueToHex(md5.ComputeHash(fileStreamToCompute));

            if(fileStreamToCompute != null)
                fileStreamToCompute.Close();

            return (strReturn);
        }

        public static bool VerifyStrings(string strFirst, string strSecond)
        {
            // Ordinal, case-insensitive match, so "AB" equals "ab"; throws if strFirst is null.
            return(strFirst.Equals(strSecond, StringComparison.OrdinalIgnoreCase));
        }

        public static string ConvertMD5HashValueToHex(byte[] hashValue)
        {
            StringBuilder sb = new StringBuilder();
            // Each byte becomes two uppercase hex digits, for example 10 gives "0A", so a 16-byte
            // MD5 digest yields 32 characters and an empty array yields an empty string.
            for (int i=0; i<hashValue.Length; i++){
                        sb.Append(hashValue[i].ToString("X2"));// in place of x use X
            }

            return (sb.ToString());
        }
    }
}
