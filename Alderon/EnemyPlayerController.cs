/*
 * Keeps one list of enemy characters and one of player characters, and updates each list once per
 * call. Each Update runs every character's own Update first, and on the enemy side also the Update
 * of every bullet that enemy carries. A recursive sweep then calls Delete on the entries that
 * qualify and removes them from the list. Initialize creates the list, AddCharacter fills it, and
 * Destroy empties it the same way.
 */
using System;
using System.Collections.Generic;
using System.Linq;

/* プレイヤー側、エネミー側のデータを一気にUpdateする奴 */
namespace Alderon
{
    public class EnemyController
    {
        public System.Collections.Generic.List<CharacterData> Enemys = null;
        //-----------------------Initialization/Destroy---------------------------------
        public EnemyController()
        {
            Initialize();
        }
        public void Initialize()
        {
            Enemys = new System.Collections.Generic.List<CharacterData>();
        }
        public void Destroy()
        {
            All_Clean(ref Enemys);
        }
        //--------------Update/Delete(その世界軸から消す)/Clean(まとめ処理削除)------
        public void Update()
        {
            // The list is walked with foreach, so nothing called from here may add entries to
            // Enemys or remove them, or the enumeration throws; removal is left to the sweep after
            // the loop.
            foreach (CharacterData Ens in Enemys)
            {
                Ens.Update();  //一緒にBullet_Lifeとかも確認したいため

                // Ens.Bullet is enumerated directly with no null check.
                foreach (CharacterData bullet in Ens.Bullet)
                {
                    bullet.Update();
                }
            }
            Character_CleanUp(0, ref Enemys);
        }
        /// <summary>
        /// Walks the list from index num. After a removal it stays at the same index, because the
        /// next entry has shifted down into it; otherwise it moves to num + 1. For [A dead, B
        /// alive], A is removed at 0, B moves to 0 and is kept, and the call at 1 ends. An enemy
        /// goes only when it is DIED and its Bullet is null. Each step adds one level of recursion.
        /// </summary>
        public void Character_CleanUp(int num, ref System.Collections.Generic.List<CharacterData> CData)
        {
            if (num < CData.Count)
            {
                if (CData[num].CharaState == CharacterData.CHARA_STATE.DIED && CData[num].Bullet == null)
                {
                    CData[num].Delete();
                    CData.RemoveAt(num);
                    Character_CleanUp(num, ref CData);
                }
                else
                {
                    Character_CleanUp(num + 1, ref CData);
                }
            }
        }
        public void All_Clean(ref System.Collections.Generic.List<CharacterData> CData)
        {
            // Deletes from the front until nothing is left, calling Delete on each entry before it
            // is removed.
            while (CData.Count != 0)
            {
                CData[0].Delete();  //既存削除
                CData.RemoveAt(0);  //リスト消す奴
            }
        }
        public void AddCharacter(CharacterData cData)
        {
            Enemys.Add(cData);

        }
    }
    //============================================================
    public class PlayerController
    {
        public System.Collections.Generic.List<CharacterData> Players = null;
        //-----------------------Initialization/Destroy---------------------------------
        public PlayerController()
        {
            Initialize();
        }
        public void Initialize()
        {
            // The old list is cleared before being replaced, but its entries are not passed to
            // Delete.
            if (Players != null)
            {
                Players.Clear();
            }

            Players = new System.Collections.Generic.List<CharacterData>();
        }
        public void Destroy()
        {
            All_Clean(ref Players);
        }
        //--------------Update/Delete(その世界軸から消す)/Clean(まとめ処理削除)------
        public void Update()
        {
            foreach (CharacterData Pls in Players)
            {
                Pls.Update();
            }
            Character_CleanUp(0, ref Players);
        }
        public void Character_CleanUp(int num, ref System.Collections.Generic.List<CharacterData> CData)
        {
            if (num < CData.Count)
            {
                // Players are removed on DIED alone, with no bullet condition as on the enemy
                // side.
                if (CData[num].CharaState == CharacterData.CHARA_STATE.DIED)
                {
                    CData[num].Delete();
                    CData.RemoveAt(num);
                    Character_CleanUp(num, ref CData);
                }
                else
                {
                    Character_CleanUp(num + 1, ref CData);
                }
            }
        }
        public void All_Clean(ref System.Collections.Generic.List<CharacterData> CData)
        {
            while (CData.Count != 0)
            {
                CData[0].Delete();  //既存削除
                CData.RemoveAt(0);  //リスト消す奴
            }
        }
        public void AddCharacter(CharacterData cData)
        {
            Players.Add(cData);
        }

    }
}
