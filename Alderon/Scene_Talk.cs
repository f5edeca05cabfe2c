/*
 * Plays the pre-mission conversation. The constructor loads nine comma-separated script files into
 * Scene, indexed by mission, line and field. Update runs once per frame: it draws a cross-fading
 * background and a location label, then steps the dialogue by Timer. Reaching 50 shows the current
 * line and waits for the decide key, which moves Story_ret on. A line with more than eight fields
 * closes the window and reopens it with a new background and place name. After the last line the
 * timer runs on to 80 and 81 to close the conversation, and that frame returns Next_Task instead
 * of TaskNumber.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DxLibDLL;

namespace Alderon
{
    [Serializable]
    public class Scene_Talk
    {
        public const SystemData.GAME_STATE TaskNumber = SystemData.GAME_STATE.TALK;

        /// <summary>
        /// Selects the step in Update. It advances only while IsTimer is true, so a stalled step
        /// repeats every frame until something sets IsTimer again.
        /// </summary>
        public int Timer = 0;
        public bool IsTimer = true;
		public bool GoNext = false;
		private bool waithitkey;
		private bool waitstart;
        private Conversation conversation;

		public List<string> ret = new List<string>();
		public string[] ret2;
        /// <summary>
        /// Index into Scene[SystemData.Mission_Num], reset to 0 when the conversation finishes.
        /// </summary>
        private int Story_ret = 0;/*どこまで表示してあるか*/
        public List<List<List<string>>> Scene = new List<List<List<string>>>();

        public SystemData.GAME_STATE Next_Task = SystemData.GAME_STATE.GAME;
        private int Testvoice;

        private int Background;
        private int BackgroundFadeout;
        /// <summary>
        /// Alpha of the new background, from 0 to 255. It rises by secondfadeout each frame, so a
        /// change fades in over 128 frames (2 × 127 = 254, then 256 is clamped to 255).
        /// </summary>
        private double Fadeout = 0.0;
        private double secondfadeout = 2.0;
        /// <summary>
        /// Set when a break line closed the window, so Update waits for the frame to clear before
        /// reopening.
        /// </summary>
        private bool saikai;
		private string placename;

        public Scene_Talk()
        {
            conversation = new Conversation();

            // File Scene_(i+1) fills Scene[i], so mission number 0 reads Scene_1.dat.
            for (int i = 0; i < 9; i++)
            {
                Scene.Add(new List<List<string>>());
                ret = SystemFunction.CreateDataFromText("Data/Scripts/Scene_" + (i+1).ToString() + ".dat");
				for (int j = 0; j < ret.Count; j++)
				{
					Scene[i].Add(new List<string>());
					ret2 = ret[j].Split(',');/*区切り、配列で一行ごと改行*/
					for (int k = 0; k < ret2.Length; k++)
					{
						Console.WriteLine(ret2[k]);
					}
					for (int k = 0; k < ret2.Length; k++)
					{
						Scene[i][j].Add(ret2[k]);
					}
				}
            }

            // Handle that GetVoiceHandle returns for key 0.
            Testvoice = DX.LoadBGM("Data/voice/parn.wav");
        }
        public int Update()
        {
            if (IsTimer)
                Timer++;
            // The new background is drawn at alpha Fadeout over the old one at 255 minus Fadeout,
            // then blending is reset.
            if (Fadeout != 255)
            {
                Fadeout += secondfadeout;
                if (Fadeout > 255)
                    Fadeout = 255;
                DX.SetDrawBlendMode(DX.DX_BLENDMODE_ALPHA, (int)Fadeout);
                DX.DrawGraph(0, 0, Background, DX.TRUE);
                DX.SetDrawBlendMode(DX.DX_BLENDMODE_ALPHA, 255 - (int)Fadeout);
                DX.DrawGraph(0, 0, BackgroundFadeout, DX.TRUE);
                DX.SetDrawBlendMode(DX.DX_BLENDMODE_NOBLEND, 255);
            }
            else
            {
                DX.DrawGraph(0, 0, Background, DX.TRUE);
            }
            DX.DrawGraph(5, 5, SystemData.Talk_Location, DX.TRUE);
			DX.DrawString(35, 35, placename,DX.GetColor(255,255,0));
            if (!waithitkey && !waitstart)
            {
                switch (Timer)
                {
                    case 1:
                        conversation.Starttalking();
						// Any Mission_Num outside 0 to 8 keeps the previous place name.
						switch (SystemData.Mission_Num)
						{
							case 0:
								placename = "アルデロン軍　戦艦バーディオ";break;
							case 1:
								placename = "銀河連合軍　戦艦ダイダロス"; break;
							case 2:
								placename = "アルデロン軍　戦艦バーディオ"; break;
							case 3:
								placename = "アルデロン軍　戦艦バーディオ"; break;
							case 4:
								placename = "アルデロン軍　戦艦バーディオ"; break;
							case 5:
								placename = "銀河連合軍　大型戦艦ダバロス"; break;
							case 6:
								placename = "銀河連合軍　大型戦艦ゼバー"; break;
							case 7:
								placename = "銀河連合軍　弩級兵器係留庫"; break;
							case 8:
								placename = "アルデロン軍　戦艦バーディオ"; break;
							default:break;
						}

                        break;
                    case 2:
                        // Timer holds at 2 until the conversation reports its frame is set.
                        if (conversation.SettedFrame)
                        {
                            IsTimer = true;
                        }
                        else
                        {
                            IsTimer = false;
                        }
                        break;
                    case 50:
                        // More than eight fields marks a break line. Field 9, if present, becomes
                        // the place name, and the restart block further down reopens the window.
                        if (Scene[SystemData.Mission_Num][Story_ret].Count > 8)
                        {
                            conversation.Endtalking();
                            saikai = true;
							if (Scene[SystemData.Mission_Num][Story_ret].Count > 9)
							{
								placename = Scene[SystemData.Mission_Num][Story_ret][9];
							}
                            IsTimer = false;
                            waitstart = true;
                        }
                        else
                        {
							if (Scene[SystemData.Mission_Num][Story_ret].Count > 7)
							{
								ChangeBackground(SystemData.Talk_BackGround[int.Parse(Scene[SystemData.Mission_Num][Story_ret][7])]);
							}
							// Fields 0 to 6 are parsed in order as pilot ID, int, direction, int,
							// two strings and a voice key; a non-numeric field makes int.Parse
							// throw.
							conversation.SetConversation(
                                (PILOT_ID)int.Parse(Scene[SystemData.Mission_Num][Story_ret][0]),
                                int.Parse(Scene[SystemData.Mission_Num][Story_ret][1]),
                                (Direction)int.Parse(Scene[SystemData.Mission_Num][Story_ret][2]),
                                int.Parse(Scene[SystemData.Mission_Num][Story_ret][3]),
                                Scene[SystemData.Mission_Num][Story_ret][4],
                                Scene[SystemData.Mission_Num][Story_ret][5],
                                GetVoiceHandle(int.Parse(Scene[SystemData.Mission_Num][Story_ret][6]))
                                );
                            waithitkey = true;
                            IsTimer = false;

                        }
                        break;
                    case 80:
                        conversation.Endtalking();
                        break;
                    case 81:
                        // Holds at 81 until the frame closes, then rewinds the script and flags
                        // the return.
                        if (conversation.SettedFrame)
                        {
                            IsTimer = false;
                        }
                        else
                        {
                            Story_ret = 0;
                            IsTimer = true;
                            GoNext = true;
                            Timer = -1;
                        }
                        break;
                }
            }
            if (waithitkey)
            {
                if (Input.HitDecide())
                {
                    // At 50 the key moves to the next line while Timer stays at 50, so case 50
                    // shows it the next frame. With 3 lines Story_ret goes 0, 1, 2, then 3 is
                    // stepped back to 2 and the timer runs on toward 80.
                    if (Timer == 50)
                    {
                        Story_ret++;
                        if (Story_ret >= Scene[SystemData.Mission_Num].Count)
                        {
                            Story_ret--;
                            IsTimer = true;
                        }
                    }
                    else
                    {
                        IsTimer = true;
                    }
                    waithitkey = false;
                }
                else
                {
                    IsTimer = false;
                }
            }

            // Reopens after a break once the frame has cleared. Unlike case 50, this reads fields
            // 7 and 9 without a length check, so break lines need ten fields. The key wait it sets
            // moves past the break line.
            if (Scene[SystemData.Mission_Num][Story_ret].Count > 8)
            {
                if (saikai)
                {
                    if (!conversation.SettedFrame)
                    {
                        IsTimer = true;
                        conversation.Starttalking();
                        ChangeBackground(SystemData.Talk_BackGround[int.Parse(Scene[SystemData.Mission_Num][Story_ret][7])]);
						placename = Scene[SystemData.Mission_Num][Story_ret][9];
                        saikai = false;
                        waitstart = false;
                        waithitkey = true;
                        IsTimer = false;
                    }
                    else
                    {
                        IsTimer = false;
                    }
                }

            }
            conversation.ConversationMove();
            
            if (GoNext)
            {
                // Timer returns to 0 so a later Update starts again from step 1.
                Timer = 0;
                GoNext = false;
                return (int)Next_Task;
            }
            else
            {
                return (int)TaskNumber;
            }
        }

        public void ChangeBackground(int changebackground)
        {
            // The current background becomes the fading-out one, and alpha restarts at 0.
            BackgroundFadeout = Background;
            Background = changebackground;
            Fadeout = 0.0;
        }

        public int GetVoiceHandle(int Key)
        {
            if (Key == 0) 
                return Testvoice;

            // Keys of 1000 or more split into thousands, hundreds digit and last two digits: 12345
            // gives [12, 3, 45]. Smaller keys split by digit: 123 gives [1, 2, 3].
            if (Key >= 1000)
            {
                int Num3 = Key % 100;
                int Num1 = Key / 1000;
                int Num2 = (Key - (Num1 * 1000) - Num3) / 100;
                return SystemData.Talk_Voice[Num1,Num2,Num3];
            }
            else
            {
                int Num3 = Key % 10;
                int Num1 = Key / 100;
                int Num2 = (Key - (Num1 * 100) - Num3) / 10;
                return SystemData.Talk_Voice[Num1, Num2, Num3];
            }
        }
    }
}
