/// <summary>
/// The bases and IBs of the world, in the style of FactionDefs. 24 bases, six a country:
/// 0-5 the Empire, 6-11 the Kingdom, 12-17 the Republic, 18-23 the Holy Empire; the first of each
/// six is the capital, a city. The first owner of a base is a unit of UnitDefs: the King holds the
/// capital and the sixth base, each of the four lords one base. Three IBs: the Bandits' Den near
/// Skuld, a mercenary camp and a deserters' camp.
/// </summary>
public class BaseDefs : UnityEngine.MonoBehaviour
{
    int MaxBase;
    int MaxIB;
    string[] BaseName;
    string[] E_BaseName;
    int[] Owner;
    int[] Army;
    int[] Tax;
    string[] IBName;
    string[] E_IBName;
    int[] IBType;
    int[] IBArmy;

    public BaseDefs() {
        this.MaxBase = 24;
        this.MaxIB = 3;
    }

    public virtual void Start() {
        BaseName = new string[] {
            "城塞都市アヴァロン", "ガリア砦", "ノルン城", "ヴァルド砦", "イスカ城", "ドゥーロ砦",
            "王宮都市ミズガルド", "ロウエン城", "ハイデ砦", "エルム城", "ブランカ砦", "サーレ城",
            "自由都市スクルド", "ポルタ城", "マリナ砦", "コルト城", "リヴァ砦", "セルナ城",
            "神聖都市ミルド", "オルド城", "サンクタ砦", "ルクス城", "ベルナ砦", "カルム城",
        };
        E_BaseName = new string[] {
            "the Citadel of Avalon", "Fort Gallia", "Castle Norn", "Fort Vald", "Castle Isca", "Fort Duro",
            "the Royal City of Midgard", "Castle Rowen", "Fort Heide", "Castle Elm", "Fort Branca", "Castle Saale",
            "the Free City of Skuld", "Castle Porta", "Fort Marina", "Castle Colt", "Fort Riva", "Castle Serna",
            "the Holy City of Mild", "Castle Ordo", "Fort Sancta", "Castle Lux", "Fort Berna", "Castle Calm",
        };
        Owner = new int[MaxBase];
        Army = new int[MaxBase];
        Tax = new int[MaxBase];
        for (int i = 0; i < MaxBase; i++) {
            int king = i / 6 * 5 + 1;
            int k = i % 6;
            Owner[i] = (0 == k || 5 == k) ? king : king + k;
            Army[i] = (0 == k) ? 200 : 100;
            Tax[i] = 10;
        }
        IBName = new string[] { "盗賊のねぐら", "傭兵の野営地", "脱走兵の隠れ家" };
        E_IBName = new string[] { "Bandits' Den", "Mercenary Camp", "Deserters' Hideout" };
        IBType = new int[] { 0, 1, 2 };
        IBArmy = new int[] { 10, 30, 50 };
    }

    public virtual int GetMaxBase() {
        return MaxBase;
    }

    public virtual string GetBaseName(int id) {
        return BaseName[id];
    }

    public virtual string GetEngBaseName(int id) {
        return E_BaseName[id];
    }

    public virtual int GetOwner(int id) {
        return Owner[id];
    }

    public virtual int GetArmy(int id) {
        return Army[id];
    }

    public virtual int GetTax(int id) {
        return Tax[id];
    }

    /// <summary>
    /// The capitals 0, 6, 12 and 18 are the cities.
    /// </summary>
    public virtual bool GetIsCity(int id) {
        return 0 == id % 6;
    }

    public virtual int GetMaxIB() {
        return MaxIB;
    }

    public virtual string GetIBName(int id) {
        return IBName[id];
    }

    public virtual string GetEngIBName(int id) {
        return E_IBName[id];
    }

    public virtual int GetIBType(int id) {
        return IBType[id];
    }

    public virtual int GetIBArmy(int id) {
        return IBArmy[id];
    }
}
