/*
 * Runs the mission-select screen one frame per Update call and returns the scene state the caller
 * should run next. The constructor builds nine mission buttons leading to INTERMISSION and an exit
 * button leading to TITLE, and ControlCount indexes both that list and the mission panel drawn
 * beside it. Timer drives a fade-in up to 84, a hold for input, then after a choice a fade-out to
 * 169. At that point the BGM stops and Next_Task is returned; on every other frame TaskNumber is
 * returned.
 */
using System;
using System.Collections.Generic;

using DxLibDLL;
using static DxLibDLL.DX;
using Alderon;

namespace Alderon
{
    public class Scene_MissionMenu
    {
        /// <summary>
        /// The panel is always drawn at this fixed spot; only the image changes with ControlCount.
        /// </summary>
        public const int MissionPanel_X = 375;
        public const int MissionPanel_Y = 100;

        public const SystemData.GAME_STATE TaskNumber = SystemData.GAME_STATE.MISSONMENU;

        /// <summary>
        /// Frame counter for the fades: 1 to 83 fade in, it holds at 84 while waiting for input,
        /// and 85 to 169 fade out.
        /// </summary>
        public int Timer = 0;
        /// <summary>
        /// Selected index into Buttons, 0 to 9. Values 0 to 8 also choose the panel image and
        /// become Mission_Num, and 9 is the exit button.
        /// </summary>
        public int ControlCount = 0;

        /// <summary>
        /// True while Timer should advance; it is false only during the input phase. While true, no
        /// button is drawn focused.
        /// </summary>
        public bool IsTimer = true;
        public bool GoNext = false;

        public bool StartBGM = false;

        public SystemData.GAME_STATE Next_Task = SystemData.GAME_STATE.NULL;

        public SpriteButton Btn_Mission_01 = null;
        public SpriteButton Btn_Mission_02 = null;
        public SpriteButton Btn_Mission_03 = null;
        public SpriteButton Btn_Mission_04 = null;
        public SpriteButton Btn_Mission_05 = null;
        public SpriteButton Btn_Mission_06 = null;
        public SpriteButton Btn_Mission_07 = null;
        public SpriteButton Btn_Mission_08 = null;
        public SpriteButton Btn_Mission_09 = null;
        public SpriteButton Btn_Exit = null;
        

        public List<SpriteButton> Buttons = null;

        /// <summary>
        /// Debounce latch: set after one up or down step, and cleared only once no key at all is
        /// held.
        /// </summary>
        public bool CtrlFlag = false;

