/*
 * Encrypts and decrypts UTF-8 strings, carried as Base64 text, and whole files with a symmetric
 * cipher chosen by the key's character count. Keys shorter than 16 characters use DES on their
 * first 8 characters; longer keys use Rijndael with the full key. Every call builds a fresh
 * algorithm object and CryptoStream, so calls share no state except the IV and key. Instance
 * methods read the IV and key set by a constructor, while the static overloads read defaults taken
 * from Globalspace or receive the IV and key as arguments. Each operation comes in a throwing form
 * and a bool form that reports failure. File forms write a sibling copy and delete it if the work
 * fails.
 */
using System;
using System.IO;
using System.Text;
using System.Security.Cryptography;

namespace ClassLibrary.UserClass
{
    /// <summary>
    /// 本类用于实现信息加密解密
    /// 加密算法的可逆：加密是加密，解密是解密
    /// 相同信息加密后不能越变越长
    /// 加密后的信息尽量不要有特殊字符，以便数据库可以记录完整
    /// 加密密匙和加密向量也必须好好保存，否则将造成无法解密
    /// </summary>
    public class DesCrypter
    {
        /// <summary>
        /// 加密向量
        /// </summary>
        private byte[] DESIV
        {
            get;
            set;
        }
        /// <summary>
        /// 加密密匙
        /// </summary>
        private string DESKEY
        {
            get;
            set;
        }
        /// <summary>
        /// 构造函数
        /// </summary> 
        public DesCrypter()
        {
            //默认加密密码
            try
            {
                // The default constructor takes the static defaults. They are loaded from
                // Globalspace when the type's static fields initialise. As a result, a
                // default-constructed instance and the static overloads without key arguments
                // produce and accept exactly the same ciphertext. The IV array is assigned by
                // reference, not duplicated.
                DESIV = defaultDESIV;
                DESKEY = defaultDESKEY;
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="inputDESIV">加密向量</param>
        /// <param name="inputDESKEY">加密密匙</param> 
        public DesCrypter(byte[] inputDESIV, string inputDESKEY)
        {
            //自定义加密密码
            try
            {
                // Both values are stored as given, with no length or null check. A key or IV of
                // the wrong size only shows up at the first encrypt or decrypt call, as an
                // exception or as a false result in the bool forms. The IV array is kept by
                // reference, so a caller who later changes its contents changes what this instance
                // uses.
                DESIV = inputDESIV;
                DESKEY = inputDESKEY;
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        /// <summary>
        /// 对字符串加密
        /// </summary>
        /// <param name="inputPlain">待加密的字符串</param>
        /// <returns>加密后的字符串</returns>
        public string DesEncryptString(string inputPlain)
        {
            string outputCipher;
            try
            {
                // The algorithm depends only on the key's character count, so encrypting and
                // decrypting with the same key string always pick the same cipher. Keys of 8 to 15
                // characters go to DES, and keys of 16 or more go to Rijndael. A key shorter than
                // 8 characters makes Substring(0, 8) throw ArgumentOutOfRangeException, and a null
                // key throws at Length.
                if (DESKEY.Length < 16)
                {
                    byte[] inputDESIV = DESIV;
                    // DES takes an 8-byte key, so only the first 8 characters are used, and they
                    // must encode to exactly 8 UTF-8 bytes, as plain ASCII does. Everything after
                    // the eighth character is ignored: the keys "abcdefgh" and "abcdefgh1234" give
                    // identical ciphertext.
                    byte[] inputDESKEY = Encoding.UTF8.GetBytes(DESKEY.Substring(0, 8));
                    byte[] plainByte = Encoding.UTF8.GetBytes(inputPlain);
                    //64
                    DESCryptoServiceProvider DESPSv = new DESCryptoServiceProvider();
                    MemoryStream cryptoMemoryStream = new MemoryStream();
                    // The provider's defaults apply, CBC mode with PKCS7 padding, so the IV passed
                    // here must be 8 bytes, the DES block size. With a fixed key and IV, the same
                    // plaintext always encrypts to the same Base64 string.
                    CryptoStream cryptoStream = new CryptoStream(cryptoMemoryStream, DESPSv.CreateEncryptor(inputDESKEY, inputDESIV), CryptoStreamMode.Write);
                    cryptoStream.Write(plainByte, 0, plainByte.Length);
                    // FlushFinalBlock pads and writes the last block; without it the memory stream
                    // would lack that block. With PKCS7, a 5-byte plaintext becomes 8 bytes and an
                    // 8-byte plaintext becomes 16, since a whole block of padding is added. An
                    // empty string still yields one 8-byte block.
                    cryptoStream.FlushFinalBlock();
                    cryptoMemoryStream.Close();
                    // MemoryStream.ToArray still returns the written bytes after Close. Base64
                    // turns them into ASCII text, 4 characters per 3 bytes rounded up: 8 bytes
                    // give 12 characters and 16 bytes give 24.
                    outputCipher = Convert.ToBase64String(cryptoMemoryStream.ToArray());
                   
                }
                else
                {
                    byte[] inputDESIV = DESIV;
                    // The Rijndael branch uses every character of the key, UTF-8 encoded, as the
                    // key bytes.
                    byte[] inputDESKEY = Encoding.UTF8.GetBytes(DESKEY);
                    byte[] plainByte = Encoding.UTF8.GetBytes(inputPlain);
                    RijndaelManaged rijndaelManaged = new RijndaelManaged();
                    // KeySize comes from the character count. A 16-character key asks for 128
                    // bits, 24 characters for 192 and 32 for 256. RijndaelManaged accepts only
                    // those sizes, so another length such as 20, which gives 160, throws
                    // CryptographicException here. The key bytes must also number exactly Length
                    // characters, so a character that takes several UTF-8 bytes makes
                    // CreateEncryptor reject the key.
                    rijndaelManaged.KeySize = DESKEY.Length * 8;
                    MemoryStream cryptoMemoryStream = new MemoryStream();
                    // RijndaelManaged keeps its default 128-bit block here, so this branch needs a
                    // 16-byte IV while the DES branch needs 8. Output is padded to 16-byte blocks:
                    // a 5-byte plaintext becomes 16 bytes, or 24 Base64 characters.
                    CryptoStream cryptoStream = new CryptoStream(cryptoMemoryStream, rijndaelManaged.CreateEncryptor(inputDESKEY, inputDESIV), CryptoStreamMode.Write);
                    cryptoStream.Write(plainByte, 0, plainByte.Length);
                    cryptoStream.FlushFinalBlock();
                    cryptoMemoryStream.Close();
                    outputCipher = Convert.ToBase64String(cryptoMemoryStream.ToArray());


                }
            }
            catch (Exception e)
            {
                // Any failure reaches the caller as an exception, including a bad key or IV size
                // or a null plaintext, where UTF8.GetBytes throws ArgumentNullException. The bool
                // overload below turns the same failures into false.
                throw e;
            }
            return outputCipher;
        }
        /// <summary>
        /// 对字符串加密(TryParse模式)
        /// </summary>
        /// <param name="inputPlain">待加密的字符串</param>
        /// <param name="outputCipher">输出加密后的字符串</param>
        /// <returns>成功与否</returns>
        public bool DesEncryptString(string inputPlain, out string outputCipher)
        {
            // Assigned before the try, so the out parameter is an empty string whenever the method
            // returns false.
            outputCipher = "";
            try
            {
                // Same branch rule and key constraints as the throwing encrypt method, so for
                // equal input the two forms return equal ciphertext.
                if (DESKEY.Length < 16)
                {
                    byte[] inputDESIV = DESIV;
                    byte[] inputDESKEY = Encoding.UTF8.GetBytes(DESKEY.Substring(0, 8));
                    byte[] plainByte = Encoding.UTF8.GetBytes(inputPlain);
                    DESCryptoServiceProvider DESService = new DESCryptoServiceProvider();
                    MemoryStream cryptoMemoryStream = new MemoryStream();
                    CryptoStream cryptoStream = new CryptoStream(cryptoMemoryStream, DESService.CreateEncryptor(inputDESKEY, inputDESIV), CryptoStreamMode.Write);
                    cryptoStream.Write(plainByte, 0, plainByte.Length);
                    cryptoStream.FlushFinalBlock();
                    cryptoMemoryStream.Close();
                    outputCipher = Convert.ToBase64String(cryptoMemoryStream.ToArray());
                    
                }
                else
                {
                    byte[] inputDESIV = DESIV;
                    byte[] inputDESKEY = Encoding.UTF8.GetBytes(DESKEY);
                    byte[] plainByte = Encoding.UTF8.GetBytes(inputPlain);
                    RijndaelManaged rijndaelManaged = new RijndaelManaged();
                    rijndaelManaged.KeySize = DESKEY.Length * 8;
                    MemoryStream cryptoMemoryStream = new MemoryStream();
                    CryptoStream cryptoStream = new CryptoStream(cryptoMemoryStream, rijndaelManaged.CreateEncryptor(inputDESKEY, inputDESIV), CryptoStreamMode.Write);
                    cryptoStream.Write(plainByte, 0, plainByte.Length);
                    cryptoStream.FlushFinalBlock();
                    cryptoMemoryStream.Close();
                    outputCipher = Convert.ToBase64String(cryptoMemoryStream.ToArray());
                    
                }
                // Reached only when every step succeeded; outputCipher then holds the Base64
                // ciphertext.
                return true;
            }
            catch
            {
                // Every exception, of any type, becomes false with no reason given, and
                // outputCipher stays empty.
                return false;
            }
        }
        /// <summary>
        /// 对加密后的字符串解密
        /// </summary>
        /// <param name="inputCipher">被加密后的字符串</param>
        /// <returns>解密后的字符串</returns>
        public string DesDecryptString(string inputCipher)
        {
            string outputPlain;
            try
            {
                // Decryption works only if it takes the same branch and key bytes as the
                // encryption that made the text. That holds when the same key string is used,
                // because both sides choose by its length alone.
                if (DESKEY.Length < 16)
                {
                    byte[] inputDESIV = DESIV;
                    byte[] inputDESKEY = Encoding.UTF8.GetBytes(DESKEY.Substring(0, 8));
                    // Convert.FromBase64String throws FormatException for text that is not valid
                    // Base64, such as a value cut short when stored.
                    byte[] cipherByte = Convert.FromBase64String(inputCipher);
                    DESCryptoServiceProvider DESService = new DESCryptoServiceProvider();
                    MemoryStream cryptoMemoryStream = new MemoryStream();
                    // The decryptor runs in write mode: ciphertext is written in, and plaintext
                    // collects in the memory stream.
                    CryptoStream cryptoStream = new CryptoStream(cryptoMemoryStream, DESService.CreateDecryptor(inputDESKEY, inputDESIV), CryptoStreamMode.Write);
                    cryptoStream.Write(cipherByte, 0, cipherByte.Length);
                    // Padding is checked and removed here. Ciphertext whose length is not a
                    // multiple of 8, or that was made with another key or IV, normally throws
                    // CryptographicException at this point. A wrong key can still pass the padding
                    // check now and then, giving wrong bytes instead of an exception.
                    cryptoStream.FlushFinalBlock();
                    cryptoMemoryStream.Close();
                    // The bytes are read back as UTF-8, the same encoding used for encryption, so
                    // the original string returns unchanged. Bytes that are not valid UTF-8 become
                    // replacement characters instead of raising an error.
                    outputPlain = Encoding.UTF8.GetString(cryptoMemoryStream.ToArray());
                   
                }
                else
                {
                    byte[] inputDESIV = DESIV;
                    byte[] inputDESKEY = Encoding.UTF8.GetBytes(DESKEY);
                    // The same Base64 decoding step, with the same FormatException on malformed
                    // input.
                    byte[] cipherByte = Convert.FromBase64String(inputCipher);
                    RijndaelManaged rijndaelManaged = new RijndaelManaged();
                    // Key size comes from the key string's length in both directions, so a key
                    // that encrypted successfully also sets a valid size here.
                    rijndaelManaged.KeySize = DESKEY.Length * 8;
                    MemoryStream cryptoMemoryStream = new MemoryStream();
                    CryptoStream cryptoStream = new CryptoStream(cryptoMemoryStream, rijndaelManaged.CreateDecryptor(inputDESKEY, inputDESIV), CryptoStreamMode.Write);
                    cryptoStream.Write(cipherByte, 0, cipherByte.Length);
                    // Rijndael padding is checked over 16-byte blocks. Input not a multiple of 16,
                    // or made with another key or IV, normally throws CryptographicException here.
                    cryptoStream.FlushFinalBlock();
                    cryptoMemoryStream.Close();
                    outputPlain = Encoding.UTF8.GetString(cryptoMemoryStream.ToArray());
                    
                }
            }
            catch (Exception e)
            {
                // Base64, key-size and padding failures all reach the caller from this method.
                throw e;
            }
            return outputPlain;
        }
        /// <summary>
        /// 对加密后的字符串解密(TryParse模式)
        /// </summary>
        /// <param name="inputCipher">被加密后的字符串</param>
        /// <param name="outputPlain">输出解密后的字符串</param>
        /// <returns>成功与否</returns>
        public bool DesDecryptString(string inputCipher, out string outputPlain)
        {
            // Empty string is the value callers see whenever false is returned.
            outputPlain = "";
            try
            {
                // Same steps as the throwing decrypt method, but every exception is turned into
                // false.
                if (DESKEY.Length < 16)
                {
                    byte[] inputDESIV = DESIV;
                    byte[] inputDESKEY = Encoding.UTF8.GetBytes(DESKEY.Substring(0, 8));
                    // Malformed Base64 throws here and ends in the false result below.
                    byte[] cipherByte = Convert.FromBase64String(inputCipher);
                    DESCryptoServiceProvider DESService = new DESCryptoServiceProvider();
                    MemoryStream cryptoMemoryStream = new MemoryStream();
                    CryptoStream cryptoStream = new CryptoStream(cryptoMemoryStream, DESService.CreateDecryptor(inputDESKEY, inputDESIV), CryptoStreamMode.Write);
                    cryptoStream.Write(cipherByte, 0, cipherByte.Length);
                    // A wrong key or IV usually fails the padding check at this flush, which the
                    // catch turns into false.
                    cryptoStream.FlushFinalBlock();
                    cryptoMemoryStream.Close();
                    outputPlain = Encoding.UTF8.GetString(cryptoMemoryStream.ToArray());
                   
                }
                else
                {
                    byte[] inputDESIV = DESIV;
                    byte[] inputDESKEY = Encoding.UTF8.GetBytes(DESKEY);
                    byte[] cipherByte = Convert.FromBase64String(inputCipher);
                    RijndaelManaged rijndaelManaged = new RijndaelManaged();
                    rijndaelManaged.KeySize = DESKEY.Length * 8;
                    MemoryStream cryptoMemoryStream = new MemoryStream();
                    CryptoStream cryptoStream = new CryptoStream(cryptoMemoryStream, rijndaelManaged.CreateDecryptor(inputDESKEY, inputDESIV), CryptoStreamMode.Write);
                    cryptoStream.Write(cipherByte, 0, cipherByte.Length);
                    cryptoStream.FlushFinalBlock();
                    cryptoMemoryStream.Close();
                    outputPlain = Encoding.UTF8.GetString(cryptoMemoryStream.ToArray());
                }
                // True means the whole ciphertext decoded, decrypted and passed the padding check.
                return true;
            }
            catch
            {
                // The caller cannot tell a format error from a wrong key; both give false with an
                // empty outputPlain.
                return false;
            }
        }
        /// <summary>
        /// 对文件加密
        /// </summary>
        /// <param name="inputFileName">需要加密的文件名</param>
        /// <returns>成功与否</returns>
        public bool DesEncryptFile(string inputFileName)
        {
            // Declared before the try so the catch block can close and delete an output file that
            // was only partly written.
            string outputFileName = "";
            FileStream fileStreamInput = null;
            FileStream fileStreamOutput = null;
            try
            {
                // Same key-length rule as the string methods, so a file and a string encrypted
                // with one key use the same cipher.
                if (DESKEY.Length < 16)
                {
                    byte[] inputDESIV = DESIV;
                    byte[] inputDESKEY = Encoding.UTF8.GetBytes(DESKEY.Substring(0, 8));
                    // The copy is written beside the input, with a suffix before the extension:
                    // "docs\report.txt" becomes "docs\report_加密副本.txt". For a bare name such as
                    // "report.txt", GetDirectoryName returns an empty string, so the path becomes
                    // "\report_加密副本.txt", rooted at the current drive.
                    outputFileName = Path.GetDirectoryName(inputFileName) + "\\" + Path.GetFileNameWithoutExtension(inputFileName) + "_加密副本" + Path.GetExtension(inputFileName);
                    fileStreamInput = new FileStream(inputFileName, FileMode.Open, FileAccess.Read);
                    // FileMode.Create replaces an existing copy of the same name without warning.
                    // The input file itself is never changed.
                    fileStreamOutput = new FileStream(outputFileName, FileMode.Create, FileAccess.Write);
                    // The whole input is held in one buffer as long as the file. Memory use grows
                    // with file size, and a file too large for one array throws here, so the
                    // method returns false.
                    Byte[] cryptoByte = new Byte[fileStreamInput.Length];
                    DESCryptoServiceProvider DES = new DESCryptoServiceProvider();
                    // The CryptoStream writes straight into the output file. The copy is raw
                    // ciphertext with no Base64 step, and PKCS7 makes it 1 to 8 bytes longer than
                    // the input.
                    CryptoStream cryptoStream = new CryptoStream(fileStreamOutput, DES.CreateEncryptor(inputDESKEY, inputDESIV), CryptoStreamMode.Write);
                    fileStreamInput.Read(cryptoByte, 0, cryptoByte.Length);//读文件
                    cryptoStream.Write(cryptoByte, 0, cryptoByte.Length);//加密写文件
                    // Closing the CryptoStream writes the final padded block and also closes
                    // fileStreamOutput. The explicit Close that follows then finds the stream
                    // already closed, which FileStream allows.
                    cryptoStream.Close();
                    fileStreamOutput.Close();
                    fileStreamInput.Close();
                }
                else
                {
                    byte[] inputDESIV = DESIV;
                    byte[] inputDESKEY = Encoding.UTF8.GetBytes(DESKEY);
                    outputFileName = Path.GetDirectoryName(inputFileName) + "\\" + Path.GetFileNameWithoutExtension(inputFileName) + "_加密副本" + Path.GetExtension(inputFileName);
                    fileStreamInput = new FileStream(inputFileName, FileMode.Open, FileAccess.Read);
                    fileStreamOutput = new FileStream(outputFileName, FileMode.Create, FileAccess.Write);
                    byte[] cryptoByte = new byte[fileStreamInput.Length];
                    RijndaelManaged rijndaelManaged = new RijndaelManaged();
                    // Same size rule as for strings: only 16, 24 or 32-character keys give a valid
                    // Rijndael key size.
                    rijndaelManaged.KeySize = DESKEY.Length * 8;
                    CryptoStream cryptoStream = new CryptoStream(fileStreamOutput, rijndaelManaged.CreateEncryptor(inputDESKEY, inputDESIV), CryptoStreamMode.Write);
                    fileStreamInput.Read(cryptoByte, 0, cryptoByte.Length);//读文件
                    cryptoStream.Write(cryptoByte, 0, cryptoByte.Length);//加密写文件
                    cryptoStream.Close();
                    fileStreamOutput.Close();
                    fileStreamInput.Close();
                }
                // True only after the input was read and the complete ciphertext, final block
                // included, was written and closed.
                return true;
            }
            catch
            {
                // On failure, closing and deleting the output means no partial copy is left
                // behind. If the failure came before the output was opened, fileStreamOutput is
                // still null, so Close throws and the empty catch swallows it. In that case this
                // call never created the output file.
                try
                {
                    fileStreamOutput.Close();
                    File.Delete(outputFileName);
                }
                catch
                {
                }
                // Any failure, from a missing input file to a bad key size, is reported only as
                // false.
                return false;
            }
        }
        /// <summary>
        /// 对文件解密
        /// </summary>
        /// <param name="inputFileName">需要解密的文件名</param>
        /// <returns>成功与否</returns>
        public bool DesDecryptFile(string inputFileName)
        {
            // Same layout as the file encryption method, but the suffix is "_解密副本" and the
            // transform is reversed.
            string outputFileName = "";
            FileStream fileStreamInput = null;
            FileStream fileStreamOutput = null;
            try
            {
                if (DESKEY.Length < 16)
                {
                    byte[] inputDESIV = DESIV;
                    byte[] inputDESKEY = Encoding.UTF8.GetBytes(DESKEY.Substring(0, 8));
                    // "docs\report_加密副本.txt" decrypts to "docs\report_加密副本_解密副本.txt", because the
                    // suffix is appended to whatever name it is given.
                    outputFileName = Path.GetDirectoryName(inputFileName) + "\\" + Path.GetFileNameWithoutExtension(inputFileName) + "_解密副本" + Path.GetExtension(inputFileName);
                    fileStreamInput = new FileStream(inputFileName, FileMode.Open, FileAccess.Read);
                    fileStreamOutput = new FileStream(outputFileName, FileMode.Create, FileAccess.Write);
                    byte[] cryptoByte = new byte[fileStreamInput.Length];
                    DESCryptoServiceProvider DES = new DESCryptoServiceProvider();
                    // The input must be raw ciphertext, as the file encryption methods write it. A
                    // Base64 string saved to a file would need decoding first.
                    CryptoStream cryptoStream = new CryptoStream(fileStreamOutput, DES.CreateDecryptor(inputDESKEY, inputDESIV), CryptoStreamMode.Write);
                    fileStreamInput.Read(cryptoByte, 0, cryptoByte.Length);//读文件
                    cryptoStream.Write(cryptoByte, 0, cryptoByte.Length);//解密写文件
                    // Closing the CryptoStream checks and strips the padding. A wrong key or IV,
                    // or an input not a multiple of 8 bytes, normally throws here, and the catch
                    // block then deletes the partly written copy.
                    cryptoStream.Close();
                    fileStreamOutput.Close();
                    fileStreamInput.Close();
                }
                else
                {
                    byte[] inputDESIV = DESIV;
                    byte[] inputDESKEY = Encoding.UTF8.GetBytes(DESKEY);
                    outputFileName = Path.GetDirectoryName(inputFileName) + "\\" + Path.GetFileNameWithoutExtension(inputFileName) + "_解密副本" + Path.GetExtension(inputFileName);
                    fileStreamInput = new FileStream(inputFileName, FileMode.Open, FileAccess.Read);
                    fileStreamOutput = new FileStream(outputFileName, FileMode.Create, FileAccess.Write);
                    byte[] cryptoByte = new byte[fileStreamInput.Length];
                    RijndaelManaged rijndaelManaged = new RijndaelManaged();
                    // Rijndael key size follows the key's character count, as in every other
                    // Rijndael branch here.
                    rijndaelManaged.KeySize = DESKEY.Length * 8;
                    CryptoStream cryptoStream = new CryptoStream(fileStreamOutput, rijndaelManaged.CreateDecryptor(inputDESKEY, inputDESIV), CryptoStreamMode.Write);
                    fileStreamInput.Read(cryptoByte, 0, cryptoByte.Length);//读文件
                    cryptoStream.Write(cryptoByte, 0, cryptoByte.Length);//解密写文件
                    cryptoStream.Close();
                    fileStreamOutput.Close();
                    fileStreamInput.Close();
                }
                return true;
            }
            catch
            {
                // Same cleanup as for encryption, so a failed decryption never leaves a
                // half-decrypted copy on disk.
                try
                {
                    fileStreamOutput.Close();
                    File.Delete(outputFileName);
                }
                catch
                {
                }
                // False covers every failure, including a wrong key detected by the padding check.
                return false;
            }
        }

        #region static

        /// <summary>
        /// These are evaluated once, when the class's static fields initialise. Reassigning the
        /// Globalspace values later does not change them, but the IV array is shared by reference,
        /// so changing its contents does. The static methods without key arguments and every
        /// default-constructed instance all read these two fields.
        /// </summary>
        private static byte[] defaultDESIV = Globalspace.SystemDESIV;
        private static string defaultDESKEY = Globalspace.SystemDESKEY;
        /// <summary>
        /// 对字符串加密
        /// </summary>
        /// <param name="inputPlain">待加密的字符串</param>
        /// <returns>加密后的字符串</returns>
        public static string DesEncryptString_(string inputPlain)
        {
            string outputCipher;
            try
            {
                // Static counterpart of the instance encrypt method. Because it reads the same
                // defaults, its output decrypts with a default instance and the reverse also
                // works.
                if (defaultDESKEY.Length < 16)
                {
                    byte[] inputDESIV = defaultDESIV;
                    // The same 8-character truncation applies to the default key; it too must have
                    // at least 8 characters that encode to one byte each.
                    byte[] inputDESKEY = Encoding.UTF8.GetBytes(defaultDESKEY.Substring(0, 8));
                    byte[] plainByte = Encoding.UTF8.GetBytes(inputPlain);
                    //64
                    DESCryptoServiceProvider DESPSv = new DESCryptoServiceProvider();
                    MemoryStream cryptoMemoryStream = new MemoryStream();
                    CryptoStream cryptoStream = new CryptoStream(cryptoMemoryStream, DESPSv.CreateEncryptor(inputDESKEY, inputDESIV), CryptoStreamMode.Write);
                    cryptoStream.Write(plainByte, 0, plainByte.Length);
                    cryptoStream.FlushFinalBlock();
                    cryptoMemoryStream.Close();
                    outputCipher = Convert.ToBase64String(cryptoMemoryStream.ToArray());
                   
                }
                else
                {
                    byte[] inputDESIV = defaultDESIV;
                    byte[] inputDESKEY = Encoding.UTF8.GetBytes(defaultDESKEY);
                    byte[] plainByte = Encoding.UTF8.GetBytes(inputPlain);
                    RijndaelManaged rijndaelManaged = new RijndaelManaged();
                    // A default key of 16 or more characters must be 16, 24 or 32 characters long,
                    // or this assignment throws.
                    rijndaelManaged.KeySize = defaultDESKEY.Length * 8;
                    MemoryStream cryptoMemoryStream = new MemoryStream();
                    CryptoStream cryptoStream = new CryptoStream(cryptoMemoryStream, rijndaelManaged.CreateEncryptor(inputDESKEY, inputDESIV), CryptoStreamMode.Write);
                    cryptoStream.Write(plainByte, 0, plainByte.Length);
                    cryptoStream.FlushFinalBlock();
                    cryptoMemoryStream.Close();
                    outputCipher = Convert.ToBase64String(cryptoMemoryStream.ToArray());


                }
            }
            catch (Exception e)
            {
                // Failures propagate to the caller unchanged.
                throw e;
            }
            return outputCipher;
        }
        /// <summary>
        /// 对字符串加密
        /// </summary>
        /// <param name="inputDESIV">加密向量</param>
        /// <param name="inputDESKEY">加密密匙</param>
        /// <param name="inputPlain">待加密的字符串</param>
        /// <returns>加密后的字符串</returns>
        public static string DesEncryptString_(byte[] inputDESIV, string inputDESKEY, string inputPlain)
        {
            string outputCipher;
            try
            {
                // The key and IV come with each call and are not stored anywhere. inputDESKEY is
                // the key string and InputDESKEY its encoded bytes; the names differ only in case.
                if (inputDESKEY.Length < 16)
                {
                    byte[] InputDESIV = inputDESIV;
                    // The truncation works on the string parameter, so the same 8-character
                    // minimum and ASCII requirement apply to caller-supplied keys.
                    byte[] InputDESKEY = Encoding.UTF8.GetBytes(inputDESKEY.Substring(0, 8));
                    byte[] plainByte = Encoding.UTF8.GetBytes(inputPlain);
                    //64
                    DESCryptoServiceProvider DESPSv = new DESCryptoServiceProvider();
                    MemoryStream cryptoMemoryStream = new MemoryStream();
                    CryptoStream cryptoStream = new CryptoStream(cryptoMemoryStream, DESPSv.CreateEncryptor(InputDESKEY, InputDESIV), CryptoStreamMode.Write);
                    cryptoStream.Write(plainByte, 0, plainByte.Length);
                    cryptoStream.FlushFinalBlock();
                    cryptoMemoryStream.Close();
                    outputCipher = Convert.ToBase64String(cryptoMemoryStream.ToArray());
                   
                }
                else
                {
                    byte[] InputDESIV = inputDESIV;
                    byte[] InputDESKEY = Encoding.UTF8.GetBytes(inputDESKEY);
                    byte[] plainByte = Encoding.UTF8.GetBytes(inputPlain);
                    RijndaelManaged rijndaelManaged = new RijndaelManaged();
                    // Key size is taken from the string parameter's character count, not from the
                    // byte array built above. The two agree only when every character is one UTF-8
                    // byte.
                    rijndaelManaged.KeySize = inputDESKEY.Length * 8;
                    MemoryStream cryptoMemoryStream = new MemoryStream();
                    CryptoStream cryptoStream = new CryptoStream(cryptoMemoryStream, rijndaelManaged.CreateEncryptor(InputDESKEY, InputDESIV), CryptoStreamMode.Write);
                    cryptoStream.Write(plainByte, 0, plainByte.Length);
                    cryptoStream.FlushFinalBlock();
                    cryptoMemoryStream.Close();
                    outputCipher = Convert.ToBase64String(cryptoMemoryStream.ToArray());


                }
            }
            catch (Exception e)
            {
                // Errors from a caller-supplied key or IV reach the caller here.
                throw e;
            }
            return outputCipher;
        }
        /// <summary>
        /// 对字符串加密(TryParse模式)
        /// </summary>
        /// <param name="inputPlain">待加密的字符串</param>
        /// <param name="outputCipher">输出加密后的字符串</param>
        /// <returns>成功与否</returns>
        public static bool DesEncryptString_(string inputPlain, out string outputCipher)
        {
            // Empty until success, so a false result always comes with an empty outputCipher.
            outputCipher = "";
            try
            {
                // Uses the static defaults, with the same branch rule as every other overload.
                if (defaultDESKEY.Length < 16)
                {
                    byte[] inputDESIV = defaultDESIV;
                    byte[] inputDESKEY = Encoding.UTF8.GetBytes(defaultDESKEY.Substring(0, 8));
                    byte[] plainByte = Encoding.UTF8.GetBytes(inputPlain);
                    DESCryptoServiceProvider DESService = new DESCryptoServiceProvider();
                    MemoryStream cryptoMemoryStream = new MemoryStream();
                    CryptoStream cryptoStream = new CryptoStream(cryptoMemoryStream, DESService.CreateEncryptor(inputDESKEY, inputDESIV), CryptoStreamMode.Write);
                    cryptoStream.Write(plainByte, 0, plainByte.Length);
                    cryptoStream.FlushFinalBlock();
                    cryptoMemoryStream.Close();
                    outputCipher = Convert.ToBase64String(cryptoMemoryStream.ToArray());
                    
                }
                else
                {
                    byte[] inputDESIV = defaultDESIV;
                    byte[] inputDESKEY = Encoding.UTF8.GetBytes(defaultDESKEY);
                    byte[] plainByte = Encoding.UTF8.GetBytes(inputPlain);
                    RijndaelManaged rijndaelManaged = new RijndaelManaged();
                    rijndaelManaged.KeySize = defaultDESKEY.Length * 8;
                    MemoryStream cryptoMemoryStream = new MemoryStream();
                    CryptoStream cryptoStream = new CryptoStream(cryptoMemoryStream, rijndaelManaged.CreateEncryptor(inputDESKEY, inputDESIV), CryptoStreamMode.Write);
                    cryptoStream.Write(plainByte, 0, plainByte.Length);
                    cryptoStream.FlushFinalBlock();
                    cryptoMemoryStream.Close();
                    outputCipher = Convert.ToBase64String(cryptoMemoryStream.ToArray());
                    
                }
                // True means outputCipher holds Base64 text that the default-key decrypt methods
                // accept.
                return true;
            }
            catch
            {
                // Swallows every exception, including one thrown during static initialisation of
                // the defaults.
                return false;
            }
        }
        /// <summary>
        /// 对字符串加密(TryParse模式)
        /// </summary>
        /// <param name="inputDESIV">加密向量</param>
        /// <param name="inputDESKEY">加密密匙</param>
        /// <param name="inputPlain">待加密的字符串</param>
        /// <param name="outputCipher">输出加密后的字符串</param>
        /// <returns>成功与否</returns>
        public static bool DesEncryptString_(byte[] inputDESIV, string inputDESKEY, string inputPlain, out string outputCipher)
        {
            outputCipher = "";
            try
            {
                // Branches on the caller's key string; callers must pass the same string again to
                // decrypt.
                if (inputDESKEY.Length < 16)
                {
                    byte[] InputDESIV = inputDESIV;
                    byte[] InputDESKEY = Encoding.UTF8.GetBytes(inputDESKEY.Substring(0, 8));
                    byte[] plainByte = Encoding.UTF8.GetBytes(inputPlain);
                    DESCryptoServiceProvider DESService = new DESCryptoServiceProvider();
                    MemoryStream cryptoMemoryStream = new MemoryStream();
                    CryptoStream cryptoStream = new CryptoStream(cryptoMemoryStream, DESService.CreateEncryptor(InputDESKEY, InputDESIV), CryptoStreamMode.Write);
                    cryptoStream.Write(plainByte, 0, plainByte.Length);
                    cryptoStream.FlushFinalBlock();
                    cryptoMemoryStream.Close();
                    outputCipher = Convert.ToBase64String(cryptoMemoryStream.ToArray());
                    
                }
                else
                {
                    byte[] InputDESIV = inputDESIV;
                    byte[] InputDESKEY = Encoding.UTF8.GetBytes(inputDESKEY);
                    byte[] plainByte = Encoding.UTF8.GetBytes(inputPlain);
                    RijndaelManaged rijndaelManaged = new RijndaelManaged();
                    rijndaelManaged.KeySize = inputDESKEY.Length * 8;
                    MemoryStream cryptoMemoryStream = new MemoryStream();
                    CryptoStream cryptoStream = new CryptoStream(cryptoMemoryStream, rijndaelManaged.CreateEncryptor(InputDESKEY, InputDESIV), CryptoStreamMode.Write);
                    cryptoStream.Write(plainByte, 0, plainByte.Length);
                    cryptoStream.FlushFinalBlock();
                    cryptoMemoryStream.Close();
                    outputCipher = Convert.ToBase64String(cryptoMemoryStream.ToArray());
                    
                }
                return true;
            }
            catch
            {
                // False is the only signal; outputCipher stays empty.
                return false;
            }
        }
        /// <summary>
        /// 对加密后的字符串解密
        /// </summary>
        /// <param name="inputCipher">被加密后的字符串</param>
        /// <returns>解密后的字符串</returns>
        public static string DesDecryptString_(string inputCipher)
        {
            string outputPlain;
            try
            {
                // Decrypts text made by any default-key encrypt method, static or from a
                // default-constructed instance, because all of them share the same key and IV.
                if (defaultDESKEY.Length < 16)
                {
                    byte[] inputDESIV = defaultDESIV;
                    byte[] inputDESKEY = Encoding.UTF8.GetBytes(defaultDESKEY.Substring(0, 8));
                    // Non-Base64 input throws FormatException to the caller.
                    byte[] cipherByte = Convert.FromBase64String(inputCipher);
                    DESCryptoServiceProvider DESService = new DESCryptoServiceProvider();
                    MemoryStream cryptoMemoryStream = new MemoryStream();
                    CryptoStream cryptoStream = new CryptoStream(cryptoMemoryStream, DESService.CreateDecryptor(inputDESKEY, inputDESIV), CryptoStreamMode.Write);
                    cryptoStream.Write(cipherByte, 0, cipherByte.Length);
                    // Padding is verified here; wrong-key ciphertext normally throws
                    // CryptographicException.
                    cryptoStream.FlushFinalBlock();
                    cryptoMemoryStream.Close();
                    outputPlain = Encoding.UTF8.GetString(cryptoMemoryStream.ToArray());
                   
                }
                else
                {
                    byte[] inputDESIV = defaultDESIV;
                    byte[] inputDESKEY = Encoding.UTF8.GetBytes(defaultDESKEY);
                    byte[] cipherByte = Convert.FromBase64String(inputCipher);
                    RijndaelManaged rijndaelManaged = new RijndaelManaged();
                    // The default key's length sets the Rijndael key size, exactly as during
                    // encryption.
                    rijndaelManaged.KeySize = defaultDESKEY.Length * 8;
                    MemoryStream cryptoMemoryStream = new MemoryStream();
                    CryptoStream cryptoStream = new CryptoStream(cryptoMemoryStream, rijndaelManaged.CreateDecryptor(inputDESKEY, inputDESIV), CryptoStreamMode.Write);
                    cryptoStream.Write(cipherByte, 0, cipherByte.Length);
                    cryptoStream.FlushFinalBlock();
                    cryptoMemoryStream.Close();
                    outputPlain = Encoding.UTF8.GetString(cryptoMemoryStream.ToArray());
                    
                }
            }
            catch (Exception e)
            {
                throw e;
            }
            return outputPlain;
        }
        /// <summary>
        /// 对加密后的字符串解密
        /// </summary>
        /// <param name="inputDESIV">加密向量</param>
        /// <param name="inputDESKEY">加密密匙</param>
        /// <param name="inputCipher">被加密后的字符串</param>
        /// <returns>解密后的字符串</returns>
        public static string DesDecryptString_(byte[] inputDESIV, string inputDESKEY, string inputCipher)
        {
            string outputPlain;
            try
            {
                // Each call picks its cipher from the key string it receives. Decrypting with a
                // key of another length can switch algorithms, and the call then fails.
                if (inputDESKEY.Length < 16)
                {
                    byte[] InputDESIV = inputDESIV;
                    byte[] InputDESKEY = Encoding.UTF8.GetBytes(inputDESKEY.Substring(0, 8));
                    byte[] cipherByte = Convert.FromBase64String(inputCipher);
                    DESCryptoServiceProvider DSCPSv = new DESCryptoServiceProvider();
                    MemoryStream cryptoMemoryStream = new MemoryStream();
                    CryptoStream cryptoStream = new CryptoStream(cryptoMemoryStream, DSCPSv.CreateDecryptor(InputDESKEY, InputDESIV), CryptoStreamMode.Write);
                    cryptoStream.Write(cipherByte, 0, cipherByte.Length);
                    // Padding check: a ciphertext made with another IV or key normally fails here.
                    cryptoStream.FlushFinalBlock();
                    cryptoMemoryStream.Close();
                    outputPlain = Encoding.UTF8.GetString(cryptoMemoryStream.ToArray());
                   
                }
                else
                {
                    byte[] InputDESIV = inputDESIV;
                    byte[] InputDESKEY = Encoding.UTF8.GetBytes(inputDESKEY);
                    byte[] cipherByte = Convert.FromBase64String(inputCipher);
                    RijndaelManaged rijndaelManaged = new RijndaelManaged();
                    // Key size follows the caller's key string length, as in the matching encrypt
                    // overload.
                    rijndaelManaged.KeySize = inputDESKEY.Length * 8;
                    MemoryStream cryptoMemoryStream = new MemoryStream();
                    CryptoStream cryptoStream = new CryptoStream(cryptoMemoryStream, rijndaelManaged.CreateDecryptor(InputDESKEY, InputDESIV), CryptoStreamMode.Write);
                    cryptoStream.Write(cipherByte, 0, cipherByte.Length);
                    cryptoStream.FlushFinalBlock();
                    cryptoMemoryStream.Close();
                    outputPlain = Encoding.UTF8.GetString(cryptoMemoryStream.ToArray());
                   
                }
            }
            catch (Exception e)
            {
                throw e;
            }
            return outputPlain;
        }
        /// <summary>
        /// 对加密后的字符串解密(TryParse模式)
        /// </summary>
        /// <param name="inputCipher">被加密后的字符串</param>
        /// <param name="outputPlain">输出解密后的字符串</param>
        /// <returns>成功与否</returns>
        public static bool DesDecryptString_(string inputCipher, out string outputPlain)
        {
            outputPlain = "";
            try
            {
                // Default key and IV again, with every failure turned into false.
                if (defaultDESKEY.Length < 16)
                {
                    byte[] inputDESIV = defaultDESIV;
                    byte[] inputDESKEY = Encoding.UTF8.GetBytes(defaultDESKEY.Substring(0, 8));
                    byte[] cipherByte = Convert.FromBase64String(inputCipher);
                    DESCryptoServiceProvider DESService = new DESCryptoServiceProvider();
                    MemoryStream cryptoMemoryStream = new MemoryStream();
                    CryptoStream cryptoStream = new CryptoStream(cryptoMemoryStream, DESService.CreateDecryptor(inputDESKEY, inputDESIV), CryptoStreamMode.Write);
                    cryptoStream.Write(cipherByte, 0, cipherByte.Length);
                    cryptoStream.FlushFinalBlock();
                    cryptoMemoryStream.Close();
                    outputPlain = Encoding.UTF8.GetString(cryptoMemoryStream.ToArray());
                   
                }
                else
                {
                    byte[] inputDESIV = defaultDESIV;
                    byte[] inputDESKEY = Encoding.UTF8.GetBytes(defaultDESKEY);
                    byte[] cipherByte = Convert.FromBase64String(inputCipher);
                    RijndaelManaged rijndaelManaged = new RijndaelManaged();
                    rijndaelManaged.KeySize = defaultDESKEY.Length * 8;
                    MemoryStream cryptoMemoryStream = new MemoryStream();
                    CryptoStream cryptoStream = new CryptoStream(cryptoMemoryStream, rijndaelManaged.CreateDecryptor(inputDESKEY, inputDESIV), CryptoStreamMode.Write);
                    cryptoStream.Write(cipherByte, 0, cipherByte.Length);
                    cryptoStream.FlushFinalBlock();
                    cryptoMemoryStream.Close();
                    outputPlain = Encoding.UTF8.GetString(cryptoMemoryStream.ToArray());
                   
                }
                // True only when decoding, decryption and the padding check all succeeded.
                return true;
            }
            catch
            {
                // Format and key errors cannot be told apart; both give false with an empty
                // string.
                return false;
            }
        }
        /// <summary>
        /// 对加密后的字符串解密(TryParse模式)
        /// </summary>
        /// <param name="inputDESIV">加密向量</param>
        /// <param name="inputDESKEY">加密密匙</param>
        /// <param name="inputCipher">被加密后的字符串</param>
        /// <param name="outputPlain">输出解密后的字符串</param>
        /// <returns>成功与否</returns>
        public static bool DesDecryptString_(byte[] inputDESIV, string inputDESKEY, string inputCipher, out string outputPlain)
        {
            outputPlain = "";
            try
            {
                // Caller-supplied key and IV, with the same branch rule; the result matches the
                // throwing overload for valid input.
                if (inputDESKEY.Length < 16)
                {
                    byte[] InputDESIV = inputDESIV;
                    byte[] InputDESKEY = Encoding.UTF8.GetBytes(inputDESKEY.Substring(0, 8));
                    byte[] cipherByte = Convert.FromBase64String(inputCipher);
                    DESCryptoServiceProvider DESService = new DESCryptoServiceProvider();
                    MemoryStream cryptoMemoryStream = new MemoryStream();
                    CryptoStream cryptoStream = new CryptoStream(cryptoMemoryStream, DESService.CreateDecryptor(InputDESKEY, InputDESIV), CryptoStreamMode.Write);
                    cryptoStream.Write(cipherByte, 0, cipherByte.Length);
                    cryptoStream.FlushFinalBlock();
                    cryptoMemoryStream.Close();
                    outputPlain = Encoding.UTF8.GetString(cryptoMemoryStream.ToArray());
                   
                }
                else
                {
                    byte[] InputDESIV = inputDESIV;
                    byte[] InputDESKEY = Encoding.UTF8.GetBytes(inputDESKEY);
                    // Invalid Base64 throws here and becomes false.
                    byte[] cipherByte = Convert.FromBase64String(inputCipher);
                    RijndaelManaged rijndaelManaged = new RijndaelManaged();
                    rijndaelManaged.KeySize = inputDESKEY.Length * 8;
                    MemoryStream cryptoMemoryStream = new MemoryStream();
                    CryptoStream cryptoStream = new CryptoStream(cryptoMemoryStream, rijndaelManaged.CreateDecryptor(InputDESKEY, InputDESIV), CryptoStreamMode.Write);
                    cryptoStream.Write(cipherByte, 0, cipherByte.Length);
                    cryptoStream.FlushFinalBlock();
                    cryptoMemoryStream.Close();
                    outputPlain = Encoding.UTF8.GetString(cryptoMemoryStream.ToArray());
                   
                }
                return true;
            }
            catch
            {
                // outputPlain stays empty on every failure path.
                return false;
            }
        }
        /// <summary>
        /// 对文件加密
        /// </summary>
        /// <param name="inputFileName">需要加密的文件名</param>
        /// <returns>成功与否</returns>
        public static bool DesEncryptFile_(string inputFileName)
        {
            string outputFileName = "";
            FileStream fileStreamInput = null;
            FileStream fileStreamOutput = null;
            try
            {
                // Static file encryption with the default key. Output name, overwrite and cleanup
                // behave as in the instance version.
                if (defaultDESKEY.Length < 16)
                {
                    byte[] inputDESIV = defaultDESIV;
                    byte[] inputDESKEY = Encoding.UTF8.GetBytes(defaultDESKEY.Substring(0, 8));
                    // Same naming: the copy gets "_加密副本" before the extension, in the input's
                    // directory.
                    outputFileName = Path.GetDirectoryName(inputFileName) + "\\" + Path.GetFileNameWithoutExtension(inputFileName) + "_加密副本" + Path.GetExtension(inputFileName);
                    fileStreamInput = new FileStream(inputFileName, FileMode.Open, FileAccess.Read);
                    fileStreamOutput = new FileStream(outputFileName, FileMode.Create, FileAccess.Write);
                    Byte[] cryptoByte = new Byte[fileStreamInput.Length];
                    DESCryptoServiceProvider DES = new DESCryptoServiceProvider();
                    CryptoStream cryptoStream = new CryptoStream(fileStreamOutput, DES.CreateEncryptor(inputDESKEY, inputDESIV), CryptoStreamMode.Write);
                    fileStreamInput.Read(cryptoByte, 0, cryptoByte.Length);//读文件
                    cryptoStream.Write(cryptoByte, 0, cryptoByte.Length);//加密写文件
                    cryptoStream.Close();
                    fileStreamOutput.Close();
                    fileStreamInput.Close();
                }
                else
                {
                    byte[] inputDESIV = defaultDESIV;
                    byte[] inputDESKEY = Encoding.UTF8.GetBytes(defaultDESKEY);
                    outputFileName = Path.GetDirectoryName(inputFileName) + "\\" + Path.GetFileNameWithoutExtension(inputFileName) + "_加密副本" + Path.GetExtension(inputFileName);
                    fileStreamInput = new FileStream(inputFileName, FileMode.Open, FileAccess.Read);
                    fileStreamOutput = new FileStream(outputFileName, FileMode.Create, FileAccess.Write);
                    byte[] cryptoByte = new byte[fileStreamInput.Length];
                    RijndaelManaged rijndaelManaged = new RijndaelManaged();
                    rijndaelManaged.KeySize = defaultDESKEY.Length * 8;
                    CryptoStream cryptoStream = new CryptoStream(fileStreamOutput, rijndaelManaged.CreateEncryptor(inputDESKEY, inputDESIV), CryptoStreamMode.Write);
                    // The whole file is read into memory in one call before anything is encrypted.
                    fileStreamInput.Read(cryptoByte, 0, cryptoByte.Length);//读文件
                    cryptoStream.Write(cryptoByte, 0, cryptoByte.Length);//加密写文件
                    cryptoStream.Close();
                    fileStreamOutput.Close();
                    fileStreamInput.Close();
                }
                return true;
            }
            catch
            {
                // Deletes a partly written copy; a null output stream just ends the cleanup
                // silently.
                try
                {
                    fileStreamOutput.Close();
                    File.Delete(outputFileName);
                }
                catch
                {
                }
                return false;
            }
        }
        /// <summary>
        /// 对文件加密
        /// </summary>
        /// <param name="inputDESIV">加密向量</param>
        /// <param name="inputDESKEY">加密密匙</param>
        /// <param name="inputFileName">需要加密的文件名</param>
        /// <returns>成功与否</returns>
        public static bool DesEncryptFile_(byte[] inputDESIV, string inputDESKEY, string inputFileName)
        {
            string outputFileName = "";
            FileStream fileStreamInput = null;
            FileStream fileStreamOutput = null;
            try
            {
                // Caller key and IV with the file workflow: read everything, encrypt, and write
                // the copy beside the input.
                if (inputDESKEY.Length < 16)
                {
                    byte[] InputDESIV = inputDESIV;
                    byte[] InputDESKEY = Encoding.UTF8.GetBytes(inputDESKEY.Substring(0, 8));
                    // A repeated call overwrites the earlier "_加密副本" copy.
                    outputFileName = Path.GetDirectoryName(inputFileName) + "\\" + Path.GetFileNameWithoutExtension(inputFileName) + "_加密副本" + Path.GetExtension(inputFileName);
                    fileStreamInput = new FileStream(inputFileName, FileMode.Open, FileAccess.Read);
                    fileStreamOutput = new FileStream(outputFileName, FileMode.Create, FileAccess.Write);
                    Byte[] cryptoByte = new Byte[fileStreamInput.Length];
                    DESCryptoServiceProvider DESService = new DESCryptoServiceProvider();
                    CryptoStream cryptoStream = new CryptoStream(fileStreamOutput, DESService.CreateEncryptor(InputDESKEY, InputDESIV), CryptoStreamMode.Write);
                    fileStreamInput.Read(cryptoByte, 0, cryptoByte.Length);//读文件
                    cryptoStream.Write(cryptoByte, 0, cryptoByte.Length);//加密写文件
                    cryptoStream.Close();
                    fileStreamOutput.Close();
                    fileStreamInput.Close();
                }
                else
                {
                    byte[] InputDESIV = inputDESIV;
                    byte[] InputDESKEY = Encoding.UTF8.GetBytes(inputDESKEY);
                    outputFileName = Path.GetDirectoryName(inputFileName) + "\\" + Path.GetFileNameWithoutExtension(inputFileName) + "_加密副本" + Path.GetExtension(inputFileName);
                    fileStreamInput = new FileStream(inputFileName, FileMode.Open, FileAccess.Read);
                    fileStreamOutput = new FileStream(outputFileName, FileMode.Create, FileAccess.Write);
                    byte[] cryptoByte = new byte[fileStreamInput.Length];
                    RijndaelManaged rijndaelManaged = new RijndaelManaged();
                    // Invalid key lengths throw here, before any bytes are read from the input
                    // file, so the catch block removes the empty output.
                    rijndaelManaged.KeySize = inputDESKEY.Length * 8;
                    CryptoStream cryptoStream = new CryptoStream(fileStreamOutput, rijndaelManaged.CreateEncryptor(InputDESKEY, InputDESIV), CryptoStreamMode.Write);
                    fileStreamInput.Read(cryptoByte, 0, cryptoByte.Length);//读文件
                    cryptoStream.Write(cryptoByte, 0, cryptoByte.Length);//加密写文件
                    cryptoStream.Close();
                    fileStreamOutput.Close();
                    fileStreamInput.Close();
                }
                return true;
            }
            catch
            {
                // Cleanup as in the other file methods; errors inside it are ignored.
                try
                {
                    fileStreamOutput.Close();
                    File.Delete(outputFileName);
                }
                catch
                {
                }
                return false;
            }
        }
        /// <summary>
        /// 对文件解密
        /// </summary>
        /// <param name="inputFileName">需要解密的文件名</param>
        /// <returns>成功与否</returns>
        public static bool DesDecryptFile_(string inputFileName)
        {
            string outputFileName = "";
            FileStream fileStreamInput = null;
            FileStream fileStreamOutput = null;
            try
            {
                // Static file decryption with the default key; it reverses the default-key file
                // encryption.
                if (defaultDESKEY.Length < 16)
                {
                    byte[] inputDESIV = defaultDESIV;
                    byte[] inputDESKEY = Encoding.UTF8.GetBytes(defaultDESKEY.Substring(0, 8));
                    // The copy gets "_解密副本" before the extension.
                    outputFileName = Path.GetDirectoryName(inputFileName) + "\\" + Path.GetFileNameWithoutExtension(inputFileName) + "_解密副本" + Path.GetExtension(inputFileName);
                    fileStreamInput = new FileStream(inputFileName, FileMode.Open, FileAccess.Read);
                    fileStreamOutput = new FileStream(outputFileName, FileMode.Create, FileAccess.Write);
                    byte[] cryptoByte = new byte[fileStreamInput.Length];
                    DESCryptoServiceProvider DESService = new DESCryptoServiceProvider();
                    CryptoStream cryptoStream = new CryptoStream(fileStreamOutput, DESService.CreateDecryptor(inputDESKEY, inputDESIV), CryptoStreamMode.Write);
                    fileStreamInput.Read(cryptoByte, 0, cryptoByte.Length);//读文件
                    cryptoStream.Write(cryptoByte, 0, cryptoByte.Length);//解密写文件
                    // A wrong key usually fails the padding check during this Close, and the
                    // method then returns false with no copy left behind.
                    cryptoStream.Close();
                    fileStreamOutput.Close();
                    fileStreamInput.Close();
                }
                else
                {
                    byte[] inputDESIV = defaultDESIV;
                    byte[] inputDESKEY = Encoding.UTF8.GetBytes(defaultDESKEY);
                    outputFileName = Path.GetDirectoryName(inputFileName) + "\\" + Path.GetFileNameWithoutExtension(inputFileName) + "_解密副本" + Path.GetExtension(inputFileName);
                    fileStreamInput = new FileStream(inputFileName, FileMode.Open, FileAccess.Read);
                    fileStreamOutput = new FileStream(outputFileName, FileMode.Create, FileAccess.Write);
                    byte[] cryptoByte = new byte[fileStreamInput.Length];
                    RijndaelManaged rijndaelManaged = new RijndaelManaged();
                    rijndaelManaged.KeySize = defaultDESKEY.Length * 8;
                    CryptoStream cryptoStream = new CryptoStream(fileStreamOutput, rijndaelManaged.CreateDecryptor(inputDESKEY, inputDESIV), CryptoStreamMode.Write);
                    fileStreamInput.Read(cryptoByte, 0, cryptoByte.Length);//读文件
                    cryptoStream.Write(cryptoByte, 0, cryptoByte.Length);//解密写文件
                    cryptoStream.Close();
                    fileStreamOutput.Close();
                    fileStreamInput.Close();
                }
                return true;
            }
            catch
            {
                // Closing and deleting make sure a failed decryption leaves no partial output.
                try
                {
                    fileStreamOutput.Close();
                    File.Delete(outputFileName);
                }
                catch
                {
                }
                return false;
            }
        }
        /// <summary>
        /// 对文件解密
        /// </summary>
        /// <param name="inputDESIV">加密向量</param>
        /// <param name="inputDESKEY">加密密匙</param>
        /// <param name="inputFileName">需要解密的文件名</param>
        /// <returns>成功与否</returns>
        public static bool DesDecryptFile_(byte[] inputDESIV, string inputDESKEY, string inputFileName)
        {
            string outputFileName = "";
            FileStream fileStreamInput = null;
            FileStream fileStreamOutput = null;
            try
            {
                // Caller key and IV; they must match those used to encrypt the file, including the
                // key's length.
                if (inputDESKEY.Length < 16)
                {
                    byte[] InputDESIV = inputDESIV;
                    byte[] InputDESKEY = Encoding.UTF8.GetBytes(inputDESKEY.Substring(0, 8));
                    // Output name follows the same suffix rule as the other decrypt methods.
                    outputFileName = Path.GetDirectoryName(inputFileName) + "\\" + Path.GetFileNameWithoutExtension(inputFileName) + "_解密副本" + Path.GetExtension(inputFileName);
                    fileStreamInput = new FileStream(inputFileName, FileMode.Open, FileAccess.Read);
                    fileStreamOutput = new FileStream(outputFileName, FileMode.Create, FileAccess.Write);
                    byte[] cryptoByte = new byte[fileStreamInput.Length];
                    DESCryptoServiceProvider DESService = new DESCryptoServiceProvider();
                    CryptoStream cryptoStream = new CryptoStream(fileStreamOutput, DESService.CreateDecryptor(InputDESKEY, InputDESIV), CryptoStreamMode.Write);
                    fileStreamInput.Read(cryptoByte, 0, cryptoByte.Length);//读文件
                    cryptoStream.Write(cryptoByte, 0, cryptoByte.Length);//解密写文件
                    cryptoStream.Close();
                    fileStreamOutput.Close();
                    fileStreamInput.Close();
                }
                else
                {
                    byte[] InputDESIV = inputDESIV;
                    byte[] InputDESKEY = Encoding.UTF8.GetBytes(inputDESKEY);
                    outputFileName = Path.GetDirectoryName(inputFileName) + "\\" + Path.GetFileNameWithoutExtension(inputFileName) + "_解密副本" + Path.GetExtension(inputFileName);
                    fileStreamInput = new FileStream(inputFileName, FileMode.Open, FileAccess.Read);
                    fileStreamOutput = new FileStream(outputFileName, FileMode.Create, FileAccess.Write);
                    byte[] cryptoByte = new byte[fileStreamInput.Length];
                    RijndaelManaged rijndaelManaged = new RijndaelManaged();
                    // Key size again comes from the key string's character count.
                    rijndaelManaged.KeySize = inputDESKEY.Length * 8;
                    CryptoStream cryptoStream = new CryptoStream(fileStreamOutput, rijndaelManaged.CreateDecryptor(InputDESKEY, InputDESIV), CryptoStreamMode.Write);
                    fileStreamInput.Read(cryptoByte, 0, cryptoByte.Length);//读文件
                    cryptoStream.Write(cryptoByte, 0, cryptoByte.Length);//解密写文件
                    cryptoStream.Close();
                    fileStreamOutput.Close();
                    fileStreamInput.Close();
                }
                return true;
            }
            catch
            {
                // Closing and deleting are attempted; any exception from either is ignored.
                try
                {
                    fileStreamOutput.Close();
                    File.Delete(outputFileName);
                }
                catch
                {
                }
                // Returns false for every failure, whatever its cause.
                return false;
            }
        }

        #endregion
    }
}
