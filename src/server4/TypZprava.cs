/*
 * Named message kinds, from NewGame to Scorpion_discover, one per event.
 */
namespace server4
{
    public enum TypZprava { NewGame, Colonize, Pribeh_battlestar_lost, Pirates_first, Pirates_base, Scorpion_help, Scorpion_discover }
}
