/*
 * Shows a win or lose screen chosen by SystemData.IsWin, using one image pair for missions below 3
 * and the other pair for the rest. It uses the same timing as the other scenes: fade in, hold
 * until a decide input, then fade out. When the fade-out reaches Timer 169 it resets Timer and
 * returns Next_Task; otherwise it returns RESULT.
 */
using DxLibDLL;

namespace Alderon
{
	public class Scene_Result
	{
		public const SystemData.GAME_STATE TaskNumber = SystemData.GAME_STATE.RESULT;

		public int Timer = 0;
		public bool GoNext = false;
		public bool IsTimer = true;
		public SystemData.GAME_STATE Next_Task = SystemData.GAME_STATE.TITLE;

		public int Update()
		{
			if (IsTimer == true) Timer++;

			if (SystemData.IsWin == true)
			{
				if (SystemData.Mission_Num < 3)
				{
					DX.DrawBgGraph(SystemData.Win_01);
				}
				else
				{
					DX.DrawBgGraph(SystemData.Win_02);
				}
				
			}
			else
			{
				if (SystemData.Mission_Num < 3)
				{
					DX.DrawBgGraph(SystemData.Lose_01);
				}
				else
				{
					DX.DrawBgGraph(SystemData.Lose_02);
				}
			}


			if (Timer < 84)
			{
				DX.SetDrawBright(Timer * 3, Timer * 3, Timer * 3);
			}

			if (Timer == 84)
			{
				IsTimer = false;
				if (Input.IsDecide() == true)
				{
					Timer++;
					System.Console.WriteLine("Next Scene : " + Next_Task.ToString());
					IsTimer = true;
				}
			}

			if (Timer > 84)
			{
				DX.SetDrawBright((169 - Timer) * 3, (169 - Timer) * 3, (169 - Timer) * 3);
				if ((169 - Timer) <= 0)
				{
					GoNext = true;
				}
			}

			if (GoNext == true)
			{
				Timer = 0;
				GoNext = false;
				return (int)Next_Task;
			}

			return (int)SystemData.GAME_STATE.RESULT;
		}
	}
}
