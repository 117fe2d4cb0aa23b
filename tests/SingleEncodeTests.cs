/*
 * Pins SingleEncode to fixed outputs: text results are compared as Base64 strings, byte results as
 * hex.
 */
using System;
using Xunit;

namespace MelmeRen
{
	// Expected values from openssl enc -aes-256-cbc with an all-zero -K and -iv.
	public class SingleEncodeTests
	{
		/// <summary>
		/// Cases cover empty, multi-block and non-ASCII input.
		/// </summary>
		[Theory]
		[InlineData("hello", "wjXeJNI54DzI43fGBPymew==")]
		[InlineData("", "H3iP5thsMXVJaX+/DAf6Qw==")]
		[InlineData("longer than one block", "XH/rKmG+xt4CjfZLemwHSBPW0hldknN6UeL6pzr7OjQ=")]
		[InlineData("caf\u00e9", "sB24lnD+fXMWuI8Zcui8GQ==")]
		public void EncodesText(string s, string expected)
		{
			Assert.Equal(expected, SingleEncode.Encode(s));
		}

		[Fact]
		public void EncodesBytes()
		{
			// ToHexString yields uppercase hex, matching the expected literal.
			Assert.Equal("3F366273E4C2640259F0ED022347E5E1", Convert.ToHexString(SingleEncode.Encode(new byte[] { 1, 2, 3 })));
		}
	}
}
