/*
 * Translates key values into device key codes, table positions and display text, and builds and
 * sends fixed-format command packets to a HID device through one shared HIDCommonClass instance. A
 * key value goes through ConvertToSpecialIndex or KeyValueToIndex, depending on whether it is in
 * the SpecialKey list that InitSpecialKey fills. It can then go through KeyCodeIndex.CodeToIndex,
 * which searches the static keycode_table supplied by one of the InitCode methods.
 * CombinedkeyToText goes the other way, from stored codes or table positions to names loaded into
 * myDictionary by FindCode. Packets are byte arrays filled by the protocol objects or by hand,
 * sometimes closed with a byteSum checksum in the last byte, then handed to SendToDevice64 and
 * often logged with CountStr. The protocol objects, myMList and the hook objects are fields shared
 * by every call on an instance, so values written before one send persist into later ones.
 */
using Common;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Text;
using System.Threading;

namespace MG400BLL
{
    /// <summary>
    /// 定义FindHIDBLL类：实现HID相关类的实例化以及HID下发命令的方法
    /// </summary>
    public class FindHIDBLL
    {
        #region
        /// <summary>
        /// 导出宏的方式
        /// </summary>
        public OpenType type = OpenType.AUTO_EXPORT;
        #endregion

        #region
        /// <summary>
        /// 实例化HIDCommonClass类
        /// </summary>
        public HIDCommonClass _myHid = new HIDCommonClass();
        /// <summary>
        /// 实例化类CommonClass类
        /// </summary>
        public CommonClass _Cmd = new CommonClass();
        /// <summary>
        /// 实例化CommonEntity类
        /// </summary>
        public CommonEntity _CmdEntity = new CommonEntity();
        /// <summary>
        /// 实例化protocol类
        /// </summary>
        public protocol _myProtocol = new protocol();
        #endregion

        #region
        /// <summary>
        /// 定义SpecialKey-泛型List类型：添加特殊键的键码值
        /// </summary>
        public List<int> SpecialKey = new List<int>();
        /// <summary>
        /// 定义成员变量SendIndex
        /// </summary>
        public int SendIndex = 0;               //记录发送用字段的角标
        #endregion

        #region
        /// <summary>
        /// 定义PointEntity类型：坐标点的X坐标，Y坐标
        /// </summary>
        public PointEntity _pEntity = new PointEntity();
        /// <summary>
        /// 实例化mouseprotocl类
        /// </summary>
        public mouseprotocl _myMouseProtocol = new mouseprotocl();
        /// <summary>
        /// 定义动作宏MouseCmdType类型的ArrayList：添加mouseindex值和cmdtype类型索引
        /// </summary>
        public ArrayList myMList = new ArrayList();
        /// <summary>
        /// 实例化Hook类
        /// </summary>
        public Hook _myMouseHook = new Hook();
        /// <summary>
        /// 泛型List-存放之间坐标点
        /// </summary>
        public List<int> myPontList = new List<int>();
        #endregion

        #region
        /// <summary>
        /// 自定义查找数组的全局变量
        /// </summary>
        public byte[] CommonByte = new byte[24];
        /// <summary>
        /// 成员obj
        /// </summary>
        private object obj = new object();
        #endregion

        #region
        /// <summary>
        /// 录制宏：MACRO_OPERATE_AUTHORITY = 0x01
        /// </summary>
        public static byte MACRO_OPERATE_AUTHORITY = 0x01;
        /// <summary>
        /// 录制宏：MACRO_DOWNLOAD = 0x02
        /// </summary>
        public static byte MACRO_DOWNLOAD = 0x02;
        /// <summary>
        /// 录制宏：MACRO_DELETE = 0x03
        /// </summary>
        public static byte MACRO_DELET = 0x03;
        /// <summary>
        /// 录制宏：MACRO_REGIST = 0x04
        /// </summary>
        public static byte MACRO_REGIST = 0x04;
        /// <summary>
        /// 录制宏：MACRO_ROOM = 0x05
        /// </summary>
        public static byte MACRO_ROOM = 0x05;
        /// <summary>
        /// 录制宏：MACRO_APP_MODE = 0x06
        /// </summary>
        public static byte MACRO_APP_MODE = 0x06;
        /// <summary>
        /// 录制宏：MACRO_INFOR = 0x07
        /// </summary>
        public static byte MACRO_INFOR = 0x07;
        /// <summary>
        /// 录制宏：MACRO_DOWN = 0x01
        /// </summary>
        public static byte MACRO_DOWN = 0x01;
        /// <summary>
        /// 录制宏：MACRO_TEXT = 0x01
        /// </summary>
        public static byte MACRO_TEXT = 0x01;
        /// <summary>
        /// 录制宏：MACRO_NAME = 0x02
        /// </summary>
        public static byte MACRO_NAME = 0x02;
        /// <summary>
        /// 录制宏：MACRO_UPDATE = 0x03
        /// </summary>
        public static byte MACRO_UPDATE = 0x03;
        #endregion

        #region
        /// <summary>
        /// 定义成员变量HookLastIndex
        /// </summary>
        private int HookLastIndex = 0;
        #endregion

        #region
        /// <summary>
        /// CodeToIndex(Use Code Find Index) - 根据键码值找出索引
        /// </summary>
        /// <param name="code">键码</param>
        /// <returns>索引</returns>
        public int CodeToIndex(byte code)
        {
            // Passes straight through to the static table search, so keycode_table must already be
            // assigned. A code that is not in the table comes back as 255, because FindIndex's -1
            // is cast to byte.
            return KeyCodeIndex.CodeToIndex(code); 
        }

        /// <summary>
        /// ConvertToSpecialIndex(Conver To Special Index) - 转换特殊键的索引
        /// </summary>
        /// <param name="keyCode">键码</param>
        /// <returns>特殊键的索引</returns>
        public byte ConvertToSpecialIndex(byte keyCode)
        {
            // Maps the eight modifier key values that InitSpecialKey also lists to codes 176–183.
            // For example, 160 returns 177 (0xB1), which FindCode names "LShift". Every other
            // value returns 0.
            switch (keyCode)
            {
                case 91:        //WIN-左【65】【LSystem】
                    return 179;
                case 92:        //WIN-右【66】【RSystem】
                    return 183;
                case 160:       //Shift-左【53】【LShift】
                    return 177;
                case 161:       //Shift-右【57】【RShift】
                    return 181;
                case 162:       //Control-左【81】【LControl】
                    return 176;
                case 163:       //Control-右【85】【RControl】
                    return 180;
                case 164:       //Alt-左【87】【LAlt】
                    return 178;
                case 165:       //Alt-右【90】【RAlt】
                    return 182;
                default:
                    return 0;   //非特殊键
            }
        }
        #endregion

        #region
        /// <summary>
        /// ToKeyBoardCode(Get Char's KeyBoard Code) - 根据键码获取键代码
        /// </summary>
        /// <param name="code">键码</param>
        /// <returns>键代码</returns>
        public int ToKeyBoardCode(byte code)
        {
            byte _temIndex = 0;               //用来记录索引，初始化为0

            // Membership in SpecialKey decides the path, so InitSpecialKey must run first. With an
            // empty list, 160 goes to KeyValueToIndex, which has no case for it and yields 0
            // instead of 177.
            if (this.SpecialKey.Exists(delegate(int var) { return var == code; }))  //存在
            {
                _temIndex = this.ConvertToSpecialIndex(code);
            }
            else
            {
                _temIndex = this.KeyValueToIndex(code);
            }

            // The returned value is the translated code itself, not a keycode_table position;
            // ToIndex adds that lookup.
            return _temIndex;
        }
        #endregion

