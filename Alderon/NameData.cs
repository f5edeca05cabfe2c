/*
 * Holds fixed display text and identifiers. It has a two-value facing direction, a static class of
 * string constants for characters, factions, ranks, machines, bases, satellites and weapons, and a
 * numeric pilot identifier enum. The strings are const, so their values are built into each use at
 * compile time, and code in other assemblies that uses them must be rebuilt after a change.
 * Nothing here maps a PILOT_ID value to a NameData string; each is looked up on its own.
 */
using System;

/*
 * 各種名称関係のデータクラス
 */

namespace Alderon
{
    /// <summary>
    /// right is 0; left has no explicit value and so takes 1.
    /// </summary>
    public enum Direction
    {
        right = 0,
        left
    }
    /// <summary>
    /// A static class of const members only, so it cannot be instantiated and is only read through
    /// its names.
    /// </summary>
    public static class NameData
    {
        /// <summary>
        /// Each character has a full-name constant followed by a _Nick constant that holds just the
        /// part of the full name before the separator dot.
        /// </summary>
        public const string Jessica = "ジェシカ・ヘルム";
        public const string Jessica_Nick = "ジェシカ";
        public const string Maria = "マリア・グラップトン";
        public const string Maria_Nick = "マリア";
        public const string Irase = "アイレース・ディオネ";
        public const string Irase_Nick = "アイレース";
        public const string Alice = "アリス・ベルモット";
        public const string Alice_Nick = "アリス";
        public const string Johan = "ヨハン・ルドルグ";
        public const string Johan_Nick = "ヨハン";
        public const string Jenxiar = "イェンツァー・ローレンス・バルザック";
        /// <summary>
        /// A second full name for the same character, with a different surname; Jenxiar_Nick
        /// matches both forms.
        /// </summary>
        public const string Jenxiar_Old = "イェンツァー・フリードリッヒ";
        public const string Jenxiar_Nick = "イェンツァー";
        public const string Hergel = "ヘーゲル・ブラード・バルザック";
        public const string Hergel_Nick = "ヘーゲル";
        public const string Jangkof = "ジャンコフ・ド・ノイマン";
        public const string Jangkof_Nick = "ジャンコフ";
        public const string Mefia = "メフィア・オークス・バルザック";
        public const string Mefia_Nick = "メフィア";
        public const string Arpen = "アルペン・ノーマン";
        public const string Arpen_Nick = "アルペン";
        public const string Vellajef = "ベラジェフ・ブラック";
        public const string Vellajef_Nick = "ベラジェフ";
        public const string Jallom = "ジャロム・ザイアン";
        public const string Jallom_Nick = "ジャロム";
        public const string Andlew = "アンドリュー・アドニス";
        public const string Andlew_Nick = "アンドリュー";
        public const string Nicolle = "ニコル・ソマーフィッド";
        public const string Nicolle_Nick = "ニコル";
        /// <summary>
        /// A third form for this character, written in hiragana rather than katakana.
        /// </summary>
        public const string Nicolle_SW = "なつかぜにこる";
        public const string Makkinion = "マキニオン・ダロス";
        public const string Makkinion_Nick = "マキニオン";
        public const string Agar = "アガー・ディスト";
        public const string Agar_Nick = "アガー";
        public const string Racka = "ラッカ・ベリーマン";
        public const string Racka_Nick = "ラッカ";
        public const string Xavary = "ザバリー・エルニコフ";
        public const string Xavary_Nick = "ザバリー";
        public const string Sirwell = "サーウェル・ブラウン";
        public const string Sirwell_Nick = "サーウェル";
        public const string Ordeus = "オーデウス・ガンデ";
        public const string Ordeus_Nick = "オーデウス";
        public const string Grimeire = "グリメイア・デ・アークス";
        public const string Grimeire_Nick = "グリメイア";
        public const string Rosso = "ロッソ・ダナエ";
        public const string Rosso_Nick = "ロッソ";
        public const string Birdola = "バドーラ・エルニコフ";
        public const string Birdola_Nick = "バドーラ";
        public const string Dang = "ダン・ガルスト";
        public const string Dang_Nick = "ダン";
        public const string Nemendar = "ネメンダール・ド・バルバス";
        public const string Nemendar_Nick = "ネメンダール";
        public const string Maxon = "マクソン・ヒルダ";
        public const string Maxon_Nick = "マクソン";
        public const string Wiest = "ウィースト・ノア";
        public const string Wiest_Nick = "ウィースト";
        public const string Verlich = "ヴェーリッチ・メンダー";
        public const string Verlich_Nick = "ヴェーリッチ";
        public const string Tridicht = "トリディッヒ・フォックステール";
        public const string Tridicht_Nick = "トリディッヒ";
        public const string Brahjest = "ブラジェスト・エル・ダール";
        public const string Brahjest_Nick = "ブラジェスト";
        public const string Protiga = "プロティガ・ブラキアン";
        public const string Protiga_Nick = "プロティガ";
        public const string Rie = "リー・クリューゲル";
        public const string Rie_Nick = "リー";
        public const string Volconif = "ボルコニフ・アボルト";
        public const string Volconif_Nick = "ボルコニフ";
        public const string Ozum = "オズム・マルバス";
        public const string Ozum_Nick = "オズム";
        public const string Blarm = "ブラーム・マルバス";
        public const string Blarm_Nick = "ブラーム";
        /// <summary>
        /// Generic soldier names for three armies; unlike the named characters, these have no _Nick
        /// pair.
        /// </summary>
        public const string Alderon_Army = "アルデロン兵";
        public const string Belcias_Army = "ベルシャス兵";
        public const string Planets_Army = "大銀河連合兵";
        /// <summary>
        /// Skill ranks and a commander title, followed by a label for bullets.
        /// </summary>
        public const string Rookie = "ルーキー";
        public const string Veteran = "ベテラン";
        public const string Ace = "エース";
        public const string Officer = "司令官";
        public const string Bullet = "弾丸";


