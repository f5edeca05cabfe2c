/*
 * Holds the game's shared state in one static class. It has file-name constants that join into
 * paths under "Data/", layout and gameplay constants, and public static handle fields that DxLib
 * fills with images, models, movies and sounds. Initialize reads the config file first, then loads
 * every graphic, movie, sound and model, then starts Input and cLib; Finalize frees the same
 * handles. Every field is public and static, so all screens read and write the same single copy.
 * The talk handle arrays exist only after SetGraphicsHandle has run.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using ConfigDLL;
using DxLibDLL;

namespace Alderon
{
    /// <summary>
    /// Static, so there is exactly one copy of each field for the whole process and no instance to
    /// create; the field initializers run before any member is first used.
    /// </summary>
    public static class SystemData
    {
        //コンフィグデータ
        public static ConfigData config = new ConfigDLL.ConfigData();
        
        //ゲームの状態
        public static SystemData.GAME_STATE GameState = SystemData.GAME_STATE.NULL;
        
        //選択した任務番号
        public static int Mission_Num = 0;

        //タイトル定数
        public const string App_Name = "AL:Deron -v1.10 Festival-";
        //ディレクトリ
        public const string DataDir_Path = "Data/";
        public const string GraphicsDir_Path = "Graphics/";
        public const string ModelDir_Path = "Models/";
        public const string MovieDir_Path = "Movies/";
        public const string VoiceDir_Path = "Voice/";
        public const string BGMDir_Path = "BGM/";
        public const string StoryCV_Path = "Story/";
        //動画フォルダのパス
        public const string Movie_01_Path = "Mission01.avi";
        public const string Movie_02_Path = "Mission02.avi";
        public const string Movie_03_Path = "Mission03.avi";
        public const string Movie_04_Path = "Mission04.avi";
        public const string Movie_05_Path = "Mission05.avi";
        public const string Movie_06_Path = "Mission06.avi";
        public const string Movie_07_Path = "Mission07.avi";
        public const string Movie_08_Path = "Mission08.avi";
        public const string Movie_09_Path = "Mission09.avi";
        /// <summary>
        /// Relative paths like every other path here, so they resolve against the process's working
        /// directory.
        /// </summary>
        public const string Movie_Full_01_Path = "Data/Movies/Mission01.avi";
        public const string Movie_Full_02_Path = "Data/Movies/Mission02.avi";
        public const string Movie_Full_03_Path = "Data/Movies/Mission03.avi";
        public const string Movie_Full_04_Path = "Data/Movies/Mission04.avi";
        public const string Movie_Full_05_Path = "Data/Movies/Mission05.avi";
        public const string Movie_Full_06_Path = "Data/Movies/Mission06.avi";
        public const string Movie_Full_07_Path = "Data/Movies/Mission07.avi";
        public const string Movie_Full_08_Path = "Data/Movies/Mission08.avi";
        public const string Movie_Full_09_Path = "Data/Movies/Mission09.avi";
        //背景フォルダのパス
        public const string BackGroundDir_Path = "BackGround/";
        //背景グラフィックのパス
        public const string Logo_Path = "Logo.png";
		public const string Title_01_Path = "Title_01.PNG";
		public const string Title_02_Path = "Title_02.PNG";
		public const string Title_03_Path = "Title_03.PNG";
		public const string Title_04_Path = "Title_04.PNG";
		public const string Title_05_Path = "Title_05.PNG";
		public const string Title_06_Path = "Title_06.PNG";
		public const string MissionMenu_Path = "MissionMenu.png";
        /// <summary>
        /// Two inter-mission images are named here, and they fill InterMission01_Bg and
        /// InterMission02_Bg.
        /// </summary>
        public const string InterMission_01_Path = "InterMission_01.png";
        public const string InterMission_02_Path = "InterMission_02.png";
        public const string GameFrame_01_Path = "BattleFace_BG_01.png";
        public const string GameFrame_02_Path = "BattleFace_BG_02.png";
        public const string Credit_Path = "Credits.png";
        public const string Win_01_Path = "Win01.png";
        public const string Win_02_Path = "Win02.png";
        public const string Lose_01_Path = "Lose01.png";
        public const string Lose_02_Path = "Lose02.png";
        //ボタンフォルダのパス
        public const string UIButtonDir_Path = "UIButton/";
        //ボタングラフィックのパス
        public const string MissionGame_ButtonPath = "MissionGame.png";
        /// <summary>
        /// For each title button the Ctrl and Slct constants hold the same file name, so that file
        /// is loaded twice into two separate handles.
        /// </summary>
        public const string MissionGame_ButtonCtrlPath = "MissionGameCtrl.png";
        public const string MissionGame_ButtonSlctPath = "MissionGameCtrl.png";
        /// <summary>
        /// The GameConfig constants name the credit images, and SetGraphicsHandle loads them into
        /// the TitleButton_Config handles.
        /// </summary>
        public const string GameConfig_ButtonPath = "GameCredit.png";
        public const string GameConfig_ButtonCtrlPath = "GameCreditSlct.png";
        public const string GameConfig_ButtonSlctPath = "GameCreditSlct.png";
        public const string Exit_ButtonPath = "Exit.png";
        public const string Exit_ButtonCtrlPath = "ExitCtrl.png";
        public const string Exit_ButtonSlctPath = "ExitCtrl.png";
        /// <summary>
        /// Each mission button has a normal image and a Ctrl image, which are loaded in pairs into
        /// MissionButton_NN and MissionButton_NNCtrl.
        /// </summary>
        public const string MissionButton_01_Path = "Mission01.png";
        public const string MissionButton_01Ctrl_Path = "Mission01Ctrl.png";
        public const string MissionButton_02_Path = "Mission02.png";
        public const string MissionButton_02Ctrl_Path = "Mission02Ctrl.png";
        public const string MissionButton_03_Path = "Mission03.png";
        public const string MissionButton_03Ctrl_Path = "Mission03Ctrl.png";
        public const string MissionButton_04_Path = "Mission04.png";
        public const string MissionButton_04Ctrl_Path = "Mission04Ctrl.png";
        public const string MissionButton_05_Path = "Mission05.png";
        public const string MissionButton_05Ctrl_Path = "Mission05Ctrl.png";
        public const string MissionButton_06_Path = "Mission06.png";
        public const string MissionButton_06Ctrl_Path = "Mission06Ctrl.png";
        public const string MissionButton_07_Path = "Mission07.png";
        public const string MissionButton_07Ctrl_Path = "Mission07Ctrl.png";
        public const string MissionButton_08_Path = "Mission08.png";
        public const string MissionButton_08Ctrl_Path = "Mission08Ctrl.png";
        public const string MissionButton_09_Path = "Mission09.png";
        public const string MissionButton_09Ctrl_Path = "Mission09Ctrl.png";
        /// <summary>
        /// The cancel images back the MissionButton_Exit handles, which the field comments size at
        /// 128×128 instead of the 300×30 mission rows.
        /// </summary>
        public const string MissionButton_Cancel_Path = "Cancel.png";
        public const string MissionButton_CancelCtrl_Path = "CancelCtrl.png";
        //任務フォルダのパス
        public const string MissionDir_Path = "Mission/";
        //任務グラフィックのパス
        public const string Mission_01_String_Path = "M01.png";
        public const string Mission_02_String_Path = "M02.png";
        public const string Mission_03_String_Path = "M03.png";
        public const string Mission_04_String_Path = "M04.png";
        public const string Mission_05_String_Path = "M05.png";
        public const string Mission_06_String_Path = "M06.png";
        public const string Mission_07_String_Path = "M07.png";
        public const string Mission_08_String_Path = "M08.png";
        public const string Mission_09_String_Path = "M09.png";
        public const string Mission_01_Panel_Path = "MissionAnn01.png";
        public const string Mission_02_Panel_Path = "MissionAnn02.png";
        public const string Mission_03_Panel_Path = "MissionAnn03.png";
        public const string Mission_04_Panel_Path = "MissionAnn04.png";
        public const string Mission_05_Panel_Path = "MissionAnn05.png";
        /// <summary>
        /// Missions 06 through 09 name the same file, MissionAnn06.png, so their four panel handles
        /// show one image.
        /// </summary>
        public const string Mission_06_Panel_Path = "MissionAnn06.png";
        public const string Mission_07_Panel_Path = "MissionAnn06.png";
        public const string Mission_08_Panel_Path = "MissionAnn06.png";
        public const string Mission_09_Panel_Path = "MissionAnn06.png";
        //BGMのファイル名
        public const string TitleBGM_Path = "Title.ogg";
        public const string SelectBGM_Path = "Doppel.ogg";
        public const string BattleBGM_Path = "Prespace-v2.ogg";
        //エフェクトフォルダ
        public const string Effect_Path = "Effect/";
        //エフェクトグラフィックのパス
        public const string Effect_parn_Path = "parn.png";			//爆発
        public const string Effect_Bigparn_Path = "Bigparn.png";	//デカイ爆発
        public const string Effect_smoke_Path = "煙.png";			//雲
        public const string Effect_parn2_Path = "parn2.X";			//ビームエフェクト
        //会話フォルダ
        public const string Talk_Path = "Talk/";
        //会話フォルダ内のフォルダパス
        public const string Talk_Face_Path = "Face/";				//顔
        public const string Talk_Back_Path = "BackGround/";			//背景
        public const string Talk_Window_Path = "Window/";			//ウインドウ
        //会話フォルダ内の画像パス
        public const string Talk_Frame_Path = "Message Panel.png";	//メッセージ
        public const string Talk_Location_Path = "Location Panel.png";	//リポート
        //プレイヤーModel
        public const string PlayerModels_Path = "Player/";
        public const string Ship_Artemis_Path = "Artemis.X";
        public const string Ship_Plasiveda_Path = "Plus_i_Veda.X";
        public const string Fighter_Quadro_Path = "Quadro.X";
        public const string Green_A_Star_01_Path = "Green_A_Star_01.X";
        public const string Green_A_Star_02_Path = "Green_A_Star_02.X";
        public const string Green_A_Star_03_Path = "Green_A_Star_03.X";
        public const string Dullgen_01_Path = "Dullgen_01.X";
        public const string Dullgen_02_Path = "Dullgen_02.X";
        public const string Dullgen_03_Path = "Dullgen_03.X";
        //敵Model
        public const string EnemyModels_Path = "Enemy/";
        public const string Fighter_ASC_Path = "Strucs.X";
        public const string Ship_Gazel_Path = "Gazel.X";
        public const string Ship_Davalos_Path = "Davalos.X";
        public const string Ship_Duspinif_Path = "Duspinif.X";
        public const string Ship_Gandarl_Path = "St_Maria.X";
        public const string Ship_Darsgenian_Path = "Darsgenian.X";
        public const string Ship_Tantaros_Path = "Tantaros.X";
        public const string Ship_Xever_Path = "Xever.X";
        public const string Ship_RoaDogole_Path = "Roa_Dogole.X";
        public const string Ship_Mckinley_Path = "Mckinley.X";
        public const string MA_Bornion_Path = "Bornion.X";
        public const string MA_Hulk_Arvan_Path = "Hulk_Arvan.X";
        public const string Base_Bonstall_Path = "Bonstall.X";
        //兵器Model
        public const string WeaponModels_Path = "Weapon/";
        public const string Big_Missile_Path = "Big_Missile.x";
        public const string Small_Missile_Path = "Small_Missile.x";
        public const string Vulcan_Path = "Vulcan.x";
        public const string Vulcan60_Path = "Vulcan_Prp.x";
        public const string Vulcan75_Path = "Vulcan_Ylw.x";

        //やられたら召喚するやつのHP
        public const int GAS_1_HP = 500;    //大型移動砲台：B 500
        public const int GAS_2_HP = 700;    //大型移動砲台：A 700
        public const int GAS_3_HP = 900;    //大型移動砲台：S 900
        public const int DLG_1_HP = 800;    //大型補給砲台：B 800
        public const int DLG_2_HP = 900;    //大型補給砲台：A 900
        public const int DLG_3_HP = 1000;   //大型補給砲台：S 1000
        public const int BRD_HP = 7000;     //母艦級:Gucken_Beard
        public const int ATM_HP = 6000;     //母艦級:E_Rad
        public const int PLS_HP = 6500;     //母艦級:Plus-i_Veda
        public const int QDR_HP = 300;      //移動飛行物:Quadro
        public const int ASC_HP = 100;      //移動飛行物:A.S.C
        public const int GZL_HP = 3000;     //巡洋艦:Gazel
        public const int DVL_HP = 15000;    //戦艦:Davalos
        public const int DSP_HP = 8000;     //戦艦:Duspinif
        public const int STM_HP = 10000;    //戦艦:St.Maria
        public const int HAV_HP = 20000;    //戦艦:Habakkuk
        public const int BTL_HP = 100000;   //本部:Bonstall
        //ミサイル関連のHP
        public const int HMS_HP = 100;      //ホーミングミサイル
        public const int HHMS_HP = 100;     //誘い出しミサイル
        public const int LMS_HP = 100;      //大型ミサイル
        public const int MMS_HP = 100;      //中型ミサイル
        public const int SMS_HP = 100;      //小型ミサイル
        public const int VULCAN_HP = 1;     //バルカン
        public const int MISSILE_HP = 50;   //ミサイル
        //画面解像度
        // 800×600ドット、色は32ビットカラー
        public const int Screen_Width = 800;
        public const int Screen_Height = 600;
        public const int Color_Bit = 32;
        //タイトル座標
        public const int Title_MissionButtonX = 530;
        public const int Title_MissionButtonY = 300;
        public const int Title_ConfigButtonX = 530;
        public const int Title_ConfigButtonY = 380;
        public const int Title_ExitButtonX = 530;
        public const int Title_ExitButtonY = 460;
        //タイトル              (Mission設定)
        public const int MissionMenu_01_X = 60;
        public const int MissionMenu_01_Y = 80;
        public const int MissionMenu_02_X = 60;
        public const int MissionMenu_02_Y = 120;
        public const int MissionMenu_03_X = 60;
        public const int MissionMenu_03_Y = 160;
        public const int MissionMenu_04_X = 60;
        public const int MissionMenu_04_Y = 200;
        public const int MissionMenu_05_X = 60;
        public const int MissionMenu_05_Y = 240;
        public const int MissionMenu_06_X = 60;
        public const int MissionMenu_06_Y = 280;
        public const int MissionMenu_07_X = 60;
        public const int MissionMenu_07_Y = 320;
        public const int MissionMenu_08_X = 60;
        public const int MissionMenu_08_Y = 360;
        public const int MissionMenu_09_X = 60;
        public const int MissionMenu_09_Y = 400;
        public const int MissionMenu_Exit_X = 60;
        public const int MissionMenu_Exit_Y = 480;
        //ゲームエリア
        public const float GameArea_X_Min = -120000;
        public const float GameArea_X_Max = 120000;
        public const float GameArea_Y_Min = -120000;
        public const float GameArea_Y_Max = 120000;
        public const float GameArea_Z_Min = -120000;
        public const float GameArea_Z_Max = 120000;
        public const float MoveArea_X_Min = -100000;
        public const float MoveArea_X_Max = 100000;
        public const float MoveArea_Y_Min = -100000;
        public const float MoveArea_Y_Max = 100000;
        public const float MoveArea_Z_Min = -100000;
        public const float MoveArea_Z_Max = 100000;
        
        //終了フラグ
        public static bool Exit_Flag = false;
        
        //エフェクトのハンドル
        public static int[] Effect_parn = new int[16];
        public static int[] Effect_Bigparn = new int[32];
        public static int[] Effect_smoke = new int[16];
        /// <summary>
        /// Holds a model handle, not an image handle, so it is freed with MV1DeleteModel.
        /// </summary>
        public static int Effect_parn2 = 0;
        
        //音楽のハンドル
        public static int TitleBGM = 0;
        public static int SelectBGM = 0;
        public static int BattleBGM = 0;
        
        //会話時のハンドル
        public static int[,] Talk_Graphics;
        public static int[,,] Talk_Voice;
        public static int[] Talk_BackGround;
        public static int Talk_Frame = 0;					//全寄せ(800×150)
        public static int Talk_Location = 0;                //駆動可能距離表示

        //アーモリィ
        public static string[] Weapons_Set = new string[6];

        //キーボード用バッファ
        public static byte[] KeyBufs;

        //グラフィックハンドル(画像)
        public static int Logo_Bg = 0;					//ロゴ(800×600)
        public static int Title_Bg_01 = 0;				//基本(800×600)
        public static int Title_Bg_02 = 0;				//基本(800×600)
        public static int Title_Bg_03 = 0;				//基本(800×600)
        public static int Title_Bg_04 = 0;				//基本(800×600)
        public static int Title_Bg_05 = 0;				//基本(800×600)
        public static int Title_Bg_06 = 0;				//基本(800×600)
		/// <summary>
		/// SetGraphicsHandle loads no file into the three Story button handles, so they stay 0 in
		/// this class.
		/// </summary>
		public static int TitleButton_Story = 0;			//ボタンストーリー(256×64)
        public static int TitleButton_StoryCtrl = 0;		//ストーリー時(256×64)
        public static int TitleButton_StorySlct = 0;		//選択時(256×64)
        public static int TitleButton_Mission = 0;		//ボタンミッション(256×64)
        public static int TitleButton_MissionCtrl = 0;	//ミッション時(256×64)
        public static int TitleButton_MissionSlct = 0;	//ミッション選択時(256×64)
        public static int TitleButton_Config = 0;			//ボタンコンフィグ(256×64) (現在のPCの状態)
        public static int TitleButton_ConfigCtrl = 0;		//コンフィグ時(256×64)
        public static int TitleButton_ConfigSlct = 0;		//選択時(256×64)
        public static int TitleButton_Exit = 0;			//ボタンEXIT(256×64)
        public static int TitleButton_ExitCtrl = 0;		//EXIT時(256×64)
        public static int TitleButton_ExitSlct = 0;		//選択時(256×64)
        public static int MissionMenu_Bg = 0;				//ミッションメニュー(800×600)
        public static int MissionButton_01 = 0;				//ミッション01(300×30)
        public static int MissionButton_01Ctrl = 0;		//制御時01(300×30)
        public static int MissionButton_02 = 0;				//ミッション02(300×30)
        public static int MissionButton_02Ctrl = 0;		//制御時02(300×30)
        public static int MissionButton_03 = 0;				//ミッション03(300×30)
        public static int MissionButton_03Ctrl = 0;		//制御時03(300×30)
        public static int MissionButton_04 = 0;				//ミッション04(300×30)
        public static int MissionButton_04Ctrl = 0;		//制御時04(300×30)
        public static int MissionButton_05 = 0;				//ミッション05(300×30)
        public static int MissionButton_05Ctrl = 0;		//制御時05(300×30)
        public static int MissionButton_06 = 0;				//ミッション06(300×30)
        public static int MissionButton_06Ctrl = 0;		//制御時06(300×30)
        public static int MissionButton_07 = 0;				//ミッション07(300×30)
        public static int MissionButton_07Ctrl = 0;		//制御時07(300×30)
        public static int MissionButton_08 = 0;				//ミッション08(300×30)
        public static int MissionButton_08Ctrl = 0;		//制御時08(300×30)
        public static int MissionButton_09 = 0;				//ミッション09(300×30)
        public static int MissionButton_09Ctrl = 0;		//制御時09(300×30)
        public static int MissionButton_Exit = 0;			//ミッションExit(128×128)
        public static int MissionButton_ExitCtrl = 0;		//制御時Exit(128×128)
        public static int InterMission01_Bg = 0;			//中間ミッション
        public static int InterMission02_Bg = 0;
        /// <summary>
        /// SetGraphicsHandle loads only InterMission01_Bg and InterMission02_Bg, so 03 to 09 and
        /// Story_Bg stay 0 in this class.
        /// </summary>
        public static int InterMission03_Bg = 0;
        public static int InterMission04_Bg = 0;
        public static int InterMission05_Bg = 0;
        public static int InterMission06_Bg = 0;
        public static int InterMission07_Bg = 0;
        public static int InterMission08_Bg = 0;
        public static int InterMission09_Bg = 0;
        public static int Story_Bg = 0;						//ストーリー
        public static int Credits_Bg = 0;					//クレジット
        public static int Win_01 = 0;						//ミッション完遂
        public static int Win_02 = 0;
        public static int Lose_01 = 0;						//ミッション失敗
        public static int Lose_02 = 0;						//ミッション失敗
        public static int Game_Frame_01 = 0;				//ゲーム中
        public static int Game_Frame_02 = 0;				//ゲーム中

        //グラフィックハンドル(画像)(MissionMenu)
        public static int Mission_01_String = 0;			//ミッション番号01
        public static int Mission_02_String = 0;			//ミッション番号02
        public static int Mission_03_String = 0;			//ミッション番号03
        public static int Mission_04_String = 0;			//ミッション番号04
        public static int Mission_05_String = 0;			//ミッション番号05
        public static int Mission_06_String = 0;			//ミッション番号06
        public static int Mission_07_String = 0;			//ミッション番号07
        public static int Mission_08_String = 0;			//ミッション番号08
        public static int Mission_09_String = 0;			//ミッション番号09
        public static int Mission_01_Panel = 0;				//ミッション便り01
        public static int Mission_02_Panel = 0;				//ミッション便り02
        public static int Mission_03_Panel = 0;				//ミッション便り03
        public static int Mission_04_Panel = 0;				//ミッション便り04
        public static int Mission_05_Panel = 0;				//ミッション便り05
        public static int Mission_06_Panel = 0;				//ミッション便り06
        public static int Mission_07_Panel = 0;				//ミッション便り07
        public static int Mission_08_Panel = 0;				//ミッション便り08
        public static int Mission_09_Panel = 0;				//ミッション便り09

        //グラフィックハンドル(プレイヤー、3D)
        public static int Green_a_Star_1 = 0;				//プレイヤージーク
        public static int Green_a_Star_2 = 0;				//プレイヤージーク
        public static int Green_a_Star_3 = 0;				//プレイヤージーク
        public static int Dullgen_1 = 0;					//プレイヤーネオDS
        public static int Dullgen_2 = 0;					//プレイヤーネオDS
        public static int Dullgen_3 = 0;					//プレイヤーネオDS
        public static int Ship_Artemis = 0;					//プレイヤー母艦アルテーミス
        public static int Ship_Plasiveda = 0;				//プレイヤー母艦プラシーヴェダ
        public static int Fighter_Quadro = 0;				//プレイヤー戦闘機フラド

        //グラフィックハンドル(敵、3D)
        public static int Fighter_ASC = 0;					//敵戦闘機ゲルプマウス
        public static int Ship_Gazel = 0;					//敵巡洋艦ゲイゼル
        public static int Ship_Davalos = 0;					//敵戦艦ダヴァロス
        public static int Ship_Duspinif = 0;				//敵戦艦デュスピニフ
        public static int Ship_Gandarl = 0;					//敵戦艦聖マリア―ガンダルル
        public static int Ship_Mckinley = 0;				//敵戦艦マッキンリー
        public static int Ship_Tantaros = 0;				//敵戦艦タンタロス
        public static int Ship_Xever = 0;					//敵戦艦セーヴァ
        public static int Ship_Darsgenian = 0;				//敵戦艦ダースゲニヤン
        public static int Ship_RoaDogole = 0;				//敵戦艦ローアドーゴル
        public static int Base_Bonstall = 0;				//敵拠点ボンスタル
        public static int MA_Hulk_Arvan = 0;				//敵MAハルク＝アヴァン
        public static int MA_Bornion = 0;					//敵MAボルニオン

        //グラフィックハンドル(兵器類、3D)
        public static int L_Missile = 0;					//大型ミサイル
        public static int S_Missile = 0;					//小型ミサイル
        public static int Y_Vulcan = 0;						//弾速従来型黄色機銃
        public static int Y60_Vulcan = 0;					//弾速60%黄色機銃
        public static int Y75_Vulcan = 0;					//弾速75%黄色機銃


        //ムービーのハンドル
        public static int Movie_Mission_01 = 0;
        public static int Movie_Mission_02 = 0;
        public static int Movie_Mission_03 = 0;
        public static int Movie_Mission_04 = 0;
        public static int Movie_Mission_05 = 0;
        public static int Movie_Mission_06 = 0;
        public static int Movie_Mission_07 = 0;
        public static int Movie_Mission_08 = 0;
        public static int Movie_Mission_09 = 0;

        #region Object Data
        /// <summary>
        /// Every member has an explicit value, and the numbers are not contiguous: 1–7, 17–24,
        /// 33–41, 49–53, 65–72, 81–83, 95, 97, 129–136 and 145. Casting a member to int gives these
        /// exact numbers, so renumbering one changes the meaning of every int that held it.
        /// </summary>
        public enum Chara_ID
        {
			NULL = 0,							//NULL

			GREEN_A_STAR_1 = 1,					//緑のAスター
			GREEN_A_STAR_2 = 2,					//緑のAスター
			GREEN_A_STAR_3 = 3,					//緑のAスター
			DULLGEN_1 = 4,						//ダルゲン
			DULLGEN_2 = 5,						//ダルゲン
			DULLGEN_3 = 6,						//ダルゲン
			QUADRO_PL = 7,						//フラド
			QUADRO_N = 17,						//フラド[QUADRO2]
			QUADRO_F = 18,						//フラド改[QUADRO_Custom]
			QUADRO_S = 19,						//フラド[QUADRO_def]
			TESLA_N = 20,						//アークテスラ
			TESLA_F = 21,						//アークテスラ改
			TESLA_S = 22,						//アークテスラ
			ZORGISTA_N = 23,					//ゾルギスタ
			ZORGISTA_C = 24,					//ゾルギスタ
			BIRDIO = 33,						//バードゥン
			ARTACIA = 34,						//アルテーシア
			ARTEMIS = 35,						//アルテーミス
			ASTERIO = 36,						//アステリオ
			DEMER = 37,							//デメルグ
			DIGIO = 38,							//ディジオ
			DIEGUN = 39,						//ディエグン
			DISTROPHY = 40,						//ディストローフィ
			PLUS_I_VEDA = 41,					//プラシーヴェダ
			STRUCS_01 = 49,						//ストゥルクス
			STRUCS_02 = 50,						//ストゥルクス
			STRUCS_03 = 51,						//ストゥルクス
			ENFIGINIA = 52,						//エンフィギニア
			BORNION = 53,						//ボルニオン
			DAVALOS_1 = 65,						//きらきらダヴァロス
			DAVALOS_2 = 66,						//しょぼんダヴァロス
			GAZEL = 67,							//ゲイゼル
			DUSPINIF = 68,						//デュスピニフ
			GANDARL = 69,						//聖マリア＝ガンダルル
			MCKINLEY = 70,						//マッキンリー
			XEVER = 71,							//セーヴァ
			TANTAROS = 72,						//タンタロス
			DELMOLE = 81,						//デルモーレ
			DOGOLE = 82,						//ドーゴル
			HULK_ARVAN = 83,					//ハルク=アヴァン
			NEUE_ZIEL = 95,						//ノイエ・ツィール
			BONSTALL = 97,						//ボンスタル

			/// <summary>
			/// Projectile IDs run from 129 through 136, apart from the unit IDs, which are all
			/// below 100.
			/// </summary>
			H_MISSILE = 129,					//大型追尾ミサイル
			HH_MISSILE = 130,					//大型迷彩ミサイル
			S_MISSILE = 131,					//小型追尾ミサイル
			M_MISSILE = 132,					//中型追尾ミサイル
			L_MISSILE = 133,					//大型ミサイル
			VULCAN_30 = 134,					//バルカン砲
            VULCAN_60 = 135,					//弾速60%のバルカン砲
            VULCAN_75 = 136,					//弾速75%のバルカン砲

            ASC = 145,
		}

        /// <summary>
        /// Shared values that start at zero; nothing in this class changes them after that.
        /// </summary>
        public static float Open_AngleX = 0;
        public static float Open_AngleY = 0;
        public static float Open_AngleZ = 0;
        public static Point Open_Point = new Point(0, 0, 0);
        public static int Open_HP = 0;
        #endregion

        /// <summary>
        /// Built by the static initializer; Initialize calls its Initialize method as its last
        /// step.
        /// </summary>
        public static Character_Library cLib = new Character_Library();

        public static bool IsWin = false; // false = 負け | true = 勝ち

        /// <summary>
        /// The order of calls matters. SetConfig runs first because TwitterDebug prints values from
        /// config, graphics load before models, and Input and cLib are set up last. DxLib must
        /// already be initialised for the loads to work. The method returns true on every path,
        /// because a failed load only leaves -1 in that handle.
        /// </summary>
        public static bool Initialize()
        {
            SetConfig(); // コンフィグデータ読み込み
            TwitterDebug();
            SetGraphicsHandle(); // グラフィックハンドル関数
            SetModelsHandle(); // モデルハンドル関数
            Input.Initialize(); // コントローラー
            cLib.Initialize(); // 図鑑初期化
            return true;
        }
        /// <summary>
        /// Frees every graphic, sound and model handle through the two delete methods and always
        /// returns true. The fields keep their old numbers afterwards, so SetGraphicsHandle and
        /// SetModelsHandle must run again before anything is drawn.
        /// </summary>
        public static bool Finalize()
        {
            DeleteGraphicsHandle();
            DeleteModelsHandle();

            return true;
        }

        /// <summary>
        /// Values count up implicitly from NULL = 0 to TALK = 9, and EXIT is fixed at 16. For
        /// example, (int)GAME_STATE.TITLE is 2, and the numbers 10 to 15 have no name.
        /// </summary>
        public enum GAME_STATE // ゲーム画面の状態
        {
            NULL,
            LOGO, // ロゴ
            TITLE, // タイトル
            MISSONMENU, // ミッションメニュー
            INTERMISSION, // インターミッション
            GAME, // ゲーム
            RESULT,	// リザルト
            CONFIG,	// コンフィグ
            CREDIT, // クレジット
            TALK, // 会話
            EXIT = 16,	// 終了
        }
        /// <summary>
        /// Replaces the default config with the one ConfigFunctions.Load reads from Gamedata.dat in
        /// the working directory. The load comes first so that config already holds the file's data
        /// when InputConfigData.SetConfig runs.
        /// </summary>
        public static void SetConfig()
        {
            config = ConfigFunctions.Load("Gamedata.dat");
            InputConfigData.SetConfig();
        }

        /// <summary>
        /// Writes config.USER_ID and config.SCR_NAME to the console, so its output reflects the
        /// file only after SetConfig has run.
        /// </summary>
        public static void TwitterDebug()
        {
            System.Console.WriteLine("USER_ID = " + config.USER_ID);
            System.Console.WriteLine("SCR_NAME = " + config.SCR_NAME);
        }

        /// <summary>
        /// Loads in groups and resets graphicsDir before each one: backgrounds, UI buttons, mission
        /// images, movies, effects, talk images and voices, then BGM. Every path is relative, such
        /// as "Data/Graphics/UIButton/Exit.png".
        /// </summary>
        public static void SetGraphicsHandle()
        {
            string graphicsDir;

            // "Data/" + "Graphics/" + "BackGround/" gives "Data/Graphics/BackGround/", the prefix
            // for the background group.
            graphicsDir = DataDir_Path + GraphicsDir_Path + BackGroundDir_Path;
            //背景
            Logo_Bg = DX.LoadGraph(graphicsDir + Logo_Path);
            Title_Bg_01 = DX.LoadGraph(graphicsDir + Title_01_Path); // タイトル画面
            Title_Bg_02 = DX.LoadGraph(graphicsDir + Title_02_Path);
            Title_Bg_03 = DX.LoadGraph(graphicsDir + Title_03_Path);
            Title_Bg_04 = DX.LoadGraph(graphicsDir + Title_04_Path);
            Title_Bg_05 = DX.LoadGraph(graphicsDir + Title_05_Path);
            Title_Bg_06 = DX.LoadGraph(graphicsDir + Title_06_Path);
            MissionMenu_Bg = DX.LoadGraph(graphicsDir + MissionMenu_Path);
            InterMission01_Bg = DX.LoadGraph(graphicsDir + InterMission_01_Path); // ミッション画面
            InterMission02_Bg = DX.LoadGraph(graphicsDir + InterMission_02_Path);
            Game_Frame_01 = DX.LoadGraph(graphicsDir + GameFrame_01_Path);
            Game_Frame_02 = DX.LoadGraph(graphicsDir + GameFrame_02_Path);
            Credits_Bg = DX.LoadGraph(graphicsDir + Credit_Path);
            Win_01 = DX.LoadGraph(graphicsDir + Win_01_Path);
            Win_02 = DX.LoadGraph(graphicsDir + Win_02_Path);
            Lose_01 = DX.LoadGraph(graphicsDir + Lose_01_Path);
            Lose_02 = DX.LoadGraph(graphicsDir + Lose_02_Path);

            // Switches the prefix to "Data/Graphics/UIButton/" for the title and mission-menu
            // buttons.
            graphicsDir = DataDir_Path + GraphicsDir_Path + UIButtonDir_Path;
            //ボタン画
            TitleButton_Mission = DX.LoadGraph(graphicsDir + MissionGame_ButtonPath); // タイトル
            TitleButton_MissionCtrl = DX.LoadGraph(graphicsDir + MissionGame_ButtonCtrlPath);
            TitleButton_MissionSlct = DX.LoadGraph(graphicsDir + MissionGame_ButtonSlctPath);
            TitleButton_Config = DX.LoadGraph(graphicsDir + GameConfig_ButtonPath);
            TitleButton_ConfigCtrl = DX.LoadGraph(graphicsDir + GameConfig_ButtonCtrlPath);
            TitleButton_ConfigSlct = DX.LoadGraph(graphicsDir + GameConfig_ButtonSlctPath);
            TitleButton_Exit = DX.LoadGraph(graphicsDir + Exit_ButtonPath);
            TitleButton_ExitCtrl = DX.LoadGraph(graphicsDir + Exit_ButtonCtrlPath);
            TitleButton_ExitSlct = DX.LoadGraph(graphicsDir + Exit_ButtonSlctPath);
            MissionButton_01 = DX.LoadGraph(graphicsDir + MissionButton_01_Path); // ミッションメニュー
            MissionButton_01Ctrl = DX.LoadGraph(graphicsDir + MissionButton_01Ctrl_Path);
            MissionButton_02 = DX.LoadGraph(graphicsDir + MissionButton_02_Path);
            MissionButton_02Ctrl = DX.LoadGraph(graphicsDir + MissionButton_02Ctrl_Path);
            MissionButton_03 = DX.LoadGraph(graphicsDir + MissionButton_03_Path);
            MissionButton_03Ctrl = DX.LoadGraph(graphicsDir + MissionButton_03Ctrl_Path);
            MissionButton_04 = DX.LoadGraph(graphicsDir + MissionButton_04_Path);
            MissionButton_04Ctrl = DX.LoadGraph(graphicsDir + MissionButton_04Ctrl_Path);
            MissionButton_05 = DX.LoadGraph(graphicsDir + MissionButton_05_Path);
            MissionButton_05Ctrl = DX.LoadGraph(graphicsDir + MissionButton_05Ctrl_Path);
            MissionButton_06 = DX.LoadGraph(graphicsDir + MissionButton_06_Path);
            MissionButton_06Ctrl = DX.LoadGraph(graphicsDir + MissionButton_06Ctrl_Path);
            MissionButton_07 = DX.LoadGraph(graphicsDir + MissionButton_07_Path);
			MissionButton_07Ctrl = DX.LoadGraph(graphicsDir + MissionButton_07Ctrl_Path);
			MissionButton_08 = DX.LoadGraph(graphicsDir + MissionButton_08_Path);
			MissionButton_08Ctrl = DX.LoadGraph(graphicsDir + MissionButton_08Ctrl_Path);
			MissionButton_09 = DX.LoadGraph(graphicsDir + MissionButton_09_Path);
			MissionButton_09Ctrl = DX.LoadGraph(graphicsDir + MissionButton_09Ctrl_Path);
			MissionButton_Exit = DX.LoadGraph(graphicsDir + MissionButton_Cancel_Path); // ミッションキャンセル
            MissionButton_ExitCtrl = DX.LoadGraph(graphicsDir + MissionButton_CancelCtrl_Path);

            // Switches the prefix to "Data/Graphics/Mission/" for the mission string and panel
            // images.
            graphicsDir = DataDir_Path + GraphicsDir_Path + MissionDir_Path;
            //任務番号
            Mission_01_String = DX.LoadGraph(graphicsDir + Mission_01_String_Path);
            Mission_02_String = DX.LoadGraph(graphicsDir + Mission_02_String_Path);
            Mission_03_String = DX.LoadGraph(graphicsDir + Mission_03_String_Path);
            Mission_04_String = DX.LoadGraph(graphicsDir + Mission_04_String_Path);
            Mission_05_String = DX.LoadGraph(graphicsDir + Mission_05_String_Path);
            Mission_06_String = DX.LoadGraph(graphicsDir + Mission_06_String_Path);
            Mission_07_String = DX.LoadGraph(graphicsDir + Mission_07_String_Path);
            Mission_08_String = DX.LoadGraph(graphicsDir + Mission_08_String_Path);
            Mission_09_String = DX.LoadGraph(graphicsDir + Mission_09_String_Path);
            Mission_01_Panel = DX.LoadGraph(graphicsDir + Mission_01_Panel_Path);
            Mission_02_Panel = DX.LoadGraph(graphicsDir + Mission_02_Panel_Path);
			Mission_03_Panel = DX.LoadGraph(graphicsDir + Mission_03_Panel_Path);
			Mission_04_Panel = DX.LoadGraph(graphicsDir + Mission_04_Panel_Path);
			Mission_05_Panel = DX.LoadGraph(graphicsDir + Mission_05_Panel_Path);
            Mission_06_Panel = DX.LoadGraph(graphicsDir + Mission_06_Panel_Path);
            Mission_07_Panel = DX.LoadGraph(graphicsDir + Mission_07_Panel_Path);
            Mission_08_Panel = DX.LoadGraph(graphicsDir + Mission_08_Panel_Path);
            Mission_09_Panel = DX.LoadGraph(graphicsDir + Mission_09_Panel_Path);

            //動画ファイル
            graphicsDir = DataDir_Path + MovieDir_Path;
            Movie_Mission_01 = DX.LoadGraph(graphicsDir + Movie_01_Path);
            Movie_Mission_02 = DX.LoadGraph(graphicsDir + Movie_02_Path);
            Movie_Mission_03 = DX.LoadGraph(graphicsDir + Movie_03_Path);
            Movie_Mission_04 = DX.LoadGraph(graphicsDir + Movie_04_Path);
            Movie_Mission_05 = DX.LoadGraph(graphicsDir + Movie_05_Path);
            Movie_Mission_06 = DX.LoadGraph(graphicsDir + Movie_06_Path);
            Movie_Mission_07 = DX.LoadGraph(graphicsDir + Movie_07_Path);
            Movie_Mission_08 = DX.LoadGraph(graphicsDir + Movie_08_Path);
            Movie_Mission_09 = DX.LoadGraph(graphicsDir + Movie_09_Path);

            //エフェクト
            graphicsDir = DataDir_Path + GraphicsDir_Path + Effect_Path;
            // 16 tiles of 64×64 are read 8 across and 2 down, so the sheet covers 512×128 pixels.
            // The handles land in Effect_parn[0] to Effect_parn[15].
            DX.LoadDivGraph(graphicsDir + Effect_parn_Path, 16, 8, 2, 64, 64, out Effect_parn[0]);
            graphicsDir = DataDir_Path + GraphicsDir_Path + Effect_Path;
            // 32 tiles of 256×256 come from a 6×6 grid covering 1536×1536 pixels. The grid has 36
            // cells, so only the first 32, in left-to-right, top-to-bottom order, become handles.
            DX.LoadDivGraph(graphicsDir + Effect_Bigparn_Path, 32, 6, 6, 256, 256, out Effect_Bigparn[0]);
            graphicsDir = DataDir_Path + GraphicsDir_Path + Effect_Path;
            // 4×4 tiles of 64×64 give 16 frames from a 256×256 area.
            DX.LoadDivGraph(graphicsDir + Effect_smoke_Path, 16, 4, 4, 64, 64, out Effect_smoke[0]);
            // Uses the graphicsDir still set for effects, so parn2.X loads as a model from
            // "Data/Graphics/Effect/".
            Effect_parn2 = DX.MV1LoadModel(graphicsDir + Effect_parn2_Path);

            //会話
            graphicsDir = DataDir_Path + GraphicsDir_Path + Talk_Path;
            // Window images add the Window subfolder, giving "Data/Graphics/Talk/Window/Message
            // Panel.png".
            Talk_Frame = DX.LoadGraph(graphicsDir + Talk_Window_Path + Talk_Frame_Path);
            Talk_Location = DX.LoadGraph(graphicsDir + Talk_Window_Path + Talk_Location_Path);
            graphicsDir = DataDir_Path + GraphicsDir_Path + Talk_Path + Talk_Face_Path;
            // Face files are named by two indices: Talk_Graphics[12, 3] comes from
            // "Data/Graphics/Talk/Face/12_3.png". Only files that exist are loaded, so a slot with
            // no file keeps 0, the array default, rather than -1.
            Talk_Graphics = new int[75, 5];
            for (int i = 0; i < 75; i++)
            {
                for (int j = 0; j < 5; j++)
                {
                    if(System.IO.File.Exists(graphicsDir + i + "_" + j + ".png"))
                    {
                        Talk_Graphics[i, j] = DX.LoadGraph(graphicsDir + i + "_" + j + ".png");
                    }
                }
            }

            // Backgrounds 0.PNG to 13.PNG load without an existence check, so a file that does not
            // exist leaves -1 in its slot.
            Talk_BackGround = new int[14];
            graphicsDir = DataDir_Path + GraphicsDir_Path + Talk_Path + Talk_Back_Path;
            for (int i = 0; i < 14; i++)
            {
                Talk_BackGround[i] = DX.LoadGraph(graphicsDir + i + ".PNG");
            }

            // 10 × 10 × 20 gives 2000 voice slots. Each loads from "Data/Voice/Story/i_j_k.ogg"
            // (Talk_Voice[1, 2, 3] from "1_2_3.ogg") with no existence check, so an absent file
            // leaves -1 in its slot.
            Talk_Voice = new int[10, 10, 20];
            graphicsDir = DataDir_Path + VoiceDir_Path + StoryCV_Path;
            for (int i = 0; i < 10; i++)
            {
                for (int j = 0; j < 10; j++)
                {
                    for (int k = 0; k < 20; k++)
                    {
                        Talk_Voice[i, j, k] = DX.LoadBGM(graphicsDir + i + "_" + j + "_" + k + ".ogg");
                        // Sets each voice to volume 2 on DxLib's 0–255 scale right after it loads.
                        DX.ChangeVolumeSoundMem(2, Talk_Voice[i, j, k]);
                    }
                }
            }

            //BGM
            graphicsDir = DataDir_Path + BGMDir_Path;
            TitleBGM = DX.LoadBGM(graphicsDir + TitleBGM_Path);
            SelectBGM = DX.LoadBGM(graphicsDir + SelectBGM_Path);
            BattleBGM = DX.LoadBGM(graphicsDir + BattleBGM_Path);
            DX.ChangeVolumeSoundMem(1, TitleBGM);
            DX.ChangeVolumeSoundMem(1, SelectBGM);
            DX.ChangeVolumeSoundMem(1, BattleBGM);
        }

        /// <summary>
        /// Loads models folder by folder: player, enemy, then weapon. DeleteModelsHandle lists the
        /// same 25 fields, so each handle loaded here is freed there.
        /// </summary>
        public static void SetModelsHandle()
        {
            string modelDir;

            modelDir = DataDir_Path + ModelDir_Path + PlayerModels_Path;
            Dullgen_1 = DX.MV1LoadModel(modelDir + Dullgen_01_Path); //プレイヤーダルゲン
            Dullgen_2 = DX.MV1LoadModel(modelDir + Dullgen_02_Path); //プレイヤーダルゲン
            Dullgen_3 = DX.MV1LoadModel(modelDir + Dullgen_03_Path); //プレイヤーダルゲン

            // Only the first Green_A_Star model is loaded; the _02 and _03 path constants have no
            // load call in this method.
            Green_a_Star_1 = DX.MV1LoadModel(modelDir + Green_A_Star_01_Path); //プレイヤージーク

            Ship_Artemis = DX.MV1LoadModel(modelDir + Ship_Artemis_Path); //プレイヤー母艦アルテーミス
            Ship_Plasiveda = DX.MV1LoadModel(modelDir + Ship_Plasiveda_Path); //プレイヤー母艦プラシーヴェダ
            Fighter_Quadro = DX.MV1LoadModel(modelDir + Fighter_Quadro_Path); //プレイヤー戦闘機フラド

            modelDir = DataDir_Path + ModelDir_Path + EnemyModels_Path;
            Fighter_ASC = DX.MV1LoadModel(modelDir + Fighter_ASC_Path); //敵戦闘機ストゥルクス
            Ship_Gazel = DX.MV1LoadModel(modelDir + Ship_Gazel_Path); //敵巡洋艦ゲイゼル
            Ship_Davalos = DX.MV1LoadModel(modelDir + Ship_Davalos_Path); //敵戦艦ダヴァロス
            Ship_Duspinif = DX.MV1LoadModel(modelDir + Ship_Duspinif_Path); //敵戦艦デュスピニフ
            Ship_Gandarl = DX.MV1LoadModel(modelDir + Ship_Gandarl_Path); //敵戦艦聖マリア＝ガンダルル
            Ship_Mckinley = DX.MV1LoadModel(modelDir + Ship_Mckinley_Path); //敵戦艦マッキンリー
            Ship_Darsgenian = DX.MV1LoadModel(modelDir + Ship_Darsgenian_Path); //敵戦艦ダースゲニヤン
            Ship_Tantaros = DX.MV1LoadModel(modelDir + Ship_Tantaros_Path); //敵戦艦タンタロス
            Ship_Xever = DX.MV1LoadModel(modelDir + Ship_Xever_Path); //敵戦艦セーヴァ
            Ship_RoaDogole = DX.MV1LoadModel(modelDir + Ship_RoaDogole_Path); //敵戦艦ローアドーゴル
            Base_Bonstall = DX.MV1LoadModel(modelDir + Base_Bonstall_Path); //敵拠点ボンスタル
            MA_Hulk_Arvan = DX.MV1LoadModel(modelDir + MA_Hulk_Arvan_Path); //敵MAハルク=アヴァン
            MA_Bornion = DX.MV1LoadModel(modelDir + MA_Bornion_Path); //敵MAボルニオン

            modelDir = DataDir_Path + ModelDir_Path + WeaponModels_Path;
            L_Missile = DX.MV1LoadModel(modelDir + Big_Missile_Path); //大型ミサイル
            S_Missile = DX.MV1LoadModel(modelDir + Small_Missile_Path); //小型ミサイル
            Y_Vulcan = DX.MV1LoadModel(modelDir + Vulcan_Path); //弾速従来型黄色機銃
            Y60_Vulcan = DX.MV1LoadModel(modelDir + Vulcan60_Path); //弾速60%黄色機銃
            Y75_Vulcan = DX.MV1LoadModel(modelDir + Vulcan75_Path); //弾速75%黄色機銃


        }

        /// <summary>
        /// Seeks each of the nine movie handles to 0 ms so the next playback starts from the
        /// beginning. It does not start playback itself.
        /// </summary>
        public static void MovieRewind() // 再生済みのムービーを最初から再生できるようにする
        {
            DX.SeekMovieToGraph(Movie_Mission_01, 0);
            DX.SeekMovieToGraph(Movie_Mission_02, 0);
            DX.SeekMovieToGraph(Movie_Mission_03, 0);
            DX.SeekMovieToGraph(Movie_Mission_04, 0);
            DX.SeekMovieToGraph(Movie_Mission_05, 0);
            DX.SeekMovieToGraph(Movie_Mission_06, 0);
            DX.SeekMovieToGraph(Movie_Mission_07, 0);
            DX.SeekMovieToGraph(Movie_Mission_08, 0);
            DX.SeekMovieToGraph(Movie_Mission_09, 0);
        }

        /// <summary>
        /// Frees handles in groups that follow SetGraphicsHandle: images and movies with
        /// DeleteGraph, the parn2 model with MV1DeleteModel, and voices and BGM with
        /// DeleteSoundMem.
        /// </summary>
        public static void DeleteGraphicsHandle()
        {
            //背景
            DX.DeleteGraph(Logo_Bg);
            DX.DeleteGraph(Title_Bg_01);
            DX.DeleteGraph(Title_Bg_02);
            DX.DeleteGraph(Title_Bg_03);
            DX.DeleteGraph(Title_Bg_04);
            DX.DeleteGraph(Title_Bg_05);
            DX.DeleteGraph(Title_Bg_06);
            DX.DeleteGraph(MissionMenu_Bg);
            DX.DeleteGraph(InterMission01_Bg);
            DX.DeleteGraph(InterMission02_Bg);
            DX.DeleteGraph(Game_Frame_01);
            DX.DeleteGraph(Game_Frame_02);
            DX.DeleteGraph(Credits_Bg);
            DX.DeleteGraph(Win_01);
            DX.DeleteGraph(Win_02);
            DX.DeleteGraph(Lose_01);
            DX.DeleteGraph(Lose_02);
            //任務データ
            DX.DeleteGraph(Mission_01_String);
            DX.DeleteGraph(Mission_02_String);
            DX.DeleteGraph(Mission_03_String);
            DX.DeleteGraph(Mission_04_String);
            DX.DeleteGraph(Mission_05_String);
            DX.DeleteGraph(Mission_06_String);
            DX.DeleteGraph(Mission_07_String);
            DX.DeleteGraph(Mission_08_String);
            DX.DeleteGraph(Mission_09_String);
            //ミッションメニューボタン
            DX.DeleteGraph(MissionButton_01);
            DX.DeleteGraph(MissionButton_01Ctrl);
            DX.DeleteGraph(MissionButton_02);
            DX.DeleteGraph(MissionButton_02Ctrl);
            DX.DeleteGraph(MissionButton_03);
            DX.DeleteGraph(MissionButton_03Ctrl);
            DX.DeleteGraph(MissionButton_04);
            DX.DeleteGraph(MissionButton_04Ctrl);
            DX.DeleteGraph(MissionButton_05);
            DX.DeleteGraph(MissionButton_05Ctrl);
            DX.DeleteGraph(MissionButton_06);
            DX.DeleteGraph(MissionButton_06Ctrl);
            DX.DeleteGraph(MissionButton_07);
            DX.DeleteGraph(MissionButton_07Ctrl);
            DX.DeleteGraph(MissionButton_08);
            DX.DeleteGraph(MissionButton_08Ctrl);
            DX.DeleteGraph(MissionButton_09);
            DX.DeleteGraph(MissionButton_09Ctrl);
            DX.DeleteGraph(MissionButton_Exit);
            DX.DeleteGraph(MissionButton_ExitCtrl);
            DX.DeleteGraph(Mission_01_Panel);
            DX.DeleteGraph(Mission_02_Panel);
            DX.DeleteGraph(Mission_03_Panel);
            DX.DeleteGraph(Mission_04_Panel);
            DX.DeleteGraph(Mission_05_Panel);
            DX.DeleteGraph(Mission_06_Panel);
            DX.DeleteGraph(Mission_07_Panel);
            DX.DeleteGraph(Mission_08_Panel);
            DX.DeleteGraph(Mission_09_Panel);
            //タイトルボタン
            DX.DeleteGraph(TitleButton_Mission);
            DX.DeleteGraph(TitleButton_MissionCtrl);
            DX.DeleteGraph(TitleButton_MissionSlct);
            DX.DeleteGraph(TitleButton_Config);
            DX.DeleteGraph(TitleButton_ConfigCtrl);
            DX.DeleteGraph(TitleButton_ConfigSlct);
            DX.DeleteGraph(TitleButton_Exit);
            DX.DeleteGraph(TitleButton_ExitCtrl);
            DX.DeleteGraph(TitleButton_ExitSlct);
            //ムービー
            DX.DeleteGraph(Movie_Mission_01);
            DX.DeleteGraph(Movie_Mission_02);
            DX.DeleteGraph(Movie_Mission_03);
            DX.DeleteGraph(Movie_Mission_04);
            DX.DeleteGraph(Movie_Mission_05);
            DX.DeleteGraph(Movie_Mission_06);
            DX.DeleteGraph(Movie_Mission_07);
            DX.DeleteGraph(Movie_Mission_08);
            DX.DeleteGraph(Movie_Mission_09);
            //エフェクト
            for (int i = 0; i < 16; i++)
            {
                DX.DeleteGraph(Effect_parn[i]);
            }
            for (int i = 0; i < 32; i++)
            {
                DX.DeleteGraph(Effect_Bigparn[i]);
            }
            for (int i = 0; i < 16; i++)
            {
                DX.DeleteGraph(Effect_smoke[i]);
            }
            // parn2 was loaded as a model, so it is released with MV1DeleteModel instead of
            // DeleteGraph.
            DX.MV1DeleteModel(Effect_parn2);
            //会話
            DX.DeleteGraph(Talk_Frame);
            DX.DeleteGraph(Talk_Location);
            // foreach visits every element of a multi-dimensional array, so all 375 face slots are
            // passed, including the 0 slots whose file did not exist. This loop and the two after
            // it throw if SetGraphicsHandle never allocated the arrays.
            foreach (int p in Talk_Graphics)
            {
                DX.DeleteGraph(p);
            }
            foreach (int p in Talk_BackGround)
            {
                DX.DeleteGraph(p);
            }
            // Voices were loaded with LoadBGM, which returns sound handles, so all 2000 are
            // released with DeleteSoundMem rather than DeleteGraph.
            foreach (int p in Talk_Voice)
            {
                DX.DeleteSoundMem(p);
            }
            //BGM
            DX.DeleteSoundMem(TitleBGM);
            DX.DeleteSoundMem(SelectBGM);
            DX.DeleteSoundMem(BattleBGM);
        }

        /// <summary>
        /// Releases exactly the 25 models that SetModelsHandle loads, in the same order.
        /// </summary>
        public static void DeleteModelsHandle()
        {
            DX.MV1DeleteModel(Dullgen_1);
            DX.MV1DeleteModel(Dullgen_2);
            DX.MV1DeleteModel(Dullgen_3);
            DX.MV1DeleteModel(Green_a_Star_1);
            DX.MV1DeleteModel(Ship_Artemis);
            DX.MV1DeleteModel(Ship_Plasiveda);
            DX.MV1DeleteModel(Fighter_Quadro);
            DX.MV1DeleteModel(Fighter_ASC);
            DX.MV1DeleteModel(Ship_Gazel);
            DX.MV1DeleteModel(Ship_Davalos);
            DX.MV1DeleteModel(Ship_Duspinif);
            DX.MV1DeleteModel(Ship_Gandarl);
            DX.MV1DeleteModel(Ship_Mckinley);
            DX.MV1DeleteModel(Ship_Darsgenian);
            DX.MV1DeleteModel(Ship_Tantaros);
            DX.MV1DeleteModel(Ship_Xever);
            DX.MV1DeleteModel(Ship_RoaDogole);
            DX.MV1DeleteModel(Base_Bonstall);
            DX.MV1DeleteModel(MA_Hulk_Arvan);
            DX.MV1DeleteModel(MA_Bornion);
            DX.MV1DeleteModel(L_Missile);
            DX.MV1DeleteModel(S_Missile);
            DX.MV1DeleteModel(Y_Vulcan);
            DX.MV1DeleteModel(Y60_Vulcan);
            DX.MV1DeleteModel(Y75_Vulcan);
        }
    }
}
