// Stand-in for Microsoft.WindowsCE.Forms.LogFont and LogFontPitchAndFamily (font description
// handed to Font.FromLogFont).
namespace Microsoft.WindowsCE.Forms
{
    public class LogFont
    {
        public int Height;
        public int Width;
        public LogFontPitchAndFamily PitchAndFamily;
    }

    // Values of the Win32 LOGFONT lfPitchAndFamily pitch bits.
    public enum LogFontPitchAndFamily : byte
    {
        Fixed = 1
    }
}
