/*
 * Represents one craftable entry. DataLoad fills its fixed definition from a data stream: reward
 * rows, material rows, cost, rank, duration, and the client and talk ids. exeNum_, exeTime_, new_
 * and find_ are the per-save state; NewGame resets them and Save and Load persist them. CheckExe
 * combines visibility, rank, money and material stock, and StartExe then deducts cost and
 * materials and sets exeTime_ to 0; nothing in this class advances exeTime_ afterwards. The name
 * and draw methods read only the first get_ row and pick a renderer and a BaseData.apdat_ list by
 * that row's kind.
 */
using kairo;
using kairo.unity.ui;
using kairo.unity.util;
using ext.util;
using ext.main;
using main;
using java.io;

namespace data
{
	public class Invention : BaseData
	{
		/// <summary>
		/// Kinds stored as the first element of each get_ row, whose layout is {kind, id, count}; a
		/// GET_CHIP reward of chip 3 twice is {0, 3, 2}.
		/// </summary>
		public const int GET_CHIP = 0;
		public const int GET_HARVEST = 1;
		public const int GET_LIFT = 2;
		public const int GET_SKI = 3;
		public const int GET_AD = 4;
		public const int GET_ITEM = 5;
		public const int GET_CHAIN_SAW = 6;
		public const int GET_HOTEL_EXTENSION = 7;
		public const int GET_ROCK_DRILL = 8;
		public const int GET_DEVELOPER_ADD = 9;
		public const int GET_CREATE_HARVEST = 10;
		//						↓1								5
		//  {種類,ID,個数},{種類,ID,個数}...

		public string name_;
		/// <summary>
		/// Negative means no rank requirement; otherwise CheckRank needs the player's rankNum_ to
		/// be greater than this value.
		/// </summary>
		public int rank_;
		public sbyte firstFind_;
		public int iconU_;
		public int iconV_;
		/// <summary>
		/// A value of 0 makes the entry one-time: IsListup hides it once exeNum_ is positive, and
		/// DrawBox draws an extra marker for it.
		/// </summary>
		public sbyte infinite_;
		public int[][] get_;
		public int cost_;
		/// <summary>
		/// Rows of {index into harvestList_, amount}; CheckExe requires at least that stock and
		/// StartExe subtracts it.
		/// </summary>
		public int[][] material_;
		/// <summary>
		/// IsComplete and GetExeRatio compare exeTime_ against time_ * 3600, so a value of 2
		/// completes at 7200.
		/// </summary>
		public int time_;//単位[h(gameSec)]

		public const int CLIENT_TYPE_SPONSOR = 0;
		public const int CLIENT_TYPE_CUSTOMER = 1;
		public const int CLIENT_TYPE_EVENT_CHAR = 2;
		public const int CLIENT_TYPE_CLERK = 3;
		public const int CLIENT_TYPE_HISYO = 4;
		public const int CLIENT_TYPE_KUMAX = 5;
		/// <summary>
		/// Selects which list clientID_ indexes in DrawClient and GetClientName; other values draw
		/// nothing and give an empty name.
		/// </summary>
		public int clientType_;
		public int clientID_;
		public int[] findTalk_;
		public int[] startTalk_;
		public int[] endTalk_;

		public string explain_;

		public int openEvent_;

		public int exeNum_;//作った数
		public int exeTime_ = -1;//コールバック方式、-1：いない。0～：作成開始。timeの数値到達で完了。
	
		public Invention () : base()
		{
		}
	
		/// <summary>
		/// Reads fields strictly in stream order, so this order must match the data row; moving one
		/// read shifts every later field.
		/// </summary>
		public override void DataLoad(StringArrayStream sa)
		{
			id_ = sa.GetInt();
			name_ = sa.GetString();
			rank_ = sa.GetInt();
			firstFind_ = sa.GetByte();
			iconU_ = sa.GetInt();
			iconV_ = sa.GetInt();
			infinite_ = sa.GetByte();
			get_ = sa.GetDoubleArray();
			cost_ = sa.GetInt();
			material_ = sa.GetDoubleArray();
			time_ = sa.GetInt();
			clientType_ = sa.GetInt();
			clientID_ = sa.GetInt();

			findTalk_ = sa.GetIntArray();
			startTalk_ = sa.GetIntArray();
			endTalk_ = sa.GetIntArray();

			explain_ = sa.GetString();

			//続編追加変数
			openEvent_ = sa.GetInt();
		}

