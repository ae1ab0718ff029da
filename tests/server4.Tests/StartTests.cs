using server4;
using Xunit;

namespace server4.Tests
{
    public class StartTests
    {
        [Fact]
        public void Start_loads_the_star_map_and_a_new_game_puts_six_players_on_it()
        {
            Hra.Start();
            Assert.True(cmapa.astar.Count > 0);
            Assert.NotNull(cmapa.aplanet.najdi("Vega"));
            chrac human = Hra.NovaHra();
            Assert.Equal(6, caplikace.ahrac.Count);
            Assert.True(((cplanet)cmapa.aplanet.najdi("Vega")).Human);
            Assert.Single(human.afleet);
        }
    }
}
