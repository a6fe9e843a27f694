using System;
using System.IO;
using NORRIMEX;
using Xunit;

namespace Tests
{
	/// <summary>
	/// The licence check on a blank store. Mono reads MONO_REGISTRY_PATH once, at the first registry
	/// access of the process, so the store is pointed at a fresh temporary folder before that.
	/// </summary>
	public class LicenceTests
	{
		static LicenceTests()
		{
			string store = Path.Combine(Path.GetTempPath(), "clips-registry-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(store);
			Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", store);
		}

		private static UserForo Check()
		{
			UserForo foro = new UserForo(303030);
			foro.SetKey(new ZFD1());
			return foro;
		}

		[Fact]
		public void BlankStoreStartsSevenDayTrialThatHolds()
		{
			UserForo first = Check();
			Assert.Equal(UserForo.CSTUIF.TrialPeriod, first.CheckIn());
			Assert.Equal(7, first.GetDayCount());

			UserForo second = Check();
			Assert.Equal(UserForo.CSTUIF.TrialPeriod, second.CheckIn());
			Assert.Equal(7, second.GetDayCount());
		}
	}
}
