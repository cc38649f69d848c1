using System;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.IO;

namespace LibCyretra.Encrypt
{
    /// <summary>
    /// Static helpers only; the protected constructor prevents creation outside subclasses. The
    /// public DES pair takes UTF-8 plaintext and exchanges ciphertext as Base64 text.
    /// </summary>
    public class LibCryptography
    {
        protected LibCryptography()
        {			
	    }

	    
	    public static string StandardKey { get { return "CHANGEME"; } }
        /// <summary>
        /// The key bytes double as the IV, so StandardKey must encode to exactly 8 UTF-8 bytes for
        /// DES. Equal plaintexts always yield equal ciphertexts.
        /// </summary>
        private static ICryptoTransform GetDESEncryptor(string valKey)
        {
            byte[] _key = UTF8Encoding.UTF8.GetBytes(valKey);
            DESCryptoServiceProvider _des = new DESCryptoServiceProvider();
            ICryptoTransform _trans = _des.CreateEncryptor(_key, _key);
            return _trans;
        }

        /// <summary>
        /// This must build its key from the same bytes as GetDESEncryptor, or its output will not
        /// reverse the encryption.
        /// </summary>
        private static ICryptoTransform GetDESDecryptor(string valKey)
        {
            byte[] _key = UTF8Encoding.UTF8.GetBytes(valKey);
            DESCryptoServiceProvider _des = new DESCryptoServiceProvider();
            ICryptoTransform _trans = _des.CreateDecryptor(_key, _key);
            return _trans;
        }

        private static string DESEncrypt(string valText)
        {
            ICryptoTransform _trans = GetDESEncryptor(StandardKey);
            return DoCryptoTransform(valText, _trans, CryptoStreamMode.Write);
        }

        private static string DESDecrypt(string valText)
        {
            ICryptoTransform _trans = GetDESDecryptor(StandardKey);
            return DoCryptoTransform(valText, _trans, CryptoStreamMode.Write);
        }

        /// <summary>
        /// The helper closes the crypto stream, which flushes the final padded block and also
        /// closes _memStream. ToArray still works on a closed MemoryStream, so this order holds.
        /// </summary>
        private static string DoCryptoTransform(string valText,  ICryptoTransform valCryptoTransform,CryptoStreamMode valCryptoStreamMode)
        {
            MemoryStream _memStream = new MemoryStream();
            CryptoStream _crStream = new CryptoStream(_memStream, valCryptoTransform, valCryptoStreamMode);

            WriteCryptoTransformedBytesToMemory(valText, _crStream);
            byte[] _encryptedBytes = _memStream.ToArray();
            _memStream.Close();
            string _str =EConvert8BitUnsignedIntegersToUnicodeString(_encryptedBytes);
            
            return _str;
        }

        /// <summary>
        /// Text is taken as UTF-16, two bytes per char: "ab" gives 4 bytes, which DES pads to one
        /// 8-byte block.
        /// </summary>
        private static void WriteCryptoTransformedBytesToMemory(string valText, CryptoStream refCryptoStream)
        {
            byte[] _data = UTF8Encoding.Unicode.GetBytes(valText);
            refCryptoStream.Write(_data, 0, _data.Length);
            refCryptoStream.Close();
        }

        private static int ReadCryptoTransformedBytesToMemory(string valText, CryptoStream refCryptoStream)
        {
            byte[] _inputByteData = Convert.FromBase64String(valText);
            int _byteCount = refCryptoStream.Read(_inputByteData, 0, _inputByteData.Length);
            refCryptoStream.Close();
            return _byteCount;
        }

        private static string EConvert8BitUnsignedIntegersToUnicodeString(byte[] valBytes)
        {
            return UTF8Encoding.Unicode.GetString(valBytes);
        }

        private static string DConvert8BitUnsignedIntegersToUnicodeString(byte[] valBytes, int decryptedByteCount)
        {
            return UTF8Encoding.UTF8.GetString(valBytes, 0, decryptedByteCount);
        }

