/*
 * Two field kinds a map may hold: ground or space.
 */
namespace server4
{
    public enum TypPole { Ground, Space }
}