        #region
        /// <summary>
        /// ToIndex(Get Char's Index) - 通过键码获取索引
        /// </summary>
        /// <param name="code">键码</param>
        /// <returns>索引</returns>
        public int ToIndex(byte code)
        {
            byte _temIndex = 0;               //用来记录索引，初始化为0

            // Branches the same way as ToKeyBoardCode, but each translated code is then searched
            // for in keycode_table, so the result is a table position.
            if (this.SpecialKey.Exists(delegate(int var) { return var == code; }))  //存在，delegate()委托匿名方法
            {
                _temIndex = KeyCodeIndex.CodeToIndex(this.ConvertToSpecialIndex(code));  //将Code转换成特殊索引，并 通过特殊索引转换成 索引
            }
            else
            {
                // An untranslatable key yields code 0 here, and CodeToIndex(0) returns the first
                // table position that holds 0 rather than a not-found marker. After TK500InitCode,
                // for example, that is position 1.
                _temIndex = KeyCodeIndex.CodeToIndex(this.KeyValueToIndex(code));  //将按键的值，转换成 索引
            }

            return _temIndex;
        }
        #endregion

        #region
        /// <summary>
        /// KeyValueToIndex(键值转索引方法：自己定义的)
        /// </summary>
        /// <param name="keyValue">键值</param>
        /// <returns>索引（为找到则返回0）</returns>
        public byte KeyValueToIndex(byte keyValue)
        {
            byte _temIndex = 0;
            // Three contiguous ranges are shifted by a constant. 65–90 minus 0x3D gives 4–29 (65 →
            // 4, which FindCode names "A"). 49–57 minus 0x13 gives 30–38 (49 → 0x1E, "1"). 112–123
            // minus 0x36 gives 58–69 (112 → 0x3A, "F1"). The value 48 lies outside the digit range
            // and is handled by the switch.
            if (keyValue >= 65 && keyValue <= 90)            //大写字母
            {
                return Convert.ToByte(keyValue - 0x3D);
            }
            else if (keyValue >= 49 && keyValue <= 57)       //数字
            {
                return Convert.ToByte(keyValue - 0x13);
            }
            else if (keyValue >= 112 && keyValue <= 123)    //F1-F12系列
            {
                return Convert.ToByte(keyValue - 0x36);
            }

            // Every other supported value has its own case, and the last number in each case
            // comment is the decimal form of the assigned code. For example, 32 → 0x2C (44), which
            // FindCode names "Space".
            switch (keyValue)
            {
                case 32:            //01--Space         44
                    _temIndex = 0x2C;
                    break;
                case 19:            //02--Pause         72
                    _temIndex = 0x48;
                    break;
                case 20:            //03--Caps Lock     57
                    _temIndex = 0x39;
                    break;
                case 8:             //04-BackSpace      42
                    _temIndex = 0x2A;
                    break;
                case 27:            //05-Esc            41
                    _temIndex = 0x29;
                    break;
                case 9:             //06--Tab           43
                    _temIndex = 0x2B;
                    break;
                case 192:           //07--`             53
                    _temIndex = 0x35;
                    break;
                case 13:            //08--Enter         40
                    _temIndex = 0x28;
                    break;
                case 45:            //10--Insert        73
                    _temIndex = 0x49;
                    break;
                case 36:            //11--Home          74
                    _temIndex = 0x4A;
                    break;
                case 33:            //12--PageUp        75              
                    _temIndex = 0x4B;
                    break;
                case 219:           //13--[             47
                    _temIndex = 0x2F;
                    break;
                case 186:           //14-- ;            51
                    _temIndex = 0x33;
                    break;
                case 222:           //16-- '            52
                    _temIndex = 0x34;
                    break;
                case 221:           //17--]             48
                    _temIndex = 0x30;
                    break;
                case 187:           //18--=             46
                    _temIndex = 0x2E;
                    break;
                case 188:           //19--,             54
                    _temIndex = 0x36;
                    break;
                case 46:            //29--Delete        76                              
                    _temIndex = 0x4C;
                    break;
                case 35:            //30-End            77                            
                    _temIndex = 0x4D;
                    break;
                case 34:            //31--PageDown      78                          
                    _temIndex = 0x4E;
                    break;
                case 220:           //32--\             49                              
                    _temIndex = 0x31;
                    break;
                case 190:           //34--.             55                              
                    _temIndex = 0x37;
                    break;
                case 191:           //35--/             56                          
                    _temIndex = 0x38;
                    break;
                case 37:            //36--Left          80                            
                    _temIndex = 0x50;
                    break;
                case 38:            //37--Up            82                          
                    _temIndex = 0x52;
                    break;
                case 39:            //38--Right         79                         
                    _temIndex = 0x4F;
                    break;
                case 40:            //39--Down          81                         
                    _temIndex = 0x51;
                    break;
                case 144:           //40--Num Lock      83                         
                    _temIndex = 0x53;
                    break;
                case 111:           //41--/             84                       
                    _temIndex = 0x54;
                    break;
                case 106:           //42--*             85                           
                    _temIndex = 0x55;
                    break;
                case 109:           //43---             86
                    _temIndex = 0x56;
                    break;
                case 107:           //44--+             87
                    _temIndex = 0x57;
                    break;
                case 96:            //45--NUM0          98
                    _temIndex = 0x62;
                    break;
                case 97:            //46--NUM1          89
                    _temIndex = 0x59;
                    break;
                case 98:            //47--NUM2          90
                    _temIndex = 0x5A;
                    break;
                case 99:            //48--NUM3          91
                    _temIndex = 0x5B;
                    break;
                case 100:           //49--NUM4          92
                    _temIndex = 0x5C;
                    break;
                case 101:           //50--NUM5          93
                    _temIndex = 0x5D;
                    break;
                case 102:           //51--NUM6          94
                    _temIndex = 0x5E;
                    break;
                case 103:           //52--NUM7          95
                    _temIndex = 0x5F;
                    break;
                case 104:           //53--NUM8          96
                    _temIndex = 0x60;
                    break;
                case 105:           //54--NUM9          97
                    _temIndex = 0x61;
                    break;
                case 108:           //56--Enter         88
                    _temIndex = 0x58;
                    break;
                case 110:           //57--.             99
                    _temIndex = 0x63;
                    break;
                case 44:            //--PrtSc           70
                    _temIndex = 0x46;
                    break;
                case 145:           //--Scroll Lock     71
                    _temIndex = 0x47;
                    break;
                case 48:            //--0               39
                    _temIndex = 0x27;
                    break;
                case 93:            //--App             101
                    _temIndex = 0x65;
                    break;
                case 189:           //---               45
                    _temIndex = 0x2D;
                    break;
                case 226:           //--\|              100
                    _temIndex = 0x64;
                    break;
                case 235:           //                  139
                    _temIndex = 0x8B;
                    break;

                // Unlisted values return 0, including the modifier values that
                // ConvertToSpecialIndex handles. 0 is also the value stored at the RES positions
                // of the InitCode tables.
                default:
                    return 0x00;
            }

            return _temIndex;
        }
        #endregion

