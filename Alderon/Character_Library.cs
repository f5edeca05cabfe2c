/*
 * Holds the game's fixed roster of craft, ships and projectiles as public CharacterData fields,
 * each created empty when the library is constructed. Initialize fills them in place through
 * SetData, then SetState, then SetRotateAngle for some entries, then SetSpeed, taking Chara_ID
 * values and graph handles from SystemData. It finishes with a separate pass that calls SetWeapon
 * on a list of entries. Nothing in this class replaces a field's instance, so readers of these
 * fields see the values Initialize wrote into the same objects.
 */
using DxLibDLL;

using static DxLibDLL.DX;
using System.Windows.Forms;

namespace Alderon
{
    /// <summary>
    /// The fields are grouped by the section comments: allied fighters, the player craft, allied
    /// ships, enemy craft, enemy ships, enemy motherships and bullets.
    /// </summary>
    public class Character_Library
    {
        /* 味方機 */
        public CharacterData Green_A_Star_1 = new CharacterData();
        public CharacterData Green_A_Star_2 = new CharacterData();
        public CharacterData Green_A_Star_3 = new CharacterData();
        public CharacterData Dullgen_1 = new CharacterData();
        public CharacterData Dullgen_2 = new CharacterData();
        public CharacterData Dullgen_3 = new CharacterData();
        /* プレイヤー機 */
        public CharacterData Quadro_Pl = new CharacterData();
        /* 味方艦 */
        public CharacterData Artemis = new CharacterData();
        public CharacterData Plasiveda = new CharacterData();

        /* 敵機 */
        public CharacterData Quadro = new CharacterData();
        public CharacterData ASC = new CharacterData(); 
        public CharacterData Strucs_01 = new CharacterData();
        public CharacterData Strucs_02 = new CharacterData();
        public CharacterData Strucs_03 = new CharacterData();
        public CharacterData Enfiginia = new CharacterData();
        public CharacterData Bornion = new CharacterData();
        public CharacterData Gazel = new CharacterData();
        /* 敵艦 */
        public CharacterData Davalos = new CharacterData();
        public CharacterData Duspinif = new CharacterData();
        public CharacterData Gandarl = new CharacterData();
        public CharacterData DarsGenian = new CharacterData();
        public CharacterData Didaros = new CharacterData();
        public CharacterData Tantaros = new CharacterData();
        public CharacterData Xever = new CharacterData();
        public CharacterData DarsGenian_S = new CharacterData();
        public CharacterData Didaros_S = new CharacterData();
        /* 敵マザー */
        public CharacterData Hulk_Arvan = new CharacterData();
        public CharacterData Bonstall = new CharacterData();


        /* 弾 */
        public CharacterData Vulcan_30 = new CharacterData();
        public CharacterData Vulcan_60 = new CharacterData();
        public CharacterData Vulcan_75 = new CharacterData();
        public CharacterData L_Missile = new CharacterData();
        public CharacterData M_Missile = new CharacterData();
        public CharacterData S_Missile = new CharacterData();

