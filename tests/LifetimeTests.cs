/*
 * Checks the Professional renderer's fonts through FontRenderer, which can replace the default
 * font and call the settings handler directly. The bold font must be kept between reads, rebuilt
 * after a settings change or a new default font, and both fonts must read null after Dispose,
 * which is allowed to run twice.
 */
using System.Drawing;
using Microsoft.Win32;
using Xunit;

namespace DigitalRune.Windows.Docking.Tests
{
  public class LifetimeTests
  {
    /// <summary>
    /// Opens the fonts and the settings handler to the tests, as the system and subclasses see
    /// them.
    /// </summary>
    private class FontRenderer : DockPanelProfessionalRenderer
    {
      public Font Font;

      protected override Font DefaultFont
      {
        // While Font is null, the base default font is used.
        get { return Font ?? base.DefaultFont; }
      }

      public Font Regular { get { return DefaultFont; } }

      public Font Bold { get { return DefaultFontBold; } }

      public void ChangeSettings()
      {
        // Calls the handler directly, so the test does not depend on a real system event.
        OnUserPreferenceChanged(null, new UserPreferenceChangedEventArgs(UserPreferenceCategory.Window));
      }
    }


    [Fact]
    public void SettingsChangeRebuildsTheBoldFontAndDisposeFreesTheFontsOnce()
    {
      var renderer = new FontRenderer();
      Font bold = renderer.Bold;

      // Reading again without any change returns the same instance.
      Assert.Same(bold, renderer.Bold);
      renderer.ChangeSettings();
      Font rebuilt = renderer.Bold;
      Assert.NotSame(bold, rebuilt);
      Assert.True(rebuilt.Bold);

      renderer.Dispose();
      Assert.Null(renderer.Regular);
      Assert.Null(renderer.Bold);
      // A second Dispose must not throw.
      renderer.Dispose();
    }


    [Fact]
    public void BoldFontFollowsANewDefaultFont()
    {
      using (var renderer = new FontRenderer())
      {
        Font bold = renderer.Bold;
        // Only the overridden property changes and no settings event fires, so the bold font has
        // to follow the new default font on its own.
        renderer.Font = new Font(FontFamily.GenericSerif, 20F);

        Assert.NotSame(bold, renderer.Bold);
        Assert.Equal(20F, renderer.Bold.Size);
        Assert.True(renderer.Bold.Bold);
      }
    }
  }
}