		/// <summary>
		/// Restores the per-save state: visibility comes from firstFind_, and -1 marks that no
		/// crafting is running.
		/// </summary>
		public override void NewGame()
		{
			new_ = 0;
			find_ = firstFind_;
			exeNum_ = 0;
			exeTime_ = -1;
		}

		/// <summary>
		/// Scans every get_ row, not only the first, and matches chip ids only in rows of kind
		/// GET_CHIP.
		/// </summary>
		public bool CheckCreateChip(ChipModel model)
		{
			for(int a = 0; a < get_.Length; a++)
			{
				int[] scr = get_[a];
				int type = scr[0];
				if(type != GET_CHIP) continue;
				int id = scr[1];
				if(model.id_ == id) return true;
			}
			return false;
		}

		public bool IsListup()
		{
			// The entry is hidden while find_ is 1, or when infinite_ is 0 (one-time) and it has
			// already been made at least once.
			if(find_ == 1) return false;
			if(infinite_ == 0 && 0 < exeNum_) return false;
			return true;
		}

		public bool CheckExe()
		{
			// Cheap checks run first, and any failure returns before the material rows are read.
			if(IsListup() == false)return false;
			if(CheckRank() == false) return false;
			if(CheckMoney() == false)return false;
			for(int a = 0; a < material_.Length; a++)
			{
				int[] scr = material_[a];
				// scr[0] indexes harvestList_ directly, so an id outside the list throws rather
				// than returning false.
				Harvest harvest = BaseData.apdat_.harvestList_[scr[0]];
				if(harvest.GetNum() < scr[1])return false;
			}
			return true;
		}

		public bool CheckRank()
		{
			if(rank_ < 0)return true;
			// Strict comparison: with rank_ 2, GetRankText shows 3 and rankNum_ must be at least
			// 3.
			return rank_ < BaseData.apdat_.player_.rankNum_;
		}

		public string GetRankText()
		{
			if(rank_ < 0) return string.Empty;
			// Adds one to rank_ so the displayed rank matches the strict check in CheckRank.
			return Language.LT("ランク<0>以上", rank_ + 1);
		}

		public bool CheckMoney()
		{
			// A cost of zero or less always passes, whatever the player's money.
			if(0 < cost_ && BaseData.apdat_.player_.GetMoney() < cost_) return false;
			return true;
		}

		/// <summary>
		/// Does not call CheckExe itself, so it deducts cost and materials even when they are
		/// short; exeNum_ is left unchanged here.
		/// </summary>
		public void StartExe()
		{
			exeTime_ = 0;

			BaseData.apdat_.player_.AddMoney(3, -cost_);
			for(int a = 0; a < material_.Length; a++)
			{
				int[] array = material_[a];
				BaseData.apdat_.harvestList_[array[0]].Add(-array[1]);
			}
		}

		public bool IsExe()
		{
			// True from StartExe onward, since exeTime_ becomes 0 there and NewGame sets it to -1.
			return 0 <= exeTime_;
		}

		public bool IsComplete()
		{
			return time_ * 60 * 60 <= exeTime_;
		}

		public int GetExeRatio()
		{
			// Progress of exeTime_ over the full duration in seconds, e.g. 3600 of 7200 when time_
			// is 2.
			return Lib.GetRatio(exeTime_, time_ * 60 * 60);
		}

		public string GetItemName()
		{
			// Only the first reward row names the entry; kinds from GET_ITEM upward return an
			// empty string.
			int[] scr = get_[0];
			int type = scr[0];
			if(type == GET_CHIP)
			{
				ChipModel item = BaseData.apdat_.chipModelList_[scr[1]];
				return item.name_;
			}
			else if(type == GET_HARVEST)
			{
				Harvest item = BaseData.apdat_.harvestList_[scr[1]];
				return item.name_;
			}
			else if(type == GET_LIFT)
			{
				LiftModel item = BaseData.apdat_.liftModelList_[scr[1]];
				return item.name_;
			}
			else if(type == GET_SKI)
			{
				Ski item = BaseData.apdat_.skiList_[scr[1]];
				return item.name_;
			}
			else if(type == GET_AD)
			{
				Advert item = BaseData.apdat_.advertList_[scr[1]];
				return item.name_;
			}
			return string.Empty;
		}