        private static string ToUTF8Encode(string valUnicodeText)
        {
            Encoding _encUTF8 = Encoding.UTF8;
            Encoding _uniEncoding = Encoding.Unicode;

            byte[] _unencodedBytes = _uniEncoding.GetBytes(valUnicodeText);
            byte[] _encodedBytes = Encoding.Convert(_uniEncoding, _encUTF8, _unencodedBytes);

            char[] _toChar = new char[_encUTF8.GetCharCount(_encodedBytes, 0, _encodedBytes.Length)];
            _encUTF8.GetChars(_encodedBytes, 0, _encodedBytes.Length, _toChar, 0);
            string _unicodeString = new string(_toChar);
            return _unicodeString;
        }

        private static string ToUnicodeEncode(string valUTF8Text)
        {
            Encoding _encUTF8 = Encoding.UTF8;
            Encoding _uniEncoding = Encoding.Unicode;

            byte[] _encodedBytes = _uniEncoding.GetBytes(valUTF8Text);
            byte[] _unencodedBytes = Encoding.Convert(_encUTF8, _uniEncoding, _encodedBytes);

            char[] _toChar = new char[_uniEncoding.GetCharCount(_unencodedBytes, 0, _unencodedBytes.Length)];
            _uniEncoding.GetChars(_unencodedBytes, 0, _unencodedBytes.Length, _toChar, 0);
            string _unicodeString = new string(_toChar);
            return _unicodeString;
        }

        internal static string DESEncryptText(string valTextToEncrypt)
        {
            return DESEncrypt(valTextToEncrypt);
        }

        internal static string DESDecryptText(string valTextToDecrypt)
        {
            return DESDecrypt(valTextToDecrypt);
        }

        internal static string EncryptB(string valText)
        {
            return EncryptB(valText, StandardKey);
        }

        internal static string DecryptB(string valText)
        {
            return DecryptB(valText, StandardKey);
        }

        /// <summary>
        /// Salt, hash name, iteration count, IV and key size here must stay identical to those in
        /// DecryptB, or text encrypted earlier no longer decrypts.
        /// </summary>
        private static string EncryptB(string p_plainText, string p_passPhrase)
        {
            string p_saltValue="SALT_PLACEHOLDER";
            string hashAlgorithm="SHA1";
            int p_passwordIterations=2;
            string p_initVector = "51cgc5D4e5F6gbc43";

            // 256 bits become 256 / 8 = 32 key bytes from PasswordDeriveBytes, which selects a
            // 256-bit Rijndael key.
            int p_keySize=256;
                 // Convert strings into byte arrays.
                 // Let us assume that strings only contain ASCII codes.
                 // If strings include Unicode characters, use Unicode, UTF7, or UTF8 
                 // encoding.
                   byte[] initVectorBytes = System.Text.Encoding.ASCII.GetBytes(p_initVector);
                     byte[] saltValueBytes = System.Text.Encoding.ASCII.GetBytes(p_saltValue);

      // Convert our plaintext into a byte array.
      // Let us assume that plaintext contains UTF8-encoded characters.
      byte[] plainTextBytes = System.Text.Encoding.UTF8.GetBytes (p_plainText);
    
      // First, we must create a password, from which the key will be derived.
      // This password will be generated from the specified passphrase and 
      // salt value. The password will be created using the specified hash 
      // algorithm. Password creation can be done in several iterations.
      PasswordDeriveBytes password = new PasswordDeriveBytes(p_passPhrase, saltValueBytes,  hashAlgorithm, p_passwordIterations);
    
      // Use the password to generate pseudo-random bytes for the encryption
      // key. Specify the size of the key in bytes (instead of bits).
      byte[] keyBytes = password.GetBytes(p_keySize / 8);
    
      // Create uninitialized Rijndael encryption object.
      RijndaelManaged symmetricKey = new RijndaelManaged();
    
      // It is reasonable to set encryption mode to Cipher Block Chaining
      // (CBC). Use default options for other symmetric key parameters.
      symmetricKey.Mode = CipherMode.CBC;      
    
      // Generate encryptor from the existing key bytes and initialization 
      // vector. Key size will be defined based on the number of the key 
      // bytes.
      ICryptoTransform encryptor = symmetricKey.CreateEncryptor (keyBytes, initVectorBytes);
    
      // Define memory stream which will be used to hold encrypted data.
      MemoryStream memoryStream = new MemoryStream();         
                          
      // Define cryptographic stream (always use Write mode for encryption).
      CryptoStream cryptoStream = new CryptoStream (memoryStream, 
      encryptor,
      CryptoStreamMode.Write);
      // Start encrypting.
      cryptoStream.Write (plainTextBytes, 0, plainTextBytes.Length);
    
      // Finish encrypting.
      cryptoStream.FlushFinalBlock();
    
      // Convert our encrypted data from a memory stream into a byte array.
      byte[] cipherTextBytes = memoryStream.ToArray ();
    
      // Close both streams.
      memoryStream.Close();
      cryptoStream.Close();
    
      // Convert encrypted data into a base64-encoded string.
      string cipherText = Convert.ToBase64String (cipherTextBytes);
    
      // Return encrypted string.
      return cipherText;
    }

