/*
 * Static helpers convert values between hex text, raw bytes, characters, booleans and dotted IPv4
 * strings. They also provide a rolling-key XOR cipher and zlib compression of strings and picture
 * streams. No state is kept between calls: every method is static and works only on its arguments.
 * The picture path chains methods: ConvPictureToString runs CompressPicture and then ConvBufToHex,
 * and ConvStringToPicture reverses it through ConvHexToBytes, DecompressPicture and a Bitmap. Each
 * compress method has a decompress partner, and a string must go back through a partner that maps
 * bytes to characters the same way it was produced.
 */
using System;
using System.IO;
using System.IO.Ports;
using System.Security;
using System.Text;
using System.Net;
using System.Drawing;
using WelroRio.zLib;

namespace WelroRio
{
    /// <summary>
    /// Has no fields or instance members; every helper is called through the class name.
    /// </summary>
    class CCommonFunctionsLib
    {
        public static String ReverseString(String strValue)
        {
            // Reverses UTF-16 code units one by one, so "abc" becomes "cba"; a null argument
            // throws before anything is built.
            char[] cPos = strValue.ToCharArray();
            Array.Reverse(cPos);                            // reverse the array
            return new string(cPos);
        }

        public static string IntToHex(int iHexVal)
        {
            // Uses the shortest uppercase form with no padding, so 10 gives "A" and 255 gives
            // "FF"; a negative value prints its 32-bit two's complement, so -1 gives "FFFFFFFF".
            string strVal = string.Format("{0:X}", (iHexVal));
            return strVal;
        }

        public static string IntToHex(int iHexVal, int iLength)
        {
            string strVal = string.Empty;
            // Only widths 1, 2, 4 and 8 are handled, and any other iLength leaves strVal empty.
            // The width is a minimum, not a cut: 5 with width 2 gives "05", while 256 with width 2
            // still gives "100".
            if (iLength == 1)
                strVal = string.Format("{0:X1}", iHexVal);
            else if (iLength == 2)
                strVal = string.Format("{0:X2}", iHexVal);
            else if (iLength == 4)
                strVal = string.Format("{0:X4}", iHexVal);
            else if (iLength == 8)
                strVal = string.Format("{0:X8}", iHexVal);
            return strVal;
        }

        public static string ConvBufToHex(byte[] bInputBuf, int nBufSize)
        {
            // nBufSize only sets the builder's starting capacity. The loop converts the whole
            // array however long it is, two uppercase digits per byte, so {0x0A, 0xFF} gives
            // "0AFF".
            StringBuilder sHex = new StringBuilder(nBufSize);
            foreach (byte b in bInputBuf)
                sHex.AppendFormat("{0:X2}", b);
            return sHex.ToString();

         }

        public static byte[] ConvHexToBuf(string strHexaValue)
        {
            // Reads two characters per byte and ignores a trailing odd character, so "AB1" gives
            // {0xAB}; a pair that is not hex makes Convert.ToByte throw a FormatException.
            byte[] nb = new byte[strHexaValue.Length / 2];
            for (int i = 0; i < strHexaValue.Length / 2; i++)
            {
                byte nByte = Convert.ToByte(strHexaValue.Substring(i * 2, 2), 16);
                nb[i] = nByte;
            }
            return nb;
        }

        public static long HexToInt(String strHexVal)
        {
            // AllowHexSpecifier takes bare hex digits only, with no "0x" prefix or sign. "FF"
            // gives 255, and sixteen F digits give -1 because the value is read as 64-bit two's
            // complement; empty or non-hex text throws.
            long n = Int64.Parse(strHexVal, System.Globalization.NumberStyles.AllowHexSpecifier);
            return n;
        }
        public static String HexToIntStr(String strHexVal)
        {
            // Same parse as HexToInt, returned as decimal text, so "1F" gives "31".
            return Int64.Parse(strHexVal, System.Globalization.NumberStyles.AllowHexSpecifier).ToString();
        }

