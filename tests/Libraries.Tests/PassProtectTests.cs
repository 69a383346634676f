using Evnevo.IACC.PassProtect;
using Xunit;

namespace Libraries.Tests
{
    public class PassProtectTests
    {
        [Fact]
        public void EncryptedTextDecryptsWithItsPassword()
        {
            string sealedText = Protect.EncryptStringAES("接続文字列 user=abc", "pass-1", out string err);
            Assert.Equal(string.Empty, err);
            Assert.NotEqual("接続文字列 user=abc", sealedText);
            Assert.Equal("接続文字列 user=abc", Decode.DecryptStringAES(sealedText, "pass-1", out err));
            Assert.Equal(string.Empty, err);
        }

        [Fact]
        public void SealedTextBrokenOverLinesStillDecrypts()
        {
            // A stored sealed text wrapped onto two lines: the line break is skipped while decoding.
            string sealedText = Protect.EncryptStringAES("接続文字列 user=abc", "pass-1", out _);
            string wrapped = sealedText.Substring(0, 10) + "\r\n" + sealedText.Substring(10);
            Assert.Equal("接続文字列 user=abc", Decode.DecryptStringAES(wrapped, "pass-1", out string err));
            Assert.Equal(string.Empty, err);
        }

        [Fact]
        public void WrongPasswordGivesEmptyTextAndAnError()
        {
            string sealedText = Protect.EncryptStringAES("secret", "right", out _);
            Assert.Equal(string.Empty, Decode.DecryptStringAES(sealedText, "wrong", out string err));
            Assert.NotEqual(string.Empty, err);
        }
    }
}
