/// <summary>
/// The unit table of the world, in the style of FactionDefs. Row 0 is the player; then five units
/// a country, its King first: 1-5 the Empire, 6-10 the Kingdom, 11-15 the Republic, 16-20 the Holy
/// Empire. Each unit's home base is a base of its country (BaseDefs), the King's its capital.
/// </summary>
public class UnitDefs : UnityEngine.MonoBehaviour
{
    /// <summary>
    /// Twenty-one rows: row 0 for the player, then four countries of five units each.
    /// </summary>
    int MaxUnit;
    string[] UnitName;
    string[] E_UnitName;
    FactionType[] Faction;
    RankType[] Rank;
    /// <summary>
    /// UnitManager.Start uses Army both as a unit's starting army and as its MaxArmy; row 0's
    /// MaxArmy is then replaced by the player's Troop Size.
    /// </summary>
    int[] Army;
    int[] Atk;
    int[] Def;
    int[] HP;
    /// <summary>
    /// Indexes into BaseManager.@base; UnitManager.GetHomePosition places each unit at this base,
    /// shifted 0.5 on x, or 1.5 back on z for the player.
    /// </summary>
    int[] HomeBase;
    // Talk lines by kind: 0 to a foreigner, 1 to its own country's soldier, 2 to the player as its
    // King, 3 after a gift, 4 before an attack, 5 after a battle fought together, 6 joining a battle.
    string[] Talk;
    /// <summary>
    /// The English and King arrays keep Talk's seven kinds in the same order, because GetTalk swaps
    /// between all four arrays with one index.
    /// </summary>
    string[] E_Talk;
    string[] KingTalk;
    string[] E_KingTalk;
    PlayerManager player;

    /// <summary>
    /// MaxUnit is the only value ready before Start, so GetMaxUnit works earlier but the table
    /// getters do not.
    /// </summary>
    public UnitDefs() {
        this.MaxUnit = 21;
    }

    /// <summary>
    /// Arrays exist only after Start, as in FactionDefs.
    /// </summary>
    public virtual void Start() {
        // player serves only GetTalk; the name getters ignore the language and leave that choice
        // to the caller, as UnitManager.Start does.
        player = (PlayerManager)(UnityEngine.GameObject.Find("Managers").GetComponent(typeof(PlayerManager)));
        UnitName = new string[MaxUnit];
        E_UnitName = new string[MaxUnit];
        Faction = new FactionType[MaxUnit];
        Rank = new RankType[MaxUnit];
        Army = new int[MaxUnit];
        Atk = new int[MaxUnit];
        Def = new int[MaxUnit];
        HP = new int[MaxUnit];
        HomeBase = new int[MaxUnit];
        // Row 0 has empty names, so unit 0's name starts empty, and an army of 1; its home base is
        // 12, the same base as row 11's King.
        Set(0, string.Empty, string.Empty, FactionType.Mercenary, RankType.Mercenary, 1, 100, 100, 100, 12);
        // Kings take army 100 and HP 300, lords 50 and 200. The Kings' home bases 0, 6, 12 and 18
        // step by 6 per country, the same step UnitManager.GetHome uses for a unit that holds no
        // base.
        Set(1, "皇帝ガイウス", "Emperor Gaius", FactionType.Empire, RankType.King, 100, 150, 150, 300, 0);
        Set(2, "ルキウス", "Lucius", FactionType.Empire, RankType.Lord, 50, 130, 120, 200, 1);
        Set(3, "マルクス", "Marcus", FactionType.Empire, RankType.Lord, 50, 125, 125, 200, 2);
        Set(4, "セウェルス", "Severus", FactionType.Empire, RankType.Lord, 50, 120, 130, 200, 3);
        Set(5, "クラウディア", "Claudia", FactionType.Empire, RankType.Lord, 50, 135, 110, 200, 4);
        Set(6, "国王エドムンド", "King Edmund", FactionType.Kingdom, RankType.King, 100, 145, 155, 300, 6);
        Set(7, "ローランド", "Roland", FactionType.Kingdom, RankType.Lord, 50, 130, 120, 200, 7);
        Set(8, "ギルバート", "Gilbert", FactionType.Kingdom, RankType.Lord, 50, 120, 130, 200, 8);
        Set(9, "セシリア", "Cecilia", FactionType.Kingdom, RankType.Lord, 50, 125, 125, 200, 9);
        Set(10, "ハロルド", "Harold", FactionType.Kingdom, RankType.Lord, 50, 135, 115, 200, 10);
        Set(11, "執政官アリスティド", "Consul Aristide", FactionType.Republic, RankType.King, 100, 140, 150, 300, 12);
        Set(12, "ニコラ", "Nicolas", FactionType.Republic, RankType.Lord, 50, 125, 120, 200, 13);
        Set(13, "ベルナール", "Bernard", FactionType.Republic, RankType.Lord, 50, 120, 125, 200, 14);
        Set(14, "イヴォンヌ", "Yvonne", FactionType.Republic, RankType.Lord, 50, 130, 115, 200, 15);
        Set(15, "フェリクス", "Felix", FactionType.Republic, RankType.Lord, 50, 115, 130, 200, 16);
        Set(16, "法皇イレーネ", "Pontiff Irene", FactionType.Holy, RankType.King, 100, 140, 160, 300, 18);
        Set(17, "テオドール", "Theodor", FactionType.Holy, RankType.Lord, 50, 125, 125, 200, 19);
        Set(18, "アンセルム", "Anselm", FactionType.Holy, RankType.Lord, 50, 120, 130, 200, 20);
        Set(19, "マティルダ", "Matilda", FactionType.Holy, RankType.Lord, 50, 130, 120, 200, 21);
        Set(20, "ヨハネス", "Johannes", FactionType.Holy, RankType.Lord, 50, 135, 115, 200, 22);

        // Talk and the other line arrays are built here as literals; a kind outside 0..6 throws
        // IndexOutOfRangeException in GetTalk.
        Talk = new string[] {
            "見ない顔だな。どこの者だ？",
            "我が国の兵か。しっかり励めよ",
            "陛下、何なりとお申し付けください",
            "これはありがたい。恩に着るぞ",
            "よかろう、相手になってやる！",
            "共に戦えて心強かった。また頼むぞ",
            "助太刀いたす！",
        };
        E_Talk = new string[] {
            "I don't know your face. Where are you from?",
            "A soldier of our country. Keep up the good work",
            "Your Majesty, I am at your command",
            "How kind of you. I owe you one",
            "Very well, I'll take you on!",
            "It was good to fight beside you. Count on me again",
            "I'll lend you my sword!",
        };
        KingTalk = new string[] {
            "余の前で無礼は許さぬぞ",
            "我が国のために働いてくれ",
            "余はそなたに従おう",
            "忠義の品、確かに受け取った",
            "愚か者め、王に刃を向けるか！",
            "見事な戦いぶりであった",
            "余自ら出陣しよう！",
        };
        E_KingTalk = new string[] {
            "Mind your manners before the throne",
            "Work well for our country",
            "I shall follow you",
            "I accept your token of loyalty",
            "Fool, you raise your blade against a king!",
            "You fought splendidly",
            "I shall take the field myself!",
        };
    }

