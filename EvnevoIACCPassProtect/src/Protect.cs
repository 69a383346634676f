/*
 * Encrypts text with Rijndael under a key and IV derived from a password. It shares the
 * per-password cache in Common with Decode, so both directions use the same bytes for the same
 * password. The text is written through a CryptoStream into memory, and the encrypted bytes are
 * converted to Base64 text in fixed-size blocks. Errors return an empty string with the message in
 * errMsg.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Security.Cryptography;
using System.IO;

namespace Evnevo.IACC.PassProtect
{
    public class Protect
    {
        /// <summary>
        /// AES暗号化
        /// </summary>
        /// <param name="DcdString">復号化文字列</param>
        /// <param name="sCommonPassword">パスワード文字列</param>
        /// <param name="errMsg">エラー文字列</param>
        /// <returns>暗号化文字列</returns>
        public static string EncryptStringAES(string DcdString, string sCommonPassword, out string errMsg)
        {
            string strRtn = null;
            RijndaelManaged  RijndaelCipher = null;

            try
            {
                errMsg = string.Empty;
                RijndaelCipher = new RijndaelManaged();

                // The cache is created lazily here as well as in Decode, so either operation may
                // be the first call.
                if (Common.dicKey == null)
                {
                    Common.dicKey = new Dictionary<string, byte[]>();
                    Common.dicvector = new Dictionary<string, byte[]>();
                }
                //すでに存在していたら作成済みの鍵で暗号化する
                byte[] key;
                byte[] vector;

                if (Common.dicKey.ContainsKey(sCommonPassword))
                {
                    key = Common.dicKey[sCommonPassword];
                    vector = Common.dicvector[sCommonPassword];

                }
                else
                {


                    //暗号化用鍵作成
                    int CommonKeySize = RijndaelCipher.KeySize / 8;
                    int VectorSize = RijndaelCipher.BlockSize / 8;

                    if (!Common.CreateKey(sCommonPassword, CommonKeySize, VectorSize, out key, out vector, out errMsg))
                    {
                        return string.Empty;
                    }
                    // Entries are stored only after derivation succeeds, always as a key/vector
                    // pair under the same password.
                    Common.dicKey.Add(sCommonPassword, key);
                    Common.dicvector.Add(sCommonPassword, vector);
                }


                //経過の入出力先をメモリに設定
                ICryptoTransform encryptor = RijndaelCipher.CreateEncryptor(key, vector);

                //暗号化する
                using (MemoryStream msEncrypt = new MemoryStream())
                {
                    // The writer and crypto stream must be disposed before msEncrypt.ToArray is
                    // read, because disposal flushes the writer and writes the final padded block.
                    // ToArray still works on the MemoryStream after the crypto stream has closed
                    // it.
                    using (var csEncrypt = new CryptoStream(msEncrypt, encryptor, CryptoStreamMode.Write))
                    using (var swEncrypt = new StreamWriter(csEncrypt))
                    {
                        // StreamWriter encodes the text as UTF-8 by default, which Decode's
                        // StreamReader expects.
                        swEncrypt.Write(DcdString);
                    }
                    // The ciphertext is padded to whole 16-byte blocks, so a 5-byte string
                    // encrypts to 16 bytes and becomes 24 Base64 characters.
                    strRtn = ConvertToBase64String(msEncrypt.ToArray());
                }
            }
            catch (Exception ex)
            {
                errMsg = ex.Message;
                return string.Empty;
            }
            finally
            {
                if (RijndaelCipher != null)
                {
                    RijndaelCipher.Clear();
                }
            }

            return strRtn;
        }

        /// <summary>
        /// 文字列をBase64に変換
        /// </summary>
        /// <param name="inputBytes">バイト配列</param>
        /// <returns>Base64に変換された文字列</returns>
        private static string ConvertToBase64String(byte[] inputBytes)
        {
            using (var ms = new MemoryStream())
            {
                var transformation = new ToBase64Transform();
                var chunk = new byte[transformation.OutputBlockSize];

                // ブロック単位で変換する
                {
                    var readIndex = 0;
                    var writeSize = transformation.InputBlockSize;
                    // InputBlockSize is 3 and OutputBlockSize is 4. The strict comparison keeps
                    // the last 1 to 3 bytes for TransformFinalBlock, which adds the padding. For
                    // 16 bytes the loop runs five times, ending at readIndex 15. The final single
                    // byte becomes four characters ending in "==", for 24 in total.
                    while (inputBytes.Length - readIndex > writeSize)
                    {
                        transformation.TransformBlock(inputBytes, readIndex, writeSize, chunk, 0);
                        readIndex = readIndex + transformation.InputBlockSize;
                        // Every full three-byte group yields exactly four characters, so the whole
                        // chunk is written each time.
                        ms.Write(chunk, 0, transformation.OutputBlockSize);
                    }
                    chunk = transformation.TransformFinalBlock(inputBytes, readIndex, inputBytes.Length - readIndex);
                    ms.Write(chunk, 0, chunk.Length);
                }
                if (!transformation.CanReuseTransform)
                {
                    transformation.Clear();
                }
                // Base64 output contains only ASCII characters, so decoding the bytes with ASCII
                // loses nothing.
                return new System.Text.ASCIIEncoding().GetString(ms.ToArray());
            }
        }
    }
}
