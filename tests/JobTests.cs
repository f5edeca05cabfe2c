/*
 * Drives AL:Deron through Game.Play, which writes Gamedata.dat, resets a few statics and runs
 * Program.Main on scripted standard input, then checks the printed screens and the SystemData
 * statics left behind. Each input line "N keys" holds those keys for N frames in the DxLib stub,
 * and ProcessMessage gives -1 once the input runs out. Play does not reset statics such as
 * Mission_Num and IsWin, so they carry over between calls, and the tests set them where needed and
 * run one at a time. The last test also drives VelleTor's ConfigForm and reads its saved file back
 * into the game.
 */
extern alias VT;
using System;
using System.IO;
using System.Windows.Forms;
using Alderon;
using ConfigDLL;
using VT::VelleTor;
using Xunit;
using State = Alderon.SystemData.GAME_STATE;

namespace Alderon.Tests
{
    // One test a job, through Program.Main as a player starts the game.
    public class JobTests
    {
        /// <summary>
        /// A line with no keys, held for 84 frames; the stub spends one frame of a line on each
        /// ProcessMessage call.
        /// </summary>
        const string Wait = "84\n";           // a scene's fade-in
        /// <summary>
        /// Holds Z, scan code 44 and the default DECIDE_KEY, for exactly one frame.
        /// </summary>
        const string Decide = "1 KEY_INPUT_Z\n";

        [Fact]
        public void StartAppliesTheSavedKeysThenShowsLogoAndTitle()
        {
            // In DX.KeyCode, 28, 31 and 17 are KEY_INPUT_RETURN, KEY_INPUT_S and KEY_INPUT_W.
            ConfigData config = new ConfigData { DECIDE_KEY = 28, SLOW_KEY_1 = 31, KEY_UP = 17 };
            // 260 frames with no keys, after which the end of input gives -1; the test expects the
            // logo to pass and the title to be reached within them.
            Game.Play(State.NULL, "260", config);

            Assert.Equal(28, InputConfigData.DECIDE_KEY);
            Assert.Equal(17, InputConfigData.KEY_UP);
            // SLOW_KEY_1 is S here rather than the left shift, so no second slow key is expected;
            // RuleTests checks the left-shift case.
            Assert.Equal(0, InputConfigData.SLOW_KEY_2);
            Assert.Equal(State.TITLE, SystemData.GameState);
        }

        [Fact]
        public void TitleUpWrapsToExitAndDecideEndsTheGame()
        {
            // The bare one-frame line releases the up key before Z is pressed, so the two presses
            // fall on separate frames.
            string output = Game.Play(State.TITLE, Wait + "1 KEY_INPUT_UP\n1\n" + Decide + "100\n");

            Assert.Contains("Next Scene : EXIT", output);
            Assert.True(SystemData.Exit_Flag);
        }

        [Fact]
        public void MissionMenuSetsTheMissionAndCancelGoesBackToTheTitle()
        {
            // Down and then decide are expected to pick mission 1 and go to the intermission.
            Game.Play(State.MISSONMENU, Wait + "1 KEY_INPUT_DOWN\n1\n" + Decide + "90\n");
            Assert.Equal(State.INTERMISSION, SystemData.GameState);
            Assert.Equal(1, SystemData.Mission_Num);

            // Up and then decide are expected to lead back to the title, while Mission_Num keeps
            // the 1 from the call above.
            Game.Play(State.MISSONMENU, Wait + "1 KEY_INPUT_UP\n1\n" + Decide + "90\n");
            Assert.Equal(State.TITLE, SystemData.GameState);
            Assert.Equal(1, SystemData.Mission_Num);
        }

        [Fact]
        public void IntermissionDecideLeadsToTheTalk()
        {
            Game.Play(State.INTERMISSION, Wait + Decide + "90\n");
            Assert.Equal(State.TALK, SystemData.GameState);
        }