    /// <summary>
    /// Writes one row across nine arrays; an id of 21 or more throws.
    /// </summary>
    void Set(int id, string name, string e_name, FactionType faction, RankType rank, int army, int atk, int def, int hp, int homebase) {
        UnitName[id] = name;
        E_UnitName[id] = e_name;
        Faction[id] = faction;
        Rank[id] = rank;
        Army[id] = army;
        Atk[id] = atk;
        Def[id] = def;
        HP[id] = hp;
        HomeBase[id] = homebase;
    }

    /// <summary>
    /// UnitManager.Start sizes its static unit and unitdata arrays from this, so every row here
    /// becomes one map unit.
    /// </summary>
    public virtual int GetMaxUnit() {
        return MaxUnit;
    }

    public virtual string GetUnitName(int id) {
        return UnitName[id];
    }

    public virtual string GetEngUnitName(int id) {
        return E_UnitName[id];
    }

    public virtual FactionType GetFaction(int id) {
        return Faction[id];
    }

    /// <summary>
    /// GetTalk compares this rank with RankType.King to choose the King's lines.
    /// </summary>
    public virtual RankType GetRank(int id) {
        return Rank[id];
    }

    public virtual int GetArmy(int id) {
        return Army[id];
    }

    public virtual int GetAtk(int id) {
        return Atk[id];
    }

    public virtual int GetDef(int id) {
        return Def[id];
    }

    public virtual int GetHP(int id) {
        return HP[id];
    }

    /// <summary>
    /// UnitManager.GetHomePosition reads this once for each unit at Start.
    /// </summary>
    public virtual int GetHomeBase(int id) {
        return HomeBase[id];
    }

    /// <summary>
    /// The unit's line of that kind (0-6) in the player's language; Kings have their own lines.
    /// </summary>
    public virtual string GetTalk(int id, int kind) {
        // Example: id 6 is a King, so GetTalk(6, 4) returns KingTalk[4] when the language is 0 and
        // E_KingTalk[4] otherwise; GetTalk(7, 4) would give Talk[4] or E_Talk[4].
        bool king = RankType.King == Rank[id];
        if (0 == player.GetLanguage()) {
            return king ? KingTalk[kind] : Talk[kind];
        }
        return king ? E_KingTalk[kind] : E_Talk[kind];
    }
}
