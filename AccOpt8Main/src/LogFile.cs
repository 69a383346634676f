/*
 * Saves a MyLog settings record to a file with BinaryFormatter and reads it back. Each method
 * returns 0 on success and -1 when any exception occurs. MkLogFile writes a default record only
 * when the path does not yet exist, which gives ReLogFile a file to read. ReLogFile replaces the
 * caller's record with the stored one, and WrLogFile writes the caller's record out. Reading goes
 * through a nested binder that limits which types the formatter may rebuild.
 */
using System;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using static AccOpt8Main.ENVLOG;

namespace AccOpt8Main
{
    public static class LogFile
    {
        # region MkLogFile
        /// <summary>ログファイル及びファイルが無い場合の設定値を作る</summary>
        /// <param name="strLogFileFullPath">ログファイルの完全パス名</param>
        /// <param name="wLog">ログファイル構造体</param>
        /// <return>int</return>
        public static int MkLogFile(string strLogFileFullPath, ref MyLog wLog)
        {
            bool exists = false;
            try
            {
                exists = File.Exists(strLogFileFullPath);
                // When the file already exists, nothing is written and wLog is left as passed in,
                // yet the method still returns 0.
                if (!exists)
                {
                    using (FileStream fs = File.OpenWrite(strLogFileFullPath))
                    {
                        // The defaults are assigned into the caller's record before serializing,
                        // so after a creating call wLog holds the same values that were written to
                        // the file.
                        wLog.LOGEXPORTFILE = "";
                        wLog.LOGIMPORTFILE = "";
                        wLog.LOGEXCELFILE = "";
                        wLog.LOGEXPORTREQ = 1;
                        wLog.LOGEXCELEACH = false;
                        wLog.LOGLeftMargin = 16f;
                        wLog.LOGTopMargin = 10f;
                        wLog.LOGDatePrint = 1;
                        wLog.LOGPagePrint = true;
                        wLog.LOGKaisyaPrint = true;
                        wLog.LOGAccountOfficePrint = false;
                        wLog.LOGAccountOffice = "";
                        BinaryFormatter f = new BinaryFormatter();
                        f.Serialize(fs, wLog);
                    }
                }

                return 0;
            }
            catch (Exception)
            {
                // Failures such as a path in a missing directory or an unwritable location become
                // -1 instead of propagating.
                return -1;
            }
        }
        #endregion MkLogFile

        #region ReLogFile
        /// <summary>ログファイルの内容を構造体から取り出す</summary>
        /// <param name="strLogFileFullPath">ログファイルの完全パス名</param>
        /// <param name="wLog">ログファイル構造体</param>
        /// <return>int</return>
        public static int ReLogFile(string strLogFileFullPath, ref MyLog wLog)
        {
            try
            {
                // A missing file throws here and yields -1, which is why MkLogFile has to have
                // created it first.
                using (FileStream fs = File.OpenRead(strLogFileFullPath))
                {
                    BinaryFormatter f = new BinaryFormatter();
                    // The binder must be set before Deserialize runs; a type it rejects makes
                    // Deserialize throw, and the catch turns that into -1.
                    f.Binder = new LogFileBinder();
                    // The assignment happens only after both Deserialize and the cast succeed, so
                    // on -1 wLog keeps its previous contents.
                    wLog = (MyLog)f.Deserialize(fs);
                }

                return 0;
            }
            catch (Exception)
            {
                return -1;
            }
        }
        #endregion ReLogFile

        #region WrLogFile
        /// <summary>構造体をログファイルに出力する</summary>
        /// <param name="strLogFileFullPath">ログファイルの完全パス名</param>
        /// <param name="wLog">ログファイル構造体</param>
        /// <return>int</return>
        public static int WrLogFile(string strLogFileFullPath, ref MyLog wLog)
        {
            try
            {
                using (FileStream fs = File.OpenWrite(strLogFileFullPath))
                {
                    BinaryFormatter f = new BinaryFormatter();
                    // wLog is taken by ref but only read here; the record is serialized as it
                    // stands.
                    f.Serialize(fs, wLog);
                }

                return 0;
            }
            catch (Exception)
            {
                return -1;
            }
        }
        #endregion WrLogFile

        /// <summary>ログファイル構造体とその構成型以外の復元を拒否する</summary>
        private sealed class LogFileBinder : SerializationBinder
        {
            public override Type BindToType(string assemblyName, string typeName)
            {
                // Passing false makes an unresolvable name return null instead of throwing, so it
                // falls through to the rejection below.
                Type type = Type.GetType(typeName + ", " + assemblyName, false);
                // Accepted types are MyLog itself, any type from the assembly that defines MyLog,
                // primitive types, string, decimal and DateTime.
                if (type != null &&
                    (type == typeof(MyLog) ||
                     type.Assembly == typeof(MyLog).Assembly ||
                     type.IsPrimitive ||
                     type == typeof(string) ||
                     type == typeof(decimal) ||
                     type == typeof(DateTime)))
                {
                    return type;
                }
                // Any other type stops the whole read.
                throw new SerializationException("Unexpected type in log file: " + typeName);
            }
        }
    }
}
