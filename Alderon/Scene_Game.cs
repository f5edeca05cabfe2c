/*
 * Runs a mission scene. On the first Update it builds a GameMain for SystemData.Mission_Num and
 * then calls that object's Update every frame. It fades in, holds while play continues, and fades
 * out once GameMain.Update returns false. While the mission's movie is not playing, it starts the
 * battle music and draws the frame, HP line, mission caption and weapon list. After the fade-out
 * it finishes and drops the GameMain, stops the music and returns Next_Task; every other frame it
 * returns GAME.
 */
using DxLibDLL;
namespace Alderon
{
	public class Scene_Game
	{
		public const int Mission_X = 170;
		public const int Mission_Y = 15;
		public const SystemData.GAME_STATE TaskNumber = SystemData.GAME_STATE.GAME;

		/// <summary>
		/// Fade counter: 1 to 83 fades in, 84 holds, and 85 to 169 fades out.
		/// </summary>
		public int Timer = 0;
		public int ControlCount = 0;
		public bool IsTimer = true;
		public bool GoNext = false;
		public bool StartBGM = false;
		public SystemData.GAME_STATE Next_Task = SystemData.GAME_STATE.RESULT;

		public bool CtrlFlag = false;
		/// <summary>
		/// Created lazily by Update and released by GameQuit, so each visit to this scene gets a
		/// new instance.
		/// </summary>
		public GameMain g = null;
	
		public Scene_Game()
		{
			
		}

		public void GameStart()
		{
			g = new GameMain(SystemData.Mission_Num);
		}

		/// <summary>
		/// Needs g to be set; Update calls this once, when the fade-out completes.
		/// </summary>
		public void GameQuit()
		{
			g.Finish();
			g = null;
		}

		public int Update()
		{
			// Because creation is lazy, Mission_Num must be chosen before this scene's first
			// frame.
			if (g == null)
			{
				GameStart();
			}

			// A false result restarts the timer. At the hold value 84 the extra step moves Timer
			// past the hold check below, and the increment that follows makes the fade-out start
			// at 86, with brightness (169-86)*3 = 249.
			if (!g.Update())
			{
				IsTimer = true;
				if (Timer == 84)
					Timer++;
			}


			if (IsTimer == true)
			{
				Timer++;
			}

			if (Timer < 84)
			{
				DX.SetDrawBright(Timer * 3, Timer * 3, Timer * 3);
			}

			// While GameMain keeps returning true, the timer stays here and brightness stays at
			// its last fade-in value.
			if (Timer == 84)
			{
				IsTimer = false;
			}

			if (Timer > 84)
			{
				DX.SetDrawBright(
					(169 - Timer) * 3,
					(169 - Timer) * 3,
					(169 - Timer) * 3);
				if ((169 - Timer) <= 0)
				{
					GoNext = true;
				}
			}

			// DxLib reports 1 while a movie is playing, so music and HUD wait until the current
			// mission's movie stops. A Mission_Num outside 0 to 8 matches none of these checks, so
			// the music starts but the switch draws nothing.
			if (!((SystemData.Mission_Num == 0 &&
				 DX.GetMovieStateToGraph(SystemData.Movie_Mission_01) == 1) ||
				(SystemData.Mission_Num == 1 &&
				DX.GetMovieStateToGraph(SystemData.Movie_Mission_02) == 1) ||
				(SystemData.Mission_Num == 2 &&
				DX.GetMovieStateToGraph(SystemData.Movie_Mission_03) == 1) ||
				(SystemData.Mission_Num == 3 &&
				DX.GetMovieStateToGraph(SystemData.Movie_Mission_04) == 1) ||
				(SystemData.Mission_Num == 4 &&
				DX.GetMovieStateToGraph(SystemData.Movie_Mission_05) == 1) ||
				(SystemData.Mission_Num == 5 &&
				DX.GetMovieStateToGraph(SystemData.Movie_Mission_06) == 1) ||
				(SystemData.Mission_Num == 6 &&
				DX.GetMovieStateToGraph(SystemData.Movie_Mission_07) == 1) ||
				(SystemData.Mission_Num == 7 &&
				DX.GetMovieStateToGraph(SystemData.Movie_Mission_08) == 1) ||
				(SystemData.Mission_Num == 8 &&
				DX.GetMovieStateToGraph(SystemData.Movie_Mission_09) == 1))
			   )
			{
				if (StartBGM == false)
				{
					DX.PlaySoundMem(SystemData.BattleBGM, DX.DX_PLAYTYPE_LOOP);
					StartBGM = true;
				}

				// Missions 0 to 2 use the first frame and the four-line weapon list; missions 3 to
				// 8 use the second frame and the three-line list with reload colouring.
				switch (SystemData.Mission_Num)
				{
					case 0:
						DX.DrawBgGraph(SystemData.Game_Frame_01);
						DX.DrawString(
							75, 86, "HP : " + SystemData.Open_HP.ToString(), DX.GetColor(255, 255, 255));
						DX.DrawGraph(
							Mission_X , Mission_Y ,
							SystemData.Mission_01_String , 1);
						Gr_WpSet();
						break;

					case 1:
						DX.DrawBgGraph(SystemData.Game_Frame_01);
						DX.DrawString(
							75, 86, "HP : " + SystemData.Open_HP.ToString(), DX.GetColor(255, 255, 255));
						DX.DrawGraph(
							Mission_X , Mission_Y ,
							SystemData.Mission_02_String , 1);
						Gr_WpSet();
						break;

					case 2:
						DX.DrawBgGraph(SystemData.Game_Frame_01);
						DX.DrawString(
							75, 86, "HP : " + SystemData.Open_HP.ToString(), DX.GetColor(255, 255, 255));
						DX.DrawGraph(
							Mission_X , Mission_Y , 
							SystemData.Mission_03_String , 1);
						Gr_WpSet();
						break;

					case 3:
						DX.DrawBgGraph(SystemData.Game_Frame_02);
						DX.DrawString(
							75, 86, "HP : " + SystemData.Open_HP.ToString(), DX.GetColor(255, 255, 255));
						DX.DrawGraph(
							Mission_X , Mission_Y , 
							SystemData.Mission_04_String , 1);
						Dr_WpSet();
						break;

					case 4:
						DX.DrawBgGraph(SystemData.Game_Frame_02);
						DX.DrawString(
							75, 86, "HP : " + SystemData.Open_HP.ToString(), DX.GetColor(255, 255, 255));
						DX.DrawGraph(
							Mission_X , Mission_Y , 
							SystemData.Mission_05_String , 1);
						Dr_WpSet();
						break;

					case 5:
						DX.DrawBgGraph(SystemData.Game_Frame_02);
						DX.DrawString(
							75, 86, "HP : " + SystemData.Open_HP.ToString(), DX.GetColor(255, 255, 255));
						DX.DrawGraph(
							Mission_X , Mission_Y , 
							SystemData.Mission_06_String , 1);
						Dr_WpSet();
						break;

					case 6:
						DX.DrawBgGraph(SystemData.Game_Frame_02);
						DX.DrawString(
							75, 86, "HP : " + SystemData.Open_HP.ToString(), DX.GetColor(255, 255, 255));
						DX.DrawGraph(
							Mission_X , Mission_Y , 
							SystemData.Mission_07_String , 1);
						Dr_WpSet();
						break;

					case 7:
						DX.DrawBgGraph(SystemData.Game_Frame_02);
						DX.DrawString(
							75, 86, "HP : " + SystemData.Open_HP.ToString(), DX.GetColor(255, 255, 255));
						DX.DrawGraph(
							Mission_X , Mission_Y ,
							SystemData.Mission_08_String , 1);
						Dr_WpSet();
						break;

					case 8:
						DX.DrawBgGraph(SystemData.Game_Frame_02);
						DX.DrawString(
							75, 86, "HP : " + SystemData.Open_HP.ToString(), DX.GetColor(255, 255, 255));
						DX.DrawGraph(
							Mission_X , Mission_Y ,
							SystemData.Mission_09_String , 1);
						Dr_WpSet();
						break;
					default: break;
				}
			}

			// GameQuit clears g here, so the next Update of this scene builds a fresh GameMain.
			if (GoNext == true)
			{
				Timer = 0;
				GameQuit();
				GoNext = false;
				StartBGM = false;
				
				if(DX.CheckSoundMem(SystemData.BattleBGM) == 1)
				{
					DX.StopSoundMem(SystemData.BattleBGM);
				}
				return (int)Next_Task;
			}

			return (int)SystemData.GAME_STATE.GAME;
		}

