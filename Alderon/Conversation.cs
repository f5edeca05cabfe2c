/*
 * Runs the two-sided dialogue display. Each frame it slides pilot portraits in or out from the
 * right and left, dims the side that is not speaking, grows or shrinks a text frame, and starts a
 * voice clip once. Starttalking opens the frame, SetConversation loads each line, and
 * ConversationMove must be called every frame to animate and draw. BackRight or BackLeft send one
 * portrait off screen, and Endtalking closes everything. Each side's speed field is also its
 * start-of-slide marker: while it equals Beginning_speed, the next ConversationMove resets that
 * side's position.
 */
using System;
using DxLibDLL;

namespace Alderon
{
    public class Conversation
    {
        /// <summary>
        /// Every slide starts at this speed and loses Acceleration per frame. It therefore lasts 25
        /// frames and covers 25+24+…+1 = 325 pixels.
        /// </summary>
        private const double Beginning_speed = 25; //会話スピードの初期設定
        //会話スピード
        private double Acceleration_l = Beginning_speed;
        /// <summary>
        /// These are the current per-side slide speeds. The equality tests against Beginning_speed
        /// in ConversationMove rely on every reset assigning exactly Beginning_speed.
        /// </summary>
        private double Acceleration_r = Beginning_speed;
        private double Acceleration = 1;

        ///////////一時記録///////////
        private PILOT_ID charactornamber_r = PILOT_ID.NULL;
        /// <summary>
        /// PILOT_ID.NULL means that side has no portrait, and ConversationMove then skips it
        /// entirely.
        /// </summary>
        private PILOT_ID charactornamber_l = PILOT_ID.NULL;

        private int charagraphhandle_r;
        private int charagraphhandle_l;

        /// <summary>
        /// While this is false, ConversationMove keeps animating that side. A finished slide sets
        /// it to true.
        /// </summary>
        private bool graphmoved_r = false;
        private bool graphmoved_l = false;

        /// <summary>
        /// After sliding in, the right portrait rests at 815 − 325 = 490 and the left one at −315 +
        /// 325 = 10.
        /// </summary>
        private int position_x_r = 815;
        private int position_x_l = -315;

        /// <summary>
        /// When set, that side's portrait is drawn at brightness 150 instead of full.
        /// SetConversation brightens the speaker and dims the other side.
        /// </summary>
        public bool smoke_r;
        public bool smoke_l;

        /// <summary>
        /// These hold the portrait being replaced and its x position. Both sides share them, so
        /// they track one outgoing portrait at a time.
        /// </summary>
        private int changegraph;
        private int changepositionx;

        private bool change_r = false;
        private bool change_l = false;

        /// <summary>
        /// The frame opens from 5×5 to 605×125 and is drawn centred on (400, 500).
        /// </summary>
        private int Frame_height = 5;
        private int Frame_width = 5;

        private int voice;

        private string[] talk = { "" };
        private string TalkName;

        private int force_r;
        private int force_l;

        /// <summary>
        /// Becomes true once the frame is fully open and gates the name and text drawing.
        /// </summary>
        public bool SettedFrame = false;

        /// <summary>
        /// SetConversation sets this so the next ConversationMove starts the stored voice exactly
        /// once.
        /// </summary>
        private bool startvoice;

        /// <summary>
        /// A false side flag means that portrait is leaving; the overall flag drives the frame open
        /// or closed.
        /// </summary>
        private bool talking_r;
        private bool talking_l;
        private bool talking;
        ///////////一時記録///////////

        public Conversation() //初期化
        {

        }

        /// <summary>
        /// 会話を始めます。
        /// </summary>
        public void Starttalking()
        {
            // Resetting graphmoved makes any portraits still assigned slide in again on the next
            // frames. No text is loaded here.
            talking = true;
            talking_r = true;
            talking_l = true;

            graphmoved_r = false;
            graphmoved_l = false;

            Frame_height = 5;
            Frame_width = 5;
        }

        /// <summary>
        /// 会話を終わります。
        /// </summary>
        public void Endtalking()
        {
            // With talking false, the frame shrinks. With talking_r and talking_l false, the
            // portraits slide out and their IDs clear at the end. Blanking the text matters
            // because SettedFrame stays true until the frame's width reaches 0.
            Acceleration_r = Beginning_speed;
            Acceleration_l = Beginning_speed;

            change_r = false;
            change_l = false;


            talking = false;
            talking_r = false;
            talking_l = false;

            graphmoved_r = false;
            graphmoved_l = false;

            talk = new string[] { "" };
            TalkName = "";
        }

        public void BackRight()
        {
            // Clearing the change flags stops any outgoing portrait animation. The speed reset
            // makes the exit slide start from x = 500.
            this.change_r = false;
            this.change_l = false;

            Acceleration_r = Beginning_speed;

            talking_r = false;

            graphmoved_r = false;
        }

