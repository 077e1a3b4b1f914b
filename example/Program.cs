// Does the game's part for the map script: hands it a small tech tree and unit list, runs the
// entry for the human player ids on the command line, and prints what each player was given.
using System;
using System.Linq;

public static class Game {

    /// <summary>Every tech name the script looks up, the two age techs, then one the script does not name.</summary>
    public static readonly string[] TechNames = ("TechTower2 TechTower3 TechGatherBerry1 TechHunting1 "
        + "TechGatherWood1 TechGatherWood2 TechGatherGold1 TechGatherGold2 TechGatherStone1 TechGatherStone2 "
        + "TechGatherStone3 TechGatherFarm1 TechGatherFarm2 TechGreekFire TechMurderHoles TechPhilosophy "
        + "TechMarketExchance1 TechMarketExchance2 TechWheelbarrow1 TechWheelbarrow2 TechLoom1 "
        + "BabylonTechArithmetic1 TechAge2 TechAge3 TechChariots").Split(' ');

    /// <summary>A civ-prefixed unit type for each suffix the script enables, then one it does not.</summary>
    public static readonly string[] UnitTypes = ("Bldg_Ziggurat Bldg_Temple2 Bldg_Temple3 Bldg_Academy "
        + "Bldg_StoreHouse Bldg_House Bldg_Lookouttower Bldg_GuardTower Bldg_Fortress Bldg_Market Civ_Villager "
        + "Civ_Engineer Civ_Oxcart Bldg_GoldMine Spc_PriestRa Mil_Chariot").Split(' ')
        .Select(suffix => "Babylon_" + suffix).ToArray();

    /// <summary>The script as the game hands it over: tech tree, unit types and age techs filled in.</summary>
    public static RMScript NewScript() {
        var techTree = TechNames.Select((name, id) => (name, id)).ToDictionary(tech => tech.name, tech => tech.id);
        return new RMScript {
            TechTreeId = techTree,
            UnitTypes = UnitTypes.ToList(),
            AgeTechId = new() { [(int)TQAge.Second] = techTree["TechAge2"], [(int)TQAge.Third] = techTree["TechAge3"] },
        };
    }

    public static void Main(string[] args) {
        RMScript script = NewScript();
        int[] playerIds = args.Select(int.Parse).ToArray();
        script.SetupHumanPlayers(playerIds);
        foreach (int playerId in playerIds) {
            Console.WriteLine($"Player {playerId} units: {string.Join(", ", script.AllowedUnits[playerId])}");
            foreach (var (techId, status) in script.TechStatus[playerId]) {
                Console.WriteLine($"  {TechNames[techId]}: {(TQTechStatus)status}");
            }
        }
        Console.WriteLine($"Triggers: {string.Join(", ", script.Triggers)}");
    }
}
