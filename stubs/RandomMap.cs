// Stand-in for the game engine, the host that loads the map script; not the engine itself. It only
// records what the script asks for, so the script builds and its setup can be run and read back.
using System.Collections.Generic;
using System.Linq;

public enum TQTechStatus { ENABLED = 1, RESEARCHED }

public enum TQTriggerLooping { LOOP = 1 }

public enum TQAge { Second = 2, Third }

public class RandomMap {

    /// <summary>The game's unit type names, filled by the host.</summary>
    public List<string> UnitTypes;

    /// <summary>The host's tech id for each age (a TQAge value), filled by the host.</summary>
    public Dictionary<int, int> AgeTechId;

    /// <summary>Per player, the unit types it may build.</summary>
    public Dictionary<int, HashSet<string>> AllowedUnits = new Dictionary<int, HashSet<string>>();

    /// <summary>Per player, the status of each tech id; a tech not listed is disabled.</summary>
    public Dictionary<int, Dictionary<int, int>> TechStatus = new Dictionary<int, Dictionary<int, int>>();

    /// <summary>Names of the triggers created, in order.</summary>
    public List<string> Triggers = new List<string>();

    protected void UtilsCH_ForbidAllUnits(int playerId) {
        AllowedUnits[playerId] = new HashSet<string>();
    }

    protected void UtilsCH_DisableAllCivTech(int playerId) {
        TechStatus[playerId] = new Dictionary<int, int>();
    }

    protected void UtilsCH_EnableUnitTypeBySuffix(int playerId, string suffix) {
        AllowedUnits[playerId].UnionWith(UnitTypes.Where(type => type.EndsWith(suffix)));
    }

    protected void TriggerEffect_SetTechStatus(int playerId, int techId, int status) {
        TechStatus[playerId][techId] = status;
    }

    protected void CreateTrigger(string name, bool isActive, bool isEnabled, bool isConditionless,
        int looping, bool isRunningImmediately, bool isConquest) {
        Triggers.Add(name);
    }

    protected int UtilsCH_GetAgeTechID(int playerId, int age) {
        return AgeTechId[age];
    }
}
