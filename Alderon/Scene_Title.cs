/*
 * Runs the title screen one frame per Update call: a random background, looping BGM, three menu
 * buttons and a fade around the input phase. Timer drives the sequence. It counts up while the
 * screen brightens, stops at 84 while up, down and decide are read, and counts on to 169 while the
 * screen darkens. Update returns the title state's number to stay, or the chosen button's
 * NextState once the fade-out ends, after resetting so the scene can be shown again.
 */
using ConfigDLL ;
using DxLibDLL ;
using System.Collections.Generic ;

namespace Alderon
{
    public class Scene_Title
    {
        // フィールド
        public const SystemData.GAME_STATE TaskNumber = SystemData.GAME_STATE.TITLE ;
        public int Timer = 0 ;
        /// <summary>
        /// Index into Buttons of the highlighted entry. It is kept when the scene returns, so the
        /// last choice stays highlighted.
        /// </summary>
        public int ControlCount = 0 ;
        /// <summary>
        /// True while Timer should advance; false only during the input hold at 84.
        /// </summary>
        public bool IsTimer = true ;
        public bool GoNext = false ;
        public SystemData.GAME_STATE Next_Task = SystemData.GAME_STATE.NULL ;

        public SpriteButton Btn_Mission = null ;
        public SpriteButton Btn_Config = null ;
        public SpriteButton Btn_Exit = null ;

        public List<SpriteButton> Buttons = null ;

        /// <summary>
        /// Set after an up or down step and cleared only when no key is down, so holding a key
        /// moves the cursor one step.
        /// </summary>
        public bool CtrlFlag = false ;

        public bool StartBGM = false ;

        public int BGNumber = 0 ;

        // クラスメソッド
        public Scene_Title()
        {
            Buttons = new List<SpriteButton>() ;
            Btn_Mission = new SpriteButton(
                SystemData.Title_MissionButtonX ,
                SystemData.Title_MissionButtonY ,
                SystemData.TitleButton_Mission ,
                SystemData.TitleButton_MissionCtrl ,
                SystemData.TitleButton_MissionSlct ) ;
            Btn_Mission.NextState = SystemData.GAME_STATE.MISSONMENU ;
            Btn_Mission.m_IsShow = true ;

            Btn_Config = new SpriteButton(
                SystemData.Title_ConfigButtonX ,
                SystemData.Title_ConfigButtonY ,
                SystemData.TitleButton_Config ,
                SystemData.TitleButton_ConfigCtrl ,
                SystemData.TitleButton_ConfigSlct ) ;
            Btn_Config.NextState = SystemData.GAME_STATE.CREDIT ;
            Btn_Config.m_IsShow = true ;

            Btn_Exit = new SpriteButton(
                SystemData.Title_ExitButtonX ,
                SystemData.Title_ExitButtonY ,
                SystemData.TitleButton_Exit ,
                SystemData.TitleButton_ExitCtrl ,
                SystemData.TitleButton_ExitSlct ) ;
            Btn_Exit.NextState = SystemData.GAME_STATE.EXIT ;
            Btn_Exit.m_IsShow = true ;

            Buttons.Add( Btn_Mission ) ;
            Buttons.Add( Btn_Config ) ;
            Buttons.Add( Btn_Exit ) ;

            System.Random rnd = new System.Random() ;
            // Next(6) yields 0 to 5, one per title background.
            BGNumber = rnd.Next( 6 ) ;
        }

        public int Update()
        {
            // 背景
            if( StartBGM == false )
            {
                DX.PlaySoundMem( SystemData.TitleBGM , DX.DX_PLAYTYPE_LOOP ) ;
                StartBGM = true ;
            }

            switch( BGNumber )
            {
                case 0:
                    DX.DrawBgGraph( SystemData.Title_Bg_01 ) ;
                    break ;

                case 1:
                    DX.DrawBgGraph( SystemData.Title_Bg_02 ) ;
                    break ;

                case 2:
                    DX.DrawBgGraph( SystemData.Title_Bg_03 ) ;
                    break ;

                case 3:
                    DX.DrawBgGraph( SystemData.Title_Bg_04 ) ;
                    break ;

                case 4:
                    DX.DrawBgGraph( SystemData.Title_Bg_05 ) ;
                    break ;

                case 5:
                    DX.DrawBgGraph( SystemData.Title_Bg_06 ) ;
                    break ;

                // Covers any other value, since BGNumber is public.
                default:
                    DX.DrawBgGraph( SystemData.Title_Bg_05 ) ;
                    break ;
            }

            for( int i = 0 ; i < Buttons.Count ; i++ )
            {
                // No button is highlighted while the screen is fading.
                if( !IsTimer && i == ControlCount )
                    Buttons[ i ].m_IsControl = true ;
                else
                    Buttons[ i ].m_IsControl = false ;

                Buttons[ i ].Update() ;
            }


            if( IsTimer )
                Timer++ ;
            // Brightness Timer*3 climbs from 0 to 249 over 84 frames.
            if( Timer < 84 )
                DX.SetDrawBright( Timer * 3 , Timer * 3 , Timer * 3 ) ;//画面を明るくしていく処理
            if( Timer == 84 )
            {
                IsTimer = false ;
                if( Input.IsUp() && CtrlFlag == false )
                {
                    ControlCount-- ;
                    if( ControlCount < 0 )
                    {
                        ControlCount = Buttons.Count - 1 ;
                    }
                    CtrlFlag = true ;
                }

                if( Input.IsDown() && CtrlFlag == false )
                {
                    ControlCount++ ;
                    if( ControlCount > Buttons.Count - 1 )
                    {
                        ControlCount = 0 ;
                    }
                    CtrlFlag = true ;
                }

                if( DX.CheckHitKeyAll() == 0 )
                {
                    CtrlFlag = false ;
                }

                // Restarting the timer begins the fade-out. Input is read only while Timer equals
                // 84, so a decision cannot be changed.
                if( Input.IsDecide() )
                {
                    Next_Task = Buttons[ ControlCount ].NextState ;
                    System.Console.WriteLine( "Next Scene : " + Next_Task.ToString() ) ;
                    IsTimer = true ;
                }
            }

            if( Timer > 84 )
            {
                // At Timer 85 brightness is 252, falling by 3 each frame to 0 at 169.
                DX.SetDrawBright( ( 169 - Timer ) * 3 , ( 169 - Timer ) * 3 , ( 169 - Timer ) * 3 ) ;     //画面を暗くしていく処理
                if( 169 - Timer <= 0 )
                {
                    GoNext = true ;
                }
            }

            // Resets Timer and StartBGM so the next visit replays the fade-in and music. IsTimer
            // stays true, so counting resumes at once.
            if( GoNext )
            {
                SystemData.MovieRewind() ;
                Timer = 0 ;
                GoNext = false ;
                StartBGM = false ;
                if( DX.CheckSoundMem( SystemData.TitleBGM ) == 1 )
                {
                    DX.StopSoundMem( SystemData.TitleBGM ) ;
                }
                // Only a decision restarts the timer past 84, so Next_Task has been set by then.
                return (int)Next_Task ;
            }

            return (int)TaskNumber ;
        }
    }
}
