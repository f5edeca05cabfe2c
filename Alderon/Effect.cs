/*
 * Holds one timed visual effect. The constructor records position, angle and type, and type 2 also
 * gets its own copy of a 3D model. EffectMove is called every frame: it waits out the delay, then
 * draws according to type and clears useEffect once the animation has run its course. OtherData is
 * per-type scratch. For types 1, 3 and 4, slot 0 is the current image index. For type 2, slot 0
 * holds the model handle, slot 1 the scale and slot 2 the growth rate.
 */
using System;
using DxLibDLL;
namespace Alderon
{
    [Serializable]
    public class Effect
    {
        //位置
        float Effect_x;
        float Effect_y;
        float Effect_z;

        //角度
        float Effectangle_x;
        float Effectangle_y;
        float Effectangle_z;
        
        //エフェクトの種類
        int Effecttype;
        //表示フラグ
        public bool useEffect;
        //出現まで
        int Delaytime = 0;
        //経過時間
        int frame = 0;
        //その他の必要なもの
        float[] OtherData = new float[10];

        /// <summary>
        /// OtherData starts all zero, so the sprite types begin at their first image and type 2
        /// begins at scale 0.
        /// </summary>
        public Effect(float _x, float _y, float _z, float _anglex, float _angley, float _anglez, int _Effecttype,int Delaytimes)
        {
            //エフェクト出現の位置
            Effect_x = _x;
            Effect_y = _y;
            Effect_z = _z;

            //エフェクトの角度
            Effectangle_x = _anglex;
            Effectangle_y = _angley;
            Effectangle_z = _anglez;

            //エフェクトの種類
            Effecttype = _Effecttype;
            //初めから使われている状態
            useEffect = true;

            //出現まで
            Delaytime = Delaytimes;


                // Only type 2 needs setup. Duplicating the model gives this effect its own
                // position, rotation and scale, stored as a float and cast back to an int handle.
                switch( Effecttype )
                {
                    case 2:
                        OtherData[0] = DX.MV1DuplicateModel(SystemData.Effect_parn2);             //連番画像用の変数初期化用
                        DX.MV1SetPosition((int)OtherData[0], DX.VGet(Effect_x, Effect_y, Effect_z));//ポジション設定
                        DX.MV1SetRotationXYZ((int)OtherData[0], DX.VGet(_anglex, _angley, _anglez));//角度設定
                        break;
                    }
        }
        /// <summary>
        /// エフェクトを動かす関数です。
        /// </summary>
        public void EffectMove()
        {
            // Drawing and the frame count start only once the delay has counted down to exactly 0.
            if (Delaytime == 0)
            {
                switch (Effecttype)
                {
                    //1番パーティクル
                    case 1:
                        // The 16 images advance every third frame. After 48 drawn frames the index
                        // reaches 16, and the next call ends the effect.
                        if (OtherData[0] < 16)
                        {
                            DX.DrawBillboard3D(DX.VGet(Effect_x, Effect_y, Effect_z), 0.5f, 0.5f, 640.0f, 0.0f, SystemData.Effect_parn[(int)OtherData[0]], 1);
                        }
                        else
                        {
                            useEffect = false;
                        }

                        if (frame % 3 == 2)
                            OtherData[0] += 1;
                        break;
                    //2番電気の輪
                    case 2:
                        // The growth rate rises by 0.1 per frame, so after n frames the scale is
                        // 0.1·n(n+1)/2. It first exceeds 3000 at n = 245, giving 3013.5, and then
                        // the model is released.
                        OtherData[2] += 0.1f;
                        OtherData[1] += OtherData[2];
                        //大きさ変更
                        DX.MV1SetScale((int)OtherData[0], DX.VGet(OtherData[1], OtherData[1], OtherData[1]));
                        //3Dモデル表示
                        DX.MV1DrawModel((int)OtherData[0]);
                        if (OtherData[1] > 3000)
                        {
                            useEffect = false;
                            DX.MV1DeleteModel((int)OtherData[0]);
                        }
                        break;
                    //3番エフェクト
                    case 3:
                        // Same timing as type 1, with the smoke images and a smaller size.
                        if (OtherData[0] < 16)
                        {
                            DX.DrawBillboard3D(DX.VGet(Effect_x, Effect_y, Effect_z), 0.5f, 0.5f, 100f, 0.0f, SystemData.Effect_smoke[(int)OtherData[0]], 1);
                        }
                        else
                        {
                            useEffect = false;
                        }

                        if (frame % 3 == 2)
                            OtherData[0] += 1;
                        break;
                    //4番爆発エフェクト
                    case 4:
                        // The 32 images advance every second frame, so the effect lasts 64 drawn
                        // frames.
                        if (OtherData[0] < 32)
                        {
                            DX.DrawBillboard3D(DX.VGet(Effect_x, Effect_y, Effect_z), 0.5f, 0.5f, 2560f, 0.0f, SystemData.Effect_Bigparn[(int)OtherData[0]], 1);
                        }
                        else
                        {
                            useEffect = false;
                        }

                        if (frame % 2 == 1)
                            OtherData[0] += 1;
                        break;
                }
                // The counter rises after drawing, so the modulo tests see 0 on the first drawn
                // frame.
                frame++;
            }
            else
            {
                Delaytime--;
            }
        }
    }
}