		/// <summary>
		/// Chip rewards get a filled background the size of sprite 17 plus the chip's own icon;
		/// every other kind draws the atlas cell iconU_, iconV_ from sprite set 26.
		/// </summary>
		public void DrawIcon(Graphics g, int x, int y)
		{
			int[] scr = get_[0];
			int type = scr[0];
			if(type == GET_CHIP)
			{
				int[] array = BaseData.apdat_.resWindow_.seb[17].GetSprite(0, 0);
				int wi = array[4];
				int he = array[5];
				g.SetColor(254, 255, 247);
				g.FillRect(x, y, wi, he);
				
				ChipModel chip = BaseData.apdat_.chipModelList_[scr[1]];
				chip.DrawBoxIcon(g, x, y);
			}
			else
			{
				Lib.DrawSebUV(g, BaseData.apdat_.resWindow_, 26, x, y, iconU_, iconV_, 0);
			}
		}

		public void DrawBox(Graphics g, int x, int y)
		{
			// The width and height come from entries 4 and 5 of the frame sprite, so the fill
			// matches the frame drawn afterwards.
			int[] array = BaseData.apdat_.resWindow_.seb[17].GetSprite(0, 0);
			int wi = array[4];
			int he = array[5];
			g.SetColor(254, 255, 247);
			g.FillRect(x, y, wi, he);

			int[] scr = get_[0];
			int type = scr[0];
			if(type == GET_CHIP)
			{
				ChipModel chip = BaseData.apdat_.chipModelList_[scr[1]];
				chip.DrawBoxIcon(g, x, y);
			}
			else
			{
				Lib.DrawSebUV(g, BaseData.apdat_.resWindow_, 26, x, y, iconU_, iconV_, 0);
			}
			// The clip is cleared before the frame and marks, so those can extend past the icon
			// area.
			g.ClearImageClip();

			BaseData.apdat_.resWindow_.DrawSeb(g, x, y, 17);

			// A running job shows the in-progress mark instead of the ready mark, even when
			// CheckExe would also pass.
			if(IsExe())
			{
				DrawCreateMark(g, x - 5, y + 6);
			}
			else if(CheckExe())
			{
				BaseData.apdat_.resWindow_.DrawSeb(g, x - 6, y - 2, 18);
			}

			//在庫無限無ければ
			if(infinite_ == 0)
			{
				BaseData.apdat_.resCom_.DrawSeb(g, x + 16, y + 22, 62);
			}
		}

		public static void DrawCreateMark(Graphics g, int x, int y, bool exe = true)
		{
			BaseData.apdat_.resWindow_.DrawSeb(g, x, y, 19, 0);
			g.SetColor(255, 255, 255);
			g.PushFont(GET_CREATE_HARVEST);
			g.DrawString(Language.LT("作成中", string.Empty), x + 19, y + 7, 34);
			g.PopFont();
		}

