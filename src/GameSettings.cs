/*
 * Compile-time constants; MainMenu and TestGame take their 800 by 480 design resolution from
 * screenWidth and screenHeight.
 */
namespace JurassicDream
{
    public class GameSettings
    {
        public const int screenWidth = 800;
        public const int screenHeight = 480;
        public const int kafelSize = 64;
        public const int kafelIlWidth = 15;
        public const int kafelIlHeight = 10;
        
        public const float playerSpeed = 3f;
    }
}