        #region
        /// <summary>
        /// 初始化特殊键列表-InitSpecialKey方法
        /// </summary>
        public void InitSpecialKey()
        {
            // Clearing first lets the method run repeatedly without piling up duplicates. The
            // eight values must match the cases in ConvertToSpecialIndex, because membership here
            // routes a key to that method.
            SpecialKey.Clear();
            SpecialKey.Add(91);       //WIN-左  SpecialKey特殊键的list，添加特殊键：【65】【LSystem】
            SpecialKey.Add(92);       //WIN-右  SpecialKey特殊键的list，添加特殊键：【66】【RSystem】
            SpecialKey.Add(160);      //Shift-左 SpecialKey特殊键的list，添加特殊键：【53】【LShift】
            SpecialKey.Add(161);      //Shift-右 SpecialKey特殊键的list，添加特殊键：【57】【RShift】
            SpecialKey.Add(162);      //Control-左 SpecialKey特殊键的list，添加特殊键：【81】【LControl】
            SpecialKey.Add(163);       //Control-右 SpecialKey特殊键的list，添加特殊键：【85】【RControl】
            SpecialKey.Add(164);       //Alt-左 SpecialKey特殊键的list，添加特殊键：【87】【LAlt】
            SpecialKey.Add(165);      //Alt-右 SpecialKey特殊键的list，添加特殊键：【90】【RAlt】
        }
        #endregion

        #region
        /// <summary>
        /// SendOut下发命令方法
        /// </summary>
        /// <param name="tag">自定义字符串</param>
        /// <returns></returns>
        public bool SendOut(string tag)
        {
            // Only ClearAll, ClearGKey, SetMode, GetMode, AutoCheck and FLASHSelect store the send
            // result in result. Every other tag, including unknown ones, returns false whatever
            // happens on the device.
            bool result = false;
            switch (tag)
            {
                //默认SendOut
                case "Default":
                    //默认情况鼠标清除命令
                    byte[] data_default = new byte[HIDCommonClass.REPORT_LEN];
                    // mouseprotocl fills the packet. Byte 64 then gets the low 8 bits of the sum
                    // of the bytes before it, so a sum of 0x1F3 stores 0xF3. This relies on
                    // REPORT_LEN being at least 65. Mouse packets are sent with third argument 1;
                    // the keyboard-protocol packets below use 0 and get no checksum from this
                    // method.
                    _myMouseProtocol.MouseGetProtocl("Default", data_default);  //鼠标协议处理类mouseprotocl下，调用MouseGetProtocl方法——获取鼠标默认KEY
                    data_default[64] = (byte)byteSum(data_default);
                    _myHid.SendToDevice64(data_default, false, 1);
                    break;
                case "ClearAll":
                    //1.5键盘清除默认九键
                    byte[] dataclear = new byte[HIDCommonClass.REPORT_LEN];                                  //新实例化一个65个byte的数组
                    _myProtocol.GetProtocl("ClearAll", dataclear);                           //调用协议处理类protocol下的GetProtocol方法--获取ClearAll数组，即清除全九键
                    // The caller receives this clear command's result; the result of the follow-up
                    // FLASHSelect is discarded.
                    result = _myHid.SendToDevice64(dataclear, false, 0);        //将清除九键的数组发送出去，并赋值给result值

                    if (result)                                                             //result值为true时，即清除成功
                    {
                        // FLASHSelect is sent only when the clear succeeded, and only after a 100
                        // ms pause that blocks the caller.
                        Thread.Sleep(100);
                        SendOut("FLASHSelect");                                     //使用通过FLASHSelect下发命令
                    }
                    break;

                case "ClearGKey":
                    //清除G1-G12的组合键
                    byte[] clearG = new byte[HIDCommonClass.REPORT_LEN];                                   //新实例化一个65个byte的数组
                    _myProtocol.GetProtocl("ClearGKey", clearG);                    //调用协议处理类protocol下的GetProtocol方法--获取ClearGKey自定义数组
                    result = _myHid.SendToDevice64(clearG, false, 0);        //将清除GN的数组发送出去，并赋值给result值

                    if (result)                                                             //result值为true时，即清除成功
                    {
                        // Same success-gated pause and FLASHSelect follow-up as ClearAll.
                        Thread.Sleep(100);
                        SendOut("FLASHSelect");                                     //使用通过FLASHSelect下发命令
                    }
                    break;
                
                case "TotalDowm":
                    // Returns false without sending anything.
                    break;
                case "SetMode":
                    //工作模式设置命令
                    byte[] data_SetMode = new byte[HIDCommonClass.REPORT_LEN];                                                        //新实例化一个65个byte的数组
                    // SetType 1 selects the set form inside GetProtocl. Mode is not assigned here,
                    // so the packet carries whatever Mode the shared _myProtocol already holds,
                    // which is 1 after a GetMode call unless the caller changes it.
                    _myProtocol.SetType = 1;                                                                  //工作模式设置命令
                    _myProtocol.GetProtocl("SetMode", data_SetMode);                                           //调用协议处理类protocol下的GetProtocol方法--获取设置工作模式数组
                    result = _myHid.SendToDevice64(data_SetMode, false, 0);        //将设置工作模式的数组发送出去，并赋值给result值
                    // The 60 ms pause after the send delays the return to the caller.
                    Thread.Sleep(60);
                    break;
                case "GetMode":
                    //获取工作模式命令
                    byte[] data_GetMode = new byte[HIDCommonClass.REPORT_LEN];                                                        //新实例化一个65个byte的数组
                    // Querying reuses the "SetMode" packet builder with SetType 2 and Mode 1, and
                    // both values stay on _myProtocol afterwards.
                    _myProtocol.SetType = 2;
                    _myProtocol.Mode = 1;
                    _myProtocol.GetProtocl("SetMode", data_GetMode);                           //调用协议处理类protocol下的GetProtocol方法--获取发送设置或获取工作模式数组
                    // Only the send result is returned; this branch does not read any reply.
                    result = _myHid.SendToDevice64(data_GetMode, false, 0);
                    break;
                case "AutoCheck":
                    //自动检测当前
                    byte[] datacheck = new byte[HIDCommonClass.REPORT_LEN];                                             //新实例化一个65个byte的数组
                    _myProtocol.GetProtocl("AutoCheck", datacheck);                                        //调用协议处理类protocol下的GetProtocol方法--获取自动检测数组
                    result = _myHid.SendToDevice64(datacheck, false, 0);       //将自动检测数组发送出去，并赋值给result值
                    break;
                case "FLASHSelect":
                    byte[] dataFlash = new byte[HIDCommonClass.REPORT_LEN];                                             //新实例化一个65个byte的数组
                    // R_Select and G_Number are reset on the shared protocol object before the
                    // packet is built, so any earlier selection is also overwritten for later
                    // calls.
                    _myProtocol.R_Select = _myProtocol.R_UNUSED;                                //R_Select模式的值为【0x30】【未知模式】
                    _myProtocol.G_Number = 0;                                                   //G键的值G1-G12对应的值为【0x01-0x0C】；【0x00】表示默认模式
                    _myProtocol.GetProtocl("FLASHSelect", dataFlash);                                      //调用协议处理类protocol下的GetProtocol方法--清除指定模式下九键
                    // Besides being reached by its own tag, this branch is called recursively by
                    // ClearAll and ClearGKey after a successful clear.
                    result = _myHid.SendToDevice64(dataFlash, false, 0);       //将清除九键的数组发送出去，并赋值给result值
                    break;
                case "SendKeyBoardMouseHook":
                    // Returns false without sending anything.
                    break;
                case "AskSpace":
                    byte[] dataAsk = new byte[HIDCommonClass.REPORT_LEN];
                    // After the builder fills the packet, bytes 3 and 4 are overwritten with the
                    // 16-bit ByteSum, low byte first: 300 (0x012C) gives 0x2C, then 0x01. They are
                    // written before the checksum so that the checksum covers them.
                    _myMouseProtocol.MouseGetProtocl("AskSpace", dataAsk);

                    //adatolen
                    dataAsk[3] = (byte)_myMouseProtocol.ByteSum;
                    dataAsk[4] = (byte)(_myMouseProtocol.ByteSum >> 8);
                    //adat bcc

                    dataAsk[64] = (byte)byteSum(dataAsk);

                    // Sent with third argument 1. The send result is not kept, so this branch
                    // returns false.
                    _myHid.SendToDevice64(dataAsk, false, 1);
                    break;
                case "SentMouseCommand":
                    // Runs on the calling thread; SentMouseHookMethod runs the same packet builder
                    // on a new thread.
                    SentMouseCmd();
                    break;
                case "SentMouseHook":
                    // Returns false without sending anything.
                    break;
            }
            return result;
        }
        #endregion

