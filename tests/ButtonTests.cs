/*
 * Checks DrawButton across looks and states: which states fill the middle and frame the edge, how
 * the glyph is recoloured, and the look's own colours and offsets. Paint.Glyph supplies the test
 * image, whose black, blue and top-left colours are each checked.
 */
using System;
using System.Drawing;
using Xunit;

namespace DigitalRune.Windows.Docking.Tests
{
  public class ButtonTests
  {
    /// <summary>
    /// The button starts at 0,0, as callers translate the Graphics before drawing.
    /// </summary>
    private static readonly Rectangle _button = new Rectangle(0, 0, 15, 15);


    [Fact]
    public void DrawsTheRecolouredGlyphOnTheLooksBackground()
    {
      var table = new DockPanelProfessionalColorTable();
      using (var renderer = new DockPanelProfessionalRenderer())
      {
        // White is passed as the back colour, yet the expected fills come from the look's table.
        Bitmap hot = Paint.Draw(15, 15, g => renderer.DrawButton(g, _button, DockPanelButtonState.Hot, Paint.Glyph(), Color.Red, Color.White));
        Bitmap pressed = Paint.Draw(15, 15, g => renderer.DrawButton(g, _button, DockPanelButtonState.Pressed, Paint.Glyph(), Color.Red, Color.White));

        Paint.AssertPixel(Color.Red, hot, 7, 7);
        // Hot fills with ButtonSelectedHighlight and frames the left edge. Pressed fills with
        // ButtonPressed and frames the right edge at 14.
        Paint.AssertPixel(table.ButtonSelectedHighlight, hot, 3, 3);
        Paint.AssertPixel(table.ButtonSelectedHighlightBorder, hot, 0, 3);
        Paint.AssertPixel(table.ButtonPressed, pressed, 3, 3);
        Paint.AssertPixel(table.ButtonPressedBorder, pressed, 14, 3);
      }
    }


    /// <summary>
    /// filled is whether the middle pixel is drawn and framed is whether the left edge is. Hidden
    /// draws nothing in every look. Disabled is framed only in Professional, framed and filled in
    /// Office 2007, and blank in System. System frames Hot and Pressed without filling them.
    /// </summary>
    [Theory]
    [InlineData("Professional", "Normal", false, false)]
    [InlineData("Professional", "Hidden", false, false)]
    [InlineData("Professional", "Hot", true, true)]
    [InlineData("Professional", "Pressed", true, true)]
    [InlineData("Professional", "Disabled", false, true)]
    [InlineData("Office2007", "Normal", false, false)]
    [InlineData("Office2007", "Hidden", false, false)]
    [InlineData("Office2007", "Hot", true, true)]
    [InlineData("Office2007", "Pressed", true, true)]
    [InlineData("Office2007", "Disabled", true, true)]
    [InlineData("System", "Normal", false, false)]
    [InlineData("System", "Hidden", false, false)]
    [InlineData("System", "Hot", false, true)]
    [InlineData("System", "Pressed", false, true)]
    [InlineData("System", "Disabled", false, false)]
    public void BackgroundPerLookAndState(string look, string state, bool filled, bool framed)
    {
      using (DockPanelRenderer renderer = Paint.CreateRenderer(look))
      {
        // A null image keeps the glyph out, so only the background is tested.
        Bitmap button = Paint.Draw(15, 15, g => renderer.DrawButton(g, _button, (DockPanelButtonState)Enum.Parse(typeof(DockPanelButtonState), state), null, Color.Red, Color.White));

        Assert.Equal(filled, button.GetPixel(7, 7).ToArgb() != Paint.Blank.ToArgb());
        Assert.Equal(framed, button.GetPixel(0, 7).ToArgb() != Paint.Blank.ToArgb());
      }
    }


    [Theory]
    [InlineData("Professional")]
    [InlineData("Office2007")]
    [InlineData("System")]
    public void GlyphBlackTakesTheForeColourAndTheTopLeftColourTurnsTransparent(string look)
    {
      using (DockPanelRenderer renderer = Paint.CreateRenderer(look))
      {
        Bitmap button = Paint.Draw(15, 15, g => renderer.DrawButton(g, _button, DockPanelButtonState.Normal, Paint.Glyph(), Color.Red, Color.White));

        // The glyph's black turns red, its blue stays, and its top-left colour leaves the pixel at
        // 3,3 blank, since Normal draws no background.
        Paint.AssertPixel(Color.Red, button, 7, 7);
        Paint.AssertPixel(Color.Blue, button, 10, 10);
        Paint.AssertPixel(Paint.Blank, button, 3, 3);
      }
    }


    [Fact]
    public void SystemLookShiftsThePressedGlyphOnePixelRight()
    {
      using (var renderer = new DockPanelSystemRenderer())
      {
        Bitmap button = Paint.Draw(15, 15, g => renderer.DrawButton(g, _button, DockPanelButtonState.Pressed, Paint.Glyph(), Color.Red, Color.White));

        // The red pixel moves from 7,7 to 8,7.
        Paint.AssertPixel(Color.Red, button, 8, 7);
        Paint.AssertPixel(Paint.Blank, button, 7, 7);
      }
    }
  }
}
