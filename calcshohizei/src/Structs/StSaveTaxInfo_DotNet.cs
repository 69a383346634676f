/*
 * Defines one value type whose fields, in declaration order, describe a native memory block that
 * the interop marshaller copies to and from managed code. Every field except the nested
 * KanpuMeisai carries a MarshalAs attribute that fixes its native form: one-byte I1 values, 8-byte
 * U8 and I8 integers, 8-byte Currency amounts converted from decimal, pointer-sized BSTR strings
 * and two inline fixed arrays. There are no methods. Data moves through Marshal.StructureToPtr and
 * Marshal.PtrToStructure, and BSTRs written by StructureToPtr stay owned by the native block until
 * Marshal.DestroyStructure frees them. Most fields are Currency runs that repeat one name pattern
 * under different numeric suffixes.
 */
using System.Runtime.InteropServices;

namespace calcshohizei.Structs
{
    /// <summary>
    /// No StructLayout attribute is given, so the C# default LayoutKind.Sequential applies. Native
    /// offsets follow declaration order, with padding to each field's alignment under the default
    /// packing. Reordering, inserting or removing any field shifts every later offset, so each
    /// change here must be matched on the native side. ComVisible(true) exposes the type to COM
    /// type-library export. The struct is not blittable: a decimal is 16 bytes in managed memory
    /// but Currency is 8 bytes natively, and strings become pointers. Copy it with the Marshal
    /// class, and take its native size from Marshal.SizeOf rather than sizeof.
    /// </summary>
    [ComVisible(true)]
    public  struct StSaveTaxInfo_DotNet
    {
        /// <summary>
        /// Nine one-byte fields open the block at native offsets 0 through 8. UnmanagedType.I1
        /// names a signed one-byte slot while the managed type is byte. The marshaller copies the
        /// eight bits unchanged, so managed code always sees 0 to 255 and a native signed reader
        /// sees the same bit pattern. Keeping byte fields next to each other lets them share one
        /// alignment unit instead of each being padded to the width of the wider field that
        /// follows.
        /// </summary>
        [MarshalAs(UnmanagedType.I1)]
        public byte nInitFlg                ;
        [MarshalAs(UnmanagedType.I1)]
        public byte nShinkokuKbn            ;
        [MarshalAs(UnmanagedType.I1)]         
        public byte   nKeitaiKbn               ;
        [MarshalAs(UnmanagedType.I1)]         
        public byte   nKazeiKbn                ;
        [MarshalAs(UnmanagedType.I1)]         
        public byte   nShirKojo                ;
        [MarshalAs(UnmanagedType.I1)]         
        public byte   nJigyoKbn                ;
        [MarshalAs(UnmanagedType.I1)]         
        public byte   nUrgTumiage              ;
        [MarshalAs(UnmanagedType.I1)]         
        public byte   nShirTumiage             ;
        /// <summary>
        /// Last of the leading one-byte run, at offset 8. The marshaller inserts seven padding
        /// bytes after it so that the next ulong can start on an 8-byte boundary; one-byte fields
        /// added here would fill that gap without moving anything below.
        /// </summary>
        [MarshalAs(UnmanagedType.I1)]         
        public byte   nKeikaFlg                ;
        /// <summary>
        /// UnmanagedType.U8 maps this ulong to an 8-byte unsigned integer. With default packing it
        /// is 8-aligned, so after the nine bytes ending at offset 8 it lands at offset 16. The six
        /// 8-byte fields that follow sit at 24, 32, 40, 48, 56 and 64, and the run ends at 72.
        /// Nothing in this code says how these numbers are encoded, so any convention for them
        /// lives with the code that fills and reads the struct.
        /// </summary>
        [MarshalAs(UnmanagedType.U8)]         
        public ulong nKaikeiKikanSt         ;
        [MarshalAs(UnmanagedType.U8)]         
        public ulong nKaikeiKikanEd         ;
        [MarshalAs(UnmanagedType.U8)]         
        public ulong nKazeiKikanSt          ;
        [MarshalAs(UnmanagedType.U8)]         
        public ulong nKazeiKikanEd          ;
        /// <summary>
        /// The fifth 8-byte value of the run, at offset 48. U8 copies the ulong bit for bit, so the
        /// managed range is 0 through 18,446,744,073,709,551,615, with no sign and no scaling.
        /// </summary>
        [MarshalAs(UnmanagedType.U8)]         
        public ulong nShinkokuDay           ;
        /// <summary>
        /// nSumSt and nSumEd sit at offsets 56 and 64. Nothing here ties them to the one-byte
        /// nSumStMonth and nSumEdMonth declared just below; any link between the two pairs has to
        /// be kept by the code that assigns them.
        /// </summary>
        [MarshalAs(UnmanagedType.U8)]         
        public ulong nSumSt                 ;
        [MarshalAs(UnmanagedType.U8)]         
        public ulong nSumEd                 ;
        /// <summary>
        /// Three one-byte fields at offsets 72, 73 and 74. Because nTyukanSt below is 8-aligned,
        /// offsets 75 to 79 are padding. Up to five more byte fields could go here without moving
        /// any later offset; a sixth would push nTyukanSt from 80 to 88.
        /// </summary>
        [MarshalAs(UnmanagedType.I1)]         
        public byte   nSumStMonth              ;
        [MarshalAs(UnmanagedType.I1)]         
        public byte   nSumEdMonth              ;
        [MarshalAs(UnmanagedType.I1)]         
        public byte   nTyukanKes               ;
        /// <summary>
        /// Another pair of 8-byte unsigned values. nTyukanSt is at offset 80 and nTyukanEd at 88,
        /// so this pair ends at 96 under default packing.
        /// </summary>
        [MarshalAs(UnmanagedType.U8)]         
        public ulong nTyukanSt              ;
        [MarshalAs(UnmanagedType.U8)]         
        public ulong nTyukanEd              ;
        /// <summary>
        /// Four one-byte fields at offsets 96 to 99. The BSTR after them is pointer-sized and
        /// pointer-aligned. In a 64-bit process it starts at 104 after four padding bytes; in a
        /// 32-bit process it starts directly at 100. From here on every offset depends on process
        /// bitness, so the native definition must be built for the same bitness as the managed
        /// caller.
        /// </summary>
        [MarshalAs(UnmanagedType.I1)]         
        public byte   nKappuTekiyo             ;
        [MarshalAs(UnmanagedType.I1)]         
        public byte   nNobeTekiyo              ;
        [MarshalAs(UnmanagedType.I1)]         
        public byte   nKouzTekiyo              ;
        [MarshalAs(UnmanagedType.I1)]         
        public byte   nGenkinTekiyo            ;
        /// <summary>
        /// UnmanagedType.BStr stores only a pointer in the block. Marshal.StructureToPtr allocates
        /// a length-prefixed UTF-16 BSTR copy of the string and writes its address here; a null
        /// string is written as a null pointer. That allocation belongs to the native block and is
        /// released by Marshal.DestroyStructure, which must run before the block is freed, or the
        /// string memory is lost. Marshal.PtrToStructure builds a new managed string from the BSTR.
        /// </summary>
        [MarshalAs(UnmanagedType.BStr)]
        public string szZeiriName;
        /// <summary>
        /// Three separate BSTR fields with numbered suffixes follow szZeiriName. Each one is its
        /// own pointer and its own allocation, so splitting a value into parts or joining the parts
        /// back together is the job of the code that fills the struct. In a 64-bit process these
        /// pointers sit at 112, 120 and 128.
        /// </summary>
        [MarshalAs(UnmanagedType.BStr)]
        public string szZeiriTel1;
        [MarshalAs(UnmanagedType.BStr)]
        public string szZeiriTel2;
        [MarshalAs(UnmanagedType.BStr)]
        public string szZeiriTel3;
        /// <summary>
        /// Two one-byte fields wedged between pointers. In a 64-bit process they occupy 136 and
        /// 137, and six padding bytes follow so that szZeimuName starts at 144. In a 32-bit process
        /// they sit at 116 and 117, and szZeimuName starts at 120 after two padding bytes.
        /// </summary>
        [MarshalAs(UnmanagedType.I1)]         
        public byte   nZeiri_30                ;
        [MarshalAs(UnmanagedType.I1)]         
        public byte   nZeiri_33_2              ;
        /// <summary>
        /// Twelve BSTR pointers follow back to back, from szZeimuName to szBankName, with no
        /// padding between them. They take 96 bytes in a 64-bit process (offsets 144 to 239) and 48
        /// bytes in a 32-bit process. Each field that holds a string adds one allocation that
        /// DestroyStructure must free.
        /// </summary>
        [MarshalAs(UnmanagedType.BStr)]
        public string szZeimuName;
        [MarshalAs(UnmanagedType.BStr)]
        public string szNouzeiAdr1;
        [MarshalAs(UnmanagedType.BStr)]
        public string szNouzeiAdr2;
        [MarshalAs(UnmanagedType.BStr)]
        public string szNouzeiTel1;
        [MarshalAs(UnmanagedType.BStr)]
        public string szNouzeiTel2;
        [MarshalAs(UnmanagedType.BStr)]
        public string szNouzeiTel3;
        /// <summary>
        /// szMeisyo, szMeisyoFuri, szDaiName and szDaiNameFuri are independent BSTRs. The similarly
        /// named szMeisyoFuri2 and szDaiNameFuri2 are declared much further down, after the
        /// per-index amount blocks, so code that copies these name strings has to touch both places
        /// in the struct.
        /// </summary>
        [MarshalAs(UnmanagedType.BStr)]
        public string szMeisyo;
        [MarshalAs(UnmanagedType.BStr)]
        public string szMeisyoFuri;
        [MarshalAs(UnmanagedType.BStr)]
        public string szDaiName;
        [MarshalAs(UnmanagedType.BStr)]
        public string szDaiNameFuri;
        /// <summary>
        /// The field's name starts with the doubled prefix szsz. Code that reaches it by name, such
        /// as reflection or a name-based mapping, must use that spelling exactly, because C# member
        /// lookup by string is case- and character-exact.
        /// </summary>
        [MarshalAs(UnmanagedType.BStr)]
        public string szszKeiriName;
        [MarshalAs(UnmanagedType.BStr)]
        public string szBankName;
        /// <summary>
        /// nBankType, szShitenName, nShitenType and nYkinType alternate between one-byte and
        /// pointer fields, so padding appears between them. In a 64-bit process nBankType is at 240
        /// and seven padding bytes put szShitenName at 248. nShitenType and nYkinType then take 256
        /// and 257, and six more padding bytes place szKouzaNo at 264.
        /// </summary>
        [MarshalAs(UnmanagedType.I1)]          
        public byte nBankType               ;
        [MarshalAs(UnmanagedType.BStr)]
        public string szShitenName           ;
        [MarshalAs(UnmanagedType.I1)]          
        public byte nShitenType             ;
        [MarshalAs(UnmanagedType.I1)]          
        public byte nYkinType               ;
        /// <summary>
        /// Four BSTR pointers in a row, from szKouzaNo to szPostKigo2. In a 64-bit process they
        /// occupy 264 through 295, so the first Currency field after them starts on an 8-byte
        /// boundary without padding.
        /// </summary>
        [MarshalAs(UnmanagedType.BStr)]
        public string szKouzaNo;
        [MarshalAs(UnmanagedType.BStr)]
        public string szPostName;
        [MarshalAs(UnmanagedType.BStr)]
        public string szPostKigo1;
        [MarshalAs(UnmanagedType.BStr)]
        public string szPostKigo2;
        /// <summary>
        /// UnmanagedType.Currency converts the 16-byte managed decimal into the 8-byte OLE CY
        /// format: a signed 64-bit integer that holds the value times 10,000. For example,
        /// 1,234.5678 is stored as 12,345,678, and a fifth decimal place as in 1,234.56789 cannot
        /// be kept. Magnitudes beyond about 922,337,203,685,477 cannot be represented and fail to
        /// convert. In a 64-bit process this first Currency field is at 296, which is already
        /// 8-aligned.
        /// </summary>
        [MarshalAs(UnmanagedType.Currency)]         
        public decimal mMemjoAdj_5      ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal mKoteiAdj_5      ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal mTenyoAdj_5      ;
        /// <summary>
        /// The three names above repeat here with suffix 3 in place of suffix 5. Throughout the
        /// older part of the struct, a suffix-5 block is followed by a matching suffix-3 block. The
        /// later blocks with suffixes 8 and 10 repeat the same shape in the same order, so a field
        /// added to one block usually has counterparts in the others.
        /// </summary>
        [MarshalAs(UnmanagedType.Currency)]
        public decimal mMemjoAdj_3      ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal mKoteiAdj_3      ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal mTenyoAdj_3      ;
        /// <summary>
        /// Five standalone Currency amounts without suffix-5 or suffix-3 twins. Each is 8 bytes and
        /// 8-aligned, so the run is exactly 40 contiguous bytes with no padding.
        /// </summary>
        [MarshalAs(UnmanagedType.Currency)]
        public decimal mTyukanNoufu     ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal mTyukanJoto      ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal mKiKakkutei      ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal mKikakuteiJoto   ;
        /// <summary>
        /// A single unsuffixed amount placed between the standalone run and the first suffix-5
        /// block. Like every Currency field it is 8 bytes, so moving it changes the offset of
        /// everything below by 8.
        /// </summary>
        [MarshalAs(UnmanagedType.Currency)]
        public decimal mKijunUrg        ;
        /// <summary>
        /// Start of a 12-field suffix-5 block. Fields appear either as _Nuki/_Zei/_Komi triples or
        /// as single amounts. The struct stores the three members of a triple independently, and no
        /// code here keeps them consistent, so whatever relation a caller expects between them must
        /// be kept where the values are computed.
        /// </summary>
        [MarshalAs(UnmanagedType.Currency)]
        public decimal mKazeiUrg_Nuki5  ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal mKazeiUrg_Zei5   ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal mKazeiUrg_Komi5  ;
        /// <summary>
        /// Three single amounts inside the suffix-5 block between the forward triple and the Hen
        /// triple. Each has a suffix-3 counterpart at the same position in the next block.
        /// </summary>
        [MarshalAs(UnmanagedType.Currency)]
        public decimal mMenzeiUrg5      ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal mYukaUrg5        ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal mHikazeiUrg5     ;
        /// <summary>
        /// The Hen triple repeats the _Nuki/_Zei/_Komi shape of mKazeiUrg_*5 above. Both triples
        /// are stored separately and nothing here links one to the other.
        /// </summary>
        [MarshalAs(UnmanagedType.Currency)]
        public decimal mKazeiUrgHen_Nuki5;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal mKazeiUrgHen_Zei5;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal mKazeiUrgHen_Komi5;
        /// <summary>
        /// Two single Hen amounts close the Hen part of the suffix-5 block, before the final
        /// mYusyutsu5.
        /// </summary>
        [MarshalAs(UnmanagedType.Currency)]
        public decimal mMenzeiUrgHen5;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal mHikazeiUrgHen5;
        /// <summary>
        /// Last field of the 12-field, 96-byte suffix-5 block that starts at mKazeiUrg_Nuki5.
        /// </summary>
        [MarshalAs(UnmanagedType.Currency)]
        public decimal mYusyutsu5;
        /// <summary>
        /// The suffix-3 block mirrors the suffix-5 block field for field and in the same order. It
        /// is also 12 Currency fields, or 96 bytes. Code that copies one block to the other
        /// position by position relies on that order staying identical.
        /// </summary>
        [MarshalAs(UnmanagedType.Currency)]
        public decimal mKazeiUrg_Nuki3;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal mKazeiUrg_Zei3;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal mKazeiUrg_Komi3;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal mMenzeiUrg3;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal mYukaUrg3;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal mHikazeiUrg3;
        /// <summary>
        /// The Hen triple of the suffix-3 block, at the same relative position (seventh to ninth
        /// field) as mKazeiUrgHen_*5 in its block.
        /// </summary>
        [MarshalAs(UnmanagedType.Currency)]
        public decimal mKazeiUrgHen_Nuki3;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal mKazeiUrgHen_Zei3;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal mKazeiUrgHen_Komi3;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal mMenzeiUrgHen3;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal mHikazeiUrgHen3;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal mYusyutsu3;
        /// <summary>
        /// Start of a 37-field suffix-5 block of Currency amounts, 296 bytes in total. It holds
        /// three forward triples (Kz, HKz, Kyo), three YuNyu triples, the single mHikazSir5, three
        /// Hen triples and three YuNyuSirHen triples. The same 37-field shape recurs for suffixes
        /// 3, 8 and 10 further down.
        /// </summary>
        [MarshalAs(UnmanagedType.Currency)]
        public decimal mKzSirKzUrg_Nuki5;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal mKzSirKzUrg_Zei5;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal mKzSirKzUrg_Komi5;
        /// <summary>
        /// The HKz triple. It sits between the Kz and Kyo triples, and that Kz, HKz, Kyo order is
        /// kept in every block that uses these three prefixes.
        /// </summary>
        [MarshalAs(UnmanagedType.Currency)]
        public decimal mKzSirHKzUrg_Nuki5;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal mKzSirHKzUrg_Zei5;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal mKzSirHKzUrg_Komi5;
        /// <summary>
        /// The Kyo triple completes the first three triples of this block; the YuNyu triples that
        /// follow repeat the same Kz, HKz, Kyo order.
        /// </summary>
        [MarshalAs(UnmanagedType.Currency)]
        public decimal mKzSirKyoUrg_Nuki5;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal mKzSirKyoUrg_Zei5;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal mKzSirKyoUrg_Komi5;
        /// <summary>
        /// The YuNyu triples name the prefix after YuNyuSir (as in mYuNyuSirKzUrg). The return-side
        /// names further down put it in front instead (mKzYuNyuSirHen). Searches or name-based
        /// mappings need both spellings.
        /// </summary>
        [MarshalAs(UnmanagedType.Currency)]
        public decimal mYuNyuSirKzUrg_Nuki5;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal mYuNyuSirKzUrg_Zei5;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal mYuNyuSirKzUrg_Komi5;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal mYuNyuSirHKzUrg_Nuki5;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal mYuNyuSirHKzUrg_Zei5;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal mYuNyuSirHKzUrg_Komi5;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal mYuNyuSirKyoUrg_Nuki5;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal mYuNyuSirKyoUrg_Zei5;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal mYuNyuSirKyoUrg_Komi5;
        /// <summary>
        /// A single amount in the middle of the 37-field block, with no _Nuki/_Zei/_Komi split. It
        /// is the only non-triple field in this block.
        /// </summary>
        [MarshalAs(UnmanagedType.Currency)]
        public decimal mHikazSir5;
        /// <summary>
        /// First of the three Hen triples. They use the same Kz, HKz, Kyo order as the forward
        /// triples above, with Hen inserted after KzSir in each name.
        /// </summary>
        [MarshalAs(UnmanagedType.Currency)]
        public decimal mKzSirHenKzUrg_Nuki5;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal mKzSirHenKzUrg_Zei5;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal mKzSirHenKzUrg_Komi5;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal mKzSirHenHKzUrg_Nuki5;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal mKzSirHenHKzUrg_Zei5;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal mKzSirHenHKzUrg_Komi5;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal mKzSirHenKyoUrg_Nuki5;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal mKzSirHenKyoUrg_Zei5;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal mKzSirHenKyoUrg_Komi5;
        /// <summary>
        /// The last three triples of the block put Kz, HiKz or Kyo in front of YuNyuSirHen. Note
        /// the HiKz spelling here against the HKz spelling used elsewhere; lookups by name must
        /// match each spelling exactly.
        /// </summary>
        [MarshalAs(UnmanagedType.Currency)]
        public decimal mKzYuNyuSirHen_Nuki5;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal mKzYuNyuSirHen_Zei5;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal mKzYuNyuSirHen_Komi5;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal mHiKzYuNyuSirHen_Nuki5;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal mHiKzYuNyuSirHen_Zei5;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal mHiKzYuNyuSirHen_Komi5;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal mKyoYuNyuSirHen_Nuki5;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal mKyoYuNyuSirHen_Zei5;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal mKyoYuNyuSirHen_Komi5;
        /// <summary>
        /// The suffix-3 counterpart of the 37-field block, in the same order. Because both blocks
        /// have identical shape, a field's offset in this block is its offset in the suffix-5 block
        /// plus 296 bytes.
        /// </summary>
        [MarshalAs(UnmanagedType.Currency)]
        public decimal mKzSirKzUrg_Nuki3;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal mKzSirKzUrg_Zei3;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal mKzSirKzUrg_Komi3;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal mKzSirHKzUrg_Nuki3;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal mKzSirHKzUrg_Zei3;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal mKzSirHKzUrg_Komi3;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal mKzSirKyoUrg_Nuki3;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal mKzSirKyoUrg_Zei3;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal mKzSirKyoUrg_Komi3;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal mYuNyuSirKzUrg_Nuki3;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal mYuNyuSirKzUrg_Zei3;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal mYuNyuSirKzUrg_Komi3;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal mYuNyuSirHKzUrg_Nuki3;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal mYuNyuSirHKzUrg_Zei3;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal mYuNyuSirHKzUrg_Komi3;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal mYuNyuSirKyoUrg_Nuki3;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal mYuNyuSirKyoUrg_Zei3;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal mYuNyuSirKyoUrg_Komi3;
        /// <summary>
        /// mHikazSir3 holds the same middle position as mHikazSir5: the nineteenth field of its
        /// block, after six triples.
        /// </summary>
        [MarshalAs(UnmanagedType.Currency)]
        public decimal mHikazSir3;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal mKzSirHenKzUrg_Nuki3;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal mKzSirHenKzUrg_Zei3;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal mKzSirHenKzUrg_Komi3;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal mKzSirHenHKzUrg_Nuki3;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal mKzSirHenHKzUrg_Zei3;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal mKzSirHenHKzUrg_Komi3;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal mKzSirHenKyoUrg_Nuki3;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal mKzSirHenKyoUrg_Zei3;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal mKzSirHenKyoUrg_Komi3;
        /// <summary>
        /// The three YuNyuSirHen triples close the suffix-3 block, mirroring mKzYuNyuSirHen_*5
        /// through mKyoYuNyuSirHen_*5.
        /// </summary>
        [MarshalAs(UnmanagedType.Currency)]
        public decimal mKzYuNyuSirHen_Nuki3;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal mKzYuNyuSirHen_Zei3;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal mKzYuNyuSirHen_Komi3;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal mHiKzYuNyuSirHen_Nuki3;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal mHiKzYuNyuSirHen_Zei3;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal mHiKzYuNyuSirHen_Komi3;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal mKyoYuNyuSirHen_Nuki3;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal mKyoYuNyuSirHen_Zei3;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal mKyoYuNyuSirHen_Komi3;
        /// <summary>
        /// Four triples (Son and Kai for suffix 5, then Son and Kai for suffix 3), 12 Currency
        /// fields or 96 bytes. Each member is stored on its own, with no computed link.
        /// </summary>
        [MarshalAs(UnmanagedType.Currency)]
        public decimal mKasi_Son_Nuki5;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal mKasi_Son_Zei5;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal mKasi_Son_Komi5;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal mKasi_Kai_Nuki5;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal mKasi_Kai_Zei5;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal mKasi_Kai_Komi5;
        /// <summary>
        /// The suffix-3 Son and Kai triples follow the suffix-5 pair in the same order.
        /// </summary>
        [MarshalAs(UnmanagedType.Currency)]
        public decimal mKasi_Son_Nuki3;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal mKasi_Son_Zei3;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal mKasi_Son_Komi3;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal mKasi_Kai_Nuki3;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal mKasi_Kai_Zei3;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal mKasi_Kai_Komi3;
        /// <summary>
        /// Indexed triples mKzUrg1 to mKzUrg5 for suffix 5, 15 fields or 120 bytes. The index
        /// exists only in the names, so code must name each field to reach it. The sixth index,
        /// mKzUrg6, is declared far below next to its suffix-8 and suffix-10 versions, so a walk
        /// over indices 1 to 6 has to pick it up from there.
        /// </summary>
        [MarshalAs(UnmanagedType.Currency)]
        public decimal mKzUrg1_Nuki5;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal mKzUrg1_Zei5;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal mKzUrg1_Komi5;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal mKzUrg2_Nuki5;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal mKzUrg2_Zei5;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal mKzUrg2_Komi5;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal mKzUrg3_Nuki5;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal mKzUrg3_Zei5;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal mKzUrg3_Komi5;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal mKzUrg4_Nuki5;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal mKzUrg4_Zei5;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal mKzUrg4_Komi5;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal mKzUrg5_Nuki5;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal mKzUrg5_Zei5;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal mKzUrg5_Komi5;
        /// <summary>
        /// The suffix-3 run of indexed triples, again indices 1 to 5 in order. It occupies the 120
        /// bytes directly after the suffix-5 run.
        /// </summary>
        [MarshalAs(UnmanagedType.Currency)]
        public decimal mKzUrg1_Nuki3;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal mKzUrg1_Zei3;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal mKzUrg1_Komi3;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal mKzUrg2_Nuki3;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal mKzUrg2_Zei3;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal mKzUrg2_Komi3;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal mKzUrg3_Nuki3;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal mKzUrg3_Zei3;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal mKzUrg3_Komi3;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal mKzUrg4_Nuki3;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal mKzUrg4_Zei3;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal mKzUrg4_Komi3;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal mKzUrg5_Nuki3;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal mKzUrg5_Zei3;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal mKzUrg5_Komi3;
        /// <summary>
        /// The Hen versions of the indexed triples, indices 1 to 5 with suffix 5. The matching
        /// index-6 Hen triples are declared much later, next to mKzUrg6.
        /// </summary>
        [MarshalAs(UnmanagedType.Currency)]
        public decimal mKzUrgHen1_Nuki5;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal mKzUrgHen1_Zei5;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal mKzUrgHen1_Komi5;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal mKzUrgHen2_Nuki5;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal mKzUrgHen2_Zei5;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal mKzUrgHen2_Komi5;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal mKzUrgHen3_Nuki5;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal mKzUrgHen3_Zei5;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal mKzUrgHen3_Komi5;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal mKzUrgHen4_Nuki5;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal mKzUrgHen4_Zei5;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal mKzUrgHen4_Komi5;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal mKzUrgHen5_Nuki5;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal mKzUrgHen5_Zei5;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal mKzUrgHen5_Komi5;
        /// <summary>
        /// Suffix-3 Hen indexed triples, laid out exactly like the suffix-5 set above them.
        /// </summary>
        [MarshalAs(UnmanagedType.Currency)]
        public decimal mKzUrgHen1_Nuki3;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal mKzUrgHen1_Zei3;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal mKzUrgHen1_Komi3;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal mKzUrgHen2_Nuki3;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal mKzUrgHen2_Zei3;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal mKzUrgHen2_Komi3;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal mKzUrgHen3_Nuki3;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal mKzUrgHen3_Zei3;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal mKzUrgHen3_Komi3;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal mKzUrgHen4_Nuki3;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal mKzUrgHen4_Zei3;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal mKzUrgHen4_Komi3;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal mKzUrgHen5_Nuki3;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal mKzUrgHen5_Zei3;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal mKzUrgHen5_Komi3;
        /// <summary>
        /// Two more BSTR pointers, placed after the amount blocks rather than next to the similarly
        /// named fields near the top. Currency ends on an 8-byte boundary, so neither bitness adds
        /// padding before them.
        /// </summary>
        [MarshalAs(UnmanagedType.BStr)]
        public string szMeisyoFuri2;
        [MarshalAs(UnmanagedType.BStr)]
        public string szDaiNameFuri2;
        /// <summary>
        /// Four one-byte fields followed by the szSeiriNo pointer. In a 64-bit process, four
        /// padding bytes follow these bytes so the pointer is 8-aligned; in a 32-bit process the
        /// pointer follows directly. bool-like use of these bytes is up to callers, since each is a
        /// plain byte with 0 to 255 allowed.
        /// </summary>
        [MarshalAs(UnmanagedType.I1)]          
        public byte bChukanNoufu                    ;  //中間納付のみ
        [MarshalAs(UnmanagedType.I1)]          
        public byte  bChukanWari                     ;  //中間納付割額を記;
        [MarshalAs(UnmanagedType.I1)]          
        public byte  bKazeiKikan                     ;  //課税期間
        [MarshalAs(UnmanagedType.I1)]          
        public byte bShinkokuKbn                    ;  //申告区分
        /// <summary>
        /// A lone BSTR. In a 64-bit process it ends on an 8-byte boundary. In a 32-bit process it
        /// starts 4 bytes into an 8-byte unit and also ends on a boundary, so the Currency run
        /// below needs no padding in either case.
        /// </summary>
        [MarshalAs(UnmanagedType.BStr)]
        public string szSeiriNo;
        /// <summary>
        /// Indexed amounts 1 to 5 for suffix 5, then for suffix 3, ten Currency fields in all.
        /// Index 6 for every suffix is declared later as mItakuTesu6_*, apart from these.
        /// </summary>
        [MarshalAs(UnmanagedType.Currency)]          
        public decimal mItakuTesu1_5;
        [MarshalAs(UnmanagedType.Currency)]          
        public decimal mItakuTesu2_5;
        [MarshalAs(UnmanagedType.Currency)]          
        public decimal mItakuTesu3_5;
        [MarshalAs(UnmanagedType.Currency)]          
        public decimal mItakuTesu4_5;
        [MarshalAs(UnmanagedType.Currency)]          
        public decimal mItakuTesu5_5;
        /// <summary>
        /// The suffix-3 half of the indexed run, in the same 1-to-5 order as the suffix-5 half just
        /// above.
        /// </summary>
        [MarshalAs(UnmanagedType.Currency)]          
        public decimal mItakuTesu1_3;
        [MarshalAs(UnmanagedType.Currency)]          
        public decimal mItakuTesu2_3;
        [MarshalAs(UnmanagedType.Currency)]          
        public decimal mItakuTesu3_3;
        [MarshalAs(UnmanagedType.Currency)]          
        public decimal mItakuTesu4_3;
        [MarshalAs(UnmanagedType.Currency)]          
        public decimal mItakuTesu5_3;
        /// <summary>
        /// Four Currency amounts ordered Hikaz_5, Kyo_5, Hikaz_3, Kyo_3, so suffix comes second and
        /// name part first, unlike the triples above.
        /// </summary>
        [MarshalAs(UnmanagedType.Currency)]          
        public decimal mMemjoAdj_Hikaz_5;
        [MarshalAs(UnmanagedType.Currency)]          
        public decimal mMemjoAdj_Kyo_5;
        [MarshalAs(UnmanagedType.Currency)]          
        public decimal mMemjoAdj_Hikaz_3;
        [MarshalAs(UnmanagedType.Currency)]          
        public decimal mMemjoAdj_Kyo_3;
        /// <summary>
        /// Four one-byte fields, then a Currency field. The next field must be 8-aligned, so four
        /// padding bytes follow these bytes in both 32-bit and 64-bit processes. Adding up to four
        /// more byte fields here would use that padding without moving any later offset.
        /// </summary>
        [MarshalAs(UnmanagedType.I1)]
        public byte byKanben;
        [MarshalAs(UnmanagedType.I1)]
        public byte bySoufuFuyo;
        [MarshalAs(UnmanagedType.I1)]
        public byte by95Rule;
        [MarshalAs(UnmanagedType.I1)]
        public byte byShireKojoPrn;
        /// <summary>
        /// Four Currency amounts. Only _Zei members exist for this Tihou group; there are no
        /// matching _Nuki or _Komi fields.
        /// </summary>
        [MarshalAs(UnmanagedType.Currency)]
        public decimal mYuNyuSirTihou_Zei5        ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mYuNyuSirHenTihou_Zei5     ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mYuNyuSirTihou_Zei3        ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mYuNyuSirHenTihou_Zei3     ;
        /// <summary>
        /// byInfoVer is a single byte between a Currency field and a BSTR. In a 64-bit process
        /// seven padding bytes follow it before dummy; in a 32-bit process three. Code that
        /// branches on this byte can only see values 0 to 255.
        /// </summary>
        [MarshalAs(UnmanagedType.I1)]
        public byte    byInfoVer;
        /// <summary>
        /// Like every BStr field, this pointer receives a fresh BSTR from StructureToPtr when the
        /// string is non-null and a null pointer otherwise, and that memory must be released with
        /// DestroyStructure.
        /// </summary>
        [MarshalAs(UnmanagedType.BStr)]
        public string dummy;
        /// <summary>
        /// Four one-byte fields directly after a pointer. They start pointer-aligned, and the
        /// Torihiki array after them begins wherever its element type's alignment requires.
        /// </summary>
        [MarshalAs(UnmanagedType.I1)]
        public byte    byKeiriHosiki      ;
        [MarshalAs(UnmanagedType.I1)]
        public byte bySoneki_Keiri;
        [MarshalAs(UnmanagedType.I1)]
        public byte byShisan_Keiri;
       
