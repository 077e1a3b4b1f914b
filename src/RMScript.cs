/*
 * Builds the starting tech tree for each human player. SetupHumanPlayers loops over the given ids
 * and calls SetupHumanPlayer once per id. That method first forbids every unit and disables every
 * civ tech, then enables a fixed list of unit types and techs. Last, it creates a per-player
 * looping trigger and marks the second and third age techs as researched. Tech names are turned
 * into ids through the shared TechTreeId map, so that map must be filled before any setup call.
 */
using System.Collections.Generic;

public partial class RMScript: RandomMap {

    /// <summary>
    /// Maps tech names to tech ids. Every name read in SetupHumanPlayer must be a key, because the
    /// indexer throws KeyNotFoundException on a missing name. The field must also be assigned, or
    /// the first lookup throws NullReferenceException.
    /// </summary>
    public Dictionary<string, int> TechTreeId;

    /// <summary>
    /// Called by the game with its human players' ids; each one is set up on its own.
    /// </summary>
    public void SetupHumanPlayers(params int[] playerIds) {
        // An empty call does nothing. A repeated id is set up again, and CreateTrigger then gets
        // the same trigger name twice.
        foreach (int playerId in playerIds) {
            SetupHumanPlayer(playerId);
        }
    }

    private void SetupHumanPlayer(int playerId) {
        // The blanket forbid and disable run first. The enable calls below then turn back on only
        // the named unit types and techs.
        UtilsCH_ForbidAllUnits(playerId);
        UtilsCH_DisableAllCivTech(playerId);

        // Types are matched by name suffix, so each string names the end of a unit type name.
        UtilsCH_EnableUnitTypeBySuffix(playerId, "Bldg_Ziggurat");
        UtilsCH_EnableUnitTypeBySuffix(playerId, "Bldg_Temple2");
        UtilsCH_EnableUnitTypeBySuffix(playerId, "Bldg_Temple3");
        UtilsCH_EnableUnitTypeBySuffix(playerId, "Bldg_Academy");
        UtilsCH_EnableUnitTypeBySuffix(playerId, "Bldg_StoreHouse");
        UtilsCH_EnableUnitTypeBySuffix(playerId, "Bldg_House");
        UtilsCH_EnableUnitTypeBySuffix(playerId, "Bldg_Lookouttower");
        UtilsCH_EnableUnitTypeBySuffix(playerId, "Bldg_GuardTower");
        UtilsCH_EnableUnitTypeBySuffix(playerId, "Bldg_Fortress");
        UtilsCH_EnableUnitTypeBySuffix(playerId, "Bldg_Market");

        UtilsCH_EnableUnitTypeBySuffix(playerId, "Civ_Villager");
        UtilsCH_EnableUnitTypeBySuffix(playerId, "Civ_Engineer");
        UtilsCH_EnableUnitTypeBySuffix(playerId, "Civ_Oxcart");

        UtilsCH_EnableUnitTypeBySuffix(playerId, "Bldg_GoldMine");
        UtilsCH_EnableUnitTypeBySuffix(playerId, "Spc_PriestRa");

        // Each technology is given the ENABLED status, not RESEARCHED.
        TriggerEffect_SetTechStatus(playerId, TechTreeId["TechTower2"], (int)TQTechStatus.ENABLED);
        TriggerEffect_SetTechStatus(playerId, TechTreeId["TechTower3"], (int)TQTechStatus.ENABLED);

        TriggerEffect_SetTechStatus(playerId, TechTreeId["TechGatherBerry1"], (int)TQTechStatus.ENABLED);
        TriggerEffect_SetTechStatus(playerId, TechTreeId["TechHunting1"], (int)TQTechStatus.ENABLED);
        TriggerEffect_SetTechStatus(playerId, TechTreeId["TechGatherWood1"], (int)TQTechStatus.ENABLED);
        TriggerEffect_SetTechStatus(playerId, TechTreeId["TechGatherWood2"], (int)TQTechStatus.ENABLED);
        TriggerEffect_SetTechStatus(playerId, TechTreeId["TechGatherGold1"], (int)TQTechStatus.ENABLED);
        TriggerEffect_SetTechStatus(playerId, TechTreeId["TechGatherGold2"], (int)TQTechStatus.ENABLED);
        TriggerEffect_SetTechStatus(playerId, TechTreeId["TechGatherStone1"], (int)TQTechStatus.ENABLED);
        TriggerEffect_SetTechStatus(playerId, TechTreeId["TechGatherStone2"], (int)TQTechStatus.ENABLED);
        TriggerEffect_SetTechStatus(playerId, TechTreeId["TechGatherStone3"], (int)TQTechStatus.ENABLED);
        TriggerEffect_SetTechStatus(playerId, TechTreeId["TechGatherFarm1"], (int)TQTechStatus.ENABLED);
        TriggerEffect_SetTechStatus(playerId, TechTreeId["TechGatherFarm2"], (int)TQTechStatus.ENABLED);

        TriggerEffect_SetTechStatus(playerId, TechTreeId["TechGreekFire"], (int)TQTechStatus.ENABLED);
        TriggerEffect_SetTechStatus(playerId, TechTreeId["TechMurderHoles"], (int)TQTechStatus.ENABLED);
        TriggerEffect_SetTechStatus(playerId, TechTreeId["TechPhilosophy"], (int)TQTechStatus.ENABLED);
        TriggerEffect_SetTechStatus(playerId, TechTreeId["TechMarketExchance1"], (int)TQTechStatus.ENABLED);
        TriggerEffect_SetTechStatus(playerId, TechTreeId["TechMarketExchance2"], (int)TQTechStatus.ENABLED);

        TriggerEffect_SetTechStatus(playerId, TechTreeId["TechWheelbarrow1"], (int)TQTechStatus.ENABLED);
        TriggerEffect_SetTechStatus(playerId, TechTreeId["TechWheelbarrow2"], (int)TQTechStatus.ENABLED);

        TriggerEffect_SetTechStatus(playerId, TechTreeId["TechLoom1"], (int)TQTechStatus.ENABLED);

        TriggerEffect_SetTechStatus(playerId, TechTreeId["BabylonTechArithmetic1"], (int)TQTechStatus.ENABLED);

        // The name carries the player id, so player 3 gets "Force_Age_2_P3" and each player's
        // trigger name is distinct.
        CreateTrigger(
            $"Force_Age_2_P{playerId}",
            isActive: true,
            isEnabled: true,
            isConditionless: false,
            looping: (int)TQTriggerLooping.LOOP,
            isRunningImmediately: false,
            isConquest: false
        );
        // The age tech id is fetched per player, not from TechTreeId. It is set to RESEARCHED,
        // unlike the techs above, which are only ENABLED.
        TriggerEffect_SetTechStatus(playerId,
            UtilsCH_GetAgeTechID(playerId, (int)TQAge.Second),
            (int)TQTechStatus.RESEARCHED
        );
        // Third age is set the same way as the second, so the player starts with both ages
        // researched.
        TriggerEffect_SetTechStatus(playerId,
            UtilsCH_GetAgeTechID(playerId, (int)TQAge.Third),
            (int)TQTechStatus.RESEARCHED
        );
    }
}
