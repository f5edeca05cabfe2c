/*
 * Shows the screen between missions. On first entry it starts the looping select music. It fades
 * in over 84 frames, holds until a decide input, then fades out over the next 85 frames. Each
 * frame it draws a background and the caption image for SystemData.Mission_Num. When the fade-out
 * ends it resets its counters, restores full brightness, stops the music and returns Next_Task;
 * otherwise it returns INTERMISSION.
 */
using System;
using DxLibDLL;

namespace Alderon
{
	public class Scene_InterMission
	{
		public const SystemData.GAME_STATE TaskNumber =
			SystemData.GAME_STATE.INTERMISSION;

		public int Timer = 0;
		public bool GoNext = false;
		public bool IsTimer = true;
		public bool StartBGM = false;
		public SystemData.GAME_STATE Next_Task = SystemData.GAME_STATE.TALK;
		
		public int Update()
		{
			if (StartBGM == false)
			{
				DX.PlaySoundMem(SystemData.SelectBGM, DX.DX_PLAYTYPE_LOOP);
				StartBGM = true;
			}

			if (IsTimer == true) Timer++;

			if (Timer < 84)
			{
				DX.SetDrawBright(Timer * 3, Timer * 3, Timer * 3);
			}

			// At 84 the timer stops. A decide input moves it to 85 and restarts it, so the
			// fade-out block below begins this same frame at (169-85)*3 = 252.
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

			// Missions 0 to 2 share the first background and 3 to 8 share the second; any other
			// value draws nothing this frame.
			switch ( SystemData.Mission_Num )
			{
				case 0:
					DX.DrawBgGraph( SystemData.InterMission01_Bg );
					DX.DrawGraph( 100 , 410 , SystemData.Mission_01_String , 1 );
					break;

				case 1:
					DX.DrawBgGraph( SystemData.InterMission01_Bg );
					DX.DrawGraph( 100 , 410 , SystemData.Mission_02_String , 1 );
					break;

				case 2:
					DX.DrawBgGraph( SystemData.InterMission01_Bg );
					DX.DrawGraph( 100 , 410 , SystemData.Mission_03_String , 1 );
					break;

				case 3:
					DX.DrawBgGraph( SystemData.InterMission02_Bg );
					DX.DrawGraph( 100 , 410 , SystemData.Mission_04_String , 1 );
					break;

				case 4:
					DX.DrawBgGraph( SystemData.InterMission02_Bg );
					DX.DrawGraph( 100 , 410 , SystemData.Mission_05_String , 1 );
					break;

				case 5:
					DX.DrawBgGraph( SystemData.InterMission02_Bg );
					DX.DrawGraph( 100 , 410 , SystemData.Mission_06_String , 1 );
					break;

				case 6:
					DX.DrawBgGraph( SystemData.InterMission02_Bg );
					DX.DrawGraph( 100 , 410 , SystemData.Mission_07_String , 1 );
					break;

				case 7:
					DX.DrawBgGraph( SystemData.InterMission02_Bg );
					DX.DrawGraph( 100 , 410 , SystemData.Mission_08_String , 1 );
					break;

				case 8:
					DX.DrawBgGraph( SystemData.InterMission02_Bg );
					DX.DrawGraph( 100 , 410 , SystemData.Mission_09_String , 1 );
					break;


				default: break;
			}
			
			if (GoNext == true)
			{
				Timer = 0;
				GoNext = false;
				// Full brightness is set back here instead of being left at 0 from the fade-out.
				DX.SetDrawBright(255 , 255 , 255);
				StartBGM = false;

				if(DX.CheckSoundMem(SystemData.SelectBGM) == 1)
				{
					DX.StopSoundMem(SystemData.SelectBGM);
				}

				return (int)Next_Task;
			}

			return (int)SystemData.GAME_STATE.INTERMISSION;
		}

	}
}