		/// <summary>
		/// Draws a reward tile from the first get_ row: a tinted frame, then kind-specific art
		/// clipped to the frame's interior, and a count badge when the count exceeds 1.
		/// </summary>
		public void DrawThumbnail(Graphics g, int x, int y)
		{
			int[] array = BaseData.apdat_.resWindow_.seb[22].GetSprite(0, 0);
			int wi = array[4];
			int he = array[5];

			int[] scr = get_[0];
			int type = scr[0];
			int blendMode = 0;
			// Harvest and item rewards tint the frame; a blend value of 0 means no tint, so the
			// push and pop are skipped.
			if(type == GET_HARVEST)
			{
				blendMode = Graphics.GetColorOfRGB(145, 227, 248);
			}
			if(type == GET_ITEM)
			{
				blendMode = Graphics.GetColorOfRGB(125, 236, 151);
			}
			if(blendMode != 0)
			{
				g.PushBlendMode(2, blendMode);
			}
			BaseData.apdat_.resWindow_.DrawSeb(g, x, y, 22);
			if(blendMode != 0)
			{
				g.PopBlendMode();
			}
			// Insets the clip by 1 pixel on each side, so the art never covers the frame border.
			g.SetImageClip(x + 1, y + 1, wi - 2, he - 2);

			bool iconDraw = false;
			if(type == GET_CHIP)
			{
				ChipModel chip = BaseData.apdat_.chipModelList_[scr[1]];
				chip.DrawCenter(g, x, y, wi, he);
				//複数数
				if(2 < scr.Length && 1 < scr[2])
				{
					// The badge's right edge sits 4 pixels inside the tile, with the 13-pixel lead
					// sprite placed just left of the digits.
					int numWi = Lib.GetNumWidth(scr[2]) * 8;
					int numX = x + wi - 4;
					numX -= 13 + numWi;
					int numY = y + he - 14;
					BaseData.apdat_.resCom_.DrawSeb(g, numX, numY, 14, 13);
					numX += 13;
					BaseData.apdat_.DrawNumImage(g, 14, scr[2], numX, numY - 1, 0, 1);
				}
			}
			else if(type == GET_HARVEST || type == GET_ITEM)
			{
				Lib.DrawScaleCenter(g, x, y, wi, he, 16, 16, 3, delegate(float drawX, float drawY)
					{
						if(type == GET_HARVEST)
						{
							Harvest harvest = BaseData.apdat_.harvestList_[scr[1]];
							harvest.DrawIcon(g, drawX, drawY);
						}
						else if(type == GET_ITEM)
						{
							RallyItem rallyItem = BaseData.apdat_.rallyItemList_[scr[1]];
							rallyItem.DrawIcon(g, drawX, drawY);
						}
					});

				// Unlike the chip branch, this reads scr[2] without checking the length, so
				// harvest and item rows need a count element.
				if(1 < scr[2])
				{
					int numWi = Lib.GetNumWidth(scr[2]) * 8;
					int numX = x + wi - 4;
					numX -= 13 + numWi;
					int numY = y + he - 14;
					BaseData.apdat_.resCom_.DrawSeb(g, numX, numY, 14, 13);
					numX += 13;
					BaseData.apdat_.DrawNumImage(g, 14, scr[2], numX, numY - 1, 0, 1);
				}

				if(type == GET_ITEM)
				{
					g.SetColor(0, 127, 0);
					g.PushFont(GET_CREATE_HARVEST);
					g.DrawStringBold(Language.LT("大会用", string.Empty), x + 4, y + he - 14, Graphics.GetColorOfRGB(255, 255, 255));
					g.PopFont();
				}
			}
			else if(type == GET_LIFT)
			{
				LiftModel lift = BaseData.apdat_.liftModelList_[scr[1]];
				lift.Draw(g, x + 2, y + 2);
			}
			else if(type == GET_SKI)
			{
				Ski ski = BaseData.apdat_.skiList_[scr[1]];
				int[] skiSp = BaseData.apdat_.resSki_.seb[0].GetSprite(ski.type_, 1);
				Lib.DrawScaleCenter(g, x, y, wi, he, skiSp[4], skiSp[5], 2, delegate(float drawX, float drawY)
					{
						ski.DrawIcon(g, drawX - skiSp[6], drawY - skiSp[7]);
					});
			}
			else if(type == GET_AD)
			{
				Advert ad = BaseData.apdat_.advertList_[scr[1]];
				Lib.DrawScaleCenter(g, x, y, wi, he, 20, 20, 2, delegate(float drawX, float drawY)
					{
						ad.Draw(g, drawX, drawY);
					});
			}
			else if(type == GET_CHAIN_SAW)
			{
				iconDraw = true;
			}
			else if(type == GET_HOTEL_EXTENSION)
			{
				// Clears the clip first, so this art may extend outside the tile's interior.
				g.ClearImageClip();
				Lib.DrawScaleSeb(g, BaseData.apdat_.resWindow_, x + wi / 2, y + he - 4, 50, 0, 2);
			}
			else if(type == GET_ROCK_DRILL)
			{
				iconDraw = true;
			}
			else if(type == GET_DEVELOPER_ADD)
			{
				iconDraw = true;
			}

			// Chain saw, rock drill and developer rewards share this path, scaling the atlas cell
			// iconU_, iconV_ into the tile.
			if(iconDraw)
			{
				Lib.DrawScaleCenter(g, x, y, wi, he, 28, 28, 2, delegate(float drawX, float drawY)
				                    {
					Lib.DrawSebUV(g, BaseData.apdat_.resWindow_, 26, drawX, drawY, iconU_, iconV_, 0);
				});
			}
			
			g.ClearImageClip();
		}

