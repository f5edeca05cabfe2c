/*
 * Sets up and runs one mission of the game on DxLib. The constructor rewinds the mission movies
 * and starts the one matching SystemData.Mission_Num. It then fills a PlayerController and an
 * EnemyController with positioned copies of character templates chosen by stage number. Update
 * runs once per frame: while the movie plays it only draws the movie; afterwards it steps the
 * camera and both controllers, counts frames, resolves hits between players, enemies and their
 * bullets, and returns whether play continues. Finish hands teardown to both controllers once play
 * has ended.
 */
using System;



using System.Windows.Forms;


namespace Alderon
{
    public class GameMain
    {
        /// <summary>
        /// Holds every player-side character; All_Player_Death and the hit checks in Update walk
        /// its Players list.
        /// </summary>
        public PlayerController Player_Controller = new PlayerController();
        /// <summary>
        /// Holds every enemy-side character, including the fixed structures of stage 5;
        /// All_Enemy_Death decides victory from its Enemys list.
        /// </summary>
        public EnemyController  Enemy_Controller = new EnemyController();
        /// <summary>
        /// Stepped first on each gameplay frame, before either controller.
        /// </summary>
        public CameraData       Camera = new CameraData();
        /// <summary>
        /// Selects the layout in the constructor's switch; it is separate from
        /// SystemData.Mission_Num, which picks the movie.
        /// </summary>
        public int Stage_Number = 0;
        //===================================================================//
        //
        // This Class
        //
        //===================================================================//

        public int TimerCount = 0;
        /// <summary>
        /// Gates TimerCount, which grows by one on each Update frame that gets past the movie while
        /// this is true; nothing in this class resets the count or clears the flag.
        /// </summary>
        public bool CountMode = true;