        public static String HexToChar(String strHexValue, bool bZeroToA)
        {
            // With bZeroToA, every 0 digit, even one inside a pair, turns into A before decoding,
            // so "30" is read as "3A" and yields ':' rather than '0'.
            if (bZeroToA)
            {
                strHexValue = strHexValue.ToUpper();
                strHexValue = strHexValue.Replace('0', 'A');
            }
            byte nByteVal;
            System.Text.StringBuilder strbTemp = new System.Text.StringBuilder();
            for (int i = 0; i < strHexValue.Length / 2; i++)
            {
                nByteVal = System.Convert.ToByte(strHexValue.Substring(i * 2, 2), 16);
                // Each byte becomes the char with the same code (0 to 255), with no code page
                // involved; a trailing odd digit is ignored.
                strbTemp.Append((char)nByteVal);
            }
            return strbTemp.ToString();
        }

        public static string BinToHexString(string strInput, Int32 nCount)
        {
            char[] sHex = { '0', '1', '2', '3', '4', '5', '6', '7', '8', '9', 'A', 'B', 'C', 'D', 'E', 'F' };
            StringBuilder strTemp = new StringBuilder();
            // Optimized for better performance using String Builder
            for (int i = 0; i < nCount; i++)
            {
                // Writes the high nibble and then the low nibble of each of the first nCount
                // characters, so "AB" with nCount 2 gives "4142". An nCount larger than the string
                // throws IndexOutOfRangeException, and a character above U+00FF makes
                // Convert.ToByte throw OverflowException.
                strTemp.Append(sHex[((Convert.ToByte(strInput[i])) & 0xF0) >> 4]);
                strTemp.Append(sHex[(Convert.ToByte(strInput[i])) & 0x0F]);
            }
            return strTemp.ToString();
        }

        //Convert string IP address into hexa
        public static string ConvIPStrToHex(string strIPAddr)
        {
            System.Text.StringBuilder strTemp = new System.Text.StringBuilder();
            System.Net.IPAddress ip_Address = System.Net.IPAddress.Parse(strIPAddr);
            byte[] b_Address = ip_Address.GetAddressBytes();
            string strVal = IntToHex((int)b_Address[0], 2);
            strTemp.Append(strVal);
            strVal = IntToHex((int)b_Address[1], 2);
            strTemp.Append(strVal);
            strVal = IntToHex((int)b_Address[2], 2);
            strTemp.Append(strVal);
            strVal = IntToHex((int)b_Address[3], 2);
            strTemp.Append(strVal);
            return strTemp.ToString();
        }

        public static bool ConvHexToBool(string strHexValue)
        {
            // The hex text is parsed to decimal and then to Int32: "01" gives true, "00" gives
            // false, and any other value such as "02" also gives false. Non-hex text throws, and a
            // value beyond the Int32 range throws OverflowException.
            if (Int32.Parse(CCommonFunctionsLib.HexToIntStr(strHexValue)) == 1)
                return true;
            else if (Int32.Parse(CCommonFunctionsLib.HexToIntStr(strHexValue)) == 0)
                return false;
            return false;  //all others (other than 0,1) are invalid ==> return false;
        }

        public static string ConvHexToBoolStr(string strHexValue)
        {
            // Only a value of exactly 1 gives "true"; 0 and every other value give "false", with
            // the same exceptions as ConvHexToBool.
            if (Int32.Parse(CCommonFunctionsLib.HexToIntStr(strHexValue)) == 1)
                return "true";
            else
                return "false";
        }

        public static string ConvBoolTo1ByteHex(bool bValue)
        {
            // Fixed two-digit form of a flag, which ConvHexToBool reads back as the same value.
            if (bValue) return "01";
            else return "00";
        }

        public static string ConvBoolTo2ByteHex(bool bValue)
        {
            // Same flag padded to four digits; ConvHexToBool also reads "0001" as true and "0000"
            // as false.
            if (bValue) return "0001";
            else return "0000";

        }

        public static string ConvBoolToStr(bool bValue)
        {
            if (bValue) return "true";
            else return "false";
        }

        public static int ConvBoolToInt(bool bValue)
        {
            if (bValue)
                return 1;
            else
                return 0;
        }

        public static bool ConvIntToBool(int nValue)
        {
            // Only 1 maps to true; 0 and every other value, such as 2 or -1, map to false.
            if (nValue == 0)
                return false;
            else if (nValue == 1)
                return true;
            return false;   // all others are consider invalid ==> return false;
        }

