/*
 * Holds two separate text ciphers. EncryptPassword and DecryptPassword run a 16-bit rolling-key
 * XOR over each character and keep the result as hex digit pairs; the e-mail settings page uses
 * them for the SMTP password. Encrypting and Decrypting use Rijndael with a key string padded by
 * GetLegalKey, producing or taking Base64 text. GetLegalKey also creates the Rijndael object in
 * mobjCryptoService, so it must run before that object's Key and IV are set.
 */
using System;
using System.Linq;
using System.Text;
using System.Security.Cryptography;
using System.IO;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

namespace jalreren
{
    public class cryptographicClass
    {
        /// <summary>
        /// Multiplier and addend of the key update in both password methods; changing either makes
        /// previously stored passwords impossible to decrypt.
        /// </summary>
        static int C1 = 52845;
        static int C2 = 22719;
        /// <summary>
        /// Replaced on every GetLegalKey call and then used by Encrypting or Decrypting.
        /// </summary>
        private System.Security.Cryptography.SymmetricAlgorithm mobjCryptoService;	//.NET에서 가장 상위 클래스임
        public cryptographicClass()
        {

        }//end of public cryptographicClass()

        /// <summary>
        /// Writes each character as two uppercase hex digits taken from its low byte only. Example:
        /// 'A' (0x41) gives "41", so "AB" gives "4142".
        /// </summary>
        public string BinToHexStr(string bin)
        {
            string digits = "0123456789ABCDEF";
            string result = "";
            for (int i = 0; i < bin.Length; i++)
            {
                result += digits[(bin[i] & 0xf0) >> 4];	// 상위 니블 
                result += digits[bin[i] & 0x0f];		// 하위 니블
            }
            return result;
        }//end of public string BinToHexStr(string bin)

        public string HexToBinStr(string hex)
        {
            String pair;
            StringBuilder builder = new StringBuilder();
            for (int index = 0; index < hex.Length; index += 2)
            {
                // Each pair of hex digits becomes one char; an odd-length string throws when
                // reading the missing second digit, and a non-hex pair throws in byte.Parse.
                // Example: "4142" gives "AB".
                pair = hex[index].ToString() + hex[index + 1].ToString();
                if (pair.Length >= 0 && pair.Length <= 2)
                    // 문자열을 2씩 끊어서 byte로 변환하여 char형으로 형변환
                    builder.Append((char)byte.Parse(pair, System.Globalization.NumberStyles.HexNumber));
            }
            return builder.ToString();
        }//end of public string HexToBinStr(string hex)

        /*** 
     * Symmetric Algorithm Enum
     * * DES - Digital Encryption Standard
     * * RC2
     * * Rijndael (AES) - Advanced Encryption Standard
     */
        public enum SymmProvEnum
        {
            DES,
            RC2,
            Rijndael
        }

        /*** 
        * Password Encrypting
        */
        public string EncryptPassword(string pass, int Key)
        {
            // Each character is XORed with the high byte of the current key, and the key then
            // moves on using the output character. An empty password gives an empty string.
            string result = "";
            for (int i = 0; i < pass.Length; i++)
            {
                result += ((char)(pass[i] ^ (Key >> 8)));
                // The key advances from the cipher character just written, the same value
                // DecryptPassword reads as pass[i], which keeps the two key sequences in step.
                Key = (result[i] + Key) * C1 + C2;
                // Keeps the key within 16 bits, so Key >> 8 is 0 to 255 from the second character
                // on.
                Key &= 0xffff;
            }
            result = BinToHexStr(result);
            return result;
        }//end of EncryptPassword

        /*** 
        * Password Decrypting
        * */
        public string DecryptPassword(string pass, int Key)
        {
            string result = "";
            pass = HexToBinStr(pass);
            for (int i = 0; i < pass.Length; i++)
            {
                result += ((char)(pass[i] ^ (Key >> 8)));
                // Uses the incoming cipher character, not the decrypted one, to match the update
                // in EncryptPassword.
                Key = (pass[i] + Key) * C1 + C2;
                Key &= 0xffff;
            }
            return result;
        }//end of DecryptPassword

