/*
 * Spot holds one sightseeing spot's record: its name, discovery state, chip layout and bonus
 * effects. DataLoad fills the fields from a string array in a fixed order, NewGame resets
 * discovery, and the getters answer from chips_ and effect_. Only find_ is written and read back
 * by SaveTakeData and LoadTakeData.
 */
using bririlin.unity.util;
namespace data {
//観光地
public class Spot : BaseData
{
    public string			name_;
    public sbyte			firstFind_;
    /// <summary>
    /// Each row is {chip model id, count}.
    /// </summary>
    public int[][]			chips_;
    /// <summary>
    /// Each row is {parameter type, value}, where the type is PARAM_PRICE or PARAM_CHARM.
    /// </summary>
    public int[][]			effect_;
	public bool				active_ = false;
    
    /// <summary>
    /// 観光地情報文字配列読み込み
    /// </summary>
    /// <param name="sa">文字配列</param>
    public override void DataLoad(ext.util.StringArrayStream sa)
    {
        id_ = sa.GetInt();
        name_ = sa.GetString();
        firstFind_ = sa.GetByte();
        chips_ = sa.GetDoubleArray();
        effect_ = sa.GetDoubleArray();   
    }

    /// <summary>
    /// ニューゲーム初期化処理
    /// </summary>
    public override void NewGame()
    {
        base.NewGame();

        // A spot with firstFind_ 0 starts a new game undiscovered and flagged as new.
        if (firstFind_ == 0)
        {
            find_ = 0;
            new_  = 1;
        }
    }

    public static string[] SCR_LIST = {"料金", "人気"};
    public const int PARAM_PRICE = 0;
    public const int PARAM_CHARM = 1;

    /// <summary>
    /// チップモデルを返す
    /// </summary>
    /// <param name="index">チップインデックス</param>
    /// <returns>チップモデル</returns>
    public ChipModel GetModel(int index)
    {
        // num is the first chip index covered by the current row. Only the first index of each row
        // matches; with {{5,2},{7,3}}, index 0 gives model 5, index 2 gives model 7, and index 1
        // gives null.
        int num = 0;
        for(int i=0; i<chips_.Length; i++)
        {
            int id  = chips_[i][0];
            int num2 = chips_[i][1];

            if(index == num) return apdat_.chipModelList_[id];

            num += num2;
        }
        return null;
    }

	/// <summary>
	/// チップの追加金額を返す
	/// </summary>
	/// <returns>チップの追加金額</returns>
	public int GetAddPrice()
	{
		return GetParam(PARAM_PRICE);
	}
	
	/// <summary>
	/// チップの追加人気を返す
	/// </summary>
	/// <returns>チップの追加人気</returns>
	public int GetAddCharm()
	{
		return GetParam(PARAM_CHARM);
	}
	
	/// <summary>
	/// 指定した種類のパラメータを返す
	/// </summary>
	/// <param name="type">パラメータの種類</param>
	/// <returns>指定した種類のパラメータ</returns>
	public int GetParam(int type)
	{
		// Returns the value of the first row of that type, or 0 when no row has it.
		for(int i=0; i<effect_.Length; i++)
		{
			if(effect_[i][0] == type)
			{
				return effect_[i][1];
			}
		}
		return 0;
	}
	
	/// <summary>
	/// 効果の説明文を返す
	/// </summary>
	/// <returns>効果の説明文</returns>
	public string GetExplain()
	{
		string str = string.Empty;
		for(int i=0; i<effect_.Length; i++)
		{
			int[] par = effect_[i];
			// par[0] indexes SCR_LIST, so it must be 0 or 1. The effect name is shown in blue,
			// followed by "+value".
			str += "<co=20,20,255>"+SCR_LIST[par[0]]+"</co> +"+par[1];
			if(i != effect_.Length-1)
				str += " ";
		}
		return str;
	}

    public override void SaveTakeData(java.io.OutputStream os)
    {
        StreamUtil.WriteByte(os, this.find_);
    }

    public override void LoadTakeData(java.io.InputStream ism)
    {
        find_ = StreamUtil.ReadByte(ism);
    }
}
}