        public static string ConvHexToCharStr(string strHexValue)
        {
            byte[] nb = new byte[strHexValue.Length / 2];
            System.Text.StringBuilder strTemp = new System.Text.StringBuilder();
            // Empty input returns an empty string, and the halved loop bound drops an odd trailing
            // digit.
            if (strHexValue.Length == 0)
                return "";
            for (int i = 0; i < strHexValue.Length / 2; i++)
            {
                nb[i] = System.Convert.ToByte(strHexValue.Substring(i * 2, 2), 16);
            }
            // The bytes are read with Encoding.Default, so the characters produced depend on the
            // running system's default code page. ConvCharStrToHex uses the same encoding, so the
            // two reverse each other on the same system.
            strTemp.Append(System.Text.Encoding.Default.GetString(nb, 0, nb.Length));
            return strTemp.ToString();
        }

        // Convert character stream into hex
        public static string ConvCharStrToHex(string strValue)
        {
            System.Text.StringBuilder strTemp = new System.Text.StringBuilder();
            // Encoding.Default turns the text into bytes, so one character can yield more than one
            // byte. Each byte then becomes two uppercase digits.
            byte[] bInput = System.Text.Encoding.Default.GetBytes(strValue);
            for (int i = 0; i < bInput.Length; i++)
            {
                strTemp.Append(IntToHex(bInput[i], 2));
            }
            return strTemp.ToString();
        }

        public static bool IsValidIPAddress(string strIPAddr)
        {
            bool bFlag = false;
            // Null or empty input returns false.
            if (string.IsNullOrEmpty(strIPAddr))
                bFlag = false;
            else
            {
                // Splits on spaces and dots and requires every part to parse as a number from 0 to
                // 255. The number of parts is not checked, so "10.0" returns true. "1..2" returns
                // false because its empty part fails TryParse.
                string[] sBytes = strIPAddr.Split(' ', '.');
                foreach (string sTemp in sBytes)
                {
                    Int16 sInt;
                    if (!Int16.TryParse(sTemp.Trim(), out sInt) || (sInt < 0) || (sInt > 255))
                    {
                        bFlag = false;
                        break;
                    }
                    // bFlag ends true only when the loop checks every part without breaking.
                    bFlag = true;
                }
            }
            return bFlag;
        }

        // Convert hex into string IP address
        public static string ConvHexToIPStr(string strHexValue)
        {
            string strTempIP = "";
            string strNewIP = "";
            for (int i = 0; i < strHexValue.Length / 2; i++)
            {
                strTempIP = CCommonFunctionsLib.HexToIntStr(strHexValue.Substring(i * 2, 2));
                strTempIP = Int32.Parse(strTempIP).ToString();
                if (strNewIP == "")
                    strNewIP = strTempIP;
                else
                    strNewIP = strNewIP + "." + strTempIP;
            }
            // The joined text is checked again. Empty input produces no parts, fails that check
            // and returns an empty string rather than throwing.
            if (IsValidIPAddress(strNewIP))
                return strNewIP;
            else
                return "";
        }

        public static byte[] ConvertStringToHex(String strInput)
        {
            // Same decoding as ConvHexToBuf: pairs are read left to right, an odd trailing
            // character is ignored, and a non-hex pair throws.
            byte[] nb = new byte[strInput.Length / 2];
            for (int i = 0; i < strInput.Length / 2; i++)
            {
                byte nByte = Convert.ToByte(strInput.Substring(i * 2, 2), 16);
                nb[i] = nByte;
            }
            return nb;
        }


        /// ***************************************************************************
        /// <summary>
        /// Encrypts a string with a rolling key
        /// </summary>
        /// <param > 
        /// strInput - input string
        /// wKey - initial key
        /// </param>
        /// <returns> 
        /// Encrypted string
        /// </returns>
        /// 
        /// ***************************************************************************