        #region
        /// <summary>
        /// SentMouseHookMethod
        /// </summary>
        private void SentMouseHookMethod()
        {
            // Starts SentMouseCmd on a new foreground thread and returns at once. The thread reads
            // myMList and _myMouseProtocol with no locking, so they must not change until it
            // finishes.
            Thread th = new Thread(new ThreadStart(SentMouseCmdThreadProc));
            th.Start();
        }

        /// <summary>
        /// SentMouseCmdThreadProc
        /// </summary>
        void SentMouseCmdThreadProc()
        {
            SentMouseCmd();
        }

        /// <summary>
        /// SentMouseCmd()
        /// </summary>
        private void SentMouseCmd()
        {
            //发送当前命令
            byte[] data = new byte[HIDCommonClass.REPORT_LEN];

            // The builder fills the packet first. The writes below then replace bytes 3, 4 and 5
            // onward, so anything the builder put there is lost.
            _myMouseProtocol.MouseGetProtocl("SentMouseCommand", data);     //mouseprotocl类，调用MouseGetProtocl方法

            // Each MouseCmdType adds two bytes, CmdType then MouseIndex, starting at byte 5, so
            // entry i lands at 5+2i and 6+2i. Up to 29 entries fit below the checksum byte. A 30th
            // entry's MouseIndex lands on byte 64 and is replaced by the checksum. A 31st runs
            // past a 65-byte array and throws IndexOutOfRangeException.
            int len = 5;
            for (int i = 0; i < myMList.Count;i++)
            {
                // The cast throws InvalidCastException if myMList holds anything other than
                // MouseCmdType.
                MouseCmdType cmd = (MouseCmdType)myMList[i];
                data[len] = cmd.CmdType;
                len++;
                data[len] = cmd.MouseIndex;
                len++;
            }
            // Mode and Direction come from the shared _myMouseProtocol, so the caller must set
            // them before this runs.
            data[3] = (byte)_myMouseProtocol.Mouse_mode;
            data[4] = (byte)_myMouseProtocol.Direction;
            // The checksum is computed last so that it covers the header and every command pair.
            data[64] = (byte)byteSum(data);
            _myHid.SendToDevice64(data, false, 1);
        }
        #endregion

        #region
        /// <summary>
        /// 对发送的数组里的数据进行求和
        /// </summary>
        /// <param name="sentbyte">要求和的字节数组（不含最后一位）</param>
        /// <returns>求和结果</returns>
        public int byteSum(byte[] sentbyte)
        {
            // Adds every byte except the last, which is the slot the result is stored in. An empty
            // or one-byte array gives 0, and a null array throws. The int sum is returned whole;
            // callers cast it to byte and keep only its low 8 bits.
            int sum = 0;
            for (int k = 0; k < sentbyte.Length - 1; k++)
            {
                sum += sentbyte[k];
            }
            return sum;
        }
        #endregion

        #region
        /// <summary>
        /// SendHook_Cmd
        /// </summary>
        public void SendHook_Cmd()
        {
        }

        /// <summary>
        /// 插入钩子
        /// </summary>
        /// <param name="KeyboardHookProc">钩子回调</param>
        public void InHook(CommonClass.HookProc KeyboardHookProc)
        {
            // Every call runs UnInsertHook before InsertHook, so the new callback is installed
            // only after the removal step.
            _Cmd.UnInsertHook();

            _Cmd.InsertHook(KeyboardHookProc);
        }

        /// <summary>
        /// 鼠标插入钩子
        /// </summary>
        public void InMouseHook(IntPtr hand)
        {
            // The window handle is stored before Stop and Start, so the hook restarts with the new
            // handle; every call stops and then starts the hook.
            _myMouseHook.frmMouseHandle = hand;
            _myMouseHook.Stop();
            _myMouseHook.Start();
        }

        /// <summary>
        /// 鼠标钩子关闭
        /// </summary>
        public void UnMouseHook()
        {
            _myMouseHook.Stop();
        }

        /// <summary>
        /// 卸载钩子
        /// </summary>
        public void UnHook()
        {
            _Cmd.UnInsertHook();
        }

        /// <summary>
        /// 组合CombinedkeyToText(组合键到文本)
        /// </summary>
        /// <param name="entity">实例化实体类</param>
        /// <param name="typetag">标签：是否为数组长度</param>
        public string CombinedkeyToText(CommonEntity entity, int typetag)
        {
            // Only typetag 0 is handled; any other value returns an empty string.
            string str = string.Empty;
            try
            {
                if (typetag == 0)
                {
                    // UsingID chooses the layout. 0xFE means NormalKey is a keycode_table position
                    // whose code is then named through myDictionary. A NormalKey outside the table
                    // or a code missing from myDictionary throws, and the catch below handles it.
                    if (entity.UsingID == 0xFE)     //单键组合
                    {
                        str = KeyCodeIndex.myDictionary[KeyCodeIndex.keycode_table[entity.NormalKey]];
                    }

                    if (entity.UsingID == 0xFD)     //特殊键
                    {
                        // Modifiers only: SpecilaCodeTotext ends every name with "+", so the last
                        // character is cut. A SpecialKey of 0 gives an empty string, Substring(0,
                        // -1) throws, and the catch returns "No Fuction".
                        str = SpecilaCodeTotext(entity.SpecialKey);
                        str = str.Substring(0, str.Length - 1);
                    }

                    // Values 1–127 mean modifiers plus one key at table position UsingID - 1. For
                    // example, UsingID 5 with SpecialKey 0x01 gives "左Ctrl+" followed by the name
                    // of keycode_table[4]. 0xFD and 0xFE lie outside this range, so at most one
                    // branch runs, and 0, 128–252 and 255 return an empty string.
                    if (entity.UsingID > 0 && entity.UsingID < 128)     //多键组合
                    {
                        str = SpecilaCodeTotext(entity.SpecialKey) + KeyCodeIndex.myDictionary[KeyCodeIndex.keycode_table[entity.UsingID - 1]];
                    }
                }
            }
            catch (Exception)
            {
                // Any exception in the lookups, such as a bad table index, a missing dictionary
                // key, a null table or the empty modifier case, turns into this fixed text instead
                // of reaching the caller.
                return "No Fuction";
            }
            return str;
        }
        #endregion

