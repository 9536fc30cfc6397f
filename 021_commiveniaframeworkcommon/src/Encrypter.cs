/*
 * Encrypts and decrypts strings and files with passwords, and ties encrypted files to hidden key
 * files that check the password. String methods use TripleDES with a key derived from the password
 * and exchange Base64 text; the one-argument overloads read the shared static Password, so it must
 * be set first. File methods go through the nested CryptMachine, which derives a Rijndael key and
 * IV from the password and a fixed salt. EncryptFile can write a name.pxk key file holding the
 * encrypted password, and SecureDecryptFile checks that file before decrypting the matching .pxz
 * file. Most failures are logged and reported as empty strings or false rather than thrown.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Security.Policy;
using System.Text;
using com.mivenia.framework.common.logging;

namespace com.mivenia.framework.common
{
    public class Encrypter
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(Encrypter));

        /// <summary>
        /// Process-wide value read by the one-argument EncryptString and DecryptString overloads.
        /// Being static, one value is shared by every caller, and an unset or empty value makes
        /// EncryptString return an empty string.
        /// </summary>
        public static string Password { get; set; }
        /// <summary>
        /// Suffix added to an encrypted file's path to name its key file; SecureDecryptFile relies
        /// on its length when cutting names back.
        /// </summary>
        public static string KeyFileExtension { get; } = ".pxk";
        /// <summary>
        /// Suffix SecureDecryptFile expects directly before the key-file suffix, so
        /// report.txt.pxz.pxk maps back to report.txt.
        /// </summary>
        public static string CryptExtension { get; } = ".pxz";

        public static string EncryptString(string plainMessage)
        {
            using (LogManager.GetTracer(Logger))
            {
                return EncryptString(plainMessage, Password);
            }
        }

        /// <summary>
        /// Returns the Base64 TripleDES ciphertext of the UTF-8 bytes of plainMessage, or an empty
        /// string when either argument is null or empty. With the default PKCS7 padding and 8-byte
        /// blocks, a 5-byte message becomes 8 cipher bytes and 12 Base64 characters, while an
        /// 8-byte message gets a full padding block and becomes 16 bytes and 24 characters.
        /// </summary>
        public static string EncryptString(string plainMessage, string password)
        {
            using (LogManager.GetTracer(Logger))
            {
                if (string.IsNullOrEmpty(plainMessage))
                    return "";

                if (string.IsNullOrEmpty(password))
                    return "";

                TripleDESCryptoServiceProvider des = new TripleDESCryptoServiceProvider();
                byte[] inputByteArray;

                // IV and key must be produced exactly as in DecryptString; changing either here
                // makes existing ciphertext undecryptable.
                des.IV = new byte[8];

                PasswordDeriveBytes pdb1 = new PasswordDeriveBytes(password, new byte[0]);

                // A 128-bit request yields a 16-byte key, a length TripleDES accepts.
                des.Key = pdb1.CryptDeriveKey("RC2", "MD5", 128, new byte[8]);

                // The capacity is only a starting size; the stream grows as needed.
                MemoryStream ms = new MemoryStream(plainMessage.Length * 2);
                CryptoStream encStream = new CryptoStream(ms, des.CreateEncryptor(),
                CryptoStreamMode.Write);

                inputByteArray = Encoding.UTF8.GetBytes(plainMessage);
                encStream.Write(inputByteArray, 0, inputByteArray.Length);
                // FlushFinalBlock writes the padded last block; without it the tail of the message
                // would be missing from ms.
                encStream.FlushFinalBlock();

                byte[] result = new byte[ms.Length];
                // ms is read back before encStream.Close because closing the CryptoStream also
                // closes the memory stream it wraps.
                ms.Position = 0;
                ms.Read(result, 0, (int)ms.Length);

                encStream.Close();
                string encryptedPassword = Convert.ToBase64String(result);
                Logger.Info("Plain inputstring successfully encrypted.");

                return encryptedPassword;
            }
        }

        public static string DecryptString(string encryptedBase64)
        {
            using (LogManager.GetTracer(Logger))
            {
                return DecryptString(encryptedBase64, Password);
            }
        }

        /// <summary>
        /// Reverses EncryptString with the same key derivation and IV. Empty input returns an empty
        /// string, and any exception, such as invalid Base64 or a padding error, is logged and also
        /// yields an empty string, so callers cannot tell a failure from an empty plaintext.
        /// </summary>
        public static string DecryptString(string encryptedBase64, string password)
        {
            using (LogManager.GetTracer(Logger))
            {
                if (string.IsNullOrEmpty(encryptedBase64))
                    return "";

                try
                {
                    TripleDESCryptoServiceProvider des = new TripleDESCryptoServiceProvider();
                    des.IV = new byte[8];

                    PasswordDeriveBytes pdb = new PasswordDeriveBytes(password, new byte[0]);
                    des.Key = pdb.CryptDeriveKey("RC2", "MD5", 128, new byte[8]);

                    byte[] inputByteArray = Convert.FromBase64String(encryptedBase64);
                    MemoryStream ms = new MemoryStream(encryptedBase64.Length);
                    CryptoStream cs = new CryptoStream(ms, des.CreateDecryptor(),
                    CryptoStreamMode.Write);

                    cs.Write(inputByteArray, 0, inputByteArray.Length);
                    // Flushing through the decryptor removes the padding, so ms ends up holding
                    // exactly the original UTF-8 bytes.
                    cs.FlushFinalBlock();

                    Byte[] result = new byte[ms.Length];
                    ms.Position = 0;
                    ms.Read(result, 0, (int)ms.Length);

                    cs.Close();
                    string decryptedPassword = Encoding.UTF8.GetString(result);
                    Logger.Info("Encrypted String successfully decrypted.");
                    return decryptedPassword;
                }
                catch (Exception ex)
                {
                    Logger.Error("Error decrypting: " + ex.Message);
                }
                return "";
            }
        }

        /// <summary>
        /// Writes password as text into encryptedFile plus KeyFileExtension, encrypts that file in
        /// place with the same password, hides it and returns its path. Returns an empty string on
        /// empty arguments or when an existing key file cannot be removed. SecureDecryptFile later
        /// decrypts this file and compares its text with the password it is given.
        /// </summary>
        private static string CreateKeyFile(string encryptedFile, string password)
        {
            using (LogManager.GetTracer(Logger))
            {
                if (string.IsNullOrEmpty(encryptedFile))
                {
                    Logger.Error("Error encrypting file: empty filename");
                    return string.Empty;
                }

                if (string.IsNullOrEmpty(password))
                {
                    Logger.Error("Error encrypting file: password filename");
                    return string.Empty;
                }
                string keyFile = encryptedFile + KeyFileExtension;

                //Wenn Datei schon vorhanden, Attribut entschärfen und löschen
                if (File.Exists(keyFile))
                {
                    try
                    {
                        // Attributes are reset first because File.Delete refuses a read-only file.
                        File.SetAttributes(keyFile, FileAttributes.Normal);
                        File.Delete(keyFile);
                    }
                    catch (Exception ex)
                    {
                        Logger.Error("Konnte die Datei " + keyFile + " nicht überschreiben: " + ex.Message);
                        return string.Empty;
                    }
                }

                using (FileStream fileStream = new FileStream(keyFile, FileMode.Create, FileAccess.Write, FileShare.ReadWrite))
                {
                    // Encoding.Default must match ReadTextFile, which reads the decrypted key file
                    // back for the password comparison.
                    using (StreamWriter writer = new StreamWriter(fileStream, Encoding.Default))
                    {
                        writer.Write(password);
                        writer.Flush();
                    }
                }

                // Passing false keeps the in-place encryption from creating a key file for the key
                // file itself.
                EncryptFile(keyFile, password, false);
                File.SetAttributes(keyFile, FileAttributes.Hidden);

                return keyFile;
            }
        }

        public static string EncryptFile(string file, string password)
        {
            using (LogManager.GetTracer(Logger))
            {
                return EncryptFile(file, password, true);
            }
        }
        /// <summary>
        /// Encrypts file in place: the plain content is moved to a temp path, encrypted back to the
        /// original path, and the temp copy deleted. Returns the key-file path when createKeyFile
        /// is true and no exception reaches this method, otherwise an empty string, which includes
        /// every run with createKeyFile false.
        /// </summary>
        public static string EncryptFile(string file, string password, bool createKeyFile)
        {
            using (LogManager.GetTracer(Logger))
            {
                if (string.IsNullOrEmpty(file))
                {
                    Logger.Error("Error encrypting file: empty filename");
                    return string.Empty;
                }
                if (string.IsNullOrEmpty(password))
                {
                    Logger.Error("Error encrypting file: password filename");
                    return string.Empty;
                }
                if (!File.Exists(file))
                {
                    Logger.Error("Error encrypting file: file " + file + " does not exist.");
                    return string.Empty;
                }

                string keyFile = string.Empty;
                try
                {
                    File.SetAttributes(file, FileAttributes.Normal);
                    // GetTempFileName creates an empty file; it is deleted at once because
                    // File.Move fails when the target already exists.
                    string unencrypedTempFile = Path.GetTempFileName();
                    File.Delete(unencrypedTempFile);
                    File.Move(file, unencrypedTempFile);

                    // This overload catches and logs its own exceptions, so none of them reach the
                    // catch below.
                    EncryptFile(unencrypedTempFile, file, password);
                    if (createKeyFile)
                    {
                        keyFile = CreateKeyFile(file, password);
                    }
                    File.Delete(unencrypedTempFile);
                }
                catch (Exception ex)
                {
                    Logger.Error("Error encrypting file: " + ex.Message);
                }
                return keyFile;
            }
        }

        /// <summary>
        /// Password-based Rijndael helpers. Every overload derives a 32-byte key and then a 16-byte
        /// IV from the password with the same fixed salt, in that order; changing the order, the
        /// sizes or the salt makes earlier output undecryptable. String overloads use UTF-16 text,
        /// unlike EncryptString's UTF-8, so the two schemes cannot read each other's output.
        /// </summary>
        private static class CryptMachine
        {
            /// <summary>
            /// Disposing the CryptoStream writes the final padded block into memoryStream; ToArray
            /// comes after that and still works on the closed MemoryStream.
            /// </summary>
            private static byte[] Encrypt(byte[] clearData, byte[] key, byte[] initializeVektor)
            {
                using (MemoryStream memoryStream = new MemoryStream())
                {
                    Rijndael alg = Rijndael.Create();
                    alg.Key = key;
                    alg.IV = initializeVektor;
                    using (CryptoStream cryptoStream = new CryptoStream(memoryStream, alg.CreateEncryptor(), CryptoStreamMode.Write))
                    {
                        cryptoStream.Write(clearData, 0, clearData.Length);
                    }
                    return memoryStream.ToArray();
                }
            }

            /// <summary>
            /// Returns Base64 of the ciphertext of the UTF-16 bytes of clearText; Decrypt(string,
            /// string) reverses it.
            /// </summary>
            public static string Encrypt(string clearText, string password)
            {
                byte[] clearBytes = Encoding.Unicode.GetBytes(clearText);
                PasswordDeriveBytes pdb = new PasswordDeriveBytes(password, new byte[] { 0x00, 0x01, 0x02, 0x03, 0x04, 0x05, 0x06, 0x07, 0x08, 0x09, 0x0a, 0x0b, 0x0c });
                return Convert.ToBase64String(Encrypt(clearBytes, pdb.GetBytes(32), pdb.GetBytes(16)));
            }

            public static byte[] Encrypt(byte[] clearData, string password)
            {
                PasswordDeriveBytes pdb = new PasswordDeriveBytes(password, new byte[] { 0x00, 0x01, 0x02, 0x03, 0x04, 0x05, 0x06, 0x07, 0x08, 0x09, 0x0a, 0x0b, 0x0c });
                return Encrypt(clearData, pdb.GetBytes(32), pdb.GetBytes(16));
            }

            /// <summary>
            /// Streams fileIn through the encryptor into fileOut in 4096-byte chunks, so a file of
            /// any size needs only one buffer; the last padded block is written when cs is
            /// disposed.
            /// </summary>
            public static void Encrypt(string fileIn, string fileOut, string password)
            {
                using (FileStream fsIn = new FileStream(fileIn, FileMode.Open, FileAccess.Read))
                {
                    using (FileStream fsOut = new FileStream(fileOut, FileMode.OpenOrCreate, FileAccess.Write))
                    {
                        PasswordDeriveBytes pdb = new PasswordDeriveBytes(password, new byte[] { 0x00, 0x01, 0x02, 0x03, 0x04, 0x05, 0x06, 0x07, 0x08, 0x09, 0x0a, 0x0b, 0x0c });
                        Rijndael alg = Rijndael.Create();
                        alg.Key = pdb.GetBytes(32);
                        alg.IV = pdb.GetBytes(16);
                        using (CryptoStream cs = new CryptoStream(fsOut, alg.CreateEncryptor(), CryptoStreamMode.Write))
                        {
                            byte[] buffer = new byte[4096];
                            int nBytesRead;
                            do
                            {
                                // The final pass reads 0 bytes and writes nothing, which ends the
                                // loop.
                                nBytesRead = fsIn.Read(buffer, 0, 4096);
                                cs.Write(buffer, 0, nBytesRead);
                            } while (nBytesRead != 0);
                        }
                    }
                }
            }

            /// <summary>
            /// Mirror of the private Encrypt; disposing the CryptoStream processes the last block
            /// and removes its padding before ToArray.
            /// </summary>
            private static byte[] Decrypt(byte[] cipherData, byte[] key, byte[] initializingVector)
            {
                using (MemoryStream memoryStream = new MemoryStream())
                {
                    Rijndael alg = Rijndael.Create();
                    alg.Key = key;
                    alg.IV = initializingVector;
                    using (CryptoStream cryptoStream = new CryptoStream(memoryStream, alg.CreateDecryptor(), CryptoStreamMode.Write))
                    {
                        cryptoStream.Write(cipherData, 0, cipherData.Length);
                    }
                    return memoryStream.ToArray();
                }
            }

            public static string Decrypt(string cipherText, string password)
            {
                byte[] cipherBytes = Convert.FromBase64String(cipherText);
                PasswordDeriveBytes pdb = new PasswordDeriveBytes(password, new byte[] { 0x00, 0x01, 0x02, 0x03, 0x04, 0x05, 0x06, 0x07, 0x08, 0x09, 0x0a, 0x0b, 0x0c });
                byte[] decryptedData = Decrypt(cipherBytes, pdb.GetBytes(32), pdb.GetBytes(16));
                return Encoding.Unicode.GetString(decryptedData);
            }

            public static byte[] Decrypt(byte[] cipherData, string password)
            {
                PasswordDeriveBytes pdb = new PasswordDeriveBytes(password, new byte[] { 0x00, 0x01, 0x02, 0x03, 0x04, 0x05, 0x06, 0x07, 0x08, 0x09, 0x0a, 0x0b, 0x0c });
                return Decrypt(cipherData, pdb.GetBytes(32), pdb.GetBytes(16));
            }

            /// <summary>
            /// Counterpart of the file Encrypt with the same derivation; FileMode.Create truncates
            /// any existing fileOut.
            /// </summary>
            public static void Decrypt(string fileIn, string fileOut, string password)
            {
                using (FileStream fsIn = new FileStream(fileIn, FileMode.Open, FileAccess.Read))
                {
                    using (FileStream fsOut = new FileStream(fileOut, FileMode.Create, FileAccess.Write))
                    {
                        PasswordDeriveBytes pdb = new PasswordDeriveBytes(password, new byte[] { 0x00, 0x01, 0x02, 0x03, 0x04, 0x05, 0x06, 0x07, 0x08, 0x09, 0x0a, 0x0b, 0x0c });
                        Rijndael alg = Rijndael.Create();
                        alg.Key = pdb.GetBytes(32);
                        alg.IV = pdb.GetBytes(16);
                        using (CryptoStream cs = new CryptoStream(fsOut, alg.CreateDecryptor(), CryptoStreamMode.Write))
                        {
                            byte[] buffer = new byte[4096];
                            int nBytesRead;
                            do
                            {
                                nBytesRead = fsIn.Read(buffer, 0, 4096);
                                cs.Write(buffer, 0, nBytesRead);
                            } while (nBytesRead != 0);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Public wrapper around CryptMachine file encryption that logs any exception instead of
        /// throwing, so the caller receives no failure result.
        /// </summary>
        public static void EncryptFile(string inputFile, string outputFile, string password)
        {
            using (LogManager.GetTracer(Logger))
            {
                try
                {
                    CryptMachine.Encrypt(inputFile, outputFile, password);
                }
                catch (Exception ex)
                {
                    Logger.Error("Error encrypting file: " + ex.Message);
                }
            }
        }

        /// <summary>
        /// Checks password against the key file cryptedKeyfileName, which must end in
        /// CryptExtension followed by KeyFileExtension. Then it decrypts the matching .pxz file to
        /// the name without both suffixes and deletes the .pxz and key files. Returns false for a
        /// missing file, an existing output that cannot be removed, or a password mismatch, and
        /// true once the check passes.
        /// </summary>
        public static bool SecureDecryptFile(string cryptedKeyfileName, string password)
        {
            using (LogManager.GetTracer(Logger))
            {
                if (string.IsNullOrEmpty(cryptedKeyfileName))
                {
                    Logger.Error("Kein Dateiname angegeben");
                    return false;
                }
                if (!File.Exists(cryptedKeyfileName))
                {
                    Logger.Error("Datei existiert nicht: " + cryptedKeyfileName);
                    return false;
                }
                // Eight characters are cut off: docs/a.txt.pxz.pxk becomes docs/a.txt, and a name
                // shorter than both suffixes makes Substring throw.
                string decryptedFileName = cryptedKeyfileName.Substring(0, cryptedKeyfileName.Length - KeyFileExtension.Length - CryptExtension.Length);
                //Wenn Datei schon vorhanden, Attribut entschärfen und löschen
                if (File.Exists(decryptedFileName))
                {
                    try
                    {
                        File.SetAttributes(decryptedFileName, FileAttributes.Normal);
                        File.Delete(decryptedFileName);
                    }
                    catch (Exception ex)
                    {
                        Logger.Error("Konnte die Datei " + decryptedFileName + " nicht überschreiben: " + ex.Message);
                        return false;
                    }
                }
                // DecryptFile(string, string) returns the key file's decrypted text, or an empty
                // string on any failure, and that text must equal password exactly.
                if (DecryptFile(cryptedKeyfileName, password) == password)
                {
                    // Removing only the key suffix reaches the .pxz file; passing true deletes it
                    // after a successful decryption.
                    DecryptFile(cryptedKeyfileName.Substring(0, cryptedKeyfileName.Length - KeyFileExtension.Length), decryptedFileName, password, true);

                    try
                    {
                        // A failed key-file deletion is only warned about and does not change the
                        // true result.
                        File.SetAttributes(cryptedKeyfileName, FileAttributes.Normal);
                        File.Delete(cryptedKeyfileName);
                    }
                    catch (Exception ex)
                    {
                        Logger.Warn("Konnte die Datei " + cryptedKeyfileName + " nicht löschen: " + ex.Message);
                    }
                    return true;
                }
                else
                {
                    Logger.Info("Der angegebene Schlüssel pass nicht zum Entschlüsseln von " + decryptedFileName);
                    return false;
                }
            }
        }

        public static void DecryptFile(string inputFile, string outputFile, string password)
        {
            DecryptFile(inputFile, outputFile, password, false);
        }

        /// <summary>
        /// Decrypts inputFile to outputFile and, on success, deletes inputFile when deleteCryptfile
        /// is true. Decryption errors are logged rather than thrown, and a failed delete only logs
        /// a warning.
        /// </summary>
        public static void DecryptFile(string inputFile, string outputFile, string password, bool deleteCryptfile)
        {
            using (LogManager.GetTracer(Logger))
            {
                try
                {
                    CryptMachine.Decrypt(inputFile, outputFile, password);
                    if (deleteCryptfile)
                    {
                        try
                        {
                            File.SetAttributes(inputFile, FileAttributes.Normal);
                            File.Delete(inputFile);
                        }
                        catch (Exception ex)
                        {
                            Logger.Warn("Konnte die Datei " + inputFile + " nicht löschen: " + ex.Message);
                        }
                    }
                       
                }
                catch (Exception ex)
                {
                    Logger.Error("Error decrypting file: " + ex.Message);
                }
            }
        }

        /// <summary>
        /// Returns the whole file as text in Encoding.Default, matching how CreateKeyFile writes
        /// the password, or an empty string with a warning when the file is absent.
        /// </summary>
        private static string ReadTextFile(string pathFile)
        {
            if (!File.Exists(pathFile))
            {
                Logger.WarnFormat("Datei {0} existiert nicht", pathFile);
                return "";
            }
            using (FileStream fileStream = new FileStream(pathFile, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                using (StreamReader sr = new StreamReader(fileStream, Encoding.Default))
                {
                   return sr.ReadToEnd();
                }
            }
        }

        /// <summary>
        /// Returns the decrypted text of a key file, or an empty string on failure. The plain text
        /// passes through a temporary inputFile plus .clr file, which the finally block removes
        /// whether or not decryption and reading succeeded.
        /// </summary>
        public static string DecryptFile(string inputFile, string password)
        {
            using (LogManager.GetTracer(Logger))
            {
                string passwd = "";
                try
                {
                    CryptMachine.Decrypt(inputFile, inputFile + ".clr", password);
                    passwd = ReadTextFile(inputFile + ".clr");
                }
                catch (Exception ex)
                {
                    Logger.Info("Error decrypting file: " + ex.Message);
                }
                finally
                {
                    try
                    {
                        if (File.Exists(inputFile + ".clr"))
                        {
                            File.Delete(inputFile + ".clr");
                        }
                    }
                    catch (Exception ex)
                    {
                        Logger.Info("Konnte temp Datei " + inputFile + ".clr nicht löschen: " + ex.Message);
                    }
                }
                return passwd;
            }
        }
    }
}
