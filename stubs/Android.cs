// Stand-in for the Android platform (Android.App, Android.OS, Android.Views, Android.Content.PM,
// Android.Content.Res), Java.Lang.Object and Xamarin.Essentials.Platform: the members the game
// calls, so that it runs on MonoGame DesktopGL. Assets.Open reads the program's Assets/ folder.
using System;
using System.IO;
using Android.Content.Res;
using Android.OS;
using Android.Views;

namespace Android.App
{
    public class Activity
    {
        public Window Window { get; } = new Window();
        public bool Immersive { get; set; }
        public AssetManager Assets { get; } = new AssetManager();

        protected virtual void OnCreate(Bundle savedInstanceState) { }

        // What the device does when it starts the activity.
        internal void Create(Bundle savedInstanceState) => OnCreate(savedInstanceState);

        /// <summary>
        /// This does nothing here, while Android's SetContentView puts the view on screen.
        /// </summary>
        public void SetContentView(View view) { }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class ActivityAttribute : Attribute
    {
        public string Label { get; set; }
        public bool MainLauncher { get; set; }
        public string Icon { get; set; }
        public string Theme { get; set; }
        public bool AlwaysRetainTaskState { get; set; }
        public Android.Content.PM.LaunchMode LaunchMode { get; set; }
        public Android.Content.PM.ScreenOrientation ScreenOrientation { get; set; }
        public Android.Content.PM.ConfigChanges ConfigurationChanges { get; set; }
    }
}

namespace Android.Content.PM
{
    public enum LaunchMode { SingleInstance = 3 }
    public enum ScreenOrientation { Landscape = 0 }
    [Flags]
    public enum ConfigChanges { Keyboard = 16, KeyboardHidden = 32, Orientation = 128, ScreenLayout = 256, ScreenSize = 1024 }
}

namespace Android.Content.Res
{
    public class AssetManager
    {
        /// <summary>
        /// This reads a plain file under the program folder, while Android's AssetManager reads
        /// assets packed in the app.
        /// </summary>
        public Stream Open(string fileName) => File.OpenRead(Path.Combine(AppContext.BaseDirectory, "Assets", fileName));
    }
}

namespace Android.OS
{
    public class Bundle { }
}

namespace Android.Views
{
    public class Window
    {
        public View DecorView { get; } = new View();
    }

    public class View
    {
        public StatusBarVisibility SystemUiVisibility { get; set; }
    }

    public enum StatusBarVisibility { Visible = 0 }

    [Flags]
    public enum SystemUiFlags { HideNavigation = 2, Fullscreen = 4, Immersive = 2048, ImmersiveSticky = 4096 }
}

namespace Java.Lang
{
    public class Object { }
}

namespace Xamarin.Essentials
{
    public static class Platform
    {
        public static void Init(Android.App.Activity activity, Bundle bundle) { }
    }
}