        [Fact]
        public void TalkPlaysTheScriptLineByLineThenTheBattle()
        {
            // Earlier tests may leave Mission_Num at 1, so the talk is pinned to mission 0's
            // script.
            SystemData.Mission_Num = 0;
            // A 150-frame wait, then five presses of Z, each followed by a pause long enough for
            // the next screen to show.
            string output = Game.Play(State.TALK,
                "150\n" + Decide + "60\n" + Decide + "60\n" + Decide + "120\n" + Decide + "60\n" + Decide + "150\n");

            // Screens print as "frame: text | text", so each search matches strings drawn in one
            // frame. The place name is searched with ": " before it, so it must be the first
            // string of its screen.
            int first = output.IndexOf("ヘーゲル | ジェシカ、出撃準備はできているか。", StringComparison.Ordinal);
            int second = output.IndexOf("ジェシカ | はい、艦長。 | グリナスタはいつでも出られます。", StringComparison.Ordinal);
            int place = output.IndexOf(": アルデロン軍　バーディオ格納庫", StringComparison.Ordinal);
            int last = output.IndexOf("ジェシカ | ジェシカ・ヘルム、グリナスタ、出ます！", StringComparison.Ordinal);
            // IndexOf gives -1 for a screen that is missing, and every printed line starts with
            // its frame number, so the chain also requires all four screens to be printed.
            Assert.True(0 < first && first < second && second < place && place < last, output);
            Assert.Equal(State.GAME, SystemData.GameState);
            Assert.Contains("HP : 500", output);
        }

        [Fact]
        public void BattleIsWonWhenHitsDownAllEnemiesAndLostWhenThePlayerIsDown()
        {
            Game.Play(State.NULL, "");
            // With no input, the stub's first ProcessMessage gives -1; the call is made for the
            // default Gamedata.dat and the new cLib that Play sets up.
            SystemData.Mission_Num = 0;

            GameMain win = new GameMain(0);
            CharacterData player = win.Player_Controller.Players[0];
            foreach (CharacterData enemy in win.Enemy_Controller.Enemys)
            {
                // Each enemy gets 10 HP and one Vulcan_30 bullet placed on it, and the expected
                // -20 means each bullet took 30.
                enemy.HP = 10;
                CharacterData bullet = SystemData.cLib.Vulcan_30.Duplicate();
                bullet.SetPosition(enemy.Pos_X, enemy.Pos_Y, enemy.Pos_Z);
                player.AddBullet(bullet);
            }
            // Update is expected to return true on the frame the hits land and false on the next
            // one, once every enemy is down.
            Assert.True(win.Update());
            Assert.All(win.Enemy_Controller.Enemys, enemy => Assert.Equal(-20, enemy.HP));
            Assert.False(win.Update());
            Assert.True(SystemData.IsWin);

            // a bullet spent on one enemy hits no other
            GameMain pair = new GameMain(0);
            CharacterData first = pair.Enemy_Controller.Enemys[0], second = pair.Enemy_Controller.Enemys[1];
            first.HP = second.HP = 10;
            // Both enemies stand on one spot with one bullet there. A single hit leaves 10 + (10 -
            // 30) = -10 in total, while hitting both would leave -40.
            second.SetPosition(first.Pos_X, first.Pos_Y, first.Pos_Z);
            CharacterData spent = SystemData.cLib.Vulcan_30.Duplicate();
            spent.SetPosition(first.Pos_X, first.Pos_Y, first.Pos_Z);
            pair.Player_Controller.Players[0].AddBullet(spent);
            pair.Update();
            Assert.Equal(-10, first.HP + second.HP);

            GameMain lose = new GameMain(0);
            player = lose.Player_Controller.Players[0];
            // From 20 HP, the expected -20 means the Vulcan_60 shot took 40, and the next update
            // ends the battle as a loss.
            player.HP = 20;
            CharacterData shot = SystemData.cLib.Vulcan_60.Duplicate();
            shot.SetPosition(player.Pos_X, player.Pos_Y, player.Pos_Z);
            lose.Enemy_Controller.Enemys[0].AddBullet(shot);
            Assert.True(lose.Update());
            Assert.Equal(-20, player.HP);
            Assert.False(lose.Update());
            Assert.False(SystemData.IsWin);

            // a rammer that is down hits no more, and a ship brought to exactly zero is down
            GameMain rammed = new GameMain(0);
            player = rammed.Player_Controller.Players[0];
            player.HP = 400;
            // Each S_Missile rammer placed on the player is expected to take 200: i = 0 leaves
            // 200, i = 1 leaves 0, and Update still returns true both times.
            for (int i = 0; i < 2; i++)
            {
                CharacterData rammer = SystemData.cLib.S_Missile.Duplicate();
                rammer.SetPosition(player.Pos_X, player.Pos_Y, player.Pos_Z);
                rammed.Enemy_Controller.AddCharacter(rammer);
                Assert.True(rammed.Update());
                Assert.Equal(200 - 200 * i, player.HP);
            }
            // The battle ends with HP at exactly 0, so the first rammer, already down, dealt no
            // second hit.
            Assert.False(rammed.Update());
            Assert.Equal(0, player.HP);

            // Tantaros out of range fires its two missiles every 90 frames
            GameMain far = new GameMain(3);
            // Moving the player 30000 back puts Tantaros out of range, and three updates are
            // expected to give its two missiles.
            far.Player_Controller.Players[0].SetPosition(0, 0, -30000);
            CharacterData tantaros = far.Enemy_Controller.Enemys[0];
            for (int i = 0; i < 3; i++) far.Update();
            Assert.Equal(2, tantaros.Bullet.Count);
            Assert.Equal(2, tantaros.Bullet[0].Effects.Count); // a missile's trail every third frame

            // units placed with an angle face it
            far.Add_Player(SystemData.cLib.Dullgen_3, 0, 0, 0, 10, 0, 0);
            far.Add_Enemy(SystemData.cLib.Gazel, 0, 0, 0, 0, 90, 0);
            Assert.Equal(10, far.Player_Controller.Players[1].Angle_X);
            Assert.Equal(90, far.Enemy_Controller.Enemys[far.Enemy_Controller.Enemys.Count - 1].Angle_Y);
        }

