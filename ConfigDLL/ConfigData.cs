/*
 * Holds the settings that ConfigFunctions writes to Gamedata.dat with BinaryFormatter. The key
 * fields are DxLib scan codes, and a new instance carries the defaults shown.
 */
using System;

namespace ConfigDLL
{
    [Serializable]
    public class ConfigData //Gamedata.datに保存する設定（キーはDxLibのキーコード）
    {
        /// <summary>
        /// ConfigForm finds the key fields by their names as strings, and the binary file stores
        /// values under these field names, so renaming one breaks both.
        /// </summary>
        public int EXIT_KEY = 1;       //エスケープキー
        public int DECIDE_KEY = 44;    //Zキー
        public int CANCEL_KEY = 45;    //Xキー
        public int SPECIAL_KEY = 30;   //Aキー
        public int BOOST_KEY = 46;     //Cキー
        public int SLOW_KEY_1 = 42;    //左シフトキー
        public int KEY_UP = 200;       //上キー
        public int KEY_DOWN = 208;     //下キー
        public int KEY_LEFT = 203;     //左キー
        public int KEY_RIGHT = 205;    //右キー

        public bool BoostMode = false; //常時ブースト
        public float BoostBias = 1f;   //常時ブーストの強さ

        public string USER_ID = string.Empty;
        public string SCR_NAME = string.Empty;
    }
}
