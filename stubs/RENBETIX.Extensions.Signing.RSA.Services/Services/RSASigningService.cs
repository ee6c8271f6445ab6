// Stands in for the maker's RENBETIX.Extensions.Signing.RSA.Services package: RSA keys as PEM, signing and verifying of buffers.
// Signed buffer: 4 bytes length of the data (big-endian), the data, then the RSA signature (SHA-256, PKCS#1 v1.5) of the data.
using System;
using System.Security.Cryptography;
using log4net;
using RENBETIX.Extensions.Signing.RSA.Abstracts.Models;

namespace RENBETIX.Extensions.Signing.RSA.Services
{
    public static class RSASigningService
    {
        private static readonly ILog _Log = LogManager.GetLogger(typeof(RSASigningService));

        private const int _KeySize = 2048;
        private const string _PrivateKeyLabel = "RSA PRIVATE KEY";
        private const string _PublicKeyLabel = "PUBLIC KEY";
        private static readonly byte[] _RsaEncryptionAlgorithm = { 0x30, 0x0D, 0x06, 0x09, 0x2A, 0x86, 0x48, 0x86, 0xF7, 0x0D, 0x01, 0x01, 0x01, 0x05, 0x00 };

        #region Public Methoden

        /// <summary>Neuer privater RSA-Schlüssel (PKCS#1, PEM)</summary>
        public static string GenerateRSAPrivateKey()
        {
            using (var rsa = new RSACryptoServiceProvider(_KeySize))
            {
                var p = rsa.ExportParameters(true);
                var der = Der.Sequence(Der.Integer(new byte[] { 0 }), Der.Integer(p.Modulus), Der.Integer(p.Exponent), Der.Integer(p.D),
                                       Der.Integer(p.P), Der.Integer(p.Q), Der.Integer(p.DP), Der.Integer(p.DQ), Der.Integer(p.InverseQ));
                return ToPem(_PrivateKeyLabel, der);
            }
        }

        /// <summary>Öffentlicher Schlüssel (SubjectPublicKeyInfo, PEM) zum privaten Schlüssel <paramref name="privateKey"/></summary>
        public static string ExtractRSAPublicKey(string privateKey)
        {
            var p = ReadPrivateKey(privateKey);
            var rsaPublicKey = Der.Sequence(Der.Integer(p.Modulus), Der.Integer(p.Exponent));
            var bitString = new byte[rsaPublicKey.Length + 1];
            Buffer.BlockCopy(rsaPublicKey, 0, bitString, 1, rsaPublicKey.Length);
            return ToPem(_PublicKeyLabel, Der.Sequence(_RsaEncryptionAlgorithm, Der.Element(0x03, bitString)));
        }

