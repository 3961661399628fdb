/*
 * Stores one faction's state on a Unity component: its type, names, conquest and defend values, a
 * dead flag, and one relation toward each of the seven FactionType values. Start caches four
 * manager components from the GameObject named "Managers". GetBaseNum and GetKing do not use those
 * cached references; they read static arrays on BaseManager and UnitManager, linking bases to
 * owner units and units to factions. Relations sit in seven separate fields picked by a chain of
 * FactionType comparisons.
 */
using System;
public enum FactionType {    Mercenary,    Empire,    Kingdom,    Republic,    Holy,    Player,    Burgler,}
/// <summary>
/// War has the same value as Wars (0), so the two compare equal; a RelationType field that was
/// never set also reads as Wars.
/// </summary>
public enum RelationType {    Wars,    UnderEstimate,    DisLike,    NoInterEst,    Like,    Friend,    Peace,    War = Wars,}
public class FactionData : UnityEngine.MonoBehaviour
{
    FactionManager factionmanager;
    BaseManager basemanager;
    UnitManager unitmanager;
    FactionDefs factiondefs;
    /// <summary>
    /// Defaults to 0, which is Mercenary, until SetFactionType is called.
    /// </summary>
    public FactionType Type = 0;
    public string FactionName;
    string PreName;
    string AftName;
    /// <summary>
    /// Both start at -1 and change only through SetConquest and SetDefend, which store any value
    /// unchecked.
    /// </summary>
    public int isConquest = (-1);
    public int isDefend = (-1);
    int isDead = 0;
    /// <summary>
    /// Relation0 to Relation6 follow the FactionType order from Mercenary to Burgler, and each
    /// starts as Wars.
    /// </summary>
    RelationType Relation0;
    RelationType Relation1;
    RelationType Relation2;
    RelationType Relation3;
    RelationType Relation4;
    RelationType Relation5;
    RelationType Relation6;

    public virtual void Start() {
        // A GameObject named "Managers" must exist, or this throws; a missing component only
        // leaves the field null.
        factionmanager = (FactionManager)(UnityEngine.GameObject.Find("Managers").GetComponent(typeof(FactionManager)));
        basemanager = (BaseManager)(UnityEngine.GameObject.Find("Managers").GetComponent(typeof(BaseManager)));
        unitmanager = (UnitManager)(UnityEngine.GameObject.Find("Managers").GetComponent(typeof(UnitManager)));
        factiondefs = (FactionDefs)(UnityEngine.GameObject.Find("Managers").GetComponent(typeof(FactionDefs)));
    }

    public virtual void SetFactionType(FactionType id) {
        Type = id;
    }

    public virtual FactionType GetFactionType() {
        return Type;
    }

    public virtual void SetConquest(int id) {
        isConquest = id;
    }

    public virtual int GetConquest() {
        return isConquest;
    }

    public virtual void SetDefend(int id) {
        isDefend = id;
    }

    public virtual int GetDefend() {
        return isDefend;
    }

    public virtual void SetIsDead(int id) {
        isDead = id;
    }

    public virtual int GetIsDead() {
        return isDead;
    }

    public virtual void SetFactionName(string name) {
        FactionName = name;
    }

    public virtual string GetFactionName() {
        return FactionName;
    }

    public virtual void SetPreName(string name) {
        PreName = name;
    }

    public virtual string GetPreName() {
        return PreName;
    }

    public virtual void SetAftName(string name) {
        AftName = name;
    }

    public virtual string GetAftName() {
        return AftName;
    }

    public virtual int GetBaseNum() {
        int total = 0;
        // The loop bound comes from the length of BaseManager.@base, but each step reads
        // basedata[i], so basedata must be at least that long.
        for (var i = 0; i < UnityScript.Lang.Extensions.get_length(BaseManager.@base); i++) {
            // A base counts when its owner's unit faction matches this faction. For example, with
            // bases owned by units 4, 7 and 4, where unit 4 is Empire and unit 7 is Kingdom, an
            // Empire faction gets 2.
            if (UnitManager.unitdata[BaseManager.basedata[i].GetBaseOwner()].GetUnitFaction() == GetFactionType()) {
                total++;
            }
        }

        return total;
    }

    /// <summary>
    /// An id outside the seven named values matches no branch, so nothing is stored.
    /// </summary>
    public virtual void SetRelation(FactionType id, RelationType relation) {
        if (FactionType.Mercenary == id) {
            Relation0 = relation;
        } else if (FactionType.Empire == id) {
            Relation1 = relation;
        } else if (FactionType.Kingdom == id) {
            Relation2 = relation;
        } else if (FactionType.Republic == id) {
            Relation3 = relation;
        } else if (FactionType.Holy == id) {
            Relation4 = relation;
        } else if (FactionType.Player == id) {
            Relation5 = relation;
        } else if (FactionType.Burgler == id) {
            Relation6 = relation;
        }
    }

    /// <summary>
    /// An unmatched id falls through and returns the default, Wars.
    /// </summary>
    public virtual RelationType GetRelation(FactionType id) {
        RelationType relation = default(RelationType);

        if (FactionType.Mercenary == id) {
            relation = Relation0;
        } else if (FactionType.Empire == id) {
            relation = Relation1;
        } else if (FactionType.Kingdom == id) {
            relation = Relation2;
        } else if (FactionType.Republic == id) {
            relation = Relation3;
        } else if (FactionType.Holy == id) {
            relation = Relation4;
        } else if (FactionType.Player == id) {
            relation = Relation5;
        } else if (FactionType.Burgler == id) {
            relation = Relation6;
        }

        return relation;
    }

    public virtual int GetKing() {
        int id = 0;

        // There is no early exit, so a later match overwrites an earlier one: the result is the
        // highest-indexed King of this faction, or 0 when there is none.
        for (var i = 0; i < UnityScript.Lang.Extensions.get_length(UnitManager.unitdata); i++) {
            if (UnitManager.unitdata[i].GetUnitRank() == RankType.King && UnitManager.unitdata[i].GetUnitFaction() == GetFactionType()) {
                id = i;
            }
        }

        return id;
    }
}