        /// <summary>
        /// Faction names. Team_Planets_Gouki names a unit rather than a whole army.
        /// </summary>
        public const string Team_Alderon        = "アルデロン軍";
        public const string Team_Belcias        = "ベルシャス軍";
        public const string Team_Planets        = "大銀河連合軍";
        public const string Team_Planets_Gouki  = "剛鬼隊";

        /// <summary>
        /// Each machine name is a model code, a space and a name. Variants of one machine share the
        /// numeric part of the code and differ in suffix letters and a trailing type mark, as the
        /// _01 to _03 entries show.
        /// </summary>
        public const string Quadro_01 = "GT-38Q クアドロ";
        public const string Quadro_02 = "GT-38F クアドロＦ型";
        public const string Quadro_03 = "GT-38S クアドロＳ型";
        public const string Green_a_Star_01 = "GT-40G グリナスタ";
        public const string Green_a_Star_02 = "GT-40C グリナスタＣ型";
        public const string Green_a_Star_03 = "GT-40GX2 グリナスタⅡ";
        public const string Tesla_01 = "GT-43Q テスラ";
        public const string Tesla_02 = "GT-43F テスラＦ型";
        public const string Tesla_03 = "GT-43S テスラＳ型";
        public const string ZorGista_01 = "GT-48G ゾルギスタ";

        public const string ZorGista_02 = "GT-48C ゾルギスタ改";
        public const string Dullgen_01 = "FTC-983PA ダルゲン";
        public const string Dullgen_02 = "FTC-983PT2 ダルゲンⅡ";
        public const string Dullgen_03 = "FTC-983PH3 ダルゲンⅢ";
        public const string Birdio = "ZP-8S-401 バーディオ";

        /// <summary>
        /// A series sharing the ZP prefix, with 4S and 5S codes numbered in order.
        /// </summary>
        public const string Artasia = "ZP-4S-012 アルタシア";
        public const string Artemis = "ZP-4S-018 アルテミス";
        public const string Asterio = "ZP-4S-020 アステリオ";
        public const string Demer = "ZP-5S-001 デメール";
        public const string Digio = "ZP-5S-002 ディジオ";
        public const string Diegun = "ZP-5S-005 ディーガン";
        public const string Distrophy = "ZP-5S-006 ディストロフィ";
        public const string Plus_i_veda = "OX-02Plv プラシヴェーダ";

        /// <summary>
        /// Fortresses first, then fixed defences, with one cannon and one missile each for space,
        /// air and ground targets.
        /// </summary>
        public const string Base_Idargo = "要塞イダルゴ";
        public const string Base_Bospolus = "要塞ボスポラス";
        public const string Base_Dardanelus = "要塞ダーダネルス";
        public const string Anti_Space_Cannon = "対宙航行砲";
        public const string Anti_Space_Missile = "対宙航行ミサイル";
        public const string Anti_Air_Cannon = "対空高射砲";
        public const string Anti_Air_Missile = "対空ミサイル";
        public const string Anti_Ground_Cannon = "対地迫撃砲";
        public const string Anti_Ground_Missile = "対地ミサイル";

