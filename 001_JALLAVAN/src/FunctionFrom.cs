/*
 * Implements a borderless window that assigns a function to one key. The user picks a category in
 * myComTypeBox and an item in myFunctoinBox. BtnSend_Click turns that pair into a 64-byte HID
 * report for the key in DeviceInfo.KeyCom, sends it, raises Function_Event and rewrites the
 * profile XML. ShowCominformation works in the other direction: it maps the stored UsingID and
 * UsingData back to the two combo indices, so its tables must change together with those in
 * SendComToKeyBoard. The shared flags DeviceInfo.IsApply, IsSelectFromMain and IsKeydownOnMain
 * separate programmatic selections from user ones and mark changes that are not yet applied.
 */
using System;
using System.IO;
using System.Drawing;
using System.Collections;
using System.Collections.Generic;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Common;
using KangCtrl;
using MG400BLL;
namespace JALLAVAN
{
    public partial class FunctionFrom : Form, IMessageFilter
    {
        #region 构造函数
        public string Title = string.Empty;

        public string TxtValue = string.Empty;
        /// <summary>
        /// Stored by the second constructor. The send, clear and display methods below read and
        /// write DeviceInfo.KeyCom, not this field.
        /// </summary>
        public CommonEntity KeyCom;

        #endregion
        #region 自定义事件 和 委托

        public delegate void FunctionFlag(CommonEntity _FunCom);
        /// <summary>
        /// Raised with DeviceInfo.KeyCom after a new assignment is sent or the key is cleared. Both
        /// places that raise it check for subscribers first.
        /// </summary>
        public event FunctionFlag Function_Event;

        #endregion

        #region 自定义函数变量

        /// <summary>
        /// Localized item texts for each category, filled by GetComboxItem. An item's position in
        /// its array is the _Com index that SendComToKeyBoard switches on, so reordering an array
        /// changes which code is sent for each shown text.
        /// </summary>
        public object[] FunctionItem;
        public object[] MouseItem;
        public object[] HotKeyItem;
        public object[] WebItem;
        public object[] MediaItem;
        private String Mytiptext = String.Empty;
        private MyXML _myXML = new MyXML();
        private Control ctrl;
        /// <summary>
        /// Per-macro byte lists built by loadMouseAllMacroData, each holding macro ID, power type,
        /// size, the encoded name bytes, then the gathered macro data. BtnSend_Click clears it
        /// after rewriting the profile.
        /// </summary>
        private List<ArrayList> SaveDatalist = new List<ArrayList>();
        /// <summary>
        /// Starts true. loadMouseAllMacroData sets it false after requesting a macro from the
        /// device, then waits until SendOrNot sets it back. Other_Load hooks SendOrNot to two HID
        /// events.
        /// </summary>
        private bool RecTag = true;
        /// <summary>
        /// Index of the next macro loadMouseAllMacroData will request; both button handlers reset
        /// it to 0.
        /// </summary>
        private int MacroNum = 0;
        #endregion

        #region RecMacroData函数

        //需要指针的对象，从外部获取
        public delegate ArrayList GetMacroDate();
        /// <summary>
        /// Invoked by BtnSend_Click and imageButton4_Click before the profile file is rewritten;
        /// the returned list is not used by either caller.
        /// </summary>
        public event GetMacroDate ReadMacro_event;

        #endregion 
        
        public FunctionFrom()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Used when the caller supplies the key entity. Turns on user painting, painting only in
        /// WM_PAINT, optimized double buffering and transparent back colors, then stores the
        /// entity.
        /// </summary>
        public FunctionFrom(CommonEntity _comentiy)
        {
            InitializeComponent();

            SetStyle(ControlStyles.UserPaint, true);

            // 禁止擦除背景.
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);