		/// <summary>
		/// Draws Weapons_Set entries 0 to 3 at x 630 as two yellow-then-red pairs, so Weapons_Set
		/// needs at least four entries.
		/// </summary>
		public void Gr_WpSet()
		{
			DX.DrawString(630, 465, SystemData.Weapons_Set[0] ,
						  DX.GetColor(255, 255, 0));
			DX.DrawString(630, 482, SystemData.Weapons_Set[1] , 
						  DX.GetColor(255, 0, 0));
			DX.DrawString(630, 515, SystemData.Weapons_Set[2] , 
						  DX.GetColor(255, 255, 0));
			DX.DrawString(630, 532, SystemData.Weapons_Set[3] , 
						  DX.GetColor(255, 0, 0));
		}

		/// <summary>
		/// Draws Weapons_Set entries 0 to 2 at x 630, 39 pixels apart. Each is red when it is
		/// exactly "Reloading..." and yellow otherwise.
		/// </summary>
		public void Dr_WpSet()
		{
			if (SystemData.Weapons_Set[0] == "Reloading...")
			{
				DX.DrawString(
					630 , 453 , SystemData.Weapons_Set[0] ,
					DX.GetColor(255 , 0 , 0));
			}
			else
			{
				DX.DrawString(
					630, 453, SystemData.Weapons_Set[0] ,
					DX.GetColor(255 , 255 , 0));
			}

			if (SystemData.Weapons_Set[1] == "Reloading...")
			{
				DX.DrawString(
					630 , 492 , SystemData.Weapons_Set[1] , 
					DX.GetColor(255 , 0 , 0));
			}
			else
			{
				DX.DrawString(
					630, 492, SystemData.Weapons_Set[1] , 
					DX.GetColor(255, 255, 0));
			}

			if (SystemData.Weapons_Set[2] == "Reloading...")
			{
				DX.DrawString(
					630 , 531 , SystemData.Weapons_Set[2] , 
					DX.GetColor(255 , 0 , 0));
			}
			else
			{
				DX.DrawString(
					630, 531, SystemData.Weapons_Set[2] ,
					DX.GetColor(255, 255, 0));
			}
		}
	}
}