        /***
         * Symmetric Key Generation with Restricting Bit Length based on the algorithm provider
         * */
        private byte[] GetLegalKey(string Key)
        {
            // Pads the key with spaces up to the next legal Rijndael key length at or above its
            // bit length, starting at the minimum size and stepping by the skip size (128 and 64
            // bits). Example: a 5-character key is 40 bits and becomes 16 characters; a
            // 20-character key is 160 bits, steps to 192 and becomes 24 characters. ASCII encoding
            // turns any non-ASCII character into '?'.
            string sTemp;

            // it's Rijndael algorithm
            mobjCryptoService = new RijndaelManaged();

            // if LegalKeySizes is more than 0, it's returned as count value
            if (mobjCryptoService.LegalKeySizes.Length > 0)
            {
                // Key length
                int lessSize = 0, moreSize = mobjCryptoService.LegalKeySizes[0].MinSize;
                // while calculating until it's equal or less than bit length based on Kylength * 8
                while (Key.Length * 8 > moreSize)
                {
                    lessSize = moreSize;
                    moreSize += mobjCryptoService.LegalKeySizes[0].SkipSize;
                }
                // Key generation
                sTemp = Key.PadRight(moreSize / 8, ' ');
            }
            else
                sTemp = Key;

            // ASCII Encoding
            return System.Text.Encoding.ASCII.GetBytes(sTemp);
        }//end of GetLegalKey

        /*** 
         * Encrypting method of class
         **/
        public string Encrypting(string Source, string Key)
        {
            byte[] bytIn = System.Text.Encoding.UTF8.GetBytes(Source);
            // memory stream
            System.IO.MemoryStream ms = new System.IO.MemoryStream();

            // creating the symmetric key
            // note: origin from GetLegalKey
            byte[] bytKey = GetLegalKey(Key);
            // setting key values

            mobjCryptoService.Key = bytKey;
            mobjCryptoService.IV = bytKey;

            // it's Rijndael algorithm
            ICryptoTransform encrypto = mobjCryptoService.CreateEncryptor();

            // computing
            CryptoStream cs = new CryptoStream(ms, encrypto, System.Security.Cryptography.CryptoStreamMode.Write);
            cs.Write(bytIn, 0, bytIn.Length);
            cs.FlushFinalBlock();

            // GetBuffer returns the whole internal buffer, which can be longer than the data, so
            // only the first ms.Length bytes are encoded.
            byte[] bytOut = ms.GetBuffer();
            // length of the encrypted data written to the stream
            int i = (int)ms.Length;

            // Base64 encoding, the encoded Binary type data is saved
            return System.Convert.ToBase64String(bytOut, 0, i);
        }//end of Encrypting

        /*** 
	     * Decrypting method of class
	     **/
        public string Decrypting(string Source, string Key)
        {
            byte[] bytIn = System.Convert.FromBase64String(Source); ;
            System.IO.MemoryStream ms = new System.IO.MemoryStream(bytIn, 0, bytIn.Length);

            // creating the symmetric key
            // note: origin from GetLegalKey
            byte[] bytKey = GetLegalKey(Key);

            // setting key values
            mobjCryptoService.Key = bytKey;
            mobjCryptoService.IV = bytKey;

            // it's Rijndael algorithm
            ICryptoTransform decrypto = mobjCryptoService.CreateDecryptor();

            // computing
            CryptoStream cs = new CryptoStream(ms, decrypto, System.Security.Cryptography.CryptoStreamMode.Read);

            // get a string value 
            StreamReader sr = new StreamReader(cs);
            // StreamReader decodes as UTF-8 by default, matching the UTF-8 bytes Encrypting
            // started from.
            return sr.ReadToEnd();
        }//end of Decrypting
    }//end of public class cryptographicClass
}//end of namespace jalreren
