/*
 * Plays named animations from the lanrilin animation set when the player presses certain keys
 * while on foot. The constructor wires the key, tick, drawing and console events to their handlers
 * and sets the script interval to 10. On each key press, keyDown polls the keyboard state for
 * eight keys in a fixed order. For every key that is held, it shows an on-screen message through
 * msg, starts the matching animation, and for two of the moves pushes the character upward. It
 * then calls Wait for the same number of milliseconds that the message stays on screen.
 */
using System;
using System.Windows.Forms;
using GTA;

/// <summary>
/// Script that plays acrobatic animations from the lanrilin set on key presses while the player is
/// on foot.
/// </summary>
public class RPMod : Script
{
    /// <summary>
    /// Upward force multiplier for the frontflip and gainer moves; it starts at 1 and is
    /// overwritten with 6.5 or 7 just before each use, so no move reads a value left by another.
    /// </summary>
    private double force;

    public RPMod()
    {
        this.KeyDown += new GTA.KeyEventHandler(keyDown);
        this.KeyUp += new GTA.KeyEventHandler(keyUp);
        this.Tick += new EventHandler(general_tick);
        this.PerFrameDrawing += new GTA.GraphicsEventHandler(perFrameDrawing);
        this.ConsoleCommand += new GTA.ConsoleEventHandler(console_CMD);
        force = 1;
        Interval = 10;
    }

    public void keyDown(object sender, GTA.KeyEventArgs e)
    {
        // The checks call Game.isKeyPressed rather than reading the event's key, so if several of
        // these keys are held at once, every matching block runs in turn, each one after the
        // previous block's Wait.
        if (!Player.Character.isInVehicle())
        {
            if (GTA.Game.isKeyPressed(Keys.Z))
            {
                msg("Backflip!", 1466);
                string animName = "backflip";
                AnimationSet anim = new AnimationSet("lanrilin");
                Player.Character.Animation.Play(anim, animName, 8.0F, GTA.AnimationFlags.Unknown01);
                // Wait keeps this handler paused for the message duration, 1466 ms here, so the
                // animation has time to play before any later block in the handler runs.
                Wait(1466);
            }
            if (GTA.Game.isKeyPressed(Keys.X))
            {
                msg("Frontflip!", 833);
                string animName = "frontflip";
                AnimationSet anim = new AnimationSet("lanrilin");
                Player.Character.Animation.Play(anim, animName, 8.0F, GTA.AnimationFlags.Unknown01);
                force = 6.5;
                // Vector3.WorldUp scaled by 6.5 gives the vector (0, 0, 6.5), which lifts the
                // character as the flip starts.
                Player.Character.ApplyForce(Vector3.WorldUp * (float)force);
                Wait(833);
            }
            if (GTA.Game.isKeyPressed(Keys.B))
            {
                msg("Gainer!", 900);
                string animName = "gainer";
                AnimationSet anim = new AnimationSet("lanrilin");
                Player.Character.Animation.Play(anim, animName, 8.0F, GTA.AnimationFlags.Unknown01);
                // The gainer uses a slightly stronger push than the frontflip, 7 against 6.5, with
                // the same direction.
                force = 7;
                Player.Character.ApplyForce(Vector3.WorldUp * (float)force);
                Wait(900);
            }
            if (GTA.Game.isKeyPressed(Keys.N))
            {
                msg("Backhandstand + double backflip!", 3333);
                string animName = "flip_to_double";
                AnimationSet anim = new AnimationSet("lanrilin");
                Player.Character.Animation.Play(anim, animName, 8.0F, GTA.AnimationFlags.Unknown01);
                Wait(3333);
            }
            if (GTA.Game.isKeyPressed(Keys.M))
            {
                msg("10x backhandstand + fulltwist!", 13466);
                string animName = "combo1";
                AnimationSet anim = new AnimationSet("lanrilin");
                Player.Character.Animation.Play(anim, animName, 8.0F, GTA.AnimationFlags.Unknown01);
                Wait(13466);
            }
            if (GTA.Game.isKeyPressed(Keys.Oemcomma))
            {
                msg("backflip 360 + backflip + full twist!", 3333);
                string animName = "combo2";
                AnimationSet anim = new AnimationSet("lanrilin");
                Player.Character.Animation.Play(anim, animName, 8.0F, GTA.AnimationFlags.Unknown01);
                Wait(3333);
            }
            if (GTA.Game.isKeyPressed(Keys.OemPeriod))
            {
                msg("corkscrew + butterfly twist + st butterfly twist", 7433);
                string animName = "combo3";
                AnimationSet anim = new AnimationSet("lanrilin");
                Player.Character.Animation.Play(anim, animName, 8.0F, GTA.AnimationFlags.Unknown01);
                Wait(7433);
            }
            if (GTA.Game.isKeyPressed(Keys.OemBackslash))
            {
                msg("backhandstand", 1280);
                string animName = "backhandstand";
                AnimationSet anim = new AnimationSet("lanrilin");
                Player.Character.Animation.Play(anim, animName, 8.0F, GTA.AnimationFlags.Unknown01);
                Wait(1280);
            }
        }
        else
        {
            if ((Player.Character.CurrentVehicle.Model.isHelicopter | Player.Character.CurrentVehicle.Model.isCar) & Player.Character.CurrentVehicle.GetPedOnSeat(GTA.VehicleSeat.Driver) == Player.Character)
            {
                string animName = "";
                AnimationSet anim = new AnimationSet("");
                Player.Character.Animation.Play(anim, animName, 8.0F, GTA.AnimationFlags.Unknown01);
            }
        }
    }

    public void keyUp(object sender, GTA.KeyEventArgs e)
    {
    }

    private void general_tick(object sender, EventArgs e)
    {
    }

    private void console_CMD(object sender, GTA.ConsoleEventArgs e)
    {
    }

    private void perFrameDrawing(object sender, GTA.GraphicsEventArgs e)
    {
    }

    private void msg(string sMsg, int time)
    {
        // Shows sMsg at once for time milliseconds through a native game call, with the text
        // passed as a literal string.
        GTA.Native.Function.Call("PRINT_STRING_WITH_LITERAL_STRING_NOW", "STRING", sMsg, time, 1);
    }
}
