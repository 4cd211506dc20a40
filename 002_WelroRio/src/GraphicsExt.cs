using System;
using System.Runtime.InteropServices;

namespace WelroRio
{
    /// <summary>
    /// The device's GDI AlphaBlend, used by AlphaBlendPanel to blend an image over its back buffer.
    /// </summary>
    public static class GraphicsExt
    {
        public enum BlendOperation : byte
        {
            AC_SRC_OVER = 0x00
        }

        /// <summary>
        /// AC_SRC_OVER here means no per-pixel alpha: only SourceConstantAlpha is applied.
        /// </summary>
        public enum AlphaFormat : byte
        {
            AC_SRC_OVER = 0x00
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct BlendFunction
        {
            public BlendOperation BlendOp;
            public byte BlendFlags;
            public byte SourceConstantAlpha;
            public AlphaFormat AlphaFormat;
        }

        [DllImport("coredll.dll")]
        public static extern int AlphaBlend(IntPtr hdcDest, int xDest, int yDest, int cxDest, int cyDest,
            IntPtr hdcSrc, int xSrc, int ySrc, int cxSrc, int cySrc, BlendFunction blendFunction);
    }
}