        /// <summary>
        /// Must run before entries are read, since until then every field is a freshly constructed
        /// CharacterData. It only mutates existing instances, so a second call re-applies the same
        /// arguments to the same objects.
        /// </summary>
        public void Initialize()
        {
            /* 味方機 */
            Green_A_Star_1.SetData
                (
                "GT-40G グリナスタ", "ジェシカ・ヘルム", "ジェシカ",
                SystemData.Chara_ID.GREEN_A_STAR_1, 
                1, SystemData.Green_a_Star_1, 500,
                0, 0.0f, 0.0f, 0.0f, 500.0f
                );
            // The two leading flags split the roster: the six allied fighters and Quadro_Pl pass
            // false/true, every other craft or ship passes false/false, and every bullet passes
            // true/false.
            Green_A_Star_1.SetState
                (
                false, true,
                CharacterData.CHARACTER_TYPE.FIGHTER, CharacterData.BULLET_TYPE.NULL,
                CharacterData.SIDE.ALLY, CharacterData.CHARA_STATE.NORMAL
                );
            // Every allied entry and the enemy Quadro get 180 as the middle rotation angle with
            // the other two at 0. ASC and every entry configured after it make no SetRotateAngle
            // call, so they keep whatever CharacterData starts with.
            Green_A_Star_1.SetRotateAngle(0.0f , 180.0f, 0.0f);
            // Only the third speed component is non-zero anywhere in this method. Among allied
            // fighters it rises from 50 here to 68 for Dullgen_3, and the player craft's 35 is
            // below all of them.
            Green_A_Star_1.SetSpeed(0.0f, 0.0f, 50.0f);

            // The Green_A_Star and Dullgen entries share the same state, rotation and weapon
            // calls. They differ only in name, Chara_ID, the index argument (1 to 6), the graph
            // handle, the integer after it (500 to 1000), the last float and the speed.
            Green_A_Star_2.SetData
                (
                "GT-40C グリナスタＣ型", "ジェシカ・ヘルム", "ジェシカ",
                SystemData.Chara_ID.GREEN_A_STAR_2, 
                2, SystemData.Green_a_Star_2, 700,
                0, 0.0f, 0.0f, 0.0f, 100.0f
                );
            Green_A_Star_2.SetState
                (
                false, true,
                CharacterData.CHARACTER_TYPE.FIGHTER, CharacterData.BULLET_TYPE.NULL,
                CharacterData.SIDE.ALLY, CharacterData.CHARA_STATE.NORMAL
                );
            Green_A_Star_2.SetRotateAngle(0.0f, 180.0f, 0.0f);
            Green_A_Star_2.SetSpeed(0.0f, 0.0f, 55.0f);

            // In every SetData call the argument after the graph handle is 0 for craft and ships.
            // Only the bullet entries below put a non-zero value there.
            Green_A_Star_3.SetData
                (
                "GT-40GX2 グリナスタⅡ", "ジェシカ・ヘルム", "ジェシカ",
                SystemData.Chara_ID.GREEN_A_STAR_3, 
                3, SystemData.Green_a_Star_3, 900,
                0, 0.0f, 0.0f, 0.0f, 100.0f
                );
            Green_A_Star_3.SetState
                (
                false,  true,
                CharacterData.CHARACTER_TYPE.FIGHTER, CharacterData.BULLET_TYPE.NULL,
                CharacterData.SIDE.ALLY, CharacterData.CHARA_STATE.NORMAL
                );
            Green_A_Star_3.SetRotateAngle(0.0f, 180.0f, 0.0f);
            Green_A_Star_3.SetSpeed(0.0f, 0.0f, 60.0f);

            // The Dullgen entries raise the integer after the handle to 800, 900 and 1000 and fix
            // the last float at 150, where the Green_A_Star entries used 500, 100 and 100.
            Dullgen_1.SetData
                (
                "FTC-983PA ダルゲン", "ジェシカ・ヘルム", "ジェシカ",
                SystemData.Chara_ID.DULLGEN_1, 
                4, SystemData.Dullgen_1, 800,
                0, 0.0f, 0.0f, 0.0f, 150.0f
                );
            Dullgen_1.SetState
                (
                false, true,
                CharacterData.CHARACTER_TYPE.FIGHTER, CharacterData.BULLET_TYPE.NULL,
                CharacterData.SIDE.ALLY, CharacterData.CHARA_STATE.NORMAL
                );
            Dullgen_1.SetRotateAngle(0.0f, 180.0f, 0.0f);
            Dullgen_1.SetSpeed(0.0f, 0.0f, 60.0f);

            Dullgen_2.SetData
                (
                "FTC-983PT2 ダルゲンⅡ", "ジェシカ・ヘルム", "ジェシカ",
                SystemData.Chara_ID.DULLGEN_2, 
                5, SystemData.Dullgen_2, 900,
                0, 0.0f, 0.0f, 0.0f, 150.0f
                );
            Dullgen_2.SetState
                (
                false, true,
                CharacterData.CHARACTER_TYPE.FIGHTER, CharacterData.BULLET_TYPE.NULL,
                CharacterData.SIDE.ALLY, CharacterData.CHARA_STATE.NORMAL
                );
            Dullgen_2.SetRotateAngle(0.0f, 180.0f, 0.0f);
            Dullgen_2.SetSpeed(0.0f, 0.0f, 65.0f);

            Dullgen_3.SetData
                (
                "FTC-983PH3 ダルゲンⅢ", "ジェシカ・ヘルム", "ジェシカ",
                SystemData.Chara_ID.DULLGEN_3, 
                6, SystemData.Dullgen_3, 1000,
                0, 0.0f, 0.0f, 0.0f, 150.0f
                );
            Dullgen_3.SetState
                (
                false, true,
                CharacterData.CHARACTER_TYPE.FIGHTER, CharacterData.BULLET_TYPE.NULL,
                CharacterData.SIDE.ALLY, CharacterData.CHARA_STATE.NORMAL
                );
            Dullgen_3.SetRotateAngle(0.0f, 180.0f, 0.0f);
            Dullgen_3.SetSpeed(0.0f, 0.0f, 68.0f);
            /* プレイヤー機 */
            Quadro_Pl.SetData
                (
                "GT-38Q クアドロ", "ジェシカ・ヘルム", "ジェシカ",
                SystemData.Chara_ID.QUADRO_PL,
                7, SystemData.Fighter_Quadro, 300,
                0, 0.0f, 0.0f, 0.0f, 100.0f
                );
            // Quadro_Pl is set up exactly like the allied fighters (false/true flags, FIGHTER,
            // ALLY, 180 rotation). It has index 7 and the lowest integer after the handle among
            // them, 300.
            Quadro_Pl.SetState
                (
                false, true,
                CharacterData.CHARACTER_TYPE.FIGHTER, CharacterData.BULLET_TYPE.NULL,
                CharacterData.SIDE.ALLY, CharacterData.CHARA_STATE.NORMAL
                );
            Quadro_Pl.SetRotateAngle(0.0f, 180.0f, 0.0f);
            Quadro_Pl.SetSpeed(0.0f, 0.0f, 35.0f);
            /* 味方艦 */
            Artemis.SetData
                (
                "ZP-4S-018 アルテミス", "ヘーゲル・ブラード・バルザック", "ヘーゲル",
                SystemData.Chara_ID.ARTEMIS, 34,
                SystemData.Ship_Artemis, 6000, 0,
                0.0f, 0.0f, 0.0f, 500.0f
                );
            // The allied ships switch to SHIP type and false/false flags. Their index arguments 34
            // and 35 and integers 6000 and 6500 are far above the fighters', and their speeds of
            // 10 and 8 are the slowest allied values.
            Artemis.SetState
                (
                false, false,
                CharacterData.CHARACTER_TYPE.SHIP, CharacterData.BULLET_TYPE.NULL,
                CharacterData.SIDE.ALLY, CharacterData.CHARA_STATE.NORMAL
                );
            Artemis.SetRotateAngle(0.0f, 180.0f, 0.0f);
            Artemis.SetSpeed(0.0f, 0.0f, 10.0f);

            Plasiveda.SetData
                (
                "OX-02Plv プラシヴェーダ", "イェンツァー・ローレンス・バルザック", "イェンツァー",
                SystemData.Chara_ID.PLUS_I_VEDA, 35,
                SystemData.Ship_Plasiveda, 6500, 0,
                0.0f, 0.0f, 0.0f, 500.0f
                );
            Plasiveda.SetState(
                false, false, 
                CharacterData.CHARACTER_TYPE.SHIP, CharacterData.BULLET_TYPE.NULL,
                CharacterData.SIDE.ALLY, CharacterData.CHARA_STATE.NORMAL
                );
            Plasiveda.SetRotateAngle(0.0f, 180.0f, 0.0f);
            Plasiveda.SetSpeed(0.0f, 0.0f, 8.0f);

            /* 敵機 */
            Quadro.SetData
                (
                "GT-38Q クアドロ", "アルデロン兵", "アルデロン兵",
                SystemData.Chara_ID.QUADRO_PL,
                17, SystemData.Fighter_Quadro, 300,
                0, 0.0f, 0.0f, 0.0f, 100.0f
                );
            // This entry reuses Quadro_Pl's Chara_ID and graph handle, so anything keyed on
            // Chara_ID alone cannot tell the two apart. It differs in index 17, false/false flags
            // and speed 25.
            Quadro.SetState
                (
                false, false,
                CharacterData.CHARACTER_TYPE.FIGHTER, CharacterData.BULLET_TYPE.NULL,
                CharacterData.SIDE.ALLY, CharacterData.CHARA_STATE.NORMAL
                );
            Quadro.SetRotateAngle(0.0f, 180.0f, 0.0f);
            Quadro.SetSpeed(0.0f, 0.0f, 25.0f);

            ASC.SetData
                (
                "対宙航行砲", "大銀河連合兵", "大銀河連合兵",
                SystemData.Chara_ID.ASC,
                49, SystemData.Fighter_ASC, 100,
                0, 0.0f, 0.0f, 0.0f, 200.0f
                );
            // ASC is the first entry to pass SIDE.ENEMY, and every non-bullet entry after it does
            // the same. It is also the only enemy typed FIGHTER, with the rest SHIP apart from the
            // M_ARMOR mothership.
            ASC.SetState
                (
                false, false,
                CharacterData.CHARACTER_TYPE.FIGHTER, CharacterData.BULLET_TYPE.NULL,
                CharacterData.SIDE.ENEMY, CharacterData.CHARA_STATE.NORMAL
                );
            ASC.SetSpeed(0.0f, 0.0f, 30.0f);

            // The index argument is not unique: 67 recurs across Gazel, Bornion, both Strucs and
            // Enfiginia, and 68 across three ships. It therefore cannot serve as a per-entry key.
            Gazel.SetData
                (
                "EAX-03G ガゼル", "大銀河連合兵", "大銀河連合兵",
                SystemData.Chara_ID.GAZEL,
                67, SystemData.Ship_Gazel, 3000,
                0, 0.0f, 0.0f, 0.0f, 500.0f
                );
            Gazel.SetState
                (
                false, false,
                CharacterData.CHARACTER_TYPE.SHIP, CharacterData.BULLET_TYPE.NULL,
                CharacterData.SIDE.ENEMY, CharacterData.CHARA_STATE.NORMAL
                );
            Gazel.SetSpeed(0.0f, 0.0f, 12.0f);
            
            Bornion.SetData
                (
                "EAX-03G ガゼル", "大銀河連合兵", "大銀河連合兵",
                SystemData.Chara_ID.BORNION,
                67, SystemData.MA_Bornion, 12000,
                0, 0.0f, 0.0f, 0.0f, 1000.0f
                );
            Bornion.SetState
                (
                false, false,
                CharacterData.CHARACTER_TYPE.SHIP, CharacterData.BULLET_TYPE.NULL,
                CharacterData.SIDE.ENEMY, CharacterData.CHARA_STATE.NORMAL
                );
            Bornion.SetSpeed(0.0f, 0.0f, 12.0f);
            /* 敵艦 */
            Davalos.SetData
                (
                "OX-03D ダバロス", "マキニオン・ダロス", "マキニオン",
                SystemData.Chara_ID.DAVALOS_1,
                65, SystemData.Ship_Darsgenian, 15000,
                0, 0.0f, 0.0f, 0.0f, 500.0f
                );
            // Enemy ship speeds in this method range from 4 to 14, all below the slowest allied
            // fighter's 50 and the player's 35.
            Davalos.SetState
                (
                false, false,
                CharacterData.CHARACTER_TYPE.SHIP, CharacterData.BULLET_TYPE.NULL,
                CharacterData.SIDE.ENEMY, CharacterData.CHARA_STATE.NORMAL
                );
            Davalos.SetSpeed(0.0f, 0.0f, 6.0f);

            Duspinif.SetData
                (
                "OX-03Lt マッキンリー", "ラッカ・ベリーマン", "ラッカ",
                SystemData.Chara_ID.MCKINLEY,
                68, SystemData.Ship_Mckinley, 8000,
                0, 0.0f, 0.0f, 0.0f, 500.0f
                );
            Duspinif.SetState
                (
                false, false,
                CharacterData.CHARACTER_TYPE.SHIP, CharacterData.BULLET_TYPE.NULL,
                CharacterData.SIDE.ENEMY, CharacterData.CHARA_STATE.NORMAL
                );
            Duspinif.SetSpeed(0.0f, 0.0f, 4.0f);

            Tantaros.SetData
                (
                "OX-05T タンタロス", "ラッカ・ベリーマン", "ラッカ",
                SystemData.Chara_ID.TANTAROS,
                68, SystemData.Ship_Tantaros, 15000,
                0, 0.0f, 0.0f, 0.0f, 800.0f
                );
            Tantaros.SetState
                (
                false, false,
                CharacterData.CHARACTER_TYPE.SHIP, CharacterData.BULLET_TYPE.NULL,
                CharacterData.SIDE.ENEMY, CharacterData.CHARA_STATE.NORMAL
                );
            Tantaros.SetSpeed(0.0f, 0.0f, 6.0f);

            Xever.SetData
                (
                "OX-03Lt マッキンリー", "ラッカ・ベリーマン", "ラッカ",
                SystemData.Chara_ID.XEVER,
                68, SystemData.Ship_Xever, 15000,
                0, 0.0f, 0.0f, 0.0f, 800.0f
                );
            Xever.SetState
                (
                false, false,
                CharacterData.CHARACTER_TYPE.SHIP, CharacterData.BULLET_TYPE.NULL,
                CharacterData.SIDE.ENEMY, CharacterData.CHARA_STATE.NORMAL
                );
            Xever.SetSpeed(0.0f, 0.0f, 6.0f);

            Gandarl.SetData
                (
                "EAX-05G ガンダール", "アガー・ディスト", "アガー",
                SystemData.Chara_ID.GANDARL,
                69, SystemData.Ship_Gandarl, 10000,
                0, 0.0f, 0.0f, 0.0f, 500.0f
                );
            Gandarl.SetState
                (
                false, false,
                CharacterData.CHARACTER_TYPE.SHIP, CharacterData.BULLET_TYPE.NULL,
                CharacterData.SIDE.ENEMY, CharacterData.CHARA_STATE.NORMAL
                );
            Gandarl.SetSpeed(0.0f, 0.0f, 10.0f);

            // Strucs_01 and Strucs_02 pass identical values apart from name and Chara_ID: graph
            // Fighter_ASC, 300, last float 500, SHIP type and speed 14.
            Strucs_01.SetData
                (
                "ASC-020S ストラクス", "大銀河連合兵", "大銀河連合兵",
                SystemData.Chara_ID.STRUCS_01,
                67, SystemData.Fighter_ASC, 300,
                0, 0.0f, 0.0f, 0.0f, 500.0f
                );
            Strucs_01.SetState
                (
                false, false,
                CharacterData.CHARACTER_TYPE.SHIP, CharacterData.BULLET_TYPE.NULL,
                CharacterData.SIDE.ENEMY, CharacterData.CHARA_STATE.NORMAL
                );
            Strucs_01.SetSpeed(0.0f, 0.0f, 14.0f);

            Strucs_02.SetData
                (
                "ASC-020C ストラクス改", "大銀河連合兵", "大銀河連合兵",
                SystemData.Chara_ID.STRUCS_02,
                67, SystemData.Fighter_ASC, 300,
                0, 0.0f, 0.0f, 0.0f, 500.0f
                );
            Strucs_02.SetState
                (
                false, false,
                CharacterData.CHARACTER_TYPE.SHIP, CharacterData.BULLET_TYPE.NULL,
                CharacterData.SIDE.ENEMY, CharacterData.CHARA_STATE.NORMAL
                );
            Strucs_02.SetSpeed(0.0f, 0.0f, 14.0f);

            Enfiginia.SetData
                (
                "ZMT-0812E エンフィギニア", "大銀河連合兵", "大銀河連合兵",
                SystemData.Chara_ID.ENFIGINIA,
                67, SystemData.Ship_Gazel, 3000,
                0, 0.0f, 0.0f, 0.0f, 500.0f
                );
            // Enfiginia matches Gazel in every value except name and Chara_ID: the Ship_Gazel
            // graph, 3000, last float 500 and speed 12.
            Enfiginia.SetState
                (
                false, false,
                CharacterData.CHARACTER_TYPE.SHIP, CharacterData.BULLET_TYPE.NULL,
                CharacterData.SIDE.ENEMY, CharacterData.CHARA_STATE.NORMAL
                );
            Enfiginia.SetSpeed(0.0f, 0.0f, 12.0f);
            /* 敵マザー */
            Hulk_Arvan.SetData
                (
                "ZMQ-0000X ハルク・アーヴァン", "アガー・ディスト", "アガー",
                SystemData.Chara_ID.HULK_ARVAN,
                83, SystemData.MA_Hulk_Arvan, 20000,
                0, 0.0f, 0.0f, 0.0f, 500.0f
                );
            // Hulk_Arvan is the only M_ARMOR entry. It has the largest integer after the handle in
            // the roster, 20000, and a speed of 45, far above every ship's.
            Hulk_Arvan.SetState
                (
                false, false,
                CharacterData.CHARACTER_TYPE.M_ARMOR, CharacterData.BULLET_TYPE.NULL,
                CharacterData.SIDE.ENEMY, CharacterData.CHARA_STATE.NORMAL
                );
            Hulk_Arvan.SetSpeed(0.0f, 0.0f, 45.0f);


            /* 弾 */
            Vulcan_30.SetData
                (
                "30mmバルカン砲", "弾丸", "弾丸",
                SystemData.Chara_ID.VULCAN_30,
                134, SystemData.Y_Vulcan, 1, 30,
                0.0f, 0.0f, 0.0f, 100.0f
                );
            // Bullets reverse the craft pattern. They pass CHARACTER_TYPE.NULL and SIDE.NULL and
            // carry their kind in BULLET_TYPE, whereas every craft and ship above passes
            // BULLET_TYPE.NULL.
            Vulcan_30.SetState
                (
                true, false,
                CharacterData.CHARACTER_TYPE.NULL, CharacterData.BULLET_TYPE.VULCAN,
                CharacterData.SIDE.NULL, CharacterData.CHARA_STATE.NORMAL
                );
            Vulcan_30.SetSpeed(0.0f, 0.0f, 150.0f);

            // Vulcan_60 and Vulcan_75 share the Y75_Vulcan graph and last float 30, differing only
            // in the argument after the 1 (40 against 50) and in speed (160 against 170).
            // Vulcan_30 has its own graph, 30, 100 and speed 150.
            Vulcan_60.SetData
                (
                "60mmバルカン砲", "弾丸", "弾丸",
                SystemData.Chara_ID.VULCAN_60,
                134, SystemData.Y75_Vulcan, 1, 40,
                0.0f, 0.0f, 0.0f, 30.0f
                );
            Vulcan_60.SetState
                (
                true, false,
                CharacterData.CHARACTER_TYPE.NULL, CharacterData.BULLET_TYPE.VULCAN,
                CharacterData.SIDE.NULL, CharacterData.CHARA_STATE.NORMAL
                );
            Vulcan_60.SetSpeed(0.0f, 0.0f, 160.0f);

            Vulcan_75.SetData
                (
                "75mmバルカン砲", "弾丸", "弾丸",
                SystemData.Chara_ID.VULCAN_75,
                134, SystemData.Y75_Vulcan, 1, 50,
                0.0f, 0.0f, 0.0f, 30.0f
                );
            Vulcan_75.SetState
                (
                true, false,
                CharacterData.CHARACTER_TYPE.NULL, CharacterData.BULLET_TYPE.VULCAN,
                CharacterData.SIDE.NULL, CharacterData.CHARA_STATE.NORMAL
                );
            Vulcan_75.SetSpeed(0.0f, 0.0f, 170.0f);

            // Both missiles use index 131 and pass 50 where the Vulcans pass 1. The next argument
            // is 200 for this missile and 1500 for L_Missile, and their speeds of 45 and 50 are
            // far below the Vulcans' 150 to 170.
            S_Missile.SetData
                (
                "小型ミサイル", "弾丸", "弾丸",
                SystemData.Chara_ID.S_MISSILE,
                131, SystemData.S_Missile, 50, 200,
                0.0f, 0.0f, 0.0f, 50.0f
                );
            S_Missile.SetState
                (
                true, false,
                CharacterData.CHARACTER_TYPE.NULL, CharacterData.BULLET_TYPE.S_MISSILE,
                CharacterData.SIDE.NULL, CharacterData.CHARA_STATE.NORMAL
                );
            S_Missile.SetSpeed(0.0f, 0.0f, 45.0f);

            L_Missile.SetData
                (
                "大型ミサイル", "弾丸", "弾丸",
                SystemData.Chara_ID.L_MISSILE,
                131, SystemData.L_Missile, 50, 1500,
                0.0f, 0.0f, 0.0f, 50.0f
                );
            L_Missile.SetState
                (
                true, false,
                CharacterData.CHARACTER_TYPE.NULL, CharacterData.BULLET_TYPE.L_MISSILE,
                CharacterData.SIDE.NULL, CharacterData.CHARA_STATE.NORMAL
                );
            L_Missile.SetSpeed(0.0f, 0.0f, 50.0f);

            /* 武装 */
            Green_A_Star_1.SetWeapon();
            Green_A_Star_2.SetWeapon();
            Green_A_Star_3.SetWeapon();
            Dullgen_1.SetWeapon();
            Dullgen_2.SetWeapon();
            Dullgen_3.SetWeapon();
            Quadro_Pl.SetWeapon();
            Artemis.SetWeapon();
            Plasiveda.SetWeapon();
            Quadro.SetWeapon();
            ASC.SetWeapon();
            Gazel.SetWeapon();
            Davalos.SetWeapon();
            Duspinif.SetWeapon();
            Gandarl.SetWeapon();
            Hulk_Arvan.SetWeapon();
            Bonstall.SetWeapon();
            Vulcan_30.SetWeapon();
            Vulcan_60.SetWeapon();
            Vulcan_75.SetWeapon();
            L_Missile.SetWeapon();
            M_Missile.SetWeapon();
            S_Missile.SetWeapon();
        }
    }
}
