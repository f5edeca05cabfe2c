/*
 * Holds the key codes Input polls. The fields start at these defaults, and SetConfig overwrites
 * them from SystemData.config. SetConfig therefore has to run after that config exists for the
 * player's keys to take effect.
 */
namespace Alderon
{
    public static class InputConfigData //Input.cs用の定数定義用クラス
    {
        public static void SetConfig()
        {
            EXIT_KEY = Alderon.SystemData.config.EXIT_KEY;
            DECIDE_KEY = Alderon.SystemData.config.DECIDE_KEY;
            CANCEL_KEY = Alderon.SystemData.config.CANCEL_KEY;
            SPECIAL_KEY = Alderon.SystemData.config.SPECIAL_KEY;
            BOOST_KEY = Alderon.SystemData.config.BOOST_KEY;

            SLOW_KEY_1 = Alderon.SystemData.config.SLOW_KEY_1;
            // The second slow key is paired in only when the first is left at its default. Any
            // other choice sets the second to 0.
            if (SLOW_KEY_1 == 42)
            {
                SLOW_KEY_2 = 54;
            }
            else
            {
                SLOW_KEY_2 = 0;
            }

            KEY_UP = Alderon.SystemData.config.KEY_UP;
            KEY_DOWN = Alderon.SystemData.config.KEY_DOWN;
            KEY_LEFT = Alderon.SystemData.config.KEY_LEFT;
            KEY_RIGHT = Alderon.SystemData.config.KEY_RIGHT;

        }

        public static int EXIT_KEY = 1;  //エスケープキー

        public static int DECIDE_KEY = 44;     //Zキー
        public static int CANCEL_KEY = 45;     //Xキー
        public static int SPECIAL_KEY = 30;    //Aキー

        public static int BOOST_KEY = 46;  //Cキー

        public static int SLOW_KEY_1 = 42;    //左シフトキー
        public static int SLOW_KEY_2 = 54;    //右シフトキー

        public static int KEY_UP = 200;    //上キー
        public static int KEY_DOWN = 208;  //下キー
        public static int KEY_LEFT = 203;  //左キー
        public static int KEY_RIGHT = 205; //右キー
    }
}
