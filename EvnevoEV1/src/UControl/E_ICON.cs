/*
 * Lists the icons a button can show. NONE is 0, so a default E_ICON means no icon, and the values
 * run 0 to 16 without gaps.
 */
using System.Windows.Forms;
using System.Drawing.Text;
using System.Drawing.Drawing2D;

namespace Evnevo.EV1.UControl
{
	// ボタン内表示アイコン
	public enum E_ICON
	{
		NONE = 0,
		CLOSE = 1,
		DENPYO_FILE = 2,
		ATTACH_FILE = 3,
		HELP = 4,
		SIZE_UP = 5,
		SIZE_DOWN = 6,
        SIZE_UP_THUMB = 7,
        SIZE_DOWN_THUMB = 8,
		ROLL_RIGHT = 9,
        PIN_UP = 10,
        LINK = 11,
        LINK_NONE = 12,
        COMMENT = 13,
        PAGE_LEFT = 14,
        PAGE_RIGHT = 15,
        SLINE = 16,
    };
}
