/*
 * Calls Encript directly, with no host or device settings.
 */
using Xunit;

namespace GalriNor.Tests
{
	// Only codes whose program ID lacks App.SKYCONTROLLER_PROGRAM_ID's bit: none the app accepts.
	public class EncriptTests
	{
		[Fact]
		public void PassCodeRoundTrips()
		{
			Encript encript = new Encript();
			// A 6-character serial, ID 0x0FF and version 10 encode to 20 characters that decode
			// back to the same three values.
			string passCode = encript.GeneratePassCode("AABBCC", 0x0FF, 10);
			string serial = string.Empty;
			int programID = 0, programVersion = 0;

			Assert.Equal(20, passCode.Length);
			Assert.True(encript.ReverseFromPassCode(passCode, ref serial, ref programID, ref programVersion));
			Assert.Equal("AABBCC", serial);
			Assert.Equal(0x0FF, programID);
			Assert.Equal(10, programVersion);
		}

		[Fact]
		public void GeneratePassCodeRefusesOutOfRangeInput()
		{
			Encript encript = new Encript();

			// These calls use a 7-character serial, an ID of 1 << 20 and a version of 256; each
			// gives an empty string.
			Assert.Equal("", encript.GeneratePassCode("AABBCCD", 0x0FF, 10));
			Assert.Equal("", encript.GeneratePassCode("AABBCC", 1 << 20, 10));
			Assert.Equal("", encript.GeneratePassCode("AABBCC", 0x0FF, 256));
		}

		[Fact]
		public void ReverseFromPassCodeRefusesNonNumber()
		{
			string serial = string.Empty;
			int programID = 0, programVersion = 0;

			// One letter among the 20 characters makes the decode return false.
			Assert.False(new Encript().ReverseFromPassCode("1234567890123456789A", ref serial, ref programID, ref programVersion));
		}
	}
}