        [MarshalAs(UnmanagedType.I1)]
        public byte   byShiire_Keiri      ;
        /// <summary>
        /// ByValArray with SizeConst = 8 embeds eight StTorihikiGakuDotNet_Info elements inline
        /// instead of storing a pointer. The native size grows by eight times the element's
        /// marshalled size. The managed array must be allocated with eight elements before
        /// StructureToPtr, because an embedded array whose length does not match the declared
        /// length fails to marshal. PtrToStructure produces an array of eight elements.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public StTorihikiGakuDotNet_Info[] Torihiki;
        /// <summary>
        /// A Currency amount followed by a BSTR. No padding is needed between them, because an
        /// 8-byte Currency leaves the next field on a pointer boundary in either bitness.
        /// </summary>
        [MarshalAs(UnmanagedType.Currency)]
        public decimal  mShireKojoZei      ;
        [MarshalAs(UnmanagedType.BStr)]
        public string    szSyotokuType      ;
        /// <summary>
        /// A one-byte field between two BSTRs. In a 64-bit process seven padding bytes follow it so
        /// that szKanpuEtc is 8-aligned; in a 32-bit process three.
        /// </summary>
        [MarshalAs(UnmanagedType.I1)]
        public byte    byKanpuRiyu        ;
        [MarshalAs(UnmanagedType.BStr)]
        public string    szKanpuEtc         ;
        /// <summary>
        /// Ten StKazeiShireMeisaiDotNet_Info elements are embedded inline. The same rule applies as
        /// for Torihiki: allocate the managed array with exactly ten elements before marshalling,
        /// and expect ten back after PtrToStructure. Every element's marshalled size multiplies by
        /// ten in the total struct size.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
        public StKazeiShireMeisaiDotNet_Info[] Kazeishire_Mei;
        /// <summary>
        /// A BSTR, then a single byte, then another BSTR. The byte costs a full pointer width once
        /// padding is counted: 8 bytes in a 64-bit process, 4 in a 32-bit one.
        /// </summary>
        [MarshalAs(UnmanagedType.BStr)]
        public string    szTokusyuJijo      ;

        /// <summary>
        /// A plain byte; any value 0 to 255 round-trips unchanged through I1 marshalling.
        /// </summary>
        [MarshalAs(UnmanagedType.I1)]
        public byte   bybInputVal             ;

        /// <summary>
        /// A trailing BSTR slot before the nested struct. Being a pointer, it stays one pointer
        /// wide no matter how long the string is.
        /// </summary>
        [MarshalAs(UnmanagedType.BStr)]
        public string dummy2                           ;  /*追加は64byteに収まるように */
        /// <summary>
        /// The nested struct is embedded by value without a MarshalAs attribute, so its fields are
        /// laid out inline according to StKanpuMeisaiDotNet_Info's own declaration and attributes.
        /// Any change to that struct shifts every offset after this point, including all the
        /// suffix-8 and suffix-10 amounts below.
        /// </summary>
        public StKanpuMeisaiDotNet_Info KanpuMeisai;       /* 還付申告明細 */

