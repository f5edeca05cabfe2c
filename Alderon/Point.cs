/*
 * Mutable 3D vector used by the math and collision helpers. + and - return new instances and leave
 * both operands unchanged, and Convert_DX hands the coordinates to DxLib as a DX.VECTOR.
 */
using System ;
using DxLibDLL ;
using ConfigDLL ;

namespace Alderon
{
    [System.Serializable()]
    public class Point
    {
        // フィールド
        public float x ;
        public float y ;
        public float z ;

        // クラスメソッド
        // 設定
        public Point( float _x , float _y , float _z )
        {
            Set( _x , _y , _z ) ;
        }

        public void Set( float _x , float _y , float _z )
        {
            x = _x ;
            y = _y ;
            z = _z ;
        }

        /// <summary>
        /// Euclidean length; for example, (3,4,0) gives 5.
        /// </summary>
        public float abs()
        {
            return (float)System.Math.Sqrt( x * x + y * y + z * z ) ;
        }

        /// <summary>
        /// Point is a class, so a null operand throws NullReferenceException.
        /// </summary>
        public static Point operator +( Point a , Point b )
        {
            return new Point( a.x + b.x , a.y + b.y , a.z + b.z ) ;
        }

        public static Point operator -( Point a , Point b )
        {
            return new Point( a.x - b.x , a.y - b.y , a.z - b.z ) ;
        }

        // DxLibのDX.VECTOR型への変換
        public DX.VECTOR Convert_DX()
        {
            return DX.VGet( x , y , z ) ;
        }
    }
}
