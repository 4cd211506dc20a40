using System;
using WelroRio;
using Xunit;

namespace Tests
{
    public class ClientTests
    {
        // The login request carries the password as CCommonFunctionsLib.Encrypt(pwd, 12345) in hex
        // (UCClientHandler.6.cs); the admin site's cryptographicClass must read it back.
        [Fact]
        public void LoginPasswordCipher_IsReadBackByTheServerDecrypt()
        {
            string strEncrypted = CCommonFunctionsLib.Encrypt("Secret#42", 12345);
            string strOnWire = CCommonFunctionsLib.BinToHexString(strEncrypted, strEncrypted.Length);

            Assert.NotEqual("Secret#42", strEncrypted);
            Assert.Equal("Secret#42", new jalreren.cryptographicClass().DecryptPassword(strOnWire, 12345));
        }

        [Fact]
        public void Decrypt_UndoesEncrypt_AndTheKeyMatters()
        {
            string strEncrypted = CCommonFunctionsLib.Encrypt("monitor-pw", 23456);

            Assert.Equal("monitor-pw", CCommonFunctionsLib.Decrypt(strEncrypted, 23456));
            Assert.NotEqual("monitor-pw", CCommonFunctionsLib.Decrypt(strEncrypted, 12345));
        }

        // Each character must fit one byte: a wider one cannot be sent.
        [Fact]
        public void Encrypt_RejectsCharactersWiderThanAByte()
        {
            Assert.Throws<OverflowException>(() => CCommonFunctionsLib.Encrypt("pw\u20AC", 12345));
        }
    }
}
