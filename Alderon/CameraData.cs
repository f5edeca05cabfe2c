/*
 * Aims the 3D view each frame at the craft whose position and angles are held in SystemData's
 * Open_ fields. Update picks a follow distance from the mission number and gets a focus point from
 * the craft. It then places the camera from that focus, distance and angle, and passes position,
 * focus and a rotated up vector to DxLib.
 */
using System;

using DxLibDLL;
using static DxLibDLL.DX;

namespace Alderon
{
    public class CameraData
    {
        public Point CameraPos = new Point(0.0f, 0.0f, 0.0f);                   //カメラの座標
        public Point CameraFocus = new Point(0.0f, 0.0f, 0.0f);                 //カメラの注視点
        public Point CameraAngle = new Point(0.0f, 0.0f, 0.0f);                 //カメラの向き

        /// <summary>
        /// Unit Y vector that Update rotates by the craft's three angles; the converted result is
        /// what DxLib receives as the camera's up vector.
        /// </summary>
        public Point First = new Point(0.0f, 1.0f, 0.0f);

        public float Distance = 400.0f;                                         //カメラの位置（注視点と直線上で一定の距離）
        public float Angle = 10.0f;                                             //カメラの位置（注視点と同じ高度で一定の角度）


        public void Update()
        {
            // A Mission_Num below 3 uses distance 400, and 3 or above uses 900 and angle 15. Angle
            // is never reset here, so once a later mission has set it to 15 it stays 15 for
            // earlier missions too.
            if (SystemData.Mission_Num < 3) 
            {
                Distance = 400.0f;
            }

            if (SystemData.Mission_Num >= 3) 
            {
                Distance = 900.0f;
                Angle = 15.0f;
            }

            /* 注視点位置を自機位置・回転を基に計算 */
            CameraFocus = Alderon.MatrixFunction.Get_Focus(SystemData.Open_Point, SystemData.Open_AngleX, SystemData.Open_AngleY, SystemData.Open_AngleZ, -100.0f);

            /* 注視点位置を自機位置・回転と距離・角度を基に計算、カメラの位置・向きに変換 */
            MatrixFunction.Get_Camera(CameraFocus, -SystemData.Open_AngleX, -SystemData.Open_AngleY, SystemData.Open_AngleZ, Distance, Angle, ref CameraAngle, ref CameraPos);

            /* 視界回転値の算出 */
            this.CameraAngle = MatrixFunction.Rotate(First, SystemData.Open_AngleX, SystemData.Open_AngleY, SystemData.Open_AngleZ);
            this.CameraAngle.x = (float)(CameraAngle.x * Math.PI / 180);
            this.CameraAngle.y = (float)(CameraAngle.y * Math.PI / 180);
            this.CameraAngle.z = (float)(CameraAngle.z * Math.PI / 180);

            /* 計算結果を基にカメラ位置を変更 */
            SetCameraPositionAndTargetAndUpVec(CameraPos.Convert_DX(), CameraFocus.Convert_DX(), CameraAngle.Convert_DX());
        }

    }



}
