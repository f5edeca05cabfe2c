using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Alderon;
using ConfigDLL;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Alderon.Tests
{
    static class Game
    {
        // Starts AL:Deron as a player does, in the given scene, with the keys on standard input; returns what it printed.
        public static string Play(SystemData.GAME_STATE scene, string keys, ConfigData config = null)
        {
            // Written before Main so the game reads these settings. Null saves the defaults.
            ConfigFunctions.Save("Gamedata.dat", config ?? new ConfigData());
            SystemData.GameState = scene;
            SystemData.Exit_Flag = false;
            SystemData.cLib = new Character_Library(); // a new process's library, armed once by Initialize
            StringWriter output = new StringWriter();
            Console.SetOut(output);
            // The DxLib stub reads key lines from Console.In, so Main returns when this input runs
            // out or the game exits.
            Console.SetIn(new StringReader(keys));
            Program.Main();
            return output.ToString();
        }

        // A key pressed in a VelleTor box, as Windows Forms raises it.
        public static KeyEventArgs Press(Control box, Keys key)
        {
            KeyEventArgs e = new KeyEventArgs(key);
            // OnKeyDown is protected, so it is invoked through reflection. This runs the KeyDown
            // handlers as a real key press would.
            typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(box, new object[] { e });
            return e;
        }
    }
}
