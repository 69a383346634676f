using System;
using System.Data;

namespace Evnevo.EV1.SyohyoData
{
    /// <summary>
    /// 証憑データ（型付きデータセット）
    /// DaImage: ダウンロードした証憑（予測仕訳を含む）、DaLink: 証憑と仕訳の紐付
    /// </summary>
    public partial class DsSyohyo : DataSet
    {
        public DaImageDataTable DaImage { get; }
        public DaLinkDataTable DaLink { get; }

        public DsSyohyo()
        {
            this.DataSetName = "DsSyohyo";
            this.DaImage = new DaImageDataTable();
            this.DaLink = new DaLinkDataTable();
            this.Tables.Add(this.DaImage);
            this.Tables.Add(this.DaLink);
        }

        /// <summary>
        /// 列の追加（名前と型の組、既定値は空文字・0・false）
        /// </summary>
        private static void AddColumns(DataTable table, params object[] defs)
        {
            for (int i = 0; i < defs.Length; i += 2)
            {
                Type type = (Type)defs[i + 1];
                table.Columns.Add((string)defs[i], type).DefaultValue = type == typeof(string) ? "" : Activator.CreateInstance(type);
            }
        }

        /// <summary>
        /// DaImageテーブル
        /// </summary>
        public partial class DaImageDataTable : TypedTableBase<DaImageRow>
        {
            public DaImageDataTable()
            {
                this.TableName = "DaImage";
                AddColumns(this,
                    "UniKCd", typeof(long),
                    "Uuid", typeof(string),
                    "status", typeof(short),
                    "imageRoll", typeof(short),
                    "GroupNo", typeof(long),
                    "RelationNo", typeof(long),
                    "JunNo", typeof(short),
                    "Kind", typeof(int),
                    "EviNo", typeof(string),
                    "Edited", typeof(int),
                    "FileName", typeof(string),
                    "FileNameThumb", typeof(string),
                    "UserMemo", typeof(string),
                    "JoinInfo", typeof(string),
                    "LeadJoin", typeof(string),
                    "expand", typeof(bool),
                    "dent_no", typeof(int),
                    "gyo_no", typeof(int),
                    "dent_date", typeof(int),
                    "dr_kmk_code", typeof(int),
                    "dr_kmk_name", typeof(string),
                    "dr_hoj_kmk_code", typeof(int),
                    "dr_hoj_kmk_name", typeof(string),
                    "dr_bmn_code", typeof(int),
                    "dr_bmn_name", typeof(string),
                    "dr_kazei_kubun_code", typeof(int),
                    "dr_jigyo_bunrui_code", typeof(int),
                    "dr_zei_shori_code", typeof(int),
                    "dr_keikasochi_code", typeof(string),
                    "dr_zeiritsu", typeof(string),
                    "dr_kingaku", typeof(long),
                    "dr_shohizei", typeof(long),
                    "cr_kmk_code", typeof(int),
                    "cr_kmk_name", typeof(string),
                    "cr_hoj_kmk_code", typeof(int),
                    "cr_hoj_kmk_name", typeof(string),
                    "cr_bmn_code", typeof(int),
                    "cr_bmn_name", typeof(string),
                    "cr_kazei_kubun_code", typeof(int),
                    "cr_jigyo_bunrui_code", typeof(int),
                    "cr_zei_shori_code", typeof(int),
                    "cr_keikasochi_code", typeof(string),
                    "cr_zeiritsu", typeof(string),
                    "cr_kingaku", typeof(long),
                    "cr_shohizei", typeof(long),
                    "tekiyo", typeof(string),
                    "hojo_tekiyo", typeof(string),
                    "memo", typeof(string),
                    "fusen1", typeof(int),
                    "fusen2", typeof(int),
                    "dent_shubetsu", typeof(int),
                    "predict_id", typeof(string),
                    "transaction_no", typeof(string));
            }

            public DaImageRow NewDaImageRow()
            {
                return (DaImageRow)this.NewRow();
            }

            public new DaImageRow[] Select(string filterExpression, string sort)
            {
                return (DaImageRow[])base.Select(filterExpression, sort);
            }

            protected override DataTable CreateInstance()
            {
                return new DaImageDataTable();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new DaImageRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(DaImageRow);
            }
        }

        /// <summary>
        /// DaImage行
        /// </summary>
        public partial class DaImageRow : DataRow
        {
            internal DaImageRow(DataRowBuilder builder) : base(builder)
            {
            }

