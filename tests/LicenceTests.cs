/*
 * Checks that a blank temporary store starts a seven-day trial, and that a second UserForo on the
 * same store still reports TrialPeriod and seven days.
 */
using NORRIMEX;
using Xunit;

namespace Tests
{
	/// <summary>
	/// The licence check on a blank temporary store.
	/// </summary>
	public class LicenceTests
	{
		static LicenceTests()
		{
			Support.UseTemporaryStore();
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