        /// <summary>Signierter Puffer aus <paramref name="data"/> und ihrer Signatur mit <paramref name="privateKey"/></summary>
        public static byte[] SignBuffer(string privateKey, byte[] data)
        {
            if (data == null) throw new ArgumentNullException(nameof(data));

            byte[] signature;
            using (var rsa = System.Security.Cryptography.RSA.Create())
            {
                rsa.ImportParameters(ReadPrivateKey(privateKey));
                signature = rsa.SignData(data, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
            }

            var buffer = new byte[4 + data.Length + signature.Length];
            buffer[0] = (byte)(data.Length >> 24);
            buffer[1] = (byte)(data.Length >> 16);
            buffer[2] = (byte)(data.Length >> 8);
            buffer[3] = (byte)data.Length;
            Buffer.BlockCopy(data, 0, buffer, 4, data.Length);
            Buffer.BlockCopy(signature, 0, buffer, 4 + data.Length, signature.Length);
            return buffer;
        }

        /// <summary>Daten und Signatur des signierten Puffers <paramref name="signedBuffer"/>; Status: Signatur passt zu <paramref name="publicKey"/></summary>
        public static VerifyResultModel VerifyBuffer(string publicKey, byte[] signedBuffer)
        {
            if (signedBuffer == null) throw new ArgumentNullException(nameof(signedBuffer));

            var result = new VerifyResultModel();
            if (signedBuffer.Length < 4)
            {
                _Log.Error("Signierter Puffer zu kurz");
                return result;
            }

            var dataLength = (signedBuffer[0] << 24) | (signedBuffer[1] << 16) | (signedBuffer[2] << 8) | signedBuffer[3];
            if (dataLength < 0 || dataLength > signedBuffer.Length - 4)
            {
                _Log.Error("Signierter Puffer: Datenlänge ungültig");
                return result;
            }

            result.BufferData = new byte[dataLength];
            result.BufferSign = new byte[signedBuffer.Length - 4 - dataLength];
            Buffer.BlockCopy(signedBuffer, 4, result.BufferData, 0, dataLength);
            Buffer.BlockCopy(signedBuffer, 4 + dataLength, result.BufferSign, 0, result.BufferSign.Length);

            using (var rsa = System.Security.Cryptography.RSA.Create())
            {
                rsa.ImportParameters(ReadPublicKey(publicKey));
                result.Status = rsa.VerifyData(result.BufferData, result.BufferSign, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
            }
            return result;
        }

        #endregion

        #region Private Methoden

        private static RSAParameters ReadPrivateKey(string privateKey)
        {
            var reader = new Der(FromPem(_PrivateKeyLabel, privateKey)).ReadSequence();
            reader.ReadInteger();
            var modulus = reader.ReadInteger();
            var halfLength = (modulus.Length + 1) / 2;
            return new RSAParameters
            {
                Modulus = modulus,
                Exponent = reader.ReadInteger(),
                D = Der.Pad(reader.ReadInteger(), modulus.Length),
                P = Der.Pad(reader.ReadInteger(), halfLength),
                Q = Der.Pad(reader.ReadInteger(), halfLength),
                DP = Der.Pad(reader.ReadInteger(), halfLength),
                DQ = Der.Pad(reader.ReadInteger(), halfLength),
                InverseQ = Der.Pad(reader.ReadInteger(), halfLength)
            };
        }

        private static RSAParameters ReadPublicKey(string publicKey)
        {
            var reader = new Der(FromPem(_PublicKeyLabel, publicKey)).ReadSequence();
            reader.Read(0x30);
            var bitString = reader.Read(0x03);
            var rsaPublicKey = new Der(bitString, 1).ReadSequence();
            return new RSAParameters { Modulus = rsaPublicKey.ReadInteger(), Exponent = rsaPublicKey.ReadInteger() };
        }

        private static string ToPem(string label, byte[] der)
        {
            return $"-----BEGIN {label}-----\n"
                   + Convert.ToBase64String(der, Base64FormattingOptions.InsertLineBreaks).Replace("\r\n", "\n")
                   + $"\n-----END {label}-----\n";
        }

        private static byte[] FromPem(string label, string pem)
        {
            if (string.IsNullOrWhiteSpace(pem)) throw new ArgumentNullException(nameof(pem));

            var begin = $"-----BEGIN {label}-----";
            var end = $"-----END {label}-----";
            var start = pem.IndexOf(begin, StringComparison.Ordinal);
            var stop = pem.IndexOf(end, StringComparison.Ordinal);
            if (start < 0 || stop < start)
                throw new CryptographicException($"PEM '{label}' erwartet");

            start += begin.Length;
            return Convert.FromBase64String(pem.Substring(start, stop - start));
        }

        #endregion

        #region Der

        /// <summary>DER-Kodierung (ASN.1) der Elemente SEQUENCE, INTEGER und BIT STRING</summary>
        private class Der
        {
            private readonly byte[] _Buffer;
            private int _Position;
            private readonly int _End;

            public Der(byte[] buffer, int position = 0) : this(buffer, position, buffer.Length)
            {
            }

            private Der(byte[] buffer, int position, int end)
            {
                _Buffer = buffer;
                _Position = position;
                _End = end;
            }

            public static byte[] Integer(byte[] unsignedBigEndian)
            {
                var start = 0;
                while (start < unsignedBigEndian.Length - 1 && unsignedBigEndian[start] == 0)
                    start++;
                var needsZero = (unsignedBigEndian[start] & 0x80) != 0;
                var content = new byte[unsignedBigEndian.Length - start + (needsZero ? 1 : 0)];
                Buffer.BlockCopy(unsignedBigEndian, start, content, needsZero ? 1 : 0, unsignedBigEndian.Length - start);
                return Element(0x02, content);
            }

            public static byte[] Sequence(params byte[][] elements)
            {
                var length = 0;
                foreach (var element in elements)
                    length += element.Length;
                var content = new byte[length];
                var position = 0;
                foreach (var element in elements)
                {
                    Buffer.BlockCopy(element, 0, content, position, element.Length);
                    position += element.Length;
                }
                return Element(0x30, content);
            }

            public static byte[] Element(byte tag, byte[] content)
            {
                var length = content.Length < 0x80 ? new[] { (byte)content.Length }
                             : content.Length < 0x100 ? new byte[] { 0x81, (byte)content.Length }
                             : new byte[] { 0x82, (byte)(content.Length >> 8), (byte)content.Length };
                var element = new byte[1 + length.Length + content.Length];
                element[0] = tag;
                Buffer.BlockCopy(length, 0, element, 1, length.Length);
                Buffer.BlockCopy(content, 0, element, 1 + length.Length, content.Length);
                return element;
            }

            public static byte[] Pad(byte[] value, int length)
            {
                if (value.Length >= length)
                    return value;
                var padded = new byte[length];
                Buffer.BlockCopy(value, 0, padded, length - value.Length, value.Length);
                return padded;
            }

            public Der ReadSequence()
            {
                var content = Read(0x30);
                return new Der(_Buffer, _Position - content.Length, _Position);
            }

            public byte[] ReadInteger()
            {
                var content = Read(0x02);
                var start = 0;
                while (start < content.Length - 1 && content[start] == 0)
                    start++;
                var value = new byte[content.Length - start];
                Buffer.BlockCopy(content, start, value, 0, value.Length);
                return value;
            }

            public byte[] Read(byte tag)
            {
                if (_Position + 2 > _End || _Buffer[_Position] != tag)
                    throw new CryptographicException("Schlüssel ungültig");
                _Position++;

                int length = _Buffer[_Position++];
                if (length >= 0x80)
                {
                    var count = length & 0x7F;
                    length = 0;
                    for (var i = 0; i < count; i++)
                        length = (length << 8) | _Buffer[_Position++];
                }
                if (_Position + length > _End)
                    throw new CryptographicException("Schlüssel ungültig");

                var content = new byte[length];
                Buffer.BlockCopy(_Buffer, _Position, content, 0, length);
                _Position += length;
                return content;
            }
        }

        #endregion
    }
}