        /// <summary>
        /// Each button receives its Ctrl graph for both the control and the selected slot, so a
        /// focused button looks the same whether or not decide is held.
        /// </summary>
        public Scene_MissionMenu()
        {
            Buttons = new List<SpriteButton>();

            Btn_Mission_01 = new SpriteButton(SystemData.MissionMenu_01_X, SystemData.MissionMenu_01_Y, 
                SystemData.MissionButton_01,
                SystemData.MissionButton_01Ctrl,
                SystemData.MissionButton_01Ctrl
                );
            Btn_Mission_01.NextState = SystemData.GAME_STATE.INTERMISSION;
            Btn_Mission_01.m_IsShow = true;

            Btn_Mission_02 = new SpriteButton(SystemData.MissionMenu_02_X, SystemData.MissionMenu_02_Y,
                    SystemData.MissionButton_02,
                SystemData.MissionButton_02Ctrl,
                SystemData.MissionButton_02Ctrl
                );
            Btn_Mission_02.NextState = SystemData.GAME_STATE.INTERMISSION;
            Btn_Mission_02.m_IsShow = true;

            Btn_Mission_03 = new SpriteButton(SystemData.MissionMenu_03_X, SystemData.MissionMenu_03_Y,
                    SystemData.MissionButton_03,
                SystemData.MissionButton_03Ctrl,
                SystemData.MissionButton_03Ctrl
                );
            Btn_Mission_03.NextState = SystemData.GAME_STATE.INTERMISSION;
            Btn_Mission_03.m_IsShow = true;

            Btn_Mission_04 = new SpriteButton(SystemData.MissionMenu_04_X, SystemData.MissionMenu_04_Y,
                    SystemData.MissionButton_04,
                SystemData.MissionButton_04Ctrl,
                SystemData.MissionButton_04Ctrl
                );
            Btn_Mission_04.NextState = SystemData.GAME_STATE.INTERMISSION;
            Btn_Mission_04.m_IsShow = true;

            Btn_Mission_05 = new SpriteButton(SystemData.MissionMenu_05_X, SystemData.MissionMenu_05_Y,
                    SystemData.MissionButton_05,
                SystemData.MissionButton_05Ctrl,
                SystemData.MissionButton_05Ctrl
                );
            Btn_Mission_05.NextState = SystemData.GAME_STATE.INTERMISSION;
            Btn_Mission_05.m_IsShow = true;

            Btn_Mission_06 = new SpriteButton(SystemData.MissionMenu_06_X, SystemData.MissionMenu_06_Y,
                    SystemData.MissionButton_06,
                SystemData.MissionButton_06Ctrl,
                SystemData.MissionButton_06Ctrl
                );
            Btn_Mission_06.NextState = SystemData.GAME_STATE.INTERMISSION;
            Btn_Mission_06.m_IsShow = true;

            Btn_Mission_07 = new SpriteButton(SystemData.MissionMenu_07_X, SystemData.MissionMenu_07_Y,
                    SystemData.MissionButton_07,
                SystemData.MissionButton_07Ctrl,
                SystemData.MissionButton_07Ctrl
                );
            Btn_Mission_07.NextState = SystemData.GAME_STATE.INTERMISSION;
            Btn_Mission_07.m_IsShow = true;

            Btn_Mission_08 = new SpriteButton(SystemData.MissionMenu_08_X, SystemData.MissionMenu_08_Y,
                    SystemData.MissionButton_08,
                SystemData.MissionButton_08Ctrl,
                SystemData.MissionButton_08Ctrl
                );
            Btn_Mission_08.NextState = SystemData.GAME_STATE.INTERMISSION;
            Btn_Mission_08.m_IsShow = true;

            Btn_Mission_09 = new SpriteButton(SystemData.MissionMenu_09_X, SystemData.MissionMenu_09_Y,
                    SystemData.MissionButton_09,
                SystemData.MissionButton_09Ctrl,
                SystemData.MissionButton_09Ctrl
                );
            Btn_Mission_09.NextState = SystemData.GAME_STATE.INTERMISSION;
            Btn_Mission_09.m_IsShow = true;

            Btn_Exit = new SpriteButton(SystemData.MissionMenu_Exit_X, SystemData.MissionMenu_Exit_Y,
                    SystemData.MissionButton_Exit,
                SystemData.MissionButton_ExitCtrl,
                SystemData.MissionButton_ExitCtrl
                );
            Btn_Exit.NextState = SystemData.GAME_STATE.TITLE;
            Btn_Exit.m_IsShow = true;


            // Add order fixes the indices, from Btn_Mission_01 at 0 to Btn_Exit at 9. Update
            // relies on this when it treats index 9 as exit.
            Buttons.Add(Btn_Mission_01);
            Buttons.Add(Btn_Mission_02);
            Buttons.Add(Btn_Mission_03);
            Buttons.Add(Btn_Mission_04);
            Buttons.Add(Btn_Mission_05);
            Buttons.Add(Btn_Mission_06);
            Buttons.Add(Btn_Mission_07);
            Buttons.Add(Btn_Mission_08);
            Buttons.Add(Btn_Mission_09);
            Buttons.Add(Btn_Exit);
        }

