// Stand-in for the device's touch screen: DesktopGL feeds nothing to TouchPanel, so an SDL event
// watch turns a mouse press, drag and release into a touch Pressed, Moved and Released, handed to
// MonoGame's internal TouchPanel.AddEvent. A held button then reads as Moved each frame.
using System;
using System.Reflection;
using System.Runtime.InteropServices;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input.Touch;

namespace Android.App
{
    public static class TouchScreen
    {
        const int MouseMotion = 0x400, MouseButtonDown = 0x401, MouseButtonUp = 0x402;

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        delegate int EventFilter(IntPtr userdata, IntPtr sdlEvent);

        [DllImport("libSDL2-2.0.so.0")]
        static extern void SDL_AddEventWatch(EventFilter filter, IntPtr userdata);

        static readonly EventFilter watch = Watch;
        static readonly MethodInfo addEvent = typeof(TouchPanel).GetMethod("AddEvent", BindingFlags.Static | BindingFlags.NonPublic,
            new[] { typeof(int), typeof(TouchLocationState), typeof(Vector2) });

        public static void Start() => SDL_AddEventWatch(watch, IntPtr.Zero);

        public static void Touch(TouchLocationState state, Vector2 position) => addEvent.Invoke(null, new object[] { 0, state, position });

        static int Watch(IntPtr userdata, IntPtr sdlEvent)
        {
            // Mouse button and motion events hold x and y at bytes 20 and 24; a motion event holds
            // the pressed buttons at byte 16.
            var position = new Vector2(Marshal.ReadInt32(sdlEvent, 20), Marshal.ReadInt32(sdlEvent, 24));
            switch (Marshal.ReadInt32(sdlEvent))
            {
                case MouseButtonDown: Touch(TouchLocationState.Pressed, position); break;
                case MouseButtonUp: Touch(TouchLocationState.Released, position); break;
                case MouseMotion when Marshal.ReadInt32(sdlEvent, 16) != 0: Touch(TouchLocationState.Moved, position); break;
            }
            return 1;
        }
    }
}
