/*
 * Drives diskmacid through the searcher's static Rows table, so GetDiskID and GetMacID read chosen
 * rows instead of this machine's disks and adapters. Both are expected to take the first row whose
 * value is not null and trim it.
 */
using System.Collections.Generic;
using System.Management;
using telletix;
using Xunit;

public class diskmacidTests
{
	/// <summary>
	/// Each call replaces the rows for one class name, with one row per value holding just that
	/// property; a null value gives a row whose property is null.
	/// </summary>
	static void Rows(string className, string property, params object[] values)
	{
		var rows = new List<ManagementObject>();
		foreach (var value in values)
			rows.Add(new ManagementObject(new Dictionary<string, object> { { property, value } }));
		ManagementObjectSearcher.Rows[className] = rows;
	}

	[Fact]
	public void DecodesFortyHexDigitSerialLowByteFirst()
	{
		// Only the first row counts; its forty hex digits are expected to decode low byte first.
		Rows("Win32_PhysicalMedia", "SerialNumber", " 4457572D41433156333235343736413843424544 ", "other");
		Assert.Equal("WD-WCAV12345678ABCDE", new diskmacid().GetDiskID());
	}

	[Theory]
	[InlineData(" WD-WCAV1234 ", "WD-WCAV1234")]
	[InlineData("WD-WCAV12345678ABCDEFGHIJKLMNOPQRSTUVWXYZ", "WD-WCAV12345678ABCDEFGHIJKLMNOPQRSTUVWXYZ")]
	public void ShortOrNonHexSerialComesBackTrimmed(string serial, string expected)
	{
		Rows("Win32_PhysicalMedia", "SerialNumber", serial);
		Assert.Equal(expected, new diskmacid().GetDiskID());
	}

	[Fact]
	public void NoDiskGivesEmptyAndRowsWithoutSerialAreSkipped()
	{
		// No rows gives an empty string rather than null.
		Rows("Win32_PhysicalMedia", "SerialNumber");
		Assert.Equal("", new diskmacid().GetDiskID());
		Rows("Win32_PhysicalMedia", "SerialNumber", null, "4457572D41433156333235343736413843424544");
		Assert.Equal("WD-WCAV12345678ABCDE", new diskmacid().GetDiskID());
		Rows("Win32_PhysicalMedia", "SerialNumber", null, "WD-WCAV1234");
		Assert.Equal("WD-WCAV1234", new diskmacid().GetDiskID());
	}

	[Fact]
	public void MacIdIsFirstAdapterWithAnAddress()
	{
		Rows("Win32_NetworkAdapterConfiguration", "MacAddress", " 02:FC:00:00:00:01 ", "02:FC:00:00:00:02");
		Assert.Equal("02:FC:00:00:00:01", new diskmacid().GetMacID());
		Rows("Win32_NetworkAdapterConfiguration", "MacAddress", null, "02:FC:00:00:00:02");
		Assert.Equal("02:FC:00:00:00:02", new diskmacid().GetMacID());
	}
}
