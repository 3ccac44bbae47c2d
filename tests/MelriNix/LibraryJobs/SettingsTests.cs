/*
 * Checks that cls_ApplicationSettings saves the sync interval together with the theme set through
 * Application_Color, and that loading restores both. A second save replaces the single settings
 * row instead of adding one.
 */
using MelriNix.Classes;
using MelriNix.Classes.baLayer.OnlineSync;
using Xunit;

namespace Taldalin.Tests.LibraryJobs
{
    public class SettingsTests : LibraryJobTest
    {
        [Fact]
        public void The_sync_interval_and_the_theme_are_saved_and_loaded()
        {
            using (cls_ApplicationSettings settings = new cls_ApplicationSettings())
            {
                Application_Color.Set_Color(Application_Color.Theme_Green);
                settings.Application_Settings_Save(30);
                Application_Color.Set_Color(Application_Color.Theme_Blue);
                // Loading the saved settings brings back Green, overriding the Blue chosen after
                // the save.
                settings.Set_Automatic_sync_frequency();
                Assert.Equal(Application_Color.Theme_Green, Application_Color.SelectedTheme_Color_Index);
                Assert.Equal("#9eab7d", Application_Color.SelectedApplication_Color_Dark);
                Assert.Equal(30, settings.Get_sync_frequency());

                Application_Color.Set_Color(Application_Color.Theme_Red);
                // The string overload saves as well, and the table still holds one row afterwards.
                settings.Application_Settings_Save("60");
                Assert.Equal(1, Rows("Select * from Application_Settings").Rows.Count);
                // Index 9 is not one of the named themes used here; the colors asserted next are
                // what it is expected to give.
                Application_Color.Set_Color(9);
                Assert.Equal("#1F497D", Application_Color.SelectedApplication_Color_Dark);
                Assert.Equal(60, settings.Get_sync_frequency());
                Assert.Equal("#c3b9b8", Application_Color.SelectedApplication_Color_Light);
                // Application_Color is static and shared, so the theme is set back to Blue for
                // later tests.
                Application_Color.Set_Color(Application_Color.Theme_Blue);
            }
        }
    }
}
