using System;
using System.Data;

namespace Evnevo.VM1EX.SyohyoData
{
    /// <summary>
    /// 証憑データ（型指定データセット）
    /// DaImage:証憑画像 DaLink:仕訳と証憑のリンク
    /// </summary>
    public partial class DsSyohyo : DataSet
    {
        private DaImageDataTable _tableDaImage;
        private DaLinkDataTable _tableDaLink;

        public DsSyohyo()
        {
            DataSetName = "DsSyohyo";
            _tableDaImage = new DaImageDataTable();
            _tableDaLink = new DaLinkDataTable();
            Tables.Add(_tableDaImage);
            Tables.Add(_tableDaLink);
        }

        public DaImageDataTable DaImage { get { return _tableDaImage; } }

        public DaLinkDataTable DaLink { get { return _tableDaLink; } }

        /// <summary>
        /// 列を追加（未設定時の値を初期値とする）
        /// </summary>
        private static void AddColumn(DataTable table, string name, Type type, object defaultValue)
        {
            DataColumn col = new DataColumn(name, type);
            col.DefaultValue = defaultValue;
            col.AllowDBNull = false;
            table.Columns.Add(col);
        }

        /// <summary>証憑画像テーブル</summary>
        public partial class DaImageDataTable : TypedTableBase<DaImageRow>
        {
            public DaImageDataTable()
            {
                TableName = "DaImage";
                AddColumn(this, "UniKCd", typeof(long), 0L);
                AddColumn(this, "Uuid", typeof(string), "");
                AddColumn(this, "Kind", typeof(int), 0);
                AddColumn(this, "EviNo", typeof(string), "");
                AddColumn(this, "Edited", typeof(int), 0);
                AddColumn(this, "status", typeof(short), (short)-1);
                AddColumn(this, "imageRoll", typeof(short), (short)0);
                AddColumn(this, "GroupNo", typeof(long), 0L);
                AddColumn(this, "RelationNo", typeof(long), 0L);
                AddColumn(this, "JunNo", typeof(int), 0);
                AddColumn(this, "UserMemo", typeof(string), "");
                AddColumn(this, "JoinInfo", typeof(string), "");
                AddColumn(this, "LeadJoin", typeof(string), "");
                AddColumn(this, "expand", typeof(bool), false);
                AddColumn(this, "FileName", typeof(string), "");
                AddColumn(this, "FileNameThumb", typeof(string), "");
            }

            public DaImageRow NewDaImageRow()
            {
                return (DaImageRow)NewRow();
            }

            /// <summary>条件に合う行を並び順で取得</summary>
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

        /// <summary>証憑画像行</summary>
        public partial class DaImageRow : DataRow
        {
            internal DaImageRow(DataRowBuilder rb) : base(rb)
            {
            }

            public long UniKCd { get { return (long)this["UniKCd"]; } set { this["UniKCd"] = value; } }
            public string Uuid { get { return (string)this["Uuid"]; } set { this["Uuid"] = value; } }
            public int Kind { get { return (int)this["Kind"]; } set { this["Kind"] = value; } }
            public string EviNo { get { return (string)this["EviNo"]; } set { this["EviNo"] = value; } }
            public int Edited { get { return (int)this["Edited"]; } set { this["Edited"] = value; } }
            public short status { get { return (short)this["status"]; } set { this["status"] = value; } }
            public short imageRoll { get { return (short)this["imageRoll"]; } set { this["imageRoll"] = value; } }
            public long GroupNo { get { return (long)this["GroupNo"]; } set { this["GroupNo"] = value; } }
            public long RelationNo { get { return (long)this["RelationNo"]; } set { this["RelationNo"] = value; } }
            public int JunNo { get { return (int)this["JunNo"]; } set { this["JunNo"] = value; } }
            public string UserMemo { get { return (string)this["UserMemo"]; } set { this["UserMemo"] = value ?? ""; } }
            public string JoinInfo { get { return (string)this["JoinInfo"]; } set { this["JoinInfo"] = value ?? ""; } }
            public string LeadJoin { get { return (string)this["LeadJoin"]; } set { this["LeadJoin"] = value ?? ""; } }
            public bool expand { get { return (bool)this["expand"]; } set { this["expand"] = value; } }
            public string FileName { get { return (string)this["FileName"]; } set { this["FileName"] = value ?? ""; } }
            public string FileNameThumb { get { return (string)this["FileNameThumb"]; } set { this["FileNameThumb"] = value ?? ""; } }
        }

        /// <summary>仕訳と証憑のリンクテーブル</summary>
        public partial class DaLinkDataTable : TypedTableBase<DaLinkRow>
        {
            public DaLinkDataTable()
            {
                TableName = "DaLink";
                AddColumn(this, "Uuid", typeof(string), "");
                AddColumn(this, "SwkSerNo", typeof(int), 0);
                AddColumn(this, "denno", typeof(int), 0);
                AddColumn(this, "UniKCd", typeof(long), 0L);
                AddColumn(this, "status", typeof(short), (short)-1);
            }

            public DaLinkRow NewDaLinkRow()
            {
                return (DaLinkRow)NewRow();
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

        /// <summary>仕訳と証憑のリンク行</summary>
        public partial class DaLinkRow : DataRow
        {
            internal DaLinkRow(DataRowBuilder rb) : base(rb)
            {
            }

            public string Uuid { get { return (string)this["Uuid"]; } set { this["Uuid"] = value; } }
            public int SwkSerNo { get { return (int)this["SwkSerNo"]; } set { this["SwkSerNo"] = value; } }
            public int denno { get { return (int)this["denno"]; } set { this["denno"] = value; } }
            public long UniKCd { get { return (long)this["UniKCd"]; } set { this["UniKCd"] = value; } }
            public short status { get { return (short)this["status"]; } set { this["status"] = value; } }
        }
    }
}
