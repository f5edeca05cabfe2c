//system using
using System.Windows.Forms;

namespace Alderon
{
    public class Scene_Logo //ロゴクラス
    {
        public const SystemData.GAME_STATE TaskNumber = SystemData.GAME_STATE.LOGO;

        public int Timer = 0;
        public bool GoNext = false;

        public SystemData.GAME_STATE Next_Task = SystemData.GAME_STATE.NULL;

        public int Update()
        {
            // Returns LOGO each frame until the fade finishes, then returns TITLE once.
            this.Timer++;
            if (this.Timer < 84)
            {
                // For Timer 1 to 83, brightness rises from 3 to 249. DxLib keeps that value, so it
                // holds through frame 170.
                DxLibDLL.DX.SetDrawBright(this.Timer * 3, this.Timer * 3, this.Timer * 3); //徐々に明るく
            }
            if (this.Timer > 170)
            {
                // From frame 171 to 253, brightness falls from 246 to 0. At 253 the next state
                // becomes TITLE, leaving the brightness at 0.
                DxLibDLL.DX.SetDrawBright((253 - this.Timer) * 3, (253 - this.Timer) * 3, (253 - this.Timer) * 3); //徐々に暗く

                if (253 - this.Timer <= 0)
                {
                    this.Next_Task = SystemData.GAME_STATE.TITLE;
                    this.GoNext = true;
                }
            }

            DxLibDLL.DX.DrawBgGraph(SystemData.Logo_Bg); //背景表示

            if (this.GoNext)
            {
                // Resetting the timer means a later return to LOGO replays the whole fade.
                this.Timer = 0;
                this.GoNext = false;
                return (int)this.Next_Task;
            }
            else
            {
                return (int)TaskNumber;
            }
        }
    }
}
