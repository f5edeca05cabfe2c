// Stand-in for the DX Library (DxLib), a Windows-only native renderer that is not rebuilt here.
// It holds only the members AL:Deron and VelleTor call, and draws nothing:
// standard input is the keyboard ("N [KEY_INPUT_NAME ...]" holds those keys for N frames),
// the strings drawn in a frame go to standard output when they change, end of input closes the window.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace DxLibDLL
{
    public static partial class DX
    {
        public const int TRUE = 1;
        public const int DX_SCREEN_BACK = -2;
        public const int DX_PLAYTYPE_LOOP = 3;
        public const int DX_BLENDMODE_NOBLEND = 0;
        public const int DX_BLENDMODE_ALPHA = 1;

        public struct VECTOR
        {
            public float x, y, z;
        }

        public struct COLOR_U8
        {
            public byte b, g, r, a;
        }

        // DirectInput scan codes of the keys the programs name
        public enum KeyCode
        {
            KEY_INPUT_ESCAPE = 1, KEY_INPUT_1, KEY_INPUT_2, KEY_INPUT_3, KEY_INPUT_4, KEY_INPUT_5,
            KEY_INPUT_6, KEY_INPUT_7, KEY_INPUT_8, KEY_INPUT_9, KEY_INPUT_0, KEY_INPUT_MINUS,
            KEY_INPUT_BACK = 14,
            KEY_INPUT_Q = 16, KEY_INPUT_W, KEY_INPUT_E, KEY_INPUT_R, KEY_INPUT_T, KEY_INPUT_Y,
            KEY_INPUT_U, KEY_INPUT_I, KEY_INPUT_O, KEY_INPUT_P, KEY_INPUT_LBRACKET, KEY_INPUT_RBRACKET,
            KEY_INPUT_RETURN,
            KEY_INPUT_A = 30, KEY_INPUT_S, KEY_INPUT_D, KEY_INPUT_F, KEY_INPUT_G, KEY_INPUT_H,
            KEY_INPUT_J, KEY_INPUT_K, KEY_INPUT_L, KEY_INPUT_SEMICOLON,
            KEY_INPUT_LSHIFT = 42, KEY_INPUT_BACKSLASH,
            KEY_INPUT_Z, KEY_INPUT_X, KEY_INPUT_C, KEY_INPUT_V, KEY_INPUT_B, KEY_INPUT_N, KEY_INPUT_M,
            KEY_INPUT_COMMA, KEY_INPUT_PERIOD, KEY_INPUT_SLASH, KEY_INPUT_RSHIFT, KEY_INPUT_MULTIPLY,
            KEY_INPUT_F1 = 59, KEY_INPUT_F2, KEY_INPUT_F3, KEY_INPUT_F4, KEY_INPUT_F5,
            KEY_INPUT_F6, KEY_INPUT_F7, KEY_INPUT_F8, KEY_INPUT_F9, KEY_INPUT_F10,
            KEY_INPUT_NUMLOCK, KEY_INPUT_SCROLL,
            KEY_INPUT_NUMPAD7, KEY_INPUT_NUMPAD8, KEY_INPUT_NUMPAD9, KEY_INPUT_SUBTRACT,
            KEY_INPUT_NUMPAD4, KEY_INPUT_NUMPAD5, KEY_INPUT_NUMPAD6, KEY_INPUT_ADD,
            KEY_INPUT_NUMPAD1, KEY_INPUT_NUMPAD2, KEY_INPUT_NUMPAD3, KEY_INPUT_NUMPAD0, KEY_INPUT_DECIMAL,
            KEY_INPUT_F11 = 87, KEY_INPUT_F12,
            KEY_INPUT_YEN = 125,
            KEY_INPUT_PREVTRACK = 144, KEY_INPUT_COLON = 146,
            KEY_INPUT_DIVIDE = 181, KEY_INPUT_SYSRQ = 183, KEY_INPUT_PAUSE = 197,
            KEY_INPUT_HOME = 199, KEY_INPUT_UP, KEY_INPUT_LEFT = 203, KEY_INPUT_RIGHT = 205,
            KEY_INPUT_END = 207, KEY_INPUT_DOWN, KEY_INPUT_INSERT = 210, KEY_INPUT_DELETE,
        }

        static int lastHandle = 0;
        static int frame = 0;
        static int framesLeft = 0;
        static HashSet<int> heldKeys = new HashSet<int>();
        static HashSet<int> playing = new HashSet<int>();
        static List<string> drawn = new List<string>();
        static string lastScreen = string.Empty;

        /// <summary>
        /// Returns a new counter handle whenever the file exists, without reading it, unlike DxLib,
        /// which also gives -1 for a file it cannot load.
        /// </summary>
        static int NewHandle(string file)
        {
            return File.Exists(file) ? ++lastHandle : -1;
        }

        // window
        public static int SetWindowText(string text) { return 0; }
        public static int ChangeWindowMode(int flag) { return 0; }
        public static int SetGraphMode(int width, int height, int colorBit) { return 0; }
        public static int DxLib_Init() { return 0; }
        public static int DxLib_End() { return 0; }
        public static int SetDrawScreen(int screen) { return 0; }
        public static int ClearDrawScreen() { drawn.Clear(); return 0; }

        // a frame: reads the next "N [KEY_INPUT_NAME ...]" line when the current one is used up; -1 at the end of input
        public static int ProcessMessage()
        {
            while (framesLeft <= 0)
            {
                string line = Console.In.ReadLine();
                heldKeys.Clear();
                if (line == null) return -1;
                string[] words = line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                if (words.Length == 0) continue;
                framesLeft = int.Parse(words[0]);
                foreach (string key in words.Skip(1))
                {
                    heldKeys.Add((int)(KeyCode)Enum.Parse(typeof(KeyCode), key));
                }
            }
            framesLeft--;
            frame++;
            return 0;
        }

        public static int ScreenFlip()
        {
            string screen = string.Join(" | ", drawn);
            if (screen != lastScreen) Console.WriteLine(frame + ": " + screen);
            lastScreen = screen;
            drawn.Clear();
            return 0;
        }

        public static int CheckHitKey(int keyCode) { return heldKeys.Contains(keyCode) ? 1 : 0; }
        public static int CheckHitKeyAll() { return heldKeys.Count; }

        // 2D drawing
        public static int LoadGraph(string file) { return NewHandle(file); }
        /// <summary>
        /// Puts one handle for the whole file into handleBuf, where DxLib splits the image into
        /// allNum handles.
        /// </summary>
        public static int LoadDivGraph(string file, int allNum, int xNum, int yNum, int xSize, int ySize, out int handleBuf)
        {
            handleBuf = NewHandle(file);
            return handleBuf == -1 ? -1 : 0;
        }
        public static int DeleteGraph(int handle) { return 0; }
        public static int DrawGraph(int x, int y, int handle, int trans) { return 0; }
        public static int DrawBgGraph(int handle) { return 0; }
        public static int DrawExtendGraph(int x1, int y1, int x2, int y2, int handle, int trans) { return 0; }
        public static int DrawString(int x, int y, string text, uint color) { drawn.Add(text); return 0; }
        public static uint GetColor(int red, int green, int blue) { return (uint)((red << 16) | (green << 8) | blue); }
        public static int SetDrawBright(int red, int green, int blue) { return 0; }
        public static int SetDrawBlendMode(int mode, int param) { return 0; }

        // sound
        public static int LoadBGM(string file) { return NewHandle(file); }
        public static int PlaySoundMem(int handle, int playType) { playing.Add(handle); return 0; }
        public static int StopSoundMem(int handle) { playing.Remove(handle); return 0; }
        public static int DeleteSoundMem(int handle) { playing.Remove(handle); return 0; }
        public static int CheckSoundMem(int handle) { return playing.Contains(handle) ? 1 : 0; }
        public static int ChangeVolumeSoundMem(int volume, int handle) { return 0; }

        // movies: none is played
        public static int PlayMovieToGraph(int handle) { return 0; }
        public static int SeekMovieToGraph(int handle, int time) { return 0; }
        public static int GetMovieStateToGraph(int handle) { return 0; }

        // 3D
        public static VECTOR VGet(float x, float y, float z) { return new VECTOR { x = x, y = y, z = z }; }
        public static int MV1LoadModel(string file) { return NewHandle(file); }
        public static int MV1DuplicateModel(int handle) { return ++lastHandle; }
        public static int MV1DeleteModel(int handle) { return 0; }
        public static int MV1DrawModel(int handle) { return 0; }
        public static int MV1SetPosition(int handle, VECTOR position) { return 0; }
        public static int MV1SetPosition(int handle, float x, float y, float z) { return 0; }
        public static int MV1SetRotationXYZ(int handle, VECTOR rotate) { return 0; }
        public static int MV1SetRotationXYZ(int handle, float x, float y, float z) { return 0; }
        public static int MV1SetScale(int handle, VECTOR scale) { return 0; }
        public static int DrawBillboard3D(VECTOR position, float cx, float cy, float size, float angle, int handle, int trans) { return 0; }
        public static int SetCameraPositionAndTargetAndUpVec(VECTOR position, VECTOR target, VECTOR up) { return 0; }
    }
}