        #region
        //鼠标下键
        /// <summary>
        /// 组合键到文本：鼠标
        /// </summary>
        /// <param name="entity">实体类</param>
        /// <param name="typetag">标签：标记是USB还是无线的组合键</param>
        /// <returns></returns>
        public string CombinedkeyToText(NewMouseEntity entity, int typetag)
        {
            string str = string.Empty;

            // typetag 0 reads the USB fields and any other value reads the RF fields. Unlike the
            // CommonEntity overload there is no try/catch, so a code missing from myDictionary or
            // an empty modifier string reaches the caller as an exception.
            if (typetag == 0)
            {
                if (entity.USBID == 0xFE)           //USB单键
                {
                    // The stored key is already a code and is looked up in myDictionary directly,
                    // not through keycode_table.
                    str = KeyCodeIndex.myDictionary[entity.USBNormal_key];
                }

                if (entity.USBID == 0xFD)           //USB多键组合
                {
                    // A zero normal key means modifiers only, so the trailing "+" is dropped.
                    // Otherwise the key name follows the modifiers: special 0x02 with normal 0x04
                    // gives "左Shift+A".
                    if (entity.USBNormal_key == 0x00)
                    {
                        str = SpecilaCodeTotext(entity.USBSpecial_key);
                        str = str.Substring(0, str.Length - 1);
                    }
                    else
                    {
                        str = SpecilaCodeTotext(entity.USBSpecial_key) + KeyCodeIndex.myDictionary[entity.USBNormal_key];
                    }
                }
            }
            else
            {
                // Same rules as the USB branch, applied to the RF fields; an RFID other than 0xFE
                // or 0xFD returns an empty string.
                if (entity.RFID == 0xFE)           //RF单键
                {
                    str = KeyCodeIndex.myDictionary[entity.RFNormal_key];
                }

                if (entity.RFID == 0xFD)           //RF多键组合
                {
                    if (entity.RFNormal_key == 0x00)
                    {
                        str = SpecilaCodeTotext(entity.RFSpecial_key);
                        str = str.Substring(0, str.Length - 1);
                    }
                    else
                    {
                        str = SpecilaCodeTotext(entity.RFSpecial_key) + KeyCodeIndex.myDictionary[entity.RFNormal_key];
                    }
                }
            }
            return str;
        }

        /// <summary>
        /// 特殊键到文本
        /// </summary>
        /// <param name="code">特殊键的值</param>
        /// <returns></returns>
        public string SpecilaCodeTotext(byte code)
        {
            string str = string.Empty;
            // The code is padded to eight binary digits, so string position 7 is bit 0 and
            // position 0 is bit 7; for example, 5 becomes "00000101".
            string binary = Convert.ToString((long)code, 2);    //转换成二进制

            for (int i = binary.Length; i < 8; i++)
            {
                binary = "0" + binary;
            }
            // Bits are tested from bit 0 upward, and names are appended in that order: bit 0
            // 左Ctrl, 1 左Shift, 2 左Alt, 3 Win, 4 右Ctrl, 5 右Shift, 6 右Alt, 7 右Win. So 5 yields
            // "左Ctrl+左Alt+" and 0 yields an empty string. Each name keeps its trailing "+", which
            // callers either strip or follow with a key name.
            if (binary.Substring(7, 1) == "1")       //binary二进制 
            {
                str += "左Ctrl+";
            }

            if (binary.Substring(6, 1) == "1")
            {
                str = str + "左Shift+";
            }

            if (binary.Substring(5, 1) == "1")
            {
                str = str + "左Alt+";
            }

            if (binary.Substring(4, 1) == "1")
            {
                str = str + "Win+";
            }

            if (binary.Substring(3, 1) == "1")
            {
                str = str + "右Ctrl+";
            }

            if (binary.Substring(2, 1) == "1")
            {
                str = str + "右Shift+";
            }

            if (binary.Substring(1, 1) == "1")
            {
                str = str + "右Alt+";
            }

            if (binary.Substring(0, 1) == "1")
            {
                str = str + "右Win+";
            }
            
            return str;
        }
        #endregion

        #region
        /// <summary>
        /// Changecode
        /// </summary>
        /// <param name="text">field_text</param>
        /// <returns>返回一个字节数组</returns>
        public byte[] Changecode(string text)
        {
            // The output is always 30 bytes, two per character with the high byte first, and
            // unused bytes stay 0: "AB" gives 0x00 0x41 0x00 0x42 followed by 26 zeros. More than
            // 15 characters after trimming throws IndexOutOfRangeException, and a null text throws
            // on Trim.
            byte[] NameArray = new byte[30];
            string trimmed = text.Trim();
            string hexText = "";
            string decimalText = "";
            if (!string.IsNullOrEmpty(trimmed))
            {
                char[] chararray = trimmed.ToCharArray();
                for (int i = 0; i < chararray.Length; i++)
                {
                    int charCode = chararray[i];
                    hexText = charCode.ToString("x");              //转换成16进制
                    charCode = chararray[i];
                    decimalText = charCode.ToString();                //转换成字符串

                    // The decimal round trip returns the same number, so each pair is the
                    // character's UTF-16 unit split in two: 0x4E2D gives 0x4E, then 0x2D.
                    NameArray[i * 2] = (byte)(Convert.ToInt32(decimalText) >> 8);                    //右移
                    NameArray[(i * 2) + 1] = (byte)Convert.ToInt32(decimalText);
                }
            }
            return NameArray;
        }
        /// <summary>
        /// 字节数组转字符串
        /// </summary>
        /// <param name="namebyte">字节数组</param>
        /// <returns>字符串</returns>
        public string ByteTOWore(byte[] namebyte)
        {
            // Reverses Changecode: each byte pair, high byte first, becomes one UTF-16 character.
            ArrayList hexUnits = new ArrayList();
            string allstr = "";
            for (int i = 0; i < namebyte.Length / 2; i++)
            {
                string hexUnit = namebyte[i * 2].ToString("x2") + namebyte[(i * 2) + 1].ToString("x2");
                // All-zero pairs are dropped wherever they occur. This strips the trailing padding
                // but also removes a U+0000 in the middle. An odd final byte is ignored because
                // the loop stops at Length / 2.
                if (hexUnit != "0000")
                {
                    hexUnits.Add(hexUnit);
                }
            }
            for (int i = 0; i < hexUnits.Count; i++)
            {
                // Each four-digit hex string is parsed back to its value, so "0041" → 65 → 'A'.
                allstr += (char)int.Parse((string)hexUnits[i], System.Globalization.NumberStyles.HexNumber);
            }
            return allstr;
        }
        #endregion

        #region
        /// <summary>
        /// 记录动作宏，需选择键码值-获取操作macro权限
        /// </summary>
        /// <param name="macro">一个list_宏菜单</param>
        public void MacroPower(ref MacroList macro)        //传递数据
        {
            // Byte 0 holds the authority command, and byte 1 ends up holding KeyIndex because that
            // assignment follows the MACRO_DOWN one. The count is split into high and low nibbles,
            // each kept in place: a Count of 0x25 gives byte 2 = 0x20 and byte 3 = 0x05, and bits
            // above 7 are dropped.
            byte[] data = new byte[64];
            data[0] = MACRO_OPERATE_AUTHORITY;         //操作macro权限==操作 MACRO_OPERATE_AUTHORITY[0x01]（关系到键值）
            data[1] = MACRO_DOWN;                      //下载数据           MACRO_DOWN[0x01]
            data[1] = (byte)macro.KeyIndex;            //键码索引值
            data[2] = (byte)(macro.CmdList.Count & 0xF0);     //命令列表层数
            data[3] = (byte)(macro.CmdList.Count & 0x0F);
        }

        /// <summary>
        /// 记录宏，下载
        /// </summary>
        /// <param name="macro">一个list_宏菜单</param>
        public void MacroDown(ref MacroList macro)
        {
            // The same nibble split is applied to AccessLen plus the command count: AccessLen 0x13
            // with 2 commands gives 0x15, so byte 2 = 0x10 and byte 3 = 0x05.
            int macroInfo = macro.AccessLen + macro.CmdList.Count;
            byte[] data = new byte[64];
            data[0] = MACRO_DOWNLOAD;
            data[1] = (byte)macro.KeyIndex;
            data[2] = (byte)(macroInfo & 0xF0);
            data[3] = (byte)(macroInfo & 0x0F);
        }