            // 双缓冲
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);

            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            
            // Flags set through SetStyle reach the window only after UpdateStyles.
            this.UpdateStyles();
            KeyCom = _comentiy;
        }
        ~FunctionFrom()
        {

        }
        #region 加载软件 初始化参数
        /// <summary>
        /// Load fires on first showing, and closing only hides the form, so the two HID
        /// subscriptions are added once per instance. GetComboxItem must run before FunctionItem is
        /// added to myComTypeBox, because the arrays are null until then. The program list is read
        /// from the active profile so that the program-picking hotkey item can store a path by key
        /// index.
        /// </summary>
        private void Other_Load(object sender, EventArgs e)
        {
            panelMarroType.Visible = false;
            GetComboxItem();
            // The same SendOrNot handler is attached to both the macro-name read event and the
            // key-down event.
            DeviceInfo._findHidBll._myHid.ReadMacro_event += new Common.HIDCommonClass.MacroNameRead(SendOrNot);
            DeviceInfo._findHidBll._myHid.down_event += new HIDCommonClass.MacroDown(SendOrNot);
            DeviceInfo.myprogramList = MyXML.LoadProgramInXMl(DeviceInfo.ProfilePath + "\\" + DeviceInfo.UsingProFlie);
            this.myComTypeBox.Items.AddRange(FunctionItem);           
            setlan();
            ctrl = this.ActiveControl;
        }

        /// <summary>
        /// 录制宏时,接收鼠标按键
        /// </summary>
        /// <param name="m"></param>
        /// <returns></returns>
        [System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityAction.LinkDemand, Flags = System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode)]
        public bool PreFilterMessage(ref Message m)
        {
            if (m.Msg == 0x100 || m.Msg == 0x104)//WM_KEYDOWN,WM_SYSKEYDOWN
            {
            }
            if (m.Msg == 0x101 || m.Msg == 0x105)//WM_KEYUP,WM_SYSKEYUP
            {
            }
           
            // Both key branches are empty and the method always returns false, so every message
            // goes on to normal dispatch unchanged.
            return false;
        }
        #endregion
        #region 系统语言
        /// <summary>
        /// Copies fixed slices of the current language table into the category arrays. FunctionItem
        /// takes entry 10 and then 13 to 17, MouseItem 18 to 25, HotKeyItem 26 to 49, WebItem 50 to
        /// 54 and MediaItem 55 to 62. The lengths (6, 8, 24, 5, 8) match the case counts in
        /// SendComToKeyBoard.
        /// </summary>
        public void GetComboxItem()
        {
            FunctionItem = new object[6];
            // Category 0 uses the same text as the clear button. Selecting it adds nothing to
            // myFunctoinBox.
            FunctionItem[0] = DeviceInfo.liCurrentLan[10];
            for (int i = 0; i < 5; i++)
            {
                FunctionItem[1+i] = DeviceInfo.liCurrentLan[13 + i];
            }
            MouseItem = new object[8];
            for (int j = 0; j < 8; j++)
            {
                MouseItem[j] = DeviceInfo.liCurrentLan[18+j];
            }
            HotKeyItem = new object[24];
            for (int j = 0; j < 24; j++)
            {
                HotKeyItem[j] = DeviceInfo.liCurrentLan[26 + j];
            }
            WebItem = new object[5];
            for (int j = 0; j < 5; j++)
            {
                WebItem[j] = DeviceInfo.liCurrentLan[50 + j];
            }
            MediaItem = new object[8];
            for (int j = 0; j < 8; j++)
            {
                MediaItem[j] = DeviceInfo.liCurrentLan[55 + j];
            }
        }
        #endregion
        /// <summary>
        /// 可以发送数据了
        /// </summary>
        public void SendOrNot()
        {
            // Reopens the gate that loadMouseAllMacroData polls, letting it pack the data just
            // gathered and request the next macro.
            RecTag = true;
        }
        #region 鼠标Down事件
        private void Other_MouseDown(object sender, MouseEventArgs e)
        {
            //当用户按下鼠标左键
            if (MouseButtons.Left == e.Button)
            {
                //拖动窗体
                CommonClass.ReleaseCapture();
                // 0x0112 is WM_SYSCOMMAND. Sent after mouse capture is released, it hands the
                // left-button drag to the window manager, so the borderless form can be moved.
                CommonClass.SendMessage(this.Handle, 0x0112, 0xF011, 0);
            }

        }
        #endregion
        #region 按钮关闭
        private void btnClose_Click(object sender, EventArgs e)
        {
            // Hides rather than closes, in line with FunctionFrom_FormClosing, so the same
            // instance can be shown again with its state.
            this.Hide();
        }
        #endregion
        #region 设置button焦点
        public void SetbtnFocus()
        {
            // Parks focus on the title image button, the same target the combo handlers use, so
            // neither combo box keeps keyboard focus.
            imageButtontip.Focus();
        }
        #endregion
        #region FormName 下拉框事件

        /// <summary>
        /// Rebuilds the item list for the chosen category. Index 0 and -1 leave the list empty.
        /// These indices must match the _type cases in SendComToKeyBoard and the ComBoxindex values
        /// in ShowCominformation. The macro options panel is hidden first and shown again only for
        /// category 5.
        /// </summary>
        private void myComTypeBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            myFunctoinBox.Items.Clear();
            int index = myComTypeBox.SelectedIndex;
            panelMarroType.Visible = false;
            switch (index)
            {
                case 1:
                    myFunctoinBox.Items.AddRange(MouseItem);
                    break;
                case 2:
                    myFunctoinBox.Items.AddRange(HotKeyItem);
                    break;
                case 3:
                    myFunctoinBox.Items.AddRange(WebItem);
                    break;
                case 4:
                    myFunctoinBox.Items.AddRange(MediaItem);
                    break;
                case 5:
                    // GetMacroName also rebuilds MacroNameList.IDList in the same order as these
                    // names. SendComToKeyBoard depends on that order when it looks up the ID for
                    // the selected item.
                    myFunctoinBox.Items.AddRange(GetMacroName());
                    panelMarroType.Visible = true;
                    break;
                default:
                    break;
            }
            imageButtontip.Focus();
        }

        /// <summary>
        /// Returns the macro names as a string array typed as object[] and refills IDList in
        /// parallel, so item i and IDList[i] describe the same macro. For example, names a and b
        /// with IDs 4 and 9 give items a, b and IDList [4, 9]. With no macros, IDList stays empty
        /// and an empty array is returned.
        /// </summary>
        public object[] GetMacroName()
        {
            MacroNameList.IDList.Clear();
            object[] _myMacroName = new string[MacroNameList.myMacroName.Count];
            if (MacroNameList.myMacroName.Count == 0)
            {
                return new string[0];
            }
            else
            {
                for (int i = 0; i < MacroNameList.myMacroName.Count; i++)
                {
                    _myMacroName[i] = MacroNameList.myMacroName[i].Name;
                    MacroNameList.IDList.Add(MacroNameList.myMacroName[i].MacroID);
                }
                return _myMacroName;
            }
        }
        #endregion
        #region 按键发送事件

        /// <summary>
        /// Acts only when a key is shown in BtnkeyText and both combos have a selection. It then
        /// sends the assignment and calls ReadMacro_event. After that it rewrites the active
        /// profile from KeyboardReatonDateList and myprogramList and sets IsApply to mark the
        /// selection as applied.
        /// </summary>
        private void BtnSend_Click(object sender, EventArgs e)
        {
            if (BtnkeyText.Text !="")
            {
                MacroNum = 0;
                if (myComTypeBox.SelectedIndex == -1 || myFunctoinBox.SelectedIndex == -1)
                {
                    return;
                }
                int selIndex = myComTypeBox.SelectedIndex;
                int valIndex = myFunctoinBox.SelectedIndex;
                #region 选择按键类型

                // DeviceInfo.KeyCom supplies the key index and also receives the new assignment.
                SendComToKeyBoard(selIndex, valIndex, DeviceInfo.KeyCom);

                #endregion
                //写入xml文件
                ReadMacro_event();
                // Blocks the UI thread for 150 ms between ReadMacro_event and rewriting the
                // profile.
                System.Threading.Thread.Sleep(150);
                // The path is the profile folder joined with the active profile file name, built
                // the same way as in Other_Load.
                MyXML.ResetKeyborad(DeviceInfo.ProfilePath + @"\" + DeviceInfo.UsingProFlie, DeviceInfo.KeyboardReatonDateList, DeviceInfo.myprogramList);
                SaveDatalist.Clear();
                DeviceInfo.IsApply = true;
            }

        }
        #region 不用 加载鼠标所有的宏数据
        //加载鼠标所有的宏数据
        public void loadMouseAllMacroData()
        {
            // Polls RecTag in a tight loop with no delay. Each pass that finds it true packs the
            // macro requested on the previous pass, then requests the next one and lowers RecTag.
            // With two macros: pass one requests macro 0 and sets MacroNum to 1. After SendOrNot,
            // the next pass packs macro 0, requests macro 1 and sets MacroNum to 2. After the next
            // SendOrNot it packs macro 1; since 2 is not below 2, it leaves the loop with two
            // entries in SaveDatalist.
            while (true)
            {
                if (RecTag)
                {
                    // MacroNum above 0 means macro MacroNum - 1 was requested, and myMacroData
                    // holds whatever was gathered since that request cleared it.
                    if (MacroNum > 0)
                    {
                        ArrayList _KeyBoardMacroList = new ArrayList();
                        _KeyBoardMacroList.Add(Common.MacroNameList.myMacroName[MacroNum - 1].MacroID);//保存宏ID
                        _KeyBoardMacroList.Add(Common.MacroNameList.myMacroName[MacroNum - 1].PowerType);//保存Power

                        _KeyBoardMacroList.Add(Common.MacroNameList.myMacroName[MacroNum - 1].Size);//保存宏字节大小

                        // The name is converted by Changecode, and its bytes follow the three
                        // header values.
                        byte[] sMarco = DeviceInfo._findHidBll.Changecode(Common.MacroNameList.myMacroName[MacroNum - 1].Name);
                        for (int j = 0; j < sMarco.Length; j++)
                        {
                            _KeyBoardMacroList.Add(sMarco[j]);
                        }

                        for (int j = 0; j < Common.MacroNameList.myMacroData.Count; j++)
                        {
                            _KeyBoardMacroList.Add(Common.MacroNameList.myMacroData[j]);
                        }

                        SaveDatalist.Add(_KeyBoardMacroList);
                    }
                    if (MacroNum < Common.MacroNameList.myMacroName.Count)
                    {
                        // The first three bytes are a fixed command header; byte 3 carries the ID
                        // of the macro to fetch.
                        byte[] PreUsbData = new byte[64];
                        PreUsbData[0] = 0x06;
                        PreUsbData[1] = 0x07;
                        PreUsbData[2] = 0x01;
                        PreUsbData[3] = (byte)Common.MacroNameList.myMacroName[MacroNum].MacroID;
                        // RecTag is lowered and myMacroData cleared before sending. The next pass
                        // therefore waits for SendOrNot and packs only data gathered after this
                        // request.
                        RecTag = false;
                        MacroNum++;
                        Common.MacroNameList.myMacroData.Clear();
                        DeviceInfo._findHidBll._myHid.SendToDevice64(PreUsbData, false, 0);
                    }
                    else
                    {
                        break; ;
                    }
                }

            }
        }
        #endregion
        //发送键盘上的按键信息
        public void SendComToKeyBoard(int _type, int _Com, Common.CommonEntity _KeyEntity)
        {
            // Builds one 64-byte report. Bytes 0 to 2 are the header also used by
            // imageButton4_Click, byte 3 is the key index, byte 4 a function code and byte 5 extra
            // data, which stays 0 where a case sets none. _type selects the category and _Com the
            // item within it; a pair with no case leaves byte 4 at 0. The codes are copied into
            // DeviceInfo.KeyCom, the report is sent, and then Function_Event is raised.
            byte[] buffer = new byte[64];        
            buffer[0] = 0x06;
            buffer[1] = 0x04;
            buffer[2] = 0x01;
            buffer[3] = _KeyEntity.KeyBoradIndex;
            switch (_type)
            {
                case 1:
                    switch (_Com)
                    {
                        case 0:
                            buffer[4] = 176; break;
                        case 1:
                            buffer[4] = 177; break;
                        case 2:
                            buffer[4] = 178; break;
                        case 3:
                            buffer[4] = 185; break;
                        case 4:
                            buffer[4] = 179; break;
                        case 5:
                            buffer[4] = 180; break;
                        case 6:
                            buffer[4] = 181; break;
                        case 7:
                            buffer[4] = 182; break;
                        default:
                            break;
                    }
                    // ShowCominformation maps these mouse codes back. For example, item 3 sends
                    // 185 and 185 displays as item 3, so both tables must change together.
                    DeviceInfo.KeyCom.ComType = Common.CommonType.Mouse;
                    break;
                case 2:
                    // Several hotkey items share byte 4 and differ only in byte 5. Item 1 sends 30
                    // with 1 and item 23 sends 30 with 8. Items 10, 11, 15, 19 and 20 all send 250
                    // with data 1 to 5. ShowCominformation tells them apart by UsingData.
                    switch (_Com)
                    {
                        case 0://A
                            buffer[4] = 38; buffer[5] = 1;
                            break;
                        case 1:
                            buffer[4] = 30; buffer[5] = 1;
                            break;
                        case 2://C
                            buffer[4] = 70; buffer[5] = 1;
                            break;
                        case 3://CTRL
                            buffer[4] = 254; buffer[5] = 55;
                            break;
                        case 4://E
                            buffer[4] = 46; buffer[5] = 1;
                            break;
                        case 5://F
                            buffer[4] = 76; buffer[5] = 1;
                            break;
                        case 6://R
                             buffer[4] = 91; buffer[5] = 1;
                            break;
                        case 7://S
                            buffer[4] = 3; buffer[5] = 1;
                            break;
                        case 8://V
                            buffer[4] = 107; buffer[5] = 1;
                            break;
                        case 9://ALT
                            buffer[4] = 18; buffer[5] = 4;
                            break;

                        case 10://C_A
                            buffer[4] = 250; buffer[5] = 1;
                            break;
                        case 11://S_A
                            buffer[4] = 250; buffer[5] = 2;
                            break;
                        case 12://LSHIFT
                            // Items 12 to 14 set no data byte, so byte 5 stays 0 for them.
                            buffer[4] = 161;
                            break;
                        case 13://RALT
                            buffer[4] = 164;
                            break;
                        case 14://RSHIFT
                            buffer[4] = 162;
                            break;
                        case 15://W_A
                            buffer[4] = 250; buffer[5] = 3;
                            break;
                        case 16://ZIUO
                            buffer[4] = 253; buffer[5] = 8;
                            break;
                        case 17://快捷键
                            // Byte 5 repeats the key index here.
                            // myFunctoinBox_SelectedIndexChanged stores the program path chosen
                            // for this item under that same index.
                            buffer[4] = 192; buffer[5] = _KeyEntity.KeyBoradIndex;
                            break;
                        case 18://XIA
                            buffer[4] = 109; buffer[5] = 8;
                            break;
                        case 19://C_RA
                            buffer[4] = 250; buffer[5] = 4;
                            break;
                        case 20://S_RA
                            buffer[4] = 250; buffer[5] = 5;
                            break;
                        case 21://insert
                             buffer[4] = 45; buffer[5] = 8;
                            break;
                        case 22://delete
                             buffer[4] = 101; buffer[5] = 8;
                            break;
                        case 23://home
                            buffer[4] = 30; buffer[5] = 8;
                            break;
                        default:
                            break;
                    }
                    DeviceInfo.KeyCom.ComType = Common.CommonType.HotKEY;
                    break;             
                case 3:
                    switch (_Com)
                    {
                        case 0:
                            buffer[4] = 163; break;
                        case 1:
                            buffer[4] = 170; break;
                        case 2:
                            // Web item 2 is the only web item that carries a data byte.
                            buffer[4] = 22; buffer[5] = 1; break;
                        case 3:
                            buffer[4] = 167; break;
                        case 4:
                            buffer[4] = 166; break;
                        default:
                            break;
                    }
                    DeviceInfo.KeyCom.ComType = Common.CommonType.WWW;
                    break;
                case 4:
                    switch (_Com)
                    {
                        case 0:
                            buffer[4] = 144; break;
                        case 1:
                            buffer[4] = 145; break;
                        case 2:
                            buffer[4] = 146; break;
                        case 3:
                            buffer[4] = 147; break;
                        case 4:
                            buffer[4] = 148; break;
                        case 5:
                            buffer[4] = 149; break;
                        case 6:
                            buffer[4] = 150; break;
                        case 7:
                            buffer[4] = 160; break;
                        default:
                            break;
                    }
                    DeviceInfo.KeyCom.ComType = Common.CommonType.Media;
                    break;
                case 5:
                    // The three radio buttons share groupBoxspeed, so at most one is checked; if
                    // none were, byte 4 would stay 0. ShowCominformation reads 255, 251 and 252
                    // back to the same buttons.
                    if (MacroType1.Checked)
                        buffer[4] = 0xff;
                    if (MacroType2.Checked)
                        buffer[4] = 0xfb;
                    if (MacroType3.Checked)
                        buffer[4] = 0xfc;
                    // IDList must come from GetMacroName for the list currently shown, since the
                    // selected item index is used to index it. Convert.ToByte throws if the ID
                    // does not fit in a byte.
                    buffer[5] = System.Convert.ToByte(MacroNameList.IDList[myFunctoinBox.SelectedIndex]);
                    DeviceInfo.KeyCom.ComType = Common.CommonType.Macro;
                    break;
                default:
                    break;
            }
            // UsingID and UsingData keep bytes 4 and 5 so that ShowCominformation can later
            // restore both selections; UsingText keeps the shown item text.
            DeviceInfo.KeyCom.UsingID = buffer[4];
            DeviceInfo.KeyCom.UsingData = buffer[5];
            DeviceInfo.KeyCom.UsingText = myFunctoinBox.Text;
            DeviceInfo._findHidBll._myHid.SendToDevice64(buffer, true, 0);
            if (Function_Event != null)
            {
                Function_Event(DeviceInfo.KeyCom);
            }           
        }
        #endregion  
        #region 清空按键

        /// <summary>
        /// Clears the key: it sends the header with function code 0, resets KeyCom to type None
        /// with zero codes, raises Function_Event and calls ReadMacro_event. It then resets both
        /// combos and rewrites the profile. IsApply is set last, so a false value set by
        /// myFunctoinBox_SelectedIndexChanged during the resets does not remain.
        /// </summary>
        private void imageButton4_Click(object sender, EventArgs e)
        {
            MacroNum = 0;
            byte[] buffer = new byte[64];          
            buffer[0] = 0x06; buffer[1] = 0x04; buffer[2] = 0x01;
            buffer[3] = DeviceInfo.KeyCom.KeyBoradIndex; buffer[4] = 0x00;
            DeviceInfo._findHidBll._myHid.SendToDevice64(buffer, true, 0);
            DeviceInfo.KeyCom.UsingID = 0x0; DeviceInfo.KeyCom.UsingData = 0x0;
            DeviceInfo.KeyCom.ComType = Common.CommonType.None;
            if (Function_Event != null)
            {
                Function_Event(DeviceInfo.KeyCom);
            }
            //写入xml文件
            ReadMacro_event();

            #region 还原
            // Setting category 0 raises myComTypeBox_SelectedIndexChanged only if the index
            // actually changes; that handler empties the item list and hides the macro panel.
            myComTypeBox.SelectedIndex = 0;
            myComTypeBox.Invalidate();
            myFunctoinBox.SelectedIndex = -1;
            myFunctoinBox.Invalidate();
            BtnSend.Focus();
            #endregion
            MyXML.ResetKeyborad(DeviceInfo.ProfilePath + @"\" + DeviceInfo.UsingProFlie, DeviceInfo.KeyboardReatonDateList);
            DeviceInfo.IsApply = true;
        }

        #endregion
        #region UI显示 选中的键盘类型

        //将键盘类型数据展示在UI界面上
        public void ShowCominformation()
        {
            // Reverses the tables of SendComToKeyBoard. KeyCom.ComType picks the category index,
            // and UsingID picks the item index, with UsingData also used where codes are shared. A
            // code with no case leaves the item index at 0, and type None gives category 0 with no
            // item. For example, a hotkey with UsingID 250 and UsingData 4 gives category 2, item
            // 19.
            BtnkeyText.Text = DeviceInfo.KeyCom.originalText;
            int ComBoxindex = 0;
            int ValueIndex = 0;
            switch (DeviceInfo.KeyCom.ComType)
            {
                case Common.CommonType.None:
                    ComBoxindex = 0;
                    ValueIndex = -1;
                    break;
                case Common.CommonType.Mouse:
                    ComBoxindex = 1;
                    switch (DeviceInfo.KeyCom.UsingID)
                    {
                        case 176:
                            ValueIndex = 0;
                            break;
                        case 177:
                            ValueIndex = 1;
                            break;
                        case 178:
                            ValueIndex = 2;
                            break;
                        case 179:
                            ValueIndex = 4; ;
                            break;
                        case 180:
                            ValueIndex = 5;
                            break;
                        case 181:
                            ValueIndex = 6;
                            break;
                        case 182:
                            ValueIndex = 7;
                            break;
                        case 185:
                            ValueIndex = 3;
                            break;
                        default:
                            break;
                    }
                    break;
                case Common.CommonType.HotKEY:
                    ComBoxindex = 2;
                    switch (DeviceInfo.KeyCom.UsingID)
                    {
                        case 38://A
                            ValueIndex = 0;
                            break;
                        case 30://B
                            // Code 30 is shared. Data 1 selects item 1 and data 8 selects item 23;
                            // any other data leaves item 0.
                            if (DeviceInfo.KeyCom.UsingData == 1)
                            {
                                ValueIndex = 1;
                            }
                            if (DeviceInfo.KeyCom.UsingData == 8)
                            {
                                ValueIndex = 23;
                            }
                            break;
                        case 70://C
                            ValueIndex = 2;
                            break;
                        case 254://CTRL
                            ValueIndex = 3;
                            break;
                        case 46://E
                            ValueIndex = 4;
                            break;
                        case 76://F
                            ValueIndex = 5;
                            break;
                        case 91://R
                            ValueIndex = 6;
                            break;
                        case 3://S
                            ValueIndex = 7;
                            break;
                        case 107://V
                            ValueIndex = 8;
                            break;
                        case 18://ALT
                            ValueIndex = 9;
                            break;
                        case 161://LSHIFT
                            ValueIndex = 12;
                            break;
                        case 164://RALT
                            ValueIndex = 13;
                            break;
                        case 162://RSHIFT
                            ValueIndex = 14;
                            break;

                        case 250://C_A C_RA S_RA S_A
                            switch (DeviceInfo.KeyCom.UsingData)
                            {
                                case 1:
                                    ValueIndex = 10;
                                    break;
                                case 2:
                                    ValueIndex = 11;
                                    break;
                                case 3:
                                    ValueIndex = 15;
                                    break;
                                case 4:
                                    ValueIndex = 19;
                                    break;
                                case 5:
                                    ValueIndex = 20;
                                    break;
                                default:
                                    break;
                            }
                            break;
                        case 253://ZIUO
                            ValueIndex = 16;
                            break;
                        case 192://dingy
                            ValueIndex = 17;
                            break;
                        case 109://xia
                            ValueIndex = 18;
                            break;
                        case 45://insert
                            ValueIndex = 21;
                            break;
                        case 101:// delete
                            ValueIndex = 22;
                            break;
                        default:
                            break;
                    }
                    break;
                case Common.CommonType.WWW:
                    ComBoxindex = 3;
                    switch (DeviceInfo.KeyCom.UsingID)
                    {
                        case 163:
                            ValueIndex = 0;
                            break;
                        case 170:
                            ValueIndex = 1;
                            break;
                        case 22:
                            ValueIndex = 2;
                            break;
                        case 167:
                            ValueIndex = 3;
                            break;
                        case 166:
                            ValueIndex = 4;
                            break;
                        case 164:
                            break;
                        case 165:
                            break;
                        default:
                            break;
                    }
                    break;
                case Common.CommonType.Media:
                    ComBoxindex = 4;
                    switch (DeviceInfo.KeyCom.UsingID)
                    {
                        case 144:
                            ValueIndex = 0;
                            break;
                        case 145:
                            ValueIndex = 1;
                            break;
                        case 146:
                            ValueIndex = 2;
                            break;
                        case 147:
                            ValueIndex = 3;
                            break;
                        case 148:
                            ValueIndex = 4;
                            break;
                        case 149:
                            ValueIndex = 5;
                            break;
                        case 150:
                            ValueIndex = 6;
                            break;
                        case 160:
                            ValueIndex = 7;
                            break;
                        default:
                            break;
                    }
                    break;
                case Common.CommonType.Macro:
                    ComBoxindex = 5;
                    switch (DeviceInfo.KeyCom.UsingID)
                    {
                        case 255:
                            MacroType1.Checked = true;
                            break;
                        case 251:
                            MacroType2.Checked = true;
                            break;
                        case 252:
                            MacroType3.Checked = true;
                            break;
                    }
                    // For macros, the radio button comes from UsingID and the item index from the
                    // macro ID. IsSelectFromMain is raised so that
                    // myFunctoinBox_SelectedIndexChanged lowers the flag instead of clearing
                    // IsApply.
                    ValueIndex = ShowTheMacroNameInList(DeviceInfo.KeyCom.UsingData);
                    //加载当前的宏名称列表
                    myFunctoinBox.Items.Clear();
                    myFunctoinBox.Items.AddRange(GetMacroName());
                    DeviceInfo.IsSelectFromMain = true;
                    break;
                default:
                    break;
            }
            // The category is set before the item, so myComTypeBox_SelectedIndexChanged can
            // rebuild the item list before the item index is applied to it.
            myComTypeBox.SelectedIndex = ComBoxindex;
            myComTypeBox.Invalidate();
            // An empty macro list leaves nothing to select.
            myFunctoinBox.SelectedIndex = ValueIndex < myFunctoinBox.Items.Count ? ValueIndex : -1;
            myFunctoinBox.Invalidate();
            // Category 0 selects no item, so the flag is lowered here rather than by a selection
            // change.
            if (ComBoxindex == 0)
            {
                DeviceInfo.IsSelectFromMain = false;
            }
        }
        /// <summary>
        /// 将点击的ID转换为宏中的编号
        /// </summary>
        /// <param name="_macroID"></param>
        /// <returns></returns>
        public int ShowTheMacroNameInList(int _macroID)
        {
            // The loop does not stop at a match, so the last macro with the ID wins; with no match
            // the result is 0, the first macro. For example, IDs 3, 7, 7 searched for 7 give 2.
            int _index = 0;
            for (int i = 0; i < MacroNameList.myMacroName.Count; i++)
            {
                if (MacroNameList.myMacroName[i].MacroID == _macroID)
                {
                    _index = i;
                }
            }
            return _index;
        }
        #endregion
        #region 键盘按键
        /// <summary>
        /// F4键
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FunctionFrom_KeyDown(object sender, KeyEventArgs e)
        {
            // Alt+F4 only hides the form. Focus then moves to imageButtontip on every key press,
            // Alt+F4 or not.
            if (e.KeyCode == Keys.F4 && e.Alt)
            {
                e.Handled = true;
                this.Hide();
            }
            imageButtontip.Focus();
        }
        #endregion
        #region FormName index 下拉框事件

        /// <summary>
        /// 按下后set的是鼠标和键盘上的事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void myFunctoinBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Choosing hotkey item 17 by mouse (myFunctoinBox_MouseDown clears IsKeydownOnMain)
            // opens a file dialog. The chosen path is stored in myprogramList under the current
            // key index, which BtnSend_Click later writes to the profile. Cancelling resets the
            // selection to -1, which runs this handler again without reaching the dialog.
            if (myComTypeBox.SelectedIndex == 2 && myFunctoinBox.SelectedIndex == 17 && DeviceInfo.IsKeydownOnMain == false)
            {
                OpenFileDialog openFileDialog = new OpenFileDialog();
                if (openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    string exePath = string.Empty;
                    string localPath = string.Empty;
                    localPath = openFileDialog.FileName;
                    exePath = Path.GetFileName(localPath);
                    DeviceInfo.myprogramList[DeviceInfo.KeyCom.KeyBoradIndex] = localPath;
                }
                else
                {
                    myFunctoinBox.SelectedIndex = -1;
                }
            }

            // With a key shown, a selection change first consumes a pending IsSelectFromMain from
            // ShowCominformation. Otherwise it counts as a user change, and IsApply is cleared
            // until BtnSend_Click or the clear button sets it again.
            if (BtnkeyText.Text != "")
            {
                if (DeviceInfo.IsSelectFromMain == true)
                {
                    DeviceInfo.IsSelectFromMain = false;
                }
                else
                {
                    DeviceInfo.IsApply = false;
                }
            }
            imageButtontip.Focus();
        }
        #endregion

        /// <summary>
        /// KeyPreview is not set, so the form's KeyDown does not see keys while a combo box has
        /// focus; each combo box repeats the Alt+F4 check itself.
        /// </summary>
        private void myComTypeBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F4 && e.Alt)
            {
                e.Handled = true;
                this.Hide();
            }
        }

        private void myFunctoinBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F4 && e.Alt)
            {
                e.Handled = true;
                this.Hide();

            }
        }

        /// <summary>
        /// Marks the coming selection as mouse-driven, which lets the program-picking hotkey item
        /// open its file dialog.
        /// </summary>
        private void myFunctoinBox_MouseDown(object sender, MouseEventArgs e)
        {
            DeviceInfo.IsKeydownOnMain = false;
        }
        #region 设置语言

        /// <summary>
        /// Applies texts from fixed language-table indices and uses the title button text as the
        /// window caption. label2 is shortened when longer than 14 characters to its first 12 plus
        /// three dots, so a 20-character label ends up 15 characters long. SetFont runs last
        /// because it may also resize label2.
        /// </summary>
        public void setlan()
        {
            this.imageButtontip.Text = DeviceInfo.liCurrentLan[3];
            this.label2.Text = DeviceInfo.liCurrentLan[12];
            this.groupBoxspeed.Text = DeviceInfo.liCurrentLan[133];
            this.MacroType1.Text = DeviceInfo.liCurrentLan[134];
            this.MacroType2.Text = DeviceInfo.liCurrentLan[135];
            this.MacroType3.Text = DeviceInfo.liCurrentLan[136];
            this.imageButton4.Text = DeviceInfo.liCurrentLan[10];
            this.BtnSend.Text = DeviceInfo.liCurrentLan[11];
            this.Text = this.imageButtontip.Text;
            if (label2.Text.Length > 14)
            {
                label2.Text = label2.Text.Substring(0, 12) + "...";
            }
            SetFont();
        }
        /// <summary>
        /// Picks fonts by MyXML.Mylanguage. Chinese variants and English each get their own sizes.
        /// Russian, Spanish and every other language share a compact layout: 28-pixel item heights,
        /// 8 to 8.2-point fonts and a shorter label2 raised by one pixel. All fonts use
        /// DeviceInfo._fontname.
        /// </summary>
        private void SetFont()
        {
            if (MyXML.Mylanguage == "Chinese" || MyXML.Mylanguage == "ChineseTrad")
            {
                imageButtontip.Font = new Font(DeviceInfo._fontname, 9, System.Drawing.FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
                this.label2.Font = new System.Drawing.Font(DeviceInfo._fontname, 9, System.Drawing.FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
                this.myComTypeBox.Font = new System.Drawing.Font(DeviceInfo._fontname, 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                this.myFunctoinBox.Font = new System.Drawing.Font(DeviceInfo._fontname, 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                this.groupBoxspeed.Font = new System.Drawing.Font(DeviceInfo._fontname, 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                this.MacroType1.Font = new System.Drawing.Font(DeviceInfo._fontname, 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                this.MacroType2.Font = new System.Drawing.Font(DeviceInfo._fontname, 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                this.MacroType3.Font = new System.Drawing.Font(DeviceInfo._fontname, 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                this.imageButton4.Font = new System.Drawing.Font(DeviceInfo._fontname, 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                this.BtnSend.Font = new System.Drawing.Font(DeviceInfo._fontname, 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            }
            else if (MyXML.Mylanguage == "English")
            {
                imageButtontip.Font = new Font(DeviceInfo._fontname, 9, System.Drawing.FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
                this.label2.Font = new System.Drawing.Font(DeviceInfo._fontname, 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                this.myComTypeBox.Font = new System.Drawing.Font(DeviceInfo._fontname, 9.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                this.myFunctoinBox.Font = new System.Drawing.Font(DeviceInfo._fontname, 9.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                this.MacroType1.Font = new System.Drawing.Font(DeviceInfo._fontname, 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                this.MacroType2.Font = new System.Drawing.Font(DeviceInfo._fontname, 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                this.MacroType3.Font = new System.Drawing.Font(DeviceInfo._fontname, 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                this.imageButton4.Font = new System.Drawing.Font(DeviceInfo._fontname, 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                this.BtnSend.Font = new System.Drawing.Font(DeviceInfo._fontname, 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                this.groupBoxspeed.Font = new System.Drawing.Font(DeviceInfo._fontname, 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));

            }
            else if (MyXML.Mylanguage == "Russian"|| MyXML.Mylanguage == "Spanish")
            {
                this.myComTypeBox.ItemHeight = 28;
                this.myFunctoinBox.ItemHeight = 28;
                this.label2.Size = new Size(87, 28);
                this.label2.Location = new Point(0, -1);
                this.label2.Font = new System.Drawing.Font(DeviceInfo._fontname, 8.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                this.imageButtontip.Font = new System.Drawing.Font(DeviceInfo._fontname, 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                this.myComTypeBox.Font = new System.Drawing.Font(DeviceInfo._fontname, 8.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                this.myFunctoinBox.Font = new System.Drawing.Font(DeviceInfo._fontname, 8.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                this.MacroType1.Font = new System.Drawing.Font(DeviceInfo._fontname, 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                this.MacroType2.Font = new System.Drawing.Font(DeviceInfo._fontname, 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                this.MacroType3.Font = new System.Drawing.Font(DeviceInfo._fontname, 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                this.imageButton4.Font = new System.Drawing.Font(DeviceInfo._fontname, 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                this.BtnSend.Font = new System.Drawing.Font(DeviceInfo._fontname, 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                this.groupBoxspeed.Font = new System.Drawing.Font(DeviceInfo._fontname, 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));

            }
            else if (MyXML.Mylanguage == "Spanish")
            {

            }
            else
            {
                this.myComTypeBox.ItemHeight = 28;
                this.myFunctoinBox.ItemHeight = 28;
                this.label2.Size = new Size(87, 28);
                this.label2.Location = new Point(0, -1);
                this.label2.Font = new System.Drawing.Font(DeviceInfo._fontname, 8.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                this.imageButtontip.Font = new System.Drawing.Font(DeviceInfo._fontname, 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                this.myComTypeBox.Font = new System.Drawing.Font(DeviceInfo._fontname, 8.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                this.myFunctoinBox.Font = new System.Drawing.Font(DeviceInfo._fontname, 8.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                this.MacroType1.Font = new System.Drawing.Font(DeviceInfo._fontname, 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                this.MacroType2.Font = new System.Drawing.Font(DeviceInfo._fontname, 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                this.MacroType3.Font = new System.Drawing.Font(DeviceInfo._fontname, 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                this.imageButton4.Font = new System.Drawing.Font(DeviceInfo._fontname, 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                this.BtnSend.Font = new System.Drawing.Font(DeviceInfo._fontname, 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                this.groupBoxspeed.Font = new System.Drawing.Font(DeviceInfo._fontname, 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            }
        }
        #endregion

        private void FunctionFrom_KeyPress(object sender, KeyPressEventArgs e)
        {

        }

        private void FunctionFrom_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing by the user is cancelled. The close button and Alt+F4 only hide the form, so
            // the instance, its selections and its event subscriptions carry over between
            // showings. Application exit and Windows shutdown are let through.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Moves focus off the item list once its drop-down closes, so arrow keys no longer change
        /// its selection.
        /// </summary>
        private void myFunctoinBox_DropDownClosed(object sender, EventArgs e)
        {
            imageButtontip.Focus();
        }

        /// <summary>
        /// Does the same for the category list after its drop-down closes.
        /// </summary>
        private void myComTypeBox_DropDownClosed(object sender, EventArgs e)
        {
            imageButtontip.Focus();
        }
    }
}
