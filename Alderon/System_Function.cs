/*
 * Static helpers: loading a UTF-16 text file as lines, box tests against the drawable and movable
 * ranges in SystemData, and a sphere overlap test on Point.
 */
using DxLibDLL;
using System.Collections.Generic ;
using System.IO ;
using System.Text ;
using System.Windows.Forms ;

namespace Alderon
{
    public static class SystemFunction
    {
        public static List<string> CreateDataFromText( string FileName )
        {
            List<string> Result= new List<string>() ;
            // On any exception the error text overwrites ErrorLog_St/Error_L.txt and the lines
            // read before the failure are returned, so a missing file yields an empty list.
            try
            {
                StreamReader sr = new StreamReader( FileName , Encoding.Unicode ) ;
                while( sr.EndOfStream == false )
                    Result.Add( sr.ReadLine() ) ;
                sr.Close() ;
                sr.Dispose() ;
            }
            catch( System.Exception ex )
            {
                Directory.CreateDirectory( "ErrorLog_St" ) ;
                File.WriteAllText( "ErrorLog_St/Error_L.txt" , ex.ToString() ) ;
            }
            return Result ;
        }

        // 描画可能領域であるかを返す
        public static bool isDrawableArea( float x , float y , float z )
        {
            // Bounds are inclusive: a value equal to a Min or Max still counts as inside.
            if( x > SystemData.GameArea_X_Max || x < SystemData.GameArea_X_Min || y > SystemData.GameArea_Y_Max || y < SystemData.GameArea_Y_Min || z > SystemData.GameArea_Z_Max || z < SystemData.GameArea_Z_Min ) return false ;
            return true ;
        }

        // マップの移動可能領域であるかを返す
        public static bool isMovableArea( float x , float y , float z )
        {
            if( x > SystemData.MoveArea_X_Max || x < SystemData.MoveArea_X_Min || y > SystemData.MoveArea_Y_Max || y < SystemData.MoveArea_Y_Min || z > SystemData.MoveArea_Z_Max || z < SystemData.MoveArea_Z_Min ) return false ;
            return true ;
        }

        // Collisions between circle p and circle q.
        // Return whether there is no collision between p and q.
        // p... Circle 1, pr... Circle's radius.
        public static bool Collision( Point p , float pr , Point q , float qr )
        {
            float len = ( q - p ).abs() ;
            // True means no collision, and touching counts as none. Example: (0,0,0) and (3,4,0)
            // with radii 2 and 3 give 5 >= 5, true.
            return ( len >= pr + qr ) ;
        }
    }
}
