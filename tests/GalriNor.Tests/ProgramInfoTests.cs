/*
 * Checks that GetProgramInfo selects an entry by exact Name and gives null when it can't.
 */
using System.Collections.Generic;

using Xunit;

namespace GalriNor.Tests
{
	public class ProgramInfoTests
	{
		/// <summary>
		/// The first entry has no Version, so only Name can pick the right entry.
		/// </summary>
		static readonly List<ProgramInfo> Programs = new List<ProgramInfo>
		{
			new ProgramInfo { Name = App.BRIMETO_DRIVER_NAME },
			new ProgramInfo { Name = App.SKYCONTROLLER_PROGRAM_NAME, Version = "1.0.4.0" },
		};

		[Fact]
		public void FindsProgramByName()
		{
			Assert.Equal("1.0.4.0", ProgramInfo.GetProgramInfo(Programs, App.SKYCONTROLLER_PROGRAM_NAME).Version);
		}

		[Fact]
		public void NullForNullListEmptyNameOrNoMatch()
		{
			Assert.Null(ProgramInfo.GetProgramInfo(null, App.SKYCONTROLLER_PROGRAM_NAME));
			Assert.Null(ProgramInfo.GetProgramInfo(Programs, string.Empty));
			Assert.Null(ProgramInfo.GetProgramInfo(Programs, "Brimeto"));
		}
	}
}