        public void BackLeft()
        {
            // This mirrors BackRight: the left exit slide starts from x = 10.
            this.change_r = false;
            this.change_l = false;

            Acceleration_l = Beginning_speed;

            talking_l = false;

            graphmoved_l = false;
        }

        /// <summary>
        /// 会話データを設定します。
        /// </summary>
        /// <param name="charanumber">パイロットIDを設定します。名前と一枚絵は自動で設定されます。</param>
        /// <param name="charahandle">パイロットの表情グラフィックの番号を設定します。</param>
        /// <param name="direction">表示する方向を設定します。</param>
        /// <param name="Force">パイロットの喋っている理由を設定します。</param>
        /// <param name="talking">パイロットが喋っている内容を設定します。＃は改行を意味します。</param>
        public void SetConversation(PILOT_ID charanumber, int charahandle, Direction direction, int Force, string CharaName, string talking, int voicehandle)
        {
            // This cancels an outgoing-portrait slide left over from the previous line.
            change_r = false;
            change_l = false;

            // Stops the previous clip so two voices never overlap.
            if (DX.CheckSoundMem(this.voice) == 1) //音声が再生中である場合
            {
                DX.StopSoundMem(this.voice);
            }
            if (direction == Direction.right)
            {
                Acceleration_r = Beginning_speed;
                // There are three cases. An empty side slides the new pilot in. A different pilot
                // has its old portrait slide out while the new one slides in. The same pilot
                // leaves graphmoved untouched, so the portrait stays put and only its expression
                // changes.
                if (charactornamber_r == PILOT_ID.NULL)
                {
                    graphmoved_r = false;
                }
                else if (charactornamber_r != charanumber)
                {
                    change_r = true;
                    // The old graphic must be read before the ID and expression fields are
                    // overwritten below.
                    changegraph = SystemData.Talk_Graphics[(int)charactornamber_r, this.charagraphhandle_r];
                    changepositionx = 500;
                    graphmoved_r = false;
                }
                charactornamber_r = charanumber;
                charagraphhandle_r = charahandle;
                force_r = Force;
                talking_r = true;
                this.smoke_r = false;
                this.smoke_l = true;
            }
            else
            {
                Acceleration_l = Beginning_speed;
                if (charactornamber_l == PILOT_ID.NULL)
                {
                    graphmoved_l = false;
                }
                else if (charactornamber_l != charanumber)
                {
                    change_l = true;
                    changegraph = SystemData.Talk_Graphics[(int)charactornamber_l, this.charagraphhandle_l];
                    changepositionx = 0;
                    graphmoved_l = false;
                }
                charactornamber_l = charanumber;
                charagraphhandle_l = charahandle;
                force_l = Force;
                talking_l = true;
                this.smoke_l = false;
                this.smoke_r = true;
            }
            TalkName = CharaName;
            // For example, "A#B" gives {"A","B"}, drawn on two lines, and text without '#' gives a
            // single line.
            this.talk = talking.Split('#');
            this.voice = voicehandle;
            startvoice = true;
        }