        /// <summary>
        /// 记录宏，下发删除命令 
        /// </summary>
        /// <param name="macro">一个array_宏菜单</param>
        public void MacroDel(ref MacroList macro)
        {
            // Byte 0 carries MACRO_DELET and byte 1 the key index; the remaining bytes stay zero.
            byte[] data = new byte[64];
            data[0] = MACRO_DELET;
            data[1] = (byte)macro.KeyIndex;
        }

        //获取当前动作宏空间都是空的状态                   
        /// <summary>
        /// 获取当前动作宏空间都是空的状态---空间查询命令发送
        /// </summary>
        /// <param name="tag">标记</param>
        public void MacroSize(int tag)  
        {
            // This packet keeps byte 0 at 0x00 and puts MACRO_ROOM in byte 1, one position later
            // than the 64-byte macro packets, which start with their command. tag is passed as the
            // send's third argument, and the outcome is only logged.
            byte[] data = new byte[HIDCommonClass.REPORT_LEN];
            data[0] = 0x00;                                              //自带的0，必须发送
            data[1] = MACRO_ROOM;
            bool bwrite = _myHid.SendToDevice64(data, false, tag);
            CountStr("空间查询命令发送:", data, bwrite);
        }

        /// <summary>
        /// 设置工作模式:设置右击动态
        /// </summary>
        /// <param name="macro">一个array_宏菜单</param>
        public void MacroModeSetting(ref MacroList macro)
        {
            // Byte 0 is MACRO_APP_MODE and byte 1 is the mode truncated to a byte. The send result
            // is only logged, not returned.
            byte[] macrobyte = new byte[64];
            macrobyte[0] = MACRO_APP_MODE;//0x06
            macrobyte[1] = (byte)macro.Mode;
            bool bwrite = _myHid.SendToDevice64(macrobyte, false, 0);
            CountStr("设置模式:", macrobyte, bwrite);
        }

        /// <summary>
        /// 将命令数据输出到调试窗口
        /// </summary>
        /// <param name="str">str</param>
        /// <param name="data">字节数组</param>
        /// <param name="ok">ok是否成功：true和false</param>
        public void CountStr(string str, byte[] data, bool ok)
        {
            // Bytes are written as unsigned decimals separated by spaces, followed by the success
            // flag, as in "设置模式:6 1 0 … 0  True". Debug.WriteLine output appears only in builds
            // where DEBUG is defined.
            StringBuilder sb = new StringBuilder();
            foreach (byte b in data)
            {
                sb.Append(b + " ");
            }
            Debug.WriteLine(str + sb.ToString() + " " + ok);
        }

        //名命为MacroPower实际为鼠标录制宏命令，但鼠标动作宏命令引响到键盘
        //依据发送命令确定在哪使用上述方法
        /// <summary>
        /// 鼠标录制宏命令分为：动作宏发送命令---获取操作macro权限&空间查询命令发送---空间查询命令发送&练习键记录进入&练习键记录退除...
        /// </summary>
        /// <param name="InsertMacroData">动作宏数据</param>
        /// <param name="sendtype">动作宏命令类型</param>
        public void MacroPower(byte[] InsertMacroData, int sendtype)			//动作宏发送命令
        {
            // The caller's packet is sent unchanged with sendtype as the third argument, so
            // building the bytes and choosing sendtype are left to the caller.
            bool bwrite = _myHid.SendToDevice64(InsertMacroData, false, sendtype);			//鼠标驱动接口的方法
            CountStr("获取宏操作权限:", InsertMacroData, bwrite);
        }
        #endregion

        #region
        //获取按键关联信息
        /// <summary>
        /// 获取按键关联信息：查询宏关联信息
        /// </summary>
        /// <param name="tag"></param>
        public void MacroGetInfo(byte tag)				//key_tag为对应的键码
        {
            // Query packet: byte 0 is 0x06, byte 1 is MACRO_INFOR and byte 2 is the key tag.
            // GetKeyboardRelationInfo builds the identical packet and differs only in its log
            // label.
            byte[] data = new byte[64];
            data[0] = 0x06;
            data[1] = MACRO_INFOR;
            data[2] = tag;
            bool bwrite = _myHid.SendToDevice64(data, false, 0);
            CountStr("查询宏关联信息:", data, bwrite);
        }
        #endregion

        #region
        //获取按键关联信息
        /// <summary>
        /// 获取按键关联信息：查询按键关联信息
        /// </summary>
        /// <param name="tag"></param>
        public void GetKeyboardRelationInfo(byte tag)				//key_tag为对应的键码
        {
            // Same bytes as MacroGetInfo; only the CountStr label differs.
            byte[] data = new byte[64];
            data[0] = 0x06;
            data[1] = MACRO_INFOR;
            data[2] = tag;
            bool bwrite = _myHid.SendToDevice64(data, false, 0);
            CountStr("查询按键关联信息:", data, bwrite);
        }
        #endregion

        #region
        //获取按键信息
        /// <summary>
        /// 读取设备键盘信息
        /// </summary>
        /// <param name="tag"></param>
        public void KeyMacroGetInfo(byte tag)
        {
            // One array is reused for up to six queries: byte 0 stays 0x06 and each step rewrites
            // only bytes 1 and 2. The fixed pauses of 60, 60, 60, 60 and 100 ms, plus 60 ms before
            // the wave query, block the calling thread for about 340 to 400 ms in all.
            System.Threading.Thread.Sleep(60);
            byte[] data = new byte[64];

            //获取工作模式
            data[0] = 0x06;
            data[1] = MACRO_APP_MODE;
            data[2] = 0x00;
            // Each send result is only written to the debug log, and a failed query does not stop
            // the later ones.
            bool bwrite = _myHid.SendToDevice64(data, false, 0);
            CountStr("查询模式:", data, bwrite);
            Thread.Sleep(60);

            //获取灯光
            data[1] = 0x0b;
            data[2] = 0x03;
            bool blight = _myHid.SendToDevice64(data, false, 0);
            CountStr("获取灯光:", data, blight);
            Thread.Sleep(60);

            //无冲
            data[1] = 0x0d;
            data[2] = 0x01;
            bool bnoprint = _myHid.SendToDevice64(data, false, 0);
            CountStr("获取无冲状态:", data, bnoprint);
            Thread.Sleep(60);

            //获取背光RGB:
            data[1] = 0x0b;
            data[2] = 0x05;
            bool bbacklight = _myHid.SendToDevice64(data, false, 0);
            CountStr("获取背光RGB:", data, bbacklight);
            Thread.Sleep(100);

            //获取提示灯RGB
            data[1] = 0x0b;
            data[2] = 0x06;
            bool bprompt = _myHid.SendToDevice64(data, false, 0);
            CountStr("获取获取提示灯RGB:", data, bprompt);

            //波灯查询
            if (_myHid.MouseVersion == 110 || _myHid.MouseVersion == 920)       //USB:110  2.4G:920
            {
                // The wave query is sent only when MouseVersion is 110 or 920, which the existing
                // comment labels USB and 2.4G.
                Thread.Sleep(60);
                data[1] = 0x0f;
                data[2] = 0x00;
                bool bwave = _myHid.SendToDevice64(data, false, 0);
                CountStr("获取Wave灯光RGB:", data, bwave);
            }
        }
        #endregion
    }

    #region
    /// <summary>
    /// 定义KeyCodeIndex类
    /// </summary>
    public class KeyCodeIndex
    {
        /// <summary>
        /// ROWS
        /// </summary>
        static byte ROWS = 8;

        /// <summary>
        /// COLUMNS
        /// </summary>
        static byte COLUMNS = 16;

        /// <summary>
        /// RES
        /// </summary>
        static byte RES = 0;

        /// <summary>
        /// KEY_INDEX_BASE
        /// </summary>
        static byte KEY_INDEX_BASE = 1;

