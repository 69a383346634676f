/*
 * Shows one voucher image row either as a thumbnail that covers the control or as a full view that
 * fits the panel and is then scaled by a percentage, and adds rotation, a status tint, a selection
 * frame and overlay text. Setting DrSyohyo runs GetImage, which picks the thumbnail or full file
 * path and measures the rotated bitmap. Action sets the mode, SetImageSize turns that size into
 * _zoomRatio and _drawRectangle and sizes picImage, and picImage_Paint reloads the file and draws
 * it into _drawRectangle. IsThumb must be set before DrSyohyo, because GetImage reads it and the
 * IsThumb setter reloads nothing. Clicks, double-clicks and mouse moves on picImage are raised
 * again as this control's own events.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing.Drawing2D;

namespace Evnevo.EV1.UControl
{
  /// <summary>
  /// Image表示用ユーザーコントロールクラス
  /// サムネイル表示、拡大縮小、画像回転機能
  /// </summary>
  public partial class UcImage: UserControl
  {
    /// <summary>
    /// Target rectangle in picImage coordinates for DrawImage. SetImageSize recomputes it, and a
    /// drag snap in Paint moves it, so the snapped position stays until the next resize or action.
    /// </summary>
    Rectangle _drawRectangle;
    /// <summary>
    /// Pixels drawn per image pixel, recomputed from the panel size on every SetImageSize call.
    /// </summary>
    double _zoomRatio = 1; //拡大縮小現在率
    /// <summary>
    /// Last requested action; SetImageSize reads it to decide whether _sizeRitu is stepped before
    /// it is applied.
    /// </summary>
    E_ACTION _action = E_ACTION.IMAGE_SIZE_FIT;
    /// <summary>
    /// Edge to snap to at the next paint; each Action call resets it to None first.
    /// </summary>
    Keys _pottionKey = Keys.None;
    /// <summary>
    /// File drawn by Paint: the row's thumbnail or full file, the placeholder from
    /// CCom.GetNoImageFileName, or empty when there is no row.
    /// </summary>
    string _imageFile;
    /// <summary>
    /// Press location from MouseDown, compared with the release point in MouseUp.
    /// </summary>
    Point _imagePoint;
    /// <summary>
    /// Button of the last press; a double-click is only raised for Left.
    /// </summary>
    MouseButtons _mouseButton = MouseButtons.Left;
    bool _select;
    /// <summary>
    /// Bitmap size after rotation, so rolls 1 and 3 swap width and height (800x600 at roll 1 gives
    /// 600x800).
    /// </summary>
    Size _imageSize;
    Evnevo.EV1.SyohyoData.DsSyohyo.DaImageRow _drSyohyo;

    /// <summary>
    /// 表示する証憑管理データを取得、設定する
    /// </summary>
    [Browsable(true)]
    [Description("証憑管理データRow")]
    public Evnevo.EV1.SyohyoData.DsSyohyo.DaImageRow DrSyohyo {
      get { return _drSyohyo; }
      // Reloads the path and size at once for the current IsThumb, but neither resizes nor
      // repaints; Action(INIT_SHOW) does that.
      set {
        _drSyohyo = value;
        GetImage();
      }
    }

    bool _isThumb;
    ToolTip _toolTip;

    /// <summary>
    /// サムネイル表示するかを取得
    /// </summary>
    [Browsable(true)]
    [Description("サムネイル表示")]
    public bool IsThumb {
      get {
        return _isThumb;
      }
      // Only stores the flag; an already loaded row keeps its old file until GetImage runs again.
      set {
        _isThumb = value;
      }
    }

    /// <summary>
    /// Percentage applied on top of the fit ratio in full view; with the default of 0, the fit
    /// modes scale the image to nothing, so a positive value is expected before it is shown.
    /// </summary>
    int _sizeRitu; //サイズ率(%)

    /// <summary>
    /// サイズを取得、設定する
    /// </summary>
    [Browsable(true)]
    [Description("表示倍率を指定します。")]
    public int SizeRitu {
      get {
        return _sizeRitu;
      }
      set {
        _sizeRitu = value;
      }
    }

    /// <summary>
    /// 回転（0:なし 1:90度右回転 2:180度 3:270度）
    /// </summary>
    [Browsable(true)]
    [Description("回転（0:なし 1:90度右回転 2:180度 3:270度）")]
    public Int16 ImageRoll {
      get {
        if (_drSyohyo == null) {
          return 0;
        }
        return _drSyohyo.imageRoll;
      }
      // Stored on the row and sent to CCom.SetImageRoll under the row's Uuid; ignored when no row
      // is set. Paint and GetImage cast it to RotateFlipType, where 1, 2 and 3 are the clockwise
      // 90, 180 and 270 degree turns.
      set {
        if (_drSyohyo == null) {
          return;
        }
        _drSyohyo.imageRoll = value;
        CCom.SetImageRoll(_drSyohyo.Uuid, value);
      }
    }

    /// <summary>
    /// Stays true until GetImage finds an existing file of nonzero length.
    /// </summary>
    bool _isNoImage = true;
    /// <summary>
    /// イメージファイル有無（true:イメージなし）
    /// </summary>
    [Browsable(true)]
    [Description("イメージファイル有無（true:イメージなし）")]
    public bool IsNoImage {
      get {
        return _isNoImage;
      }
    }

    /// <summary>
    /// Prefix for the join text drawn on thumbnails.
    /// </summary>
    string _joinGroup;
    /// <summary>
    /// PDF結合グループを取得、設定する
    /// </summary>
    [Browsable(true)]
    [Description("PDF結合グループを設定します。")]
    public string JoinGroup { 
      get {
        return _joinGroup;
      }
      set {
        _joinGroup = value;
      }
    }

    /// <summary>
    /// Paint, Click and DoubleClick on picImage are wired here rather than in the designer.
    /// </summary>
    public UcImage() {
      InitializeComponent();
      this.picImage.Paint += new PaintEventHandler(picImage_Paint);
      this.picImage.Click += new EventHandler(picImage_Click);
      this.picImage.DoubleClick += new EventHandler(picImage_DoubleClick);
      this.picImage.MouseMove += new MouseEventHandler(picImage_MouseMove);
      _action = E_ACTION.IMAGE_SIZE_FIT;
      _pottionKey = Keys.None;
    }

    #region Click Event処理

    // Define the event names using the EventHandlerList object.
    static readonly object EventImageClick = new object();
    /// <summary>
    /// Clickイベント
    /// </summary>
    public event EventHandler ImageClick {
      // Handlers live in the component's Events list under the static key, so the control holds no
      // delegate field per event.
      add {
        this.Events.AddHandler(EventImageClick, value);
      }
      remove {
        this.Events.RemoveHandler(EventImageClick, value);
      }
    }

    /// <summary>
    /// Clickイベントハンドラ
    /// </summary>
    /// <param name="e"></param>
    protected virtual void OnImageClicked(EventArgs e) {
      // The lookup is null when no handler is attached, so raising the event does nothing.
      EventHandler ivEve = (EventHandler)this.Events[EventImageClick];
      if (ivEve != null) {
        ivEve(this, e);
      }
    }

    /// <summary>
    /// Clickイベントトリガー
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void picImage_Click(object sender, EventArgs e) {
      this.OnImageClicked(e);
    }

    #endregion

    #region DoubleClick Event処理

    // Define the event names using the EventHandlerList object.
    static readonly object EventImageDoubleClick = new object();
    /// <summary>
    /// DoubleClickイベント
    /// </summary>
    public event EventHandler ImageDoubleClick {
      add {
        this.Events.AddHandler(EventImageDoubleClick, value);
      }
      remove {
        this.Events.RemoveHandler(EventImageDoubleClick, value);
      }
    }

    /// <summary>
    /// DoubleClickイベントハンドラ
    /// </summary>
    /// <param name="e"></param>
    protected virtual void OnImageDoubleClicked(EventArgs e) {
      EventHandler ivEve = (EventHandler)this.Events[EventImageDoubleClick];
      if (ivEve != null) {
        ivEve(this, e);
      }
    }

    /// <summary>
    /// DoubleClickイベントトリガー
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void picImage_DoubleClick(object sender, EventArgs e) {
      // The button comes from the preceding MouseDown, so a right or middle double-click raises
      // nothing.
      if (this._mouseButton.Equals(MouseButtons.Left)) {
        this.OnImageDoubleClicked(e);
      }
    }

    #endregion

    #region MouseMove Event処理

    // Define the event names using the EventHandlerList object.
    static readonly object EventImageMouseMove = new object();
    /// <summary>
    /// MouseMoveイベント
    /// </summary>
    public event MouseEventHandler ImageMouseMove {
      add {
        this.Events.AddHandler(EventImageMouseMove, value);
      }
      remove {
        this.Events.RemoveHandler(EventImageMouseMove, value);
      }
    }

    /// <summary>
    /// MouseMoveイベントハンドラ
    /// </summary>
    /// <param name="e"></param>
    protected virtual void OnImageMouseMove(MouseEventArgs e) {
      MouseEventHandler ivEve = (MouseEventHandler)this.Events[EventImageMouseMove];
      if (ivEve != null) {
        ivEve(this, e);
      }
    }

    /// <summary>
    /// MouseMoveイベントトリガー
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void picImage_MouseMove(object sender, MouseEventArgs e) {
      this.OnImageMouseMove(e);
    }

    #endregion

    /// <summary>
    /// PicImageのMouseUp処理
    /// 上下左右カーソル判定
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void picImage_MouseUp(object sender, MouseEventArgs e)
    {
      // Thumbnails ignore drags. Each axis that moved more than 50 px snaps the image to an edge;
      // press (100,100) and release (100,30) gives 30 < 50, so Up sets the top to 0. Refresh
      // paints at once, so a diagonal drag applies both snaps to _drawRectangle.
      if (_isThumb) {
        return;
      }
      if (e.Location.Y < _imagePoint.Y - 50) {
        this.Action(E_ACTION.IMAGE_POTITION, Keys.Up);
        picImage.Refresh();
      }
      if (e.Location.Y > _imagePoint.Y + 50) {
        this.Action(E_ACTION.IMAGE_POTITION, Keys.Down);
        picImage.Refresh();
      }
      if (e.Location.X < _imagePoint.X - 50) {
        this.Action(E_ACTION.IMAGE_POTITION, Keys.Left);
        picImage.Refresh();
      }
      if (e.Location.X > _imagePoint.X + 50) {
        this.Action(E_ACTION.IMAGE_POTITION, Keys.Right);
        picImage.Refresh();
      }
    }

    /// <summary>
    /// PicImageのMouseDown処理
    /// MouseButtonの左クリック判定、pictureBoxのポイント取得
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void picImage_MouseDown(object sender, MouseEventArgs e) {
      _mouseButton = e.Button;
      _imagePoint = e.Location;
    }

    /// <summary>
    /// PicImageのPaint処理
    /// 描画されるとき呼ばれ、Drawイメージを描画
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void picImage_Paint(object sender, PaintEventArgs e) {
      // With no file, picImage shrinks to zero size at the origin and nothing is drawn.
      if (string.IsNullOrEmpty(_imageFile)) {
        picImage.Location = new Point();
        picImage.Size = new Size();
        return;
      }
      // The bitmap is read from disk on every paint and disposed after drawing, so the file is not
      // held open between paints.
      Bitmap bmp = new Bitmap(_imageFile);
      // Right puts the right edge on the panel's right side: a panel 500 wide and a rectangle 700
      // wide give X = -200.
      switch (_pottionKey) {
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
      if (this.ImageRoll > 0) {
        bmp.RotateFlip((RotateFlipType)this.ImageRoll);
      }
      e.Graphics.DrawImage(bmp, _drawRectangle);
      bmp.Dispose();
      // Tint and frame cover the whole picture box, not only the drawn image.
      Rectangle wRc = new Rectangle(0, 0, picImage.Width, picImage.Height);
      // Status color is laid over at alpha 20 of 255; Transparent skips the tint.
      Color wC = GetDispColor();
      if (wC != Color.Transparent) {
        SolidBrush wBrush = new SolidBrush(Color.FromArgb(20, wC));
        e.Graphics.CompositingQuality = CompositingQuality.GammaCorrected;
        e.Graphics.FillRectangle(wBrush, wRc);
      }

      Color wColor;
      wColor = CComDef.C_IMG_COLOR_SELECT_WAKU;

      // The selection frame is a 5 px pen in CComDef.C_IMG_COLOR_SELECT_WAKU.
      if (_select) {
        Pen wPen = new Pen(new SolidBrush(Color.FromArgb(255, wColor)), 5);
        e.Graphics.CompositingQuality = CompositingQuality.GammaCorrected;
        e.Graphics.DrawRectangle(wPen, wRc);
      }
      //DEBUG UUID表示
      if (Properties.Settings.Default.Debug &&
          _drSyohyo != null) {
        Font wFont;
        if (_isThumb) {
          wFont = new Font("MS UI Gothic", 12, FontStyle.Bold);
        }
        else {
          wFont = new Font("MS UI Gothic", 12, FontStyle.Bold);
        }
        string wS = "";
        switch((E_SYOHYO_STATUS) _drSyohyo.status) {
        case E_SYOHYO_STATUS.NONE:
          wS = "未紐付";
          break;
        case E_SYOHYO_STATUS.DECIDE:
          wS = "確定";
          break;
        case E_SYOHYO_STATUS.KARI_DECIDE:
          wS = "仮紐付";
          break;
        case E_SYOHYO_STATUS.KARI_CAN:
          wS = "仮紐付解除";
          break;
        }
        string wM = string.Format("{0}:{1}\n{2}", _drSyohyo.EviNo, wS, _drSyohyo.Uuid);
        e.Graphics.DrawString(wM, wFont, Brushes.Blue, 0, 0);
      }
      //結合情報表示
      if (this.IsThumb &&
          _drSyohyo != null &&
          _drSyohyo.JoinInfo != "") {
        Font wFont = new Font("MS UI Gothic", 12, FontStyle.Bold);
        Brush wBrush = new SolidBrush(Color.Black);
        e.Graphics.DrawString(_joinGroup + "-" +
                              _drSyohyo.JoinInfo, 
                              wFont, wBrush, new Point(0, 0));
        
      }

    }


    /// <summary>
    /// Sizeが変更されたときの呼ばれる処理
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void UcImage_Resize(object sender, EventArgs e) {
      // resize = true keeps _sizeRitu as it is, so resizing only refits and does not step the zoom
      // again.
      SetImageSize(true);//サイズ変更
    }
    /// <summary>
    /// ToolTip処理メソッド
    /// PictureBoxのマウスカーソルが滞在したとき「フリーズ」
    /// 上記のとき、ToolTipに情報を表示
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void PicImage_MouseHover(object sender, EventArgs e) {
      // Only thumbnails show a tooltip, and its text is only set when the row has join info.
      if (_isThumb) {
        //ToolTip表示定義 (最初のホバーで作り、以後は使い回す)
        if (_toolTip == null) {
          _toolTip = new ToolTip();
          Disposed += (s, a) => _toolTip.Dispose();
        }
        ToolTip wToolTip = _toolTip;
        if (_drSyohyo != null && _drSyohyo.JoinInfo != "") {
          wToolTip.SetToolTip(this.picImage, _drSyohyo.EviNo + "\n結合先 " + _drSyohyo.LeadJoin);
        }
      }

    }

    /// <summary>
    /// アクション処理
    /// </summary>
    /// <param name="action">アクション種類</param>
    /// <param name="param">パラメータ等in/out用</param>
    public void Action(E_ACTION action, object param = null) {
      // Clearing the key first means a later paint does not snap again unless this call is a
      // position action.
      _pottionKey = Keys.None;
      switch (action) {
      // Clears any assigned Image, because Paint draws straight from the file, then reloads and
      // starts from the native-size rectangle. Thumbnails dock picImage to fill the panel.
      case E_ACTION.INIT_SHOW:
        _action = E_ACTION.INIT_SHOW;
        picImage.Image = null;
        if (_drSyohyo == null) {
          picImage.Invalidate();
          return;
        }
        this.GetImage();
        if (string.IsNullOrEmpty(_imageFile) == false) {
          _drawRectangle = new Rectangle(0, 0, _imageSize.Width, _imageSize.Height);
        }
        if (_isThumb) {
          picImage.Dock = DockStyle.Fill;
        }
        this.SetImageSize();
        break;
      case E_ACTION.IMAGE_ROLL_RIGHT:
        _action = E_ACTION.IMAGE_ROLL_RIGHT;
        // Each step goes through the setter, so 3 + 1 = 4 is written and then 4 % 4 = 0 is
        // written. GetImage follows because the turn swaps the measured width and height.
        this.ImageRoll += 1;
        this.ImageRoll %= 4;
        this.GetImage();
        this.SetImageSize();
        break;
      case E_ACTION.IMAGE_SIZE_DOWN:
        _action = E_ACTION.IMAGE_SIZE_DOWN;
        this.SetImageSize();
        break;
      case E_ACTION.IMAGE_SIZE_UP:
        _action = E_ACTION.IMAGE_SIZE_UP;
        this.SetImageSize();
        break;
      case E_ACTION.IMAGE_SIZE_FIT:
        _action = E_ACTION.IMAGE_SIZE_FIT;
        this.SetImageSize();
        break;
      case E_ACTION.IMAGE_POTITION:
        // param must be a boxed Keys value here; the cast throws on anything else.
        _pottionKey = (Keys)param;
        this.picImage.Invalidate();
        break;
      }
    }

    #region パブリック関数

    /// <summary>
    /// 証憑選択
    /// </summary>
    public void ImageSelect(bool select) {
      // Sets both the control border and the painted frame flag, then repaints.
      _select = select;
      if (select) {
        this.BorderStyle = BorderStyle.FixedSingle;
      }
      else {
        this.BorderStyle = BorderStyle.None;
      }
      picImage.Invalidate();
    }
    #endregion


    #region プライベート関数

    /// <summary>
    /// 画像拡大率から表示を再設定する
    /// </summary>
    /// <param name="resize">リサイズ時のみTrue</param>
    void SetImageSize(bool resize = false) {
      // Needs a row and a full FileName, even in thumbnail mode.
      if (_drSyohyo == null) {
        return;
      }
      if (string.IsNullOrEmpty(_drSyohyo.FileName)) {
        return;
      }
      // Uses the larger ratio so the image covers the panel and the overflow is clipped: panel
      // 100x100, image 200x400 gives 0.5 and 0.25, so 0.5 and a 100x200 draw.
      if (this.IsThumb) {
        double wX;
        double wY;
        wX = (double)this.pnlMain.ClientRectangle.Width / (double)_imageSize.Width;
        wY = (double)this.pnlMain.ClientRectangle.Height / (double)_imageSize.Height;
        _zoomRatio = wX;
        if (wX < wY) {
          _zoomRatio = wY;
        }
        _drawRectangle.Location = new Point(0, 0);
        _drawRectangle.Width = (int)Math.Truncate(_imageSize.Width * _zoomRatio);
        _drawRectangle.Height = (int)Math.Truncate(_imageSize.Height * _zoomRatio);
        picImage.Invalidate();
      }
      else {
        // Fits the whole image: width ratio first, height ratio if that is too tall. Panel
        // 800x600, image 1000x1000 gives 0.8 and a height of 800 > 600, so 0.6.
        _zoomRatio = (double)pnlMain.ClientRectangle.Width / (double)_imageSize.Width;
        if (this.pnlMain.ClientRectangle.Height <
            Math.Round(this._imageSize.Height * _zoomRatio)) {
          _zoomRatio = (double)pnlMain.ClientRectangle.Height / (double)_imageSize.Height;
        }
        // Scrolls back to the origin before the new size is laid out.
        pnlMain.AutoScrollPosition =
          new Point(
            0, 0);
        int wRitu;
        switch (_action) {
        case E_ACTION.IMAGE_SIZE_FIT:
        case E_ACTION.INIT_SHOW:
        case E_ACTION.IMAGE_ROLL_RIGHT:
          // Fit modes apply the percentage directly: 0.6 * 150 / 100 = 0.9.
          _zoomRatio *= (double)_sizeRitu / 100;
          break;
        case E_ACTION.IMAGE_SIZE_DOWN:
          // Steps down by C_UP_RITU, clamped at C_SIZE_MIN; a resize keeps the current percentage.
          if (!resize) {
            wRitu = _sizeRitu - CComDef.C_UP_RITU;
            if (wRitu < CComDef.C_SIZE_MIN) {
              wRitu = CComDef.C_SIZE_MIN;
            }
            _sizeRitu = wRitu;
          }
          _zoomRatio *= (double)_sizeRitu / 100;
          break;
        case E_ACTION.IMAGE_SIZE_UP:
          // Steps up by C_UP_RITU, clamped at C_SIZE_MAX.
          if (!resize) {
            wRitu = _sizeRitu + CComDef.C_UP_RITU;
            if (wRitu > CComDef.C_SIZE_MAX) {
              wRitu = CComDef.C_SIZE_MAX;
            }
            _sizeRitu = wRitu;
          }
          _zoomRatio *= (double)_sizeRitu / 100;
          break;
        }
        // 10 px is taken off each side: 1000 * 0.9 = 900 gives 890.
        _drawRectangle.Width = (int)Math.Truncate(_imageSize.Width * _zoomRatio) - 10;
        _drawRectangle.Height = (int)Math.Truncate(_imageSize.Height * _zoomRatio) - 10;
        picImage.Location = new Point(0, 0);
        _drawRectangle.X = 0;
        // A smaller image is centered and picImage fills the panel: 800 / 2 - 890 / 2 is not
        // needed here, but a 590 width gives 400 - 295 = 105. A larger image makes picImage grow
        // to it, so the AutoScroll panel scrolls.
        if (_drawRectangle.Width < pnlMain.ClientRectangle.Width) {
          _drawRectangle.X = (int)Math.Round((double)pnlMain.ClientRectangle.Width / 2) -
                             (int)Math.Round((double)_drawRectangle.Width / 2);
          picImage.Width = pnlMain.ClientRectangle.Width;
        }
        else {
          picImage.Width = _drawRectangle.Width;
        }
        _drawRectangle.Y = 0;
        if (_drawRectangle.Height < pnlMain.ClientRectangle.Height) {
          _drawRectangle.Y = (int)Math.Round((double)pnlMain.ClientRectangle.Height / 2) -
                             (int)Math.Round((double)_drawRectangle.Height / 2);
          picImage.Height = pnlMain.ClientRectangle.Height;
        }
        else {
          picImage.Height = _drawRectangle.Height;
        }
        picImage.Invalidate();
      }
    }

    /// <summary>
    /// DrawImageを透過するための表示色を取得します
    /// </summary>
    /// <returns></returns>
    Color GetDispColor() {
      // Maps the row status to a tint; no row or an unknown status uses the NONE color.
      if (_drSyohyo == null) {
        return CComDef.C_IMG_COLOR_NONE;
      }
      switch(_drSyohyo.status) {
      case (Int16)E_SYOHYO_STATUS.NONE:
        return CComDef.C_IMG_COLOR_NONE;
      case (Int16)E_SYOHYO_STATUS.DECIDE:
        return CComDef.C_IMG_COLOR_DECIDE;
      case (Int16)E_SYOHYO_STATUS.KARI_DECIDE:
        return CComDef.C_IMG_COLOR_KARI_DECIDE;
      case (Int16)E_SYOHYO_STATUS.KARI_CAN:
        return CComDef.C_IMG_COLOR_KARI_CAN;
      default:
        return CComDef.C_IMG_COLOR_NONE;
      }
    }

    /// <summary>
    /// 画像ファイルパスを受け渡します
    /// </summary>
    private void GetImage() {
      // Chooses the thumbnail or full path by _isThumb; a missing or zero-length file switches to
      // the placeholder and sets _isNoImage.
      if (_drSyohyo != null) {
        if (_isThumb) {
          _imageFile = _drSyohyo.FileNameThumb;
        }
        else {
          _imageFile = _drSyohyo.FileName;
        }
        // イメージファイル無し、または０バイトの場合はダミーイメージを使用する
        _isNoImage = !System.IO.File.Exists(_imageFile) || new System.IO.FileInfo(_imageFile).Length == 0;
        if (_isNoImage) {
          _imageFile = CCom.GetNoImageFileName();
        }
        // The bitmap is opened only to measure it after rotation, then released.
        Bitmap bmp = new Bitmap(this._imageFile);
        if (this.ImageRoll > 0) {
          bmp.RotateFlip((RotateFlipType)this.ImageRoll);
        }
        _imageSize = bmp.Size;
        bmp.Dispose();
      }
      else {
        // No row leaves the path empty, which Paint treats as nothing to draw.
        _imageFile = "";
      }

    }

    #endregion

  }
}
