/*
 * Holds one lift definition: DataLoad reads its data row, NewGame sets its discovery flags, and
 * Draw blits its thumbnail.
 */
using System;
using kairo;
using kairo.unity.ui;
using ext.util;
using ext.main;
using main;
using java.io;

namespace data
{
	//種類
	public class LiftModel : BaseData
	{
		public string name_;
		public int mood_;
		public sbyte firstFind_;

		//一般リフト：max100
		//ゴンドラ：1ページのみ表示
		//お米リフト
		public const int TYPE_LIFT = 0;
		public const int TYPE_GONDOLA = 1;
		public const int TYPE_RICE = 2;
		public int type_;
		public int thumbnail_;

		public int seb_;
		public int sebU_;
		public int landingCoverSeb_;
		public int landingCoverSebU_;
		public int getOffCoverSeb_;
		public int getOffCoverSebU_;
		public int carryNum_;
		public int buildCost_;
		public int buildRunningCost_;

		public string explain_;

		//作成用
		public int height_;

		public LiftModel() : base()
		{
		}

		public override void DataLoad(StringArrayStream sa)
		{
			id_ = sa.GetInt();
			name_ = sa.GetString();
			mood_ = sa.GetInt();
			firstFind_ = sa.GetByte();
			type_ = sa.GetInt();
			thumbnail_ = sa.GetInt();

			seb_ = sa.GetInt();
			sebU_ = sa.GetInt();
			landingCoverSeb_ = sa.GetInt();
			landingCoverSebU_ = sa.GetInt();
			getOffCoverSeb_ = sa.GetInt();
			getOffCoverSebU_ = sa.GetInt();
			carryNum_ = sa.GetInt();
			buildCost_ = sa.GetInt();
			buildRunningCost_ = sa.GetInt();
			
			explain_ = sa.GetString();
			// Removes the literal "<po=m>" tag from the description text.
			explain_ = explain_.Replace("<po=m>", string.Empty);

			// Not read from the data row; every model starts at 40.
			height_ = 40;
		}

		public override void NewGame()
		{
			find_ = firstFind_;
			// Entries not found at start are flagged new: firstFind_ 0 gives new_ 1, and any other
			// value gives 0.
			new_ = find_ == 0 ? (sbyte)1 : (sbyte)0;
		}

		public void Draw(Graphics g, float x, float y)
		{
			// thumbnail_ indexes the thumbnail image array directly.
			g.DrawImage(BaseData.apdat_.resThumbnail_.img[thumbnail_], x, y);
		}
	}

}
