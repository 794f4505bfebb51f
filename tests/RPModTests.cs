using System.Diagnostics;
using System.Windows.Forms;
using GTA;
using Xunit;

/// <summary>RPMod's moves and reset; one class, as the tests share the stand-in's game.</summary>
public class RPModTests
{
    private static Ped Press(Vehicle vehicle, bool driving, Keys key)
    {
        Game.PlacePlayer(vehicle, driving);
        new RPMod().PressKey(key);
        return Game.LocalPlayer.Character;
    }

    [Fact]
    public void ZPlaysBackflipForItsLength()
    {
        Stopwatch watch = Stopwatch.StartNew();
        Ped ped = Press(null, false, Keys.Z);
        // The press must block for at least the backflip's 1466 ms, the same time the text is
        // shown.
        Assert.True(watch.ElapsedMilliseconds >= 1466);
        Assert.Equal("lanrilin", ped.Animation.Set);
        Assert.Equal("backflip", ped.Animation.Name);
        Assert.Equal("Backflip!", Game.Text);
        Assert.Equal(1466, Game.TextMs);
    }

    [Fact]
    public void XPlaysFrontflipAndPushesUp()
    {
        Ped ped = Press(null, false, Keys.X);
        Assert.Equal("frontflip", ped.Animation.Name);
        Assert.Equal(6.5f, ped.Velocity.Z);
    }

    /// <summary>
    /// Only driving a car or helicopter expects "" as both set and name; a passenger, or the driver
    /// of a model with neither flag, keeps null because no animation plays.
    /// </summary>
    [Theory]
    [InlineData(true, false, true, "")]
    [InlineData(false, true, true, "")]
    [InlineData(true, false, false, null)]
    [InlineData(false, false, true, null)]
    public void KeyResetsOnlyWhenDrivingCarOrHelicopter(bool isCar, bool isHelicopter, bool driving, string played)
    {
        Vehicle vehicle = new Vehicle { Model = new Model { isCar = isCar, isHelicopter = isHelicopter } };
        Ped ped = Press(vehicle, driving, Keys.Z);
        Assert.Equal(played, ped.Animation.Set);
        Assert.Equal(played, ped.Animation.Name);
    }

    [Fact]
    public void KeyWithoutMovePlaysAndShowsNothing()
    {
        Ped ped = Press(null, false, Keys.A);
        Assert.Null(ped.Animation.Name);
        Assert.Null(Game.Text);
    }
}
