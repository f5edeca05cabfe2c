/*
 * Keeps one menu button's screen position and three DxLib graph handles, and on each Update draws
 * one of them at that position. Nothing is drawn while hidden, and the base graph is drawn while
 * not focused. While focused, it draws the selected graph when Input.IsDecide is true and the
 * control graph otherwise.
 */
using DxLibDLL;

namespace Alderon
{
    public class SpriteButton
    {
        public int m_PosX = 0;
        public int m_PosY = 0;
        public int m_Texture = 0;
        public int m_TextureControl = 0;
        public int m_TextureSelected = 0;

        private bool m_isControl = false;
        private bool m_isShow = false;

        public SystemData.GAME_STATE NextState;

        /// <summary>
        /// The owner sets this every frame; it decides which of the three graphs Update draws.
        /// </summary>
        public bool m_IsControl
        {
            get { return m_isControl; }
            set { this.m_isControl = value; }
        }
        public bool m_IsShow
        {
            get { return m_isShow; }
            set { this.m_isShow = value; }
        }

        public SpriteButton(int X, int Y, int Tex, int TexCtrl, int TexSlct)
        {
            m_PosX = X;
            m_PosY = Y;
            m_Texture = Tex;
            m_TextureControl = TexCtrl;
            m_TextureSelected = TexSlct;
        }

        public void Update()
        {
            if (m_isShow) 
            {
                if (m_isControl)
                {
                    if (Input.IsDecide()) DxLibDLL.DX.DrawGraph(m_PosX, m_PosY, m_TextureSelected, DX.TRUE);
                    else DxLibDLL.DX.DrawGraph(m_PosX, m_PosY, m_TextureControl, DX.TRUE);
                }
                else
                {
                    DX.DrawGraph(m_PosX, m_PosY, m_Texture, DX.TRUE);
                }
            }


        }

    }
}
