/*
 * Holds the state of one game object (a player craft, an enemy or a projectile) and advances it
 * one frame per Update call. Update runs the per-ID behaviour in SetMove, pushes position and
 * rotation to the DxLib model, ticks the guns, draws, then updates and prunes the bullets and
 * effects this object spawned. Bullets are themselves CharacterData, owned by the object that
 * fired them, so they move and draw only through their owner's Update. Templates are copied with
 * Duplicate, which deep-copies through binary serialization and then gives the copy its own model
 * handle. Player IDs read Input and publish pose, HP and ammo text to SystemData, and enemy and
 * homing IDs read that position back to aim.
 */
using System;

using System.Collections.Generic;
using DxLibDLL;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace Alderon
{
	/// <summary>
	/// Required by CreateClone, whose BinaryFormatter round trip copies the whole object graph,
	/// including nested Gun objects and the bullet and effect lists.
	/// </summary>
	[Serializable()]
	public class CharacterData
	{
		/// <summary>
		/// Creates the three lists so that SetWeapon, AddBullet and SetEffect can add to them
		/// straight away.
		/// </summary>
		public CharacterData()
		{
			this.Weapon = new List<Gun>();
			this.Bullet = new List<CharacterData>();
			this.Effects = new List<Effect>();
			// FlagData is indexed by CountData.Length, so both arrays must keep the same size
			// (32).
			for (int i = 0; i < CountData.Length; i++) {
				CountData[i] = 0;
				FlagData[i] = false;
			}
		}
		/// <summary>
		/// Stores the local movement vector. SetMove rotates it by the current angles into
		/// movepoint each frame and subtracts the result from the position.
		/// </summary>
		public void SetSpeed(float xs, float ys, float zs)
		{
			this.point.x = xs;
			this.point.y = ys;
			this.point.z = zs;
		}
		public void SetState(bool BulletFlag, bool HumanFlag, CHARACTER_TYPE CType, BULLET_TYPE BType, SIDE Mside, CHARA_STATE CState)
		{
			this.IsBullet = BulletFlag;
			this.IsHuman = HumanFlag;
			this.Chara_Type = CType;
			this.Bullet_Type = BType;
			this.side = Mside;
			this.CharaState = CState;
		}
		/// <summary>
		/// The model passed in is duplicated, so this object owns its own handle, which Delete
		/// releases. Max_HP is not set here.
		/// </summary>
		public void SetData(string M_name,string P_Name, string P_Nick,SystemData.Chara_ID CID, int MID, int M_Handle, int M_HP, int AP, float x, float y, float z,float r)
		{
			this.Mecha_Name = M_name;
			this.Pilot_Name = P_Name;
			this.Pilot_Nick = P_Nick;
			this.CharaID = CID;
			this.Move_ID = MID;
			this.HP = M_HP;
			this.Attack_Point = AP;
			this.CharaModel = DX.MV1DuplicateModel(M_Handle);
			this.Pos_X = x;
			this.Pos_Y = y;
			this.Pos_Z = z;
			this.Collision_R = r;
		}

		public enum CHARACTER_TYPE
		{
			NULL,
			FIGHTER,
			L_FIGHTER,
			SHIP,
			M_ARMOR,
			HUMAN_TORPEDO,
			HUMAN,
		}
		public enum CHARA_STATE
		{
			NULL,
			NORMAL,
			INVISIBLE,
			DEAD,
			DIED,
			/// <summary>
			/// Update keeps drawing a GOD object whatever its HP.
			/// </summary>
			GOD = 99,
		}
		public enum BULLET_TYPE
		{
			NULL,
			VULCAN,
			S_MISSILE,
			L_MISSILE,
			TORPEDO,
			S_BEAM,
			L_BEAM,
		}
		public enum SIDE
		{
			NULL,
			ALLY,
			ENEMY,
		}

		public string Mecha_Name = string.Empty;
		public string Pilot_Name = string.Empty;
		public string Pilot_Nick = string.Empty;
		public CHARACTER_TYPE Chara_Type = CHARACTER_TYPE.NULL;
		public BULLET_TYPE Bullet_Type = BULLET_TYPE.NULL;
		public SIDE side = SIDE.NULL;
		public CHARA_STATE CharaState = CHARA_STATE.NULL;
		public SystemData.Chara_ID CharaID = SystemData.Chara_ID.NULL;
		/// <summary>
		/// DxLib model handle. It stays 0 until SetData or Duplicate assigns one.
		/// </summary>
		public int CharaModel = 0;
		public int Max_HP = 0;
		public int Attack_Point = 0;
		public int HP = 0;

		/// <summary>
		/// point is the local direction and speed vector. movepoint is that vector rotated by
		/// Angle_X/Y/Z, recomputed in SetMove.
		/// </summary>
		public Point point = new Point(0, 0, 0);
		public Point movepoint = new Point(0, 0, 0);

		public int Move_ID = 0;
		/// <summary>
		/// Multiplier whose use depends on the ID. For player craft it scales the turn rate (slow
		/// input lowers it). For missiles it is the speed that keeps growing. For BORNION it
		/// carries the boost value from the previous frame.
		/// </summary>
		public float Move_Bias = 1f;

		/// <summary>
		/// Each B/X/Y triple is current value, cap and per-frame step. B drives forward boost, X
		/// drives pitch rate and Y drives yaw rate.
		/// </summary>
		public float Acceleration_B = 0;
		public float MaxSpeed_B = 2;
		public float Accelerator_B = 0.1f;
		public float Acceleration_X = 0;
		public float Acceleration_Y = 0;
		public float MaxSpeed_X = 2;
		public float MaxSpeed_Y = 2;
		public float Accelerator_X = 0.1f;
		public float Accelerator_Y = 0.1f;
		
		/// <summary>
		/// Pos_* and Angle_* hold the working pose that SetMove changes. Position and Angle are
		/// Point mirrors that Update refreshes for the guns and for distance checks.
		/// </summary>
		public float Pos_X = 0;
		public float Pos_Y = 0;
		public float Pos_Z = 0;
		public float Angle_X = 0;
		public float Angle_Y = 0;
		public float Angle_Z = 0;

		public Point Position = new Point(0, 0, 0);
		public Point Angle = new Point(0, 0, 0);

		/// <summary>
		/// Incremented while any direction is held and capped at H_MoveDelay (10).
		/// </summary>
		public int H_MoveTimer = 0;
		public const int H_MoveDelay = 10;
		public float H_MoveX = 0;
		public float H_MoveY = 0;
		public float H_MoveZ = 0;

		public int C_MoveTimer = 0;

		public float C_MoveX = 0;
		public float C_MoveY = 0;
		public float C_MoveZ = 0;

		/// <summary>
		/// Per-object frame counters. Each SetMove case gives the slots its own meaning: slot 0 is
		/// the main fire timer, slot 1 the secondary timer or cycle step, and slot 31 the trail
		/// timer of GREEN_A_STAR_1.
		/// </summary>
		private int[] CountData = new int[32];

		private bool[] FlagData = new bool[32];
		private int[] Bullet_Max = new int[32];
		private int[] Bullet_Ret = new int[32];
		private bool[] Bullet_OutFlag = new bool[32];
		/// <summary>
		/// Holds a shot between Gun.Fire and AddBullet. It is cleared right after, because Fire can
		/// return null.
		/// </summary>
		public CharacterData[] Temp_Bullet = new CharacterData[32];

		public float Collision_R = 0;
		/// <summary>
		/// A bullet is marked DIED in Update when HP drops to 0 or it leaves the drawable area, and
		/// it never takes the explosion branch.
		/// </summary>
		public bool IsBullet = false;
		public bool IsHuman = false;
		public bool DoMove = true;

		/// <summary>
		/// Created lazily by random(). Being NonSerialized, a clone starts with null and builds its
		/// own.
		/// </summary>
		[NonSerialized]
		private System.Random rand;
		/// <summary>
		/// A weapon. It holds a bullet template, rounds in the current magazine (Bullet_Ret of
		/// Bullet_Max), spare magazines (Magazine_Ret), reload timing in frames, and up to 32
		/// muzzle offsets used in turn.
		/// </summary>
		[Serializable()]
		public class Gun{
			/// <summary>
			/// WeaponUpdate overwrites these every frame with the owner's Position and Angle.
			/// </summary>
			public Point Now_Position = new Point(0, 0, 0);
			public Point Now_Rotate = new Point(0, 0, 0);
			
			/// <summary>
			/// Muzzle_Max counts the muzzles added and Muzzle_Ret is the next muzzle to use. The
			/// arrays hold 32 entries, so at most 32 AddMuzzle calls fit.
			/// </summary>
			public int Muzzle_Max = 0;
			public int Muzzle_Ret = 0;
			public Point[] Muzzle_Position = new Point[32];
			public Point[] Muzzle_Rotate = new Point[32];
			public CharacterData Bullet_Base = new CharacterData();
			public bool CanUse = true;
			/// <summary>
			/// When set, the three-argument Fire ignores the round count.
			/// </summary>
			public bool IsInfinity = false;
			/// <summary>
			/// Set once the gun is empty with no spare magazine. After that, Update does nothing
			/// for this gun.
			/// </summary>
			public bool IsOut = false;
			public bool Reloading = false;
			public int Reload_Time = 0;
			public int Reload_Ret = 0;
			public int Magazine_Max = 0;
			public int Magazine_Ret = 0;
			public int Bullet_Max = 0;
			public int Bullet_Ret = 0;
			public string Weapon_Name = string.Empty;
			public SystemData.Chara_ID BaseID = SystemData.Chara_ID.NULL;
			/// <summary>
			/// Keeps its own Duplicate of the template, so the template's model handle is not
			/// shared. GetRation then loads a full magazine. For example, (…,50,80,60,…) starts
			/// with 80 rounds, 50 spare magazines and a 60-frame reload.
			/// </summary>
			public Gun(CharacterData BaseDt,string name,int Magazine,int Bullet,int Reload, SystemData.Chara_ID BID){
				Bullet_Base = BaseDt.Duplicate();
				Weapon_Name = name;
				Magazine_Max = Magazine;
				Bullet_Max = Bullet;
				Reload_Time = Reload;
				BaseID = BID;
				GetRation();
			}
			/// <summary>
			/// Sets both counts and cancels a pending reload, but leaves Reload_Ret unchanged.
			/// </summary>
			public void SetRet(int Magazine,int Bullet){
				Magazine_Ret = Magazine;
				Bullet_Ret = Bullet;
				Reloading = false;
			}
			/// <summary>
			/// Full refill: Magazine_Max spares, Bullet_Max rounds and a zeroed reload counter.
			/// </summary>
			public void GetRation(){
				SetRet(Magazine_Max,Bullet_Max);
				Reload_Ret = 0;
				Reloading = false;
			}
			/// <summary>
			/// Returns the owner position plus the current muzzle offset, then advances the index
			/// and wraps it at Muzzle_Max. With four muzzles the order is 0,1,2,3,0… The offset is
			/// added without rotating it by Now_Rotate, and at least one AddMuzzle call is needed
			/// first.
			/// </summary>
			public Point GetMuzzlePoint(){
				Point p = Now_Position + Muzzle_Position[Muzzle_Ret];
				Console.WriteLine(p.x.ToString() + p.y.ToString() + p.z.ToString());
				Muzzle_Ret++;
				if(Muzzle_Ret >= Muzzle_Max){
					Muzzle_Ret = 0;
				}
				return p;
			}
			/// <summary>
			/// Reads the current muzzle without advancing. Fire() calls this before GetMuzzlePoint
			/// so the rotation belongs to the same muzzle as the position.
			/// </summary>
			public Point GetMuzzleRotate(){
				return Now_Rotate + Muzzle_Rotate[Muzzle_Ret];
			}
			/// <summary>
			/// Only raises the flag. Update counts the frames.
			/// </summary>
			public void ReloadStart(){
				Console.WriteLine("Reload Start");
				Reloading = true;
			}
			/// <summary>
			/// Uses up one spare magazine and refills the rounds. With no spare left it sets IsOut
			/// instead, leaving Reloading true.
			/// </summary>
			public void ReloadEnd(){
				if(Magazine_Ret <= 0){
					IsOut = true;
				}else{
					Magazine_Ret--;
					Bullet_Ret = Bullet_Max;
					Reload_Ret = 0;
					Reloading = false;
				}
			}
			/// <summary>
			/// Per-frame state machine, frozen while CanUse is false. When out, it does nothing.
			/// While reloading, it counts up to Reload_Time and then calls ReloadEnd, so a 60-frame
			/// reload finishes on the 60th Update after ReloadStart. When idle with no rounds, it
			/// either starts a reload or marks the gun out.
			/// </summary>
			public void Update(){
				if(CanUse != false){
					if(IsOut != false){
						return;
					}else{
						if(Reloading != false){
							Reload_Ret++;
							if(Reload_Ret >= Reload_Time){
								ReloadEnd();
							}
						}else{
							if(Bullet_Ret <= 0){
								if(Magazine_Ret <= 0){
									IsOut = true;
								}else{
									ReloadStart();
								}
							}
						}
					}
				}
				return;
			}
			/// <summary>
			/// Returns a positioned, rotated copy of the template, or null when empty, so callers
			/// must check for null. During a reload Bullet_Ret is 0, so Fire returns null. Firing
			/// the last round starts a reload immediately if a spare magazine remains.
			/// </summary>
			public CharacterData Fire(Point Position,Point Rotate){
				if(IsInfinity){
					CharacterData d = Bullet_Base.Duplicate();
					d.SetPosition(Position);
					d.SetRotateAngle(Rotate);
					return d;
				}else{
					if(Bullet_Ret > 0){
						CharacterData d = Bullet_Base.Duplicate();
						d.SetPosition(Position);
						d.SetRotateAngle(Rotate);
						Bullet_Ret--;
						if(Bullet_Ret <= 0){
							if(Magazine_Ret > 0){
								ReloadStart();
							}
						}
						return d;
					}else{
						return null;
					}
				}
			}
			/// <summary>
			/// The round check comes before GetMuzzlePoint, so an empty gun does not advance the
			/// muzzle index. This check applies even when IsInfinity is set.
			/// </summary>
			public CharacterData Fire(Point Rotate){
				if(Bullet_Ret > 0){
					return Fire(GetMuzzlePoint(),Rotate);
				}else{
					return null;
				}
			}
			public CharacterData Fire(){
				if(Bullet_Ret > 0){
					Point r = GetMuzzleRotate();
					return Fire(GetMuzzlePoint(),r);
				}else{
					return null;
				}
			}
			/// <summary>
			/// Appends a muzzle offset and its rotation. GetMuzzlePoint and GetMuzzleRotate use
			/// them in the order added.
			/// </summary>
			public void AddMuzzle(Point p,Point r){
				Muzzle_Position[Muzzle_Max] = p;
				Muzzle_Rotate[Muzzle_Max] = r;
				Muzzle_Max++;
			}
		}
		/// <summary>
		/// The constructor fills these with empty lists. All_Clean sets the caller's reference to
		/// null.
		/// </summary>
		public List<Gun> Weapon = null;
		public List<CharacterData> Bullet = null;
		public List<Effect> Effects = null;
		/// <summary>
		/// Makes sure the death explosion is spawned only once, although the DIED branch runs every
		/// frame.
		/// </summary>
		public bool Bombed = false;
		/// <summary>
		/// Stores the position and moves the DxLib model to it immediately.
		/// </summary>
		public void SetPosition(float x,float y,float z){
			Pos_X = x;
			Pos_Y = y;
			Pos_Z = z;
			DX.MV1SetPosition(CharaModel,Pos_X,Pos_Y,Pos_Z);
		}
		public void SetPosition(Point p){
			SetPosition(p.x,p.y,p.z);
		}
		/// <summary>
		/// Angles are kept in degrees and converted to radians for DxLib. For example, 90 becomes
		/// π/2 ≈ 1.5708.
		/// </summary>
		public void SetRotateAngle(float x,float y,float z){
			Angle_X = x;
			Angle_Y = y;
			Angle_Z = z;
			DX.MV1SetRotationXYZ(CharaModel,(float)(x * System.Math.PI / 180),(float)(y * System.Math.PI / 180),(float)(z * System.Math.PI / 180));
		}
		public void SetRotateAngle(Point p){
			SetRotateAngle(p.x,p.y,p.z);
		}
		/// <summary>
		/// Builds the gun list for the player IDs. SetMove refers to Weapon[0], [1] and [2] by
		/// index, so this must run before SetMove for these IDs, and the order of the Add calls
		/// must stay. Other IDs get no guns.
		/// </summary>
		public void SetWeapon(){
			switch(CharaID){
			case SystemData.Chara_ID.GREEN_A_STAR_1:
				// Arguments after the name are spare magazines, rounds per magazine and reload
				// frames.
				this.Weapon.Add(new Gun(SystemData.cLib.Vulcan_30.Duplicate(),"30mmバルカン砲",50,80,60,SystemData.Chara_ID.GREEN_A_STAR_1));
				Weapon[0].AddMuzzle(new Point(0,0,0),new Point(0,0,0));
				this.Weapon.Add(new Gun(SystemData.cLib.S_Missile.Duplicate(),"小型ミサイル",10,4,120,SystemData.Chara_ID.GREEN_A_STAR_1));
				// Four missile muzzles at x = -350, -150, 150 and 350, fired in that order by
				// successive shots.
				Weapon[1].AddMuzzle(new Point(-350,0,0),new Point(0,0,0));
				Weapon[1].AddMuzzle(new Point(-150,0,0),new Point(0,0,0));
				Weapon[1].AddMuzzle(new Point(150,0,0),new Point(0,0,0));
				Weapon[1].AddMuzzle(new Point(350,0,0),new Point(0,0,0));
				break;
			case SystemData.Chara_ID.DULLGEN_3:
				this.Weapon.Add(new Gun(SystemData.cLib.Vulcan_30.Duplicate(),"30mmバルカン砲",60,160,45,SystemData.Chara_ID.DULLGEN_3));
				Weapon[0].AddMuzzle(new Point(60,0,0),new Point(0,0,0));
				Weapon[0].AddMuzzle(new Point(45,0,0),new Point(0,0,0));
				Weapon[0].AddMuzzle(new Point(-45,0,0),new Point(0,0,0));
				Weapon[0].AddMuzzle(new Point(-60,0,0),new Point(0,0,0));

				this.Weapon.Add(new Gun(SystemData.cLib.S_Missile.Duplicate(),"小型ミサイル",15,4,90,SystemData.Chara_ID.DULLGEN_3));
				Weapon[1].AddMuzzle(new Point(200,0,0),new Point(0,0,0));
				Weapon[1].AddMuzzle(new Point(100,0,0),new Point(0,0,0));
				Weapon[1].AddMuzzle(new Point(-100,0,0),new Point(0,0,0));
				Weapon[1].AddMuzzle(new Point(-200,0,0),new Point(0,0,0));

				this.Weapon.Add(new Gun(SystemData.cLib.L_Missile.Duplicate(),"大型ミサイル",10,1,150,SystemData.Chara_ID.DULLGEN_3));
				Weapon[2].AddMuzzle(new Point(0,0,0),new Point(0,0,0));
				break;
			}

		}

		/// <summary>
		/// Per-frame behaviour chosen by CharaID. It does nothing once the object is DIED. Every
		/// branch moves by subtracting the rotated vector, so travel goes along -movepoint.
		/// </summary>
		public void SetMove()
		{
			if(!(CharaState == CHARA_STATE.DIED)){
				switch (CharaID) {
					case SystemData.Chara_ID.GREEN_A_STAR_1:
						// Holding slow input halves the turn rate for this frame.
						if(Input.IsSlow()) Move_Bias = 0.5f;else Move_Bias = 1f;
						// Up and Down change the pitch rate by Accelerator_X each frame, clamped
						// to ±MaxSpeed_X. With no input the rate decays at twice the step and
						// snaps to 0 once within two steps. From 2.0 with step 0.1, it takes about
						// ten frames to reach 0.
						if (Input.IsUp()) {
							if(H_MoveTimer < H_MoveDelay)H_MoveTimer++;
							Acceleration_X += Accelerator_X;
							if (Acceleration_X > MaxSpeed_X) {
								Acceleration_X = MaxSpeed_X;
							}
						} else if (Input.IsDown()) {
							if(H_MoveTimer < H_MoveDelay)H_MoveTimer++;
							Acceleration_X -= Accelerator_X;
							if (Acceleration_X < -MaxSpeed_X) {
								Acceleration_X = -MaxSpeed_X;
							}
						} else {
							if (Acceleration_X > 0 + Accelerator_X * 2) {
								Acceleration_X -= Accelerator_X * 2;
							} else if (Acceleration_X < 0 - Accelerator_X * 2) {
								Acceleration_X += Accelerator_X * 2;
							} else {
								Acceleration_X = 0;
							}
						}
						if (Input.IsLeft()) {
							if(H_MoveTimer < H_MoveDelay)H_MoveTimer++;
							Acceleration_Y -= Accelerator_Y;
							if (Acceleration_Y < -MaxSpeed_Y) {
								Acceleration_Y = -MaxSpeed_Y;
							}
						} else if (Input.IsRight()) {
							if(H_MoveTimer < H_MoveDelay)H_MoveTimer++;
							Acceleration_Y += Accelerator_Y;
							if (Acceleration_Y > MaxSpeed_Y) {
								Acceleration_Y = MaxSpeed_Y;
							}
						} else {
							if (Acceleration_Y > 0 + Accelerator_Y * 2) {
								Acceleration_Y -= Accelerator_Y * 2;
							} else if (Acceleration_Y < 0 - Accelerator_Y * 2) {
								Acceleration_Y += Accelerator_Y * 2;
							} else {
								Acceleration_Y = 0;
							}
						}
						// Angles add up the rates with no wrapping. moveangle's wrapping applies
						// only to the IDs that call it.
						Angle_X += Acceleration_X * Move_Bias;
						Angle_Y += Acceleration_Y * Move_Bias;

						// While Decide is held, the counter fires one round each time it reaches
						// 5, so there is one shot per 5 frames. Releasing does not reset the
						// counter.
						if(Input.IsDecide()){
							CountData[0]++;
							if (CountData[0] == 5) {
								Console.WriteLine("Vlc");
								Temp_Bullet[0] = Weapon[0].Fire();
								if(Temp_Bullet[0] != null){
									AddBullet(Temp_Bullet[0]);
								}
								Temp_Bullet[0] = null;
								CountData[0] = 0;
							}
						}
						// The first missile fires on the 10th frame held. At 40 the counter drops
						// to 9, so it hits 10 again on the next frame, giving a shot every 31
						// frames. Releasing resets it.
						if(Input.IsCancel()){
							CountData[1]++;
							if(CountData[1] == 10){
								Temp_Bullet[1] = Weapon[1].Fire();
								if(Temp_Bullet[1] != null){
									AddBullet(Temp_Bullet[1]);
								}
								Temp_Bullet[1] = null;
							}
							if(CountData[1] == 40){
								CountData[1] = 9;
							}
						}else{
							CountData[1] = 0;
						}
						// Uses the angles updated above, so this frame's turn already applies to
						// this frame's movement.
						movepoint = MatrixFunction.Rotate(point, Angle_X, Angle_Y, Angle_Z);

						// Boost builds by Accelerator_B up to MaxSpeed_B. Released, it falls at
						// twice the step and never goes below 0.
						if (Input.IsBoost()) {
							Acceleration_B += Accelerator_B;
							if (Acceleration_B > MaxSpeed_B) {
								Acceleration_B = MaxSpeed_B;
							}
						} else {
							if (Acceleration_B > 0 + Accelerator_B * 2) {
								Acceleration_B -= Accelerator_B * 2;
							} else {
								Acceleration_B = 0;
							}
						}
						Pos_X -= movepoint.x * Acceleration_B * 0.4f;
						Pos_Y -= movepoint.y * Acceleration_B * 0.4f;
						Pos_Z -= movepoint.z * Acceleration_B * 0.4f;
						// With BoostMode on, a constant 0.2 × BoostBias drift along the heading is
						// added every frame, even without boost input.
						if(SystemData.config.BoostMode){
							Pos_X -= movepoint.x * 0.2f * SystemData.config.BoostBias;
							Pos_Y -= movepoint.y * 0.2f * SystemData.config.BoostBias;
							Pos_Z -= movepoint.z * 0.2f * SystemData.config.BoostBias;
						}
						// Adds a trail effect every third frame at Weapon[0]'s pose. WeaponUpdate
						// runs after SetMove in Update, so that pose is from the previous frame.
						CountData[31]++;
						if (CountData[31] % 3 == 0) SetEffect(Weapon[0].Now_Position.x,Weapon[0].Now_Position.y,Weapon[0].Now_Position.z,Weapon[0].Now_Rotate.x,Weapon[0].Now_Rotate.y,Weapon[0].Now_Rotate.z,3,0);
						
						// Enemies and M_MISSILE read Open_Point to aim, so the player craft should
						// update before them within a frame.
						SystemData.Open_AngleX = Angle_X;
						SystemData.Open_AngleY = Angle_Y;
						SystemData.Open_AngleZ = Angle_Z;
						SystemData.Open_Point.Set(Pos_X,Pos_Y,Pos_Z);
						// HUD text for the weapon. Slots 1 and 3 show the reload status of weapons
						// 0 and 1.
						SystemData.Weapons_Set[0] = "残弾:" + Weapon[0].Bullet_Ret.ToString() + "　弾倉:" + Weapon[0].Magazine_Ret.ToString();
						SystemData.Weapons_Set[1] = string.Empty;
						if(Weapon[0].Reloading)SystemData.Weapons_Set[1] = "Reloading...";
						SystemData.Weapons_Set[2] = "残弾:" + Weapon[1].Bullet_Ret.ToString() + "　弾倉:" + Weapon[1].Magazine_Ret.ToString();
						SystemData.Weapons_Set[3] = string.Empty;
						if(Weapon[1].Reloading)SystemData.Weapons_Set[3] = "Reloading...";
						SystemData.Weapons_Set[4] = string.Empty;
						SystemData.Weapons_Set[5] = string.Empty;
						SystemData.Open_HP = HP;
						break;
					case SystemData.Chara_ID.DULLGEN_3:
						// Same control scheme as above, but with slow input at 0.3, three guns,
						// different speed factors and a HUD where "Reloading..." replaces the ammo
						// line.
						if(Input.IsSlow()) Move_Bias = 0.3f;else Move_Bias = 1f;
						if (Input.IsUp()) {
							if(H_MoveTimer < H_MoveDelay)H_MoveTimer++;
							Acceleration_X += Accelerator_X;
							if (Acceleration_X > MaxSpeed_X) {
								Acceleration_X = MaxSpeed_X;
							}
						} else if (Input.IsDown()) {
							if(H_MoveTimer < H_MoveDelay)H_MoveTimer++;
							Acceleration_X -= Accelerator_X;
							if (Acceleration_X < -MaxSpeed_X) {
								Acceleration_X = -MaxSpeed_X;
							}
						} else {
							if (Acceleration_X > 0 + Accelerator_X * 2) {
								Acceleration_X -= Accelerator_X * 2;
							} else if (Acceleration_X < 0 - Accelerator_X * 2) {
								Acceleration_X += Accelerator_X * 2;
							} else {
								Acceleration_X = 0;
							}
						}
						if (Input.IsLeft()) {
							if(H_MoveTimer < H_MoveDelay)H_MoveTimer++;
							Acceleration_Y -= Accelerator_Y;
							if (Acceleration_Y < -MaxSpeed_Y) {
								Acceleration_Y = -MaxSpeed_Y;
							}
						} else if (Input.IsRight()) {
							if(H_MoveTimer < H_MoveDelay)H_MoveTimer++;
							Acceleration_Y += Accelerator_Y;
							if (Acceleration_Y > MaxSpeed_Y) {
								Acceleration_Y = MaxSpeed_Y;
							}
						} else {
							if (Acceleration_Y > 0 + Accelerator_Y * 2) {
								Acceleration_Y -= Accelerator_Y * 2;
							} else if (Acceleration_Y < 0 - Accelerator_Y * 2) {
								Acceleration_Y += Accelerator_Y * 2;
							} else {
								Acceleration_Y = 0;
							}
						}
						Angle_X += Acceleration_X * Move_Bias;
						Angle_Y += Acceleration_Y * Move_Bias;

						// On the 5th frame held, four Fire calls are made. Each call uses the next
						// of the four muzzles, so every barrel fires once. A null shot is skipped.
						if(Input.IsDecide()){
							CountData[0]++;
							if (CountData[0] == 5) {
								for(int c = 0; c < 4; c++){
									Temp_Bullet[0] = Weapon[0].Fire();
									if(Temp_Bullet[0] != null){
										AddBullet(Temp_Bullet[0]);
									}
									Temp_Bullet[0] = null;
									CountData[0] = 0;
								}
							}
						}
						// Fires once at 10 frames held. At 40 it fires and resets to 11, so later
						// shots come every 29 frames. CountData[2] counts shots, cycling 0–3.
						if(Input.IsCancel()){
							CountData[1]++;
							if(CountData[1] == 10){
								Temp_Bullet[0] = Weapon[1].Fire();
								if(Temp_Bullet[0] != null){
									AddBullet(Temp_Bullet[0]);
								}
								Temp_Bullet[0] = null;
								CountData[2]++;
								if(CountData[2] == 4){
									CountData[2] = 0;
								}
							}
							if(CountData[1] == 40){
								Temp_Bullet[0] = Weapon[1].Fire();
								if(Temp_Bullet[0] != null){
									AddBullet(Temp_Bullet[0]);
								}
								Temp_Bullet[0] = null;
								CountData[1] = 11;
								CountData[2]++;
								if(CountData[2] == 4){
									CountData[2] = 0;
								}
							}
						}else{
							CountData[1] = 0;
						}
						// Fires on every frame held. Pacing comes from this gun's single round per
						// magazine and its 150-frame reload, because Fire returns null while
						// reloading.
						if(Input.IsSpecial()){
							Temp_Bullet[0] = Weapon[2].Fire();
							if(Temp_Bullet[0] != null){
								AddBullet(Temp_Bullet[0]);
							}
							Temp_Bullet[0] = null;
						}else{
							CountData[4] = 0;
						}
						movepoint = MatrixFunction.Rotate(point, Angle_X, Angle_Y, Angle_Z);
						
						if (Input.IsBoost()) {
							Acceleration_B += Accelerator_B;
							if (Acceleration_B > MaxSpeed_B) {
								Acceleration_B = MaxSpeed_B;
							}
						} else {
							if (Acceleration_B > 0 + Accelerator_B * 2) {
								Acceleration_B -= Accelerator_B * 2;
							} else {
								Acceleration_B = 0;
							}
						}
						Pos_X -= movepoint.x * Acceleration_B * 0.5f;
						Pos_Y -= movepoint.y * Acceleration_B * 0.5f;
						Pos_Z -= movepoint.z * Acceleration_B * 0.5f;
						if(SystemData.config.BoostMode){
							Pos_X -= movepoint.x * 0.1f * SystemData.config.BoostBias;
							Pos_Y -= movepoint.y * 0.1f * SystemData.config.BoostBias;
							Pos_Z -= movepoint.z * 0.1f * SystemData.config.BoostBias;
						}

						SystemData.Open_AngleX = Angle_X;
						SystemData.Open_AngleY = Angle_Y;
						SystemData.Open_AngleZ = Angle_Z;
						SystemData.Open_Point.Set(Pos_X,Pos_Y,Pos_Z);

						SystemData.Weapons_Set[0] = "残弾:" + Weapon[0].Bullet_Ret.ToString() + "　弾倉:" + Weapon[0].Magazine_Ret.ToString();
						if(Weapon[0].Reloading)SystemData.Weapons_Set[0] = "Reloading...";
						SystemData.Weapons_Set[1] = "残弾:" + Weapon[1].Bullet_Ret.ToString() + "　弾倉:" + Weapon[1].Magazine_Ret.ToString();
						if(Weapon[1].Reloading)SystemData.Weapons_Set[1] = "Reloading...";
						SystemData.Weapons_Set[2] = "残弾:" + Weapon[2].Bullet_Ret.ToString() + "　弾倉:" + Weapon[2].Magazine_Ret.ToString();
						if(Weapon[2].Reloading)SystemData.Weapons_Set[2] = "Reloading...";

						SystemData.Open_HP = HP;
						break;
					// Flies at a fixed speed of 5 on a 60-frame cycle. Frame 1 fires Vulcan_60
					// rounds at x offsets -130, -110, 130 and 110. Frame 30 fires Vulcan_75 rounds
					// at -60, -20 and 20. The reset at 60 makes the next frame 1 again.
					case SystemData.Chara_ID.GAZEL:
						point.Set(0,0,5);
						movepoint = MatrixFunction.Rotate(point, Angle_X, Angle_Y, Angle_Z);
						Pos_X -= movepoint.x;
						Pos_Y -= movepoint.y;
						Pos_Z -= movepoint.z;
						CountData[1]++;
						switch(CountData[1]){
							case 1:
								for(int i = 0; i < 2; i++){
									CharacterData c = SystemData.cLib.Vulcan_60.Duplicate();
									c.SetPosition(Pos_X - 130 + i * 20,Pos_Y,Pos_Z);
									c.SetRotateAngle(Angle_X,Angle_Y,Angle_Z);
									AddBullet(c);
								}
								for(int i = 0; i < 2; i++){
									CharacterData c = SystemData.cLib.Vulcan_60.Duplicate();
									c.SetPosition(Pos_X + 130 - i * 20,Pos_Y,Pos_Z);
									c.SetRotateAngle(Angle_X,Angle_Y,Angle_Z);
									AddBullet(c);
								}
								break;
							case 30:
								for(int i = 0; i < 3; i++){
									CharacterData c = SystemData.cLib.Vulcan_75.Duplicate();
									c.SetPosition(Pos_X - 60 + i * 40,Pos_Y,Pos_Z);
									c.SetRotateAngle(Angle_X,Angle_Y,Angle_Z);
									AddBullet(c);
								}
								break;
							case 60:
								CountData[1] = 0;
								break;
						}
						break;
					// Speed 8 with a 120-frame cycle. Frame 1 fires two missiles at ±130. Frames
					// 60, 70, 80 and 90 fire broadsides of four rounds per side at z offsets -500,
					// -420, -340 and -260, with yaw ±90 and roll growing 0, 10, 20, 30 in opposite
					// directions on each side.
					case SystemData.Chara_ID.GANDARL:
						point.Set(0,0,8);
						movepoint = MatrixFunction.Rotate(point, Angle_X, Angle_Y, Angle_Z);
						Pos_X -= movepoint.x;
						Pos_Y -= movepoint.y;
						Pos_Z -= movepoint.z;
						CountData[1]++;
						switch(CountData[1]){
							case 1:
								for(int i = 0;i < 2;i ++){
									CharacterData c = SystemData.cLib.S_Missile.Duplicate();
									c.SetPosition(Pos_X - 130 + i * 260,Pos_Y,Pos_Z);
									c.SetRotateAngle(Angle_X,Angle_Y,Angle_Z);
									AddBullet(c);
								}
								break;
							case 60:
								for(int i = 0;i < 4;i++){
									CharacterData c = SystemData.cLib.Vulcan_30.Duplicate();
									c.SetPosition(Pos_X - 200,Pos_Y,Pos_Z - 500 + i * 80);
									c.SetRotateAngle(Angle_X,Angle_Y + 90,Angle_Z);
									AddBullet(c);
								}
								for(int i = 0;i < 4;i++){
									CharacterData c = SystemData.cLib.Vulcan_30.Duplicate();
									c.SetPosition(Pos_X + 200,Pos_Y,Pos_Z - 500 + i * 80);
									c.SetRotateAngle(Angle_X,Angle_Y - 90,Angle_Z);
									AddBullet(c);
								}
								break;
							case 70:
								for(int i = 0;i < 4;i++){
									CharacterData c = SystemData.cLib.Vulcan_30.Duplicate();
									c.SetPosition(Pos_X - 200,Pos_Y,Pos_Z - 500 + i * 80);
									c.SetRotateAngle(Angle_X,Angle_Y + 90,Angle_Z - 10);
									AddBullet(c);
								}
								for(int i = 0;i < 4;i++){
									CharacterData c = SystemData.cLib.Vulcan_30.Duplicate();
									c.SetPosition(Pos_X + 200,Pos_Y,Pos_Z - 500 + i * 80);
									c.SetRotateAngle(Angle_X,Angle_Y - 90,Angle_Z + 10);
									AddBullet(c);
								}
								break;
							case 80:
								for(int i = 0;i < 4;i++){
									CharacterData c = SystemData.cLib.Vulcan_30.Duplicate();
									c.SetPosition(Pos_X - 200,Pos_Y,Pos_Z - 500 + i * 80);
									c.SetRotateAngle(Angle_X,Angle_Y + 90,Angle_Z - 20);
									AddBullet(c);
								}
								for(int i = 0;i < 4;i++){
									CharacterData c = SystemData.cLib.Vulcan_30.Duplicate();
									c.SetPosition(Pos_X + 200,Pos_Y,Pos_Z - 500 + i * 80);
									c.SetRotateAngle(Angle_X,Angle_Y - 90,Angle_Z + 20);
									AddBullet(c);
								}
								break;
							case 90:
								for(int i = 0;i < 4;i++){
									CharacterData c = SystemData.cLib.Vulcan_30.Duplicate();
									c.SetPosition(Pos_X - 200,Pos_Y,Pos_Z - 500 + i * 80);
									c.SetRotateAngle(Angle_X,Angle_Y + 90,Angle_Z - 30);
									AddBullet(c);
								}
								for(int i = 0;i < 4;i++){
									CharacterData c = SystemData.cLib.Vulcan_30.Duplicate();
									c.SetPosition(Pos_X + 200,Pos_Y,Pos_Z - 500 + i * 80);
									c.SetRotateAngle(Angle_X,Angle_Y - 90,Angle_Z + 30);
									AddBullet(c);
								}
								break;
							case 120:
								CountData[1] = 0;
								break;
						}
						break;
					// Every 60 frames it fires four rounds if within 10000. Every 120 frames it
					// re-aims at the player if within 20000. It moves at 4× only during the first
					// 40 of each 80 frames and only when farther than 1000. The fire check runs
					// before the increment, so frame 0 fires.
					case SystemData.Chara_ID.STRUCS_01:
						Position.x = Pos_X;
						Position.y = Pos_Y;
						Position.z = Pos_Z;
						if(MatrixFunction.Getfar(Position,SystemData.Open_Point) < 10000f){
							if(CountData[0] % 60 == 0){
								for(int i = 0;i < 4;i ++){
									CharacterData c = SystemData.cLib.Vulcan_30.Duplicate();
									c.SetPosition(Pos_X,Pos_Y,Pos_Z - 500 + i * 80);
									c.SetRotateAngle(Angle_X,Angle_Y,Angle_Z);
									AddBullet(c);
								}
							}
						}
						CountData[0]++;
						if(CountData[0] % 120 == 0){
							if(MatrixFunction.Getfar(Position,SystemData.Open_Point) < 20000f){
								Angle = MatrixFunction.Rotate_Inv(Position,SystemData.Open_Point);
								Angle_X = Angle.x;
								Angle_Y = Angle.y;
								Angle_Z = Angle.z;
							}
						}
						CountData[1] = (int)MatrixFunction.Getfar(Position,SystemData.Open_Point);
						if(CountData[0] % 80 >= 40){
							movepoint = new Point(0,0,0);
						}else{
							if(MatrixFunction.Getfar(Position,SystemData.Open_Point) > 1000f){
								movepoint = MatrixFunction.Rotate(point, Angle_X, Angle_Y, Angle_Z);
							}else{
								movepoint = new Point(0,0,0);
							}
						}
						Pos_X -= movepoint.x * 4f;
						Pos_Y -= movepoint.y * 4f;
						Pos_Z -= movepoint.z * 4f;
						break;
					// Stationary turret. While within 20000 it snaps its aim to the player every
					// frame and fires one round every 40 frames.
					case SystemData.Chara_ID.STRUCS_02:
						Position.x = Pos_X;
						Position.y = Pos_Y;
						Position.z = Pos_Z;
						if(MatrixFunction.Getfar(Position,SystemData.Open_Point) < 20000f){
							Angle = MatrixFunction.Rotate_Inv(Position,SystemData.Open_Point);
							Angle_X = Angle.x;
							Angle_Y = Angle.y;
							Angle_Z = Angle.z;
							if(CountData[0] % 40 == 0){
								CharacterData c = SystemData.cLib.Vulcan_30.Duplicate();
								c.SetPosition(Pos_X,Pos_Y,Pos_Z);
								c.SetRotateAngle(Angle_X,Angle_Y,Angle_Z);
								AddBullet(c);
							}
						}
						CountData[0]++;
						break;
					// Within 40000 it turns up to 1° per axis per frame toward the player. Every
					// 300 frames it fires four M_Missile at the angle offsets (-60,-60), (60,-60),
					// (-60,60) and (60,60). The counter only advances while in range.
					case SystemData.Chara_ID.ENFIGINIA:
						Position.x = Pos_X;
						Position.y = Pos_Y;
						Position.z = Pos_Z;
						if(MatrixFunction.Getfar(Position,SystemData.Open_Point) < 40000f){
							Angle = MatrixFunction.Rotate_Inv(Position,SystemData.Open_Point);
							moveangle(ref Angle_X,Angle.x,1f);
							moveangle(ref Angle_Y,Angle.y,1f);
							moveangle(ref Angle_Z,Angle.z,1f);
							if(CountData[0] % 300 == 0){
								for(int i = 0;i < 4;i++){
									CharacterData c = SystemData.cLib.M_Missile.Duplicate();
									c.SetPosition(Pos_X,Pos_Y,Pos_Z);
									c.SetRotateAngle(Angle_X + i % 2 * 120 - 60,Angle_Y + i / 2 * 120 - 60,Angle_Z);
									AddBullet(c);
								}
							}
							CountData[0]++;
						}
						movepoint = MatrixFunction.Rotate(point, Angle_X, Angle_Y, Angle_Z);
						Pos_X -= movepoint.x;
						Pos_Y -= movepoint.y;
						Pos_Z -= movepoint.z;
						break;
					// 600-frame cycle. For the first 300 frames it stands still (Move_Bias 0) and
					// fires two rounds a frame, each turned 3° further in yaw and 0.66° in roll
					// (the 300 and 66 steps divided by 100). Then 150 frames accelerate and 150
					// decelerate. The step is 0.2/15 ≈ 0.0133, so 150 frames reach exactly
					// MaxSpeed_B 2.0 and the next 150 bring it back to 0.
					case SystemData.Chara_ID.BORNION:
						Position.x = Pos_X;
						Position.y = Pos_Y;
						Position.z = Pos_Z;
						if(MatrixFunction.Getfar(Position,SystemData.Open_Point) < 40000f){
							Angle = MatrixFunction.Rotate_Inv(Position,SystemData.Open_Point);
							moveangle(ref Angle_X,Angle.x,0.8f);
							moveangle(ref Angle_Y,Angle.y,0.8f);
							moveangle(ref Angle_Z,Angle.z,0.8f);
							if(CountData[0] % 600 < 300){
								for(int i = 0;i < 2;i++){
									CountData[1] += 66;
									CountData[2] += 300;
									CharacterData c = SystemData.cLib.Vulcan_30.Duplicate();
									c.SetPosition(Pos_X,Pos_Y,Pos_Z);
									c.SetRotateAngle(Angle_X,Angle_Y + CountData[2] / 100f,Angle_Z + (90 + CountData[1] / 100f));
									AddBullet(c);
								}
								Move_Bias = 0;
								Accelerator_B = 0.2f / 15;
								Acceleration_B = 0;
							}else if(CountData[0] % 600 < 450){
								// Move_Bias takes the value from before this frame's step, so the
								// movement lags the boost by one frame.
								Move_Bias = Acceleration_B;
								Acceleration_B += Accelerator_B;
								if (Acceleration_B > MaxSpeed_B) {
									Acceleration_B = MaxSpeed_B;
								}
							}else{
								Move_Bias = Acceleration_B;
								Acceleration_B -= Accelerator_B;
								if (Acceleration_B < 0 ) {
									Acceleration_B = 0;
								}
							}
						}
						CountData[0]++;
						movepoint = MatrixFunction.Rotate(point, Angle_X, Angle_Y, Angle_Z);
						Pos_X -= movepoint.x * Move_Bias;
						Pos_Y -= movepoint.y * Move_Bias;
						Pos_Z -= movepoint.z * Move_Bias;
						break;
					// Move_Bias is 0.5 from the first frame. Missiles fire every 90 frames
					// whatever the distance. Within 50000 it turns 0.5° per frame, fires a round
					// every 10 frames, and every 5 frames fires a cross of four rounds at 90°
					// apart whose roll turns with the counter.
					case SystemData.Chara_ID.TANTAROS:
						Position.x = Pos_X;
						Position.y = Pos_Y;
						Position.z = Pos_Z;
						if(CountData[0] == 0){
							Move_Bias = 0.5f;
						}
						if(CountData[0] % 90 == 0){
							for(int i = 0;i < 2;i ++){
								CharacterData c = SystemData.cLib.S_Missile.Duplicate();
								c.SetPosition(Pos_X - 130 + i * 260,Pos_Y,Pos_Z);
								c.SetRotateAngle(Angle_X,Angle_Y,Angle_Z);
								AddBullet(c);
							}
						}
						if(MatrixFunction.Getfar(Position,SystemData.Open_Point) < 50000f){
							Angle = MatrixFunction.Rotate_Inv(Position,SystemData.Open_Point);
							moveangle(ref Angle_X,Angle.x,0.5f);
							moveangle(ref Angle_Y,Angle.y,0.5f);
							moveangle(ref Angle_Z,Angle.z,0.5f);
							if (CountData[0] % 10 == 0) {
								CharacterData c = SystemData.cLib.Vulcan_30.Duplicate();
								c.SetPosition(Pos_X, Pos_Y, Pos_Z);
								c.SetRotateAngle(Angle_X, Angle_Y, Angle_Z);
								AddBullet(c);
							}
							if(CountData[0] % 5 == 0){
								for(int i = 0;i < 360;i += 90){
									CharacterData c = SystemData.cLib.Vulcan_30.Duplicate();
									c.SetPosition(Pos_X,Pos_Y,Pos_Z);
									c.SetRotateAngle(Angle_X,Angle_Y+30,Angle_Z  + i + CountData[0]);
									AddBullet(c);
								}
							}
						}
						CountData[0]++;
						movepoint = MatrixFunction.Rotate(point, Angle_X, Angle_Y, Angle_Z);
						Pos_X -= movepoint.x * Move_Bias;
						Pos_Y -= movepoint.y * Move_Bias;
						Pos_Z -= movepoint.z * Move_Bias;
						break;
					// Like TANTAROS but at speed 1.2, with all firing gated by range. It adds a
					// five-round ring 72° apart that turns opposite to the cross (-1° against
					// +2.2° per counter step).
					case SystemData.Chara_ID.XEVER:
						Position.x = Pos_X;
						Position.y = Pos_Y;
						Position.z = Pos_Z;
						if(CountData[0] == 0){
							Move_Bias = 1.2f;
						}
						if(MatrixFunction.Getfar(Position,SystemData.Open_Point) < 50000f){
							Angle = MatrixFunction.Rotate_Inv(Position,SystemData.Open_Point);
							moveangle(ref Angle_X,Angle.x,0.8f);
							moveangle(ref Angle_Y,Angle.y,0.8f);
							moveangle(ref Angle_Z,Angle.z,0.8f);
							if(CountData[0] % 90 == 0){
								for(int i = 0;i < 2;i ++){
									CharacterData c = SystemData.cLib.S_Missile.Duplicate();
									c.SetPosition(Pos_X - 130 + i * 260,Pos_Y,Pos_Z);
									c.SetRotateAngle(Angle_X,Angle_Y,Angle_Z);
									AddBullet(c);
								}
							}
							if (CountData[0] % 10 == 0) {
								CharacterData c = SystemData.cLib.Vulcan_30.Duplicate();
								c.SetPosition(Pos_X, Pos_Y, Pos_Z);
								c.SetRotateAngle(Angle_X, Angle_Y, Angle_Z);
								AddBullet(c);
							}
							if(CountData[0] % 5 == 0){
								for(int i = 0;i < 360;i += 90){
									CharacterData c = SystemData.cLib.Vulcan_30.Duplicate();
									c.SetPosition(Pos_X,Pos_Y,Pos_Z);
									c.SetRotateAngle(Angle_X,Angle_Y+10,Angle_Z  + i + CountData[0] * 2.2f);
									AddBullet(c);
								}
								for(int i = 0;i < 360;i += 72){
									CharacterData c = SystemData.cLib.Vulcan_30.Duplicate();
									c.SetPosition(Pos_X,Pos_Y,Pos_Z);
									c.SetRotateAngle(Angle_X,Angle_Y+30,Angle_Z  + i + CountData[0] * -1f);
									AddBullet(c);
								}
							}
							CountData[0]++;
						}
						movepoint = MatrixFunction.Rotate(point, Angle_X, Angle_Y, Angle_Z);
						Pos_X -= movepoint.x * Move_Bias;
						Pos_Y -= movepoint.y * Move_Bias;
						Pos_Z -= movepoint.z * Move_Bias;
						break;
					// Straight flight along the local vector with no firing.
					case SystemData.Chara_ID.HULK_ARVAN:
						movepoint = MatrixFunction.Rotate(point, Angle_X, Angle_Y, Angle_Z);
						Pos_X -= movepoint.x;
						Pos_Y -= movepoint.y;
						Pos_Z -= movepoint.z;
						break;
					case SystemData.Chara_ID.MCKINLEY:
						movepoint = MatrixFunction.Rotate(point, Angle_X, Angle_Y, Angle_Z);
						Pos_X -= movepoint.x;
						Pos_Y -= movepoint.y;
						Pos_Z -= movepoint.z;
						break;
					// Speed grows quadratically. Acceleration_B rises by about 0.0167 per frame up
					// to 1, and Move_Bias adds it up each frame. From the defaults (0 and 1),
					// Move_Bias is about 30.5 after 60 frames and then grows by 1 per frame.
					case SystemData.Chara_ID.S_MISSILE:
						CountData[0]++;
						MaxSpeed_B = 1;
						Accelerator_B = 0.05f / 3;
						Move_Bias += Acceleration_B;
						Acceleration_B += Accelerator_B;
						if(Acceleration_B > MaxSpeed_B){
							Acceleration_B = MaxSpeed_B;
						}
						movepoint = MatrixFunction.Rotate(point, Angle_X, Angle_Y, Angle_Z);
						Pos_X -= movepoint.x * Move_Bias;
						Pos_Y -= movepoint.y * Move_Bias;
						Pos_Z -= movepoint.z * Move_Bias;
						if(CountData[0] % 3 == 0){
							SetEffect(Pos_X,Pos_Y,Pos_Z,Angle_X,Angle_Y,Angle_Z,3,0);
						}
						break;
					// Same as S_MISSILE with a smaller step of 0.01, so the cap of 1 is reached
					// after 100 frames.
					case SystemData.Chara_ID.L_MISSILE:
						CountData[0]++;
						MaxSpeed_B = 1;
						Accelerator_B = 0.05f / 5;
						Move_Bias += Acceleration_B;
						Acceleration_B += Accelerator_B;
						if(Acceleration_B > MaxSpeed_B){
							Acceleration_B = MaxSpeed_B;
						}
						movepoint = MatrixFunction.Rotate(point, Angle_X, Angle_Y, Angle_Z);
						Pos_X -= movepoint.x * Move_Bias;
						Pos_Y -= movepoint.y * Move_Bias;
						Pos_Z -= movepoint.z * Move_Bias;
						if(CountData[0] % 3 == 0){
							SetEffect(Pos_X,Pos_Y,Pos_Z,Angle_X,Angle_Y,Angle_Z,3,0);
						}
						break;
					// For 180 frames it homes at speed 5, turning 0.8° per axis per frame toward
					// Open_Point from the Position mirror. After that it keeps its heading and
					// speeds up by 0.05 per frame.
					case SystemData.Chara_ID.M_MISSILE:
						CountData[0]++;
						Angle = MatrixFunction.Rotate_Inv(Position,SystemData.Open_Point);
						if(CountData[0] <= 180){
							moveangle(ref Angle_X,Angle.x,0.8f);
							moveangle(ref Angle_Y,Angle.y,0.8f);
							moveangle(ref Angle_Z,Angle.z,0.8f);
							Move_Bias = 5;
						}else{
							Acceleration_B = 0.2f/4;
							Move_Bias += Acceleration_B;
						}
						if(CountData[0] % 3 == 0){
							SetEffect(Pos_X,Pos_Y,Pos_Z,Angle_X,Angle_Y,Angle_Z,3,0);
						}
						movepoint = MatrixFunction.Rotate(point, Angle_X, Angle_Y, Angle_Z);
						Pos_X -= movepoint.x * Move_Bias;
						Pos_Y -= movepoint.y * Move_Bias;
						Pos_Z -= movepoint.z * Move_Bias;
						break;
					case SystemData.Chara_ID.VULCAN_30:
						movepoint = MatrixFunction.Rotate(point, Angle_X, Angle_Y, Angle_Z);
						Pos_X -= movepoint.x;
						Pos_Y -= movepoint.y;
						Pos_Z -= movepoint.z;
						break;
					default:
						movepoint = MatrixFunction.Rotate(point, Angle_X, Angle_Y, Angle_Z);
						Pos_X -= movepoint.x;
						Pos_Y -= movepoint.y;
						Pos_Z -= movepoint.z;
						break;
				}
			}

		}
		/// <summary>
		/// Wraps into [0, 360) by adding or subtracting 360 repeatedly. For example, -30 becomes
		/// 330 and 725 becomes 5.
		/// </summary>
		private float kakudoset(float angles){
			while(360f <= angles || angles < 0){
				if(angles < 0){
					angles += 360;
				}else if(angles >= 360){
					angles -= 360;
				}
			}
			return angles;
		}
		/// <summary>
		/// Turns angle1 toward angle2 by at most moveragian along the shorter arc, and snaps to
		/// angle2 when closer than one step. For example, from 10 toward 350 the gap is 340, which
		/// is over 180, so angle1 goes down to 9. The result can leave [0, 360), such as 0 - 1 =
		/// -1, and is wrapped on the next call.
		/// </summary>
		private void moveangle(ref float angle1,float angle2,float moveragian){
			angle1 = kakudoset(angle1);
			angle2 = kakudoset(angle2);
			if(angle2 - angle1 >= 0){
				if(System.Math.Abs(angle2 - angle1) > 180){
					angle1 = angle1 - moveragian;
				}else{
					if(System.Math.Abs(angle2-angle1) - moveragian > 0){
						angle1 = angle1 + moveragian;
					}else{
						angle1 = angle2;
					}
				}
			}else{
				if(System.Math.Abs(angle2 - angle1) > 180){
					angle1 = angle1 + moveragian;
				}else{
					if(System.Math.Abs(angle2-angle1) - moveragian > 0){
						angle1 = angle1 - moveragian;
					}else{
						angle1 = angle2;
					}
				}
			}
		}
		/// <summary>
		/// Gives every gun the owner's current Position and Angle and ticks its reload. Update
		/// calls this after refreshing those mirrors.
		/// </summary>
		public void WeaponUpdate(){
			for(int i = 0;i < Weapon.Count;i++){
				Weapon[i].Now_Position = Position;
				Weapon[i].Now_Rotate = Angle;
				Weapon[i].Update();
			}
		}
		/// <summary>
		/// Bullets added here are updated, drawn and pruned by this object's Update.
		/// </summary>
		public void AddBullet(CharacterData c)
		{
			this.Bullet.Add(c);
		}
		/// <summary>
		/// A dead non-bullet object spawns its explosion once and deletes its model, but keeps
		/// updating its bullets and effects so that shots in flight and the explosion finish.
		/// </summary>
		public void Update()
		{
			if (CharaState == CHARA_STATE.DIED && IsBullet == false) {
				if (!Bombed) {
					SetExplosion();
					Bombed = true;
				}
				DX.MV1DeleteModel(CharaModel);
				foreach (CharacterData c in Bullet) {
					c.Update();
				}
				foreach (Effect e in Effects) {
					e.EffectMove();
				}
				Character_CleanUp(0, ref Bullet);
				Effect_CleanUp(0, ref Effects);
			} else {
				
				// A bullet marked DIED here does not move this frame, because SetMove returns
				// early. Its owner removes it right after calling its Update.
				if(IsBullet == true){
					if(HP <= 0 || !SystemFunction.isDrawableArea(Pos_X,Pos_Y,Pos_Z)){
						CharaState = CHARA_STATE.DIED;
					}
				}
				
				// Order matters: move first, then push to the model, refresh the mirrors, and
				// finally update the guns so they use this frame's pose.
				SetMove();
				SetPosition(Pos_X, Pos_Y, Pos_Z);
				SetRotateAngle(Angle_X, Angle_Y, Angle_Z);
				Position.Set(Pos_X,Pos_Y,Pos_Z);
				Angle.Set(Angle_X,Angle_Y,Angle_Z);
				WeaponUpdate();

				// The model is drawn if the object is GOD or HP > 0. Otherwise the object is not
				// GOD and HP ≤ 0, and every path below sets it to DIED.
				if(CharaState == CHARA_STATE.GOD || (CharaState != CHARA_STATE.GOD && HP > 0)){
					DX.MV1DrawModel(CharaModel);
				}else{
					if(CharaState == CHARA_STATE.GOD){
						DX.MV1SetPosition(CharaModel,Pos_X,Pos_Y,Pos_Z);
						DX.MV1DrawModel(CharaModel);
					}else{
						if(!(CharaState == CHARA_STATE.GOD || SystemFunction.isDrawableArea(Pos_X,Pos_Y,Pos_Z))){
							CharaState = CHARA_STATE.DIED;
						}else{
							if(!(CharaState == CHARA_STATE.GOD) && HP <= 0)CharaState = CHARA_STATE.DIED;
						}
					}
				}

				// Children update after the parent draws, and each child in turn updates its own
				// bullets.
				foreach (CharacterData c in Bullet) {
					c.Update();
				}
				foreach (Effect e in Effects) {
					e.EffectMove();
				}
				Position.Set(Pos_X,Pos_Y,Pos_Z);
				Angle.Set(Angle_X,Angle_Y,Angle_Z);
				// Removes dead bullets (freeing their models) and finished effects after this
				// frame's updates.
				Character_CleanUp(0, ref Bullet);
				Effect_CleanUp(0, ref Effects);
				
				
			}
		}
		/// <summary>
		/// Recursive sweep. After a removal the same index is checked again, because the list
		/// shifted; otherwise it moves on to the next. Recursion depth grows with the list length.
		/// </summary>
		public void Character_CleanUp(int num, ref List<CharacterData> CData)
		{
			if (num < CData.Count) {
				if (CData[num].CharaState == CHARA_STATE.DIED) {
					CData[num].Delete();
					CData.RemoveAt(num);
					Character_CleanUp(num, ref CData);
				} else {
					Character_CleanUp(num + 1, ref CData);
				}
			}
		}
		/// <summary>
		/// Same sweep for effects, dropping those whose useEffect is false. No model is freed here.
		/// </summary>
		public void Effect_CleanUp(int num, ref List<Effect> EData)
		{
			if (num < EData.Count) {
				if (EData[num].useEffect == false) {
					EData.RemoveAt(num);
					Effect_CleanUp(num, ref EData);
				} else {
					Effect_CleanUp(num + 1, ref EData);
				}
			}
		}

		/// <summary>
		/// Frees every model in the list and then sets the caller's variable to null, so that list
		/// must not be used again without a new one.
		/// </summary>
		public void All_Clean(ref List<CharacterData> CData)
		{
			while(CData.Count != 0){
				CData[0].Delete();
				CData.RemoveAt(0);
			}
			CData = null;
		}
		/// <summary>
		/// Marks every effect unused and sets the caller's variable to null.
		/// </summary>
		public void All_Clean(ref List<Effect> EData)
		{
			for(int i = 0;i < EData.Count;i++){
				EData[i].useEffect = false;
			}
			EData = null;
		}
		public void Delete()
		{
			DX.MV1DeleteModel(CharaModel);
		}
		/// <summary>
		/// Deep copy through a BinaryFormatter round trip. Guns, bullet lists and effects are
		/// copied too. Integer model handles are copied as they are, so the clone shares CharaModel
		/// until Duplicate replaces it.
		/// </summary>
		public CharacterData CreateClone(){
			using (MemoryStream stream = new MemoryStream())
			{
				BinaryFormatter binaryFormatter = new BinaryFormatter();
				binaryFormatter.Serialize(stream, this);
				stream.Position = 0;
				return binaryFormatter.Deserialize(stream) as CharacterData;
			}
		}
		/// <summary>
		/// Only the top-level CharaModel is duplicated. The guns' Bullet_Base and child bullets in
		/// the clone keep the handles copied by CreateClone.
		/// </summary>
		public CharacterData Duplicate(){
			CharacterData c = CreateClone();
			c.CharaModel = DX.MV1DuplicateModel(CharaModel);
			return c;
		}
		/// <summary>
		/// The three overloads take a position and angles as floats, as a DX.VECTOR or as a Point,
		/// and append one Effect of the given type with the given delay.
		/// </summary>
		public void SetEffect(float e_x,float e_y ,float e_z,float e_anglex,float e_angley,float e_anglez,int e_Effecttype,int e_Delaytime)
		{
			Effects.Add(new Effect(e_x,e_y,e_z,e_anglex,e_angley,e_anglez,e_Effecttype,e_Delaytime));
		}
		public void SetEffect(DX.VECTOR pos,DX.VECTOR angle,int e_Effecttype,int e_Delaytime)
		{
			Effects.Add(new Effect(pos.x,pos.y,pos.z,angle.x,angle.y,angle.z,e_Effecttype,e_Delaytime));
		}
		public void SetEffect(Point pos, Point angle,int e_Effecttype,int e_Delaytime)
		{
			Effects.Add(new Effect(pos.x,pos.y,pos.z,angle.x,angle.y,angle.z,e_Effecttype,e_Delaytime));
		}
		/// <summary>
		/// One type-4 effect at the centre plus 25 type-1 effects scattered within -640 to 639 on
		/// each axis, passed delays 0 through 24.
		/// </summary>
		public void SetExplosion(){
			SetEffect(Pos_X,Pos_Y,Pos_Z,Angle_X,Angle_Y,Angle_Z,4,0);
			for(int i = 0;i < 25;i++){
				SetEffect(Pos_X + random(1280) - 640,Pos_Y + random(1280) - 640,Pos_Z + random(1280) - 640,Angle_X,Angle_Y,Angle_Z,1,i);
			}
		}
		/// <summary>
		/// Returns a truncated integer in [0, i). For 1280 that is 0–1279, so random(1280) - 640
		/// ranges from -640 to 639.
		/// </summary>
		public int random(double i){
			if(rand == null) rand = new System.Random();
			return (int)(rand.NextDouble() * i);
		}


	}
}
