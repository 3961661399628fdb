/// <summary>
/// The soldiers' table by SoldierType, in the style of FactionDefs: name, HP, score, attack and
/// defence. Row 0 is the leaders' name; leaders take their stats from UnitDefs.
/// </summary>
public class SoldierDefs : UnityEngine.MonoBehaviour
{
    /// <summary>
    /// Ten rows, one for each SoldierType value from Leader to Runaway; the table has no row past
    /// the enum's last value.
    /// </summary>
    int MaxSoldier;
    string[] SoldierName;
    string[] E_SoldierName;
    /// <summary>
    /// HP, Score, Atk and Def are parallel arrays, each indexed by the SoldierType value cast to
    /// int.
    /// </summary>
    int[] HP;
    int[] Score;
    int[] Atk;
    int[] Def;
    PlayerManager player;

    /// <summary>
    /// Only the size is set here, so every array is null until Start runs and a getter called
    /// before that throws.
    /// </summary>
    public SoldierDefs() {
        this.MaxSoldier = 10;
    }

    /// <summary>
    /// Arrays exist only after Start, as in FactionDefs.
    /// </summary>
    public virtual void Start() {
        // player is needed only for the language check in GetSoldierName.
        player = (PlayerManager)(UnityEngine.GameObject.Find("Managers").GetComponent(typeof(PlayerManager)));
        SoldierName = new string[MaxSoldier];
        E_SoldierName = new string[MaxSoldier];
        HP = new int[MaxSoldier];
        Score = new int[MaxSoldier];
        Atk = new int[MaxSoldier];
        Def = new int[MaxSoldier];
        Set(SoldierType.Leader, "軍団長", "Leader", 100, 500, 100, 100);
        Set(SoldierType.Mercenary, "傭兵", "Mercenary", 60, 10, 80, 80);
        Set(SoldierType.LightInfantry, "軽歩兵", "Light Infantry", 70, 15, 90, 90);
        Set(SoldierType.LightArcher, "軽弓兵", "Light Archer", 50, 15, 90, 80);
        Set(SoldierType.HeavyInfantry, "重歩兵", "Heavy Infantry", 90, 20, 100, 100);
        Set(SoldierType.HeavyArcher, "重弓兵", "Heavy Archer", 60, 20, 100, 90);
        Set(SoldierType.RoyalInfantry, "近衛歩兵", "Royal Infantry", 110, 30, 110, 110);
        Set(SoldierType.RoyalArcher, "近衛弓兵", "Royal Archer", 70, 30, 110, 100);
        Set(SoldierType.Bandit, "盗賊", "Bandit", 50, 5, 70, 70);
        Set(SoldierType.Runaway, "脱走兵", "Deserter", 60, 15, 90, 80);
    }

    /// <summary>
    /// Writes one row across all six arrays; a SoldierType whose int value is 10 or more would
    /// throw IndexOutOfRangeException.
    /// </summary>
    void Set(SoldierType id, string name, string e_name, int hp, int score, int atk, int def) {
        SoldierName[(int)id] = name;
        E_SoldierName[(int)id] = e_name;
        HP[(int)id] = hp;
        Score[(int)id] = score;
        Atk[(int)id] = atk;
        Def[(int)id] = def;
    }

    public virtual string GetSoldierName(int id) {
        // Language 0 returns the SoldierName column and any other value returns E_SoldierName; the
        // language is read again on each call.
        if (0 == player.GetLanguage()) {
            return SoldierName[id];
        }
        return E_SoldierName[id];
    }

    /// <summary>
    /// The getters take a raw int with no range check, so an id outside 0..9 throws.
    /// </summary>
    public virtual int GetHP(int id) {
        return HP[id];
    }

    public virtual int GetScore(int id) {
        return Score[id];
    }

    public virtual int GetAtk(int id) {
        return Atk[id];
    }

    public virtual int GetDef(int id) {
        return Def[id];
    }
}
