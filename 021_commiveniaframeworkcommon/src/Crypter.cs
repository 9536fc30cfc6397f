using System;
using System.IO;
using com.mivenia.framework.common.logging;
using System.Security.Cryptography;
using System.Text;

namespace com.mivenia.framework.common
{
	/// <summary>
	/// Encrypts and decrypts strings
	/// </summary>
	public class Crypter
	{
		/// <summary>
		/// Thread-safe lazy creation is not used here; the instance holds no state of its own,
		/// since the password is static.
		/// </summary>
		private static readonly ILog Logger = LogManager.GetLogger(typeof(Crypter));
		
		private static Crypter _instance;

		private Crypter(){}
		
		/// <summary>
		/// Gets the singleton instance of the Crypter.
		/// </summary>
		/// <value>The instance.</value>
		public static Crypter Instance
		{
			get
			{
				return _instance ?? (_instance = new Crypter());
			}
		}

		/// <summary>
		/// Shared by every caller; the one-argument overloads read it at call time, so it must be
		/// set first, or they throw ArgumentException.
		/// </summary>
		private static string _password;

		/// <summary>
		/// Gets or sets the password of the Crypter.
		/// </summary>
		/// <value>The password.</value>
		public static string Password
		{
			get { return _password; }
			set { _password = value; }
		}


		/// <summary>
		/// Encrypts the specified string with the current password.
		/// </summary>
		/// <param name="plainMessage">The string to be encrypted</param>
		/// <returns></returns>
		public string EncryptString(string plainMessage)
		{
			using(LogManager.GetTracer(Logger))
			{
				return (EncryptString(plainMessage,Password));
			}
		}
		
		/// <summary>
		/// Decrypts the specified string with the current password.
		/// </summary>
		/// <param name="encryptedBase64">The string to be decrypted</param>
		/// <returns></returns>
		public string DecryptString(string encryptedBase64)
		{
			using(LogManager.GetTracer(Logger))
			{
				return (DecryptString(encryptedBase64,Password));
			}
		}
		
		/// <summary>
		/// Encrypts the specified string with the specified password.
		/// </summary>
		/// <param name="plainMessage">The string to be encrypted</param>
		/// <param name="password">The password to be used</param>
		/// <returns></returns>
		public static string EncryptString(string plainMessage, string password)
		{

			using(LogManager.GetTracer(Logger))
			{
				// A null plainMessage still throws a NullReferenceException at plainMessage.Length
				// below.
				if (string.IsNullOrEmpty(password))
				{
					Logger.Error("Invalid empty password used for encryption");
					throw new ArgumentException("Invalid empty password used for encryption");
				}                
				//Set up the encryption objects
				var des = new TripleDESCryptoServiceProvider();
				// DecryptString must use exactly this IV, salt and key derivation; changing any of
				// them makes previously stored values undecryptable.
				des.IV = new byte[8];
				PasswordDeriveBytes pdb = new PasswordDeriveBytes(password, new byte[0]);
				des.Key = pdb.CryptDeriveKey("RC2", "MD5", 128, new byte[8]);

				MemoryStream ms = new MemoryStream(plainMessage.Length*2);
				CryptoStream encStream = new CryptoStream(ms, des.CreateEncryptor(), CryptoStreamMode.Write);
			
				byte[] plainBytes = Encoding.UTF8.GetBytes(plainMessage);
				encStream.Write(plainBytes, 0, plainBytes.Length);
				// Writes the padded last block; output is a multiple of 8 bytes, e.g. 5 UTF-8
				// bytes give 8 bytes, which are 12 Base64 characters.
				encStream.FlushFinalBlock();
			
				// Copy the ciphertext out before Close, which also closes the MemoryStream.
				byte[] encMsg = new Byte[ms.Length];
				ms.Position = 0;
				ms.Read(encMsg, 0, (int)ms.Length);
			
				encStream.Close();
				return Convert.ToBase64String(encMsg);
			}
		}
		
		/// <summary>
		/// Decrypts the specified string with the specified password.
		/// </summary>
		/// <param name="encryptedBase64">The string to be decrypted</param>
		/// <param name="password">The password to be used</param>
		/// <returns></returns>
		public static string DecryptString(string encryptedBase64, string password)
		{
			using(LogManager.GetTracer(Logger))
			{
				if (string.IsNullOrEmpty(password))
				{
					Logger.Error("Invalid empty password used for decryption");
					throw new ArgumentException("Invalid empty password used for decryption");
				}
				//Set up the encryption objects
				var des = new TripleDESCryptoServiceProvider();
				des.IV = new byte[8];
				PasswordDeriveBytes pdb = new PasswordDeriveBytes(password, new byte[0]);
				des.Key = pdb.CryptDeriveKey("RC2", "MD5", 128, new byte[8]);
				// Invalid Base64 throws FormatException; a wrong password typically fails with
				// CryptographicException at FlushFinalBlock.
				byte[] encrypedBytes = Convert.FromBase64String(encryptedBase64);

				// Base64 text is longer than its bytes, so this is enough initial capacity.
				MemoryStream ms = new MemoryStream(encryptedBase64.Length);
				CryptoStream encStream = new CryptoStream(ms, des.CreateDecryptor(), CryptoStreamMode.Write);
			
				encStream.Write(encrypedBytes, 0, encrypedBytes.Length);
				encStream.FlushFinalBlock();
			
				byte[] plainBytes = new Byte[ms.Length];
				ms.Position = 0;
				ms.Read(plainBytes, 0, (int)ms.Length);
			
				encStream.Close();
				return Encoding.UTF8.GetString(plainBytes);
			}
		}
	}
}
