/*
 * Defines the COM-marshalled return layout. Each Mei row carries a name, six Currency amounts and
 * six parallel display flags, and each Youshi holds 60 rows. The return keeps a 2-by-6 grid of
 * Youshi plus a flat array of 12. The parameterless constructors allocate the nested arrays, so
 * these are only in place when the struct is created with new rather than default.
 */
using System.Runtime.InteropServices;

namespace calcshohizei.Structs
{
	/// <summary>
	/// 税務署提出用申告書ストラクチャ
	/// </summary>
	[ComVisible(true)]
	public struct StZeiShinkoku_DotNet
	{
		//	明細
		[ComVisible(true)]
		public struct Mei
		{
			[MarshalAs(UnmanagedType.BStr)]
			public string name;

			// 本則
			[MarshalAs(UnmanagedType.ByValArray, SizeConst = 6, ArraySubType = UnmanagedType.Currency)]
			public decimal[] mKin;

			// 試算表示の有無
			[MarshalAs(UnmanagedType.ByValArray, SizeConst = 6, ArraySubType = UnmanagedType.U1)]
			public byte[] flg;

			// コンストラクタ
			public Mei()
			{
				name = string.Empty;
				mKin = new decimal[6];
				flg = new byte[6];
			}
		}

		[ComVisible(true)]
		public struct Youshi
		{
			[MarshalAs(UnmanagedType.ByValArray, SizeConst = 60, ArraySubType = UnmanagedType.Struct)]
			public Mei[] mei;

			//コンストラクタ
			public Youshi()
			{
				mei = new Mei[60];
				for (int i = 0; i < 60; i++)
				{
					mei[i] = new Mei();
				}
			}
		}

		// *****************************
		// *公開変数と定数		*
		// *****************************
		// 本則
		public Youshi[,] yousi;				// 要旨

		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 12, ArraySubType = UnmanagedType.Struct)]
		public Youshi[] yousi2;             // 要旨2

		// *****************************
		// *関数			*
		// *****************************
		// コンストラクタ
		public StZeiShinkoku_DotNet()
		{
			// Only the Youshi entries of yousi are constructed here. The twelve entries of yousi2
			// stay default, with null mei arrays, until something assigns them.
			this.yousi2 = new Youshi[12];
			this.yousi = new Youshi[2, 6];
			for (int i = 0; i < 2; i++)
			{
				for (int k = 0; k < 6; k++)
				{
					this.yousi[i, k] = new Youshi();
				}
			}
		}
	}
}
