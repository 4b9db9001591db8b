// Stand-in for MonoGame's Android activity: OnCreate makes it the current activity, which the
// game reaches as Game.Activity, as on Android.
using Android.App;
using Android.OS;

namespace Microsoft.Xna.Framework
{
    public class AndroidGameActivity : Activity
    {
        internal static AndroidGameActivity Current;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            Current = this;
        }
    }

    public static class AndroidGameExtensions
    {
        extension(Game)
        {
            public static AndroidGameActivity Activity => AndroidGameActivity.Current;
        }
    }
}
