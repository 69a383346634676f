/*
 * Holds the values for one link update; status values overlap, for example KARI_DECIDE and SS_GET
 * are both 1.
 */
using System;

namespace Evnevo.VM1EX {

	/// <summary> 証憑へ伝票リンク更新パラメータ </summary>
    public struct PRM_LINK_UPDATE
    {
		public Int32           swkSerNo;
		public Int16           denno;
		public byte[]          shohyoKey;
		public E_SYOHYO_STATUS status;
	};

}
