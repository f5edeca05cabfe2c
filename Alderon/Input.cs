//system using
using System.Windows.Forms;
//OriginalNamespace Using
using DxLibDLL; //DxLib

namespace Alderon
{
    /// <summary>
    /// Polls keys through DxLib using the codes in InputConfigData. It also tracks the decide key
    /// across frames so it can report the single frame the key went down.
    /// </summary>
    public static class Input //キーボード入力に関する処理を行うクラス
    {
        public static void Initialize()
        {
            //KeyBufsの配列要素が多いのでループで初期化
            //すべて0
            SystemData.KeyBufs = new byte[256];
            // Replaces SystemData.KeyBufs with a new 256-entry buffer, dropping any earlier one.
            for (int i = 0; i < 256; i++)
            {
                SystemData.KeyBufs[i] = 0;
            }
        }
        public static void Update()
        {
            // This is edge detection for the decide key, and it must run once per frame before
            // scenes read HitDecide. Held for three frames, the key gives Putted true, false,
            // false, while Putting stays true throughout. Releasing it clears both.
            if (Input.IsDecide() && !Input.IsPutting_Decide)
            {
                Input.IsPutted_Decide = true;
                Input.IsPutting_Decide = true;
            }
            else if (Input.IsDecide())
            {
                Input.IsPutted_Decide = false;
                Input.IsPutting_Decide = true;
            }
            else
            {
                Input.IsPutted_Decide = false;
                Input.IsPutting_Decide = false;
            }
        }
        public static bool IsDecide()
        {
            // These checks read the live key state on each call with no edge detection, so they
            // stay true for as long as the key is held.
            if (DX.CheckHitKey(InputConfigData.DECIDE_KEY) == 1)
            {
                return true;
            }
            return false;
        }

        public static bool IsSpecial()
        {
            if (DX.CheckHitKey(InputConfigData.SPECIAL_KEY) == 1)
            {
                return true;
            }
            return false;
        }

        public static bool IsCancel()
        {
            if (DX.CheckHitKey(InputConfigData.CANCEL_KEY) == 1)
            {
                return true;
            }
            return false;
        }

        public static bool IsSlow()
        {
            // Either slow key counts. The second one is set to 0 by SetConfig unless the first
            // keeps its default.
            if (DX.CheckHitKey(InputConfigData.SLOW_KEY_1) == 1 || DX.CheckHitKey(InputConfigData.SLOW_KEY_2) == 1)
            {
                return true;
            }
            return false;
        }

        public static bool IsBoost()
        {
            if (DX.CheckHitKey(InputConfigData.BOOST_KEY) == 1)
            {
                return true;
            }
            return false;
        }
        public static bool IsUp()
        {
            if (DX.CheckHitKey(InputConfigData.KEY_UP) == 1)
            {
                return true;
            }
            return false;
        }
        public static bool IsDown()
        {
            if (DX.CheckHitKey(InputConfigData.KEY_DOWN) == 1)
            {
                return true;
            }
            return false;
        }
        public static bool IsLeft()
        {
            if (DX.CheckHitKey(InputConfigData.KEY_LEFT) == 1)
            {
                return true;
            }
            return false;
        }
        public static bool IsRight()
        {
            if (DX.CheckHitKey(InputConfigData.KEY_RIGHT) == 1)
            {
                return true;
            }
            return false;
        }
        public static bool IsExit()
        {
            if (DX.CheckHitKey(InputConfigData.EXIT_KEY) == 1)
            {
                return true;

            }
            return false;
        }

        public static bool IsPutting_Decide = false;
        public static bool IsPutted_Decide = false;

        /// <summary>
        /// 決定キーが一瞬だけ反応します。
        /// 
        /// </summary>
        /// <returns></returns>
         public static bool HitDecide()
         {
             // True for only one frame per press, so holding the key does not repeat the action.
             if (IsPutted_Decide)
             {
                 return true;
             }
             return false;
 
         }

    }
}
