/*
 * Turns Base64 text produced by Protect back into the original string. It takes the key and IV for
 * the password from the shared cache in Common, or derives them through Common.CreateKey and
 * caches them. It then converts the Base64 text to bytes and decrypts them with Rijndael under the
 * cipher's default settings, reading the result as text. Any failure comes back as an empty string
 * with the exception message in errMsg instead of a thrown exception.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Security.Cryptography;
using System.IO;

namespace Evnevo.IACC.PassProtect
{
    public class Decode
    {
        /// <summary>
        /// AES 復号化メソッド
        /// </summary>
        /// <param name="PrtcString">暗号化文字列</param>
        /// <param name="sCommonPassword">パスワード文字列</param>
        /// <param name="errMsg">エラー文字列</param>
        /// <returns>復号化文字列</returns>
        public static string DecryptStringAES(string PrtcString, string sCommonPassword, out string errMsg)
        {
            string strRtn = null;
            RijndaelManaged RijndaelCipher = null;

            try
            {
                errMsg = string.Empty;
                // Only the defaults of a new RijndaelManaged are used. Its 256-bit KeySize and
                // 128-bit BlockSize give 32 key bytes and 16 IV bytes, the same sizes Protect asks
                // for.
                RijndaelCipher = new RijndaelManaged();

                //鍵作成
                if (Common.dicKey == null)
                {
                    // Both dictionaries are created together, and only when dicKey is null, so
                    // dicvector is taken to exist whenever dicKey does.
                    Common.dicKey = new Dictionary<string, byte[]>();
                    Common.dicvector = new Dictionary<string, byte[]>();
                }
                //すでに存在していたら作成済みの鍵で復号化する
                byte[] key;
                byte[] vector;

                // The key and vector are always added as a pair under the same password, so a hit
                // in dicKey implies a matching entry in dicvector.
                if (Common.dicKey.ContainsKey(sCommonPassword))
                {
                    key = Common.dicKey[sCommonPassword];
                    vector = Common.dicvector[sCommonPassword];

                }
                else
                {
                    //復号化用鍵作成
                    int CommonKeySize = RijndaelCipher.KeySize / 8;
                    int VectorSize = RijndaelCipher.BlockSize / 8;

                    // On failure errMsg already holds CreateKey's message and nothing is cached,
                    // so a later call with this password derives again.
                    if (!Common.CreateKey(sCommonPassword,CommonKeySize, VectorSize, out key, out vector, out errMsg))
                    {
                        return string.Empty;
                    }
                    Common.dicKey.Add(sCommonPassword, key );
                    Common.dicvector.Add(sCommonPassword, vector);
                }

                //Base64からバイト配列に変換
                byte[] wrkSource = ConvertFromBase64String(PrtcString);

                //経過の入出力先をメモリに設定
                ICryptoTransform decryptor = RijndaelCipher.CreateDecryptor(key, vector);

                //復号化する
                using (var msSource = new MemoryStream(wrkSource))
                using (var csSource = new CryptoStream(msSource, decryptor, CryptoStreamMode.Read))
                using (StreamReader swDecrypt = new StreamReader(csSource))
                {
                    // StreamReader reads the decrypted bytes as UTF-8 by default, matching the
                    // StreamWriter default used on the encrypting side.
                    strRtn = swDecrypt.ReadToEnd();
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
                    // Runs on every path, including the early returns, so the cipher object is
                    // cleared whether decryption succeeded or not.
                    RijndaelCipher.Clear();
                }
            }

            return strRtn;
        }

        /// <summary>
        /// 文字列をBase64からバイト配列に変換
        /// </summary>
        /// <param name="source">文字列</param>
        /// <returns>Base64からバイト配列に変換した文字列</returns>
        private static byte[] ConvertFromBase64String(string source)
        {
            using (var ms = new MemoryStream())
            {
                byte[] inputBytes;
                byte[] chunk;
                //文字列をバイト配列に変換
                byte[] base64Bytes = new ASCIIEncoding().GetBytes(source);

                //Base64からバイト配列に変換する際にスペースなどは無視するよう設定
                using (var transformation = new FromBase64Transform(FromBase64TransformMode.IgnoreWhiteSpaces))
                {
                    chunk = new byte[transformation.OutputBlockSize];

                    int readIndex = 0;
                    // The strict comparison always leaves the last group of up to four characters
                    // for TransformFinalBlock, which handles Base64 padding. With 12 characters
                    // the loop handles two groups (readIndex 0 and 4) and the final call takes the
                    // last 4. With 4 or fewer characters the loop does not run.
                    while (base64Bytes.Length - readIndex > 4)
                    {
                        // Each four characters decode to at most three bytes, and bytesWritten
                        // gives the actual count, so only that many bytes are copied.
                        int bytesWritten = transformation.TransformBlock(base64Bytes, readIndex, 4, chunk, 0);
                        readIndex = readIndex + 4;
                        ms.Write(chunk, 0, bytesWritten);
                    }
                    inputBytes = transformation.TransformFinalBlock(base64Bytes, readIndex, base64Bytes.Length - readIndex);
                    ms.Write(inputBytes, 0, inputBytes.Length);
                    transformation.Clear();
                }
                return ms.ToArray();
            }
        }
    }
}
