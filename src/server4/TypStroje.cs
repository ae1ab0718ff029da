/*
 * Machine kinds; ctrida.typ holds one, and designs are filtered by them.
 */
namespace server4
{
    public enum TypStroje { Ship, Fighter, Tank, Infantry, Spacestation }
}