        /// <summary>
        /// 会話を操作します。
        /// </summary>
        public void ConversationMove()
        {
            if (charactornamber_r != PILOT_ID.NULL)
            {

                if (graphmoved_r == false)
                {
                    if (talking_r == true)
                    {
                        // On the first frame of a slide-in, the portrait is placed just off the
                        // right edge.
                        if (Acceleration_r == Beginning_speed)
                        {
                            position_x_r = 815;
                        }
                        // The outgoing portrait is drawn first so the incoming one overlaps it. It
                        // moves right from 500 to 825 over the same 25 frames.
                        if (change_r)
                        {
                            DX.DrawGraph(changepositionx, 200, changegraph, 1);
                            changepositionx += (int)Acceleration_r;
                        }
                        position_x_r -= (int)Acceleration_r;
                        Acceleration_r -= Acceleration;
                        // The speed reaches 0 after 25 frames, which ends the slide and restores
                        // the start speed for the next one.
                        if (Acceleration_r <= 0)
                        {
                            Acceleration_r = Beginning_speed;
                            graphmoved_r = true;
                        }
                    }
                    else
                    {
                        if (Acceleration_r == Beginning_speed)
                        {
                            // The exit starts from 500 and moves 325 pixels right, to 825.
                            position_x_r = 500;
                        }
                        position_x_r += (int)Acceleration_r;
                        Acceleration_r -= Acceleration;
                        if (Acceleration_r <= 0)
                        {
                            Acceleration_r = Beginning_speed;
                            graphmoved_r = true;
                            // Restoring talking_r makes the side's next assignment slide in rather
                            // than out. Clearing the ID hides it from here on.
                            talking_r = true;
                            charactornamber_r = PILOT_ID.NULL;
                        }
                    }
                }
                // This is rechecked because the exit branch above may have just cleared the ID
                // this frame.
                if (charactornamber_r != PILOT_ID.NULL)
                {
                    if(smoke_r)
                    {
                        // The brightness setting is global DxLib state, so it must go back to 255
                        // or every later draw would be dim.
                        DX.SetDrawBright(150, 150, 150);//暗く表示
                        DX.DrawGraph(position_x_r, 200, SystemData.Talk_Graphics[(int)charactornamber_r, this.charagraphhandle_r], 1);
                        DX.SetDrawBright(255, 255, 255);//明るく表示
                    }
                    else
                    {
                        DX.DrawGraph(position_x_r, 200, SystemData.Talk_Graphics[(int)charactornamber_r, this.charagraphhandle_r], 1);
                    }
                }
                
            }

            // The left side mirrors the right. It enters from −315 to 10, the old portrait moves
            // from 0 to −325, and the exit goes from 10 to −315.
            if (charactornamber_l != PILOT_ID.NULL)
            {
                if (graphmoved_l == false)
                {
                    if (talking_l)
                    {
                        if (Acceleration_l == Beginning_speed)
                        {
                            position_x_l = -315;
                        }

                        if (change_l)
                        {
                            DX.DrawGraph(changepositionx, 200, changegraph, 1);
                            changepositionx -= (int)Acceleration_l;
                        }

                        position_x_l += (int)Acceleration_l;
                        Acceleration_l -= Acceleration;
                        if (Acceleration_l <= 0)
                        {
                            Acceleration_l = Beginning_speed;
                            graphmoved_l = true;
                        }
                    }
                    else
                    {
                        if (Acceleration_l == Beginning_speed)
                        {
                            position_x_l = 10;
                        }
                        position_x_l -= (int)Acceleration_l;
                        Acceleration_l -= Acceleration;
                        if (Acceleration_l <= 0)
                        {
                            Acceleration_l = Beginning_speed;
                            graphmoved_l = true;
                            talking_l = true;
                            charactornamber_l = PILOT_ID.NULL;
                        }
                    }
                }
                if (charactornamber_l != PILOT_ID.NULL)
                {
                    if(smoke_l)
                    {
                        DX.SetDrawBright(150, 150, 150);//暗く表示
                        DX.DrawGraph(position_x_l, 200, SystemData.Talk_Graphics[(int)charactornamber_l, this.charagraphhandle_l], 1);
                        DX.SetDrawBright(255, 255, 255);//明るく表示
                    }
                    else
                    {
                        DX.DrawGraph(position_x_l, 200, SystemData.Talk_Graphics[(int)charactornamber_l, this.charagraphhandle_l], 1);
                    }
                }
            }

            if (this.talking == true)
            {
                // The frame opens width first, then height. Forty frames take the width from 5 to
                // 605, then 15 frames take the height from 5 to 125.
                if (Frame_width < 600)
                {
                    Frame_width += 15;
                }
                else
                {
                    if (Frame_height < 120)
                    {
                        Frame_height += 8;
                    }
                    else
                    {
                        SettedFrame = true;
                    }
                }
            }
            else
            {
                // The frame closes height first: 125 drops to 5 in 15 frames. The width then falls
                // from 605 to −10, is clamped to 0, and SettedFrame turns off.
                if (Frame_height > 5)
                {
                    Frame_height -= 8;
                }
                else
                {
                    if (Frame_width > 0)
                    {
                        Frame_width -= 15;
                    }
                    else
                    {
                        SettedFrame = false;
                        Frame_width = 0;
                    }
                }
            }

            // When fully open, the 605×125 frame spans x 98–702 and y 438–562, because the integer
            // halves are 302 and 62.
            DX.DrawExtendGraph(400 - Frame_width / 2, 500 - Frame_height / 2,
                400 + Frame_width / 2, 500 + Frame_height / 2, SystemData.Talk_Frame, 1);

            if (SettedFrame)
            {
                DX.DrawString(120, 452, TalkName, DX.GetColor(255, 255, 0));

                for (int i = 0; i < this.talk.Length; i++)
                {
                    // Each text line sits 24 pixels below the one before, starting just under the
                    // name drawn at y = 452.
                    DX.DrawString(120, 476 + 24 * i, this.talk[i], DX.GetColor(255, 255, 255));
                }
            }

            if (startvoice)
            {
                DX.PlaySoundMem(voice, 1);
                // Clearing the flag makes each SetConversation play its voice only once.
                startvoice = false;
            }
        }
    }
}