        public static string Encrypt(string strInput, UInt16 wKey)
        {
            // The builder starts as a copy of the input, so each position can be overwritten in
            // place and the length stays the same.
            System.Text.StringBuilder strTemp = new System.Text.StringBuilder(strInput);

            for (int i = 0; i < strInput.Length; i++)
            {
                // Each character is XORed with the high byte of the current key. With wKey 0x1234
                // the mask is 0x12, so 'A' (0x41) becomes 0x53; characters above U+00FF make
                // Convert.ToByte throw.
                strTemp[i] = Convert.ToChar(Convert.ToByte(strInput[i])
                    ^ Convert.ToChar((UInt16)(wKey >> 8)));
                // The key rolls forward from the encrypted character just written, so each output
                // depends on all earlier output. The int result is cut to its low 16 bits by the
                // cast, whether or not the multiply wrapped.
                wKey = (UInt16)((Convert.ToByte(strTemp[i]) + wKey) * 52845 + 22719);
            }
            return strTemp.ToString();
        }

        public static string Decrypt(string strInput, UInt16 wKey)
        {
            System.Text.StringBuilder strTemp = new System.Text.StringBuilder(strInput);

            for (int i = 0; i < strInput.Length; i++)
            {
                // Same XOR as Encrypt, so applying it to encrypted text with the same starting key
                // restores each plain character.
                strTemp[i] = Convert.ToChar(Convert.ToByte(strInput[i])
                  ^ Convert.ToChar((UInt16)(wKey >> 8)));

                // The key advances from the input (encrypted) character, not the decrypted one.
                // This reproduces exactly the key sequence that Encrypt derived from its output;
                // advancing from strTemp[i] would put the keys out of step after the first
                // character.
                wKey = (UInt16)((Convert.ToByte(strInput[i]) + wKey) * 52845 + 22719);
            }
            return strTemp.ToString();
        }

        /// ***************************************************************************
        /// <summary>
        /// Convert a string into a series of hexa decimal values
        /// </summary>
        /// <param > 
        /// strInput - input string
        /// </param>
        /// <returns> 
        /// Hex value of a string
        /// </returns>
        /// 
        /// ***************************************************************************
        public static string StringToHexValue(string strInput)
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            for (int i = 0; i < strInput.Length; i++)
            {
                // Gives the same output as BinToHexString over the whole string, so "AB" gives
                // "4142"; characters above U+00FF throw OverflowException.
                sb.Append(string.Format("{0:X2}", Convert.ToByte(strInput[i])));
            }
            return sb.ToString();
        }

        /// ***************************************************************************
        /// <summary>
        /// Convert hexadecimal string into a byte array
        /// </summary>
        /// <param >
        /// strHexInput - input hexadecimal string
        /// iDiscarded - number of discarded characters from input string
        /// </param>
        /// <returns>
        /// byte array of HEX values
        /// </returns>
        /// 
        /// ***************************************************************************
        public static byte[] ConvHexToBytes(string strHexInput, out int iDiscarded)
        {
            iDiscarded = 0;
            // Non-hex characters such as spaces or dashes are skipped and counted. For "0A-1B-C"
            // the digits kept are "0A1BC"; the odd final C is then dropped, giving {0x0A, 0x1B}
            // with iDiscarded 3.
            string hexChars = "";

            for (int i = 0; i < strHexInput.Length; i++)
            {
                char c = strHexInput[i];
                if (IsHexDigit(c))
                    hexChars += c;
                else
                    iDiscarded++;
            }

            if (hexChars.Length % 2 != 0)   // odd number of digits -- discard last digit (mod 16)
            {
                iDiscarded++;
                hexChars = hexChars.Substring(0, hexChars.Length - 1);
            }

            byte[] bytes = new byte[hexChars.Length / 2];

            for (int i = 0; i < hexChars.Length / 2; ++i)
            {
                // hexChars now holds only digits that IsHexDigit accepted, in an even count, read
                // two at a time.
                bytes[i] = Convert.ToByte(hexChars.Substring(i * 2, 2), 16);
            }

            return bytes;
        }

