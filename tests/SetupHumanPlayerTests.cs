/*
 * Checks the map script's human-player setup against the example game's techs and units: listed
 * players get exactly the named units and techs, and an unlisted player stays untouched.
 */
using System.Collections.Generic;
using System.Linq;
using Xunit;

public class SetupHumanPlayerTests {

    [Fact]
    public void NamedPlayersGetExactlyTheNamedUnitsAndTechs() {
        RMScript script = Game.NewScript();
        string unnamedUnit = Game.UnitTypes.Last();
        // The preset unit is never named, so player 1 losing it shows that setup clears earlier
        // units.
        script.AllowedUnits[1] = new HashSet<string> { unnamedUnit };
        script.AllowedUnits[2] = new HashSet<string> { unnamedUnit };

        script.SetupHumanPlayers(1, 3);

        // The example's tech ids are list positions: the 22 named techs, then the two age techs.
        var expectedTechs = Enumerable.Range(0, 24)
            .ToDictionary(id => id, id => (int)(id < 22 ? TQTechStatus.ENABLED : TQTechStatus.RESEARCHED));
        foreach (int playerId in new[] { 1, 3 }) {
            // The Order calls let the sets be compared regardless of HashSet order.
            Assert.Equal(Game.UnitTypes.SkipLast(1).Order(), script.AllowedUnits[playerId].Order());
            // Whole-dictionary equality also requires that the unnamed TechChariots, id 24, has no
            // status.
            Assert.Equal(expectedTechs, script.TechStatus[playerId]);
        }
        Assert.Equal(new[] { "Force_Age_2_P1", "Force_Age_2_P3" }, script.Triggers);
        Assert.Equal(new[] { unnamedUnit }, script.AllowedUnits[2]);
        Assert.False(script.TechStatus.ContainsKey(2));
    }

    [Fact]
    public void TechTreeMissingANameThrows() {
        RMScript script = Game.NewScript();
        script.TechTreeId.Remove("TechLoom1");

        Assert.Throws<KeyNotFoundException>(() => script.SetupHumanPlayers(1));
    }
}
