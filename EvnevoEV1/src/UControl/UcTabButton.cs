/*
 * Tab-style button built from an icon label, a title, a function-key caption and a close label.
 * Clicks on the icon, title or caption raise ButtonClick; the close label raises ButtonCloseClick
 * instead. Entering the control or those three labels passes the control to the base ShowTipHelp.
 * SetFont, which uses the base InitFont, _fontCollection and GetChar, must run after UpIcon and
 * UpIconSize are set, because it reads both; it does nothing in design mode. SetActive switches
 * the colors for the selected tab.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing.Text;

namespace Evnevo.EV1.UControl
{
  /// <summary>
  /// 文字部品＋アイコン部品のユーザーコントロールクラス
  /// 部品はひとつのまとまりで設計し、規格を統一化しています
  /// ユーザーコントロール作成時参照ください。
  /// </summary>
  public partial class UcTabButton: UcButtonBase
  {
    E_TAB_KIND _tabKind;
    E_ICON _icon;
    string _title;
    Keys _funcKeys;
    bool _dispFuncKey = true;
    bool _dispCloseButton = true;
    /// <summary>
    /// Font size of the icon glyph, read only when SetFont runs.
    /// </summary>
    int _iconSize = 20;
    int _fontSizeFunc = 20;

    /// <summary>
    /// TabKindを取得、設定する
    /// </summary>
    [Browsable(true)]
    [Description("タブ種類を指定します。")]
    public E_TAB_KIND UpTabKind {
      get {
        return _tabKind;
      }
      set {
        _tabKind = value;
      }
    }

    /// <summary>
    /// アイコンを取得、設定する
    /// </summary>
    [Browsable(true)]
    [Description("アイコンを指定します。")]
    public E_ICON UpIcon {
      get {
        return _icon;
      }
      // Shows the enum name as plain text until SetFont replaces it with the glyph from GetChar.
      set {
        _icon = value;
        this.lblIcon.Text = _icon.ToString();
      }
    }
    
    /// <summary>
    /// テキストを取得、設定する
    /// </summary>
    [Browsable(true)]
    [Description("テキストを指定します。")]
    public string UpTitle {
      get {
        return _title;
      }
      set {
        _title = value;
        this.lblTitle.Text = _title;
      }
    }

    /// <summary>
    /// ファンクションキーを取得、設定する
    /// </summary>
    [Browsable(true)]
    [Description("ファンクションキーを指定します。[Ctrl+??]")]
    public Keys UpFuncKey {
      get {
        return _funcKeys;
      }
      // The caption text comes from the base GetFuncKeyString.
      set {
        _funcKeys = value;
        lblFunc.Text = GetFuncKeyString(_funcKeys);
      }
    }

    /// <summary>
    /// ファンクション表示有無を取得、設定する
    /// </summary>
    [Browsable(true)]
    [Description("ファンクションキー表示有無")]
    public bool UpDispFuncKey {
      get {
        return _dispFuncKey;
      }
      // The caption is docked to the bottom, so hiding it lets the fill-docked title take its
      // height.
      set {
        _dispFuncKey = value;
        this.lblFunc.Visible = _dispFuncKey;
      }
    }
    /// <summary>
    /// 閉じる表示有無を取得、設定する
    /// </summary>
    [Browsable(true)]
    [Description("閉じるボタン表示有無")]
    public bool UpDispCloseButton {
      get {
        return _dispCloseButton;
      }
      // The close label is docked right, so hiding it widens the title area.
      set {
        _dispCloseButton = value;
        this.lbl閉じる.Visible = _dispCloseButton;
      }
    }
    /// <summary>
    /// アイコンのフォントサイズを取得、設定する
    /// </summary>
    [Browsable(true)]
    [Description("アイコンのフォントサイズ")]
    public Int32 UpIconSize {
      get {
        return _iconSize;
      }
      // Only stored; it takes effect at the next SetFont call.
      set {
        _iconSize = value;
      }
    }
    /// <summary>
    /// ファンクションキーのフォントサイズを取得、設定する
    /// </summary>
    [Browsable(true)]
    [Description("ファンクションのフォントサイズ")]
    public Int32 UpFontSizeFunc {
      get {
        return _fontSizeFunc;
      }
      set {
        _fontSizeFunc = value;
      }
    }

    /// <summary>
    /// The close label gets its own handler and no MouseEnter, so it raises neither ButtonClick nor
    /// a tooltip.
    /// </summary>
    public UcTabButton() {
      InitializeComponent();
      lblIcon.Click += new EventHandler(BtnFnc_Click);
      lblTitle.Click += new EventHandler(BtnFnc_Click);
      lblFunc.Click += new EventHandler(BtnFnc_Click);
      lbl閉じる.Click += new EventHandler(BtnClose_Click);
      this.MouseEnter += new EventHandler(EV_MouseEnter);
      lblIcon.MouseEnter += new EventHandler(EV_MouseEnter);
      lblFunc.MouseEnter += new EventHandler(EV_MouseEnter);
      lblTitle.MouseEnter += new EventHandler(EV_MouseEnter);
    }

    #region Button Click Event処理

    // Define the event names using the EventHandlerList object.
    static readonly object EventButtonClick = new object();
    /// <summary>
    /// Clickイベント
    /// </summary>
    public event EventHandler ButtonClick {
      // Handlers are kept in the component's Events list under the static key.
      add {
        this.Events.AddHandler(EventButtonClick, value);
      }
      remove {
        this.Events.RemoveHandler(EventButtonClick, value);
      }
    }

    /// <summary>
    /// Clickイベントハンドラ
    /// </summary>
    /// <param name="e"></param>
    protected virtual void OnButtonClicked(EventArgs e) {
      // The lookup is null when no handler is attached, and then nothing is raised.
      EventHandler eventButtonFuncClick = (EventHandler)this.Events[EventButtonClick];
      if (eventButtonFuncClick != null) {
        eventButtonFuncClick(this, e);
      }
    }

    /// <summary>
    /// Clickイベントトリガー
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void BtnFnc_Click(object sender, EventArgs e) {
      this.OnButtonClicked(e);
    }


    #endregion

    #region Button Close Event処理

    // Define the event names using the EventHandlerList object.
    static readonly object EventButtonCloseClick = new object();
    /// <summary>
    /// Clickイベント
    /// </summary>
    public event EventHandler ButtonCloseClick {
      add {
        this.Events.AddHandler(EventButtonCloseClick, value);
      }
      remove {
        this.Events.RemoveHandler(EventButtonCloseClick, value);
      }
    }

    /// <summary>
    /// Clickイベントハンドラ
    /// </summary>
    /// <param name="e"></param>
    protected virtual void OnButtonCloseClicked(EventArgs e) {
      EventHandler eventButtonCloseClick = (EventHandler)this.Events[EventButtonCloseClick];
      if (eventButtonCloseClick != null) {
        eventButtonCloseClick(this, e);
      }
    }

    #endregion
    /// <summary>
    /// Clickイベントトリガー
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void BtnClose_Click(object sender, EventArgs e) {
      this.OnButtonCloseClicked(e);
    }

    /// <summary>
    /// MouseEnter処理
    /// ToolTipヘルプを表示します。
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void EV_MouseEnter(object sender, EventArgs e) {
      // The control that raised the event is passed on, so help is shown for the part under the
      // cursor.
      ShowTipHelp((Control)sender);
    }

    /// <summary>
    /// フォント設定処理
    /// 閉じるアイコンを設定
    /// 部品別にIconを設定
    /// </summary>
    public void SetFont() {
      if (_designMode) {
        return;
      }
      // Glyphs are set only when InitFont reports success; otherwise the labels keep their text
      // fonts. The first family in the collection is used, and each call creates new Font objects.
      if (InitFont()) {
        //アイコン
        Font icoFont = new Font(_fontCollection.Families[0],
                                _iconSize,
                                FontStyle.Regular);
        lblIcon.Font = icoFont;
        lblIcon.Text = GetChar(this._icon);

        //閉じる
        Font btnFont = new Font(_fontCollection.Families[0],
                                10,
                                FontStyle.Regular);

        // The close glyph has a fixed size of 10, independent of UpIconSize.
        lbl閉じる.Font = btnFont;
        lbl閉じる.Text = GetChar(E_ICON.CLOSE);
      }
    }

    public void SetActive(bool active) {
      // Both states use white text; only the background tells active (CornflowerBlue) from
      // inactive (Gray).
      if (active) {
        this.BackColor = Color.CornflowerBlue;
        this.ForeColor = Color.White;
      }
      else {
        this.BackColor = Color.Gray;
        this.ForeColor = Color.White;
      }

    }
  }
}