        // Get bytes from HEX
        public static byte[] GetBytes(string strHexInput, out int iDiscarded)
        {
            iDiscarded = 0;  			                // will track non-hex characters, if any
            string hexChars = "";			                // will contain only hex characters, if any

            for (int i = 0; i < strHexInput.Length; ++i)	// loop thru characters in the hex string
            {
                char c = strHexInput[i];
                if (IsHexDigit(c))          // add any valid digits to the hexChars string
                    hexChars += c;
                else
                    ++iDiscarded;
            }

            if (hexChars.Length % 2 != 0)   // odd number of digits -- discard last digit (mod 16)
            {
                ++iDiscarded;
                hexChars = hexChars.Substring(0, hexChars.Length - 1);
            }

            int bytesLength = hexChars.Length / 2;  	// number of bytes equals half the length of the hex string
            byte[] bytes = new byte[bytesLength];		// create an array of bytes to hold results

            string hexByte;
            int j = 0;
            for (int i = 0; i < bytes.Length; ++i)		// process each byte
            {
                // Gives the same bytes as ConvHexToBytes for the same input. This version builds
                // each two-character pair explicitly and converts it through HexToByte, which the
                // filtering above keeps within its one-to-two-character rule.
                hexByte = new string(new char[] { hexChars[j], hexChars[j + 1] });
                bytes[i] = HexToByte(hexByte);	// convert that pair of bytes to a real binary byte
                j += 2;									// incr 2 chars for next pass
            }   // for

            return bytes;							    // return the hex string as a byte array
        }

        /// ***************************************************************************
        /// <summary>
        /// Check if a character is a hex digit (i.e. 0-F or a-f)
        /// </summary>
        /// <param > 
        /// c - character to check
        /// </param>
        /// <returns> 
        /// true - if the character is a hex digit
        /// false - if the character is not a hex digit
        /// </returns>
        /// 
        /// ***************************************************************************

        public static bool IsHexDigit(char c)
        {
            int a = (System.Convert.ToInt32('A'));
            int z = (System.Convert.ToInt32('0'));

            c = Char.ToUpper(c);                // force to uppercase
            int value = (System.Convert.ToInt32(c));       // get the ASCII value of character
            // The ranges start at the codes of 'A' and '0' taken above: six codes cover A to F and
            // ten cover 0 to 9. So 'a' passes after uppercasing, while 'G' or a space fails.
            if (value >= a && value < (a + 6))  // A-F is valid
                return true;
            if (value >= z && value < (z + 10)) // 0-9 is valid
                return true;
            return false;                       // non hex digit
        }

        /// ***************************************************************************
        /// <summary>
        /// Convert a hexa decimal string of 1 or 2 characters into a byte value
        /// </summary>
        /// <param > 
        /// hex - input hex string
        /// </param>
        /// <returns> 
        /// Byte value of the input data
        /// </returns>
        /// 
        /// ***************************************************************************
        private static Byte HexToByte(String hex)
        {
            // Rejects empty strings and anything longer than two characters before parsing, so "F"
            // gives 15, "FF" gives 255 and "FFF" throws ArgumentException. The HexNumber style
            // still throws FormatException for non-hex characters.
            if (hex.Length > 2 || hex.Length <= 0)
                throw new ArgumentException("hex must be 1 or 2 characters in length");
            byte newByte = Byte.Parse(hex, System.Globalization.NumberStyles.HexNumber);
            return newByte;
        }

        /// ***************************************************************************
        /// <summary>
        /// Compress a string into compressed string
        /// </summary>
        /// <param > 
        /// strInput
        /// </param>
        /// <returns> 
        /// Compressed string
        /// </returns>
        /// 
        /// ***************************************************************************
        public static string GetCompressedString(string strInput)
        {
            byte[] bInput = System.Text.Encoding.Default.GetBytes(strInput);
            System.IO.MemoryStream ms = new System.IO.MemoryStream(bInput);
            System.IO.MemoryStream tempMs = new System.IO.MemoryStream();
            // Level 1 is zlib's fastest setting; the compressor writes its output into tempMs.
            ZOutputStream c = new ZOutputStream(tempMs, 1);
            using (ms)
            {
                byte[] buffer = new byte[2000];
                int size;
                // The input passes through a 2000-byte buffer, and each Write receives only the
                // size bytes actually read.
                while ((size = ms.Read(buffer, 0, 2000)) > 0)
                {
                    c.Write(buffer, 0, size);
                }
                // Closing the compressor before reading tempMs is what completes the compressed
                // data. ToArray is allowed even on a closed MemoryStream, so the bytes can still
                // be read afterwards.
                c.Close();
            }
            ms.Close();
            byte[] result = tempMs.ToArray();
            tempMs.Close();

            System.Text.StringBuilder str = new System.Text.StringBuilder(result.Length);
            for (int i = 0; i < result.Length; i++)
            {
                // Each compressed byte becomes the char with the same code (0 to 255). This is the
                // same mapping Latin-1 gives in GetCompressedStringSimple, so either decompressor
                // accepts this string.
                char ch = Convert.ToChar(result[i]);
                str.Append(ch);
            }
            return str.ToString();
        }

