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
            if( x > 120000.0f || x < -120000.0f || y > 120000.0f || y < -120000.0f || z > 120000.0f || z < -120000.0f ) return false ;
            return true ;
        }

        // マップの移動可能領域であるかを返す
        public static bool isMovableArea( float x , float y , float z )
        {
            if( x > 100000.0f || x < -100000.0f || y > 100000.0f || y < -100000.0f || z > 100000.0f || z < -100000.0f ) return false ;
            return true ;
        }

        // Collisions between circle p and circle q.
        // Return whether there is no collision between p and q.
        // p... Circle 1, pr... Circle's radius.
        public static bool Collision( Point p , float pr , Point q , float qr )
        {
            float len = ( q - p ).abs() ;
            return ( len >= pr + qr ) ;
        }
    }
}
