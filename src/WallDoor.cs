/*
 * WallDoor loads one wall or door entry, sets its discovery state for a new game, and GetList
 * returns the entries of one type that are not yet found. While loading, DOOR_ID records the id of
 * the first door that is not found at the start. Because DOOR_ID is static and is only set while
 * it is -1, later loads keep the first value.
 */
namespace data {
//壁・扉
public class WallDoor : BaseData
{
    public const int TYPE_DOOR		= 0;
    public const int TYPE_IN_WALL	= 1;
    public const int TYPE_OUT_WALL	= 2;

    public string              name_;                      //名前
    public sbyte               firstFind_;                 //初めから発見済みか
    public int                 type_;                      //タイプ
    public int[][]             door_;                      //扉へのパス【1マス目の座標は0になる】
    public int[]               wall_;                      //壁の位置

    public static string[] TYPE_LIST = {"入口", "内壁", "外壁"};

    /// <summary>
    /// Stays -1 when no loaded door has firstFind_ 0.
    /// </summary>
    public static int DOOR_ID = -1;

    /// <summary>
    /// 壁・扉情報文字配列読み込み
    /// </summary>
    /// <param name="sa">文字配列</param>
    public override void DataLoad(ext.util.StringArrayStream sa)
    {
        id_ = sa.GetInt();
        name_ = sa.GetString();
        firstFind_ = sa.GetByte();
        type_ = sa.GetInt();
        door_ = sa.GetDoubleArray();
        wall_ = sa.GetIntArray();

        if(DOOR_ID == -1 && this.type_ == TYPE_DOOR && this.firstFind_ == 0)
        {
            DOOR_ID = id_;    
        }
    }

    /// <summary>
    /// ニューゲーム初期化処理
    /// </summary>
    public override void NewGame()
    {
        base.NewGame();

        find_ = firstFind_;
        if(find_ == 0) new_ = 1;
    }

    /// <summary>
    /// 指定されたタイプのデータリストを作成して返す
    /// </summary>
    /// <param name="type">タイプ</param>
    public static System.Collections.Generic.List<WallDoor> GetList(int type)
    {
        System.Collections.Generic.List<WallDoor> list = new System.Collections.Generic.List<WallDoor>();
        for(int i=0; i<apdat_.wallDoorList_.Length; i++)
        {
            WallDoor wd = apdat_.wallDoorList_[i];
            // Skips found entries (find_ not 0), so the list holds only undiscovered walls or
            // doors of the given type, in array order.
            if(wd.find_ != 0 || wd.type_ != type) continue;
            list.Add(wd);
        }
        return list;
    }
}
}
