/// <summary>
/// Holds fifty integer flags in memory and mirrors them to PlayerPrefs under the keys "i_flag" plus
/// index and "s_flag" plus index. Start reads "i_StartMain": 0 leaves every flag zero, 1 loads from
/// the "s_flag" keys, any other value loads from the "i_flag" keys, and the value is kept in
/// nowgame. SetFlag always writes the "i_flag" key; when nowgame is 2 it reloads all flags from
/// those keys, and otherwise it updates only the one slot. InstanceData writes every flag to the
/// "i_flag" keys and SaveData to the "s_flag" keys.
/// </summary>
public class FlagManager : UnityEngine.MonoBehaviour
{
    int MaxFlag;
    public int nowgame = 0;
    public int[] Flag;

    public FlagManager() {
        this.MaxFlag = 50;
    }

    public virtual void Start() {
        Flag = new int[MaxFlag];
        if (0 == UnityEngine.PlayerPrefs.GetInt("i_StartMain")) {
            NewGame();
        } else if (1 == UnityEngine.PlayerPrefs.GetInt("i_StartMain")) {
            LoadData();
        } else {
            LoadGame();
        }

        nowgame = UnityEngine.PlayerPrefs.GetInt("i_StartMain");
    }

    public virtual void SetFlag(int id, int num) {
        UnityEngine.PlayerPrefs.SetInt(Boo.Lang.Runtime.RuntimeServices.op_Addition("i_flag", id), num);

        if (2 == nowgame) {
            LoadGame();
        } else {
            Flag[id] = num;
        }
    }

    public virtual int GetFlag(int id) {
        return Flag[id];
    }

    public virtual void NewGame() {
    }

    public virtual void LoadData() {
        Flag = new int[MaxFlag];

        for (var i = 0; i < MaxFlag; i++) {
            Flag[i] = UnityEngine.PlayerPrefs.GetInt(Boo.Lang.Runtime.RuntimeServices.op_Addition("s_flag", i));
        }
    }

    public virtual void LoadGame() {
        Flag = new int[MaxFlag];

        for (var i = 0; i < MaxFlag; i++) {
            Flag[i] = UnityEngine.PlayerPrefs.GetInt(Boo.Lang.Runtime.RuntimeServices.op_Addition("i_flag", i));
        }
    }

    public virtual void InstanceData() {
        for (var i = 0; i < MaxFlag; i++) {
            UnityEngine.PlayerPrefs.SetInt(Boo.Lang.Runtime.RuntimeServices.op_Addition("i_flag", i), Flag[i]);
        }
    }

    public virtual void SaveData() {
        for (var i = 0; i < MaxFlag; i++) {
            UnityEngine.PlayerPrefs.SetInt(Boo.Lang.Runtime.RuntimeServices.op_Addition("s_flag", i), Flag[i]);
        }
    }
}
