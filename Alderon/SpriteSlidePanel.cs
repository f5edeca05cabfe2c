/*
 * Draws one image from a list at a fixed screen position and lets the decide and cancel inputs
 * step the shown index forward or back, wrapping at either end. Update does the stepping and
 * drawing. It works only while m_IsShow is true, and steps only while m_IsControl is true.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DxLibDLL;

namespace Alderon
{
    public class SpriteSlidePanel
    {
        public System.Collections.Generic.List<int> Textures = null;
        public System.Collections.Generic.List<int> TexturesSelect = null;
        /// <summary>
        /// Once one step happens this is set true, and it blocks further steps until something
        /// outside this class sets it back to false.
        /// </summary>
        public bool ClickFlag = false;
        ///<summary> Click可能かどうか</summary>
        public bool m_IsControl { get; set; }
        public bool m_IsShow { get; set; }
        public int m_NowValue { get; set; }
        public int m_PosX = 0;
        public int m_PosY = 0;
        /// <summary>
        /// Starts on V_Neutral, which must be a valid index into Tex because Update draws
        /// Textures[m_NowValue].
        /// </summary>
        public SpriteSlidePanel( int X, int Y, int V_Neutral, 
                   System.Collections.Generic.List<int> Tex,
                   System.Collections.Generic.List<int> TexSelected)  //初期値が0でない時使う奴
        {
            Textures = Tex;               TexturesSelect = TexSelected;
            m_PosX = X;                        m_PosY = Y;

            m_NowValue = V_Neutral;
        }
        public SpriteSlidePanel(int X, int Y,
                   System.Collections.Generic.List<int> Tex,
                   System.Collections.Generic.List<int> TexSelect)
        {
            Textures = Tex;               TexturesSelect = TexSelect;
            m_PosX = X;                        m_PosY = Y;
            m_NowValue = 0;
        }
        public void Update()
        {
            if (m_IsShow == true)
            {
                if (m_IsControl == true)
                {
                    // Decide is checked first. If decide and cancel arrive in the same frame, only
                    // the forward step applies, because ClickFlag is already set.
                    if (Input.IsDecide() == true && ClickFlag == false)
                    {
                        m_NowValue = Next_Value();
                        ClickFlag = true;
                    }
                    if (Input.IsCancel() == true && ClickFlag == false)
                    {
                        m_NowValue = Back_Value();
                        ClickFlag = true;
                    }
                }
                // The last argument of DxLib's DrawGraph turns transparency on.
                DX.DrawGraph(m_PosX, m_PosY, Textures[m_NowValue], 1);
            }
        }
        /// <summary>
        /// Wraps past the end: with 3 textures, index 2 steps to 0.
        /// </summary>
        public int Next_Value()
        {
            if(m_NowValue + 1 < Textures.Count)   return m_NowValue + 1;
            return 0;
        }
        public int Back_Value()
        {
            // Wraps below zero: with 3 textures, index 0 steps back to 2.
            if(m_NowValue - 1 < 0)   return Textures.Count - 1;
            return m_NowValue - 1;
        }
    }
}
