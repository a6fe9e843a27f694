/*
 * Checks that the Activate dialog refuses a made-up key: the key is typed into tbKeyCode and
 * btnActivate is clicked, and the test expects a "not valid" message, no OnActivationSuccess, and
 * a TrialPeriod state both before and after.
 */
using System.Windows.Forms;
using NORRIMEX;
using Xunit;

namespace Tests
{
	/// <summary>
	/// The Activate dialog as the header's Help menu opens it, on a temporary store.
	/// </summary>
	public class ActivateDialogTests
	{
		static ActivateDialogTests()
		{
			Support.UseTemporaryStore();
		}

		/// <summary>
		/// A fresh UserForo with the same argument and key as in LicenceTests; CheckIn reports the
		/// store's state, so calling it again after the dialog shows whether the key changed that
		/// state.
		/// </summary>
		static UserForo.CSTUIF state()
		{
			UserForo foro = new UserForo(303030);
			foro.SetKey(new ZFD1());
			return foro.CheckIn();
		}

		[Fact]
		public void WrongKeyIsRefusedAndTheTrialStays()
		{
			Assert.Equal(UserForo.CSTUIF.TrialPeriod, state());
			bool activated = false;
			using (Clip.Popup.frmActivate form = new Clip.Popup.frmActivate())
			{
				form.OnActivationSuccess += delegate { activated = true; };
				form.Show();
				form.Controls["tbKeyCode"].Text = "ABCD-1234-WXYZ-0000";
				((Button)form.Controls["btnActivate"]).PerformClick();
				Assert.Contains("not valid", form.Controls["lblMessage"].Text);
			}
			Assert.False(activated);
			Assert.Equal(UserForo.CSTUIF.TrialPeriod, state());
		}
	}
}