        [Fact]
        public void ResultDecideGoesBackToTheTitle()
        {
            // Play does not reset IsWin, so the result screen is set up as a win.
            SystemData.IsWin = true;
            string output = Game.Play(State.RESULT, Wait + Decide + "90\n");
            Assert.Contains("Next Scene : TITLE", output);
            Assert.Equal(State.TITLE, SystemData.GameState);
        }

        [Fact]
        public void CreditsFromTheTitleAndDecideBack()
        {
            // Down picks the credits from the title, and 170 frames let them run before Z goes
            // back.
            string output = Game.Play(State.TITLE, Wait + "1 KEY_INPUT_DOWN\n1\n" + Decide + "170\n" + Decide + "90\n");
            Assert.Contains("Next Scene : CREDIT", output);
            Assert.Equal(State.TITLE, SystemData.GameState);
        }

        [Fact]
        public void TheExitKeyEndsTheGameLoop()
        {
            // After ESC the loop is expected to stop reading, so the "50" line stays in the
            // reader.
            Game.Play(State.TITLE, "10\n1 KEY_INPUT_ESCAPE\n50\n");
            Assert.Equal("50", Console.In.ReadLine());
            Assert.Equal(State.TITLE, SystemData.GameState);

            // With EXIT_KEY set to 16, KEY_INPUT_Q, ESC no longer ends the loop but Q does, so
            // "50" again stays unread.
            Game.Play(State.TITLE, "10\n1 KEY_INPUT_ESCAPE\n1 KEY_INPUT_Q\n50\n", new ConfigData { EXIT_KEY = 16 });
            Assert.Equal("50", Console.In.ReadLine());
        }

        [Fact]
        public void KeyBoxTakesTheKeyAndSaveGivesItToTheGame()
        {
            // Writes the default Gamedata.dat that the ConfigForm constructor then loads.
            Game.Play(State.NULL, "");
            using (ConfigForm form = new ConfigForm())
            {
                form.Show();
                // Box 1 is DECIDE_KEY, following the order of KeyItems.
                TextBoxC decide = form.KeyBoxes[1];
                decide.Focus();
                // Return is expected to name the box and move focus to the next box, and the later
                // Ctrl press on the same box is expected to leave the name as it is.
                Game.Press(decide, Keys.Return);
                Game.Press(decide, Keys.ControlKey);
                Assert.Equal("KEY_INPUT_RETURN", decide.Text);
                Assert.True(form.KeyBoxes[2].Focused);
                Assert.True(Game.Press(form.KeyBoxes[2], Keys.K).SuppressKeyPress); // its "k" is typed into no box

                form.BoostModeBox.Checked = true;
                form.BoostBiasBox.Value = 2.5m;
                form.SaveButton.PerformClick();
            }
            // Reads the file that Save wrote: 28 is KEY_INPUT_RETURN, and the boost values come
            // back from the two controls.
            SystemData.SetConfig();
            Assert.Equal(28, InputConfigData.DECIDE_KEY);
            Assert.True(SystemData.config.BoostMode);
            Assert.Equal(2.5f, SystemData.config.BoostBias);
        }
    }
}
