using System;
using System.Text;

namespace ZK.Service.BusinessLayer.Helper
{
    public static class ByteHelper
    {
        public static string ConvertByteArrayToHexString(byte[] bytes)
        {
            if (bytes == null)
                throw new ArgumentNullException(nameof(bytes));

            var hex = new StringBuilder(bytes.Length * 2);
            foreach (byte b in bytes)
                hex.Append(b.ToString("X2"));

            return hex.ToString();
        }

        /// <summary>
        /// Big-Endian, 2 Bytes
        /// </summary>
        public static byte[] ConvertInt16ToByteArrayOfLength2(short value)
        {
            return new byte[] { (byte)((value >> 8) & 0xFF), (byte)(value & 0xFF) };
        }
    }
}