            public long UniKCd { get { return (long)this["UniKCd"]; } set { this["UniKCd"] = value; } } // 証憑管理番号
            public string Uuid { get { return (string)this["Uuid"]; } set { this["Uuid"] = value; } } // 証憑UUID
            public short status { get { return (short)this["status"]; } set { this["status"] = value; } } // 状態（E_IMAGE_STATUS・紐付状態）
            public short imageRoll { get { return (short)this["imageRoll"]; } set { this["imageRoll"] = value; } } // 回転
            public long GroupNo { get { return (long)this["GroupNo"]; } set { this["GroupNo"] = value; } } // グループ番号
            public long RelationNo { get { return (long)this["RelationNo"]; } set { this["RelationNo"] = value; } } // 関連番号
            public short JunNo { get { return (short)this["JunNo"]; } set { this["JunNo"] = value; } } // グループ内の順番
            public int Kind { get { return (int)this["Kind"]; } set { this["Kind"] = value; } } // 種別（1:画像 2:添付）
            public string EviNo { get { return (string)this["EviNo"]; } set { this["EviNo"] = value; } } // 証憑番号
            public int Edited { get { return (int)this["Edited"]; } set { this["Edited"] = value; } } // 編集済
            public string FileName { get { return (string)this["FileName"]; } set { this["FileName"] = value; } } // ファイル
            public string FileNameThumb { get { return (string)this["FileNameThumb"]; } set { this["FileNameThumb"] = value; } } // サムネイルファイル
            public string UserMemo { get { return (string)this["UserMemo"]; } set { this["UserMemo"] = value; } } // メモ
            public string JoinInfo { get { return (string)this["JoinInfo"]; } set { this["JoinInfo"] = value; } } // 結合情報（頁/頁数）
            public string LeadJoin { get { return (string)this["LeadJoin"]; } set { this["LeadJoin"] = value; } } // 結合先頭の証憑番号
            public bool expand { get { return (bool)this["expand"]; } set { this["expand"] = value; } } // 結合展開中
            public int dent_no { get { return (int)this["dent_no"]; } set { this["dent_no"] = value; } }
            public int gyo_no { get { return (int)this["gyo_no"]; } set { this["gyo_no"] = value; } }
            public int dent_date { get { return (int)this["dent_date"]; } set { this["dent_date"] = value; } }
            public int dr_kmk_code { get { return (int)this["dr_kmk_code"]; } set { this["dr_kmk_code"] = value; } }
            public string dr_kmk_name { get { return (string)this["dr_kmk_name"]; } set { this["dr_kmk_name"] = value; } }
            public int dr_hoj_kmk_code { get { return (int)this["dr_hoj_kmk_code"]; } set { this["dr_hoj_kmk_code"] = value; } }
            public string dr_hoj_kmk_name { get { return (string)this["dr_hoj_kmk_name"]; } set { this["dr_hoj_kmk_name"] = value; } }
            public int dr_bmn_code { get { return (int)this["dr_bmn_code"]; } set { this["dr_bmn_code"] = value; } }
            public string dr_bmn_name { get { return (string)this["dr_bmn_name"]; } set { this["dr_bmn_name"] = value; } }
            public int dr_kazei_kubun_code { get { return (int)this["dr_kazei_kubun_code"]; } set { this["dr_kazei_kubun_code"] = value; } }
            public int dr_jigyo_bunrui_code { get { return (int)this["dr_jigyo_bunrui_code"]; } set { this["dr_jigyo_bunrui_code"] = value; } }
            public int dr_zei_shori_code { get { return (int)this["dr_zei_shori_code"]; } set { this["dr_zei_shori_code"] = value; } }
            public string dr_keikasochi_code { get { return (string)this["dr_keikasochi_code"]; } set { this["dr_keikasochi_code"] = value; } }
            public string dr_zeiritsu { get { return (string)this["dr_zeiritsu"]; } set { this["dr_zeiritsu"] = value; } }
            public long dr_kingaku { get { return (long)this["dr_kingaku"]; } set { this["dr_kingaku"] = value; } }
            public long dr_shohizei { get { return (long)this["dr_shohizei"]; } set { this["dr_shohizei"] = value; } }
            public int cr_kmk_code { get { return (int)this["cr_kmk_code"]; } set { this["cr_kmk_code"] = value; } }
            public string cr_kmk_name { get { return (string)this["cr_kmk_name"]; } set { this["cr_kmk_name"] = value; } }
            public int cr_hoj_kmk_code { get { return (int)this["cr_hoj_kmk_code"]; } set { this["cr_hoj_kmk_code"] = value; } }
            public string cr_hoj_kmk_name { get { return (string)this["cr_hoj_kmk_name"]; } set { this["cr_hoj_kmk_name"] = value; } }
            public int cr_bmn_code { get { return (int)this["cr_bmn_code"]; } set { this["cr_bmn_code"] = value; } }
            public string cr_bmn_name { get { return (string)this["cr_bmn_name"]; } set { this["cr_bmn_name"] = value; } }
            public int cr_kazei_kubun_code { get { return (int)this["cr_kazei_kubun_code"]; } set { this["cr_kazei_kubun_code"] = value; } }
            public int cr_jigyo_bunrui_code { get { return (int)this["cr_jigyo_bunrui_code"]; } set { this["cr_jigyo_bunrui_code"] = value; } }
            public int cr_zei_shori_code { get { return (int)this["cr_zei_shori_code"]; } set { this["cr_zei_shori_code"] = value; } }
            public string cr_keikasochi_code { get { return (string)this["cr_keikasochi_code"]; } set { this["cr_keikasochi_code"] = value; } }
            public string cr_zeiritsu { get { return (string)this["cr_zeiritsu"]; } set { this["cr_zeiritsu"] = value; } }
            public long cr_kingaku { get { return (long)this["cr_kingaku"]; } set { this["cr_kingaku"] = value; } }
            public long cr_shohizei { get { return (long)this["cr_shohizei"]; } set { this["cr_shohizei"] = value; } }
            public string tekiyo { get { return (string)this["tekiyo"]; } set { this["tekiyo"] = value; } }
            public string hojo_tekiyo { get { return (string)this["hojo_tekiyo"]; } set { this["hojo_tekiyo"] = value; } }
            public string memo { get { return (string)this["memo"]; } set { this["memo"] = value; } }
            public int fusen1 { get { return (int)this["fusen1"]; } set { this["fusen1"] = value; } }
            public int fusen2 { get { return (int)this["fusen2"]; } set { this["fusen2"] = value; } }
            public int dent_shubetsu { get { return (int)this["dent_shubetsu"]; } set { this["dent_shubetsu"] = value; } }
            public string predict_id { get { return (string)this["predict_id"]; } set { this["predict_id"] = value; } }
            public string transaction_no { get { return (string)this["transaction_no"]; } set { this["transaction_no"] = value; } }
        }