        /// <summary>
        /// Start of the amounts with suffixes 8 and 10. These six fields mirror mMemjoAdj_5 through
        /// mTenyoAdj_3, with 8 in the position of 5 and 10 in the position of 3. The same
        /// positional swap holds for the blocks that follow, so code mapping the old blocks onto
        /// the new ones can pair them by position.
        /// </summary>
        [MarshalAs(UnmanagedType.Currency)]
        public decimal mMemjoAdj_8                ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKoteiAdj_8                ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mTenyoAdj_8                ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mMemjoAdj_10               ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKoteiAdj_10               ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mTenyoAdj_10               ;
        /// <summary>
        /// A 12-field suffix-8 block with the same order as the suffix-5 block at mKazeiUrg_Nuki5:
        /// a triple, three singles, a Hen triple, two Hen singles and mYusyutsu8.
        /// </summary>
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKazeiUrg_Nuki8            ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKazeiUrg_Zei8             ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKazeiUrg_Komi8            ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mMenzeiUrg8                ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mYukaUrg8                  ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mHikazeiUrg8               ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKazeiUrgHen_Nuki8         ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKazeiUrgHen_Zei8          ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKazeiUrgHen_Komi8         ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mMenzeiUrgHen8             ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mHikazeiUrgHen8            ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mYusyutsu8                 ;
        /// <summary>
        /// The suffix-10 version of the 12-field block, again in the same field order, 96 bytes
        /// directly after the suffix-8 block.
        /// </summary>
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKazeiUrg_Nuki10           ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKazeiUrg_Zei10            ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKazeiUrg_Komi10           ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mMenzeiUrg10               ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mYukaUrg10                 ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mHikazeiUrg10              ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKazeiUrgHen_Nuki10        ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKazeiUrgHen_Zei10         ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKazeiUrgHen_Komi10        ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mMenzeiUrgHen10            ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mHikazeiUrgHen10           ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mYusyutsu10                ;
        /// <summary>
        /// A 37-field suffix-8 block with the same shape as the suffix-5 one at mKzSirKzUrg_Nuki5:
        /// six triples, mHikazSir8, then six more triples. It is 296 bytes long.
        /// </summary>
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirKzUrg_Nuki8          ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirKzUrg_Zei8           ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirKzUrg_Komi8          ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirHKzUrg_Nuki8         ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirHKzUrg_Zei8          ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirHKzUrg_Komi8         ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirKyoUrg_Nuki8         ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirKyoUrg_Zei8          ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirKyoUrg_Komi8         ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mYuNyuSirKzUrg_Nuki8       ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mYuNyuSirKzUrg_Zei8        ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mYuNyuSirKzUrg_Komi8       ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mYuNyuSirHKzUrg_Nuki8      ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mYuNyuSirHKzUrg_Zei8       ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mYuNyuSirHKzUrg_Komi8      ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mYuNyuSirKyoUrg_Nuki8      ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mYuNyuSirKyoUrg_Zei8       ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mYuNyuSirKyoUrg_Komi8      ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mHikazSir8                 ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirHenKzUrg_Nuki8       ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirHenKzUrg_Zei8        ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirHenKzUrg_Komi8       ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirHenHKzUrg_Nuki8      ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirHenHKzUrg_Zei8       ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirHenHKzUrg_Komi8      ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirHenKyoUrg_Nuki8      ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirHenKyoUrg_Zei8       ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirHenKyoUrg_Komi8      ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzYuNyuSirHen_Nuki8       ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzYuNyuSirHen_Zei8        ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzYuNyuSirHen_Komi8       ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mHiKzYuNyuSirHen_Nuki8     ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mHiKzYuNyuSirHen_Zei8      ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mHiKzYuNyuSirHen_Komi8     ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKyoYuNyuSirHen_Nuki8      ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKyoYuNyuSirHen_Zei8       ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKyoYuNyuSirHen_Komi8      ;
        /// <summary>
        /// The suffix-10 37-field block, in the same order as the suffix-8 block above. A field's
        /// offset here is its suffix-8 offset plus 296.
        /// </summary>
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirKzUrg_Nuki10         ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirKzUrg_Zei10          ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirKzUrg_Komi10         ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirHKzUrg_Nuki10        ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirHKzUrg_Zei10         ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirHKzUrg_Komi10        ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirKyoUrg_Nuki10        ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirKyoUrg_Zei10         ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirKyoUrg_Komi10        ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mYuNyuSirKzUrg_Nuki10      ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mYuNyuSirKzUrg_Zei10       ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mYuNyuSirKzUrg_Komi10      ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mYuNyuSirHKzUrg_Nuki10     ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mYuNyuSirHKzUrg_Zei10      ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mYuNyuSirHKzUrg_Komi10     ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mYuNyuSirKyoUrg_Nuki10     ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mYuNyuSirKyoUrg_Zei10      ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mYuNyuSirKyoUrg_Komi10     ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mHikazSir10                ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirHenKzUrg_Nuki10      ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirHenKzUrg_Zei10       ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirHenKzUrg_Komi10      ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirHenHKzUrg_Nuki10     ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirHenHKzUrg_Zei10      ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirHenHKzUrg_Komi10     ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirHenKyoUrg_Nuki10     ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirHenKyoUrg_Zei10      ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirHenKyoUrg_Komi10     ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzYuNyuSirHen_Nuki10      ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzYuNyuSirHen_Zei10       ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzYuNyuSirHen_Komi10      ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mHiKzYuNyuSirHen_Nuki10    ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mHiKzYuNyuSirHen_Zei10     ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mHiKzYuNyuSirHen_Komi10    ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKyoYuNyuSirHen_Nuki10     ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKyoYuNyuSirHen_Zei10      ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKyoYuNyuSirHen_Komi10     ;
        /// <summary>
        /// Son and Kai triples for suffix 8, then for suffix 10, 12 fields mirroring
        /// mKasi_Son_Nuki5 through mKasi_Kai_Komi3.
        /// </summary>
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKasi_Son_Nuki8            ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKasi_Son_Zei8             ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKasi_Son_Komi8            ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKasi_Kai_Nuki8            ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKasi_Kai_Zei8             ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKasi_Kai_Komi8            ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKasi_Son_Nuki10           ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKasi_Son_Zei10            ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKasi_Son_Komi10           ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKasi_Kai_Nuki10           ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKasi_Kai_Zei10            ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKasi_Kai_Komi10           ;
        /// <summary>
        /// Indexed triples 1 to 5 for suffix 8. As in the older blocks, index 6 is not in this run;
        /// it appears later as mKzUrg6_*8.
        /// </summary>
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzUrg1_Nuki8              ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzUrg1_Zei8               ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzUrg1_Komi8              ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzUrg2_Nuki8              ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzUrg2_Zei8               ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzUrg2_Komi8              ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzUrg3_Nuki8              ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzUrg3_Zei8               ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzUrg3_Komi8              ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzUrg4_Nuki8              ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzUrg4_Zei8               ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzUrg4_Komi8              ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzUrg5_Nuki8              ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzUrg5_Zei8               ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzUrg5_Komi8              ;
        /// <summary>
        /// Indexed triples 1 to 5 for suffix 10. The attributes on these lines are the same as the
        /// others, and the uneven spacing of the declarations has no effect on layout.
        /// </summary>
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzUrg1_Nuki10             ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal mKzUrg1_Zei10;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzUrg1_Komi10           ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzUrg2_Nuki10           ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzUrg2_Zei10            ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzUrg2_Komi10           ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzUrg3_Nuki10           ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzUrg3_Zei10            ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzUrg3_Komi10           ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzUrg4_Nuki10           ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzUrg4_Zei10            ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzUrg4_Komi10           ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzUrg5_Nuki10           ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzUrg5_Zei10            ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzUrg5_Komi10           ;
        /// <summary>
        /// The Hen indexed triples 1 to 5 for suffix 8. Their index-6 counterpart, mKzUrgHen6_*8,
        /// comes later.
        /// </summary>
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzUrgHen1_Nuki8           ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzUrgHen1_Zei8            ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzUrgHen1_Komi8           ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzUrgHen2_Nuki8           ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzUrgHen2_Zei8            ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzUrgHen2_Komi8           ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzUrgHen3_Nuki8           ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzUrgHen3_Zei8            ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzUrgHen3_Komi8           ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzUrgHen4_Nuki8           ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzUrgHen4_Zei8            ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzUrgHen4_Komi8           ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzUrgHen5_Nuki8           ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzUrgHen5_Zei8            ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzUrgHen5_Komi8           ;
        /// <summary>
        /// The Hen indexed triples 1 to 5 for suffix 10, in the same order as the suffix-8 set.
        /// </summary>
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzUrgHen1_Nuki10          ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzUrgHen1_Zei10           ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzUrgHen1_Komi10          ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzUrgHen2_Nuki10          ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzUrgHen2_Zei10           ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzUrgHen2_Komi10          ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzUrgHen3_Nuki10          ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzUrgHen3_Zei10           ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzUrgHen3_Komi10          ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzUrgHen4_Nuki10          ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzUrgHen4_Zei10           ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzUrgHen4_Komi10          ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzUrgHen5_Nuki10          ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzUrgHen5_Zei10           ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzUrgHen5_Komi10          ;
        /// <summary>
        /// Indexed amounts 1 to 5 for suffix 8 and then suffix 10, mirroring mItakuTesu1_5 to
        /// mItakuTesu5_3.
        /// </summary>
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mItakuTesu1_8              ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mItakuTesu2_8              ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mItakuTesu3_8              ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mItakuTesu4_8              ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mItakuTesu5_8              ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mItakuTesu1_10             ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mItakuTesu2_10             ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mItakuTesu3_10             ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mItakuTesu4_10             ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mItakuTesu5_10             ;
        /// <summary>
        /// Hikaz and Kyo amounts for suffixes 8 and 10, in the same name-then-suffix order as
        /// mMemjoAdj_Hikaz_5 through mMemjoAdj_Kyo_3.
        /// </summary>
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mMemjoAdj_Hikaz_8          ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mMemjoAdj_Kyo_8            ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mMemjoAdj_Hikaz_10         ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mMemjoAdj_Kyo_10           ;
        /// <summary>
        /// The Tihou _Zei amounts for suffixes 8 and 10, completing the set begun by
        /// mYuNyuSirTihou_Zei5. As there, no _Nuki or _Komi members exist.
        /// </summary>
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mYuNyuSirTihou_Zei8        ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mYuNyuSirHenTihou_Zei8     ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mYuNyuSirTihou_Zei10       ;
       [MarshalAs(UnmanagedType.Currency)]
        public decimal    mYuNyuSirHenTihou_Zei10    ;
       /// <summary>
       /// Index-6 triples are appended here for all four suffixes in the order 3, 5, 8, 10. That
       /// order differs from the earlier blocks, where 5 came before 3 and 8 before 10. Code that
       /// fills index 6 must follow this order rather than reuse the earlier one, or values land in
       /// the wrong slots.
       /// </summary>
       [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzUrg6_Nuki3              ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzUrg6_Zei3               ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzUrg6_Komi3              ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzUrg6_Nuki5              ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzUrg6_Zei5               ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzUrg6_Komi5              ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzUrg6_Nuki8              ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzUrg6_Zei8               ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzUrg6_Komi8              ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzUrg6_Nuki10             ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzUrg6_Zei10              ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzUrg6_Komi10             ;
        /// <summary>
        /// Index-6 Hen triples for suffixes 3, 5, 8 and 10, in the same order as the mKzUrg6 set
        /// just above.
        /// </summary>
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzUrgHen6_Nuki3           ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzUrgHen6_Zei3            ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzUrgHen6_Komi3           ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzUrgHen6_Nuki5           ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzUrgHen6_Zei5            ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzUrgHen6_Komi5           ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzUrgHen6_Nuki8           ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzUrgHen6_Zei8            ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzUrgHen6_Komi8           ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzUrgHen6_Nuki10          ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzUrgHen6_Zei10           ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzUrgHen6_Komi10          ;
        /// <summary>
        /// Index-6 amounts for suffixes 3, 5, 8 and 10, the sixth members of the mItakuTesu runs
        /// declared earlier.
        /// </summary>
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mItakuTesu6_3              ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mItakuTesu6_5              ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mItakuTesu6_8              ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal mItakuTesu6_10             ;
        /// <summary>
        /// Twelve Toku amounts with only _Nuki members: six for suffix 8, then the same six names
        /// for suffix 10. No _Zei or _Komi fields exist for these names, so code that treats every
        /// Toku name as a triple finds no partner fields.
        /// </summary>
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mTokuKzSirKzUrg_Nuki8      ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mTokuKzSirHKzUrg_Nuki8     ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mTokuKzSirKyoUrg_Nuki8     ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mTokuKzSirHenKzUrg_Nuki8   ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mTokuKzSirHenHKzUrg_Nuki8  ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mTokuKzSirHenKyoUrg_Nuki8  ;
        /// <summary>
        /// The suffix-10 half of the Toku set, in the same Kz, HKz, Kyo, HenKz, HenHKz, HenKyo
        /// order as the suffix-8 half.
        /// </summary>
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mTokuKzSirKzUrg_Nuki10     ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mTokuKzSirHKzUrg_Nuki10    ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mTokuKzSirKyoUrg_Nuki10    ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mTokuKzSirHenKzUrg_Nuki10  ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mTokuKzSirHenHKzUrg_Nuki10 ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mTokuKzSirHenKyoUrg_Nuki10 ;
        /// <summary>
        /// The blank line does not detach the attribute; it still applies to bNumberOutPut. Because
        /// this one byte sits between two Currency fields, seven padding bytes follow it in both
        /// 32-bit and 64-bit processes, so it takes 8 bytes of the native block.
        /// </summary>
        [MarshalAs(UnmanagedType.I1)]

        public byte    bNumberOutPut              ;
        /// <summary>
        /// Start of the _Kei block, which exists only for suffix 8. It begins with the same 12
        /// fields as the suffix-8 block at mKazeiUrg_Nuki8, each with _Kei appended, so pairing
        /// code can match names by removing the _Kei suffix.
        /// </summary>
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKazeiUrg_Nuki8_Kei        ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKazeiUrg_Zei8_Kei         ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKazeiUrg_Komi8_Kei        ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mMenzeiUrg8_Kei            ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mYukaUrg8_Kei              ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mHikazeiUrg8_Kei           ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKazeiUrgHen_Nuki8_Kei     ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKazeiUrgHen_Zei8_Kei      ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKazeiUrgHen_Komi8_Kei     ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mMenzeiUrgHen8_Kei         ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mHikazeiUrgHen8_Kei        ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mYusyutsu8_Kei             ;
        /// <summary>
        /// The 37-field purchase shape again, with _Kei appended to each suffix-8 name: six
        /// triples, mHikazSir8_Kei, then six more triples.
        /// </summary>
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirKzUrg_Nuki8_Kei      ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirKzUrg_Zei8_Kei       ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirKzUrg_Komi8_Kei      ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirHKzUrg_Nuki8_Kei     ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirHKzUrg_Zei8_Kei      ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirHKzUrg_Komi8_Kei     ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirKyoUrg_Nuki8_Kei     ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirKyoUrg_Zei8_Kei      ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirKyoUrg_Komi8_Kei     ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mYuNyuSirKzUrg_Nuki8_Kei   ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mYuNyuSirKzUrg_Zei8_Kei    ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mYuNyuSirKzUrg_Komi8_Kei   ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mYuNyuSirHKzUrg_Nuki8_Kei  ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mYuNyuSirHKzUrg_Zei8_Kei   ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mYuNyuSirHKzUrg_Komi8_Kei  ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mYuNyuSirKyoUrg_Nuki8_Kei  ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mYuNyuSirKyoUrg_Zei8_Kei   ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mYuNyuSirKyoUrg_Komi8_Kei  ;
        /// <summary>
        /// The single mHikazSir8_Kei keeps its middle position, after the first six triples, as in
        /// the suffix-8 block.
        /// </summary>
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mHikazSir8_Kei             ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirHenKzUrg_Nuki8_Kei   ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirHenKzUrg_Zei8_Kei    ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirHenKzUrg_Komi8_Kei   ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirHenHKzUrg_Nuki8_Kei  ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirHenHKzUrg_Zei8_Kei   ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirHenHKzUrg_Komi8_Kei  ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirHenKyoUrg_Nuki8_Kei  ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirHenKyoUrg_Zei8_Kei   ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirHenKyoUrg_Komi8_Kei  ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzYuNyuSirHen_Nuki8_Kei   ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzYuNyuSirHen_Zei8_Kei    ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzYuNyuSirHen_Komi8_Kei   ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mHiKzYuNyuSirHen_Nuki8_Kei ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mHiKzYuNyuSirHen_Zei8_Kei  ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mHiKzYuNyuSirHen_Komi8_Kei ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKyoYuNyuSirHen_Nuki8_Kei  ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKyoYuNyuSirHen_Zei8_Kei   ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKyoYuNyuSirHen_Komi8_Kei  ;
        /// <summary>
        /// In this _Kei block the two Tihou _Zei fields come before the Adj fields. In the plain
        /// suffix-8 layout the Adj fields came first, so the _Kei block cannot be copied over by
        /// reusing the suffix-8 field positions.
        /// </summary>
        [MarshalAs(UnmanagedType.Currency)]
        public decimal mYuNyuSirTihou_Zei8_Kei;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mYuNyuSirHenTihou_Zei8_Kei ;
        /// <summary>
        /// Three Adj amounts with _Kei appended, matching mMemjoAdj_8, mKoteiAdj_8 and mTenyoAdj_8
        /// by name.
        /// </summary>
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mMemjoAdj_8_Kei            ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKoteiAdj_8_Kei            ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mTenyoAdj_8_Kei            ;
        /// <summary>
        /// Son and Kai triples for suffix 8 with _Kei appended. No suffix-10 _Kei counterparts
        /// exist.
        /// </summary>
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKasi_Son_Nuki8_Kei        ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKasi_Son_Zei8_Kei         ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKasi_Son_Komi8_Kei        ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKasi_Kai_Nuki8_Kei        ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKasi_Kai_Zei8_Kei         ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKasi_Kai_Komi8_Kei        ;
        /// <summary>
        /// Indexed triples with _Kei appended. Unlike the plain blocks, this run covers indices 1
        /// to 6 consecutively, so mKzUrg6_*8_Kei directly follows index 5 here.
        /// </summary>
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzUrg1_Nuki8_Kei          ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzUrg1_Zei8_Kei           ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzUrg1_Komi8_Kei          ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzUrg2_Nuki8_Kei          ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzUrg2_Zei8_Kei           ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzUrg2_Komi8_Kei          ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzUrg3_Nuki8_Kei          ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzUrg3_Zei8_Kei           ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzUrg3_Komi8_Kei          ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzUrg4_Nuki8_Kei          ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzUrg4_Zei8_Kei           ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzUrg4_Komi8_Kei          ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzUrg5_Nuki8_Kei          ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzUrg5_Zei8_Kei           ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzUrg5_Komi8_Kei          ;
        /// <summary>
        /// The index-6 triple sits inside the run here, not appended later as with mKzUrg6_Nuki8.
        /// </summary>
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzUrg6_Nuki8_Kei          ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzUrg6_Zei8_Kei           ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzUrg6_Komi8_Kei          ;
        /// <summary>
        /// Hen indexed triples 1 to 6 with _Kei appended, again with index 6 in sequence.
        /// </summary>
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzUrgHen1_Nuki8_Kei       ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzUrgHen1_Zei8_Kei        ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzUrgHen1_Komi8_Kei       ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzUrgHen2_Nuki8_Kei       ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzUrgHen2_Zei8_Kei        ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzUrgHen2_Komi8_Kei       ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzUrgHen3_Nuki8_Kei       ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzUrgHen3_Zei8_Kei        ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzUrgHen3_Komi8_Kei       ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzUrgHen4_Nuki8_Kei       ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzUrgHen4_Zei8_Kei        ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzUrgHen4_Komi8_Kei       ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzUrgHen5_Nuki8_Kei       ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzUrgHen5_Zei8_Kei        ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzUrgHen5_Komi8_Kei       ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzUrgHen6_Nuki8_Kei       ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzUrgHen6_Zei8_Kei        ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzUrgHen6_Komi8_Kei       ;
        /// <summary>
        /// Indexed amounts 1 to 6 with _Kei appended, in one contiguous run of 48 bytes.
        /// </summary>
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mItakuTesu1_8_Kei          ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mItakuTesu2_8_Kei          ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mItakuTesu3_8_Kei          ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mItakuTesu4_8_Kei          ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mItakuTesu5_8_Kei          ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mItakuTesu6_8_Kei          ;
        /// <summary>
        /// The last two _Kei amounts, matching mMemjoAdj_Hikaz_8 and mMemjoAdj_Kyo_8 by name.
        /// </summary>
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mMemjoAdj_Hikaz_8_Kei      ;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal mMemjoAdj_Kyo_8_Kei;
        /// <summary>
        /// A one-byte field after the Currency run and before a BSTR. In a 64-bit process seven
        /// padding bytes follow it; in a 32-bit process three.
        /// </summary>
        [MarshalAs(UnmanagedType.I1)]
        public byte iKokureiType;
        /// <summary>
        /// A pointer-wide BSTR slot. As with dummy and dummy2, StructureToPtr allocates for a
        /// non-null string and DestroyStructure frees it.
        /// </summary>
        [MarshalAs(UnmanagedType.BStr)]
        public string dummy3;    /*追加は64byteに収まるように */
        /// <summary>
        /// A C# bool marshalled as I1 occupies one byte. true is written as 1 and false as 0. The
        /// 8-byte nUrg_Tokurei after it forces seven padding bytes here.
        /// </summary>
        [MarshalAs(UnmanagedType.I1)]
        public bool bTokureiKeisan;
        /// <summary>
        /// UnmanagedType.I8 stores a signed 64-bit integer with no scaling. The whole amount 1,234
        /// is stored as 1,234, while the same amount in a Currency field is stored internally as
        /// 12,340,000. Assigning from a decimal needs an explicit cast, which drops any fraction
        /// toward zero: 100.75m becomes 100.
        /// </summary>
        [MarshalAs(UnmanagedType.I8)]
        public long nUrg_Tokurei;
        /// <summary>
        /// Another unscaled signed 64-bit value, directly after nUrg_Tokurei with no padding.
        /// </summary>
        [MarshalAs(UnmanagedType.I8)]
        public long nShir_Tokurei;
        /*追加は64byteに収まるように */

        [MarshalAs(UnmanagedType.BStr)]
        public string    m_10EI_KANI_JigyoKbnKeisan1  ; // 申告書第五表      事業区分1 - 入力フラグ
        
        /// <summary>
        /// m_10EI_KANI_JigyoKbnKeisan1, declared just above, and the next two fields are BSTR
        /// strings, not bytes or bools. Whatever they mark travels as text and allocates BSTR
        /// memory. A null string here reaches native code as a null pointer.
        /// </summary>
        [MarshalAs(UnmanagedType.BStr)]
        public string    m_10EI_KANI_JigyoKbnKeisan2  ; // 申告書第五表      事業区分2 - 入力フラグ

       
        /// <summary>
        /// Third of the three string fields. It is followed by three I8 long fields, so in a 32-bit
        /// process four padding bytes come after this pointer.
        /// </summary>
        [MarshalAs(UnmanagedType.BStr)]
        public string    m_10EI_KANI_JigyoKbnKeisan3; // 申告書第五表      事業区分3 - 入力フラグ
      
        /// <summary>
        /// Three signed 64-bit integers, 8-aligned and back to back, 24 bytes in total.
        /// </summary>
        [MarshalAs(UnmanagedType.I8)]
        public long    m_10EI_KANI_Jigyo1           ; // 申告書第五表      事業区分1 - 区分適用
        [MarshalAs(UnmanagedType.I8)]
        public long    m_10EI_KANI_Jigyo2           ; // 申告書第五表      事業区分2 - 区分適用
        [MarshalAs(UnmanagedType.I8)]
        public long    m_10EI_KANI_Jigyo3           ; // 申告書第五表      事業区分3 - 区分適用
        /// <summary>
        /// Three Currency amounts for index 1, scaled by 10,000 like every Currency field.
        /// </summary>
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    m_10EI_KANI_EDIT4            ; // 申告書第二表      事業区分1 - 課税売上高金額（税抜き）
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    m_10EI_KANI_EDIT5            ; // 申告書第二表      事業区分1 - 課税売上高に係る消費税額
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    m_10EI_KANI_EDIT6            ; // 申告書第二表      事業区分1 - 課税売上に係る対価の返還等の金額（税額）
        /// <summary>
        /// From EDIT7 through EDIT24 the types follow a repeating string, long, long pattern rather
        /// than three Currency values as in EDIT4 to EDIT6. EDIT7 is a BSTR, and EDIT8 and EDIT9
        /// are unscaled 64-bit integers. Code that fills these positions in a loop must switch type
        /// per position, and only whole numbers fit the long fields.
        /// </summary>
        [MarshalAs(UnmanagedType.BStr)]
        public string    m_10EI_KANI_EDIT7            ; // 申告書第二表      事業区分2 - 課税売上高金額（税抜き）
        /// <summary>
        /// An unscaled long. In a 32-bit process it starts after four padding bytes, because the
        /// BSTR before it is only 4 bytes wide.
        /// </summary>
        [MarshalAs(UnmanagedType.I8)]
        public long    m_10EI_KANI_EDIT8            ; // 申告書第二表      事業区分2 - 課税売上高に係る消費税額
        [MarshalAs(UnmanagedType.I8)]
        public long    m_10EI_KANI_EDIT9            ; // 申告書第二表      事業区分2 - 課税売上に係る対価の返還等の金額（税額）
        /// <summary>
        /// The string, long, long pattern repeats here for EDIT10 to EDIT12 and continues in groups
        /// of three up to EDIT24, six groups in all.
        /// </summary>
        [MarshalAs(UnmanagedType.BStr)]
        public string    m_10EI_KANI_EDIT10           ; // 申告書第二表      事業区分3 - 課税売上高金額（税抜き）
        [MarshalAs(UnmanagedType.I8)]
        public long    m_10EI_KANI_EDIT11           ; // 申告書第二表      事業区分3 - 課税売上高に係る消費税額
        [MarshalAs(UnmanagedType.I8)]
        public long    m_10EI_KANI_EDIT12           ; // 申告書第二表      事業区分3 - 課税売上に係る対価の返還等の金額（税額）
        [MarshalAs(UnmanagedType.BStr)]
        public string    m_10EI_KANI_EDIT13           ; // 申告書第二表      事業区分4 - 課税売上高金額（税抜き）
        [MarshalAs(UnmanagedType.I8)]
        public long    m_10EI_KANI_EDIT14           ; // 申告書第二表      事業区分4 - 課税売上高に係る消費税額
        [MarshalAs(UnmanagedType.I8)]
        public long    m_10EI_KANI_EDIT15           ; // 申告書第二表      事業区分4 - 課税売上に係る対価の返還等の金額（税額）
        [MarshalAs(UnmanagedType.BStr)]
        public string    m_10EI_KANI_EDIT16           ; // 申告書第二表      事業区分5 - 課税売上高金額（税抜き）
        [MarshalAs(UnmanagedType.I8)]
        public long    m_10EI_KANI_EDIT17           ; // 申告書第二表      事業区分5 - 課税売上高に係る消費税額
        [MarshalAs(UnmanagedType.I8)]
        public long    m_10EI_KANI_EDIT18           ; // 申告書第二表      事業区分5 - 課税売上に係る対価の返還等の金額（税額）
        [MarshalAs(UnmanagedType.BStr)]
        public string    m_10EI_KANI_EDIT19           ; // 申告書第二表      事業区分6 - 課税売上高金額（税抜き）
        [MarshalAs(UnmanagedType.I8)]
        public long    m_10EI_KANI_EDIT20           ; // 申告書第二表      事業区分6 - 課税売上高に係る消費税額
        [MarshalAs(UnmanagedType.I8)]
        public long    m_10EI_KANI_EDIT21           ; // 申告書第二表      事業区分6 - 課税売上に係る対価の返還等の金額（税額）
        /// <summary>
        /// The sixth and last string, long, long group.
        /// </summary>
        [MarshalAs(UnmanagedType.BStr)]
        public string    m_10EI_KANI_EDIT22           ; // 申告書第二表      事業区分1 - 課税売上高金額（税抜き）
        [MarshalAs(UnmanagedType.I8)]
        public long    m_10EI_KANI_EDIT23           ; // 申告書第二表      事業区分1 - 課税売上高に係る消費税額
        [MarshalAs(UnmanagedType.I8)]
        public long    m_10EI_KANI_EDIT24           ; // 申告書第二表      事業区分1 - 課税売上に係る対価の返還等の金額（税額）
        /// <summary>
        /// Six Currency amounts, EDIT25 to EDIT30, after the mixed-type groups. The long before
        /// them ends 8-aligned, so no padding is needed.
        /// </summary>
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    m_10EI_KANI_EDIT25           ; // 申告書第二表     後事業区分1 - 税率別課税標準額
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    m_10EI_KANI_EDIT26           ; // 申告書第二表     後事業区分2 - 税率別課税標準額
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    m_10EI_KANI_EDIT27           ; // 申告書第二表     後事業区分3 - 税率別課税標準額
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    m_10EI_KANI_EDIT28           ; // 申告書第二表     後事業区分4 - 税率別課税標準額
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    m_10EI_KANI_EDIT29           ; // 申告書第二表     後事業区分5 - 税率別課税標準額
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    m_10EI_KANI_EDIT30           ; // 申告書第二表     後事業区分6 - 税率別課税標準額
        /// <summary>
        /// Three bools, each one byte through I1. The Currency field after them forces five padding
        /// bytes, so together they use 8 bytes.
        /// </summary>
        [MarshalAs(UnmanagedType.I1)]
        public bool    m_10EI_KANI_KeisanKonnanFlg1; // 申告書第二表 税額 番号入る年フラグ（混貸）1
        [MarshalAs(UnmanagedType.I1)]
        public bool    m_10EI_KANI_KeisanKonnanFlg2; // 申告書第二表 税額 番号入る年フラグ（混貸）2
        [MarshalAs(UnmanagedType.I1)]
        public bool    m_10EI_KANI_KeisanKonnanFlg3; // 申告書第二表 税額 番号入る年フラグ（混貸）3
        /// <summary>
        /// Fourteen Currency amounts: six Keigen_JIGYOU fields, six Keigen_HenJIGYOU fields, then
        /// KasiSon and KasiKai. The same 14-field shape repeats right after without Keigen, and
        /// later under the m_KIGEN_ prefix.
        /// </summary>
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    m_10EI_Keigen_JIGYOU1        ; // 申告書第二表（兼用） 事業区分：売上げ税額
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    m_10EI_Keigen_JIGYOU2        ; // 申告書第二表（兼用） 事業区分：売上げに係る対価の返還等の金額（税額）
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    m_10EI_Keigen_JIGYOU3        ; // 申告書第二表（兼用） 事業区分：売上げ税額の合計（割戻し前） 税額	i.g.3
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    m_10EI_Keigen_JIGYOU4        ; // 申告書第二表（兼用） 事業区分：売上げに係る対価の返還等の金額の合計額（割戻し前）（税額）
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    m_10EI_Keigen_JIGYOU5        ; // 申告書第二表（兼用） 事業区分：売上げ税額の合計（割戻し後） 税額	i.g.5
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    m_10EI_Keigen_JIGYOU6        ; // 申告書第二表（兼用） 事業区分：売上げ対価の返還等の金額の合計額（割戻し後） 税額	i.g.6
        /// <summary>
        /// The six HenJIGYOU amounts follow the six JIGYOU amounts with the same numbering 1 to 6.
        /// </summary>
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    m_10EI_Keigen_HenJIGYOU1     ; // 申告書第二表（兼用）【後】事業区分：売上げ税額
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    m_10EI_Keigen_HenJIGYOU2     ; // 申告書第二表（兼用）【後】事業区分：売上げに係る対価の返還等の金額（税額）
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    m_10EI_Keigen_HenJIGYOU3     ; // 申告書第二表（兼用）【後】事業区分：売上げ税額の合計（割戻し前） 税額	i.h.3
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    m_10EI_Keigen_HenJIGYOU4     ; // 申告書第二表（兼用）【後】事業区分：売上げに係る対価の返還等の金額の合計額（割戻し前）（税額）
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    m_10EI_Keigen_HenJIGYOU5     ; // 申告書第二表（兼用）【後】事業区分：売上げ税額の合計（割戻し後） 税額	i.h.5
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    m_10EI_Keigen_HenJIGYOU6     ; // 申告書第二表（兼用）【後】事業区分：売上げ対価の返還等の金額の合計額（割戻し後） 税額	i.h.6
        /// <summary>
        /// KasiSon and KasiKai close this 14-field group; their unprefixed twins close the next
        /// group.
        /// </summary>
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    m_10EI_Keigen_KasiSon        ; // 申告書第二表（兼用） 控除過少調整税額 税額i.y.1.①
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    m_10EI_Keigen_KasiKai        ; // 申告書第二表（兼用） （再掲）控除不足額 税額i.y.2.③
        /// <summary>
        /// The same 14-field shape as the group above, without Keigen in the names: JIGYOU1 to 6,
        /// HenJIGYOU1 to 6, KasiSon and KasiKai.
        /// </summary>
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    m_10EI_JIGYOU1               ; // 申告書第二表（兼用） 事業区分：課税売上げ額（税抜き）
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    m_10EI_JIGYOU2               ; // 申告書第二表（兼用） 事業区分：(現行は)  税率６．３％適用分では非表示 今回は、合計欄で使用
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    m_10EI_JIGYOU3               ; // 申告書第二表（兼用） 事業区分：(現行は)  税率６．３％適用分では非表示 今回は、合計欄で使用
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    m_10EI_JIGYOU4               ; // 申告書第二表（兼用） 事業区分：課税売上に係る対価の金額（税額）
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    m_10EI_JIGYOU5               ; // 申告書第二表（兼用） 事業区分：課税標準額に対する消費税額合計（割戻し後）
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    m_10EI_JIGYOU6               ; // 申告書第二表（兼用） 事業区分：売上げに係る対価の返還等の金額の合計額（割戻し後）（税額）
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    m_10EI_HenJIGYOU1            ; // 申告書第二表（兼用）【後】事業区分：課税売上げ額（税抜き）
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    m_10EI_HenJIGYOU2            ; // 申告書第二表（兼用）【後】事業区分：(現行は)  税率６．３％適用分では非表示 今回は、合計欄で使用
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    m_10EI_HenJIGYOU3            ; // 申告書第二表（兼用）【後】事業区分：(現行は)  税率６．３％適用分では非表示 今回は、合計欄で使用
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    m_10EI_HenJIGYOU4            ; // 申告書第二表（兼用）【後】事業区分：課税売上に係る対価の金額（税額）
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    m_10EI_HenJIGYOU5            ; // 申告書第二表（兼用）【後】事業区分：課税標準額に対する消費税額合計（割戻し後）
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    m_10EI_HenJIGYOU6            ; // 申告書第二表（兼用）【後】事業区分：売上げに係る対価の返還等の金額の合計額（割戻し後）（税額）
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    m_10EI_KasiSon               ; // 申告書第二表（兼用） 事業区分：控除過少調整税額
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    m_10EI_KasiKai               ; // 申告書第二表（兼用）               控除不足額
        /// <summary>
        /// Sixteen Currency amounts in four sets of URI, HEN, KASI, KAI: first with Keigen, then
        /// without, then Keigen with an S prefix, then S without Keigen. The m_KIGEN_ URI fields
        /// below repeat the same 16-field order.
        /// </summary>
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    m_10EI_Keigen_URI            ; // 申告書第一表 軽減 事業区分：売上げ税額
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    m_10EI_Keigen_HEN            ; // 申告書第一表 軽減 事業区分：売上げに係る対価の返還等の金額（税額）
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    m_10EI_Keigen_KASI           ; // 申告書第一表 軽減 事業区分：控除過少調整税額
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    m_10EI_Keigen_KAI            ; // 申告書第一表 軽減 事業区分：控除不足額
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    m_10EI_URI                   ; // 申告書第一表 軽減以外 事業区分：売上げ税額
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    m_10EI_HEN                   ; // 申告書第一表 軽減以外 事業区分：売上げに係る対価の返還等の金額（税額）
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    m_10EI_KASI                  ; // 申告書第一表 軽減以外 事業区分：控除過少調整税額
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    m_10EI_KAI                   ; // 申告書第一表 軽減以外 事業区分：控除不足額
        /// <summary>
        /// The S-prefixed sets, first with Keigen and then without, in the same URI, HEN, KASI, KAI
        /// order as the unprefixed sets.
        /// </summary>
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    m_10EI_Keigen_SURI           ; // 申告書第一表 【後】軽減 事業区分：売上げ税額
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    m_10EI_Keigen_SHEN           ; // 申告書第一表 【後】軽減 事業区分：売上げに係る対価の返還等の金額（税額）
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    m_10EI_Keigen_SKASI          ; // 申告書第一表 【後】軽減 事業区分：控除過少調整税額
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    m_10EI_Keigen_SKAI           ; // 申告書第一表 【後】軽減 事業区分：控除不足額
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    m_10EI_SURI                  ; // 申告書第一表 【後】軽減以外 事業区分：売上げ税額
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    m_10EI_SHEN                  ; // 申告書第一表 【後】軽減以外 事業区分：売上げに係る対価の返還等の金額（税額）
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    m_10EI_SKASI                 ; // 申告書第一表 【後】軽減以外 事業区分：控除過少調整税額
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    m_10EI_SKAI                  ; // 申告書第一表 【後】軽減以外 事業区分：控除不足額
        /// <summary>
        /// Nine KON amounts in three numbered rows, each row ordered Hen, Son, Kai, with the row
        /// number at the end of the name as _JIGYOU_1 to _JIGYOU_3.
        /// </summary>
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    m_10EI_KON_Hen_JIGYOU_1      ; // 申告書第二表（混貸）　課税売上げ額　選択分
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    m_10EI_KON_Son_JIGYOU_1      ; // 申告書第二表（混貸）　課税売上げ額　軽減分
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    m_10EI_KON_Kai_JIGYOU_1      ; // 申告書第二表（混貸）　課税売上げ額　非該当分
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    m_10EI_KON_Hen_JIGYOU_2      ; // 申告書第二表（混貸）　課税売上げに係る対価の返還等の金額（税額） 選択分
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    m_10EI_KON_Son_JIGYOU_2      ; // 申告書第二表（混貸）　課税売上げに係る対価の返還等の金額（税額） 軽減分
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    m_10EI_KON_Kai_JIGYOU_2      ; // 申告書第二表（混貸）　課税売上げに係る対価の返還等の金額（税額） 非該当分
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    m_10EI_KON_Hen_JIGYOU_3      ; // 申告書第二表（混貸）　課税標準額に対する消費税額合計（割戻し後） 選択分
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    m_10EI_KON_Son_JIGYOU_3      ; // 申告書第二表（混貸）　課税標準額に対する消費税額合計（割戻し後） 軽減分
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    m_10EI_KON_Kai_JIGYOU_3      ; // 申告書第二表（混貸）　課税標準額に対する消費税額合計（割戻し後） 非該当分
        /// <summary>
        /// A second set of nine KON amounts with the row number attached directly (Hen1 to Kai3),
        /// again Hen, Son, Kai per row. The naming differs from the set above, so name-built
        /// lookups cannot share one pattern.
        /// </summary>
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    m_10EI_KON_Hen1              ; // 申告書第二表（混貸）　売上げ税額　選択分
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    m_10EI_KON_Son1              ; // 申告書第二表（混貸）　売上げ税額　軽減分
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    m_10EI_KON_Kai1              ; // 申告書第二表（混貸）　売上げ税額　非該当分
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    m_10EI_KON_Hen2              ; // 申告書第二表（混貸）　売上げに係る対価の返還等の金額（税額）　選択分
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    m_10EI_KON_Son2              ; // 申告書第二表（混貸）　売上げに係る対価の返還等の金額（税額）　軽減分
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    m_10EI_KON_Kai2              ; // 申告書第二表（混貸）　売上げに係る対価の返還等の金額（税額）　非該当分
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    m_10EI_KON_Hen3              ; // 申告書第二表（混貸）　売上げ税額の合計（割戻し前）　選択分
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    m_10EI_KON_Son3              ; // 申告書第二表（混貸）　売上げ税額の合計（割戻し前）　軽減分
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    m_10EI_KON_Kai3              ; // 申告書第二表（混貸）　売上げ税額の合計（割戻し前）　非該当分
        /// <summary>
        /// Six S-prefixed KON amounts, two rows of Hen, Son, Kai. There is no third row here.
        /// </summary>
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    m_10EI_KON_SHen1             ; // 申告書第二表（混貸）【後】　課税売上げ額（税抜き）　選択分
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    m_10EI_KON_SSon1             ; // 申告書第二表（混貸）【後】　課税売上げ額（税抜き）　軽減分
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    m_10EI_KON_SKai1             ; // 申告書第二表（混貸）【後】　課税売上げ額（税抜き）　非該当分
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    m_10EI_KON_SHen2             ; // 申告書第二表（混貸）【後】　課税売上げに係る対価の返還等の金額（税額）　選択分
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    m_10EI_KON_SSon2             ; // 申告書第二表（混貸）【後】　課税売上げに係る対価の返還等の金額（税額）　軽減分
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    m_10EI_KON_SKai2             ; // 申告書第二表（混貸）【後】　課税売上げに係る対価の返還等の金額（税額）　非該当分
        /// <summary>
        /// The m_KIGEN_ fields repeat the m_10EI_ Currency layout from m_10EI_Keigen_JIGYOU1 to
        /// m_10EI_SKAI: two 14-field groups and a 16-field group, 44 fields in all, in the same
        /// order. The prefix is the only difference, which allows positional copying between the
        /// two sets.
        /// </summary>
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    m_KIGEN_Keigen_JIGYOU1       ; // 軽減　JIGYOU1
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    m_KIGEN_Keigen_JIGYOU2       ; // 軽減　JIGYOU2
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    m_KIGEN_Keigen_JIGYOU3       ; // 軽減　JIGYOU3
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    m_KIGEN_Keigen_JIGYOU4       ; // 軽減　JIGYOU4
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    m_KIGEN_Keigen_JIGYOU5       ; // 軽減　JIGYOU5
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    m_KIGEN_Keigen_JIGYOU6       ; // 軽減　JIGYOU6
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    m_KIGEN_Keigen_HenJIGYOU1    ; // 軽減[後]　JIGYOU1
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    m_KIGEN_Keigen_HenJIGYOU2    ; // 軽減[後]　JIGYOU2
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    m_KIGEN_Keigen_HenJIGYOU3    ; // 軽減[後]　JIGYOU3
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    m_KIGEN_Keigen_HenJIGYOU4    ; // 軽減[後]　JIGYOU4
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    m_KIGEN_Keigen_HenJIGYOU5    ; // 軽減[後]　JIGYOU5
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    m_KIGEN_Keigen_HenJIGYOU6    ; // 軽減[後]　JIGYOU6
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    m_KIGEN_Keigen_KasiSon       ; // 軽減　事業区分：控除過少調整税額
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    m_KIGEN_Keigen_KasiKai       ; // 軽減　（再掲）控除不足額
        /// <summary>
        /// The second 14-field group without Keigen, matching m_10EI_JIGYOU1 through m_10EI_KasiKai
        /// by position.
        /// </summary>
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    m_KIGEN_JIGYOU1              ; // 軽減以外　JIGYOU1
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    m_KIGEN_JIGYOU2              ; // 軽減以外　JIGYOU2
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    m_KIGEN_JIGYOU3              ; // 軽減以外　JIGYOU3
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    m_KIGEN_JIGYOU4              ; // 軽減以外　JIGYOU4
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    m_KIGEN_JIGYOU5              ; // 軽減以外　JIGYOU5
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    m_KIGEN_JIGYOU6              ; // 軽減以外　JIGYOU6
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    m_KIGEN_HenJIGYOU1           ; // 軽減以外[後]　JIGYOU1
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    m_KIGEN_HenJIGYOU2           ; // 軽減以外[後]　JIGYOU2
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    m_KIGEN_HenJIGYOU3           ; // 軽減以外[後]　JIGYOU3
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    m_KIGEN_HenJIGYOU4           ; // 軽減以外[後]　JIGYOU4
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    m_KIGEN_HenJIGYOU5           ; // 軽減以外[後]　JIGYOU5
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    m_KIGEN_HenJIGYOU6           ; // 軽減以外[後]　JIGYOU6
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    m_KIGEN_KasiSon              ; // 軽減以外　事業区分：控除過少調整税額
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    m_KIGEN_KasiKai              ; // 軽減以外　（再掲）控除不足額
        /// <summary>
        /// The 16-field URI, HEN, KASI, KAI group for the m_KIGEN_ prefix, in the same four-set
        /// order as the m_10EI_ group.
        /// </summary>
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    m_KIGEN_Keigen_URI           ; // 第一表軽減　事業区分：売上げ税額
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    m_KIGEN_Keigen_HEN           ; // 第一表軽減　事業区分：売上げに係る対価の返還等の金額（税額）
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    m_KIGEN_Keigen_KASI          ; // 第一表軽減　事業区分：控除過少調整税額
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    m_KIGEN_Keigen_KAI           ; // 第一表軽減　事業区分：控除不足額
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    m_KIGEN_URI                  ; // 第一表軽減以外　事業区分：売上げ税額
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    m_KIGEN_HEN                  ; // 第一表軽減以外　事業区分：売上げに係る対価の返還等の金額（税額）
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    m_KIGEN_KASI                 ; // 第一表軽減以外　事業区分：控除過少調整税額
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    m_KIGEN_KAI                  ; // 第一表軽減以外　事業区分：控除不足額
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    m_KIGEN_Keigen_SURI          ; // 第一表軽減　【後】事業区分：売上げ税額
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    m_KIGEN_Keigen_SHEN          ; // 第一表軽減　【後】事業区分：売上げに係る対価の返還等の金額（税額）
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    m_KIGEN_Keigen_SKASI         ; // 第一表軽減　【後】事業区分：控除過少調整税額
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    m_KIGEN_Keigen_SKAI          ; // 第一表軽減　【後】事業区分：控除不足額
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    m_KIGEN_SURI                 ; // 第一表軽減　【後】事業区分：売上げ税額
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    m_KIGEN_SHEN                 ; // 第一表軽減以外　【後】事業区分：売上げに係る対価の返還等の金額（税額）
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    m_KIGEN_SKASI                ; // 第一表軽減以外　【後】事業区分：控除過少調整税額
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    m_KIGEN_SKAI                 ; // 第一表軽減以外　【後】事業区分：控除不足額
        /// <summary>
        /// Six adjustment amounts in two rows of three, numbered row-column in the name. The
        /// row-column numbers appear only in the names, so code reaching them by index must build
        /// the name or list each field.
        /// </summary>
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    m_KIGEN_GEN_HEN1_1           ; // 税率別課金調整金額１ー１
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    m_KIGEN_GEN_HEN1_2           ; // 税率別課金調整金額１ー２
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    m_KIGEN_GEN_HEN1_3           ; // 税率別課金調整金額１ー３
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    m_KIGEN_GEN_HEN2_1           ; // 税率別課金調整金額２ー１
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    m_KIGEN_GEN_HEN2_2           ; // 税率別課金調整金額２ー２
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    m_KIGEN_GEN_HEN2_3           ; // 税率別課金調整金額２ー３
        /// <summary>
        /// Four amounts in two rows of two, using the same row-column naming as the six fields
        /// above.
        /// </summary>
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    m_KIGEN_GEN_TAIKA1_1         ; // 税率別対価の返還1ー１
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    m_KIGEN_GEN_TAIKA1_2         ; // 税率別対価の返還1ー２
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    m_KIGEN_GEN_TAIKA2_1         ; // 税率別対価の返還2ー１
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    m_KIGEN_GEN_TAIKA2_2         ; // 税率別対価の返還2ー２
        /// <summary>
        /// The GEN strings and EDIT fields repeat the KANI layout exactly. Three BSTR fields come
        /// first; EDIT4 to EDIT6 are Currency; EDIT7 to EDIT24 follow the string, long, long
        /// groups; EDIT25 to EDIT30 are Currency; and three I1 bools end the set. Mapping code
        /// written for the KANI set applies by position.
        /// </summary>
        [MarshalAs(UnmanagedType.BStr)]
        public string    m_10EI_GEN_JigyoKbnKeisan1   ; // 申告書第五表       	事業区分1 - 入力フラグ
        
        [MarshalAs(UnmanagedType.BStr)]
        public string    m_10EI_GEN_JigyoKbnKeisan2   ; // 申告書第五表 	事業区分2 - 入力フラグ

       
        [MarshalAs(UnmanagedType.BStr)]
        public string    m_10EI_GEN_JigyoKbnKeisan3   ; // 申告書第五表 	事業区分3 - 入力フラグ
    
        /// <summary>
        /// Currency EDIT4 to EDIT6, the only Currency members before the mixed-type groups in this
        /// set.
        /// </summary>
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    m_10EI_GEN_EDIT4             ; // 申告書第二表 軽減   	事業区分1 - 課税売上高金額（税抜き）
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    m_10EI_GEN_EDIT5             ; // 申告書第二表 軽減   	事業区分1 - 課税売上高に係る消費税額
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    m_10EI_GEN_EDIT6             ; // 申告書第二表 軽減   	事業区分1 - 課税売上に係る対価の返還等の金額（税額）
        /// <summary>
        /// First string, long, long group in the GEN set; as in the KANI set, the two longs hold
        /// unscaled whole numbers.
        /// </summary>
        [MarshalAs(UnmanagedType.BStr)]
        public string    m_10EI_GEN_EDIT7             ; // 申告書第二表 軽減   	事業区分2 - 課税売上高金額（税抜き）
        [MarshalAs(UnmanagedType.I8)]
        public long    m_10EI_GEN_EDIT8             ; // 申告書第二表 軽減 	事業区分2 - 課税売上高に係る消費税額
        [MarshalAs(UnmanagedType.I8)]
        public long    m_10EI_GEN_EDIT9             ; // 申告書第二表 軽減  	事業区分2 - 課税売上に係る対価の返還等の金額（税額）
        [MarshalAs(UnmanagedType.BStr)]
        public string    m_10EI_GEN_EDIT10            ; // 申告書第二表 軽減   	事業区分3 - 課税売上高金額（税抜き）
        [MarshalAs(UnmanagedType.I8)]
        public long    m_10EI_GEN_EDIT11            ; // 申告書第二表 軽減   	事業区分3 - 課税売上高に係る消費税額
        [MarshalAs(UnmanagedType.I8)]
        public long    m_10EI_GEN_EDIT12            ; // 申告書第二表 軽減   	事業区分3 - 課税売上に係る対価の返還等の金額（税額）
        [MarshalAs(UnmanagedType.BStr)]
        public string    m_10EI_GEN_EDIT13            ; // 申告書第二表 軽減   	事業区分4 - 課税売上高金額（税抜き）
        [MarshalAs(UnmanagedType.I8)]
        public long    m_10EI_GEN_EDIT14            ; // 申告書第二表 軽減   	事業区分4 - 課税売上高に係る消費税額
        [MarshalAs(UnmanagedType.I8)]
        public long    m_10EI_GEN_EDIT15            ; // 申告書第二表 軽減   	事業区分4 - 課税売上に係る対価の返還等の金額（税額）
        [MarshalAs(UnmanagedType.BStr)]
        public string    m_10EI_GEN_EDIT16            ; // 申告書第二表 軽減   	事業区分5 - 課税売上高金額（税抜き）
        [MarshalAs(UnmanagedType.I8)]
        public long    m_10EI_GEN_EDIT17            ; // 申告書第二表 軽減   	事業区分5 - 課税売上高に係る消費税額
        [MarshalAs(UnmanagedType.I8)]
        public long    m_10EI_GEN_EDIT18            ; // 申告書第二表 軽減   	事業区分5 - 課税売上に係る対価の返還等の金額（税額）
        [MarshalAs(UnmanagedType.BStr)]
        public string    m_10EI_GEN_EDIT19            ; // 申告書第二表 軽減   	事業区分6 - 課税売上高金額（税抜き）
        [MarshalAs(UnmanagedType.I8)]
        public long    m_10EI_GEN_EDIT20            ; // 申告書第二表 軽減        事業区分6 - 課税売上高に係る消費税額
        [MarshalAs(UnmanagedType.I8)]
        public long    m_10EI_GEN_EDIT21            ; // 申告書第二表 軽減        事業区分6 - 課税売上に係る対価の返還等の金額（税額）
        [MarshalAs(UnmanagedType.BStr)]
        public string    m_10EI_GEN_EDIT22            ; // 申告書第二表 軽減        事業区分1 - 課税売上高金額（税抜き）
        [MarshalAs(UnmanagedType.I8)]
        public long    m_10EI_GEN_EDIT23            ; // 申告書第二表 軽減        事業区分1 - 課税売上高に係る消費税額
        [MarshalAs(UnmanagedType.I8)]
        public long    m_10EI_GEN_EDIT24            ; // 申告書第二表 軽減        事業区分1 - 課税売上に係る対価の返還等の金額（税額）
        /// <summary>
        /// Six Currency amounts closing the GEN EDIT range, matching m_10EI_KANI_EDIT25 to EDIT30.
        /// </summary>
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    m_10EI_GEN_EDIT25            ; // 申告書第二表 軽減       後事業区分1 -  税率別課税標準額
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    m_10EI_GEN_EDIT26            ; // 申告書第二表 軽減       後事業区分2 -  税率別課税標準額
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    m_10EI_GEN_EDIT27            ; // 申告書第二表 軽減       後事業区分3 -  税率別課税標準額
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    m_10EI_GEN_EDIT28            ; // 申告書第二表 軽減       後事業区分4 -  税率別課税標準額
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    m_10EI_GEN_EDIT29            ; // 申告書第二表 軽減       後事業区分5 -  税率別課税標準額
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    m_10EI_GEN_EDIT30            ; // 申告書第二表 軽減       後事業区分6 -  税率別課税標準額
        /// <summary>
        /// Three one-byte bools. Because a BSTR follows, padding after them is five bytes in a
        /// 64-bit process and one byte in a 32-bit process.
        /// </summary>
        [MarshalAs(UnmanagedType.I1)]
        public bool    m_10EI_GEN_KeisanKonnanFlg1  ; // 申告書第二表 税額　番号入る年フラグ（混貸）1
        [MarshalAs(UnmanagedType.I1)]
        public bool    m_10EI_GEN_KeisanKonnanFlg2  ; // 申告書第二表 税額 番号入る年フラグ（混貸）2
        [MarshalAs(UnmanagedType.I1)]
        public bool    m_10EI_GEN_KeisanKonnanFlg3  ; // 申告書第二表 税額 番号入る年フラグ（混貸）3
        /// <summary>
        /// Two BSTR fields open the KOURI_SIIRE set, here and on the line just below.
        /// </summary>
        [MarshalAs(UnmanagedType.BStr)]
        public string    m_KOURI_SIIRE_JigyoKbnKeisan1; // 申告書第一表（兼用）	事業区分1 - 入力フラグ
        
        [MarshalAs(UnmanagedType.BStr)]
        public string    m_KOURI_SIIRE_JigyoKbnKeisan2; // 申告書第一表（兼用）	事業区分2 - 入力フラグ
        /// <summary>
        /// Ten Currency amounts, EDIT3 to EDIT12. Unlike the KANI and GEN sets there are no string
        /// or long members in this range.
        /// </summary>
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    m_KOURI_SIIRE_EDIT3          ; // 申告書第二表（兼用）	事業区分1 - 課税仕入高金額（税抜き）
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    m_KOURI_SIIRE_EDIT4          ; // 申告書第二表（兼用）	事業区分1 - 課税仕入高に係る消費税額
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    m_KOURI_SIIRE_EDIT5          ; // 申告書第二表（兼用）	事業区分1 - 課税仕入れに係る対価の返還等の金額（税額）
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    m_KOURI_SIIRE_EDIT6          ; // 申告書第二表（兼用）	事業区分2 - 課税仕入高金額（税抜き）
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    m_KOURI_SIIRE_EDIT7          ; // 申告書第二表（兼用）	事業区分2 - 課税仕入高に係る消費税額
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    m_KOURI_SIIRE_EDIT8          ; // 申告書第二表（兼用）	事業区分2 - 課税仕入れに係る対価の返還等の金額（税額）
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    m_KOURI_SIIRE_EDIT9          ; // 申告書第二表（兼用）	事業区分3 - 課税仕入高金額（税抜き）
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    m_KOURI_SIIRE_EDIT10         ; // 申告書第二表（兼用）	事業区分3 - 課税仕入高に係る消費税額
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    m_KOURI_SIIRE_EDIT11         ; // 申告書第二表（兼用）	事業区分3 - 課税仕入れに係る対価の返還等の金額（税額）
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    m_KOURI_SIIRE_EDIT12         ; // 申告書第二表（兼用）	事業区分4 - 課税仕入高金額（税抜き）
        /// <summary>
        /// Two one-byte bools followed by a BSTR. In a 64-bit process six padding bytes follow
        /// them; in a 32-bit process two.
        /// </summary>
        [MarshalAs(UnmanagedType.I1)]
        public bool    m_KOURI_SIIRE_KeisanKonnanFlg1; // 申告書第二表（兼用） 番号入る年フラグ（混貸）1
        [MarshalAs(UnmanagedType.I1)]
        public bool    m_KOURI_SIIRE_KeisanKonnanFlg2; // 申告書第二表（兼用） 番号入る年フラグ（混貸）2
        /// <summary>
        /// The KOURI_URI1 set repeats the KOURI_SIIRE shape: two BSTR fields, here and just below,
        /// then ten Currency amounts EDIT3 to EDIT12. It has no trailing bools.
        /// </summary>
        [MarshalAs(UnmanagedType.BStr)]
        public string    m_KOURI_URI1_JigyoKbnKeisan1 ;     // 申告書第一表（兼用）	事業区分1 - 入力フラグ
        
        [MarshalAs(UnmanagedType.BStr)]
        public string    m_KOURI_URI1_JigyoKbnKeisan2 ;     // 申告書第一表（兼用）	事業区分2 - 入力フラグ
        /// <summary>
        /// Ten Currency amounts in the same order as m_KOURI_SIIRE_EDIT3 to EDIT12.
        /// </summary>
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    m_KOURI_URI1_EDIT3           ; // 申告書第二表（兼用）	事業区分2 - 課税仕入高金額（税抜き）
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    m_KOURI_URI1_EDIT4           ; // 申告書第二表（兼用）	事業区分1 - 課税仕入れ高に係る消費税額
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    m_KOURI_URI1_EDIT5           ; // 申告書第二表（兼用）	事業区分1 - 課税仕入れに係る対価の返還等の金額（税額）
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    m_KOURI_URI1_EDIT6           ; // 申告書第二表（兼用）	事業区分2 - 課税仕入れ高金額（税抜き）
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    m_KOURI_URI1_EDIT7           ; // 申告書第二表（兼用）	事業区分2 - 課税仕入れ高に係る消費税額
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    m_KOURI_URI1_EDIT8           ; // 申告書第二表（兼用）	事業区分2 - 課税仕入れに係る対価の返還等の金額（税額）
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    m_KOURI_URI1_EDIT9           ; // 申告書第二表（兼用）	事業区分3 - 課税仕入れ高金額（税抜き）
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    m_KOURI_URI1_EDIT10          ; // 申告書第二表（兼用）	事業区分3 - 課税仕入れ高に係る消費税額
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    m_KOURI_URI1_EDIT11          ; // 申告書第二表（兼用）	事業区分3 - 課税仕入れに係る対価の返還等の金額（税額）
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    m_KOURI_URI1_EDIT12          ; // 申告書第二表（兼用）	事業区分4 - 課税仕入れ高金額（税抜き）
        /// <summary>
        /// Four more Currency amounts numbered EDIT4 to EDIT7 under a separate URI2 prefix. No
        /// EDIT3 exists for this prefix.
        /// </summary>
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    m_KOURI_URI2_EDIT4           ; // 申告書第二表（兼用）	事業区分1 - 地方消費税の額
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    m_KOURI_URI2_EDIT5           ; // 申告書第二表（兼用）	事業区分2 - 地方消費税の額
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    m_KOURI_URI2_EDIT6           ; // 申告書第二表（兼用）	事業区分3 - 地方消費税の額
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    m_KOURI_URI2_EDIT7           ; // 申告書第二表（兼用）	事業区分4 - 地方消費税の額

        /// <summary>
        /// Five Currency amounts ordered 3, 5, 8, 10, then 8_Kei. This places suffix 3 before 5,
        /// unlike the older blocks where 5 came first, so code mapping by suffix must not assume
        /// the earlier order.
        /// </summary>
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKyojyuuAdj_3                ; // 居住用財産の譲渡		等に係る特例個別対応・割戻し計算用
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKyojyuuAdj_5                ; // 居住用財産の譲渡		等に係る特例個別対応・割戻し計算用	
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKyojyuuAdj_8                ; // 居住用財産の譲渡		等に係る特例個別対応・割戻し計算用	
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKyojyuuAdj_10               ; // 居住用財産の譲渡		等に係る特例個別対応・割戻し計算用	
        /// <summary>
        /// The _Kei variant is present only for suffix 8, as in the other _Kei fields of this
        /// struct.
        /// </summary>
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKyojyuuAdj_8_Kei            ; // 居住用財産の譲渡		等に係る特例個別対応・割戻し計算用	

        /// <summary>
        /// Two BSTR fields, each a separate allocation released by DestroyStructure.
        /// </summary>
        [MarshalAs(UnmanagedType.BStr)]
        public string    szTourokuNum_Kotei           ; /* 課税事業者登録番号(国税庁固定) */	
        [MarshalAs(UnmanagedType.BStr)]
        public string    szTourokuNum_Tanaoroshi      ; /* 課税事業者登録番号(棚卸表用) */

        /// <summary>
        /// Five one-byte fields at the start of an 8-byte unit. Three padding bytes follow so that
        /// mMemzeiKikanUrg is 8-aligned. Values are plain bytes, so any of 0 to 255 round-trips,
        /// not only the values the comments mention.
        /// </summary>
        [MarshalAs(UnmanagedType.I1)]
        public byte    n2WariTokurei                ;	/* 2割特例（1:反映させる）	*/
        [MarshalAs(UnmanagedType.I1)]
        public byte    nFikaeKeizoku                ;	/* 届出による簡易の継続（1:反映させる） */
        [MarshalAs(UnmanagedType.I1)]
        public byte    nKoukinUketori               ;	/* 公金受取口座の利用届出済（1:反映させる） */
        [MarshalAs(UnmanagedType.I1)]
        public byte    nTuKasan                     ;	/* 通算課税売上高の加算（1:反映させる） */
        [MarshalAs(UnmanagedType.I1)]
        public byte    nTukanpu                     ;	/* 国内通算課税資産の譲渡等 */
        /// <summary>
        /// A single Currency amount, scaled by 10,000 like the others; 1,000 is stored internally
        /// as 10,000,000.
        /// </summary>
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mMenzeiKikanUrg              ;    // 免税期間の売上げ（80% 50%消費税部門で使います。）
        /// <summary>
        /// Start of four large kojo groups: kojo80, kojo50, kojo70 and kojo30. Each holds five
        /// sub-blocks of 18 Currency fields, for suffixes 3, 5, 8, 8_kei and 10, in that order. An
        /// 18-field sub-block is six triples: Kz, HKz, Kyo, HenKz, HenHKz, HenKyo. So each group is
        /// 90 fields, or 720 bytes, and all four together are 2,880 bytes.
        /// </summary>
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirKzUrg_Nuki3_kojo80     ;     //課税仕入れ割戻し 3%	80% 5場面用	
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirKzUrg_Zei3_kojo80      ;     //課税仕入れ割戻し 3%	80% 5場面用	
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirKzUrg_Komi3_kojo80     ;     //課税仕入れ割戻し 3%	80% 5場面用	
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirHKzUrg_Nuki3_kojo80    ;     //課税仕入れ割戻し 非課税3%	80% 5場面用	
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirHKzUrg_Zei3_kojo80     ;     //課税仕入れ割戻し 非課税3%	80% 5場面用	
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirHKzUrg_Komi3_kojo80    ;     //課税仕入れ割戻し 非課税3%	80% 5場面用	
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirKyoUrg_Nuki3_kojo80    ;     //課税仕入れ割戻し 共通3%	80% 5場面用	
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirKyoUrg_Zei3_kojo80     ;     //課税仕入れ割戻し 共通3%	80% 5場面用	
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirKyoUrg_Komi3_kojo80    ;     //課税仕入れ割戻し 共通3%	80% 5場面用	
        /// <summary>
        /// The three Hen triples of the suffix-3 kojo80 sub-block follow its three forward triples.
        /// Unlike the older purchase blocks there are no YuNyu or Hikaz fields in these sub-blocks.
        /// </summary>
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirHenKzUrg_Nuki3_kojo80  ;     //課税仕入れ返還 課税対応分3%	80%
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirHenKzUrg_Zei3_kojo80   ;     //課税仕入れ返還 課税対応分3%	80%
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirHenKzUrg_Komi3_kojo80  ;     //課税仕入れ返還 課税対応分3%	80%
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirHenHKzUrg_Nuki3_kojo80 ;     //課税仕入れ返還 非課税対応分3%	80%
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirHenHKzUrg_Zei3_kojo80  ;     //課税仕入れ返還 非課税対応分3%	80%
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirHenHKzUrg_Komi3_kojo80 ;     //課税仕入れ返還 非課税対応分3%	80%
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirHenKyoUrg_Nuki3_kojo80 ;     //課税仕入れ返還 共通対応分3%	80%
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirHenKyoUrg_Zei3_kojo80  ;     //課税仕入れ返還 共通対応分3%	80%
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirHenKyoUrg_Komi3_kojo80 ;     //課税仕入れ返還 共通対応分3%	80%

        /// <summary>
        /// The suffix-5 kojo80 sub-block, the 18-field shape repeated, directly 144 bytes after the
        /// start of the suffix-3 sub-block.
        /// </summary>
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirKzUrg_Nuki5_kojo80     ;     //課税仕入れ割戻し 4% 80% 5場面用	
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirKzUrg_Zei5_kojo80      ;     //課税仕入れ割戻し 4% 80% 5場面用	
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirKzUrg_Komi5_kojo80     ;     //課税仕入れ割戻し 4% 80% 5場面用	
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirHKzUrg_Nuki5_kojo80    ;     //課税仕入れ割戻し 非課税4% 80% 5場面用	
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirHKzUrg_Zei5_kojo80     ;     //課税仕入れ割戻し 非課税4% 80% 5場面用	
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirHKzUrg_Komi5_kojo80    ;     //課税仕入れ割戻し 非課税4% 80% 5場面用	
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirKyoUrg_Nuki5_kojo80    ;     //課税仕入れ割戻し 共通4% 80% 5場面用	
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirKyoUrg_Zei5_kojo80     ;     //課税仕入れ割戻し 共通4% 80% 5場面用	
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirKyoUrg_Komi5_kojo80    ;     //課税仕入れ割戻し 共通4% 80% 5場面用	
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirHenKzUrg_Nuki5_kojo80  ;     //課税仕入れ返還 課税対応分4% 80%
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirHenKzUrg_Zei5_kojo80   ;     //課税仕入れ返還 課税対応分4% 80%
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirHenKzUrg_Komi5_kojo80  ;     //課税仕入れ返還 課税対応分4% 80%
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirHenHKzUrg_Nuki5_kojo80 ;     //課税仕入れ返還 非課税対応分4% 80%
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirHenHKzUrg_Zei5_kojo80  ;     //課税仕入れ返還 非課税対応分4% 80%
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirHenHKzUrg_Komi5_kojo80 ;     //課税仕入れ返還 非課税対応分4% 80%
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirHenKyoUrg_Nuki5_kojo80 ;     //課税仕入れ返還 共通対応分4% 80%
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirHenKyoUrg_Zei5_kojo80  ;     //課税仕入れ返還 共通対応分4% 80%
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirHenKyoUrg_Komi5_kojo80 ;     //課税仕入れ返還 共通対応分4% 80%
       /// <summary>
       /// The suffix-8 kojo80 sub-block. Its declarations are indented differently from the lines
       /// around it, which has no effect on layout.
       /// </summary>
       [MarshalAs(UnmanagedType.Currency)]
       public decimal mKzSirKzUrg_Nuki8_kojo80;     //課税仕入れ割戻し内訳 課税対応 8% 80% 5場面用 税抜 
       [MarshalAs(UnmanagedType.Currency)]
       public decimal    mKzSirKzUrg_Zei8_kojo80      ;     //課税仕入れ割戻し内訳 課税対応 8% 80% 5場面用 消費税
       [MarshalAs(UnmanagedType.Currency)]
       public decimal    mKzSirKzUrg_Komi8_kojo80     ;     //課税仕入れ割戻し内訳 課税対応 8% 80% 5場面用 税込	
       [MarshalAs(UnmanagedType.Currency)]
       public decimal    mKzSirHKzUrg_Nuki8_kojo80    ;     //課税仕入れ割戻し内訳 非課税対応 8% 80% 5場面用 税抜	
       [MarshalAs(UnmanagedType.Currency)]
       public decimal    mKzSirHKzUrg_Zei8_kojo80     ;     //課税仕入れ割戻し内訳 非課税対応 8% 80% 5場面用 消費税	
       [MarshalAs(UnmanagedType.Currency)]
       public decimal    mKzSirHKzUrg_Komi8_kojo80    ;     //課税仕入れ割戻し内訳 非課税対応 8% 80% 5場面用 税込
       [MarshalAs(UnmanagedType.Currency)]
       public decimal    mKzSirKyoUrg_Nuki8_kojo80    ;     //課税仕入れ割戻し内訳 共通対応 8% 80% 5場面用 税抜	
       [MarshalAs(UnmanagedType.Currency)]
       public decimal    mKzSirKyoUrg_Zei8_kojo80     ;     //課税仕入れ割戻し内訳 共通対応 8% 80% 5場面用 消費税	
       [MarshalAs(UnmanagedType.Currency)]
       public decimal    mKzSirKyoUrg_Komi8_kojo80    ;     //課税仕入れ割戻し内訳 共通対応 8% 80% 5場面用 税込
       [MarshalAs(UnmanagedType.Currency)]
       public decimal    mKzSirHenKzUrg_Nuki8_kojo80  ;     //課税仕入れ返還内訳 課税対応 8% 80% 税抜	
       [MarshalAs(UnmanagedType.Currency)]
       public decimal    mKzSirHenKzUrg_Zei8_kojo80   ;     //課税仕入れ返還内訳 課税対応 8% 80% 消費税	
       [MarshalAs(UnmanagedType.Currency)]
       public decimal    mKzSirHenKzUrg_Komi8_kojo80  ;     //課税仕入れ返還内訳 課税対応 8% 80% 税込
       [MarshalAs(UnmanagedType.Currency)]
       public decimal    mKzSirHenHKzUrg_Nuki8_kojo80 ;     //課税仕入れ返還内訳 非課税対応 8% 80% 税抜	
       [MarshalAs(UnmanagedType.Currency)]
       public decimal    mKzSirHenHKzUrg_Zei8_kojo80  ;     //課税仕入れ返還内訳 非課税対応 8% 80% 消費税	
       [MarshalAs(UnmanagedType.Currency)]
       public decimal    mKzSirHenHKzUrg_Komi8_kojo80 ;     //課税仕入れ返還内訳 非課税対応 8% 80% 税込
       [MarshalAs(UnmanagedType.Currency)]
       public decimal    mKzSirHenKyoUrg_Nuki8_kojo80 ;     //課税仕入れ返還内訳 共通対応 8% 80% 税抜	
       [MarshalAs(UnmanagedType.Currency)]
       public decimal    mKzSirHenKyoUrg_Zei8_kojo80  ;     //課税仕入れ返還内訳 共通対応 8% 80% 消費税	
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirHenKyoUrg_Komi8_kojo80 ;     //課税仕入れ返還内訳 共通対応 8% 80% 税込

        /// <summary>
        /// These names spell the suffix as _kei in lower case, while the older block uses _Kei.
        /// Member names in C# are case-sensitive, so reflection or name-based mapping must use the
        /// exact case for each group.
        /// </summary>
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirKzUrg_Nuki8_kei_kojo80 ;     //課税仕入れ割戻し内訳 課税対応 軽減8% 80% 5場面用 税抜 
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirKzUrg_Zei8_kei_kojo80  ;     //課税仕入れ割戻し内訳 課税対応 軽減8% 80% 5場面用 消費税
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirKzUrg_Komi8_kei_kojo80 ;     //課税仕入れ割戻し内訳 課税対応 軽減8% 80% 5場面用 税込	
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirHKzUrg_Nuki8_kei_kojo80;     //課税仕入れ割戻し内訳 非課税対応 軽減8% 80% 5場面用 税抜	
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirHKzUrg_Zei8_kei_kojo80 ;     //課税仕入れ割戻し内訳 非課税対応 軽減8% 80% 5場面用 消費税	
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirHKzUrg_Komi8_kei_kojo80;     //課税仕入れ割戻し内訳 非課税対応 軽減8% 80% 5場面用 税込
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirKyoUrg_Nuki8_kei_kojo80;     //課税仕入れ割戻し内訳 共通対応 軽減8% 80% 5場面用 税抜	
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirKyoUrg_Zei8_kei_kojo80 ;     //課税仕入れ割戻し内訳 共通対応 軽減8% 80% 5場面用 消費税	
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirKyoUrg_Komi8_kei_kojo80;     //課税仕入れ割戻し内訳 共通対応 軽減8% 80% 5場面用 税込
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirHenKzUrg_Nuki8_kei_kojo80;     //課税仕入れ返還内訳 課税対応 軽減8% 80% 税抜	
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirHenKzUrg_Zei8_kei_kojo80 ;     //課税仕入れ返還内訳 課税対応 軽減8% 80% 消費税	
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirHenKzUrg_Komi8_kei_kojo80;     //課税仕入れ返還内訳 課税対応 軽減8% 80% 税込
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirHenHKzUrg_Nuki8_kei_kojo80;     //課税仕入れ返還内訳 非課税対応 軽減8% 80% 税抜	
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirHenHKzUrg_Zei8_kei_kojo80 ;     //課税仕入れ返還内訳 非課税対応 軽減8% 80% 消費税	
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirHenHKzUrg_Komi8_kei_kojo80;     //課税仕入れ返還内訳 非課税対応 軽減8% 80% 税込
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirHenKyoUrg_Nuki8_kei_kojo80;     //課税仕入れ返還内訳 共通対応 軽減8% 80% 税抜	
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirHenKyoUrg_Zei8_kei_kojo80 ;     //課税仕入れ返還内訳 共通対応 軽減8% 80% 消費税	
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirHenKyoUrg_Komi8_kei_kojo80;     //課税仕入れ返還内訳 共通対応 軽減8% 80% 税込

         /// <summary>
         /// The suffix-10 sub-block closes the kojo80 group, the fifth and last 18-field sub-block.
         /// </summary>
         [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirKzUrg_Nuki10_kojo80    ;     //課税仕入れ割戻し内訳 課税対応 10% 80% 5場面用 税抜 
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirKzUrg_Zei10_kojo80     ;     //課税仕入れ割戻し内訳 課税対応 10% 80% 5場面用 消費税
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirKzUrg_Komi10_kojo80    ;     //課税仕入れ割戻し内訳 課税対応 10% 80% 5場面用 税込	
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirHKzUrg_Nuki10_kojo80   ;     //課税仕入れ割戻し内訳 非課税対応 10% 80% 5場面用 税抜	
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirHKzUrg_Zei10_kojo80    ;     //課税仕入れ割戻し内訳 非課税対応 10% 80% 5場面用 消費税	
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirHKzUrg_Komi10_kojo80   ;     //課税仕入れ割戻し内訳 非課税対応 10% 80% 5場面用 税込
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirKyoUrg_Nuki10_kojo80   ;     //課税仕入れ割戻し内訳 共通対応 10% 80% 5場面用 税抜	
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirKyoUrg_Zei10_kojo80    ;     //課税仕入れ割戻し内訳 共通対応 10% 80% 5場面用 消費税	
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirKyoUrg_Komi10_kojo80   ;     //課税仕入れ割戻し内訳 共通対応 10% 80% 5場面用 税込
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirHenKzUrg_Nuki10_kojo80 ;     //課税仕入れ返還内訳 課税対応 10% 80% 税抜	
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirHenKzUrg_Zei10_kojo80  ;     //課税仕入れ返還内訳 課税対応 10% 80% 消費税	
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirHenKzUrg_Komi10_kojo80 ;     //課税仕入れ返還内訳 課税対応 10% 80% 税込
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirHenHKzUrg_Nuki10_kojo80;     //課税仕入れ返還内訳 非課税対応 10% 80% 税抜	
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirHenHKzUrg_Zei10_kojo80 ;     //課税仕入れ返還内訳 非課税対応 10% 80% 消費税	
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirHenHKzUrg_Komi10_kojo80;     //課税仕入れ返還内訳 非課税対応 10% 80% 税込
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirHenKyoUrg_Nuki10_kojo80;     //課税仕入れ返還内訳 共通対応 10% 80% 税抜	
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirHenKyoUrg_Zei10_kojo80 ;     //課税仕入れ返還内訳 共通対応 10% 80% 消費税	
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirHenKyoUrg_Komi10_kojo80;     //課税仕入れ返還内訳 共通対応 10% 80% 税込
       /// <summary>
       /// The kojo50 group begins, with the same five 18-field sub-blocks as kojo80 in the same
       /// suffix order. A field's offset here is its kojo80 counterpart's offset plus 720 bytes.
       /// </summary>
       [MarshalAs(UnmanagedType.Currency)]
       public decimal mKzSirKzUrg_Nuki3_kojo50;      //課税仕入れ割戻し 3% 全額控除80%不適用用
       [MarshalAs(UnmanagedType.Currency)]
       public decimal    mKzSirKzUrg_Zei3_kojo50      ;     //課税仕入れ割戻し 3% 全額控除80%不適用用
       [MarshalAs(UnmanagedType.Currency)]
       public decimal    mKzSirKzUrg_Komi3_kojo50     ;     //課税仕入れ割戻し 3% 全額控除80%不適用用
       [MarshalAs(UnmanagedType.Currency)]
       public decimal    mKzSirHKzUrg_Nuki3_kojo50    ;     //課税仕入れ割戻し 非課税3% 全額控除80%不適用用
       [MarshalAs(UnmanagedType.Currency)]
       public decimal    mKzSirHKzUrg_Zei3_kojo50     ;     //課税仕入れ割戻し 非課税3% 全額控除80%不適用用
       [MarshalAs(UnmanagedType.Currency)]
       public decimal    mKzSirHKzUrg_Komi3_kojo50    ;     //課税仕入れ割戻し 非課税3% 全額控除80%不適用用
       [MarshalAs(UnmanagedType.Currency)]
       public decimal    mKzSirKyoUrg_Nuki3_kojo50    ;     //課税仕入れ割戻し 共通3% 全額控除80%不適用用
       [MarshalAs(UnmanagedType.Currency)]
       public decimal    mKzSirKyoUrg_Zei3_kojo50     ;     //課税仕入れ割戻し 共通3% 全額控除80%不適用用
       [MarshalAs(UnmanagedType.Currency)]
       public decimal    mKzSirKyoUrg_Komi3_kojo50    ;     //課税仕入れ割戻し 共通3% 全額控除80%不適用用
       [MarshalAs(UnmanagedType.Currency)]
       public decimal    mKzSirHenKzUrg_Nuki3_kojo50  ;     //課税仕入れ返還 課税対応分3% 全額控除80%不適用用
       [MarshalAs(UnmanagedType.Currency)]
       public decimal    mKzSirHenKzUrg_Zei3_kojo50   ;     //課税仕入れ返還 課税対応分3% 全額控除80%不適用用
       [MarshalAs(UnmanagedType.Currency)]
       public decimal    mKzSirHenKzUrg_Komi3_kojo50  ;     //課税仕入れ返還 課税対応分3% 全額控除80%不適用用
       [MarshalAs(UnmanagedType.Currency)]
       public decimal    mKzSirHenHKzUrg_Nuki3_kojo50 ;     //課税仕入れ返還 非課税対応分3% 全額控除80%不適用用
       [MarshalAs(UnmanagedType.Currency)]
       public decimal    mKzSirHenHKzUrg_Zei3_kojo50  ;     //課税仕入れ返還 非課税対応分3% 全額控除80%不適用用
       [MarshalAs(UnmanagedType.Currency)]
       public decimal    mKzSirHenHKzUrg_Komi3_kojo50 ;     //課税仕入れ返還 非課税対応分3% 全額控除80%不適用用
       [MarshalAs(UnmanagedType.Currency)]
       public decimal    mKzSirHenKyoUrg_Nuki3_kojo50 ;     //課税仕入れ返還 共通対応分3% 全額控除80%不適用用
       [MarshalAs(UnmanagedType.Currency)]
       public decimal    mKzSirHenKyoUrg_Zei3_kojo50  ;     //課税仕入れ返還 共通対応分3% 全額控除80%不適用用
       [MarshalAs(UnmanagedType.Currency)]
       public decimal    mKzSirHenKyoUrg_Komi3_kojo50 ;     //課税仕入れ返還 共通対応分3% 全額控除80%不適用用
       [MarshalAs(UnmanagedType.Currency)]
       public decimal    mKzSirKzUrg_Nuki5_kojo50     ;     //課税仕入れ割戻し 4% 全額控除80%不適用用
       [MarshalAs(UnmanagedType.Currency)]
       public decimal    mKzSirKzUrg_Zei5_kojo50      ;     //課税仕入れ割戻し 4% 全額控除80%不適用用
       [MarshalAs(UnmanagedType.Currency)]
       public decimal    mKzSirKzUrg_Komi5_kojo50     ;     //課税仕入れ割戻し 4% 全額控除80%不適用用
       /// <summary>
       /// The HKz triple of the suffix-5 kojo50 sub-block. It takes the same position and naming as
       /// the HKz triples in the other sub-blocks, so name-pattern code treats it the same way.
       /// </summary>
       [MarshalAs(UnmanagedType.Currency)]
       public decimal    mKzSirHKzUrg_Nuki5_kojo50    ;     //課税仕入れ割戻し 軽油4% 全額控除80%不適用用
       [MarshalAs(UnmanagedType.Currency)]
       public decimal    mKzSirHKzUrg_Zei5_kojo50     ;     //課税仕入れ割戻し 軽油4% 全額控除80%不適用用
       [MarshalAs(UnmanagedType.Currency)]
       public decimal    mKzSirHKzUrg_Komi5_kojo50    ;     //課税仕入れ割戻し 軽油4% 全額控除80%不適用用
       [MarshalAs(UnmanagedType.Currency)]
       public decimal    mKzSirKyoUrg_Nuki5_kojo50    ;     //課税仕入れ割戻し 共通4% 全額控除80%不適用用
       [MarshalAs(UnmanagedType.Currency)]
       public decimal    mKzSirKyoUrg_Zei5_kojo50     ;     //課税仕入れ割戻し 共通4% 全額控除80%不適用用
       [MarshalAs(UnmanagedType.Currency)]
       public decimal    mKzSirKyoUrg_Komi5_kojo50    ;     //課税仕入れ割戻し 共通4% 全額控除80%不適用用
       [MarshalAs(UnmanagedType.Currency)]
       public decimal    mKzSirHenKzUrg_Nuki5_kojo50  ;     //課税仕入れ返還 課税対応分4% 全額控除80%不適用用
       [MarshalAs(UnmanagedType.Currency)]
       public decimal    mKzSirHenKzUrg_Zei5_kojo50   ;     //課税仕入れ返還 課税対応分4% 全額控除80%不適用用
       [MarshalAs(UnmanagedType.Currency)]
       public decimal    mKzSirHenKzUrg_Komi5_kojo50  ;     //課税仕入れ返還 課税対応分4% 全額控除80%不適用用
       [MarshalAs(UnmanagedType.Currency)]
       public decimal    mKzSirHenHKzUrg_Nuki5_kojo50 ;     //課税仕入れ返還 非課税対応分4% 全額控除80%不適用用
       [MarshalAs(UnmanagedType.Currency)]
       public decimal    mKzSirHenHKzUrg_Zei5_kojo50  ;     //課税仕入れ返還 非課税対応分4% 全額控除80%不適用用
       [MarshalAs(UnmanagedType.Currency)]
       public decimal    mKzSirHenHKzUrg_Komi5_kojo50 ;     //課税仕入れ返還 非課税対応分4% 全額控除80%不適用用
       [MarshalAs(UnmanagedType.Currency)]
       public decimal    mKzSirHenKyoUrg_Nuki5_kojo50 ;     //課税仕入れ返還 共通対応分4% 全額控除80%不適用用
       [MarshalAs(UnmanagedType.Currency)]
       public decimal    mKzSirHenKyoUrg_Zei5_kojo50  ;     //課税仕入れ返還 共通対応分4% 全額控除80%不適用用
       [MarshalAs(UnmanagedType.Currency)]
       public decimal    mKzSirHenKyoUrg_Komi5_kojo50 ;     //課税仕入れ返還 共通対応分4% 全額控除80%不適用用
       /// <summary>
       /// The suffix-8 sub-block of the kojo50 group, the third of its five.
       /// </summary>
       [MarshalAs(UnmanagedType.Currency)]
       public decimal    mKzSirKzUrg_Nuki8_kojo50     ;     //課税仕入れ割戻し内訳 課税対応 8% 全額控除80%不適用用 税抜 
       [MarshalAs(UnmanagedType.Currency)]
       public decimal    mKzSirKzUrg_Zei8_kojo50      ;     //課税仕入れ割戻し内訳 課税対応 8% 全額控除80%不適用用 消費税
       [MarshalAs(UnmanagedType.Currency)]
       public decimal    mKzSirKzUrg_Komi8_kojo50     ;     //課税仕入れ割戻し内訳 課税対応 8% 全額控除80%不適用用 税込	
       [MarshalAs(UnmanagedType.Currency)]
       public decimal    mKzSirHKzUrg_Nuki8_kojo50    ;     //課税仕入れ割戻し内訳 非課税対応 8% 全額控除80%不適用用 税抜	
       [MarshalAs(UnmanagedType.Currency)]
       public decimal    mKzSirHKzUrg_Zei8_kojo50     ;     //課税仕入れ割戻し内訳 非課税対応 8% 全額控除80%不適用用 消費税	
       [MarshalAs(UnmanagedType.Currency)]
       public decimal    mKzSirHKzUrg_Komi8_kojo50    ;     //課税仕入れ割戻し内訳 非課税対応 8% 全額控除80%不適用用 税込
       [MarshalAs(UnmanagedType.Currency)]
       public decimal    mKzSirKyoUrg_Nuki8_kojo50    ;     //課税仕入れ割戻し内訳 共通対応 8% 全額控除80%不適用用 税抜	
       [MarshalAs(UnmanagedType.Currency)]
       public decimal    mKzSirKyoUrg_Zei8_kojo50     ;     //課税仕入れ割戻し内訳 共通対応 8% 全額控除80%不適用用 消費税	
       [MarshalAs(UnmanagedType.Currency)]
       public decimal    mKzSirKyoUrg_Komi8_kojo50    ;     //課税仕入れ割戻し内訳 共通対応 8% 全額控除80%不適用用 税込
       [MarshalAs(UnmanagedType.Currency)]
       public decimal    mKzSirHenKzUrg_Nuki8_kojo50  ;     //課税仕入れ返還内訳 課税対応 8% 全額控除80%不適用用 税抜	
       [MarshalAs(UnmanagedType.Currency)]
       public decimal    mKzSirHenKzUrg_Zei8_kojo50   ;     //課税仕入れ返還内訳 課税対応 8% 全額控除80%不適用用 消費税	
       [MarshalAs(UnmanagedType.Currency)]
       public decimal    mKzSirHenKzUrg_Komi8_kojo50  ;     //課税仕入れ返還内訳 課税対応 8% 全額控除80%不適用用 税込
       [MarshalAs(UnmanagedType.Currency)]
       public decimal    mKzSirHenHKzUrg_Nuki8_kojo50 ;     //課税仕入れ返還内訳 非課税対応 8% 全額控除80%不適用用 税抜	
       [MarshalAs(UnmanagedType.Currency)]
       public decimal    mKzSirHenHKzUrg_Zei8_kojo50  ;     //課税仕入れ返還内訳 非課税対応 8% 全額控除80%不適用用 消費税	
       [MarshalAs(UnmanagedType.Currency)]
       public decimal    mKzSirHenHKzUrg_Komi8_kojo50 ;     //課税仕入れ返還内訳 非課税対応 8% 全額控除80%不適用用 税込
       [MarshalAs(UnmanagedType.Currency)]
       public decimal    mKzSirHenKyoUrg_Nuki8_kojo50 ;     //課税仕入れ返還内訳 共通対応 8% 全額控除80%不適用用 税抜	
       [MarshalAs(UnmanagedType.Currency)]
       public decimal    mKzSirHenKyoUrg_Zei8_kojo50  ;     //課税仕入れ返還内訳 共通対応 8% 全額控除80%不適用用 消費税	
       [MarshalAs(UnmanagedType.Currency)]
       public decimal    mKzSirHenKyoUrg_Komi8_kojo50 ;     //課税仕入れ返還内訳 共通対応 8% 全額控除80%不適用用 税込

        /// <summary>
        /// The lower-case _kei sub-block of the kojo50 group, matching the kojo80 _kei names apart
        /// from the group suffix.
        /// </summary>
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirKzUrg_Nuki8_kei_kojo50 ;     //課税仕入れ割戻し内訳 課税対応 軽減8% 全額控除80%不適用用 税抜 
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirKzUrg_Zei8_kei_kojo50  ;     //課税仕入れ割戻し内訳 課税対応 軽減8% 全額控除80%不適用用 消費税
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirKzUrg_Komi8_kei_kojo50 ;     //課税仕入れ割戻し内訳 課税対応 軽減8% 全額控除80%不適用用 税込	
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirHKzUrg_Nuki8_kei_kojo50;     //課税仕入れ割戻し内訳 非課税対応 軽減8% 全額控除80%不適用用 税抜	
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirHKzUrg_Zei8_kei_kojo50 ;     //課税仕入れ割戻し内訳 非課税対応 軽減8% 全額控除80%不適用用 消費税	
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirHKzUrg_Komi8_kei_kojo50;     //課税仕入れ割戻し内訳 非課税対応 軽減8% 全額控除80%不適用用 税込
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirKyoUrg_Nuki8_kei_kojo50;     //課税仕入れ割戻し内訳 共通対応 軽減8% 全額控除80%不適用用 税抜	
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirKyoUrg_Zei8_kei_kojo50 ;     //課税仕入れ割戻し内訳 共通対応 軽減8% 全額控除80%不適用用 消費税	
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirKyoUrg_Komi8_kei_kojo50;     //課税仕入れ割戻し内訳 共通対応 軽減8% 全額控除80%不適用用 税込
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirHenKzUrg_Nuki8_kei_kojo50;     //課税仕入れ返還内訳 課税対応 軽減8% 全額控除80%不適用用 税抜	
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirHenKzUrg_Zei8_kei_kojo50 ;     //課税仕入れ返還内訳 課税対応 軽減8% 全額控除80%不適用用 消費税	
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirHenKzUrg_Komi8_kei_kojo50;     //課税仕入れ返還内訳 課税対応 軽減8% 全額控除80%不適用用 税込
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirHenHKzUrg_Nuki8_kei_kojo50;     //課税仕入れ返還内訳 非課税対応 軽減8% 全額控除80%不適用用 税抜	
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirHenHKzUrg_Zei8_kei_kojo50 ;     //課税仕入れ返還内訳 非課税対応 軽減8% 全額控除80%不適用用 消費税	
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirHenHKzUrg_Komi8_kei_kojo50;     //課税仕入れ返還内訳 非課税対応 軽減8% 全額控除80%不適用用 税込
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirHenKyoUrg_Nuki8_kei_kojo50;     //課税仕入れ返還内訳 共通対応 軽減8% 全額控除80%不適用用 税抜	
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirHenKyoUrg_Zei8_kei_kojo50 ;     //課税仕入れ返還内訳 共通対応 軽減8% 全額控除80%不適用用 消費税	
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirHenKyoUrg_Komi8_kei_kojo50;     //課税仕入れ返還内訳 共通対応 軽減8% 全額控除80%不適用用 税込

         /// <summary>
         /// The suffix-10 sub-block ends the kojo50 group.
         /// </summary>
         [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirKzUrg_Nuki10_kojo50    ;     //課税仕入れ割戻し内訳 課税対応 10% 全額控除80%不適用用 税抜 
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirKzUrg_Zei10_kojo50     ;     //課税仕入れ割戻し内訳 課税対応 10% 全額控除80%不適用用 消費税
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirKzUrg_Komi10_kojo50    ;     //課税仕入れ割戻し内訳 課税対応 10% 全額控除80%不適用用 税込	
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirHKzUrg_Nuki10_kojo50   ;     //課税仕入れ割戻し内訳 非課税対応 10% 全額控除80%不適用用 税抜	
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirHKzUrg_Zei10_kojo50    ;     //課税仕入れ割戻し内訳 非課税対応 10% 全額控除80%不適用用 消費税	
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirHKzUrg_Komi10_kojo50   ;     //課税仕入れ割戻し内訳 非課税対応 10% 全額控除80%不適用用 税込
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirKyoUrg_Nuki10_kojo50   ;     //課税仕入れ割戻し内訳 共通対応 10% 全額控除80%不適用用 税抜	
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirKyoUrg_Zei10_kojo50    ;     //課税仕入れ割戻し内訳 共通対応 10% 全額控除80%不適用用 消費税	
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirKyoUrg_Komi10_kojo50   ;     //課税仕入れ割戻し内訳 共通対応 10% 全額控除80%不適用用 税込
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirHenKzUrg_Nuki10_kojo50 ;     //課税仕入れ返還内訳 課税対応 10% 全額控除80%不適用用 税抜	
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirHenKzUrg_Zei10_kojo50  ;     //課税仕入れ返還内訳 課税対応 10% 全額控除80%不適用用 消費税	
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirHenKzUrg_Komi10_kojo50 ;     //課税仕入れ返還内訳 課税対応 10% 全額控除80%不適用用 税込
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirHenHKzUrg_Nuki10_kojo50;     //課税仕入れ返還内訳 非課税対応 10% 全額控除80%不適用用 税抜	
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirHenHKzUrg_Zei10_kojo50 ;     //課税仕入れ返還内訳 非課税対応 10% 全額控除80%不適用用 消費税	
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirHenHKzUrg_Komi10_kojo50;     //課税仕入れ返還内訳 非課税対応 10% 全額控除80%不適用用 税込
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirHenKyoUrg_Nuki10_kojo50;     //課税仕入れ返還内訳 共通対応 10% 全額控除80%不適用用 税抜	
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirHenKyoUrg_Zei10_kojo50 ;     //課税仕入れ返還内訳 共通対応 10% 全額控除80%不適用用 消費税	
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirHenKyoUrg_Komi10_kojo50;     //課税仕入れ返還内訳 共通対応 10% 全額控除80%不適用用 税込
       
        /// <summary>
        /// The kojo70 group repeats the five-sub-block layout once more. It starts 720 bytes after
        /// the kojo50 group.
        /// </summary>
        [MarshalAs(UnmanagedType.Currency)]
        public decimal mKzSirKzUrg_Nuki3_kojo70;      //課税仕入れ割戻し 3% 5割控除80%不適用用
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirKzUrg_Zei3_kojo70      ;     //課税仕入れ割戻し 3% 5割控除80%不適用用
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirKzUrg_Komi3_kojo70     ;     //課税仕入れ割戻し 3% 5割控除80%不適用用
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirHKzUrg_Nuki3_kojo70    ;     //課税仕入れ割戻し 非課税3% 5割控除80%不適用用
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirHKzUrg_Zei3_kojo70     ;     //課税仕入れ割戻し 非課税3% 5割控除80%不適用用
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirHKzUrg_Komi3_kojo70    ;     //課税仕入れ割戻し 非課税3% 5割控除80%不適用用
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirKyoUrg_Nuki3_kojo70    ;     //課税仕入れ割戻し 共通3% 5割控除80%不適用用
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirKyoUrg_Zei3_kojo70     ;     //課税仕入れ割戻し 共通3% 5割控除80%不適用用
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirKyoUrg_Komi3_kojo70    ;     //課税仕入れ割戻し 共通3% 5割控除80%不適用用
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirHenKzUrg_Nuki3_kojo70  ;     //課税仕入れ返還 課税対応分3% 5割控除80%不適用用
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirHenKzUrg_Zei3_kojo70   ;     //課税仕入れ返還 課税対応分3% 5割控除80%不適用用
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirHenKzUrg_Komi3_kojo70  ;     //課税仕入れ返還 課税対応分3% 5割控除80%不適用用
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirHenHKzUrg_Nuki3_kojo70 ;     //課税仕入れ返還 非課税対応分3% 5割控除80%不適用用
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirHenHKzUrg_Zei3_kojo70  ;     //課税仕入れ返還 非課税対応分3% 5割控除80%不適用用
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirHenHKzUrg_Komi3_kojo70 ;     //課税仕入れ返還 非課税対応分3% 5割控除80%不適用用
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirHenKyoUrg_Nuki3_kojo70 ;     //課税仕入れ返還 共通対応分3% 5割控除80%不適用用
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirHenKyoUrg_Zei3_kojo70  ;     //課税仕入れ返還 共通対応分3% 5割控除80%不適用用
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirHenKyoUrg_Komi3_kojo70 ;     //課税仕入れ返還 共通対応分3% 5割控除80%不適用用
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirKzUrg_Nuki5_kojo70     ;     //課税仕入れ割戻し 4% 5割控除80%不適用用
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirKzUrg_Zei5_kojo70      ;     //課税仕入れ割戻し 4% 5割控除80%不適用用
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirKzUrg_Komi5_kojo70     ;     //課税仕入れ割戻し 4% 5割控除80%不適用用
        /// <summary>
        /// The HKz triple of the suffix-5 kojo70 sub-block, in the same position as in the kojo50
        /// group.
        /// </summary>
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirHKzUrg_Nuki5_kojo70    ;     //課税仕入れ割戻し 軽油4% 5割控除80%不適用用
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirHKzUrg_Zei5_kojo70     ;     //課税仕入れ割戻し 軽油4% 5割控除80%不適用用
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirHKzUrg_Komi5_kojo70    ;     //課税仕入れ割戻し 軽油4% 5割控除80%不適用用
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirKyoUrg_Nuki5_kojo70    ;     //課税仕入れ割戻し 共通4% 5割控除80%不適用用
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirKyoUrg_Zei5_kojo70     ;     //課税仕入れ割戻し 共通4% 5割控除80%不適用用
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirKyoUrg_Komi5_kojo70    ;     //課税仕入れ割戻し 共通4% 5割控除80%不適用用
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirHenKzUrg_Nuki5_kojo70  ;     //課税仕入れ返還 課税対応分4% 5割控除80%不適用用
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirHenKzUrg_Zei5_kojo70   ;     //課税仕入れ返還 課税対応分4% 5割控除80%不適用用
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirHenKzUrg_Komi5_kojo70  ;     //課税仕入れ返還 課税対応分4% 5割控除80%不適用用
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirHenHKzUrg_Nuki5_kojo70 ;     //課税仕入れ返還 非課税対応分4% 5割控除80%不適用用
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirHenHKzUrg_Zei5_kojo70  ;     //課税仕入れ返還 非課税対応分4% 5割控除80%不適用用
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirHenHKzUrg_Komi5_kojo70 ;     //課税仕入れ返還 非課税対応分4% 5割控除80%不適用用
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirHenKyoUrg_Nuki5_kojo70 ;     //課税仕入れ返還 共通対応分4% 5割控除80%不適用用
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirHenKyoUrg_Zei5_kojo70  ;     //課税仕入れ返還 共通対応分4% 5割控除80%不適用用
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirHenKyoUrg_Komi5_kojo70 ;     //課税仕入れ返還 共通対応分4% 5割控除80%不適用用
        /// <summary>
        /// The suffix-8 sub-block of the kojo70 group.
        /// </summary>
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirKzUrg_Nuki8_kojo70     ;     //課税仕入れ割戻し内訳 課税対応 8% 5割控除80%不適用用 税抜 
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirKzUrg_Zei8_kojo70      ;     //課税仕入れ割戻し内訳 課税対応 8% 5割控除80%不適用用 消費税
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirKzUrg_Komi8_kojo70     ;     //課税仕入れ割戻し内訳 課税対応 8% 5割控除80%不適用用 税込	
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirHKzUrg_Nuki8_kojo70    ;     //課税仕入れ割戻し内訳 非課税対応 8% 5割控除80%不適用用 税抜	
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirHKzUrg_Zei8_kojo70     ;     //課税仕入れ割戻し内訳 非課税対応 8% 5割控除80%不適用用 消費税	
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirHKzUrg_Komi8_kojo70    ;     //課税仕入れ割戻し内訳 非課税対応 8% 5割控除80%不適用用 税込
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirKyoUrg_Nuki8_kojo70    ;     //課税仕入れ割戻し内訳 共通対応 8% 5割控除80%不適用用 税抜	
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirKyoUrg_Zei8_kojo70     ;     //課税仕入れ割戻し内訳 共通対応 8% 5割控除80%不適用用 消費税	
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirKyoUrg_Komi8_kojo70    ;     //課税仕入れ割戻し内訳 共通対応 8% 5割控除80%不適用用 税込
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirHenKzUrg_Nuki8_kojo70  ;     //課税仕入れ返還内訳 課税対応 8% 5割控除80%不適用用 税抜	
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirHenKzUrg_Zei8_kojo70   ;     //課税仕入れ返還内訳 課税対応 8% 5割控除80%不適用用 消費税	
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirHenKzUrg_Komi8_kojo70  ;     //課税仕入れ返還内訳 課税対応 8% 5割控除80%不適用用 税込
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirHenHKzUrg_Nuki8_kojo70 ;     //課税仕入れ返還内訳 非課税対応 8% 5割控除80%不適用用 税抜	
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirHenHKzUrg_Zei8_kojo70  ;     //課税仕入れ返還内訳 非課税対応 8% 5割控除80%不適用用 消費税	
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirHenHKzUrg_Komi8_kojo70 ;     //課税仕入れ返還内訳 非課税対応 8% 5割控除80%不適用用 税込
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirHenKyoUrg_Nuki8_kojo70 ;     //課税仕入れ返還内訳 共通対応 8% 5割控除80%不適用用 税抜	
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirHenKyoUrg_Zei8_kojo70  ;     //課税仕入れ返還内訳 共通対応 8% 5割控除80%不適用用 消費税	
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirHenKyoUrg_Komi8_kojo70 ;     //課税仕入れ返還内訳 共通対応 8% 5割控除80%不適用用 税込

       /// <summary>
       /// The lower-case _kei sub-block of the kojo70 group.
       /// </summary>
       [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirKzUrg_Nuki8_kei_kojo70 ;     //課税仕入れ割戻し内訳 課税対応 軽減8% 5割控除80%不適用用 税抜 
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirKzUrg_Zei8_kei_kojo70  ;     //課税仕入れ割戻し内訳 課税対応 軽減8% 5割控除80%不適用用 消費税
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirKzUrg_Komi8_kei_kojo70 ;     //課税仕入れ割戻し内訳 課税対応 軽減8% 5割控除80%不適用用 税込	
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirHKzUrg_Nuki8_kei_kojo70;     //課税仕入れ割戻し内訳 非課税対応 軽減8% 5割控除80%不適用用 税抜	
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirHKzUrg_Zei8_kei_kojo70 ;     //課税仕入れ割戻し内訳 非課税対応 軽減8% 5割控除80%不適用用 消費税	
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirHKzUrg_Komi8_kei_kojo70;     //課税仕入れ割戻し内訳 非課税対応 軽減8% 5割控除80%不適用用 税込
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirKyoUrg_Nuki8_kei_kojo70;     //課税仕入れ割戻し内訳 共通対応 軽減8% 5割控除80%不適用用 税抜	
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirKyoUrg_Zei8_kei_kojo70 ;     //課税仕入れ割戻し内訳 共通対応 軽減8% 5割控除80%不適用用 消費税	
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirKyoUrg_Komi8_kei_kojo70;     //課税仕入れ割戻し内訳 共通対応 軽減8% 5割控除80%不適用用 税込
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirHenKzUrg_Nuki8_kei_kojo70;     //課税仕入れ返還内訳 課税対応 軽減8% 5割控除80%不適用用 税抜	
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirHenKzUrg_Zei8_kei_kojo70 ;     //課税仕入れ返還内訳 課税対応 軽減8% 5割控除80%不適用用 消費税	
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirHenKzUrg_Komi8_kei_kojo70;     //課税仕入れ返還内訳 課税対応 軽減8% 5割控除80%不適用用 税込
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirHenHKzUrg_Nuki8_kei_kojo70;     //課税仕入れ返還内訳 非課税対応 軽減8% 5割控除80%不適用用 税抜	
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirHenHKzUrg_Zei8_kei_kojo70 ;     //課税仕入れ返還内訳 非課税対応 軽減8% 5割控除80%不適用用 消費税	
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirHenHKzUrg_Komi8_kei_kojo70;     //課税仕入れ返還内訳 非課税対応 軽減8% 5割控除80%不適用用 税込
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirHenKyoUrg_Nuki8_kei_kojo70;     //課税仕入れ返還内訳 共通対応 軽減8% 5割控除80%不適用用 税抜	
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirHenKyoUrg_Zei8_kei_kojo70 ;     //課税仕入れ返還内訳 共通対応 軽減8% 5割控除80%不適用用 消費税	
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirHenKyoUrg_Komi8_kei_kojo70;     //課税仕入れ返還内訳 共通対応 軽減8% 5割控除80%不適用用 税込

        /// <summary>
        /// The suffix-10 sub-block ends the kojo70 group.
        /// </summary>
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirKzUrg_Nuki10_kojo70    ;     //課税仕入れ割戻し内訳 課税対応 10% 5割控除80%不適用用 税抜 
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirKzUrg_Zei10_kojo70     ;     //課税仕入れ割戻し内訳 課税対応 10% 5割控除80%不適用用 消費税
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirKzUrg_Komi10_kojo70    ;     //課税仕入れ割戻し内訳 課税対応 10% 5割控除80%不適用用 税込	
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirHKzUrg_Nuki10_kojo70   ;     //課税仕入れ割戻し内訳 非課税対応 10% 5割控除80%不適用用 税抜	
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirHKzUrg_Zei10_kojo70    ;     //課税仕入れ割戻し内訳 非課税対応 10% 5割控除80%不適用用 消費税	
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirHKzUrg_Komi10_kojo70   ;     //課税仕入れ割戻し内訳 非課税対応 10% 5割控除80%不適用用 税込
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirKyoUrg_Nuki10_kojo70   ;     //課税仕入れ割戻し内訳 共通対応 10% 5割控除80%不適用用 税抜	
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirKyoUrg_Zei10_kojo70    ;     //課税仕入れ割戻し内訳 共通対応 10% 5割控除80%不適用用 消費税	
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirKyoUrg_Komi10_kojo70   ;     //課税仕入れ割戻し内訳 共通対応 10% 5割控除80%不適用用 税込
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirHenKzUrg_Nuki10_kojo70 ;     //課税仕入れ返還内訳 課税対応 10% 5割控除80%不適用用 税抜	
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirHenKzUrg_Zei10_kojo70  ;     //課税仕入れ返還内訳 課税対応 10% 5割控除80%不適用用 消費税	
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirHenKzUrg_Komi10_kojo70 ;     //課税仕入れ返還内訳 課税対応 10% 5割控除80%不適用用 税込
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirHenHKzUrg_Nuki10_kojo70;     //課税仕入れ返還内訳 非課税対応 10% 5割控除80%不適用用 税抜	
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirHenHKzUrg_Zei10_kojo70 ;     //課税仕入れ返還内訳 非課税対応 10% 5割控除80%不適用用 消費税	
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirHenHKzUrg_Komi10_kojo70;     //課税仕入れ返還内訳 非課税対応 10% 5割控除80%不適用用 税込
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirHenKyoUrg_Nuki10_kojo70;     //課税仕入れ返還内訳 共通対応 10% 5割控除80%不適用用 税抜	
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirHenKyoUrg_Zei10_kojo70 ;     //課税仕入れ返還内訳 共通対応 10% 5割控除80%不適用用 消費税	
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirHenKyoUrg_Komi10_kojo70;     //課税仕入れ返還内訳 共通対応 10% 5割控除80%不適用用 税込
        
       /// <summary>
       /// The kojo30 group, the fourth and last of the kojo groups, 720 bytes after the start of
       /// kojo70, with the same five sub-blocks in the same order.
       /// </summary>
       [MarshalAs(UnmanagedType.Currency)]
        public decimal mKzSirKzUrg_Nuki3_kojo30;      //課税仕入れ割戻し 3% 控除なし用	
       [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirKzUrg_Zei3_kojo30      ;     //課税仕入れ割戻し 3% 控除なし用	
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirKzUrg_Komi3_kojo30     ;     //課税仕入れ割戻し 3% 控除なし用	
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirHKzUrg_Nuki3_kojo30    ;     //課税仕入れ割戻し 非課税3% 控除なし用	
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirHKzUrg_Zei3_kojo30     ;     //課税仕入れ割戻し 非課税3% 控除なし用	
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirHKzUrg_Komi3_kojo30    ;     //課税仕入れ割戻し 非課税3% 控除なし用	
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirKyoUrg_Nuki3_kojo30    ;     //課税仕入れ割戻し 共通3% 控除なし用	
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirKyoUrg_Zei3_kojo30     ;     //課税仕入れ割戻し 共通3% 控除なし用	
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirKyoUrg_Komi3_kojo30    ;     //課税仕入れ割戻し 共通3% 控除なし用	
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirHenKzUrg_Nuki3_kojo30  ;     //課税仕入れ返還 課税対応分3% 控除なし用	
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirHenKzUrg_Zei3_kojo30   ;     //課税仕入れ返還 課税対応分3% 控除なし用	
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirHenKzUrg_Komi3_kojo30  ;     //課税仕入れ返還 課税対応分3% 控除なし用	
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirHenHKzUrg_Nuki3_kojo30 ;     //課税仕入れ返還 非課税対応分3% 控除なし用	
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirHenHKzUrg_Zei3_kojo30  ;     //課税仕入れ返還 非課税対応分3% 控除なし用	
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirHenHKzUrg_Komi3_kojo30 ;     //課税仕入れ返還 非課税対応分3% 控除なし用	
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirHenKyoUrg_Nuki3_kojo30 ;     //課税仕入れ返還 共通対応分3% 控除なし用	
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirHenKyoUrg_Zei3_kojo30  ;     //課税仕入れ返還 共通対応分3% 控除なし用	
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirHenKyoUrg_Komi3_kojo30 ;     //課税仕入れ返還 共通対応分3% 控除なし用	
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirKzUrg_Nuki5_kojo30     ;     //課税仕入れ割戻し 4% 控除なし用	
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirKzUrg_Zei5_kojo30      ;     //課税仕入れ割戻し 4% 控除なし用	
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirKzUrg_Komi5_kojo30     ;     //課税仕入れ割戻し 4% 控除なし用	
        /// <summary>
        /// The HKz triple of the suffix-5 kojo30 sub-block, mirroring the kojo50 and kojo70
        /// positions.
        /// </summary>
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirHKzUrg_Nuki5_kojo30    ;     //課税仕入れ割戻し 軽油4% 控除なし用	
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirHKzUrg_Zei5_kojo30     ;     //課税仕入れ割戻し 軽油4% 控除なし用	
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirHKzUrg_Komi5_kojo30    ;     //課税仕入れ割戻し 軽油4% 控除なし用	
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirKyoUrg_Nuki5_kojo30    ;     //課税仕入れ割戻し 共通4% 控除なし用	
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirKyoUrg_Zei5_kojo30     ;     //課税仕入れ割戻し 共通4% 控除なし用	
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirKyoUrg_Komi5_kojo30    ;     //課税仕入れ割戻し 共通4% 控除なし用	
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirHenKzUrg_Nuki5_kojo30  ;     //課税仕入れ返還 課税対応分4% 控除なし用	
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirHenKzUrg_Zei5_kojo30   ;     //課税仕入れ返還 課税対応分4% 控除なし用	
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirHenKzUrg_Komi5_kojo30  ;     //課税仕入れ返還 課税対応分4% 控除なし用	
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirHenHKzUrg_Nuki5_kojo30 ;     //課税仕入れ返還 非課税対応分4% 控除なし用	
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirHenHKzUrg_Zei5_kojo30  ;     //課税仕入れ返還 非課税対応分4% 控除なし用	
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirHenHKzUrg_Komi5_kojo30 ;     //課税仕入れ返還 非課税対応分4% 控除なし用	
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirHenKyoUrg_Nuki5_kojo30 ;     //課税仕入れ返還 共通対応分4% 控除なし用	
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirHenKyoUrg_Zei5_kojo30  ;     //課税仕入れ返還 共通対応分4% 控除なし用	
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirHenKyoUrg_Komi5_kojo30 ;     //課税仕入れ返還 共通対応分4% 控除なし用	
        /// <summary>
        /// The suffix-8 sub-block of the kojo30 group.
        /// </summary>
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirKzUrg_Nuki8_kojo30     ;     //課税仕入れ割戻し内訳 課税対応 8%控除なし用 税抜 
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirKzUrg_Zei8_kojo30      ;     //課税仕入れ割戻し内訳 課税対応 8%控除なし用 消費税
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirKzUrg_Komi8_kojo30     ;     //課税仕入れ割戻し内訳 課税対応 8%控除なし用 税込	
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirHKzUrg_Nuki8_kojo30    ;     //課税仕入れ割戻し内訳 非課税対応 8%控除なし用 税抜	
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirHKzUrg_Zei8_kojo30     ;     //課税仕入れ割戻し内訳 非課税対応 8%控除なし用 消費税	
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirHKzUrg_Komi8_kojo30    ;     //課税仕入れ割戻し内訳 非課税対応 8%控除なし用 税込
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirKyoUrg_Nuki8_kojo30    ;     //課税仕入れ割戻し内訳 共通対応 8%控除なし用 税抜	
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirKyoUrg_Zei8_kojo30     ;     //課税仕入れ割戻し内訳 共通対応 8%控除なし用 消費税	
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirKyoUrg_Komi8_kojo30    ;     //課税仕入れ割戻し内訳 共通対応 8%控除なし用 税込
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirHenKzUrg_Nuki8_kojo30  ;     //課税仕入れ返還内訳 課税対応 8%控除なし用 税抜	
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirHenKzUrg_Zei8_kojo30   ;     //課税仕入れ返還内訳 課税対応 8%控除なし用 消費税	
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirHenKzUrg_Komi8_kojo30  ;     //課税仕入れ返還内訳 課税対応 8%控除なし用 税込
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirHenHKzUrg_Nuki8_kojo30 ;     //課税仕入れ返還内訳 非課税対応 8%控除なし用 税抜	
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirHenHKzUrg_Zei8_kojo30  ;     //課税仕入れ返還内訳 非課税対応 8%控除なし用 消費税	
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirHenHKzUrg_Komi8_kojo30 ;     //課税仕入れ返還内訳 非課税対応 8%控除なし用 税込
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirHenKyoUrg_Nuki8_kojo30 ;     //課税仕入れ返還内訳 共通対応 8%控除なし用 税抜	
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirHenKyoUrg_Zei8_kojo30  ;     //課税仕入れ返還内訳 共通対応 8%控除なし用 消費税	
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirHenKyoUrg_Komi8_kojo30 ;     //課税仕入れ返還内訳 共通対応 8%控除なし用 税込

        /// <summary>
        /// The lower-case _kei sub-block of the kojo30 group.
        /// </summary>
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirKzUrg_Nuki8_kei_kojo30 ;     //課税仕入れ割戻し内訳 課税対応 軽減8% 控除なし用 税抜 
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirKzUrg_Zei8_kei_kojo30  ;     //課税仕入れ割戻し内訳 課税対応 軽減8% 控除なし用 消費税
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirKzUrg_Komi8_kei_kojo30 ;     //課税仕入れ割戻し内訳 課税対応 軽減8% 控除なし用 税込	
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirHKzUrg_Nuki8_kei_kojo30;     //課税仕入れ割戻し内訳 非課税対応 軽減8% 控除なし用 税抜	
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirHKzUrg_Zei8_kei_kojo30 ;     //課税仕入れ割戻し内訳 非課税対応 軽減8% 控除なし用 消費税	
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirHKzUrg_Komi8_kei_kojo30;     //課税仕入れ割戻し内訳 非課税対応 軽減8% 控除なし用 税込
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirKyoUrg_Nuki8_kei_kojo30;     //課税仕入れ割戻し内訳 共通対応 軽減8% 控除なし用 税抜	
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirKyoUrg_Zei8_kei_kojo30 ;     //課税仕入れ割戻し内訳 共通対応 軽減8% 控除なし用 消費税	
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirKyoUrg_Komi8_kei_kojo30;     //課税仕入れ割戻し内訳 共通対応 軽減8% 控除なし用 税込
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirHenKzUrg_Nuki8_kei_kojo30;     //課税仕入れ返還内訳 課税対応 軽減8% 控除なし用 税抜	
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirHenKzUrg_Zei8_kei_kojo30 ;     //課税仕入れ返還内訳 課税対応 軽減8% 控除なし用 消費税	
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirHenKzUrg_Komi8_kei_kojo30;     //課税仕入れ返還内訳 課税対応 軽減8% 控除なし用 税込
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirHenHKzUrg_Nuki8_kei_kojo30;     //課税仕入れ返還内訳 非課税対応 軽減8% 控除なし用 税抜	
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirHenHKzUrg_Zei8_kei_kojo30 ;     //課税仕入れ返還内訳 非課税対応 軽減8% 控除なし用 消費税	
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirHenHKzUrg_Komi8_kei_kojo30;     //課税仕入れ返還内訳 非課税対応 軽減8% 控除なし用 税込
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirHenKyoUrg_Nuki8_kei_kojo30;     //課税仕入れ返還内訳 共通対応 軽減8% 控除なし用 税抜	
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirHenKyoUrg_Zei8_kei_kojo30 ;     //課税仕入れ返還内訳 共通対応 軽減8% 控除なし用 消費税	
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirHenKyoUrg_Komi8_kei_kojo30;     //課税仕入れ返還内訳 共通対応 軽減8% 控除なし用 税込

       /// <summary>
       /// The final 18-field sub-block, suffix 10 of the kojo30 group, which ends the Currency
       /// data.
       /// </summary>
       [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirKzUrg_Nuki10_kojo30    ;     //課税仕入れ割戻し内訳 課税対応 10% 控除なし用 税抜 
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirKzUrg_Zei10_kojo30     ;     //課税仕入れ割戻し内訳 課税対応 10% 控除なし用 消費税
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirKzUrg_Komi10_kojo30    ;     //課税仕入れ割戻し内訳 課税対応 10% 控除なし用 税込	
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirHKzUrg_Nuki10_kojo30   ;     //課税仕入れ割戻し内訳 非課税対応 10% 控除なし用 税抜	
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirHKzUrg_Zei10_kojo30    ;     //課税仕入れ割戻し内訳 非課税対応 10% 控除なし用 消費税	
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirHKzUrg_Komi10_kojo30   ;     //課税仕入れ割戻し内訳 非課税対応 10% 控除なし用 税込
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirKyoUrg_Nuki10_kojo30   ;     //課税仕入れ割戻し内訳 共通対応 10% 控除なし用 税抜	
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirKyoUrg_Zei10_kojo30    ;     //課税仕入れ割戻し内訳 共通対応 10% 控除なし用 消費税	
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirKyoUrg_Komi10_kojo30   ;     //課税仕入れ割戻し内訳 共通対応 10% 控除なし用 税込
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirHenKzUrg_Nuki10_kojo30 ;     //課税仕入れ返還内訳 課税対応 10% 控除なし用 税抜	
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirHenKzUrg_Zei10_kojo30  ;     //課税仕入れ返還内訳 課税対応 10% 控除なし用 消費税	
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirHenKzUrg_Komi10_kojo30 ;     //課税仕入れ返還内訳 課税対応 10% 控除なし用 税込
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirHenHKzUrg_Nuki10_kojo30;     //課税仕入れ返還内訳 非課税対応 10% 控除なし用 税抜	
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirHenHKzUrg_Zei10_kojo30 ;     //課税仕入れ返還内訳 非課税対応 10% 控除なし用 消費税	
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirHenHKzUrg_Komi10_kojo30;     //課税仕入れ返還内訳 非課税対応 10% 控除なし用 税込
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirHenKyoUrg_Nuki10_kojo30;     //課税仕入れ返還内訳 共通対応 10% 控除なし用 税抜	
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirHenKyoUrg_Zei10_kojo30 ;     //課税仕入れ返還内訳 共通対応 10% 控除なし用 消費税	
        [MarshalAs(UnmanagedType.Currency)]
        public decimal    mKzSirHenKyoUrg_Komi10_kojo30;     //課税仕入れ返還内訳 共通対応 10% 控除なし用 税込

        /// <summary>
        /// The last field. Native size is rounded up to a multiple of the widest alignment, which
        /// is 8. In a 32-bit process four trailing bytes therefore follow this 4-byte pointer; in a
        /// 64-bit process none are added. Marshal.SizeOf reports the padded size, and a native
        /// buffer must be at least that large.
        /// </summary>
        [MarshalAs(UnmanagedType.BStr)]
        public string dummy4;    /*追加は64byteに収まるように */
    }
}
