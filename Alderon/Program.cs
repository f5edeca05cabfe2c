/*
 * This is the entry point. Without Gamedata.dat it shows a message, launches the settings program
 * if present, and exits. Otherwise it sets up the DxLib window, initialises SystemData and the
 * scene manager, and runs the frame loop until shutdown.
 */
using System;

//system using
using System.IO;
using System.Windows.Forms;
using System.Diagnostics;
//OriginalNamespace Using
using DxLibDLL; // Dxライブラリを使えるようにする

namespace Alderon
{
    public static class Program
    {
        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        [STAThread]
  
        public static void Main()
        {
            // On this path no window or loop starts, and Main simply returns.
            if (!(File.Exists("Gamedata.dat")))
            {
                MessageBox.Show("Gamedata.datが見つかりません。\nVelleTor.exeを起動し、設定を行ってください。");
                if (File.Exists("VelleTor.exe"))
                {
                    Process.Start("VelleTor.exe");
                }
                else
                {
                    MessageBox.Show("VelleTor.exeが見つかりません。\n再インストールを行ってください。");
                }
            }
            else
            {
                Console.WriteLine(SystemData.App_Name);
                Console.WriteLine("(C)Northfield Game Works 2010-2011");

                // DxLib requires the window title, mode and resolution to be set before
                // DxLib_Init.
                DX.SetWindowText(SystemData.App_Name);
                DX.ChangeWindowMode(1);
                DX.SetGraphMode(SystemData.Screen_Width, SystemData.Screen_Height, SystemData.Color_Bit);

                if (DX.DxLib_Init() < 0)
                {
                    // If initialisation fails, Main returns without calling SystemData.Finalize or
                    // DxLib_End.
                    return;
                }


                Alderon.SystemData.Initialize();

                DX.SetDrawScreen(DX.DX_SCREEN_BACK);

                Scene_Manager Manager = new Scene_Manager();
                Manager.Initialize();

                // The loop stops when the window closes, the exit key is held, or a scene sets
                // Exit_Flag.
                while (DX.ProcessMessage() == 0 && Input.IsExit() == false
                    && SystemData.Exit_Flag == false) //ゲームループ
                {
                    DX.ClearDrawScreen();

                    // Input is updated before the scenes so that HitDecide reflects this frame's
                    // key press.
                    Input.Update();         //コントローラー入力の処理

                    Manager.Update();

                    DX.ScreenFlip();
                }

                SystemData.Finalize();
                DX.DxLib_End();
            }

        }
    }
}