    /// <summary>
    /// Decrypts specified ciphertext using Rijndael symmetric key algorithm.
    /// </summary>
    /// <param name="p_cipherText">
    /// Base64-formatted ciphertext value.
    /// </param>
    /// <param name="p_passPhrase">
    /// Passphrase from which a pseudo-random password will be derived. The
    /// derived password will be used to generate the encryption key.
    /// </param>
    /// <returns>
    /// Decrypted string value.
    /// </returns>
    /// <remarks>
    /// Most of the logic in this function is similar to the Encrypt
    /// logic. In order for decryption to work, all parameters of this function
    /// - except p_cipherText value - must match the corresponding parameters of
    /// the Encrypt function which was called to generate the
    /// ciphertext.
    /// </remarks>
    private static string DecryptB(string p_cipherText, string p_passPhrase)
    {

        // These values mirror the ones in EncryptB; change both together.
        string p_saltValue="SALT_PLACEHOLDER";
            string hashAlgorithm="SHA1";
            int p_passwordIterations=2;
            string p_initVector = "51cgc5D4e5F6gbc43";

            int p_keySize=256;
                 // Convert strings into byte arrays.
                 // Let us assume that strings only contain ASCII codes.
                 // If strings include Unicode characters, use Unicode, UTF7, or UTF8 
                 // encoding.
                   byte[] initVectorBytes = System.Text.Encoding.ASCII.GetBytes(p_initVector);
                     byte[] saltValueBytes = System.Text.Encoding.ASCII.GetBytes(p_saltValue);

      // Convert our ciphertext into a byte array.
      byte[] cipherTextBytes = Convert.FromBase64String (p_cipherText);

      // First, we must create a password, from which the key will be 
      // derived. This password will be generated from the specified 
      // passphrase and salt value. The password will be created using
      // the specified hash algorithm. Password creation can be done in
      // several iterations.
      PasswordDeriveBytes password = new PasswordDeriveBytes (p_passPhrase, saltValueBytes, hashAlgorithm, p_passwordIterations);

      // Use the password to generate pseudo-random bytes for the encryption
      // key. Specify the size of the key in bytes (instead of bits).
      byte[] keyBytes = password.GetBytes (p_keySize / 8);

      // Create uninitialized Rijndael encryption object.
      RijndaelManaged symmetricKey = new RijndaelManaged();

      // It is reasonable to set encryption mode to Cipher Block Chaining
      // (CBC). Use default options for other symmetric key parameters.
      symmetricKey.Mode = CipherMode.CBC;

      // Generate decryptor from the existing key bytes and initialization 
      // vector. Key size will be defined based on the number of the key 
      // bytes.
      ICryptoTransform decryptor = symmetricKey.CreateDecryptor (keyBytes, initVectorBytes);

      // Define memory stream which will be used to hold encrypted data.
      MemoryStream memoryStream = new MemoryStream (cipherTextBytes);

      // Define cryptographic stream (always use Read mode for decryption).
      CryptoStream cryptoStream = new CryptoStream (memoryStream, decryptor, CryptoStreamMode.Read);

      // Since at this point we don't know what the size of decrypted data
      // will be, allocate the buffer long enough to hold ciphertext;
      // plaintext is never longer than ciphertext.
      byte[] plainTextBytes = new byte[cipherTextBytes.Length];

      // Start decrypting.
      int decryptedByteCount = cryptoStream.Read (plainTextBytes, 0, plainTextBytes.Length);

      // Close both streams.
      memoryStream.Close();
      cryptoStream.Close();

      // Convert decrypted data into a string. 
      // Let us assume that the original plaintext string was UTF8-encoded.
      string plainText = System.Text.Encoding.UTF8.GetString (plainTextBytes, 0, decryptedByteCount);

      // Return decrypted string.   
      return plainText;
    }
        /// <summary>
        /// Encrypt text using symmetric key 
        /// </summary>
    public static string SymEncryptDES(string valText)
    {
        // This uses the fixed StandardKey. The Base64 output decrypts only through SymDecryptDES
        // with the same key.
        return SymEncryptDES(valText, GetDESEncryptor(StandardKey));
    }
    public static string SymDecryptDES(string valText)
    {
        return SymDecryptDES(valText, GetDESDecryptor(StandardKey));
    }
    private static string SymEncryptDES(string valTextToEncrypt,ICryptoTransform valCryptoTransform )
    {
        MemoryStream _memStream = new MemoryStream();
        CryptoStream _crStream = new CryptoStream(_memStream, valCryptoTransform, CryptoStreamMode.Write);
        byte[] _textBytes = System.Text.Encoding.UTF8.GetBytes(valTextToEncrypt);
        _crStream.Write(_textBytes, 0, _textBytes.Length);
        // This must run before ToArray, or the last block and its padding are missing from the
        // output.
        _crStream.FlushFinalBlock();
        byte[] _encryptedBytes = _memStream.ToArray();
        _memStream.Close();
        _crStream.Close();
        // With the default PKCS7 padding, 5 UTF-8 bytes become 8 cipher bytes and 12 Base64 chars.
        // 8 bytes become 16 cipher bytes and 24 chars, because a whole padding block is added.
        string _str = System.Convert.ToBase64String(_encryptedBytes);

        return _str;
    }
    /// <summary>
    /// Non-Base64 input throws FormatException. A wrong key or damaged ciphertext normally fails on
    /// padding with CryptographicException. Callers in Program let both reach Main's catch.
    /// </summary>
    private static string SymDecryptDES(string valTextToDecrypt,ICryptoTransform valCryptoTransform)
    {
        // the ciphertext
        byte[] _cipherbytes = System.Convert.FromBase64String(valTextToDecrypt);

        // the plaintextm needs to be same length as ciphertext
        MemoryStream _memStream = new MemoryStream(_cipherbytes);
        CryptoStream _crStream = new CryptoStream(_memStream, valCryptoTransform, CryptoStreamMode.Read);

        // Padded ciphertext is never shorter than its plaintext, so this buffer fits. Only the
        // returned count of bytes is decoded, which drops the unused tail.
        byte[] _plainbytes = new byte[_cipherbytes.Length];

        // decrypt the cipher text from the memory stream
        int _decryptedByteCount = _crStream.Read(_plainbytes, 0, _plainbytes.Length);

        _memStream.Close();
        _crStream.Close();

        // convert the utf8 bytes to a .Net string
        string _plainText = System.Text.Encoding.UTF8.GetString(_plainbytes, 0, _decryptedByteCount);
        return _plainText;
    }
    private static byte[] PasswordKey (string valAlghoritmName, string valAlgHashName)
    {

        byte[] _saltval = new byte[8];

        byte[] _pt = _saltval;
        PasswordDeriveBytes _pwd = new PasswordDeriveBytes (StandardKey, null);

        byte[] _key = _pwd.CryptDeriveKey (valAlghoritmName, valAlgHashName, 128, _pt);
        return _key;
    }
    // Encodings page: // http://msdn.microsoft.com/en-us/library/system.text.encoding_members.aspx

    private static string ToUTF8 (Encoding valSourceEncoding, string valSourceEncodingText)
    {
        string _r;
        if (valSourceEncoding == Encoding.UTF8)
            _r = valSourceEncodingText;
        else
        {
            Encoding _encUTF8 = Encoding.UTF8;
            byte[] _unencodedBytes = _encUTF8.GetBytes (valSourceEncodingText);
            byte[] _encodedBytes = Encoding.Convert (valSourceEncoding, _encUTF8, _unencodedBytes);

            char[] _toChar = new char[_encUTF8.GetCharCount (_encodedBytes, 0, _encodedBytes.Length)];
            _encUTF8.GetChars (_encodedBytes, 0, _encodedBytes.Length, _toChar, 0);
            _r = new string (_toChar);
        }
        return _r;
    }
    }
}