        /// ***************************************************************************
        /// <summary>
        /// Decompress a compressed string into a string
        /// </summary>
        /// <param > 
        /// strInput
        /// </param>
        /// <returns> 
        /// Decompressed string
        /// </returns>
        /// 
        /// ***************************************************************************
        public static string GetDecompressedString(string strInput)
        {
            char[] cData = strInput.ToCharArray();
            byte[] bData = new Byte[cData.Length];
            for (int i = 0; i < cData.Length; i++)
            {
                // The cast keeps the low eight bits of each character. It exactly undoes
                // GetCompressedString's byte-to-char mapping when every character is at most
                // U+00FF.
                bData[i] = (byte)cData[i];
            }

            System.IO.MemoryStream ms = new System.IO.MemoryStream(bData);
            System.IO.MemoryStream tempMs = new System.IO.MemoryStream();
            // Created without a level, the form that every decompressing method here uses; the
            // inflated bytes land in tempMs.
            ZOutputStream c = new ZOutputStream(tempMs);
            using (ms)
            {
                byte[] buffer = new byte[2000];
                int size;
                while ((size = ms.Read(buffer, 0, 2000)) > 0)
                {
                    c.Write(buffer, 0, size);
                }
                c.Close();
            }
            ms.Close();
            byte[] result = tempMs.ToArray();
            tempMs.Close();

            // Decoded with Encoding.Default, the encoding GetCompressedString used for its input.
            // The original text comes back only when both sides run with the same default code
            // page.
            string strOutput = System.Text.Encoding.Default.GetString(result, 0, result.Length);
            return strOutput;
        }

        /// ***************************************************************************
        /// <summary>
        /// Compress a string, returning the compressed bytes one character each (Latin-1)
        /// </summary>
        /// <param > 
        /// strInput
        /// </param>
        /// <returns> 
        /// Compressed string
        /// </returns>
        /// 
        /// ***************************************************************************
        public static string GetCompressedStringSimple(string strInput)
        {
            byte[] bInput = System.Text.Encoding.Default.GetBytes(strInput);
            System.IO.MemoryStream ms = new System.IO.MemoryStream(bInput);
            System.IO.MemoryStream tempMs = new System.IO.MemoryStream();
            ZOutputStream c = new ZOutputStream(tempMs, 1);
            using (ms)
            {
                byte[] buffer = new byte[2000];
                int size;
                while ((size = ms.Read(buffer, 0, 2000)) > 0)
                {
                    c.Write(buffer, 0, size);
                }
                c.Close();
            }
            ms.Close();
            byte[] result = tempMs.ToArray();
            tempMs.Close();

            // Code page 28591 is Latin-1, which maps bytes 0 to 255 one-to-one onto characters
            // U+0000 to U+00FF. The result is the same string GetCompressedString builds char by
            // char.
            return System.Text.Encoding.GetEncoding(28591).GetString(result, 0, result.Length);
        }

