/*
 * Expects CipherCodec to encode without a key but to decode only under the expected pkey,
 * otherwise returning an error message.
 */
using TextCipher;
using Xunit;

public class CipherCodecTests
{
	[Fact]
	public void EncodesWithoutKeyAndDecodesWithIt()
	{
		var codec = new CipherCodec { PlainText = " abc xyz " };
		// The input is trimmed and each character raised by one, so space gives '!' and z gives
		// '{'.
		Assert.Equal("bcd!yz{", codec.getjmstr());
		codec.pkey = "<access-key>";
		codec.CipherText = "bcd!yz{";
		Assert.Equal("abc xyz", codec.getymstr());
	}

	[Fact]
	public void DecodeWithWrongKeyIsRefused()
	{
		var codec = new CipherCodec { pkey = "wrong", CipherText = "bcd!yz{" };
		Assert.Equal("001，参数引用错误", codec.getymstr());
	}
}