        /// <summary>
        /// The _02 and _03 variants of one model differ by code suffix, and the heavy Golgorn
        /// variant adds H to its code.
        /// </summary>
        public const string Strucs_01   = "ASC-020S ストラクス";
        public const string Strucs_02   = "ASC-020C ストラクス改";
        public const string Strucs_03   = "ASC-020L 物資輸送用ストラクス";
        public const string Gazel       = "EAX-03G ガゼル";
        public const string Gandarl_01  = "EAX-05G ガンダール";
        public const string Gandarl_02  = "EAX-05G2 ガンダールⅡ";
        public const string Golgorn_01  = "EAX-07G ゴードン";
        public const string Golgorn_02  = "EAX-07GH ゴードン重装型";

        public const string Dus_Pinif_01 = "OX-01D ダスピニフ";
        public const string Dus_Pinif_02 = "OX-01DCs ダスピニフ改";
        public const string Didalos_01 = "OX-02D ダイダロス";
        public const string Didalos_02 = "OX-02DCs ダイダロス改";
        public const string Davalos_01 = "OX-03D ダバロス";
        public const string Davalos_02 = "OX-03DCs ダバロス改";
        public const string Mckinley_01 = "OX-03Lt マッキンリー";
        public const string Dars_Genian_01 = "OX-04D ダースゲニアン";
        /// <summary>
        /// This has the same model code as Dars_Genian_01 and differs only by the suffix after the
        /// name, so comparing codes alone cannot tell the two apart.
        /// </summary>
        public const string Dars_Genian_02 = "OX-04D ダースゲニアン改";
        public const string Tantalos_01 = "OX-05T タンタロス";
        public const string Tantalos_02 = "OX-05TCs タンタロス改";
        public const string Xever = "OX-06TXv ゼバー";

        public const string Roa_Dogole      = "ZOX-000 ロア・ドゴール";

        /// <summary>
        /// The B entries and the _Primes entries pair up by number (0743, 0744, 0745); the pairs
        /// differ only in a final B or P on the code and an added suffix on the name.
        /// </summary>
        public const string Exmeiar     = "ZMT-0743B エクスメイア";
        public const string Graphiniar  = "ZMT-0744B グラフィニア";
        public const string Insoniar    = "ZMT-0745B インソニア";
        public const string Exmeiar_Primes     = "ZMT-0743P エクスメイア・プリムス";
        public const string Graphiniar_Primes  = "ZMT-0744P グラフィニア・プリムス";
        public const string Insoniar_Primes    = "ZMT-0745P インソニア・プリムス";
        public const string Enfiginia   = "ZMT-0812E エンフィギニア";
        public const string Orgenia     = "ZMT-0815E オルゲーニア";

        public const string Distania    = "ZMQ-0900D ディスタニア";
        public const string Distania_Zwei   = "ZMQ-0900DS ディスタニア・ツヴァイ";
        public const string Delmole     = "ZMQ-1872C デルモール";
        public const string GedeMole    = "ZMQ-2085D ゲーデ・モール";
        public const string Bornion     = "";

        /// <summary>
        /// Uses an all-zero number with an X suffix in its code, unlike the other ZMQ entries.
        /// </summary>
        public const string Hulk_Arvan  = "ZMQ-0000X ハルク・アーヴァン";

        /// <summary>
        /// Non-combat objects in orbit.
        /// </summary>
        public const string Satelite        = "人工衛星";
        public const string Weather_Satelite = "気象衛星";
        public const string Watching_Satelite = "監視衛星";
        public const string GPS_Satelite    = "GPS衛星";
        public const string Space_Station   = "宇宙ステーション";

        /// <summary>
        /// Stands apart from the military entries around it.
        /// </summary>
        public const string Soy_Bean        = "大豆";

        /// <summary>
        /// Ship defence guns numbered _01 to _04, none with a calibre in the text.
        /// </summary>
        public const string Ship_Lazer_01   = "対空砲";
        public const string Ship_Lazer_02   = "対空レーザー砲";
        public const string Ship_Lazer_03   = "対空機銃";
        public const string Ship_Lazer_04   = "機銃";

        /// <summary>
        /// The number in each constant name matches the calibre in millimetres given in its text,
        /// for example Vulcan_30 and 30mm; the Gatring and MachineGun groups follow the same rule.
        /// </summary>
        public const string Vulcan_30       = "30mmバルカン砲";
        public const string Vulcan_60       = "60mmバルカン砲";
        public const string Vulcan_75       = "75mmバルカン砲";

