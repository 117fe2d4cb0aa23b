/*
 * Encrypts data with Rijndael under the class's fixed key and IV, using the defaults of CBC mode,
 * a 16-byte block and PKCS7 padding. Each Encode overload fills a MemoryStream through a
 * CryptoStream and then copies the stream into an array. The string overload UTF-8 encodes its
 * input first and returns Base64.
 */
using System;
using System.Text;
using System.IO;
using System.Security.Cryptography;

namespace MelmeRen
{
	public sealed class SingleEncode
	{
		// Placeholder: supply the real 32-byte key.
		private static readonly byte[] Key = new byte[32];
		// Placeholder: supply the real 16-byte initialization vector.
		private static readonly byte[] IV = new byte[16];


		public SingleEncode(){}


		public static string Encode(string s)
		{
			byte [] InputBuffer = Encoding.UTF8.GetBytes( s );
			MemoryStream out_strm = GetEncodeStream( InputBuffer);
			// For example, a 5-byte input pads to one 16-byte block, which gives 24 Base64
			// characters.
			return Convert.ToBase64String( GetBytesFromStream( out_strm ) );
		}

		public static byte[] Encode(byte[] bytes)
		{
			MemoryStream out_strm = GetEncodeStream(bytes);
			return GetBytesFromStream( out_strm );
		}


		private static byte[] GetBytesFromStream(Stream s)
		{
			// Writing leaves the position at the end, so without this rewind Read would return no
			// bytes.
			s.Seek(0, SeekOrigin.Begin );
			byte[] rb = new byte[ s.Length ];
			int bytes_read = s.Read( rb,0,(int)s.Length );
			return rb;
		}


		private static ICryptoTransform GetEncoder()
		{
			RijndaelManaged rm = new RijndaelManaged();
			return rm.CreateEncryptor(Key, IV);
		}

		private static MemoryStream GetEncodeStream(byte[] bytes)
		{
			MemoryStream out_strm = new MemoryStream();
			CryptoStream encode_stream = new CryptoStream( out_strm, GetEncoder(), CryptoStreamMode.Write);
			encode_stream.Write( bytes, 0, bytes.Length );
			// This writes the padded last block, and without it a partial final block would be
			// missing.
			encode_stream.FlushFinalBlock(); 
			return out_strm;
		}

	}
}