        public int Update()
        {
            // Starts the looping BGM once per visit; StartBGM is cleared again when the scene
            // hands off.
            if (!this.StartBGM) 
            {
                PlaySoundMem(SystemData.SelectBGM, DX.DX_PLAYTYPE_LOOP);
                this.StartBGM = true;
            }


            DrawBgGraph(SystemData.MissionMenu_Bg);

            /* 背景＆選択パネル */
            switch (ControlCount)
            {
                // ControlCount 9 (exit) matches no case, so no panel is drawn while exit is
                // selected.
                case 0:
                    DrawGraph(MissionPanel_X, MissionPanel_Y,
                        SystemData.Mission_01_Panel, DX.TRUE);
                    break;

                case 1:
                    DrawGraph(MissionPanel_X, MissionPanel_Y,
                        SystemData.Mission_02_Panel, DX.TRUE);
                    break;

                case 2:
                    DrawGraph(MissionPanel_X, MissionPanel_Y,
                        SystemData.Mission_03_Panel, DX.TRUE);
                    break;

                case 3:
                    DrawGraph(MissionPanel_X, MissionPanel_Y,
                        SystemData.Mission_04_Panel, DX.TRUE);
                    break;

                case 4:
                    DrawGraph(MissionPanel_X, MissionPanel_Y,
                        SystemData.Mission_05_Panel, DX.TRUE);
                    break;

                case 5:
                    DrawGraph(MissionPanel_X, MissionPanel_Y,
                        SystemData.Mission_06_Panel, DX.TRUE);
                    break;

                case 6:
                    DrawGraph(MissionPanel_X, MissionPanel_Y,
                        SystemData.Mission_07_Panel, DX.TRUE);
                    break;

                case 7:
                    DrawGraph(MissionPanel_X, MissionPanel_Y,
                        SystemData.Mission_08_Panel, DX.TRUE);
                    break;

                case 8:
                    DrawGraph(MissionPanel_X, MissionPanel_Y,
                        SystemData.Mission_09_Panel, DX.TRUE);
                    break;
            }


            /* ボタン        (コントロールが1つのみ) */
            for (int i = 0; i < Buttons.Count; i++)
            {
                // During either fade every button is drawn unfocused, and in the input phase only
                // the button at ControlCount is focused.
                if (IsTimer || i != ControlCount) Buttons[i].m_IsControl = false;
                else Buttons[i].m_IsControl = true;

                Buttons[i].Update();
            }


            /* 暗⇒明 */
            if (IsTimer) Timer++;
            // Brightness is Timer times 3, so Timer 1 gives 3 and Timer 83 gives 249. At 84 no
            // call is made and 249 stays in effect.
            if (Timer < 84)
            {
                SetDrawBright(Timer * 3, Timer * 3, Timer * 3);
            }
            if (Timer == 84)
            {
                IsTimer = false;

                /* 選ぶ */
                if (Input.IsUp() && !CtrlFlag)
                {
                    // Up from 0 wraps to 9 (exit), and Down from 9 wraps back to 0.
                    ControlCount--;
                    if (ControlCount < 0)
                    {
                        ControlCount = Buttons.Count - 1;
                    }
                    CtrlFlag = true;
                }
                if (Input.IsDown() && !CtrlFlag) 
                {
                    ControlCount++;
                    if (ControlCount > Buttons.Count - 1)
                    {
                        ControlCount = 0;
                    }
                    CtrlFlag = true;
                }
                // Because only releasing every key clears CtrlFlag, holding a direction moves the
                // selection by exactly one step.
                if (CheckHitKeyAll() == 0)
                {
                    CtrlFlag = false;
                }

                /* 決定 */
                if (Input.IsDecide())
                {
                    Next_Task = Buttons[ControlCount].NextState;
                    // Choosing exit leaves Mission_Num unchanged.
                    if (ControlCount != 9)
                    {
                        SystemData.Mission_Num = ControlCount;
                    }
                    Console.WriteLine("Next Scene : " + Next_Task);
                    // Restarting the timer moves Timer to 85 on the next frame, so this input
                    // block is not re-entered even if decide stays held.
                    IsTimer = true;
                }

            }


            /* 明⇒暗 */
            if (Timer > 84)
            {
                // Fade-out brightness is (169 - Timer) times 3. For example, Timer 85 gives 252,
                // Timer 100 gives 207 and Timer 169 gives 0, which sets GoNext on that same frame.
                SetDrawBright((169 - Timer) * 3, (169 - Timer) * 3, (169 - Timer) * 3);

                if (169 - Timer <= 0)
                {
                    GoNext = true;
                }
            }
            if (GoNext)
            {
                // Resetting Timer and StartBGM lets this same instance replay its fade-in and
                // music if the scene is entered again. IsTimer stays true and ControlCount keeps
                // the last selection.
                Timer = 0;
                GoNext = false;

                if (CheckSoundMem(SystemData.SelectBGM) == 1)
                {
                    StopSoundMem(SystemData.SelectBGM);
                }

                StartBGM = false;

                /* 次のステートに行く */
                return (int)Next_Task;
            }

            /* 同じステートを回る */
            else
            {
                return (int)TaskNumber;
            }

        }



    }

}
