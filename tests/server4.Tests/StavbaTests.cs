/*
 * Checks a construction of a type with narocnost 10: each call to tah with a production value adds
 * progress, and the call that completes it returns the construction itself, exactly once.
 */
using server4;
using Xunit;

namespace server4.Tests
{
    public class StavbaTests
    {
        [Fact]
        public void Construction_finishes_once_after_its_cost_in_production()
        {
            cdruhstavbapredek druh = new cdruhstavbapredek(1, "Farm");
            druh.narocnost = 10;
            cstavbapredek stavba = new cstavbapredek(druh);
            // The turn count rounds up: 10 at 3 per turn takes 4 turns, and 10 at 2 per turn takes
            // 5.
            Assert.Equal(4, druh.turns(3));
            Assert.Equal(5, druh.turns(2));
            Assert.Null(stavba.tah(3));
            Assert.Null(stavba.tah(3));
            Assert.Null(stavba.tah(3));
            // After three turns at 3 production, 9 of 10 is done, which is 90 percent.
            Assert.Equal(90, stavba.Stavvystavbyproc);
            // The fourth turn completes it and returns the construction itself. Any later call
            // returns null.
            Assert.Same(stavba, stavba.tah(3));
            Assert.True(stavba.Hotovo);
            Assert.Null(stavba.tah(3));
        }
    }
}
