/*
 * Shows the credits screen, one call per frame. On first entry it starts the looping title music
 * and then draws the credits background each frame. It fades in over 84 frames, holds until a
 * decide input, and then fades out. Update returns CREDIT while this runs. When the fade-out ends
 * it clears its counters, stops the music and returns Next_Task.
 */
using System;
using DxLibDLL;

namespace Alderon
{
	public class Scene_Credit
	{
		public const SystemData.GAME_STATE TaskNumber =
			SystemData.GAME_STATE.CREDIT;

		public int Timer = 0;
		public bool GoNext = false;
		public bool IsTimer = true;
		public bool StartBGM = false;
		public SystemData.GAME_STATE Next_Task = SystemData.GAME_STATE.TITLE;
		
		public int Update()
		{
			if (IsTimer == true) Timer++;

			if (StartBGM == false)
			{
				DX.PlaySoundMem(SystemData.TitleBGM, DX.DX_PLAYTYPE_LOOP);
				StartBGM = true;
			}

			DX.DrawBgGraph(SystemData.Credits_Bg);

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
				// Fade-out from Timer 85 gives (169-85)*3 = 252, falling by 3 each frame to 0 at
				// Timer 169.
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
				StartBGM = false;
				
				if(DX.CheckSoundMem(SystemData.TitleBGM) == 1)
				{
					DX.StopSoundMem(SystemData.TitleBGM);
				}
				
				return (int)Next_Task;
			}

			return (int)SystemData.GAME_STATE.CREDIT;
		}
	}
}