        /// ***************************************************************************
        /// <summary>
        /// Decompress a string whose compressed bytes are one character each (Latin-1)
        /// </summary>
        /// <param > 
        /// strInput
        /// </param>
        /// <returns> 
        /// Decompressed string
        /// </returns>
        /// 
        /// ***************************************************************************
        public static string GetDecompressedStringSimple(string strInput)
        {
            // Latin-1 turns each character back into its byte. Characters above U+00FF cannot be
            // represented, so only strings produced by a compress method decode fully.
            byte[] bInput = System.Text.Encoding.GetEncoding(28591).GetBytes(strInput);
            System.IO.MemoryStream ms = new System.IO.MemoryStream(bInput);
            System.IO.MemoryStream tempMs = new System.IO.MemoryStream();
            ZOutputStream c = new ZOutputStream(tempMs);
            using (ms)
            {
                byte[] buffer = new byte[2000];
                int size;
                while ((size = ms.Read(buffer, 0, 2000)) > 0)
                {
                    c.Write(buffer, 0, size);
                }
                c.Close();
            }
            ms.Close();
            byte[] result = tempMs.ToArray();
            tempMs.Close();

            // As in GetDecompressedString, the text is rebuilt with Encoding.Default.
            return System.Text.Encoding.Default.GetString(result, 0, result.Length);
        }

        /// ***************************************************************************
        /// <summary>
        /// Compress a Picture
        /// </summary>
        /// <param > 
        /// streamIn
        /// </param>
        /// <returns> 
        /// Stream object with compressed bytes
        /// </returns>
        /// 
        /// ***************************************************************************
        public static MemoryStream CompressPicture(Stream streamIn)
        {
            MemoryStream ms = new MemoryStream();
            // Level 9 is zlib's strongest compression; the output collects in ms.
            ZOutputStream c = new ZOutputStream(ms, 9);
            // The using disposes the caller's stream when the method ends, so streamIn cannot be
            // read again afterwards.
            using (streamIn)
            {
                byte[] buffer = new byte[20000];
                int size;
                // Rewinding makes sure the whole stream is compressed wherever the caller left it.
                // The stream must support seeking, because Position and Length are both used.
                streamIn.Position = 0;
                while ((size = streamIn.Read(buffer, 0, 20000)) > 0)
                {
                    // When a read reaches the end, the flush mode switches to finish before the
                    // last Write. The final chunk then completes the compressed data without
                    // closing c or ms.
                    if (streamIn.Position >= streamIn.Length)
                        c.FlushMode = (int)FlushStrategy.Z_FINISH;
                    c.Write(buffer, 0, size);
                    Array.Clear(buffer, 0, buffer.Length);
                }
                c.Flush();
            }
            // ms stays open and is rewound, so the caller can read the compressed bytes from the
            // start; the caller owns and disposes it.
            ms.Position = 0;
            return ms;
        }

        /// ***************************************************************************
        /// <summary>
        /// Decompress a Compressed Picture
        /// </summary>
        /// <param > 
        /// streamIn
        /// </param>
        /// <returns> 
        /// Stream object with Decompressed bytes
        /// </returns>
        /// 
        /// ***************************************************************************
        public static MemoryStream DecompressPicture(Stream streamIn)
        {
            MemoryStream ms = new MemoryStream();
            // Created without a level, matching the other decompressing methods, so each Write
            // inflates into ms.
            ZOutputStream c = new ZOutputStream(ms);
            using (streamIn)
            {
                byte[] buffer = new byte[20000];
                int size;
                // Same rewind and seeking requirement as CompressPicture; streamIn is disposed
                // when the using ends.
                streamIn.Position = 0;
                while ((size = streamIn.Read(buffer, 0, 20000)) > 0)
                {
                    c.Write(buffer, 0, size);
                    Array.Clear(buffer, 0, buffer.Length);
                }
            }
            // Returned open and rewound to the first decompressed byte; the caller owns it.
            ms.Position = 0;
            return ms;
        }

        /// ***************************************************************************
        /// <summary>
        /// Convert a picture into a compresssed string
        /// </summary>
        /// <param > 
        /// bmStream
        /// </param>
        /// <returns> 
        /// Compressed string
        /// </returns>
        /// 
        /// ***************************************************************************
        public static string ConvPictureToString(Stream bmStream)
        {
            MemoryStream retStream = CompressPicture(bmStream);
            byte[] buffer = new Byte[retStream.Length];
            buffer = retStream.ToArray();
            retStream.Close();
            retStream.Dispose();
            // Each compressed byte becomes two uppercase hex digits, doubling the size. bmStream
            // has already been disposed inside CompressPicture.
            string strVal = ConvBufToHex(buffer, buffer.Length);
            return strVal;
        }

