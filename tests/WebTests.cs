/*
 * Exercises the site's helper classes directly under xUnit, reading settings such as the
 * encryption key and default language from the test configuration. Each test builds a fresh
 * helper, feeds it fixed inputs and checks the output in the exact form the pages and the client
 * depend on: hex password text, fallback UI strings, pager indices, zlib-framed picture hex and
 * date limits. No state is shared between tests, so they can run in any order.
 */
using System;
using System.Configuration;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using System.Web.UI;
using jalreren;
using TaeyoNetLib;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The web site's own helpers the pages rest on, run outside the site with tests/App.config.
    /// </summary>
    public class WebTests
    {
        [Fact]
        public void Smtp_password_is_stored_as_hex_and_read_back_with_the_configured_key()
        {
            // h1.EmailDispatch stores the SMTP password encrypted and shows it decrypted.
            int key = int.Parse(ConfigurationManager.AppSettings["PasswordEncryptionKey"]);
            cryptographicClass cclass = new cryptographicClass();

            string stored = cclass.EncryptPassword("Smtp#Pass1", key);

            // A 10-character password comes out as exactly 20 uppercase hex digits, two per
            // character.
            Assert.Matches("^[0-9A-F]{20}$", stored);
            Assert.Equal("Smtp#Pass1", cclass.DecryptPassword(stored, key));
        }

        [Fact]
        public void Ui_text_falls_back_from_the_language_to_english_to_the_key()
        {
            languageClass lclass = new languageClass();

            Assert.Equal("Okay", lclass.displayLanguageXML("common.OK", "dn"));
            // A language without this entry falls back to the English text, and keys found in no
            // language, as in the next two lines, come back unchanged.
            Assert.Equal("OK", lclass.displayLanguageXML("common.OK", "it"));
            Assert.Equal("Save", lclass.displayLanguageXML("common.SAVE", "local"));
            Assert.Equal("tree.Status", lclass.displayLanguageXML("tree.Status", "en"));
            Assert.Equal("m99.Unknown.aspx.LabelMainTitle", lclass.displayLanguageXML("m99.Unknown.aspx.LabelMainTitle", "en"));
            // No language (FormClientDownLoad passes the never-set Global.global_language):
            // appSettings "Language".
            Assert.Equal("Hwagin", lclass.displayLanguageXML("common.OK", null));
        }

        [Fact]
        public void Pager_click_moves_to_the_page_and_a_shrunk_list_pulls_the_page_back()
        {
            PagingHelper pager = new PagingHelper();
            pager.PageSize = 5;
            pager.VirtualItemCount = 23;
            int raised = -1;
            pager.OnPageIndexChanged += delegate (object sender, PagingEventArgs e) { raised = e.PageIndex; };

            ((IPostBackEventHandler)pager).RaisePostBackEvent("4");
            Assert.Equal(4, raised);
            Assert.Equal(4, pager.CurrentPageIndex);

            // Rows deleted: 12 rows leave pages 0-2, so page 4 becomes the last one, 2.
            pager.VirtualItemCount = 12;
            Assert.Equal(2, pager.CurrentPageIndex);
        }

        [Fact]
        public void Uploaded_picture_is_stored_as_zlib_hex_the_client_inflates()
        {
            // s2.userinf: Compress, then HexEncoding; the client turns the hex back into bytes and
            // inflates the zlib stream (RFC 1950: 2-byte header, deflate data, Adler-32).
            byte[] picture = Encoding.ASCII.GetBytes(string.Concat(Enumerable.Repeat("BM picture row ", 200)));
            string stored = HexEncoding.ToString(new globalClass().Compress(new MemoryStream(picture)).ToArray());

            Assert.Matches("^([0-9A-F]{2})+$", stored);
            // Turns each pair of hex digits back into one byte, the same way the client decodes
            // the stored text.
            byte[] z = Enumerable.Range(0, stored.Length / 2).Select(i => Convert.ToByte(stored.Substring(i * 2, 2), 16)).ToArray();
            Assert.True(z.Length < picture.Length);
            // 0x78 is the zlib CMF byte for deflate with a 32 KB window, and the header check
            // requires CMF*256+FLG to be a multiple of 31.
            Assert.Equal(0x78, z[0]);
            Assert.Equal(0, (z[0] * 256 + z[1]) % 31);

            MemoryStream inflated = new MemoryStream();
            // DeflateStream reads only raw deflate data, so the 2-byte header and the 4-byte
            // Adler-32 trailer are skipped with offset 2 and length minus 6.
            using (DeflateStream deflate = new DeflateStream(new MemoryStream(z, 2, z.Length - 6), CompressionMode.Decompress))
                deflate.CopyTo(inflated);
            Assert.Equal(picture, inflated.ToArray());

            // Recomputes Adler-32 over the original bytes and compares it with the trailer, which
            // is stored big-endian.
            uint a = 1, b = 0;
            foreach (byte x in picture) { a = (a + x) % 65521; b = (b + a) % 65521; }
            Assert.Equal((b << 16) | a, (uint)(z[z.Length - 4] << 24 | z[z.Length - 3] << 16 | z[z.Length - 2] << 8 | z[z.Length - 1]));
        }

        [Theory]
        [InlineData("2024-01-01", "2024-01-31", true)]
        [InlineData("2024-01-01", "2024-02-01", false)]
        [InlineData("2024-01-10", "2024-01-09", false)]
        public void Log_pages_accept_a_range_of_at_most_30_days(string start, string end, bool valid)
        {
            // January 1 to 31 is a 30-day span and passes, January 1 to February 1 is 31 days and
            // fails, and an end before the start fails.
            Assert.Equal(valid, new globalClass().returnValidofDifferenceTwoDate(start, end));
        }

        [Theory]
        [InlineData("2024-02-10", 29)]
        [InlineData("2023-02-10", 28)]
        [InlineData("2024-04-30", 30)]
        public void Monthly_statistics_end_at_the_last_day_of_the_month(string date, int days)
        {
            // 2024 is a leap year, so February ends on day 29; 2023 gives 28, and April gives 30.
            Assert.Equal(days, new globalClass().return_End_day_of_Month(date));
        }
    }
}
