/*
 * Derives a symmetric key and initialization vector from a password with PBKDF2
 * (Rfc2898DeriveBytes). It also holds two static dictionaries, keyed by the password string, that
 * Decode and Protect use to cache the derived bytes. Callers choose the byte counts. The
 * dictionaries start null and are created by whichever of those classes runs first.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Security.Cryptography;

namespace Evnevo.IACC.PassProtect
{
    public class Common
    {
        #region フィールド
        /// <summary>
        /// 鍵格納用変数
        /// </summary>
        public static Dictionary<string, byte[]> dicKey { get; set; }

        /// <summary>
        /// バイトベクトル格納用変数
        /// </summary>
        public static Dictionary<string, byte[]> dicvector { get; set; }
        #endregion

        #region メソッド定義
        /// <summary>
        /// 鍵作成メソッド
        /// </summary>
        /// <param name="sCommonPassword">パスワード文字列</param>
        /// <param name="iCommonKeySize">鍵のバイト数</param>
        /// <param name="iVectorSize">バイトベクトル数</param>
        /// <param name="CommonKey">鍵出力結果</param>
        /// <param name="CommonIV">出力結果</param>
        /// <param name="errMsg">エラー文字列</param>
        /// <returns>成否</returns>
        public static bool CreateKey(string sCommonPassword, int iCommonKeySize, int iVectorSize,
                                out byte[] CommonKey, out byte[] CommonIV, out string errMsg)
        {

            // The outputs are set before the try so every out parameter is assigned even when an
            // exception is caught.
            CommonKey = null;
            CommonIV = null;
            errMsg = string.Empty;

            try
            {
                //byte[]型に変換
                byte[] AesSaltByte = new UTF8Encoding().GetBytes("SALT_PLACEHOLDER");

                // The same password and fixed salt give the same derived byte stream, so repeated
                // calls produce identical key and IV.
                Rfc2898DeriveBytes des = new Rfc2898DeriveBytes(sCommonPassword, AesSaltByte);

                //反復処理回数を指定
                des.IterationCount =   10000;

                //パスワードから共有キーと初期化ベクタを生成
                CommonKey = des.GetBytes(iCommonKeySize);
                // The IV continues the same derived stream rather than restarting it: with a
                // 32-byte key and 16-byte IV, it is derived bytes 32 to 47.
                CommonIV = des.GetBytes(iVectorSize);
            }
            catch (Exception ex)
            {
                // Any exception becomes a false return with its message.
                errMsg = ex.Message;
                return false;
            }

            return true;
        }
        #endregion
    }
}