        /// ***************************************************************************
        /// <summary>
        /// Convert a compressed string into a picture
        /// </summary>
        /// <param > 
        /// strInput
        /// </param>
        /// <returns> 
        /// Bitmap
        /// </returns>
        /// 
        /// ***************************************************************************
        public static System.Drawing.Bitmap ConvStringToPicture(string strInput)
        {
            int iDiscarded;
            // ConvHexToBytes skips non-hex characters, so whitespace or separators in strInput do
            // not stop decoding.
            byte[] buffer = ConvHexToBytes(strInput, out iDiscarded);
            System.Drawing.Bitmap myBitmap = null;

            try
            {
                System.IO.MemoryStream st = new System.IO.MemoryStream(buffer);
                System.IO.MemoryStream tempSt = DecompressPicture(st);
                // tempSt is left open, because a Bitmap built from a stream needs that stream for
                // as long as the Bitmap is used.
                myBitmap = new System.Drawing.Bitmap(tempSt);
                st.Close();
            }
            catch (Exception)
            {
            }
            // Any failure in decompression or image decoding is caught with nothing done, leaving
            // null, so callers must check the result.
            return myBitmap;
        }

        /// ***************************************************************************
        /// <summary>
        /// Checks whether the input string contains only digits
        /// </summary>
        /// <param > 
        /// strInput
        /// </param>
        /// <returns> 
        /// true - if the input string contains only digits
        /// false - if the input string contains any other values but digits
        /// </returns>
        /// 
        /// ***************************************************************************
        public static bool IsAllDigits(string strInput)
        {
            // The flag starts true and only ever turns false, so an empty string returns true.
            bool fAllDigits = true;
            int l = strInput.Length;
            for (int i = 0; i < l; i++)
            {
                char ch = strInput[i];
                if (ch < '0' || ch > '9')
                {
                    // '*' and '#' are accepted alongside 0 to 9, so "12*#" returns true and "12a"
                    // returns false.
                    if (ch != '*' && ch != '#')
                        fAllDigits = false;
                }
            }
            return fAllDigits;
        }

        /// ***************************************************************************
        /// <summary>
        /// Filters the non-digit characters from the input string
        /// </summary>
        /// <param > 
        /// strInput    - input string 
        /// </param>
        /// <returns> 
        /// string with only valid digits
        /// </returns>
        /// 
        /// ***************************************************************************
        public static string FilterDigits(string strInput)
        {
            System.Text.StringBuilder strTemp = new System.Text.StringBuilder();
            int l = strInput.Length;
            for (int i = 0; i < l; i++)
            {
                char ch = strInput[i];
                // Keeps, in order, the same set IsAllDigits accepts, so "a1-2*#b" gives "12*#",
                // and the result always passes IsAllDigits.
                if ((ch >= '0' && ch <= '9') || ch == '*' || ch == '#')
                {
                    strTemp.Append(ch);
                }
            }
            return strTemp.ToString();
        }

        /// ***************************************************************************
        /// <summary>
        /// Get Current Product Name
        /// </summary>
        /// <param > 
        /// None
        /// </param>
        /// <returns> 
        /// Current Product Name
        /// </returns>
        /// 
        /// ***************************************************************************
        public static string GetProductName()
        {
            // Stays empty on every platform other than Windows CE 5.2, and for builds below 318.
            string osDescription = string.Empty;
            // Check the version and platform for Windows CE Device.
            if ((Environment.OSVersion.Platform == PlatformID.WinCE) &&
                (Environment.OSVersion.Version.Major == 5) &&
                (Environment.OSVersion.Version.Minor == 2))
            {
                // Get the Build number and compare.
                if ((Environment.OSVersion.Version.Build >= 318) &&
                    (Environment.OSVersion.Version.Build < 19202))
                {
                    osDescription = "Windows Mobile 6.0";
                }
                else if ((Environment.OSVersion.Version.Build >= 19202) &&
                         (Environment.OSVersion.Version.Build < 20757))
                {
                    osDescription = "Windows Mobile 6.1";
                }
                else if (Environment.OSVersion.Version.Build >= 20757)
                {
                    osDescription = "Windows Mobile 6.5";
                }
            }

            return osDescription;
        }
    }
}