        /// <summary>
        /// MR//宏记录
        /// </summary>
        static byte MR = 0;

        /// <summary>
        /// WIN_LK
        /// </summary>
        static byte WIN_LK = 0xAC;

        /// <summary>
        /// 键码与按键名称的对照表
        /// </summary>
        public static Dictionary<int, string> myDictionary = new Dictionary<int, string>();

        #region
        /// <summary>
        /// 键代码表
        /// </summary>
        public static byte[] keycode_table;
        /// <summary>
        /// TK500InitCode(初始化代码)
        /// </summary>
        /// <param name="data">数据</param>
        public static void TK500InitCode(ref byte[] data)
        {
            // Builds the table from the listed bytes, then forces the listed positions to RES.
            // Assigning temp to the ref parameter replaces the caller's reference, so passing
            // keycode_table installs this table for CodeToIndex and CombinedkeyToText. Each call
            // creates a fresh array.
            byte[] temp ={
                            0xA5,   0x00,
                            0x4B,   0x30,   0x54,   0x60,   0x00,   0x56,   0x31,   0x48,   0x4A,   0x2F,   
                            0x28,   0x5F,   0x55,   0x5B,   0x53,   0x47,   0x49,   0x13,   0x31,   0x4E,   
                            0x61,   0x5A,   0xD5,   0x46,   0x2A,   0x12,   0x34,   0x4D,   0x57,   0x59,   
                            0x00,   0x45,   0x2E,   0x0C,   0x33,   0x4C,   0x5E,   0x52,   0x00,   0x44,   
                            0x2D,   0x18,   0x0F,   0xB5,   0x5D,   0x51,   0xD3,   0x43,   0x27,   0x1C,   
                            
                            0x0E,   0x38,   0x5C,   0x4F,   0xD6,   0x42,   0x26,   0x17,   0x0D,   0x37,
                            
                            0x00,   0x62,   0x3A,   0x41,   0x25,   0x15,   0x0B,   0x36,   0x00,   0x63,   
                            0x29,   0x40,   0x24,   0x08,   0x0A,   0x10,   0x00,   0x58,   0x00,   0x3F,   
                            0x23,   0x1A,   0x09,   0x11,   0x50,   0x00,   0x00,   0x3E,   0x22,   0x14,   
                            0x07,   0x05,   0xB4,   0x00,   0x00,   0x3D,   0x21,   0x2B,   0x16,   0x19,   
                            0x65,   0x00,   0x00,   0x3C,   0x20,   0x39,   0x04,   0x06,   0xAD,   0x00,   
                            0x00,   0x3B,   0x1F,   0xB1,   0x1D,   0x1B,   0xB6,   0x00,   0x00,   0x35,   
                            
                            0x1E,   0xB0,   0xB3,   0xB2,   0x2C,   0x00
                            };
            // RES is 0, so after these writes CodeToIndex(0) finds position 1 first.
            temp[1] = RES;
            temp[6] = RES;
            temp[32] = RES;
            temp[40] = RES;
            temp[62] = RES;
            temp[70] = RES;
            temp[78] = RES;
            temp[80] = RES;
            temp[87] = RES;
            temp[88] = RES;
            temp[95] = RES;
            temp[96] = RES;
            temp[103] = RES;
            temp[104] = RES;
            temp[111] = RES;
            temp[112] = RES;
            temp[119] = RES;
            temp[120] = RES;
            temp[127] = RES;
            data = temp;
        }

        /// <summary>
        /// KG610InitCode(KG610初始化代码)
        /// </summary>
        /// <param name="data">数据</param>
        public static void KG610InitCode(ref byte[] data) //RES 标志着00不是正常码值
        {
            // Built and installed the same way as TK500InitCode, through the ref parameter, with
            // positions 14, 60, 61 and 77 forced to RES.
            byte[] temp = {
                            0x4F,   0x41,   0x2D,   0x2F,   0x33,   0x37,   0x5B,   0x60,
                            0x65,   0x3E,   0x24,   0x18,   0x0B,   0x05,   0x00, 0x49,   0xB4,   0x3D,
                            0x25,   0x0C,   0x0D,   0x11,   0x47,   0x4A,   0x2C,   0x3B,
                            0x21,   0x15,   0x07,   0x06,   0xD5,   0x54,   0xB2,   0x3A,   0x20,   0x08,  
                            0x16,   0x1B,   0xD3,   0x55,   0x52,   0x46,   0x1F,   0x1A,   0x04,   0x1D,
                            0xD6,   0x4E,   0xB0,   0x29,   0x35,   0x2B,   0x39,   0xB1,   0x57,   0x4C,
                            0xB3,   0x44,   0x1E,   0x14,   0x00,   0x00,   0x56,   0x4D,   0xB6,   0x3C,
                            0x22,   0x17,   0x09,   0x19,   0xA5,   0x53,   0xAD,   0x3F,   0x23,   0x1C,  
                            0x0A,   0x00,   0x48,   0x4B,   0x50,   0x43,   0x2A,   0x31,   0x28,   0xB5,   
                            0x5C,   0x5D,   0x51,   0x42,   0x2E,   0x30,   0x34,   0x38,   0x59,   0x5E,  
                            0x63,   0x45,   0x26,   0x12,   0x0E,   0x10,   0x58,   0x5F,   0x62,   0x40,   
                            0x27,   0x13,   0x0F,   0x36,   0x5A,   0x61
                                                        };
            temp[14] = RES;
            temp[60] = RES;
            temp[61] = RES;
            temp[77] = RES;
            data = temp;
        }

        /// <summary>
        /// KG611U105InitCode(KG611U105初始化代码)
        /// </summary>
        /// <param name="data">数据</param>
        public static void KG611U105InitCode(ref byte[] data)
        {
            // Same installation as KG610InitCode, except that position 61 is not forced to RES
            // here and keeps its listed value.
            byte[] temp = {
                            0x4F,   0x41,   0x2D,   0x2F,   0x33,   0x37,   0x5B,   0x60,
                            0x65,   0x3E,   0x24,   0x18,   0x0B,   0x05,   0x00, 0x49,   0xB4,   0x3D,
                            0x25,   0x0C,   0x0D,   0x11,   0x47,   0x4A,   0x2C,   0x3B,
                            0x21,   0x15,   0x07,   0x06,   0xD5,   0x54,   0xB2,   0x3A,   0x20,   0x08,  
                            0x16,   0x1B,   0xD3,   0x55,   0x52,   0x46,   0x1F,   0x1A,   0x04,   0x1D,
                            0xD6,   0x4E,   0xB0,   0x29,   0x35,   0x2B,   0x39,   0xB1,   0x57,   0x4C,
                            0xB3,   0x44,   0x1E,   0x14,   0x00,   0x64,   0x56,   0x4D,   0xB6,   0x3C,
                            0x22,   0x17,   0x09,   0x19,   0xA5,   0x53,   0xAD,   0x3F,   0x23,   0x1C,  
                            0x0A,   0x00,   0x48,   0x4B,   0x50,   0x43,   0x2A,   0x28,   0x31,   0xB5,   
                            0x5C,   0x5D,   0x51,   0x42,   0x2E,   0x30,   0x34,   0x38,   0x59,   0x5E,  
                            0x63,   0x45,   0x26,   0x12,   0x0E,   0x10,   0x58,   0x5F,   0x62,   0x40,   
                            0x27,   0x13,   0x0F,   0x36,   0x5A,   0x61
                                                        };
            temp[14] = RES;
            temp[60] = RES;
            temp[77] = RES;
            data = temp;
        }
        #endregion