        /// <summary>
        /// SNum picks the stage layout. A value other than 0 to 4 matches no case and leaves both
        /// controllers empty; Update then finds no living enemy on its first frame after the movie
        /// and ends the game as a win.
        /// </summary>
        public GameMain(int SNum)
        {
            Player_Controller = new PlayerController();
            Enemy_Controller = new EnemyController();
            Camera = new CameraData();

            //ステージ番号決定
            Stage_Number = SNum;

            // ムービーの位置調整
            SystemData.MovieRewind();

            // ミッションのムービー再生開始
            if (SystemData.Mission_Num == 0) DxLibDLL.DX.PlayMovieToGraph(SystemData.Movie_Mission_01);
            // Each of these lines compares the same Mission_Num, so at most one movie starts; a
            // number outside 0 to 8 starts none, and Update then goes straight to gameplay.
            if (SystemData.Mission_Num == 1) DxLibDLL.DX.PlayMovieToGraph(SystemData.Movie_Mission_02);
            if (SystemData.Mission_Num == 2) DxLibDLL.DX.PlayMovieToGraph(SystemData.Movie_Mission_03);
            if (SystemData.Mission_Num == 3) DxLibDLL.DX.PlayMovieToGraph(SystemData.Movie_Mission_04);
            if (SystemData.Mission_Num == 4) DxLibDLL.DX.PlayMovieToGraph(SystemData.Movie_Mission_05);
            if (SystemData.Mission_Num == 5) DxLibDLL.DX.PlayMovieToGraph(SystemData.Movie_Mission_06);
            if (SystemData.Mission_Num == 6) DxLibDLL.DX.PlayMovieToGraph(SystemData.Movie_Mission_07);
            if (SystemData.Mission_Num == 7) DxLibDLL.DX.PlayMovieToGraph(SystemData.Movie_Mission_08);
            if (SystemData.Mission_Num == 8) DxLibDLL.DX.PlayMovieToGraph(SystemData.Movie_Mission_09);

            // Scratch variables for characters that need a rotation set after Place and before
            // they are handed to a controller.
            CharacterData Player;
            CharacterData Unit;

            // ステージごとの初期化
            switch (Stage_Number)
            {
                // Case labels are stage numbers counted from zero, so case 0 is stage 1; case 4
                // appears before case 2, which a switch does not care about.
                case 0:
                    //以下ステージ１
                
                    //静止状態のPlayer
                    Player = Place(SystemData.cLib.Green_A_Star_1, 400, -200, 400, true);
                    // Sets a Y rotation of 180 before the player joins the controller; every stage
                    // does the same for its player.
                    Player.SetRotateAngle(0, 180, 0);
                    this.Player_Controller.AddCharacter(Player);

                    //Gazelの設置
                    this.Enemy_Controller.AddCharacter(Place(SystemData.cLib.Gazel, 3000, 0, 12000, true));
                    this.Enemy_Controller.AddCharacter(Place(SystemData.cLib.Gazel, -3000, 0, 12000, true));
                    this.Enemy_Controller.AddCharacter(Place(SystemData.cLib.Gazel, 480, -1000, 19000, true));
                    break;

                // Stage 2 repeats stage 1's three Gazel positions and adds three more Gazel and
                // four Gandarl, ten enemies in all.
                case 1:
                    //以下ステージ２
                    //静止状態のPlayer
                    Player = Place(SystemData.cLib.Green_A_Star_1, 400, -200, 400, false);
                    Player.SetRotateAngle(0, 180, 0);
                    this.Player_Controller.AddCharacter(Player);

                    //Gazelの設置
                    this.Enemy_Controller.AddCharacter(Place(SystemData.cLib.Gazel, 3000, 0, 12000, true));
                    this.Enemy_Controller.AddCharacter(Place(SystemData.cLib.Gazel, -3000, 0, 12000, true));
                    this.Enemy_Controller.AddCharacter(Place(SystemData.cLib.Gazel, 480, -1000, 19000, true));
                    this.Enemy_Controller.AddCharacter(Place(SystemData.cLib.Gazel, 2000, 2000, 12000, true));
                    this.Enemy_Controller.AddCharacter(Place(SystemData.cLib.Gazel, -2000, 2000, 12000, true));
                    this.Enemy_Controller.AddCharacter(Place(SystemData.cLib.Gazel, 480, 1200, 21000, true));

                    //GANDALの設置
                    this.Enemy_Controller.AddCharacter(Place(SystemData.cLib.Gandarl, 3000, 2000, 7000, true));
                    this.Enemy_Controller.AddCharacter(Place(SystemData.cLib.Gandarl, -3000, -2000, 7000, true));
                    this.Enemy_Controller.AddCharacter(Place(SystemData.cLib.Gandarl, 2000, 0, 7000, true));
                    this.Enemy_Controller.AddCharacter(Place(SystemData.cLib.Gandarl, -2000, 0, 12000, true));
                    break;

                // Stage 5 places a Dullgen_3 player, a row of six structures, two Gazel, two
                // Gandarl and one Xever.
                case 4:
                    
                    //以下ステージ５
                    //静止状態のPlayer
                    Player = Place(SystemData.cLib.Dullgen_3, 400, -200, 400, false);
                    Player.SetRotateAngle(0, 180, 0);
                    this.Player_Controller.AddCharacter(Player);
                    //Strucs の設置
                    for(int i = 0; i < 6; i++){
                        if(i == 0 || i == 5){
                            // Structures are built with Duplicate and SetPosition directly instead
                            // of Place, so their positions are never logged.
                            CharacterData Struc = SystemData.cLib.Strucs_02.Duplicate();
                            Struc.SetPosition(i *  1600 - 4000, 0  ,18000);
                            this.Enemy_Controller.AddCharacter(Struc);
                        }else{
                            CharacterData Struc = SystemData.cLib.Strucs_01.Duplicate();
                            Struc.SetPosition(i *  1600 - 4000, 0  ,18000);
                            this.Enemy_Controller.AddCharacter(Struc);
                        }
                    }
                

                    //Gazelの設置
                    this.Enemy_Controller.AddCharacter(Place(SystemData.cLib.Gazel, 3000, 0, 12000, true));
                    this.Enemy_Controller.AddCharacter(Place(SystemData.cLib.Gazel, -3000, 0, 12000, true));

                    //GANDALの設置
                    this.Enemy_Controller.AddCharacter(Place(SystemData.cLib.Gandarl, 2000, 0, 16000, false));
                    this.Enemy_Controller.AddCharacter(Place(SystemData.cLib.Gandarl, -2000, 0, 16000, false));

                    //Xeverの設置
                    this.Enemy_Controller.AddCharacter(Place(SystemData.cLib.Xever, 480, -1000, 26000, true));
                    break;

                // Stage 3 places six Gazel in three pairs mirrored on x, at z 12000, 6000 and
                // 4000, and one Bornion further out at z 19000.
                case 2:

                    //以下ステージ３
                    //静止状態のPlayer
                    Player = Place(SystemData.cLib.Green_A_Star_1, 400, -200, 400, true);
                    Player.SetRotateAngle(0, 180, 0);
                    this.Player_Controller.AddCharacter(Player);

                    //Gazelの設置
                    this.Enemy_Controller.AddCharacter(Place(SystemData.cLib.Gazel, 3000, 0, 12000, true));
                    this.Enemy_Controller.AddCharacter(Place(SystemData.cLib.Gazel, -3000, 0, 12000, true));
                    this.Enemy_Controller.AddCharacter(Place(SystemData.cLib.Gazel, 1000, 0, 6000, true));
                    this.Enemy_Controller.AddCharacter(Place(SystemData.cLib.Gazel, -1000, 0, 6000, true));
                    this.Enemy_Controller.AddCharacter(Place(SystemData.cLib.Gazel, 2000, 100, 4000, true));
                    this.Enemy_Controller.AddCharacter(Place(SystemData.cLib.Gazel, -2000, 100, 4000, true));

                    //Bornionの設置
                    this.Enemy_Controller.AddCharacter(Place(SystemData.cLib.Bornion, 480, -1000, 19000, true));
                    
                    break;
                // Stage 4 has the most enemies of any stage: one Tantaros, four Gazel, six
                // Duspinif and four Gandarl, fifteen in all.
                case 3:
                    //以下ステージ４
                    //静止状態のPlayer
                    Player = Place(SystemData.cLib.Dullgen_3, 400, -200, 400, true);
                    Player.SetRotateAngle(0, 180, 0);
                    Player_Controller.AddCharacter(Player);

                    //Tantarosの設置
                    Enemy_Controller.AddCharacter(Place(SystemData.cLib.Tantaros, 0, 0, 25000, true));

                    //Gazelの設置
                    this.Enemy_Controller.AddCharacter(Place(SystemData.cLib.Gazel, 3000, 1000, 12000, true));
                    this.Enemy_Controller.AddCharacter(Place(SystemData.cLib.Gazel, 3000, -1000, 30000, true));

                    this.Enemy_Controller.AddCharacter(Place(SystemData.cLib.Gazel, -3000, 1000, 12000, true));
                    this.Enemy_Controller.AddCharacter(Place(SystemData.cLib.Gazel, -3000, -1000, 30000, true));

                    //Duspinifの設置
                    Unit = Place(SystemData.cLib.Duspinif, 3000, 0, 12000, true);
                    Unit.SetRotateAngle(0, 180, 0);
                    this.Enemy_Controller.AddCharacter(Unit);
                    Unit = Place(SystemData.cLib.Duspinif, -3000, 0, 12000, true);
                    Unit.SetRotateAngle(0, 180, 0);
                    this.Enemy_Controller.AddCharacter(Unit);

                    Unit = Place(SystemData.cLib.Duspinif, 6000, 1500, 10000, true);
                    Unit.SetRotateAngle(0, 180, 0);
                    this.Enemy_Controller.AddCharacter(Unit);
                    Unit = Place(SystemData.cLib.Duspinif, -6000, 1500, 10000, true);
                    Unit.SetRotateAngle(0, 180, 0);
                    this.Enemy_Controller.AddCharacter(Unit);

                    Unit = Place(SystemData.cLib.Duspinif, 6000, -1500, 10000, true);
                    Unit.SetRotateAngle(0, 180, 0);
                    this.Enemy_Controller.AddCharacter(Unit);
                    Unit = Place(SystemData.cLib.Duspinif, -6000, -1500, 10000, true);
                    Unit.SetRotateAngle(0, 180, 0);
                    this.Enemy_Controller.AddCharacter(Unit);

                    //GANDALの設置
                    this.Enemy_Controller.AddCharacter(Place(SystemData.cLib.Gandarl, 0, 1000, 7000, true));

                    this.Enemy_Controller.AddCharacter(Place(SystemData.cLib.Gandarl, 0, -1000, 7000, true));

                    this.Enemy_Controller.AddCharacter(Place(SystemData.cLib.Gandarl, 1000, 0, 7000, true));

                    this.Enemy_Controller.AddCharacter(Place(SystemData.cLib.Gandarl, -1000, 0, 7000, true));
            
                    break;
            }
            
        }

