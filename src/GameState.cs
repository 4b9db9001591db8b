/*
 * Static state shared by the screens: MainMenu.Update changes stateGame on touches, and TestGame
 * stores JoyState directions it derives from a drag.
 */
namespace JurassicDream
{
    public class GameState
    {
        /// <summary>
        /// Unassigned, it starts at Intro, the enum's zero value.
        /// </summary>
        public static StateGame stateGame;
        public static bool czyReklama = true;
        public enum StateGame
        {
            Intro,
            MainMenu,
            GameLevel,
            Quit,
            Exit,
            Test,
            EndGame,
            ChooseGrp
        }
        public enum JoyState
        {
            Clear,
            Up,
            Down,
            Right,
            Left,
            UpRight,
            UpLeft,
            DownRight,
            DownLeft
        }
    }
}