        #region
        /// <summary>
        /// FindCode()---初始化键码与按键名称的对照表
        /// </summary>
        public static void FindCode()
        {
            // Uses Dictionary.Add, so a second call throws ArgumentException at the first repeated
            // key. It must run once, before any CombinedkeyToText lookup, and codes not added here
            // make those lookups throw KeyNotFoundException.
            myDictionary.Add(0x35, "`");    //`
            myDictionary.Add(0x3B, "F2");    //F2
            myDictionary.Add(0x3C, "F3");    //F3
            myDictionary.Add(0x3D, "F4");    //F4
            myDictionary.Add(0x3E, "F5");    //F5
            myDictionary.Add(0x3F, "F6");    //F6
            myDictionary.Add(0x40, "F7");    //F7
            myDictionary.Add(0x41, "F8");    //F8
            myDictionary.Add(0x42, "F9");    //F9
            myDictionary.Add(0x43, "F10");    //F10
            myDictionary.Add(0x44, "F11");    //F11
            myDictionary.Add(0x45, "F12");    //F12
            myDictionary.Add(0x46, "PS");    //PrtSc
            myDictionary.Add(0x47, "SL");    //Scroll
            myDictionary.Add(0x48, "PB");    //Pause
            myDictionary.Add(0x53, "NUMLk");    //NumLock
            //第二行
            myDictionary.Add(0x1E, "1");    //1
            myDictionary.Add(0x1F, "2");    //2
            myDictionary.Add(0x20, "3");    //3
            myDictionary.Add(0x21, "4");    //4
            myDictionary.Add(0x22, "5");    //5
            myDictionary.Add(0x23, "6");    //6
            myDictionary.Add(0x24, "7");    //7
            myDictionary.Add(0x25, "8");    //8
            myDictionary.Add(0x26, "9");    //9
            myDictionary.Add(0x27, "0");    //0
            myDictionary.Add(0x2D, "-");    //-
            myDictionary.Add(0x2E, "=");    //=
            myDictionary.Add(0x2A, "Back");    //Back
            myDictionary.Add(0x49, "INS");    //INS
            myDictionary.Add(0x4A, "HM");    //HM
            myDictionary.Add(0x4B, "PU");    //PU
            myDictionary.Add(0xB0, "LCtrl");    //LCtrl
            myDictionary.Add(0xB1, "LShift");    //LShift
            //第三行
            myDictionary.Add(0x39, "Caps");    //Caps
            myDictionary.Add(0x2B, "Tab");    //Tab
            myDictionary.Add(0x14, "Q");    //Q
            myDictionary.Add(0x1A, "W");    //W
            myDictionary.Add(0x08, "E");    //E
            myDictionary.Add(0x15, "R");    //R
            myDictionary.Add(0x17, "T");    //T
            myDictionary.Add(0x1C, "Y");    //Y
            myDictionary.Add(0x18, "U");    //U
            myDictionary.Add(0x0C, "I");    //I
            myDictionary.Add(0x12, "O");    //O
            myDictionary.Add(0x13, "P");    //P
            myDictionary.Add(0x2F, "[");    //[
            myDictionary.Add(0x30, "]");    //]
            myDictionary.Add(0xB3, "Win");    //Win
            //第四行
            myDictionary.Add(0x1D, "Z");    //Z
            myDictionary.Add(0x04, "A");    //A
            myDictionary.Add(0x16, "S");    //S
            myDictionary.Add(0x07, "D");    //D
            myDictionary.Add(0x09, "F");    //F
            myDictionary.Add(0x0A, "G");    //G
            myDictionary.Add(0x0B, "H");    //H
            myDictionary.Add(0x0D, "J");    //J
            myDictionary.Add(0x0E, "K");    //K
            myDictionary.Add(0x0F, "L");    //L
            myDictionary.Add(0x33, ";");    //;
            myDictionary.Add(0x34, "'");    //'
            myDictionary.Add(0x31, "＼");   //\|
            // 0x31 and 0x32 get the same display text, so the two codes render identically.
            myDictionary.Add(0x32, @"＼");    //#
            myDictionary.Add(0x28, "Enter");    //Enter
            myDictionary.Add(0x54, "NumPad/");    //Kpx
            //第五行
            myDictionary.Add(0xB2, "LAlt");    //LAlt
            myDictionary.Add(0x1B, "X");    //X
            myDictionary.Add(0x06, "C");    //C
            myDictionary.Add(0x19, "V");    //V
            myDictionary.Add(0x05, "B");    //B
            myDictionary.Add(0x11, "N");    //N
            myDictionary.Add(0x10, "M");    //M
            myDictionary.Add(0x36, ",");    //，
            myDictionary.Add(0x37, ".");    //.
            myDictionary.Add(0x38, "/");    ///
            myDictionary.Add(0xB5, "RShift");    //RShift
            myDictionary.Add(0x4C, "Delete");    //DEL
            myDictionary.Add(0x4D, "End");    //End
            myDictionary.Add(0x4E, "PD");    //PgDn
            myDictionary.Add(0x5F, "NumPad7");    //[Home]
            myDictionary.Add(0x60, "NumPad8");    //[Up]
            //第七行
            myDictionary.Add(0x2C, "Space");    //Space
            //第六行
            myDictionary.Add(0xB6, "RALT");    //RAlt
            myDictionary.Add(0xAC, "WIN");    //Win Logo
            myDictionary.Add(0x65, "APP");    //App
            myDictionary.Add(0xB4, "RCtrl");    //RCtrl
            myDictionary.Add(0x50, "Left");    //[Left]
            myDictionary.Add(0x5C, "NumPad4");    //[Left]
            myDictionary.Add(0x5D, "NumPad5");    //NumPad5
            myDictionary.Add(0x5E, "NumPad6");    //[Right]
            myDictionary.Add(0x57, "NumPad+");    //[+]
            myDictionary.Add(0x61, "NumPad9");    //[PgUp]
            myDictionary.Add(0x55, "NumPad*");    //[*]
            myDictionary.Add(0x58, "NumPadEnt");    //[Enter]
            myDictionary.Add(0x63, "NumPad.");    //[Del]
            myDictionary.Add(0x62, "NumPad0");    //[Ins]
            myDictionary.Add(0x4F, "Right");    //[Right]
            myDictionary.Add(0x51, "Down");    //[Down]
            myDictionary.Add(0x52, "Up");    //[Up]
            myDictionary.Add(0x59, "NumPad1");    //[End]
            myDictionary.Add(0x5A, "NumPad2");    //[Down]
            myDictionary.Add(0x5B, "NumPad3");    //[PgDn]
            myDictionary.Add(0x56, "NumPad-");    //[-]
            //第一行
            myDictionary.Add(0x29, "ESC");    //Esc
            myDictionary.Add(0x3A, "F1");    //F1

            myDictionary.Add(0xA5, "WINLk");    //WINLk

            myDictionary.Add(0xD5, "Prev");    //Prev
            myDictionary.Add(0xD3, "Pause");    //Pause
            myDictionary.Add(0xD6, "Next");    //Next

            myDictionary.Add(0x64, "|＼");    //\|
        }

        /// <summary>
        /// 键值转索引方法
        /// </summary>
        /// <param name="code">键值</param>
        /// <returns>索引</returns>
        public static byte CodeToIndex(byte code)
        {
            // Linear search for the first position holding code. A code that appears several times
            // returns its lowest position, and a missing code gives FindIndex's -1, which the byte
            // cast turns into 255. keycode_table must be assigned first, or FindIndex throws
            // ArgumentNullException.
            return (byte)Array.FindIndex(keycode_table, delegate(byte var) { return var == code; });   //FindIndex是找出键值对应的索引，其中keycode_table保存键值和索引的对应关系
        }
        #endregion
    }
    #endregion
}
