/*
 * Two language values, czech and english, selectable for the game.
 */
namespace server4
{
    public enum TypJazyk { czech, english }
}
