/*
 * Adds vertex structures to DxLib's partial DX class so vertex data can be declared with the
 * library's own types. Each struct uses explicit layout, so every field sits at its stated byte
 * offset whatever order the runtime would choose. The offsets assume DX.VECTOR takes 12 bytes and
 * DX.COLOR_U8 takes 4. VERTEX_NOTEX_2D and VERTEX_NOTEX_3D repeat the leading fields of VERTEX_2D
 * and VERTEX_3D, so each is a prefix of its textured form.
 */
using DxLibDLL;
using System.Runtime.InteropServices ;
using System.Dynamic ;

namespace DxLibDLL
{
    public static partial class DX
    {
        /// <summary>
        /// Position, normal, the dif and spc colours, then two UV pairs, ending at byte 48.
        /// </summary>
        [StructLayout( LayoutKind.Explicit )]
        public struct VERTEX3D
        {
            [FieldOffset( 0 )]
            public DX.VECTOR pos ;
            [FieldOffset( 12 )]
            public DX.VECTOR norm ;
            [FieldOffset( 24 )]
            public DX.COLOR_U8 dif ;
            [FieldOffset( 28 )]
            public DX.COLOR_U8 spc ;
            [FieldOffset( 32 )]
            public float u ;
            [FieldOffset( 36 )]
            public float v ;
            [FieldOffset( 40 )]
            public float su ;
            [FieldOffset( 44 )]
            public float sv ;
        }

        /// <summary>
        /// Field for field the same layout as VERTEX3D.
        /// </summary>
        [StructLayout( LayoutKind.Explicit )]
        public struct VERTEX3DSHADER
        {
            [FieldOffset( 0 )]
            public DX.VECTOR pos ;
            [FieldOffset( 12 )]
            public DX.VECTOR norm ;
            [FieldOffset( 24 )]
            public DX.COLOR_U8 dif ;
            [FieldOffset( 28 )]
            public DX.COLOR_U8 spc ;
            [FieldOffset( 32 )]
            public float u ;
            [FieldOffset( 36 )]
            public float v ;
            [FieldOffset( 40 )]
            public float su ;
            [FieldOffset( 44 )]
            public float sv ;
        }

        [StructLayout( LayoutKind.Explicit )]
        public struct VERTEX_2D
        {
            [FieldOffset( 0 )]
            public DX.VECTOR pos ;
            /// <summary>
            /// color is a single packed int, while VERTEX_3D below stores its colour as separate
            /// bytes.
            /// </summary>
            [FieldOffset( 12 )]
            public float rhw ;
            [FieldOffset( 16 )]
            public int color ;
            [FieldOffset( 20 )]
            public float u ;
            [FieldOffset( 24 )]
            public float v ;
        }

        [StructLayout( LayoutKind.Explicit )]
        public struct VERTEX_3D
        {
            [FieldOffset( 0 )]
            public DX.VECTOR pos ;
            /// <summary>
            /// Colour bytes are stored in b, g, r, a order.
            /// </summary>
            [FieldOffset( 12 )]
            public byte b ;
            [FieldOffset( 13 )]
            public byte g ;
            [FieldOffset( 14 )]
            public byte r ;
            [FieldOffset( 15 )]
            public byte a ;
            [FieldOffset( 16 )]
            public float u ;
            [FieldOffset( 20 )]
            public float v ;
        }

        [StructLayout( LayoutKind.Explicit )]
        public struct VERTEX_NOTEX_2D
        {
            [FieldOffset( 0 )]
            public DX.VECTOR pos ;
            [FieldOffset( 12 )]
            public float rhw ;
            [FieldOffset( 16 )]
            public int color ;
        }

        [StructLayout( LayoutKind.Explicit )]
        public struct VERTEX_NOTEX_3D
        {
            [FieldOffset( 0 )]
            public DX.VECTOR pos ;
            [FieldOffset( 12 )]
            public byte b ;
            [FieldOffset( 13 )]
            public byte g ;
            [FieldOffset( 14 )]
            public byte r ;
            [FieldOffset( 15 )]
            public byte a ;
        }
    }
}
