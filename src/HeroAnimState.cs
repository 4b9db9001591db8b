/*
 * Holds one static State value shared by all code; unassigned, it starts at Attack, the first
 * member.
 */
namespace JurassicDream
{
    public class HeroAnimState
    {
        public static State state;
        public enum State
        {
            Attack,
            Die,
            Dizzy,
            Idle,
            Jump,
            Run,
            Ladder
        }
    }
}