		public void DrawClient(Graphics g, float x, float y, bool left, bool stop = false)
		{
			if(clientType_ == CLIENT_TYPE_SPONSOR)
			{
				BaseData.apdat_.sponsorList_[clientID_].Draw(g, x, y, left);
			}
			else if(clientType_ == CLIENT_TYPE_CUSTOMER)
			{
				// Customers use 12 when facing left and 11 otherwise.
				int userNum = left ? 12 : 11;
				BaseData.apdat_.customerList_[clientID_].DrawBody(g, x, y, userNum, 0, 1);
			}
			else if(clientType_ == CLIENT_TYPE_EVENT_CHAR)
			{
				BaseData.apdat_.eventCharList_[clientID_].Draw(g, x, y, left);
			}
			else if(clientType_ == CLIENT_TYPE_CLERK)
			{
				int dir = left ? 1 : 0;
				// The last argument is 0 when stop is set and -1 otherwise.
				BaseData.apdat_.clerkList_[clientID_].Draw(g, x, y, dir, stop ? 0 : -1);
			}
			else if(clientType_ == CLIENT_TYPE_HISYO)
			{
				Hisyo.DrawTalk(g, x, y, clientID_, left, stop);
			}
			else if(clientType_ == CLIENT_TYPE_KUMAX)
			{
				BaseData.apdat_.resWindow_.DrawSeb(g, x, y, 50);
			}
		}

		/// <summary>
		/// Each check is a separate if, so at most one branch matches; an unknown type returns the
		/// empty string.
		/// </summary>
		public string GetClientName()
		{
			string str = string.Empty;

			if(clientType_ == CLIENT_TYPE_SPONSOR)
			{
				str = BaseData.apdat_.sponsorList_[clientID_].name_;
			}
			if(clientType_ == CLIENT_TYPE_CUSTOMER)
			{
				str = BaseData.apdat_.customerList_[clientID_].name_;
			}
			if(clientType_ == CLIENT_TYPE_EVENT_CHAR)
			{
				str = BaseData.apdat_.eventCharList_[clientID_].name_;
			}
			if(clientType_ == CLIENT_TYPE_CLERK)
			{
				str = BaseData.apdat_.clerkList_[clientID_].name_;
			}
			if(clientType_ == CLIENT_TYPE_HISYO)
			{
				str = Talk.operatorName;
			}
			if(clientType_ == CLIENT_TYPE_KUMAX)
			{
				str = Talk.kumaxName;
			}

			return str;
		}

		/// <summary>
		/// Writes exeNum_, new_, find_ and exeTime_ in the order Load reads them back; changing one
		/// side breaks existing saves.
		/// </summary>
		public override void Save(OutputStream os)
		{
			kairo.unity.util.StreamUtil.WriteInt(os, exeNum_);
			kairo.unity.util.StreamUtil.WriteByte(os, new_);
			kairo.unity.util.StreamUtil.WriteByte(os, find_);
			kairo.unity.util.StreamUtil.WriteInt(os, exeTime_);
		}

		public override void Load(InputStream ism)
		{
			exeNum_ = kairo.unity.util.StreamUtil.ReadInt(ism);
			new_ = kairo.unity.util.StreamUtil.ReadByte(ism);
			find_ = kairo.unity.util.StreamUtil.ReadByte(ism);
			exeTime_ = kairo.unity.util.StreamUtil.ReadInt(ism);
		}
	}
}