        /// <summary>
        /// Calls SetPosition on the object Duplicate returns, not on Base, and gives it back; the
        /// caller still has to add it to a controller. With Log true it prints Pos_X, Pos_Y and
        /// Pos_Z on three separate console lines.
        /// </summary>
        private CharacterData Place(CharacterData Base, float x, float y, float z, bool Log)
        {
            CharacterData ADD = Base.Duplicate();
            ADD.SetPosition(x, y, z);
            if (Log)
            {
                Console.WriteLine(ADD.Pos_X);
                Console.WriteLine(ADD.Pos_Y);
                Console.WriteLine(ADD.Pos_Z);
            }
            return ADD;
        }

        /// <summary>
        /// Like Place, but it also sets a rotation and adds the result to the player controller
        /// itself. The log joins x, y and z with no separator, so 400, -200, 400 prints as "Player
        /// : 400-200400", and the rotation is not logged.
        /// </summary>
        public void Add_Player(CharacterData Base, float x, float y, float z, float ax, float ay, float az)
        {
            CharacterData ADD = Base.Duplicate();
            ADD.SetPosition(x, y, z);
            ADD.SetRotateAngle(ax, ay, az);
            this.Player_Controller.AddCharacter(ADD);
            Console.WriteLine("Player : "+ x.ToString()+y.ToString()+z.ToString());
        }

