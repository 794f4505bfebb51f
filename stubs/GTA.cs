// Stand-in of the game and its .NET script hook, which cannot run here: what rpmod.cs calls and the
// host's side. What the game would show is written to the console and kept as the game's state.
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;

namespace GTA
{
    public delegate void KeyEventHandler(object sender, KeyEventArgs e);
    public delegate void GraphicsEventHandler(object sender, GraphicsEventArgs e);
    public delegate void ConsoleEventHandler(object sender, ConsoleEventArgs e);

    /// <summary>A key that the host hands to a script.</summary>
    public class KeyEventArgs : EventArgs
    {
    }

    /// <summary>A frame that the host draws.</summary>
    public class GraphicsEventArgs : EventArgs
    {
    }

    /// <summary>A command typed in the hook's console.</summary>
    public class ConsoleEventArgs : EventArgs
    {
    }

    /// <summary>A script that the hook creates and whose events it raises.</summary>
    public class Script
    {
        public event KeyEventHandler KeyDown;
        public event KeyEventHandler KeyUp;
#pragma warning disable 67 // raised by the game's frames and console, which nothing here needs
        public event EventHandler Tick;
        public event GraphicsEventHandler PerFrameDrawing;
        public event ConsoleEventHandler ConsoleCommand;
#pragma warning restore 67
        public int Interval;

        public Player Player = Game.LocalPlayer;

        public void Wait(int ms)
        {
            Thread.Sleep(ms);
        }

        // Host's side: the key is held down while the KeyDown handlers run, then released.
        public void PressKey(Keys key)
        {
            Game.held.Add(key);
            KeyDown?.Invoke(this, new KeyEventArgs());
            Game.held.Remove(key);
            KeyUp?.Invoke(this, new KeyEventArgs());
        }
    }

    /// <summary>The game: the keys held, the local player and the text shown.</summary>
    public static class Game
    {
        internal static readonly HashSet<Keys> held = new HashSet<Keys>();
        public static readonly Player LocalPlayer = new Player();
        public static string Text;
        public static int TextMs;

        public static bool isKeyPressed(Keys key)
        {
            return held.Contains(key);
        }

        // Host's side: a new ped and screen, on foot when vehicle is null, else in the vehicle,
        // driving it or beside another driver.
        public static void PlacePlayer(Vehicle vehicle, bool driving)
        {
            LocalPlayer.Character = new Ped();
            Text = null;
            if (vehicle != null)
            {
                LocalPlayer.Character.CurrentVehicle = vehicle;
                vehicle.Driver = driving ? LocalPlayer.Character : new Ped();
            }
        }
    }

    /// <summary>The local player.</summary>
    public class Player
    {
        public Ped Character = new Ped();
    }

    /// <summary>A person in the game, with its current animation and velocity.</summary>
    public class Ped
    {
        public Vehicle CurrentVehicle;
        public readonly PedAnimation Animation = new PedAnimation();
        public Vector3 Velocity;

        public bool isInVehicle()
        {
            return CurrentVehicle != null;
        }

        public void ApplyForce(Vector3 force)
        {
            Velocity = new Vector3(Velocity.X + force.X, Velocity.Y + force.Y, Velocity.Z + force.Z);
            Console.WriteLine("force: {0} {1} {2}", force.X, force.Y, force.Z);
        }
    }

    /// <summary>A ped's current animation: its set and name, null until one is played.</summary>
    public class PedAnimation
    {
        public string Set;
        public string Name;

        public void Play(AnimationSet set, string name, float speed, AnimationFlags flags)
        {
            Set = set.Name;
            Name = name;
            Console.WriteLine("animation: \"{0}\" \"{1}\"", Set, Name);
        }
    }

    /// <summary>A named set of animations.</summary>
    public class AnimationSet
    {
        public readonly string Name;

        public AnimationSet(string name)
        {
            Name = name;
        }
    }

    public enum AnimationFlags
    {
        Unknown01
    }

    /// <summary>A vehicle, its model and its driver.</summary>
    public class Vehicle
    {
        public Model Model;
        public Ped Driver;

        public Ped GetPedOnSeat(VehicleSeat seat)
        {
            // The driver's is the only seat here.
            return Driver;
        }
    }

    /// <summary>What kind of vehicle a model is.</summary>
    public class Model
    {
        public bool isCar;
        public bool isHelicopter;
    }

    public enum VehicleSeat
    {
        Driver
    }

    /// <summary>A vector in the game's world, whose Z points up.</summary>
    public struct Vector3
    {
        public float X, Y, Z;

        public Vector3(float x, float y, float z)
        {
            X = x;
            Y = y;
            Z = z;
        }

        public static readonly Vector3 WorldUp = new Vector3(0, 0, 1);

        public static Vector3 operator *(Vector3 v, float f)
        {
            return new Vector3(v.X * f, v.Y * f, v.Z * f);
        }
    }
}

namespace GTA.Native
{
    /// <summary>Calls the game's native functions by name.</summary>
    public static class Function
    {
        public static void Call(string name, params object[] args)
        {
            if (name != "PRINT_STRING_WITH_LITERAL_STRING_NOW")
            {
                throw new NotSupportedException(name);
            }
            // ("STRING", text, ms, 1): the text is shown at once for ms, replacing what was shown.
            Game.Text = (string)args[1];
            Game.TextMs = (int)args[2];
            Console.WriteLine("text: \"{0}\" for {1} ms", Game.Text, Game.TextMs);
        }
    }
}
