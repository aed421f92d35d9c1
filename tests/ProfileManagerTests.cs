/*
 * Checks that Save writes a group with its font paths and that Load reads them back in the same
 * order.
 */
using System.Linq;
using FontEXPRO;
using Xunit;

namespace Tests
{
    public class ProfileManagerTests
    {
        [Fact]
        public void GroupsSurviveSaveAndLoad()
        {
            Ui.Reset();
            Profile profile = ProfileManager.Instance.AddProfile("Headlines");
            profile.AddFont("/fonts/a.ttf");
            profile.AddFont("/fonts/b.ttf");
            ProfileManager.Instance.Save();
            // Clearing first means the group found below can only come from the saved file.
            ProfileManager.Instance.GetProfileList().Clear();

            Assert.True(ProfileManager.Instance.Load());

            Profile loaded = ProfileManager.Instance.GetProfileList()["Headlines"];
            Assert.Equal(new[] { "/fonts/a.ttf", "/fonts/b.ttf" }, loaded.FontList.ToArray());
        }
    }
}
