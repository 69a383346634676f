/*
 * Shows one evidence-image row in one of two modes: a thumbnail fitted to the panel, or a full
 * view that can be zoomed and scrolled inside pnlMain. Both modes tint the image by the row's
 * status and mark PDF-join pages. Assigning DrSyohyo, or calling Action with INIT_SHOW, runs
 * GetImage, which picks the thumbnail or full file, falls back to a placeholder when the file is
 * missing or empty, and measures the rotated bitmap into _imageSize. Action records the operation
 * in _action and calls SetImageSize, which turns _imageSize, the panel's client size and the
 * SizeRitu percentage into _drawRectangle and the picImage size. PicImage_Paint reloads the file
 * on every repaint and draws it into _drawRectangle, first snapping it to an edge when a drag has
 * left a key in _pottionKey. Clicks, double-clicks and mouse moves are raised again as the
 * control's own events.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

using Evnevo.VCAM;
using Evnevo.VM1EX.SyohyoData;

namespace Evnevo.VM1EX.UControl
{
    public partial class UcImage : UserControl
    {
        #region フィールド
        /// <summary>
        /// Where the bitmap is drawn inside picImage. SetImageSize sets it, INIT_SHOW resets it to
        /// the raw image size, and the edge snap in PicImage_Paint moves it for good.
        /// </summary>
        private Rectangle _drawRectangle;                   // 描画領域
        /// <summary>
        /// Last sizing operation recorded by Action; SetImageSize reads it to decide whether the
        /// zoom percentage is stepped before it is applied.
        /// </summary>
        private E_ACTION _action;                           // 直前の画像操作
        /// <summary>
        /// Edge to snap to on the next paints; Action clears it to Keys.None on every call, and
        /// only IMAGE_POTITION sets it.
        /// </summary>
        private Keys _pottionKey;                           // 位置移動キー
        /// <summary>
        /// Path actually drawn: the thumbnail or full file, the placeholder when that file is
        /// missing or empty, or an empty string when no row is assigned.
        /// </summary>
        private string _imageFile;                          // 表示イメージファイル
        private Point _imagePoint;                          // マウス押下位置
        private bool _select;                               // 選択状態
        private Size _imageSize;                            // イメージサイズ
        /// <summary>
        /// Shared by all instances and loaded by the first instance that finds the font file; it
        /// stays null, as does _awesomeFont, while the file is absent.
        /// </summary>
        private static System.Drawing.Text.PrivateFontCollection _pfc;
        private static Font _awesomeFont;
        private DsSyohyo.DaImageRow _drSyohyo;
        private bool _isThumb;
        /// <summary>
        /// Zoom percentage applied on top of the fit ratio in full view, e.g. 150 draws the image
        /// at 1.5 times the fitted size; IMAGE_SIZE_UP and IMAGE_SIZE_DOWN step and clamp it. If
        /// left at its default of 0, it makes the ratio 0.
        /// </summary>
        private int _sizeRitu;
        private string _joinGroup;
        private ToolTip _toolTip;
        #endregion

        #region プロパティ
        [System.ComponentModel.Browsable(true), System.ComponentModel.Description("証憑管理データRow")]
        public DsSyohyo.DaImageRow DrSyohyo
        {
            get { return _drSyohyo; }
            // Assigning reloads the path and size at once, and GetImage reads _isThumb, so IsThumb
            // should be set first for the right file to be chosen; INIT_SHOW reloads again anyway.
            set { _drSyohyo = value; GetImage(); }
        }
        [System.ComponentModel.Browsable(true), System.ComponentModel.Description("サムネイル表示")]
        public bool IsThumb
        {
            get { return _isThumb; }
            set { _isThumb = value; }
        }
        [System.ComponentModel.Browsable(true), System.ComponentModel.Description("表示倍率を指定します。")]
        public int SizeRitu
        {
            get { return _sizeRitu; }
            set { _sizeRitu = value; }
        }
        [System.ComponentModel.Browsable(true), System.ComponentModel.Description("回転（0:なし 1:90度右回転 2:180度 3:270度）")]
        public short ImageRoll
        {
            get
            {
                // Without a row the image is treated as unrotated.
                if (_drSyohyo == null) return 0;
                return _drSyohyo.imageRoll;
            }
            set
            {
                if (_drSyohyo == null) return;
                // 表示行の座標値を更新、テーブルに更新
                _drSyohyo.imageRoll = value;
                // Each assignment is also passed on with the row's Uuid, so the ++ and %= steps in
                // Action pass it on twice.
                CCom.SetImageRoll(_drSyohyo.Uuid, value);
            }
        }
        [System.ComponentModel.Browsable(true), System.ComponentModel.Description("イメージファイル有無（true:イメージなし）")]
        public bool IsNoImage 
        { 
            // Starts true and turns false only when GetImage finds an existing file with at least
            // one byte.
            get { return _isNoImage; } 
        }
        private double _zoomRatio = 1.0f;                   // ズーム設定倍率
        /// <summary>
        /// Button of the latest press on picImage, Left until the first press.
        /// </summary>
        private MouseButtons _mouseButton = MouseButtons.Left;
        private bool _isNoImage = true;
        [System.ComponentModel.Browsable(true), System.ComponentModel.Description("PDF結合グループを設定します。")]
        public string JoinGroup
        {
            get { return _joinGroup; }
            set { _joinGroup = value; }
        }
        #endregion

        #region イベント
        public event System.EventHandler ImageClick;
        /// <summary>
        /// Raises ImageClick with this control, not the picture box, as sender.
        /// </summary>
        protected virtual void OnImageClicked(EventArgs e)
        {
            if (ImageClick != null) ImageClick(this, e);
        }
        private void PicImage_Click(object sender, EventArgs e)
        {
            OnImageClicked(e);
        }
        public event System.EventHandler ImageDoubleClick;
        protected virtual void OnImageDoubleClicked(EventArgs e)
        {
            if (ImageDoubleClick != null) ImageDoubleClick(this, e);
        }
        private void PicImage_DoubleClick(object sender, EventArgs e)
        {
            // A double-click made with any button other than the left one is swallowed instead of
            // raised.
            if (_mouseButton.Equals(MouseButtons.Left))
            {
                OnImageDoubleClicked(e);
            }
        }
        public event System.Windows.Forms.MouseEventHandler ImageMouseMove;
        protected virtual void OnImageMouseMove(MouseEventArgs e)
        {
            if (ImageMouseMove != null) ImageMouseMove(this, e);
        }
        private void PicImage_MouseMove(object sender, MouseEventArgs e)
        {
            // Moves over both the panel and the picture box are raised again, each in the
            // coordinates of the control that received it.
            OnImageMouseMove(e);
        }
        #endregion

        #region コンストラクタ
        public UcImage()
        {
            InitializeComponent();
            // PaintイベントとClickイベントを定義
            picImage.Paint += PicImage_Paint;
            picImage.Click += PicImage_Click;
            picImage.DoubleClick += PicImage_DoubleClick;
            picImage.MouseMove += PicImage_MouseMove;

            // フォームのコントロールを初期化
            _action = E_ACTION.IMAGE_SIZE_FIT;
            // No edge snap is pending until a drag sets one.
            _pottionKey = Keys.None;
            _isNoImage = true;
            InitializeResources();
        }
        /// <summary>
        /// アイコン用フォントを読み込む
        /// </summary>
        private void InitializeResources()
        {
            // If the font file is absent, every new instance checks again, and the join icon is
            // never drawn.
            if (_pfc == null)
            {
                string path = Path.Combine(CCom.GetBasePath(), "Font Awesome 5 Free-Solid-900.otf");
                if (File.Exists(path))
                {
                    _pfc = new System.Drawing.Text.PrivateFontCollection();
                    _pfc.AddFontFile(path);
                    _awesomeFont = new Font(_pfc.Families[0], 12);
                }
            }
        }

        #endregion

        #region イメージクリック

        private void PicImage_MouseUp(object sender, MouseEventArgs e)
        {
            // Drag-to-edge moves apply only to the full view.
            if (_isThumb) return;
            // カーソルの移動距離で位置移動
            if (e.Location.Y < _imagePoint.Y - 50) { Action(E_ACTION.IMAGE_POTITION, Keys.Up); picImage.Refresh(); };
            if (e.Location.Y > _imagePoint.Y + 50) { Action(E_ACTION.IMAGE_POTITION, Keys.Down); picImage.Refresh(); };
            if (e.Location.X < _imagePoint.X - 50) { Action(E_ACTION.IMAGE_POTITION, Keys.Left); picImage.Refresh(); };
            if (e.Location.X > _imagePoint.X + 50) { Action(E_ACTION.IMAGE_POTITION, Keys.Right); picImage.Refresh(); };
        }
        private void PicImage_MouseDown(object sender, MouseEventArgs e)
        {
            _mouseButton = e.Button;
            // Stored for MouseUp to measure the drag distance and for DoubleClick to check the
            // button.
            _imagePoint = e.Location;
        }
        private void PicImage_Paint(object sender, PaintEventArgs e)
        {

            // With no path, the picture box shrinks to zero size at the origin so nothing is
            // shown.
            if (string.IsNullOrEmpty(_imageFile))
            {
                picImage.Location = new Point();
                picImage.Size = new Size();
                return;
            }

            // The file is reopened on every paint, so the drawing follows any change of _imageFile
            // or ImageRoll without further calls.
            Bitmap srcBmp = new Bitmap(_imageFile);
            // X,Y座標を指定
            switch (_pottionKey)
            {
                // Snapping changes _drawRectangle itself, not just this paint, so the image stays
                // at the edge on later repaints. Right and Down align to the panel's client size,
                // e.g. a 590-wide rectangle in an 800-wide panel gets X = 210.
                case Keys.Right:
                    _drawRectangle.X = pnlMain.ClientRectangle.Width - _drawRectangle.Width;
                    break;
                case Keys.Left:
                    _drawRectangle.X = 0;
                    break;
                case Keys.Up:
                    _drawRectangle.Y = 0;
                    break;
                case Keys.Down:
                    _drawRectangle.Y = pnlMain.ClientRectangle.Height - _drawRectangle.Height;
                    break;
            }
            // RotateFlipType values 1 to 3 are the 90, 180 and 270 degree rotations without
            // flipping, matching ImageRoll's meaning.
            if (ImageRoll > 0)
            {
                srcBmp.RotateFlip((RotateFlipType)ImageRoll);
            }
            e.Graphics.DrawImage(srcBmp, _drawRectangle);
            srcBmp.Dispose();

            Rectangle rectangle = new Rectangle(0, 0, picImage.Width, picImage.Height);
            //
            // 色づけ表示
            //
            Color bkColor = GetDispColor();
            Color frameColor;
            // The status color is laid over the whole picture box at alpha 20 of 255, tinting the
            // image without hiding it.
            if (bkColor != Color.Transparent)
            {
                SolidBrush br = new SolidBrush(Color.FromArgb(20, bkColor));
                e.Graphics.CompositingQuality = CompositingQuality.GammaCorrected;
                e.Graphics.FillRectangle(br, rectangle);
            }
            frameColor = CComDef.C_IMG_COLOR_SELECT_WAKU;
            // The 5-pixel frame is drawn on the picture box edge only while ImageSelect(true) is
            // in effect.
            if (_select)
            {
                Pen pen = new Pen(new SolidBrush(Color.FromArgb(255, frameColor)), 5);
                e.Graphics.CompositingQuality = CompositingQuality.GammaCorrected;
                e.Graphics.DrawRectangle(pen, rectangle);
            }
            // With the Debug setting on, the row's EviNo, status label and Uuid are written at the
            // top left.
            if (Properties.Settings.Default.Debug)
            {
                if (_drSyohyo != null)
                {
                    Font fnt;
                    if (_isThumb)
                    {
                        fnt = new Font("MS UI Gothic", 12, FontStyle.Bold);
                    }
                    else
                    {
                        fnt = new Font("MS UI Gothic", 12, FontStyle.Bold);
                    }
                    string sts = "";
                    switch ((E_SYOHYO_STATUS)_drSyohyo.status)
                    {
                        case E_SYOHYO_STATUS.NONE:
                            sts = "未紐付";
                            break;
                        case E_SYOHYO_STATUS.DECIDE:
                            sts = "確定";
                            break;
                        case E_SYOHYO_STATUS.KARI_DECIDE:
                            sts = "仮紐付";
                            break;
                        case E_SYOHYO_STATUS.KARI_CAN:
                            sts = "仮紐付解除";
                            break;

                    }
                    string msg = $"{_drSyohyo.EviNo}:{sts}\n{_drSyohyo.Uuid}";
                    e.Graphics.DrawString(msg, fnt, Brushes.Blue, 0, 0);
                }
            }
            //
            // PDF結合マーク定義
            //
            if (_isThumb && _drSyohyo != null)
            {
                if (_drSyohyo.JoinInfo != "")
                {
                    string[] fld = _drSyohyo.JoinInfo.Split('/');
                    // JoinInfo is split on '/'. With fewer than two fields, or a first field of 1,
                    // the page gets the icon mark; otherwise it is tinted. E.g. "1/3" draws the
                    // icon and "2/3" tints, while a non-numeric first field, as in "a/3", makes
                    // int.Parse throw.
                    if (fld.Length < 2 || int.Parse(fld[0]) == 1)
                    {
                        // Font AwesomeのPDF結合マークを作成
                        if (_awesomeFont != null)
                        {
                            using (SolidBrush sb = new SolidBrush(Color.Blue))
                            {
                                // The hex code point becomes a one-character string drawn in the
                                // icon font at (3,5).
                                string str = char.ConvertFromUtf32(System.Int32.Parse("f5fd", System.Globalization.NumberStyles.HexNumber));
                                e.Graphics.DrawString(str, _awesomeFont, sb, new System.Drawing.Point(3, 5));
                            }
                        }
                    }
                    else
                    {
                        // Aqua at alpha 60 over the whole box marks rows whose first JoinInfo
                        // field is not 1.
                        using (SolidBrush sb = new SolidBrush(Color.FromArgb(60, Color.Aqua)))
                        {
                            e.Graphics.CompositingQuality = CompositingQuality.GammaCorrected;
                            e.Graphics.FillRectangle(sb, rectangle);
                        }
                    }
                }
            }
        }

        #endregion

        private void UcImage_Resize(object sender, EventArgs e)
        {
            // Passing true fits the image to the new size while keeping SizeRitu, so a resize
            // after a zoom step does not step again.
            SetImageSize(true);
        }
        // マウスオーバーでのツールチップ表示
        private void PicImage_MouseHover(object sender, EventArgs e)
        {
            // One ToolTip object is created on the first hover in thumbnail mode and reused, and
            // text is set only for joined pages.
            if (_isThumb)
            {
                if (_toolTip == null)
                {
                    _toolTip = new ToolTip();
                    // The tooltip is disposed together with the control.
                    Disposed += (s, a) => _toolTip.Dispose();
                }
                if (_drSyohyo != null && _drSyohyo.JoinInfo != "")
                {
                    _toolTip.SetToolTip(picImage, _drSyohyo.EviNo + "\n" + "結合先 " + _drSyohyo.LeadJoin);
                }
            }
        }

        /// <summary>
        /// 画像操作を行う
        /// </summary>
        /// <param name="action">E_ACTION</param>
        /// <param name="param"></param>
        public void Action(E_ACTION action, object param = null)
        {
            // Any action cancels a pending edge snap, so a snap lasts only until the next call.
            _pottionKey = Keys.None;
            switch (action)
            {
                case E_ACTION.INIT_SHOW:
                    _action = E_ACTION.INIT_SHOW;
                    picImage.Image = null;
                    // INIT_SHOW reloads the file and resets the rectangle to the raw image size
                    // before fitting; without a row it only repaints.
                    if (_drSyohyo != null)
                    {
                        GetImage();
                        if (!string.IsNullOrEmpty(_imageFile))
                        {
                            _drawRectangle = new Rectangle(0, 0, _imageSize.Width, _imageSize.Height);
                        }
                    }
                    else
                    {
                        picImage.Invalidate();
                        return;
                    }
                    if (_isThumb)
                    {
                        // A thumbnail's picture box fills the panel, so the thumbnail branch of
                        // SetImageSize only has to size the drawn rectangle.
                        picImage.Dock = DockStyle.Fill;
                    }
                    SetImageSize();
                    break;
                case E_ACTION.IMAGE_ROLL_RIGHT:  // 回転
                    _action = E_ACTION.IMAGE_ROLL_RIGHT;
                    // 表示行の座標値を更新、テーブルに更新
                    ImageRoll++;
                    // Through the setter, 3 becomes 4 and then 0, so the roll cycles through 0, 1,
                    // 2, 3 and back to 0. GetImage then measures again, because 90 and 270 degree
                    // turns swap width and height.
                    ImageRoll %= 4;
                    GetImage();
                    SetImageSize();
                    break;
                case E_ACTION.IMAGE_SIZE_DOWN:   // 縮小
                    _action = E_ACTION.IMAGE_SIZE_DOWN;
                    SetImageSize();
                    break;
                case E_ACTION.IMAGE_SIZE_UP:     // 拡大
                    _action = E_ACTION.IMAGE_SIZE_UP;
                    SetImageSize();
                    break;
                case E_ACTION.IMAGE_SIZE_FIT:    // 合わせる
                    _action = E_ACTION.IMAGE_SIZE_FIT;
                    SetImageSize();
                    break;
                case E_ACTION.IMAGE_POTITION:    // 位置移動
                    // param must be a boxed Keys value; a null param makes the unboxing cast
                    // throw.
                    _pottionKey = (Keys)param;
                    picImage.Invalidate();
                    break;
                case E_ACTION.IMAGE_ROLL_LEFT:    // 回転
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// フォーカス処理を行います
        /// </summary>
        /// <param name="select"></param>
        public void ImageSelect(bool select)
        {
            // 枠線をつける
            _select = select;
            // The UserControl border and the painted frame are switched together.
            if (select)
            {
                BorderStyle = BorderStyle.FixedSingle;
            }
            else
            {
                BorderStyle = BorderStyle.None;
            }
            picImage.Invalidate();
        }
        /// <summary>
        /// イメージサイズを指定に変更
        /// </summary>
        /// <param name="resize"></param>
        private void SetImageSize(bool resize = false)
        {
            // Nothing is sized without a row or with an empty FileName, even in thumbnail mode
            // where FileNameThumb is what gets drawn.
            if (_drSyohyo == null) return;
            if (string.IsNullOrEmpty(_drSyohyo.FileName)) return;
            if (IsThumb)
            {
                //
                // サムネイルの場合
                //
                double widthRatio = (double)pnlMain.ClientRectangle.Width / (double)_imageSize.Width;
                double heightRatio = (double)pnlMain.ClientRectangle.Height / (double)_imageSize.Height;
                // The thumbnail takes the larger ratio, so the image covers the whole panel and
                // the overflow is cut off. E.g. a 200x400 image in a 100x100 panel gives ratios
                // 0.5 and 0.25, hence 0.5 and a 100x200 rectangle.
                _zoomRatio = widthRatio;
                if (widthRatio < heightRatio)
                {
                    _zoomRatio = heightRatio;
                }
                _drawRectangle.Location = new Point(0, 0);
                // Thumbnails always start at the origin, with no centring.
                _drawRectangle.Width = (int)Math.Truncate((double)_imageSize.Width * _zoomRatio);
                _drawRectangle.Height = (int)Math.Truncate((double)_imageSize.Height * _zoomRatio);
                picImage.Invalidate();
            }
            else
            {
                _zoomRatio = (double)pnlMain.ClientRectangle.Width / (double)_imageSize.Width;
                // The full view takes the width ratio unless that makes the image taller than the
                // panel, in which case it takes the height ratio, so the whole image fits. E.g.
                // 1000x1000 in 800x600 gives 0.8, whose height of 800 exceeds 600, so 0.6 is used.
                if (pnlMain.ClientRectangle.Height < Math.Round((double)_imageSize.Height * _zoomRatio))
                {
                    _zoomRatio = (double)pnlMain.ClientRectangle.Height / (double)_imageSize.Height;
                }
                // Scrolling returns to the top left because the rectangle is recomputed from the
                // origin.
                pnlMain.AutoScrollPosition = new Point();
                switch (_action)
                {
                    case E_ACTION.INIT_SHOW:
                    case E_ACTION.IMAGE_ROLL_RIGHT:
                        _zoomRatio *= ((double)_sizeRitu / 100);
                        break;
                    case E_ACTION.IMAGE_SIZE_FIT:    // 合わせる
                        _zoomRatio *= ((double)_sizeRitu / 100);
                        break;
                    case E_ACTION.IMAGE_SIZE_DOWN:   // 縮小
                        // A resize applies the current percentage again. Only an explicit step
                        // changes it, by C_UP_RITU, within C_SIZE_MIN and C_SIZE_MAX.
                        if (!resize)
                        {
                            int rt = _sizeRitu - CComDef.C_UP_RITU;
                            if (rt < CComDef.C_SIZE_MIN) rt = CComDef.C_SIZE_MIN;
                            _sizeRitu = rt;
                        }
                        _zoomRatio *= ((double)_sizeRitu / 100);
                        break;
                    case E_ACTION.IMAGE_SIZE_UP:     // 拡大
                        if (!resize)
                        {
                            int rt = _sizeRitu + CComDef.C_UP_RITU;
                            if (rt > CComDef.C_SIZE_MAX) rt = CComDef.C_SIZE_MAX;
                            _sizeRitu = rt;
                        }
                        _zoomRatio *= ((double)_sizeRitu / 100);
                        break;
                    case E_ACTION.IMAGE_ROLL_LEFT:    // 回転②
                        break;
                    default:
                        break;
                }
                // 倍率に合わせて描画サイズを決定し、中央に配置
                int margin = 10;
                // Continuing the example with SizeRitu 100: 1000 times 0.6 is 600, and less the
                // 10-pixel margin gives a 590x590 rectangle.
                _drawRectangle.Width = ((int)Math.Truncate((double)_imageSize.Width * _zoomRatio)) - margin;
                _drawRectangle.Height = ((int)Math.Truncate((double)_imageSize.Height * _zoomRatio)) - margin;
                picImage.Location = new Point(0, 0);
                _drawRectangle.X = 0;
                // A rectangle narrower than the panel is centred, e.g. X = 400 - 295 = 105, and
                // the picture box spans the panel. A wider one starts at 0 and widens the box, so
                // pnlMain's AutoScroll shows scrollbars.
                if (_drawRectangle.Width < pnlMain.ClientRectangle.Width)
                {
                    _drawRectangle.X = (int)Math.Round((double)pnlMain.ClientRectangle.Width / 2) - (int)Math.Round((double)_drawRectangle.Width / 2);
                    picImage.Width = pnlMain.ClientRectangle.Width;
                }
                else
                {
                    picImage.Width = _drawRectangle.Width;
                }
                _drawRectangle.Y = 0;
                // The same rule vertically: Y = 300 - 295 = 5 in the example.
                if (_drawRectangle.Height < pnlMain.ClientRectangle.Height)
                {
                    _drawRectangle.Y = (int)Math.Round((double)pnlMain.ClientRectangle.Height / 2) - (int)Math.Round((double)_drawRectangle.Height / 2);
                    picImage.Height = pnlMain.ClientRectangle.Height;
                }
                else
                {
                    picImage.Height = _drawRectangle.Height;
                }
                picImage.Invalidate();
            }
        }
        /// <summary>
        /// 画像色情報取得
        /// </summary>
        /// <returns></returns>
        private System.Drawing.Color GetDispColor()
        {
            // Without a row, and for any status not listed, the NONE color is used.
            if (_drSyohyo == null) return CComDef.C_IMG_COLOR_NONE;
            switch ((E_SYOHYO_STATUS)_drSyohyo.status)
            {
                case E_SYOHYO_STATUS.NONE:
                    return CComDef.C_IMG_COLOR_NONE;
                case E_SYOHYO_STATUS.DECIDE:
                    return CComDef.C_IMG_COLOR_DECIDE;
                case E_SYOHYO_STATUS.KARI_DECIDE:
                    return CComDef.C_IMG_COLOR_KARI_DECIDE;
                case E_SYOHYO_STATUS.KARI_CAN:
                    return CComDef.C_IMG_COLOR_KARI_CAN;
                default:
                    return CComDef.C_IMG_COLOR_NONE;
            }
        }
        /// <summary>
        /// 画像情報取得
        /// </summary>
        private void GetImage()
        {
            if (_drSyohyo != null)
            {
                if (_isThumb)
                {
                    // The thumbnail file is used in thumbnail mode, so IsThumb must be set before
                    // this runs.
                    _imageFile = _drSyohyo.FileNameThumb;
                }
                else
                {
                    _imageFile = _drSyohyo.FileName;
                }
                //
                // イメージファイル無し、または０バイトの場合はダミーイメージを使用する
                //
                _isNoImage = true; ;
                // A missing or zero-byte file falls back to the placeholder from
                // CCom.GetNoImageFileName, and IsNoImage reports this.
                if (File.Exists(_imageFile))
                {
                    if (new FileInfo(_imageFile).Length > 0)
                    {
                        _isNoImage = false;
                    }
                }
                if (_isNoImage)
                {
                    _imageFile = CCom.GetNoImageFileName();
                }

                // The bitmap is loaded only to measure it after rotation, then released, e.g. a
                // 600x800 scan with ImageRoll 1 gives an _imageSize of 800x600.
                Bitmap srcBmp = new Bitmap(_imageFile);
                if (ImageRoll> 0)
                {
                    srcBmp.RotateFlip((RotateFlipType)ImageRoll);
                }
                _imageSize = srcBmp.Size;
                srcBmp.Dispose();
            }
            else
            {
                // An empty path makes Paint shrink the picture box to nothing.
                _imageFile = "";
            }
        }

    }
}