        public const string Gatring_32      = "32mmガトリング砲";
        public const string Gatring_48      = "48mmガトリング砲";
        public const string Gatring_72      = "72mmガトリング砲";

        public const string MachineGun_88       = "88mmマシンガン";
        public const string MachineGun_105      = "105mmマシンガン";
        public const string MachineGun_120      = "120mmマシンガン";
        public const string MachineGun_180      = "180mmマシンガン";

        public const string Double_Cannon_240   = "2連装240mmキャノン砲";
        public const string Double_Cannon_360   = "2連装360mmキャノン砲";

        /// <summary>
        /// Torpedoes rise in size from S to L, and LL is the anti-ship type.
        /// </summary>
        public const string S_Torpedo    = "小型魚雷";
        public const string M_Torpedo    = "中型魚雷";
        public const string L_Torpedo    = "大型魚雷";
        public const string LL_Torpedo   = "対艦魚雷";
        /// <summary>
        /// The missile group has separate warhead kinds (A, H, HH, SS) as well as a size scale from
        /// S to LL that mirrors the torpedoes.
        /// </summary>
        public const string A_Missile       = "核ミサイル";
        public const string H_Missile       = "水素ミサイル";
        public const string HH_Missile      = "重水素ミサイル";
        public const string SS_Missile      = "ダガーミサイル";
        public const string S_Missile       = "小型ミサイル";
        public const string M_Missile       = "中型ミサイル";
        public const string L_Missile       = "大型ミサイル";
        public const string LL_Missile      = "対艦ミサイル";

        /// <summary>
        /// Funnnel_00 to _03 run from simplest to largest, and Income follows as a separate remote
        /// weapon.
        /// </summary>
        public const string Funnnel_00      = "ビット";
        public const string Funnnel_01      = "ファンネル";
        public const string Funnnel_02      = "マザーファンネル";
        public const string Funnnel_03      = "フィンファンネル";
        public const string Income      = "インコム";
    }
    /// <summary>
    /// Values are grouped in blocks of tens. A member with no explicit value takes the previous
    /// member's value plus one.
    /// </summary>
    [Serializable]
    public enum PILOT_ID
    {
        /// <summary>
        /// Negative, so it lies outside every block and stands for no pilot.
        /// </summary>
        NULL = -1,

        SGI = 0,
        FSK = 1,
        MONETO = 2,

        /// <summary>
        /// JESSICA = 11, so MARIA = 12, IRASE = 13, ALICE = 14, NICOLLE = 15 and YAKA = 16.
        /// </summary>
        JESSICA = 11, MARIA, IRASE, ALICE, NICOLLE, YAKA,
        /// <summary>
        /// JOHAN = 21 through ANDLEW = 29 fill this block exactly. One more member would take 30;
        /// two more would make the second equal 31, the same value as MAKKINION, which C# accepts
        /// without error.
        /// </summary>
        JOHAN = 21, JENXIAR, HERGEL, JANGKOF, MEFIA, ARPEN,
        VELLAJEF, JALLOM, ANDLEW,

        /// <summary>
        /// Runs from 31 to BIRDOLA = 39.
        /// </summary>
        MAKKINION = 31, AGAR, RACKA, XAVARY, SIRWELL, ORDEUS,
        GRIMEIRE, ROSSO, BIRDOLA,

        /// <summary>
        /// Runs from 41 to BRAHJEST = 46.
        /// </summary>
        NEMENDAR = 41, MAXON, WIEST, VERLICH, TRIDICHT,
        BRAHJEST,

        /// <summary>
        /// Runs from 51 to BLARM = 55.
        /// </summary>
        PROTIGA =51, RIE, VOLCONIF, OZUM, BLARM,

        /// <summary>
        /// Runs from 61 to ALDERON_ARMY_D = 64.
        /// </summary>
        ALDERON_ARMY_A = 61, ALDERON_ARMY_B,ALDERON_ARMY_C, ALDERON_ARMY_D,
        /// <summary>
        /// These have no explicit value, so they continue straight on from 65 to 68 rather than
        /// starting a new block.
        /// </summary>
        BELCIAS_ARMY_A, BELCIAS_ARMY_B, BELCIAS_ARMY_C, BELCIAS_ARMY_D,
        /// <summary>
        /// Restarts at 71 and runs to UNION_ARMY_D = 74.
        /// </summary>
        UNION_ARMY_A = 71, UNION_ARMY_B, UNION_ARMY_C, UNION_ARMY_D
    }
}
