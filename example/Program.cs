/*
 * Places the player according to the first argument, then presses each named key in order on one
 * RPMod, printing each key first.
 */
using System;
using System.Windows.Forms;
using GTA;

/// <summary>Does the hook's part: places the player, creates RPMod and presses keys.</summary>
public static class Program
{
    public static void Main(string[] args)
    {
        string place = args.Length > 0 ? args[0] : "";
        Model model = new Model { isCar = place == "car" || place == "passenger", isHelicopter = place == "helicopter" };
        bool inVehicle = model.isCar || model.isHelicopter || place == "bike";
        Game.PlacePlayer(inVehicle ? new Vehicle { Model = model } : null, place != "passenger");
        RPMod script = new RPMod();
        // In a vehicle, args[0] names the place and is skipped; on foot it is pressed as a key, so
        // "Z X" presses both keys.
        for (int i = inVehicle ? 1 : 0; i < args.Length; i++)
        {
            Console.WriteLine("key: " + args[i]);
            script.PressKey((Keys)Enum.Parse(typeof(Keys), args[i]));
        }
    }
}
