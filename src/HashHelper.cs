/*
 * Turns a byte array into its MD5 digest written as 32 uppercase hexadecimal characters, reusing
 * one lazily created MD5 instance for every call.
 */
using System;
using System.Security.Cryptography;

namespace 钢筋检测分析软件
{
    public static class HashHelper
    {
        private static MD5 md5Hasher;
        private static MD5 GetMD5Hasher()
        {
            // The hasher is created on the first call and kept for all later calls.
            if (md5Hasher == null)
            {
                md5Hasher = MD5.Create();
            }
            return md5Hasher;
        }
        /// <summary>
        /// MD5加密(32位大写)
        /// </summary>
        /// <param name="bytes"></param>
        /// <returns></returns>
        public static string MD5Encrypt(byte[] bytes)
        {
            if (bytes == null)
            {
                return null;
            }
            byte[] byteNew = GetMD5Hasher().ComputeHash(bytes);
            //将加密后的数组转换成字符串
            string pwd = BitConverter.ToString(byteNew);

            // BitConverter writes pairs joined by dashes, such as "0A-1B"; removing the dashes
            // leaves 32 hex characters for the 16-byte digest.
            pwd = pwd.Replace("-", "");
            return pwd.ToUpper();
        }
    }
}
