// Stand-in for the Android device: starts the touch screen stand-in, creates the activity marked
// MainLauncher = true and calls its OnCreate. An optional first argument names the
// GameState.StateGame to start in (e.g. Test for the joystick test screen).
using System;
using System.Linq;
using System.Reflection;
using JurassicDream;

namespace Android.App
{
    public static class Launcher
    {
        public static void Main(string[] args)
        {
            if (args.Length > 0)
                GameState.stateGame = Enum.Parse<GameState.StateGame>(args[0]);
            TouchScreen.Start();
            var activityType = typeof(Launcher).Assembly.GetTypes()
                .Single(t => t.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true);
            ((Activity)Activator.CreateInstance(activityType)).Create(null);
        }
    }
}