        /// <summary>
        /// DaLinkテーブル
        /// </summary>
        public partial class DaLinkDataTable : TypedTableBase<DaLinkRow>
        {
            public DaLinkDataTable()
            {
                this.TableName = "DaLink";
                AddColumns(this,
                    "UniKCd", typeof(long),
                    "Uuid", typeof(string),
                    "SwkSerNo", typeof(int),
                    "denno", typeof(int),
                    "status", typeof(short),
                    "GroupNo", typeof(long),
                    "JunNo", typeof(short));
            }

            public DaLinkRow NewDaLinkRow()
            {
                return (DaLinkRow)this.NewRow();
            }

            protected override DataTable CreateInstance()
            {
                return new DaLinkDataTable();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new DaLinkRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(DaLinkRow);
            }
        }

        /// <summary>
        /// DaLink行
        /// </summary>
        public partial class DaLinkRow : DataRow
        {
            internal DaLinkRow(DataRowBuilder builder) : base(builder)
            {
            }

            public long UniKCd { get { return (long)this["UniKCd"]; } set { this["UniKCd"] = value; } } // 証憑管理番号
            public string Uuid { get { return (string)this["Uuid"]; } set { this["Uuid"] = value; } } // 証憑UUID
            public int SwkSerNo { get { return (int)this["SwkSerNo"]; } set { this["SwkSerNo"] = value; } } // 仕訳シーケンス番号
            public int denno { get { return (int)this["denno"]; } set { this["denno"] = value; } } // 伝票番号
            public short status { get { return (short)this["status"]; } set { this["status"] = value; } } // 紐付状態（E_SYOHYO_STATUS）
            public long GroupNo { get { return (long)this["GroupNo"]; } set { this["GroupNo"] = value; } } // グループ番号
            public short JunNo { get { return (short)this["JunNo"]; } set { this["JunNo"] = value; } } // グループ内の順番
        }
    }
}
