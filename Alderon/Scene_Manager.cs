/*
 * Drives the game's state machine. Initialize creates one instance of each scene, and those
 * instances persist across switches. Update runs the scene matching SystemData.GameState and
 * stores the int it returns as the next state. A scene stays active by returning its own state and
 * hands off by returning another. Program calls Update once per frame after Input.Update.
 */
namespace Alderon
{
    public class Scene_Manager //ゲーム状態を管理するクラス
    {
        public Scene_Logo Logo = null;
        public Scene_Title Title = null;
        public Scene_MissionMenu MissionMenu = null;
        public Scene_InterMission InterMission = null;
        public Scene_Game Game = null;
        public Scene_Credit Credit = null;
        public Scene_Result Result = null;
        public Scene_Talk Talk = null;

        public void Initialize()
        {
            // This must run before the first Update, because every scene field starts null.
            this.Logo = new Scene_Logo();
            this.Title = new Scene_Title();
            this.MissionMenu = new Scene_MissionMenu();
            this.InterMission = new Scene_InterMission();
            this.Game = new Scene_Game();
            this.Credit = new Scene_Credit();
            this.Result = new Scene_Result();
            this.Talk = new Scene_Talk();
        }

        public void Update()
        {
            switch (SystemData.GameState) //ゲームステートで処理をわけます。
            {
                case Alderon.SystemData.GAME_STATE.NULL: //NULLならロゴに行く
                    // The NULL state only switches to LOGO, so nothing is drawn on that frame.
                    SystemData.GameState = SystemData.GAME_STATE.LOGO;
                    break;

                case Alderon.SystemData.GAME_STATE.LOGO: //ロゴの場合
                    // Each scene's int return is cast back to GAME_STATE, so it has to be one of
                    // the enum's values.
                    SystemData.GameState = (SystemData.GAME_STATE)this.Logo.Update();
                    break;

                case Alderon.SystemData.GAME_STATE.TITLE: //タイトルの場合
                    SystemData.GameState = (SystemData.GAME_STATE)this.Title.Update();
                    break;

                case Alderon.SystemData.GAME_STATE.MISSONMENU: //メッセンメニューの場合
                    SystemData.GameState = (SystemData.GAME_STATE)this.MissionMenu.Update();
                    break;

                case Alderon.SystemData.GAME_STATE.INTERMISSION: //インターミッションの場合
                    SystemData.GameState = (SystemData.GAME_STATE)this.InterMission.Update();
                    break;

                case Alderon.SystemData.GAME_STATE.GAME: //ゲームの場合
                    SystemData.GameState = (SystemData.GAME_STATE)this.Game.Update();
                    break;

                // No scene runs here and the state is left unchanged, so the game stays in CONFIG
                // on every frame.
                case Alderon.SystemData.GAME_STATE.CONFIG: //コンフィグの場合　（今は使ってない）
                    break;

                case Alderon.SystemData.GAME_STATE.CREDIT: //クレジットの場合
                    SystemData.GameState = (SystemData.GAME_STATE)this.Credit.Update();
                    break;

                case Alderon.SystemData.GAME_STATE.RESULT: //リザルトの場合
                    SystemData.GameState = (SystemData.GAME_STATE)this.Result.Update();
                    break;

                case Alderon.SystemData.GAME_STATE.EXIT:
                    // The state remains EXIT, and Program's loop ends at its next condition check.
                    SystemData.Exit_Flag = true;
                    break;
                //会話イベントの場合
                case Alderon.SystemData.GAME_STATE.TALK:
                    SystemData.GameState = (SystemData.GAME_STATE)this.Talk.Update();
                    break;
            }
        }
    }
}
