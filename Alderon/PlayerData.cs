/*
 * Holds a pilot's game data as the nested PilotData class: name, current level, experience, an ace
 * flag and five ability values whose effects are given in their comments. Constants give the level
 * cap and the level and experience correction values.
 */
using DxLibDLL;
using ConfigDLL;
using System.Windows.Forms;

namespace Alderon
{
	public class PlayerData	//ゲーム中のデータを管理するクラス
	{
		public class PilotData
		{				//パイロットのデータをまとめたクラス
			public const int Max_Level = 50;		//最大レベル
			public const int Base_Level = 5;		//扱う時のレベル補正
			public const int Base_Exp = 1000;		//扱う時のEXP補正
			public const int Plus_Exp = 50;			//レベル毎の補正値
			
			public string			PilotName  = string.Empty;
			public int				Now_Level		= 0;
			public int				Ret_Exp		= 0;
			public bool				Ace_Bonus	= false;
			public int				Ab_Attack	= 0;		//プレイヤーの敵に与えるダメージ値を増やす
			public int				Ab_Guard	= 0;		//プレイヤーが被弾する際のダメージ値を減らす
			public int				Ab_Hit		= 0;		//プレイヤーの攻撃が絶対当たる確率増加
			public int				Ab_Appoint	= 0;		//プレイヤーが狙われる可能性を減らす
			public int				Ab_Ability	= 0;		//ビームを打った際にランダムで掛かりやすくなったり弾いたり出来る
		}		

		public void LoadFromFile(string FileName)
		{
		}

		public void SaveToFile(string FileName)
		{
		}
	}
}