        /// <summary>
        /// Enemy counterpart of Add_Player, with the same rotation step and the same unseparated
        /// log format.
        /// </summary>
        public void Add_Enemy(CharacterData Base, float x, float y, float z, float ax, float ay, float az)
        {
            CharacterData ADD = Base.Duplicate();
            ADD.SetPosition(x, y, z);
            ADD.SetRotateAngle(ax, ay, az);
            this.Enemy_Controller.AddCharacter(ADD);
            Console.WriteLine("Enemy : " + x.ToString() + y.ToString() + z.ToString());
        }

        /// <summary>
        /// Returns false at the first enemy in any state other than DIED or GOD. Because GOD counts
        /// as finished, an enemy held in GOD never blocks victory. An empty Enemys list returns
        /// true.
        /// </summary>
        public bool All_Enemy_Death()
        {
            //全部の敵が死んでいたらゲーム終了
            foreach (CharacterData a in Enemy_Controller.Enemys)
            {
                if (!(a.CharaState == CharacterData.CHARA_STATE.DIED || a.CharaState == CharacterData.CHARA_STATE.GOD))
                {
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// Mirrors All_Enemy_Death over the Players list: true when every player is DIED or GOD, or
        /// when there are no players.
        /// </summary>
        public bool All_Player_Death()
        {
            //全部のプレイヤが死んでいたらゲーム終了
            foreach (CharacterData player in Player_Controller.Players)
            {
                if (!(player.CharaState == CharacterData.CHARA_STATE.DIED || player.CharaState == CharacterData.CHARA_STATE.GOD))
                {
                    return false;
                }
            }
            return true;
        }


        /// <summary>
        /// Runs one frame and returns true to keep the mission going, or false once it is over;
        /// SystemData.IsWin then tells which side won.
        /// </summary>
        public bool Update()
        {


        
            //ムービー再生
            if (SystemData.Mission_Num == 0 && DxLibDLL.DX.GetMovieStateToGraph(SystemData.Movie_Mission_01) == 1)
            {

                // ムービーの再生(最大化)
                DxLibDLL.DX.DrawExtendGraph(0, 0, SystemData.Screen_Width, SystemData.Screen_Height, SystemData.Movie_Mission_01, 1);
                // While the current mission's movie reports state 1 (playing), the frame only
                // draws it stretched over the whole screen and returns here. Camera, controllers,
                // timer and hit checks all wait until the movie stops.
                return true;
            }
            if (SystemData.Mission_Num == 1 && DxLibDLL.DX.GetMovieStateToGraph(SystemData.Movie_Mission_02) == 1)
            {
                // ムービーの再生(最大化)
                DxLibDLL.DX.DrawExtendGraph(0, 0, SystemData.Screen_Width, SystemData.Screen_Height, SystemData.Movie_Mission_02, 1);
                return true;
            }
            if (SystemData.Mission_Num == 2 && DxLibDLL.DX.GetMovieStateToGraph(SystemData.Movie_Mission_03) == 1)
            {
                // ムービーの再生(最大化)
                DxLibDLL.DX.DrawExtendGraph(0, 0, SystemData.Screen_Width, SystemData.Screen_Height, SystemData.Movie_Mission_03, 1);
                return true;
            }
            if (SystemData.Mission_Num == 3 && DxLibDLL.DX.GetMovieStateToGraph(SystemData.Movie_Mission_04) == 1)
            {
                // ムービーの再生(最大化)
                DxLibDLL.DX.DrawExtendGraph(0, 0, SystemData.Screen_Width, SystemData.Screen_Height, SystemData.Movie_Mission_04, 1);
                return true;
            }
            if (SystemData.Mission_Num == 4 && DxLibDLL.DX.GetMovieStateToGraph(SystemData.Movie_Mission_05) == 1)
            {
                // ムービーの再生(最大化)
                DxLibDLL.DX.DrawExtendGraph(0, 0, SystemData.Screen_Width, SystemData.Screen_Height, SystemData.Movie_Mission_05, 1);
                return true;
            }
            if (SystemData.Mission_Num == 5 && DxLibDLL.DX.GetMovieStateToGraph(SystemData.Movie_Mission_06) == 1)
            {
                // ムービーの再生(最大化)
                DxLibDLL.DX.DrawExtendGraph(0, 0, SystemData.Screen_Width, SystemData.Screen_Height, SystemData.Movie_Mission_06, 1);
                return true;
            }
            if (SystemData.Mission_Num == 6 && DxLibDLL.DX.GetMovieStateToGraph(SystemData.Movie_Mission_07) == 1)
            {
                // ムービーの再生(最大化)
                DxLibDLL.DX.DrawExtendGraph(0, 0, SystemData.Screen_Width, SystemData.Screen_Height, SystemData.Movie_Mission_07, 1);
                return true;
            }
            if (SystemData.Mission_Num == 7 && DxLibDLL.DX.GetMovieStateToGraph(SystemData.Movie_Mission_08) == 1)
            {
                // ムービーの再生(最大化)
                DxLibDLL.DX.DrawExtendGraph(0, 0, SystemData.Screen_Width, SystemData.Screen_Height, SystemData.Movie_Mission_08, 1);
                return true;
            }
            if (SystemData.Mission_Num == 8 && DxLibDLL.DX.GetMovieStateToGraph(SystemData.Movie_Mission_09) == 1)
            {
                // ムービーの再生(最大化)
                DxLibDLL.DX.DrawExtendGraph(0, 0, SystemData.Screen_Width, SystemData.Screen_Height, SystemData.Movie_Mission_09, 1);
                return true;
            }

            //カメラの操作
            Camera.Update();

            //プレイヤ操作
            Player_Controller.Update();
            //敵操作
            Enemy_Controller.Update();

            //時間
            if(CountMode == true)TimerCount++;

            //攻撃判定
            foreach (CharacterData player in this.Player_Controller.Players)
            {
                // Every player is paired with every enemy for three checks: an enemy flagged
                // IsBullet ramming the player, the player's bullets against this enemy, and this
                // enemy's bullets against the player. Each check counts a false result from
                // SystemFunction.Collision as a hit.
                foreach (CharacterData enemy in this.Enemy_Controller.Enemys)
                {
                    //キャラと特攻機の判定
                    if (enemy.IsBullet == true) 
                    {
                        //プレイヤの自機
                        //敵の当たり判定
                        //敵のポジション
                        //プレイヤーの当たり判定

                        if (SystemFunction.Collision(player.Position, player.Collision_R, enemy.Position, enemy.Collision_R) == false && enemy.CharaState != CharacterData.CHARA_STATE.DIED)
                        {
                            Console.WriteLine("特攻判定");
                            // The ramming enemy's Attack_Point comes off the player's HP only
                            // once, because marking the enemy DIED makes the state test above fail
                            // on later frames.
                            player.HP -= enemy.Attack_Point;
                            enemy.CharaState = CharacterData.CHARA_STATE.DIED;
                        }
                    }
                    //弾と特攻機
                    foreach (CharacterData EbulletEach in player.Bullet)
                    {
                        // Only IsBullet objects in the player's Bullet list can hit, and only
                        // while neither the bullet nor the enemy is DIED.
                        if (EbulletEach.IsBullet == true)
                        {
                            //プレイヤの自機
                            //敵の当たり判定
                            //敵のポジション
                            //プレイヤーの当たり判定

                            if (SystemFunction.Collision(enemy.Position, enemy.Collision_R, EbulletEach.Position, EbulletEach.Collision_R) == false && enemy.CharaState != CharacterData.CHARA_STATE.DIED && EbulletEach.CharaState != CharacterData.CHARA_STATE.DIED)
                            {
                                Console.WriteLine("判定D: "+enemy.Position.x+" "+enemy.Position.y+" "+enemy.Position.z+" "+EbulletEach.Position.x+" "+EbulletEach.Position.y+" "+EbulletEach.Position.z+" ");
                                // Setting the bullet to DIED right after the damage stops it from
                                // hitting a later enemy in this same loop or on later frames,
                                // since its state test then fails.
                                enemy.HP -= EbulletEach.Attack_Point;
                                EbulletEach.CharaState = CharacterData.CHARA_STATE.DIED;
                            }
                        }
                    }
                    //弾と特攻機プレイヤ側判定
                    foreach (CharacterData bulletEach in enemy.Bullet)
                    {
                        // Enemy bullets are tested only against players that are not DIED, and
                        // damage uses the bullet's Attack_Point.
                        if (bulletEach.IsBullet == true) 
                        {
                            //プレイヤの自機
                            //敵の当たり判定
                            //敵のポジション
                            //プレイヤーの当たり判定

                            if (SystemFunction.Collision(player.Position, player.Collision_R, bulletEach.Position, bulletEach.Collision_R) == false && player.CharaState != CharacterData.CHARA_STATE.DIED)
                            {
                                Console.WriteLine("判定C: "+player.Position.x+" "+player.Position.y+" "+player.Position.z+" "+bulletEach.Position.x+" "+bulletEach.Position.y+" "+bulletEach.Position.z+" ");
                                // This method only lowers HP here; it never sets a player to DIED,
                                // which is the state All_Player_Death looks for.
                                player.HP -= bulletEach.Attack_Point;
                                bulletEach.CharaState = CharacterData.CHARA_STATE.DIED;
                            }
                        }
                    }
                }
            }

            //ゲーム判定
            if (All_Enemy_Death() == true)
            {
                // The victory check runs before the defeat check. So on a frame where the last
                // enemy and the last player both end DIED or GOD, the result is a win.
                SystemData.IsWin = true;
                return false;
            }
            if (All_Player_Death() == true)
            {
                SystemData.IsWin = false;
                return false;
            }

            return true;
        }
        /// <summary>
        /// Calls Destroy on both controllers; the mission counts as over once Update has returned
        /// false.
        /// </summary>
        public void Finish()
        {
            Player_Controller.Destroy();
            Enemy_Controller.Destroy();
        }
    }
}
