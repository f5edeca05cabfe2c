/*
 * Translates Windows Forms key values into DxLib key codes through one static lookup table.
 * Initialize must run first to fill the table. GetDXKey then reads a key's code from it, and
 * IsTrueKey reports whether a key has an entry and is not the Control key. Both lookups read the
 * shared dictionary and never change it.
 */
namespace VelleTor{
	using System;
	using System.Collections.Generic;
	using System.Windows.Forms;

	using DxLibDLL;

	/// <summary>
	/// Holds only static state, so every caller shares the one table that Initialize builds.
	/// </summary>
	class KeyConverter{

		/// <summary>
		/// Stays null until Initialize runs. Calling GetDXKey or IsTrueKey before then dereferences
		/// null and throws NullReferenceException.
		/// </summary>
		static Dictionary<Keys,DX.KeyCode> KeyDictionary	=	null;

		public static void Initialize(){
			// A new dictionary is built on every call. Calling Initialize again therefore rebuilds
			// the table instead of adding the same keys twice, which would make Add throw
			// ArgumentException.
			KeyDictionary	=	new Dictionary<Keys,DX.KeyCode>();

			//①アルファベットホ場合
			KeyDictionary.Add(Keys.A, DX.KeyCode.KEY_INPUT_A);
			KeyDictionary.Add(Keys.B, DX.KeyCode.KEY_INPUT_B);
			KeyDictionary.Add(Keys.C, DX.KeyCode.KEY_INPUT_C);
			KeyDictionary.Add(Keys.D, DX.KeyCode.KEY_INPUT_D);
			KeyDictionary.Add(Keys.E, DX.KeyCode.KEY_INPUT_E);
			KeyDictionary.Add(Keys.F, DX.KeyCode.KEY_INPUT_F);
			KeyDictionary.Add(Keys.G, DX.KeyCode.KEY_INPUT_G);
			KeyDictionary.Add(Keys.H, DX.KeyCode.KEY_INPUT_H);
			KeyDictionary.Add(Keys.I, DX.KeyCode.KEY_INPUT_I);
			KeyDictionary.Add(Keys.J, DX.KeyCode.KEY_INPUT_J);
			KeyDictionary.Add(Keys.K, DX.KeyCode.KEY_INPUT_K);
			KeyDictionary.Add(Keys.L, DX.KeyCode.KEY_INPUT_L);
			KeyDictionary.Add(Keys.M, DX.KeyCode.KEY_INPUT_M);
			KeyDictionary.Add(Keys.N, DX.KeyCode.KEY_INPUT_N);
			KeyDictionary.Add(Keys.O, DX.KeyCode.KEY_INPUT_O);
			KeyDictionary.Add(Keys.P, DX.KeyCode.KEY_INPUT_P);
			KeyDictionary.Add(Keys.Q, DX.KeyCode.KEY_INPUT_Q);
			KeyDictionary.Add(Keys.R, DX.KeyCode.KEY_INPUT_R);
			KeyDictionary.Add(Keys.S, DX.KeyCode.KEY_INPUT_S);
			KeyDictionary.Add(Keys.T, DX.KeyCode.KEY_INPUT_T);
			KeyDictionary.Add(Keys.U, DX.KeyCode.KEY_INPUT_U);
			KeyDictionary.Add(Keys.V, DX.KeyCode.KEY_INPUT_V);
			KeyDictionary.Add(Keys.W, DX.KeyCode.KEY_INPUT_W);
			KeyDictionary.Add(Keys.X, DX.KeyCode.KEY_INPUT_X);
			KeyDictionary.Add(Keys.Y, DX.KeyCode.KEY_INPUT_Y);
			KeyDictionary.Add(Keys.Z, DX.KeyCode.KEY_INPUT_Z);

			//記号キー
			KeyDictionary.Add(Keys.OemMinus, DX.KeyCode.KEY_INPUT_MINUS);	//-
			// In this group the enum names on the two sides do not always match. For example,
			// Oemplus goes to the semicolon code and OemSemicolon to the colon code. The trailing
			// comment on each line gives the symbol that entry is for.
			KeyDictionary.Add(Keys.OemQuotes, DX.KeyCode.KEY_INPUT_PREVTRACK);	//^
			KeyDictionary.Add(Keys.OemPipe, DX.KeyCode.KEY_INPUT_YEN);		//\
			KeyDictionary.Add(Keys.OemOpenBrackets, DX.KeyCode.KEY_INPUT_LBRACKET);	//[
			KeyDictionary.Add(Keys.Oemplus, DX.KeyCode.KEY_INPUT_SEMICOLON);//セミコロン
			KeyDictionary.Add(Keys.OemSemicolon, DX.KeyCode.KEY_INPUT_COLON);	//：
			KeyDictionary.Add(Keys.OemCloseBrackets, DX.KeyCode.KEY_INPUT_RBRACKET);	//]
			KeyDictionary.Add(Keys.Oemcomma, DX.KeyCode.KEY_INPUT_COMMA);		//,
			KeyDictionary.Add(Keys.OemPeriod, DX.KeyCode.KEY_INPUT_PERIOD);	//.
			KeyDictionary.Add(Keys.OemQuestion, DX.KeyCode.KEY_INPUT_SLASH);	//スラッシュ
			KeyDictionary.Add(Keys.OemBackslash, DX.KeyCode.KEY_INPUT_BACKSLASH);	//\


			//数字
			KeyDictionary.Add(Keys.D0, DX.KeyCode.KEY_INPUT_0);
			KeyDictionary.Add(Keys.D1, DX.KeyCode.KEY_INPUT_1);
			KeyDictionary.Add(Keys.D2, DX.KeyCode.KEY_INPUT_2);
			KeyDictionary.Add(Keys.D3, DX.KeyCode.KEY_INPUT_3);
			KeyDictionary.Add(Keys.D4, DX.KeyCode.KEY_INPUT_4);
			KeyDictionary.Add(Keys.D5, DX.KeyCode.KEY_INPUT_5);
			KeyDictionary.Add(Keys.D6, DX.KeyCode.KEY_INPUT_6);
			KeyDictionary.Add(Keys.D7, DX.KeyCode.KEY_INPUT_7);
			KeyDictionary.Add(Keys.D8, DX.KeyCode.KEY_INPUT_8);
			KeyDictionary.Add(Keys.D9, DX.KeyCode.KEY_INPUT_9);

			//テンキー関連
			KeyDictionary.Add(Keys.NumPad0, DX.KeyCode.KEY_INPUT_NUMPAD0);
			KeyDictionary.Add(Keys.NumPad1, DX.KeyCode.KEY_INPUT_NUMPAD1);
			KeyDictionary.Add(Keys.NumPad2, DX.KeyCode.KEY_INPUT_NUMPAD2);
			KeyDictionary.Add(Keys.NumPad3, DX.KeyCode.KEY_INPUT_NUMPAD3);
			KeyDictionary.Add(Keys.NumPad4, DX.KeyCode.KEY_INPUT_NUMPAD4);
			KeyDictionary.Add(Keys.NumPad5, DX.KeyCode.KEY_INPUT_NUMPAD5);
			KeyDictionary.Add(Keys.NumPad6, DX.KeyCode.KEY_INPUT_NUMPAD6);
			KeyDictionary.Add(Keys.NumPad7, DX.KeyCode.KEY_INPUT_NUMPAD7);
			KeyDictionary.Add(Keys.NumPad8, DX.KeyCode.KEY_INPUT_NUMPAD8);
			KeyDictionary.Add(Keys.NumPad9, DX.KeyCode.KEY_INPUT_NUMPAD9);

			// These are the numeric keypad's lock and operator keys, kept separate from the
			// digit-row and symbol entries above.
			KeyDictionary.Add(Keys.NumLock, DX.KeyCode.KEY_INPUT_NUMLOCK);
			KeyDictionary.Add(Keys.Divide, DX.KeyCode.KEY_INPUT_DIVIDE);
			KeyDictionary.Add(Keys.Multiply, DX.KeyCode.KEY_INPUT_MULTIPLY);
			KeyDictionary.Add(Keys.Subtract, DX.KeyCode.KEY_INPUT_SUBTRACT);
			KeyDictionary.Add(Keys.Add, DX.KeyCode.KEY_INPUT_ADD);
			KeyDictionary.Add(Keys.Decimal, DX.KeyCode.KEY_INPUT_DECIMAL);

			//FUNCTION
			KeyDictionary.Add(Keys.F1, DX.KeyCode.KEY_INPUT_F1);
			KeyDictionary.Add(Keys.F2, DX.KeyCode.KEY_INPUT_F2);
			KeyDictionary.Add(Keys.F3, DX.KeyCode.KEY_INPUT_F3);
			KeyDictionary.Add(Keys.F4, DX.KeyCode.KEY_INPUT_F4);
			KeyDictionary.Add(Keys.F5, DX.KeyCode.KEY_INPUT_F5);
			KeyDictionary.Add(Keys.F6, DX.KeyCode.KEY_INPUT_F6);
			KeyDictionary.Add(Keys.F7, DX.KeyCode.KEY_INPUT_F7);
			KeyDictionary.Add(Keys.F8, DX.KeyCode.KEY_INPUT_F8);
			KeyDictionary.Add(Keys.F9, DX.KeyCode.KEY_INPUT_F9);
			KeyDictionary.Add(Keys.F10, DX.KeyCode.KEY_INPUT_F10);
			KeyDictionary.Add(Keys.F11, DX.KeyCode.KEY_INPUT_F11);
			KeyDictionary.Add(Keys.F12, DX.KeyCode.KEY_INPUT_F12);

			//その他
			KeyDictionary.Add(Keys.Back, DX.KeyCode.KEY_INPUT_BACK);
			KeyDictionary.Add(Keys.Escape, DX.KeyCode.KEY_INPUT_ESCAPE);
			KeyDictionary.Add(Keys.Insert, DX.KeyCode.KEY_INPUT_INSERT);
			KeyDictionary.Add(Keys.Home, DX.KeyCode.KEY_INPUT_HOME);
			KeyDictionary.Add(Keys.End, DX.KeyCode.KEY_INPUT_END);
			KeyDictionary.Add(Keys.Delete, DX.KeyCode.KEY_INPUT_DELETE);
			KeyDictionary.Add(Keys.Snapshot, DX.KeyCode.KEY_INPUT_SYSRQ);
			KeyDictionary.Add(Keys.Scroll, DX.KeyCode.KEY_INPUT_SCROLL);
			KeyDictionary.Add(Keys.Pause, DX.KeyCode.KEY_INPUT_PAUSE);
			KeyDictionary.Add(Keys.Return, DX.KeyCode.KEY_INPUT_RETURN);
			KeyDictionary.Add(Keys.Up, DX.KeyCode.KEY_INPUT_UP);
			KeyDictionary.Add(Keys.Down, DX.KeyCode.KEY_INPUT_DOWN);
			KeyDictionary.Add(Keys.Left, DX.KeyCode.KEY_INPUT_LEFT);
			KeyDictionary.Add(Keys.Right, DX.KeyCode.KEY_INPUT_RIGHT);
			// The single generic ShiftKey value is sent to the left-shift code, so either Shift
			// key arrives as the left one.
			KeyDictionary.Add(Keys.ShiftKey, DX.KeyCode.KEY_INPUT_LSHIFT);
		}

		/// <summary>
		/// On a miss, TryGetValue leaves dxKeyCode at default(DX.KeyCode), the enum value whose
		/// number is zero. That value is returned as if it were a match, so a caller that must tell
		/// a miss apart should check IsTrueKey first.
		/// </summary>
		public static DX.KeyCode GetDXKey(Keys k){
			DX.KeyCode	dxKeyCode;
			KeyDictionary.TryGetValue(k,out dxKeyCode);

			return	dxKeyCode;
		}

		/// <summary>
		/// A key pressed with modifiers arrives as its key code combined with flag bits. For
		/// example, Keys.Control | Keys.A is a different value from Keys.A, so it is not in the
		/// table and this returns false.
		/// </summary>
		public static bool IsTrueKey(Keys k){
			//Ctrl+Key等の様に、修飾キー側のデータは、挿入しない
			bool	isIncludeKey	=	KeyDictionary.ContainsKey(k);
			if(isIncludeKey == false){
				return	false;
			}
			// This second check rejects ControlKey even when the table lookup above finds it, and
			// the key counts as true only after passing both checks.
			isIncludeKey	=	k!=Keys.ControlKey;
			if(isIncludeKey == false){
				return	false;
			}
			return	true;
		}

	}

}
