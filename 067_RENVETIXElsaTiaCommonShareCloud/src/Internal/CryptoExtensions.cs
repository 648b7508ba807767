/*
 * AES encryption and decryption for streams and byte arrays. The encrypted format is a fixed
 * eight-byte ASCII header, then the IV, then the ciphertext. DecryptAsync reads the header and IV
 * back before decrypting the rest. Keys come from a string through ToEncryptionKey. The stream
 * methods never throw: cancellation, input that ends early and any caught exception all give
 * false, and the byte-array overloads turn false into null. DeserializeObject reads JSON whose
 * names are in snake_case.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using NLog;
using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace RENVETIX.ElsaTia.Common.ShareCloud.Internal
{
    internal static class CryptoExtensions
    {
        private static readonly Logger Log = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Written before the IV on encrypt and checked byte for byte on decrypt.
        /// </summary>
        private static readonly byte[] EncryptHeader = Encoding.ASCII.GetBytes("ATLAS.ti");
        private const string Salt = "";
        private const int KeyLength = 32;

        /// <summary>
        /// Throws ArgumentNullException for both null and empty input.
        /// </summary>
        public static byte[] ToEncryptionKey(this string inputString)
        {
            if (String.IsNullOrEmpty(inputString))
            {
                throw new ArgumentNullException(nameof(inputString));
            }

            // Salt is inserted at the midpoint: "abcd" becomes "ab" + Salt + "cd", and for odd
            // lengths the extra character goes to the second half, so "abc" becomes "a" + Salt +
            // "bc".
            int middleOfLine = inputString.Length / 2;
            string firstHalfOfLine = inputString.Substring(0, middleOfLine);
            string secondHalfOfLine = inputString.Substring(middleOfLine);
            string saltedString = firstHalfOfLine + Salt + secondHalfOfLine;

            // The key is the UTF-8 bytes of the salted string hashed by PartialSHA.ComputeHash,
            // and a null result is treated as a failure.
            byte[] key = PartialSHA.ComputeHash(Encoding.UTF8.GetBytes(saltedString));
            if (key is null)
            {
                throw new ArithmeticException("Could not compute encryption hash.");
            }

            return key;
        }

        public static async Task<bool> EncryptAsync(this Stream sourceStream, Stream targetStream, byte[] key, CancellationToken cancellationToken = default)
        {
            try
            {
                using (SymmetricAlgorithm cipher = Aes.Create())
                {
                    // Key size is in bits, so a 32-byte key asks for 256. Only each legal range's
                    // minimum and maximum are compared, not its step size.
                    int requestedKeySize = key.Length * 8;
                    foreach (var legalKeySize in cipher.LegalKeySizes)
                    {
                        if (legalKeySize.MinSize <= requestedKeySize && legalKeySize.MaxSize >= requestedKeySize)
                        {
                            cipher.KeySize = requestedKeySize;
                            break;
                        }
                    }

                    // When no legal range matched, KeySize keeps its default and this throws,
                    // which the catch below turns into false.
                    if (cipher.KeySize != requestedKeySize)
                    {
                        throw new ArgumentException($"The key length {requestedKeySize} is not supported by the cipher.");
                    }

                    cipher.Key = key;
                    // The IV the cipher generated. It is stored in plain form after the header so
                    // DecryptAsync can recover it.
                    var initializationVector = cipher.IV;

                    // If a later step fails, targetStream already holds the header and IV when
                    // false is returned.
                    await targetStream.WriteAsync(EncryptHeader, cancellationToken);
                    if (cancellationToken.IsCancellationRequested)
                    {
                        return false;
                    }

                    await targetStream.WriteAsync(initializationVector, cancellationToken);
                    if (cancellationToken.IsCancellationRequested)
                    {
                        return false;
                    }

                    // leaveOpen is true, so disposing the CryptoStream does not dispose
                    // targetStream.
                    await using CryptoStream cryptoStream = new(targetStream, cipher.CreateEncryptor(), CryptoStreamMode.Write, true);
                    await sourceStream.CopyToAsync(cryptoStream, cancellationToken);
                    // Writes the final padded block; without it the last block of ciphertext would
                    // be missing.
                    await cryptoStream.FlushFinalBlockAsync(cancellationToken);
                }
            }
            catch (Exception exception)
            {
                Log.Fatal(exception, "Error while encrypting stream");
                return false;
            }

            // Even after a full write, a cancellation seen at the end gives false.
            return !cancellationToken.IsCancellationRequested;
        }

        public static async Task<bool> DecryptAsync(this Stream sourceStream, Stream targetStream, byte[] key, CancellationToken cancellationToken = default)
        {
            try
            {
                using (SymmetricAlgorithm cipher = Aes.Create())
                {
                    // Unlike EncryptAsync, the key size is not checked first; an unsupported key
                    // length throws here and ends in false.
                    cipher.Key = key;
                    // One block: 16 bytes for AES's 128-bit block.
                    byte[] initializationVector = new byte[cipher.BlockSize / 8];

                    byte[] headerBytes = new byte[EncryptHeader.Length];
                    int remain = headerBytes.Length;
                    // ReadAsync may return fewer bytes than asked for, so the loop keeps reading
                    // until the header is full.
                    while (remain > 0)
                    {
                        int read = await sourceStream.ReadAsync(headerBytes.AsMemory(headerBytes.Length - remain, remain), cancellationToken);
                        if (cancellationToken.IsCancellationRequested)
                        {
                            return false;
                        }

                        // The source ended before the header was complete; this gives false
                        // without logging.
                        if (read == 0)
                        {
                            return false;
                        }

                        remain -= read;
                    }

                    // A wrong header throws, and the exception is logged and turned into false.
                    if (!headerBytes.SequenceEqual(EncryptHeader))
                    {
                        throw new InvalidDataException("Invalid header");
                    }

                    // Same read-until-full loop for the IV that follows the header.
                    remain = initializationVector.Length;
                    while (remain > 0)
                    {
                        int read = await sourceStream.ReadAsync(initializationVector.AsMemory(initializationVector.Length - remain, remain), cancellationToken);
                        if (cancellationToken.IsCancellationRequested)
                        {
                            return false;
                        }

                        if (read == 0)
                        {
                            return false;
                        }

                        remain -= read;
                    }

                    cipher.IV = initializationVector;

                    // Decrypted bytes may already be in targetStream when the final block fails. A
                    // wrong key or bad padding raises a CryptographicException that is caught
                    // below.
                    await using CryptoStream cryptoStream = new(targetStream, cipher.CreateDecryptor(), CryptoStreamMode.Write, true);
                    await sourceStream.CopyToAsync(cryptoStream, cancellationToken);
                    await cryptoStream.FlushFinalBlockAsync(cancellationToken);
                }
            }
            catch (Exception exception)
            {
                Log.Fatal(exception, "Error while decrypting stream");
                return false;
            }

            return !cancellationToken.IsCancellationRequested;
        }

        /// <summary>
        /// Encrypts bytes as <see cref="EncryptAsync(Stream, Stream, byte[], CancellationToken)"/>
        /// does a stream; null when it fails or is cancelled.
        /// </summary>
        public static async Task<byte[]> EncryptAsync(this byte[] data, byte[] key, CancellationToken cancellationToken = default)
        {
            // A read-only MemoryStream over data. A null data array throws here, outside the
            // stream method's catch, instead of giving null.
            using var source = new MemoryStream(data, false);
            using var target = new MemoryStream();
            // ToArray gives the header, IV and ciphertext written by the stream overload.
            return await source.EncryptAsync(target, key, cancellationToken) ? target.ToArray() : null;
        }

        /// <summary>
        /// Decrypts bytes as <see cref="DecryptAsync(Stream, Stream, byte[], CancellationToken)"/>
        /// does a stream; null when it fails or is cancelled.
        /// </summary>
        public static async Task<byte[]> DecryptAsync(this byte[] data, byte[] key, CancellationToken cancellationToken = default)
        {
            using var source = new MemoryStream(data, false);
            using var target = new MemoryStream();
            // Returns only the plaintext; the header and IV are consumed by the stream overload.
            return await source.DecryptAsync(target, key, cancellationToken) ? target.ToArray() : null;
        }

        /// <summary>
        /// A JSON name "project_name" maps to a property named ProjectName, and dictionary keys go
        /// through the same naming strategy. With NullValueHandling.Ignore, JSON nulls leave
        /// members at their default values.
        /// </summary>
        internal static T DeserializeObject<T>(this string jsonString)
        {
            var traceWriter = new MemoryTraceWriter();

            var jsonSettings = new JsonSerializerSettings
            {
                TraceWriter = traceWriter,
                NullValueHandling = NullValueHandling.Ignore,
                ContractResolver = new DefaultContractResolver
                {
                    NamingStrategy = new SnakeCaseNamingStrategy
                    {
                        ProcessDictionaryKeys = true
                    }
                }
            };

            var instance = JsonConvert.DeserializeObject<T>(jsonString, jsonSettings);

            return instance;
        }
    }
}
