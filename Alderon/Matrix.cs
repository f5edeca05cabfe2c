/*
 * Pure 3D math on Point: a row-major 3x3 matrix product, Euler rotation in degrees, distance and
 * sign. Get_Focus and Get_Camera rotate a +Z vector through Rotate. Get_Camera then passes its
 * offset to Rotate_Inv, which recovers the pitch and yaw that Rotate would need to aim +Z that
 * way.
 */
using DxLibDLL;
using ConfigDLL ;

namespace Alderon
{
    public static class MatrixFunction
    {
        // 行列積
        public static Point Array_Multiply( float x1 , float x2 , float x3 , float y1 , float y2 , float y3 , float z1 , float z2 , float z3 , Point p )
        {
            // The nine arguments are the matrix rows; the result is the matrix times p as a column
            // vector.
            return new Point(
                    p.x * x1 + p.y * x2 + p.z * x3 ,
                    p.x * y1 + p.y * y2 + p.z * y3 ,
                    p.x * z1 + p.y * z2 + p.z * z3
                ) ;
        }

        // AX,AY,AZの順に回転操作します
        public static Point Rotate( Point BasePoint , float AX , float AY , float AZ )
        {
            // Converts degrees to radians. X, then Y, then Z are applied, so the result is
            // Rz·Ry·Rx·p. Example: (0,0,1) with AX=90 becomes (0,-1,0).
            AX *= 0.017453292f ;
            AY *= 0.017453292f ;
            AZ *= 0.017453292f ;

            // X軸まわり
            BasePoint = Array_Multiply(
                        1 , 0 , 0 ,
                        0 , (float)System.Math.Cos( AX ) , (float)-System.Math.Sin( AX ) ,
                        0 , (float)System.Math.Sin( AX ) , (float)System.Math.Cos( AX ) ,
                        BasePoint
                    ) ;

            // Y軸まわり
            BasePoint = Array_Multiply(
                        (float)System.Math.Cos( AY ) , 0 , (float)System.Math.Sin( AY ) ,
                        0 , 1 , 0 ,
                        (float)-System.Math.Sin( AY ) , 0 , (float)System.Math.Cos( AY ) ,
                        BasePoint
                    ) ;

            // Z軸まわり
            BasePoint = Array_Multiply(
                        (float)System.Math.Cos( AZ ) , (float)-System.Math.Sin( AZ ) , 0 ,
                        (float)System.Math.Sin( AZ ) , (float)System.Math.Cos( AZ ) , 0 ,
                        0 , 0 , 1 ,
                        BasePoint
                    ) ;
            return BasePoint ;
        }

        // ２点間の長さ取得
        public static float Getfar( Point p , Point q )
        {
            return (float)System.Math.Sqrt( System.Math.Pow( p.x - q.x , 2 ) + System.Math.Pow( p.y - q.y , 2 ) + System.Math.Pow( p.z - q.z , 2 ) ) ;
        }

        // カメラの視点に対応する座標を求める関数
        public static Point Get_Focus( Point plane , float AX , float AY , float AZ , float FocusPoint )
        {
            return Rotate( new Point( 0 , 0 , FocusPoint ) , AX , AY , AZ ) + plane ;
        }

        // 戻り値：1 (v>0) , 0 (v == 0) , -1 (v<0)
        public static float Sign( float v )
        {
            // A NaN input fails both tests and returns 1.
            if( v < 0f ) return -1f ;
            if( v == 0f ) return 0f ;
            else return 1f ;
        }

        /// <summary>
        /// Writes cPosition and cAngle and returns 0, or returns -1 and leaves both untouched.
        /// </summary>
        public static int Get_Camera( Point plane , float AX , float AY , float AZ , float Dist , float Theta , ref Point cAngle , ref Point cPosition )
        {
            Point p = Rotate( new Point( 0 , 0 , Dist ) , AX , AY , AZ ) ;

            // A straight up or down direction has no horizontal heading, and h below would be
            // zero.
            if( System.Math.Abs( p.x ) < 1e-8 && System.Math.Abs( p.z ) < 1e-8 ) return -1 ;
            Theta *= -0.017453292f ;

            // perP is p in its own vertical plane (horizontal length h, then height). tmpQ rotates
            // it there by -Theta.
            Point perP = new Point( (float)System.Math.Sqrt( p.x * p.x + p.z * p.z ) , p.y , 0 ) ;
            Point tmpQ = Array_Multiply(
                (float)System.Math.Cos( Theta ) , (float)-System.Math.Sin( Theta ) , 0 ,
                (float)System.Math.Sin( Theta ) , (float)System.Math.Cos( Theta ) , 0 ,
                0 , 0 , 0 , perP ) ;

            // ここが地味に大切部分
            Point CPos = new Point( -tmpQ.x * Sign( p.x ) * (float)System.Math.Sqrt( ( p.x * p.x ) / ( p.x * p.x + p.z * p.z ) ) ,
                    -tmpQ.y ,
                    tmpQ.x * Sign( p.z ) * (float)System.Math.Sqrt( ( p.z * p.z ) / ( p.x * p.x + p.z * p.z ) ) ) ;
            // CPos works out to (-tmpQ.x·p.x/h, -tmpQ.y, tmpQ.x·p.z/h). With zero angles, Dist 10
            // and Theta 30: p=(0,0,10), tmpQ≈(8.66,-5,0), CPos≈(0,5,8.66).
            cPosition = plane + CPos ;

            cAngle = Rotate_Inv( CPos , new Point( 0 , 0 , 0 ) ) ;
            return 0 ;
        }

        // 上記の計算ではZ軸回転が使われていないので、２点間の相対的な角度を取得します
        public static Point Rotate_Inv( Point p , Point q )
        {
            Point Diff = p - q ;
            // Turning Diff by -yaw about Y moves it onto the Y-Z plane, so pitch comes from y and
            // z alone.
            float tYaw = (float)( System.Math.Atan2( Diff.x , Diff.z ) / System.Math.PI * 180 ) ;
            Point TempP = Rotate( Diff , 0 , -tYaw , 0 ) ;
            float tPitch = (float)( -System.Math.Atan2( TempP.y , TempP.z ) / System.Math.PI * 180 ) ;

            // No roll is recovered. Rotate with these angles aims +Z along Diff; for example, Diff
            // (0,5,8.66) gives (-30,0,0).
            return new Point( tPitch , tYaw , 0 ) ;
        }
    }
}
