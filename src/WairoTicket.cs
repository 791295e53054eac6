/*
 * WairoTicket keeps a ticket's obtained and used flags as SecureInt values and static helpers scan
 * apdat_.wairoTicket_ for them. Check decides whether an unobtained ticket has met its condition,
 * which is chosen by script_[0]: ending, sale ranking, rally win or spot count, each filtered by
 * event flags and hard_. GetExplain fills the loaded text with the mode label and the condition's
 * detail.
 */
using bririlin.unity.util;

namespace data {
public class WairoTicket : BaseData
{
    public sbyte                hard_;
    /// <summary>
    /// script_[0] is one of the SCR_ constants and script_[1] is its argument: a rally index for
    /// SCR_RALLY_WIN or a spot count for SCR_SPOT.
    /// </summary>
    public int[]                script_;
    public string               explain_;
    public SecureInt            getFlag_ = 0;
    public SecureInt            useFlag_ = 0;

    public static string[] MODE_LIST = {"<co=20,20,255>ﾉｰﾏﾙﾓｰﾄﾞ</co>",
                                                     "<co=255,0,0>ﾊｰﾄﾞﾓｰﾄﾞ</co>"};

    public const int SCR_ENDING         = 0;
    public const int SCR_SALE_RANKING   = 1;
    public const int SCR_RALLY_WIN      = 2;
    public const int SCR_SPOT       = 3;

    /// <summary>
    /// 使用できるチケットを使用状態にする
    /// </summary>
    public static void UseTicket()
    {
        // Only the first obtained but unused ticket in array order is marked used; when there is
        // none, nothing changes.
        for(int i=0; i<apdat_.wairoTicket_.Length; i++)
        {
            WairoTicket w = apdat_.wairoTicket_[i];
            if(w.IsGet() && !w.IsUse())
            {
                w.Use();
                return;
            }
        }
    }

    public static int GetTicketNum()
    {
        int ret = 0;
        for(int i=0; i<apdat_.wairoTicket_.Length; i++)
        {
            WairoTicket w = apdat_.wairoTicket_[i];
            if(w.IsGet() && !w.IsUse())    ret++;
        }
        return ret;
    }

    public static bool IsAllNoUse()
    {
        // Also true for an empty ticket array.
        for(int i=0; i<apdat_.wairoTicket_.Length; i++)
        {
            WairoTicket w = apdat_.wairoTicket_[i];
            if(w.IsUse()) return false;
        }
        return true;
    }

    public bool IsGet()
    {
        return (this.getFlag_ != 0);
    }

    public void Get()
    {
        this.getFlag_ = 1;
    }

    public bool IsUse()
    {
        return (this.useFlag_ != 0);
    }

    public void Use()
    {
        this.useFlag_ = 1;
    }

    public override void DataLoad(ext.util.StringArrayStream sa)
    {
        id_ = sa.GetInt();
        hard_ = sa.GetByte();
        script_ = sa.GetIntArray();
        explain_ = sa.GetString();
    }

    public string GetExplain()
    {
        int s = script_[0];
        string str = string.Empty;

        switch(s)
        {
        case SCR_ENDING:
            break;
        case SCR_SALE_RANKING:
        case SCR_RALLY_WIN:
        case SCR_SPOT:
            // For SCR_SALE_RANKING str stays empty.
            if(s == SCR_RALLY_WIN)      str = apdat_.rallyDataList_[script_[1]].name_;
            else if(s == SCR_SPOT)      str = string.Empty+script_[1];
            break;
        }

        // A hard_ of 1 selects the first MODE_LIST entry; any other value selects the second.
        string ex = StringUtil.Replace(this.explain_, "<mode>", Language.LT(MODE_LIST[this.hard_==1?0:1], string.Empty));
        return StringUtil.Replace(ex, str);
    }

    public bool Check()
    {
        if(this.IsGet() || this.IsUse()) return false;
        // When event flag 12 is set, only tickets with hard_ 1 can pass; when it is clear, only
        // hard_ 0 can. Other hard_ values are not filtered here.
        bool hard = apdat_.player_.CheckEventFlag(12);
        if(this.hard_ == 0 && !hard) return false;
        if(this.hard_ == 1 && hard)  return false;

        int s = this.script_[0];
        bool cleared = apdat_.player_.CheckEventFlag(3);

        // SCR_ENDING needs event flag 3 set, while the other three kinds need it clear. For
        // SCR_SALE_RANKING, GetRanking(0) must return 0.
        if(s == SCR_ENDING) return cleared;
        else if(s == SCR_SALE_RANKING && !cleared)  return (apdat_.player_.seasonInfo.GetRanking(0) == 0);
        else if(s == SCR_RALLY_WIN && !cleared)     return apdat_.rallyDataList_[script_[1]].IsWin();
        else if(s == SCR_SPOT && !cleared)          return script_[1] <= EventData.alreadySpotMoveNum_;

        return false;
    }
}
}
