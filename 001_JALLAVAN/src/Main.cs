/*
 * Main hosts the keyboard setup pages, follows the keyboard connection and lets other windows be
 * scrolled sideways. Main_Load finds the device, fills the key table with GetJuZhen and builds the
 * tab pages with InitControl. InitControl then calls SelectShowFrom, which chooses the visible
 * page from the device type and the language. Main_Shown hides the form at once, so it lives in
 * the tray until the tray icon, a menu item or a WndProc message shows it again. WndProc turns
 * window messages into connect or disconnect handling, light updates and program launches. The
 * connection state is kept in KeyUsbCon, the static DeviceInfo object, the reused tips dialog
 * nodecive and the two keyboard controls, and all of these handlers share it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Threading;
using JALLAVAN;
using System.Diagnostics;
using System.Drawing;
using Common;
using MG400BLL;
using JALLAVAN.主界面;

namespace JALLAVAN
{
    public partial class Main : Form
    {
        private const int WM_LBUTTONDOWN = 513;
        private const int WM_LBUTTONUP = 514;
        private const int WM_RBUTTONDOWN = 516;
        private const int WM_RBUTTONUP = 517;
        /// <summary>
        /// Window-style constants that MouseTiltClickEvent compares with a window's style, masked
        /// by CutHigh, to decide how a window is scrolled.
        /// </summary>
        private const ulong HSCROLLBAR = 0x54090000;
        private const ulong VSCROLLBAR = 0x54090001;
        private const ulong IExplorer = 0x56000000;  //layered
        private const ulong MDCLIENT = 0x56000001;
        private const ulong EXCEL07 = 0x52000000;    //EXCEL07 2013
        private const ulong PRO_E = 0x96CF0000;
        /// <summary>
        /// Mask applied with &amp;= to each style read, so that only its low 32 bits are compared
        /// with the constants above.
        /// </summary>
        private const uint CutHigh = 0xffffffff;
        private const ulong OpenOffice1 = 0x14cf0000; //writer
        private const ulong OpenOffice2 = 0x15cf0000; //calc
        private const int GWL_STYLE = -16;
        private const int WM_KEYDOWN = 0x0100;
        private const int WM_KEYUP = 0x0101;
        private const int WM_HSCROLL = 0x0114;
        private const int SB_LEFT = 0;
        private const int SB_RIGHT = 1;
        private const int SB_ENDSCROLL = 8;
        /// <summary>
        /// Flag for FileIO.mouse_event; it is used with a delta of -120 or 120 only for windows
        /// whose full style matches OpenOffice1 or OpenOffice2.
        /// </summary>
        private const uint MOUSEEVENTF_HWHEEL = 0x1000;
        /// <summary>
        /// Both keyboard controls are built together with the form; InitControl docks them on tab
        /// pages 0 and 1, and Main_Load initialises both, whichever one is shown.
        /// </summary>
        public KeyBoardMain _myKeyboard = new KeyBoardMain();
        public KeyBoardMain105 _myKeyboard105 = new KeyBoardMain105();
        /// <summary>
        /// Assigned only in InitControl, so it stays null until Main_Load has run; the show paths
        /// write _notDevice._handle without a null check.
        /// </summary>
        public JALLAVAN.主界面.NotDevice _notDevice;
        /// <summary>
        /// Created on first need and then reused by DeviceConnect, WndProc and the tray
        /// double-click, so these share one tips dialog.
        /// </summary>
        private NotDeciveTips nodecive;
        private int screenWidth;
        /// <summary>
        /// Only MainIcon_MouseDoubleClick assigns this; it holds the update form it last created.
        /// </summary>
        private UpDateFrom UPdataFrom;
        /// <summary>
        /// KeyUsbCon is the only one of these four flags that this class sets: FindHid sets it at
        /// load and DeviceConnect sets it on each connect or disconnect.
        /// </summary>
        public bool MouseUsbCon = false;
        public bool MouseRFCon = false;
        public bool KeyUsbCon = false;
        public bool KeyRFCon = false;
        ExcelHook _ExcelHook = new ExcelHook();




        public Main()
        {
            // InitializeComponent sets AutoScaleMode, AutoSize and AutoValidate again afterwards,
            // so those designer values win; AutoSizeMode and the 1001 x 661 size set here are
            // kept.
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowOnly;
            this.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
            this.Width = 1001;
            this.Height = 661;
            InitializeComponent();
            // Only the primary screen is measured, whatever screen the form opens on.
            screenWidth = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width;
            // Worked example: on a screen 1920 wide nothing changes; on one 1366 wide Left becomes
            // 293, and Main_LocationChanged then puts the sub-forms at X = 293 - 293 = 0.
            if (screenWidth > 1587)
            {
                //不用设置
            }
            else
            {
                this.Left = 293;
            }
            // Runs before Main_Load, so the DeviceInfo set-up is done before FindHid and the
            // language lists are read.
            DeviceInfo.InitFile();
        }

        #region 析构函数
        ~Main()
        {
        }
        #endregion

        /// <summary>
        /// The order matters here: FindHid sets KeyUsbCon before it is tested below, and GetJuZhen
        /// fills KeyCodeIndex.keycode_table before InitControl reaches SelectShowFrom and its
        /// FindCode call.
        /// </summary>
        private void Main_Load(object sender, EventArgs e)
        {
            //启动检测 执行的操作
            FindHid();
            GetJuZhen();
            InitControl();
            _myKeyboard.InitKeyBoard();
            _myKeyboard.GetLanToChangePic();
            _myKeyboard.IsKeyboardIsNew();
            _myKeyboard105.InitKeyBoard();
            _myKeyboard105.GetLanToChangePic();
            _myKeyboard105.IsKeyboardIsNew();
            DeviceInfo._findHidBll.MacroGetInfo(0x02);
            // With no keyboard found, the tray text and the title keep the designer's defaults
            // until a later connect message calls GetAPPName.
            if (KeyUsbCon)
            {
                GetAPPName();
            }
            this.MouseWheel += new MouseEventHandler(Form_MouseWheel);
            // SetSize comes before setlan, so the menu items are resized first and then given
            // their translated text and font.
            SetSize();
            setlan();
        }

        /// <summary>
        /// Worked example: for DeviceType.GK1100 with Mylanguage "English", KG610InitCode fills the
        /// table; the same type with any other language string gets KG611U105InitCode. GK1050 and
        /// every other type use KG610InitCode.
        /// </summary>
        public void GetJuZhen()
        {
            #region //初始化键盘位置
            if (DeviceInfo._findHidBll._myHid._deviceType == HIDCommonClass.DeviceType.GK1050)
            {
                //从摇到头 1050
                KeyCodeIndex.KG610InitCode(ref KeyCodeIndex.keycode_table);
            }
            else if (DeviceInfo._findHidBll._myHid._deviceType == HIDCommonClass.DeviceType.GK1100)
            {
                //从摇到头 1100
                if (MyXML.Mylanguage == "Chinese" || MyXML.Mylanguage == "ChineseTrad" || MyXML.Mylanguage == "English")
                {
                    KeyCodeIndex.KG610InitCode(ref KeyCodeIndex.keycode_table);
                }
                else
                {
                    KeyCodeIndex.KG611U105InitCode(ref KeyCodeIndex.keycode_table);
                }
            }
            else
            {
                //默认从摇到头 1050
                KeyCodeIndex.KG610InitCode(ref KeyCodeIndex.keycode_table);
            }
            #endregion
        }

        /// <summary>
        /// Rebuilds KeyCodeIndex.myDictionary from scratch and selects a page. For GK1050, and for
        /// GK1100 in Chinese, ChineseTrad or English, it calls FindCode, drops key 100 and shows
        /// page 0. For GK1100 in another language it keeps key 100 and shows page 1. For any other
        /// type the dictionary stays empty and page 2 is shown.
        /// </summary>
        public void SelectShowFrom()
        {
            KeyCodeIndex.myDictionary.Clear();
            // The type and language tests here match the ones in GetJuZhen, so the page chosen
            // fits the table layout already loaded.
            if (DeviceInfo._findHidBll._myHid._deviceType == HIDCommonClass.DeviceType.GK1050)
            {
                KeyCodeIndex.FindCode();
                KeyCodeIndex.myDictionary.Remove(100);
                tabControlEx1.SelectedIndex = 0;
            }
            else if (DeviceInfo._findHidBll._myHid._deviceType == HIDCommonClass.DeviceType.GK1100)
            {
                if (MyXML.Mylanguage == "Chinese" || MyXML.Mylanguage == "ChineseTrad" || MyXML.Mylanguage == "English")
                {
                    KeyCodeIndex.FindCode();
                    KeyCodeIndex.myDictionary.Remove(100);
                    tabControlEx1.SelectedIndex = 0;
                }
                else
                {
                    KeyCodeIndex.myDictionary.Clear();
                    KeyCodeIndex.FindCode();
                    tabControlEx1.SelectedIndex = 1;
                }
            }
            else
            {
                //进入105页面
                tabControlEx1.SelectedIndex = 2;
            }
        }
        // GK800Main百分之百大小设置
        public void SetSize()
        {
            // AutoSize is turned off first so that the fixed 110 x 54 menu size, down from the
            // designer's 120 x 56, is not recomputed; each item gets 110 x 25.
            this.msp.AutoSize = false;
            this.msp.Size = new System.Drawing.Size(110, 54);
            最大化ToolStripMenuItem.Size = new System.Drawing.Size(110, 25);
            退出ToolStripMenuItem.Size = new System.Drawing.Size(110, 25);
        }

        /// <summary>
        /// Acts only when Button is None; Clicks then carries a code, 0x0D for leftward scrolling
        /// and 0x0E for rightward, and every other button or code does nothing. Each code starts at
        /// the window under the cursor, tries the style checks and then climbs its parent chain.
        /// </summary>
        public void MouseTiltClickEvent(object sender, MouseEventArgs e)
        {
            Point p = new Point();
            // Stays true until an EXCEL07 window has been scrolled; while it is true, the fallback
            // scroll at the top of the chain still runs.
            bool isFind = true;
            switch (e.Button)
            {
                case MouseButtons.Left:
                    break;
                case MouseButtons.Right:
                    break;
                case MouseButtons.Middle:
                    break;
                case MouseButtons.None:
                    switch (e.Clicks)
                    {
                        case 0x00:
                            break;
                        case 0x07:
                            break;
                        case 0x08:
                            break;
                        case 0x0D:
                            FileIO.GetCursorPos(ref p);
                            IntPtr handle = FileIO.WindowFromPoint(p);
                            // Keeps the window first found under the cursor, because the loop
                            // below replaces handle with its ancestors and the fallback targets
                            // this first one.
                            IntPtr handleLast = handle;
                            ulong style = FileIO.GetWindowLong(handle, GWL_STYLE);
                            style &= CutHigh;
                            // A window whose masked style equals IExplorer gets a Left arrow key
                            // press and release, sent with SendMessage, which waits for the window
                            // to handle it.
                            if (style == IExplorer)
                            {
                                FileIO.SendMessage(handle, WM_KEYDOWN, 37, 0x14D0001);
                                FileIO.SendMessage(handle, WM_KEYUP, 37, 0xC14D0001);
                            }
                            // This test uses the full, unmasked style from GetWindowLongPtr, while
                            // the tests around it use the masked FileIO value.
                            if ((long)GetWindowLongPtr(handle, GWL_STYLE) == (long)OpenOffice1 || (long)GetWindowLongPtr(handle, GWL_STYLE) == (long)OpenOffice2)
                            {
                                // One wheel notch (120) with a negative sign for leftward
                                // scrolling; the 0x0E branch sends +120.
                                FileIO.mouse_event(MOUSEEVENTF_HWHEEL, p.X, p.Y, -120, 0);
                            }
                            // Each pass scans the child list of the current window and then moves
                            // handle up to its parent; it ends when GetParent gives zero.
                            do
                            {
                                // The scan starts with GetWindow(handle, 5) and moves on with
                                // GetWindow(handle_sub, 2) until a zero handle ends the while
                                // loop.
                                IntPtr handle_sub = FileIO.GetWindow(handle, 5);
                                while (handle_sub != IntPtr.Zero)
                                {
                                    style = FileIO.GetWindowLong(handle_sub, GWL_STYLE);
                                    style &= CutHigh;
                                    if (style == IExplorer)
                                    {
                                        // The key goes to the window being scanned, handle, not to
                                        // the child whose style matched.
                                        FileIO.SendMessage(handle, WM_KEYDOWN, 37, 0x14D0001); //37 Left
                                        FileIO.SendMessage(handle, WM_KEYUP, 37, 0xC14D0001);
                                    }
                                    style &= CutHigh;
                                    // For a child scroll bar, WM_HSCROLL is posted to its parent
                                    // with the bar's handle as lParam; the SB_ENDSCROLL that
                                    // follows completes the one-step scroll.
                                    if (style == HSCROLLBAR)
                                    {
                                        FileIO.PostMessage(handle, WM_HSCROLL, SB_LEFT, (int)handle_sub);
                                        FileIO.PostMessage(handle, WM_HSCROLL, SB_ENDSCROLL, (int)handle_sub);
                                    }
                                    style &= CutHigh;
                                    // Only the first EXCEL07 child found in the whole walk is
                                    // handled, because isFind turns false right after.
                                    if (style == EXCEL07)
                                    {
                                        if (isFind)
                                        {
                                            FileIO.PostMessage(handle, WM_HSCROLL, SB_LEFT, (int)handle_sub);
                                            FileIO.PostMessage(handle, WM_HSCROLL, SB_ENDSCROLL, (int)handle_sub);
                                            IntPtr handle_sub_sub = handle_sub;
                                            // After scrolling the first EXCEL07 child, the scan
                                            // goes on through its later siblings and also scrolls
                                            // the next one with that style, then stops.
                                            while (handle_sub_sub != IntPtr.Zero)
                                            {
                                                handle_sub_sub = FileIO.GetWindow(handle_sub_sub, 2);
                                                ulong siblingStyle = FileIO.GetWindowLong(handle_sub_sub, GWL_STYLE);
                                                siblingStyle &= CutHigh;
                                                if (siblingStyle == EXCEL07)
                                                {

                                                    FileIO.PostMessage(handle, WM_HSCROLL, SB_LEFT, (int)handle_sub_sub);
                                                    FileIO.PostMessage(handle, WM_HSCROLL, SB_ENDSCROLL, (int)handle_sub_sub);
                                                    break;
                                                }
                                            }
                                            // Zeroing both handles and breaking ends the child
                                            // scan; the zero handle then goes to GetParent, and
                                            // the loop ends once that gives zero, with the
                                            // fallback skipped because isFind is false.
                                            isFind = false;
                                            handle_sub = IntPtr.Zero;
                                            handle = IntPtr.Zero;
                                            break;
                                        }
                                    }
                                    handle_sub = FileIO.GetWindow(handle_sub, 2);
                                }
                                IntPtr hWndParent = FileIO.GetParent(handle);
                                if (hWndParent != IntPtr.Zero)
                                {
                                    handle = hWndParent;
                                    continue;
                                }
                                else
                                {
                                    // The fallback runs only when no EXCEL07 window was handled:
                                    // the first window found gets WM_HSCROLL with its own handle
                                    // as lParam, unless its masked style is MDCLIENT.
                                    if (isFind)
                                    {
                                        style = FileIO.GetWindowLong(handleLast, GWL_STYLE);
                                        style &= CutHigh;
                                        if (style != MDCLIENT)
                                        {
                                            FileIO.PostMessage(handleLast, WM_HSCROLL, SB_LEFT, (int)handleLast);
                                            FileIO.PostMessage(handleLast, WM_HSCROLL, SB_ENDSCROLL, (int)handleLast);
                                        }
                                    }
                                    break;
                                }
                            } while (true);
                            break;
                        // Same walk as 0x0D but rightward: key 39 instead of 37, SB_RIGHT instead
                        // of SB_LEFT and a wheel delta of +120. isFind and the Point are shared
                        // with the 0x0D case, but only one case runs per call.
                        case 0x0E:
                            FileIO.GetCursorPos(ref p);
                            handle = FileIO.WindowFromPoint(p);
                            handleLast = handle;
                            style = FileIO.GetWindowLong(handle, GWL_STYLE);
                            style &= CutHigh;
                            if (style == IExplorer)
                            {
                                // Key 39 is sent down and up to the window under the cursor, in
                                // the same way as key 37 for leftward scrolling.
                                FileIO.SendMessage(handle, WM_KEYDOWN, 39, 0x14D0001);
                                FileIO.SendMessage(handle, WM_KEYUP, 39, 0xC14D0001);
                            }
                            if ((long)GetWindowLongPtr(handle, GWL_STYLE) == (long)OpenOffice1 || (long)GetWindowLongPtr(handle, GWL_STYLE) == (long)OpenOffice2)
                            {
                                FileIO.mouse_event(MOUSEEVENTF_HWHEEL, p.X, p.Y, 120, 0);
                            }
                            do
                            {
                                IntPtr handle_sub = FileIO.GetWindow(handle, 5);
                                while (handle_sub != IntPtr.Zero)
                                {
                                    style = FileIO.GetWindowLong(handle_sub, GWL_STYLE);
                                    style &= CutHigh;
                                    if (style == IExplorer)
                                    {
                                        FileIO.SendMessage(handle, WM_KEYDOWN, 39, 0x14D0001);
                                        FileIO.SendMessage(handle, WM_KEYUP, 39, 0xC14D0001);
                                    }
                                    style &= CutHigh;
                                    if (style == HSCROLLBAR)
                                    {
                                        FileIO.PostMessage(handle, WM_HSCROLL, SB_RIGHT, (int)handle_sub);
                                        FileIO.PostMessage(handle, WM_HSCROLL, SB_ENDSCROLL, (int)handle_sub);
                                    }
                                    style &= CutHigh;
                                    if (style == EXCEL07)
                                    {
                                        if (isFind)
                                        {
                                            // Like the leftward case, this posts SB_RIGHT to the
                                            // first EXCEL07 child and then to the next sibling
                                            // with that style, then leaves the walk.
                                            FileIO.PostMessage(handle, WM_HSCROLL, SB_RIGHT, (int)handle_sub);
                                            FileIO.PostMessage(handle, WM_HSCROLL, SB_ENDSCROLL, (int)handle_sub);
                                            IntPtr handle_sub_sub = handle_sub;
                                            while (handle_sub_sub != IntPtr.Zero)
                                            {
                                                handle_sub_sub = FileIO.GetWindow(handle_sub_sub, 2);
                                                ulong siblingStyle = FileIO.GetWindowLong(handle_sub_sub, GWL_STYLE);
                                                siblingStyle &= CutHigh;
                                                if (siblingStyle == EXCEL07)
                                                {

                                                    FileIO.PostMessage(handle, WM_HSCROLL, SB_RIGHT, (int)handle_sub_sub);
                                                    FileIO.PostMessage(handle, WM_HSCROLL, SB_ENDSCROLL, (int)handle_sub_sub);
                                                    break;
                                                }
                                            }
                                            isFind = false;
                                            handle_sub = IntPtr.Zero;
                                            handle = IntPtr.Zero;
                                            break;
                                        }
                                    }
                                    handle_sub = FileIO.GetWindow(handle_sub, 2);
                                }
                                IntPtr hWndParent = FileIO.GetParent(handle);
                                if (hWndParent != IntPtr.Zero)
                                {
                                    handle = hWndParent;
                                    continue;
                                }
                                else
                                {
                                    if (isFind)
                                    {
                                        style = FileIO.GetWindowLong(handleLast, GWL_STYLE);
                                        style &= CutHigh;
                                        if (style != MDCLIENT)
                                        {
                                            // Fallback for rightward scrolling, the same as the
                                            // leftward one: the first window found scrolls itself,
                                            // unless it is an MDCLIENT.
                                            FileIO.PostMessage(handleLast, WM_HSCROLL, SB_RIGHT, (int)handleLast);
                                            FileIO.PostMessage(handleLast, WM_HSCROLL, SB_ENDSCROLL, (int)handleLast);
                                        }
                                    }
                                    break;
                                }
                            } while (true);
                            break;
                        default:
                            break;
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// GetWindowLongPtr
        /// 兼容：32、64位操作系统
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "GetWindowLong")]
        private static extern IntPtr GetWindowLong32(IntPtr hWnd, int nIndex);
        [DllImport("user32.dll", EntryPoint = "GetWindowLongPtr")]
        private static extern IntPtr GetWindowLong64(IntPtr hWnd, int nIndex);
        /// <summary>
        /// Chooses the user32 entry point by pointer size: an 8-byte IntPtr means a 64-bit process,
        /// which calls GetWindowLongPtr, and otherwise GetWindowLong is called; user32 exports
        /// GetWindowLongPtr only in its 64-bit form.
        /// </summary>
        public static IntPtr GetWindowLongPtr(IntPtr hWnd, int nIndex)
        {
            if (IntPtr.Size == 8)
                return GetWindowLong64(hWnd, nIndex);
            else
                return GetWindowLong32(hWnd, nIndex);
        }

        public void FindHid()
        {
            // Reading this.Handle creates the form's window handle if it does not exist yet, so
            // the HID object always receives a real handle before the search.
            DeviceInfo._findHidBll._myHid.frmMainHandle = this.Handle;
            // The search result becomes the connection flag that Main_Load and the show paths
            // test.
            KeyUsbCon = DeviceInfo._findHidBll._myHid.ExitfindMyDevice();
        }

        public void GetAPPName()
        {
            // Any device type other than GK1050 gets the GK1100 text, which is also the designer's
            // default tray text.
            if (DeviceInfo._findHidBll._myHid._deviceType == HIDCommonClass.DeviceType.GK1050)
            {
                GK1050Notif.Text = "BRIVERIA GK1050 Gaming KeyBoard";
                Text = "BRIVERIA GK1050 Gaming KeyBoard";
            }
            else if (DeviceInfo._findHidBll._myHid._deviceType == HIDCommonClass.DeviceType.GK1100)
            {
                GK1050Notif.Text = "BRIVERIA GK1100 Gaming KeyBoard";
                Text = "BRIVERIA GK1100 Gaming KeyBoard";
            }
            else
            {
                GK1050Notif.Text = "BRIVERIA GK1100 Gaming KeyBoard";
                Text = "BRIVERIA GK1100 Gaming KeyBoard";
            }
        }

        /// <summary>
        /// true closes the tips dialog if one is open and selects the page for the device. false
        /// clears KeyUsbCon and, unless DeviceInfo.IsInupdateMode is set, shows the tips dialog
        /// modally.
        /// </summary>
        public void DeviceConnect(bool _isConnect)
        {
            if (_isConnect)
            {
                //连接成功
                if (nodecive != null)
                {
                    // Setting DialogResult ends a ShowDialog call in progress; Hide also covers a
                    // dialog that was shown without ShowDialog.
                    nodecive.DialogResult = DialogResult.Cancel;
                    nodecive.Hide();
                }
                // The page is selected before KeyUsbCon is set true, so SelectShowFrom still sees
                // the old flag value.
                SelectShowFrom();
                KeyUsbCon = true;
            }
            else
            {
                KeyUsbCon = false;
                if (DeviceInfo.IsInupdateMode)
                {
                    //界面更新就不用有提示框
                }
                else
                {
                    if (nodecive == null)
                    {
                        nodecive = new NotDeciveTips(this);
                    }
                    // Both the Normal and the Minimized branch call ShowDialog, which blocks until
                    // the dialog closes; a Maximized form shows no dialog at all.
                    if (this.WindowState == System.Windows.Forms.FormWindowState.Normal)
                    {
                        nodecive.ShowDialog();
                    }
                    else if (this.WindowState == System.Windows.Forms.FormWindowState.Minimized)
                    {
                        nodecive.ShowDialog();
                    }
                    // Runs only after ShowDialog has returned, or at once when no dialog was
                    // shown.
                    nodecive.BringToFront();
                }
            }
        }

        /// <summary>
        /// The checks are separate ifs, not else-ifs, so one message can match several of them; the
        /// WParam codes are tested on every message, whatever its number, and every message still
        /// reaches base.WndProc at the end.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            //检测设备
            if (m.Msg == 0x0219)
            {
                // This message number is handed on to the HID object, which decides what changed.
                DeviceInfo._findHidBll._myHid.OnDeviceChange(m);
            }
            if (m.Msg == (int)FileIO.MyWINmessage.MY_MSG)
            {
                if (m.LParam.ToInt32() == 100)
                {
                    // Kill ends the process at once, so FormClosing does not run and the HID
                    // threads are not aborted.
                    Process.GetCurrentProcess().Kill();
                }
            }
            if ((long)m.WParam == 1099)
            {
                // WParam 1099 restores the form in the way ShowTheFrom describes.
                ShowTheFrom();
            }
            //更新完毕
            if ((long)m.WParam == 1020)
            {
            }
            //通知更换灯
            if ((long)m.WParam == 2211)
            {
                // WParam 2211 passes the HID object's current light type, speed and level to each
                // light form that has already been created.
                if (_myKeyboard._LightForm != null)
                {
                    _myKeyboard._LightForm.GetLightType(DeviceInfo._findHidBll._myHid.KeyboardlightType
                        , DeviceInfo._findHidBll._myHid.KeyboardlightSpeed, DeviceInfo._findHidBll._myHid.KeyboardlightLV);
                }
                if (_myKeyboard105._LightForm != null)
                {
                    _myKeyboard105._LightForm.GetLightType(DeviceInfo._findHidBll._myHid.KeyboardlightType
                        , DeviceInfo._findHidBll._myHid.KeyboardlightSpeed, DeviceInfo._findHidBll._myHid.KeyboardlightLV);
                }
            }
            //MacroKeyClick事件使用
            if ((long)m.WParam == 2192)
            {
                // LParam is used as the index passed to MyXML.ReadAdress, and whatever it returns
                // is started directly, with no empty check.
                Process.Start(MyXML.ReadAdress((int)m.LParam));
            }
            if ((long)m.WParam == 3192)
            {
                // The profile path is the profile folder, a backslash and UsingProFlie; RunProgram
                // ignores a null or empty result.
                RunProgram(MyXML.LoadTheProgram(DeviceInfo.ProfilePath + @"\" + DeviceInfo.UsingProFlie, (int)m.LParam));
            }

            if ((long)m.WParam == 2007)
            {
                // WParam 2007 asks the HID layer for keyboard information with argument 0x03.
                DeviceInfo._findHidBll.GetKeyboardRelationInfo(0x03);
            }
            if (m.Msg == (int)FileIO.MyWINmessage.MY_MSG)
            {
                int msg_wparam = m.WParam.ToInt32();
                int msg_lparam = m.LParam.ToInt32();
                // On MY_MSG, WParam 1 with LParam 0 means the keyboard has connected, and WParam 1
                // with LParam 1 means it has gone.
                if (msg_wparam == 1 && msg_lparam == 0)
                {
                    _myKeyboard.GetLanToChangePic();
                    GetAPPName();
                    //键盘连接上
                    DeviceConnect(true);
                    //连接成功从新发送
                    timerSend.Start();
                    if (_myKeyboard._LightForm != null)
                    {
                        _myKeyboard._LightForm.VersionToVisbale();
                    }
                    if (_myKeyboard105._LightForm != null)
                    {
                        _myKeyboard105._LightForm.VersionToVisbale();
                    }
                }
                if (msg_wparam == 1 && msg_lparam == 1)
                {
                    // DeviceConnect(false) can block in ShowDialog, so the Hide calls below run
                    // only after the tips dialog closes.
                    DeviceConnect(false);
                    //键盘连接断开
                    if (_myKeyboard._KeyFunForm != null)
                    {
                        _myKeyboard._KeyFunForm.Hide();
                    }
                    if (_myKeyboard._LightForm != null)
                    {
                        _myKeyboard._LightForm.Hide();
                    }
                    if (_myKeyboard._ProFileFrom != null)
                    {
                        _myKeyboard._ProFileFrom.Hide();
                    }
                    if (_myKeyboard105._KeyFunForm != null)
                    {
                        _myKeyboard105._KeyFunForm.Hide();
                    }
                    if (_myKeyboard105._LightForm != null)
                    {
                        _myKeyboard105._LightForm.Hide();
                    }
                    if (_myKeyboard105._ProFileFrom != null)
                    {
                        _myKeyboard105._ProFileFrom.Hide();
                    }
                }
                // LParam 101 takes the same three ways as a tray double-click, except that a new
                // UpDateFrom is made and disposed every time.
                if (m.LParam.ToInt32() == 101)
                {
                    if (KeyUsbCon && !DeviceInfo._findHidBll._myHid.IsKeyboardinUpdateMode)
                    {
                        Show();
                        WindowState = System.Windows.Forms.FormWindowState.Normal;
                        _myKeyboard._handle = this.Handle;
                        _notDevice._handle = this.Handle;
                        _myKeyboard105._handle = this.Handle;
                        this.Activate();
                    }
                    else if (DeviceInfo._findHidBll._myHid.IsKeyboardinUpdateMode)
                    {
                        UpDateFrom updateForm = new UpDateFrom();
                        updateForm.ShowDialog();
                        updateForm.Dispose();
                    }
                    else
                    {
                        if (nodecive == null)
                        {
                            nodecive = new NotDeciveTips(this);
                        }
                        nodecive.ShowDialog();
                    }
                }
            }
            base.WndProc(ref m);
        }

        /// <summary>
        /// 开机启动到托盘调用
        /// </summary>
        public void ShowTheFrom()
        {
            // A form that is visible but minimized only needs restoring; a hidden form, as after
            // Main_Shown, must also be shown.
            if (this.WindowState == FormWindowState.Minimized && this.Visible)
            {
                this.WindowState = FormWindowState.Normal;
            }
            else
            {
                this.Show();
                this.WindowState = FormWindowState.Normal;
            }
        }

        public void RunProgram(string appPath)
        {
            // A null or empty path is skipped; any other string goes straight to Process.Start.
            if (!string.IsNullOrEmpty(appPath))
            {
                Process.Start(appPath);
            }
        }

        private void Form_MouseWheel(Object sender, MouseEventArgs e)
        {
        }

        #region 拖拽
        private void tabControlEx1_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left)  //判断是否是鼠标左键按下
            {
                // Capture is released first so that the system move command sent next can take
                // over the drag from this button press.
                CommonClass.ReleaseCapture();  //调用系统中的ReleaseCapture方法，释放鼠标捕获
                CommonClass.SendMessage(this.Handle, 0x112, 0xF011, 0); //0x112为WM_SYSCOMMAND，用于拖动窗体
            }
        }
        #endregion

        private void Main_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Both HID threads are aborted only if they exist; this also runs when the menu's exit
            // item calls Close.
            if (DeviceInfo._findHidBll._myHid.myThread != null)
                DeviceInfo._findHidBll._myHid.myThread.Abort();
            if (DeviceInfo._findHidBll._myHid.myMouseThread != null)
                DeviceInfo._findHidBll._myHid.myMouseThread.Abort();
        }

        private void toolMaxStripMenuItem_Click(object sender, EventArgs e)
        {
            // Same logic as ShowTheFrom.
            if (this.WindowState == FormWindowState.Minimized && this.Visible)
            {
                this.WindowState = FormWindowState.Normal;
            }
            else
            {
                this.Show();
                this.WindowState = FormWindowState.Normal;
            }
        }

        private void MainIcon_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // A connected keyboard that is not in update mode brings up the main form and hands
            // the current window handle to all three page controls again.
            if (KeyUsbCon && !DeviceInfo._findHidBll._myHid.IsKeyboardinUpdateMode)
            {
                this.Show();
                this.WindowState = FormWindowState.Normal;
                _myKeyboard._handle = this.Handle;
                _notDevice._handle = this.Handle;
                _myKeyboard105._handle = this.Handle;
                this.Activate();
            }
            else if (DeviceInfo._findHidBll._myHid.IsKeyboardinUpdateMode)
            {
                // A new update window is created only when none exists or the previous one was
                // disposed, as it is once closed. Otherwise the open one is activated.
                if (UPdataFrom == null || UPdataFrom.IsDisposed)
                {
                    UPdataFrom = new UpDateFrom();
                    UPdataFrom.ShowDialog();
                    UPdataFrom.Dispose();
                }
                else
                {
                    UPdataFrom.Activate();
                }
            }
            else
            {
                // Reuses one tips dialog: it is created on the first call, brought to the front on
                // later calls, and then shown modally.
                if (nodecive == null)
                {
                    nodecive = new NotDeciveTips(this);
                }
                else
                {
                    nodecive.BringToFront();
                }
                nodecive.ShowDialog();
            }
        }

        private void timerSend_Tick(object sender, EventArgs e)
        {
            // Sends once and then stops, so each timerSend.Start produces exactly one call.
            _myKeyboard.KeyBoardData();
            timerSend.Stop();
        }

        //V1.28 因为修复退出出现异常

        private void 退出ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Both threads are aborted and the code waits 50 ms before Close; Close then raises
            // Main_FormClosing, which tests the same threads again.
            if (DeviceInfo._findHidBll._myHid.myThread != null)
            {
                DeviceInfo._findHidBll._myHid.myThread.Abort();
            }
            if (DeviceInfo._findHidBll._myHid.myMouseThread != null)
            {
                DeviceInfo._findHidBll._myHid.myMouseThread.Abort();
            }
            Thread.Sleep(50);
            Close();
        }

        private void 最大化ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Restoring needs no connection, but showing a hidden form requires KeyUsbCon.
            if (this.WindowState == FormWindowState.Minimized && this.Visible)
            {
                this.WindowState = FormWindowState.Normal;
            }
            else
            {

                if (KeyUsbCon)
                {
                    this.Show();
                    this.WindowState = FormWindowState.Normal;
                    _myKeyboard._handle = this.Handle;
                    _notDevice._handle = this.Handle;
                    _myKeyboard105._handle = this.Handle;
                    this.Activate();
                }
                else
                {
                    // Without a keyboard, each click makes a new tips form with the parameterless
                    // constructor and shows it non-modally, apart from the shared nodecive.
                    NotDeciveTips noDeviceTip = new NotDeciveTips();
                    noDeviceTip.Show();
                }
            }
        }


        //V1.28 因为修复退出出现异常

        #region 主控件
        private void InitControl()
        {
            // Clearing first means a second call does not add another set of pages after the
            // first.
            tabControlEx1.TabPages.Clear();
            TabPage keyboardPage = new TabPage();
            TabPage keyboard105Page = new TabPage();
            TabPage noDevicePage = new TabPage();
            _myKeyboard.Dock = DockStyle.Fill;
            keyboardPage.Controls.Add(_myKeyboard);

            _myKeyboard105.Dock = DockStyle.Fill;
            keyboard105Page.Controls.Add(_myKeyboard105);
            // This is the only place _notDevice is created; the show paths that set its _handle
            // depend on this having run.
            _notDevice = new NotDevice();
            _notDevice.Dock = DockStyle.Fill;
            noDevicePage.Controls.Add(_notDevice);
            _notDevice._handle = this.Handle;
            _myKeyboard105._handle = this.Handle;
            _myKeyboard._handle = this.Handle;
            // Page order fixes the indexes SelectShowFrom uses: keyboardPage = 0, keyboard105Page = 1,
            // noDevicePage = 2. The pages must be added before SelectShowFrom below.
            this.tabControlEx1.TabPages.AddRange(new System.Windows.Forms.TabPage[] {keyboardPage,keyboard105Page,noDevicePage });
            //将设备信息赋值出去
            SelectShowFrom();
        }
        #endregion
        #region 多语言
        public void setlan()
        {
            //设置语言
            最大化ToolStripMenuItem.Text = DeviceInfo.liCurrentLan[1];
            退出ToolStripMenuItem.Text = DeviceInfo.liCurrentLan[2];
            // The font is set after the text, using DeviceInfo._fontname at 9.75 pt instead of the
            // designer's 9 pt.
            SetFont();
        }

        private void SetFont()
        {
            最大化ToolStripMenuItem.Font = new Font(DeviceInfo._fontname, 9.75f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            退出ToolStripMenuItem.Font = new Font(DeviceInfo._fontname, 9.75f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
        }

        #endregion

        private void Main_Shown(object sender, EventArgs e)
        {
            // Together with the designer's Minimized start state, this keeps the app in the tray
            // after start-up; the NotifyIcon is already visible.
            this.Hide();//默认隐藏界面
        }
      
        protected override CreateParams CreateParams
        {
            get
            {
                // The bit is OR-ed into whatever style the base class computed, every time the
                // window handle is created.
                CreateParams cp = base.CreateParams;
                cp.Style |= 0x00020000;  // Turn on WS_MINIMIZEBOX style
                return cp;
            }
        }

        private void Main_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// Keeps DeviceInfo.MainX and MainY up to date and moves each sub-form that exists to 293
        /// px left of the main form at the same Y. Example: the main form at (400, 200) puts the
        /// sub-forms at (107, 200).
        /// </summary>
        private void Main_LocationChanged(object sender, EventArgs e)
        {
            //V1.29 将值传到静态类
            DeviceInfo.MainX = Location.X;
            DeviceInfo.MainY = Location.Y;
            //V1.29
            int _Y = 0;
            int _X = DeviceInfo.MainX - 293;
            _Y = DeviceInfo.MainY;
            if (_myKeyboard._KeyFunForm != null)
            {
                // Manual start position makes a sub-form that is shown later open at the Location
                // set here and not where its own start position would put it.
                _myKeyboard._KeyFunForm.StartPosition = FormStartPosition.Manual;
                _myKeyboard._KeyFunForm.Location = new System.Drawing.Point(_X, _Y);
                _myKeyboard._KeyFunForm.BringToFront();
            }
            if (_myKeyboard._LightForm != null)
            {
                _myKeyboard._LightForm.StartPosition = FormStartPosition.Manual;
                _myKeyboard._LightForm.Location = new System.Drawing.Point(_X, _Y);
                _myKeyboard._LightForm.BringToFront();
            }
            if (_myKeyboard._ProFileFrom != null)
            {
                _myKeyboard._ProFileFrom.StartPosition = FormStartPosition.Manual;
                _myKeyboard._ProFileFrom.Location = new System.Drawing.Point(_X, _Y);
                _myKeyboard._ProFileFrom.BringToFront();
            }
            if (_myKeyboard105._KeyFunForm != null)
            {
                _myKeyboard105._KeyFunForm.StartPosition = FormStartPosition.Manual;
                _myKeyboard105._KeyFunForm.Location = new System.Drawing.Point(_X, _Y);
                _myKeyboard105._KeyFunForm.BringToFront();
            }
            if (_myKeyboard105._LightForm != null)
            {
                _myKeyboard105._LightForm.StartPosition = FormStartPosition.Manual;
                _myKeyboard105._LightForm.Location = new System.Drawing.Point(_X, _Y);
                _myKeyboard105._LightForm.BringToFront();
            }
            if (_myKeyboard105._ProFileFrom != null)
            {
                _myKeyboard105._ProFileFrom.StartPosition = FormStartPosition.Manual;
                _myKeyboard105._ProFileFrom.Location = new System.Drawing.Point(_X, _Y);
                _myKeyboard105._ProFileFrom.BringToFront();
            }
        }
     
    }
}
