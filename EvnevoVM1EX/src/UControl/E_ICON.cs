/*
 * Numbers the icon kinds from 1 to 16 with no gaps, and keeps 0 as NONE so that a default E_ICON
 * means no icon is set.
 */
using System.Windows.Forms;

namespace Evnevo.VM1EX.UControl {
	public enum E_ICON {
		NONE          = 0,	// 指定無
		CLOSE         = 1,
		DENPYO_FILE   = 2,
		ATTACH_FILE   = 3,
		HELP          = 4,
		SIZE_UP       = 5,
		SIZE_DOWN     = 6,
		SIZE_UP_THUMB = 7,
		SIZE_DOWN_THUMB=8,
		ROLL_RIGHT    = 9,
		PIN_UP        = 10,
		LINK          = 11,
		LINK_NONE     = 12,
		COMMENT       = 13,
	    PAGE_LEFT     = 14,
		PAGE_RIGHT    = 15,
		SLINE         = 16
	}
}
