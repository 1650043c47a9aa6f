/*
 * Round-trips text through despstr under pkey: input is trimmed, non-ASCII text survives, and a
 * wrong pkey makes both directions return the same error string.
 */
using desstrjm;
using Xunit;

public class despstrTests
{
	[Fact]
	public void EncryptsWithDesCbcAndDecryptsBack()
	{
		var des = new despstr { pkey = "PKEY_PLACEHOLDER", yjmstr = " hello " };
		// Twelve Base64 characters with one pad decode to eight bytes, one block for the five
		// input bytes.
		Assert.Equal("AbXk0uehhfQ=", des.getjmstr());
		des.mmstr = "AbXk0uehhfQ=";
		Assert.Equal("hello", des.getymstr());
	}

	[Fact]
	public void NonAsciiTextRoundTrips()
	{
		var des = new despstr { pkey = "PKEY_PLACEHOLDER", yjmstr = "你好 world" };
		des.mmstr = des.getjmstr();
		Assert.Equal("你好 world", des.getymstr());
	}

	[Fact]
	public void WrongKeyIsRefused()
	{
		var des = new despstr { pkey = "wrong", yjmstr = "hello", mmstr = "AbXk0uehhfQ=" };
		Assert.Equal("001，调试错误！", des.getjmstr());
		Assert.Equal("001，调试错误！", des.getymstr());
	}
}
