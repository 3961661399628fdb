/// <summary>
/// Holds fixed faction name tables that are looked up by integer id. The constructor sets the table
/// size to nine. Start then allocates four parallel arrays of that size and fills every slot with a
/// display name, an English name, and empty prefix and suffix strings. The getters index the arrays
/// directly, so they throw if called before Start or with an id outside 0 to GetMaxFaction()-1. Ids
/// 0 to 6 follow the FactionType order, while ids 7 and 8 have no matching enum value.
/// </summary>
public class FactionDefs : UnityEngine.MonoBehaviour
{
    int MaxFaction;
    string[] FactionName;
    string[] E_FactionName;
    string[] PreName;
    string[] AftName;

    public FactionDefs() {
        this.MaxFaction = 9;
    }

    public virtual void Start() {
        FactionName = new string[MaxFaction];
        E_FactionName = new string[MaxFaction];
        PreName = new string[MaxFaction];
        AftName = new string[MaxFaction];
        FactionName[0] = "傭兵";
        E_FactionName[0] = "Mercenary";
        PreName[0] = string.Empty;
        AftName[0] = string.Empty;
        FactionName[1] = "ダルダニア帝国";
        E_FactionName[1] = "Dardanian Empire";
        PreName[1] = string.Empty;
        AftName[1] = string.Empty;
        FactionName[2] = "フリジア王国";
        E_FactionName[2] = "Kingdom of Freesian";
        PreName[2] = string.Empty;
        AftName[2] = string.Empty;
        FactionName[3] = "エルシオン共和国";
        E_FactionName[3] = "Republic of Elysion";
        PreName[3] = string.Empty;
        AftName[3] = string.Empty;
        FactionName[4] = "神聖クレタ皇国";
        E_FactionName[4] = "Holy Empire of Crete";
        PreName[4] = string.Empty;
        AftName[4] = string.Empty;
        FactionName[5] = "プレイヤー国";
        E_FactionName[5] = "PC";
        PreName[5] = string.Empty;
        AftName[5] = string.Empty;
        FactionName[6] = "盗賊";
        E_FactionName[6] = "Bandits";
        PreName[6] = string.Empty;
        AftName[6] = string.Empty;
        FactionName[7] = "傭兵";
        E_FactionName[7] = "Mercenaries";
        PreName[7] = string.Empty;
        AftName[7] = string.Empty;
        FactionName[8] = "脱走兵";
        E_FactionName[8] = "Deserters";
        PreName[8] = string.Empty;
        AftName[8] = string.Empty;
    }

    public virtual int GetMaxFaction() {
        return MaxFaction;
    }

    public virtual string GetFactionName(int id) {
        return FactionName[id];
    }

    public virtual string GetEngFactionName(int id) {
        return E_FactionName[id];
    }

    public virtual string GetPreName(int id) {
        return PreName[id];
    }

    public virtual string GetAftName(int id) {
        return AftName[id];
    }
}
