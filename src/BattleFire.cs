/*
 * Spawns copies of Ammo at random points around soldier[0] at a fixed interval, then destroys its
 * own object. Start starts CountDown, which waits 0.5 s, fires once per Rate seconds until the
 * elapsed runtime reaches destroytime, then waits 1 s and destroys itself.
 */
using UnityEngine;

using System.Collections;

/// <summary>
/// プレイヤーの周囲に一定間隔で炎を生成するスクリプト
/// 炎オブジェクトにアタッチする
/// </summary>
[System.Serializable]
public class BattleFire : MonoBehaviour {

    //消えるまでの時間
    public float destroytime = 10;

    //炎を生成するオブジェクト
    public GameObject Ammo;

    //炎を生成する間隔、炎の範囲、高さ
    public float Rate;
    public float Range;
    public float Height;

    //動作中かどうか
    private bool run;

    //経過時間と弾の持ち主
    private float runtime;
    private int owner;
    private PlayerBattleManager battlemanager;

    //コンポーネントを取得
    public virtual void Start () {

        battlemanager = (PlayerBattleManager)GameObject.Find("Managers").GetComponent(typeof(PlayerBattleManager));
        StartCoroutine(CountDown());
    
    }

    //一定時間経ったら消滅
    public virtual IEnumerator CountDown () {

        var a = true;

        yield return new WaitForSeconds(0.5f);
        run = true;
        
        // Loops while run is true. Rate must be positive for runtime to grow. With Rate 1 and
        // destroytime 10, fires happen at runtime 1 through 9, which is nine fires, and run turns
        // false at 10.
        while(a == run) {

            yield return new WaitForSeconds(Rate);
            runtime += Rate;
            //制限時間を超えていなければ発射
            if(runtime < destroytime) {

                //弾を発射する処理
                GameObject Inst = null;
                
                    //弾の初期位置の設定と、弾の生成
                    var pos = PlayerBattleManager.soldier[0].transform.position;
                    // Each fire lands in a square of side 2 × Range around soldier[0], at the
                    // fixed height Height.
                    pos.x += Random.Range(-Range, Range);
                    pos.z += Random.Range(-Range, Range);
                    pos.y = Height;
                    
                    Inst = Instantiate(Ammo, pos, PlayerBattleManager.soldier[0].transform.rotation) as GameObject;
                    //発射した対象が誰かを伝えるメッセージを送る
                    Inst.SendMessage("SetOwner", 0);
            
            } else run = false;
        
        }

        yield return new WaitForSeconds(1);

        Destroy(this.gameObject);
    
    }
}
