namespace data {
//壁
public class Wall : BaseData
{
    /// <summary>
    /// 壁情報文字配列読み込み
    /// </summary>
    /// <param name="sa">文字配列</param>
    public override void DataLoad(ext.util.StringArrayStream sa)
    {
    }
}
}
