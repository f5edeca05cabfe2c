/*
 * Checks single rules directly, without the game loop: gun firing and reloading, rotation and
 * distance helpers, area bounds and collision, the script loader's error log, the second slow key,
 * voice handle lookup and VelleTor's key naming.
 */
extern alias VT;
using System.IO;
using System.Windows.Forms;
using Alderon;
using ConfigDLL;
using VT::VelleTor;
using Xunit;

namespace Alderon.Tests
{
    // The rules the jobs rest on.
    public class RuleTests
    {
        [Fact]
        public void Gun_FiresReloadsFromTheMagazinesAndRunsOut()
        {
            // With two muzzles and these arguments, two shots are expected to start a reload and
            // three updates to finish it. Two more shots and one update then leave the gun out.
            CharacterData.Gun gun = new CharacterData.Gun(new CharacterData(), "test", 1, 2, 3, SystemData.Chara_ID.NULL);
            gun.AddMuzzle(new Point(10, 0, 0), new Point(0, 0, 0));
            gun.AddMuzzle(new Point(-10, 0, 0), new Point(0, 90, 0));
            gun.Now_Position = new Point(0, 0, 100);

            CharacterData shot = gun.Fire();
            // The first muzzle's offset (10, 0, 0) is added to Now_Position (0, 0, 100), giving x
            // 10 and z 100.
            Assert.Equal(10, shot.Pos_X);
            Assert.Equal(100, shot.Pos_Z);
            Assert.Equal(0, shot.Angle_Y);
            Assert.Equal(90, gun.Fire().Angle_Y); // each muzzle fires along its own rotation
            Assert.True(gun.Reloading);
            Assert.Null(gun.Fire());

            for (int i = 0; i < 3; i++) gun.Update();
            Assert.False(gun.Reloading);
            Assert.Equal(2, gun.Bullet_Ret);
            Assert.Equal(0, gun.Magazine_Ret);

            gun.Fire();
            gun.Fire();
            Assert.False(gun.Reloading);
            gun.Update();
            Assert.True(gun.IsOut);
        }

        [Fact]
        public void MatrixFunction_RotatesMeasuresAndTurnsBack()
        {
            // Turning +z by 90 about Y gives +x, and turning it by 90 about X gives -y, both
            // checked to five decimal places.
            Point turned = MatrixFunction.Rotate(new Point(0, 0, 1), 0, 90, 0);
            Assert.Equal(1, turned.x, 5);
            Assert.Equal(0, turned.z, 5);
            turned = MatrixFunction.Rotate(new Point(0, 0, 1), 90, 0, 0);
            Assert.Equal(-1, turned.y, 5);

            // The points differ by (3, 4, 0), so the distance is 5.
            Assert.Equal(5, MatrixFunction.Getfar(new Point(1, 1, 1), new Point(4, 5, 1)), 5);
            Assert.Equal(-1, MatrixFunction.Sign(-3));
            Assert.Equal(0, MatrixFunction.Sign(0));
            Assert.Equal(1, MatrixFunction.Sign(2));

            // Reverses the first case: a point on +x seen from the origin gives a turn of 90 about
            // Y and none about X.
            Point angle = MatrixFunction.Rotate_Inv(new Point(5, 0, 0), new Point(0, 0, 0));
            Assert.Equal(0, angle.x, 3);
            Assert.Equal(90, angle.y, 3);
        }

        [Fact]
        public void SystemFunction_AreasCollisionAndTheScriptErrorLog()
        {
            // The edge values show that the drawable bounds include ±120000 on each axis and the
            // movable bounds include ±100000.
            Assert.True(SystemFunction.isDrawableArea(120000, -120000, 0));
            Assert.False(SystemFunction.isDrawableArea(0, 0, 120001));
            Assert.True(SystemFunction.isMovableArea(-100000, 0, 100000));
            Assert.False(SystemFunction.isMovableArea(100001, 0, 0));

            // Two radii of 5 are expected to give no hit at distance 9 and a hit at distance 10.
            Assert.False(SystemFunction.Collision(new Point(0, 0, 0), 5, new Point(9, 0, 0), 5));
            Assert.True(SystemFunction.Collision(new Point(0, 0, 0), 5, new Point(10, 0, 0), 5));

            // The log folder must exist, and the old log is removed so that only this call's entry
            // is seen. Scene_0 is expected to load nothing and be logged, and Scene_1 to give five
            // entries.
            Directory.CreateDirectory("ErrorLog_St");
            File.Delete("ErrorLog_St/Error_L.txt");
            Assert.Empty(SystemFunction.CreateDataFromText("Data/Scripts/Scene_0.dat"));
            Assert.Contains("Scene_0.dat", File.ReadAllText("ErrorLog_St/Error_L.txt"));
            Assert.Equal(5, SystemFunction.CreateDataFromText("Data/Scripts/Scene_1.dat").Count);
        }

        [Fact]
        public void SlowKey2_IsTheRightShiftOnlyWhenSlowKey1IsTheLeftShift()
        {
            // The default SLOW_KEY_1 is 42, KEY_INPUT_LSHIFT, so SLOW_KEY_2 is expected to be 54,
            // KEY_INPUT_RSHIFT.
            SystemData.config = new ConfigData();
            InputConfigData.SetConfig();
            Assert.Equal(54, InputConfigData.SLOW_KEY_2);
        }

        [Fact]
        public void GetVoiceHandle_SplitsTheKeyIntoStoryVoiceIndexes()
        {
            Scene_Talk talk = new Scene_Talk();
            SystemData.Talk_Voice = new int[10, 10, 20];
            // Key 123 is expected to reach [1, 2, 3], and key 1219 to reach [1, 2, 19].
            SystemData.Talk_Voice[1, 2, 3] = 123;
            SystemData.Talk_Voice[1, 2, 19] = 1219;

            Assert.Equal(123, talk.GetVoiceHandle(123));
            Assert.Equal(1219, talk.GetVoiceHandle(1219));
            Assert.Equal(DxLibDLL.DX.LoadBGM("Data/voice/parn.wav"), talk.GetVoiceHandle(0));
        }

        [Fact]
        public void KeyConverter_NamesKnownKeysAndSkipsTheOthers()
        {
            using (ConfigForm form = new ConfigForm())
            {
                TextBoxC box = form.KeyBoxes[0];
                // OemPipe is expected to be named KEY_INPUT_YEN and ShiftKey KEY_INPUT_LSHIFT,
                // while Tab leaves the last name in place.
                Game.Press(box, Keys.OemPipe);
                Assert.Equal("KEY_INPUT_YEN", box.Text);
                Game.Press(box, Keys.ShiftKey);
                Assert.Equal("KEY_INPUT_LSHIFT", box.Text);
                Game.Press(box, Keys.Tab);
                Assert.Equal("KEY_INPUT_LSHIFT", box.Text);
            }
        }
    }
}
