/*
 * Shows a keyboard picture whose key buttons reflect per-mode key assignments read from the HID
 * device. Device replies arrive as byte pairs in MacroNameList.myInfoData. GetInfoLoadKey walks
 * those pairs, and SetEntity sorts each pair by its entry number into one of five lists, one per
 * keyboard mode. When the device reports its mode through Mode_event, Mode takes that mode's list,
 * SetModeData hooks or unhooks the DrawUsing painter on matching buttons, and USBGetoneKeyText
 * turns an entry's ID into display text. GetKeyboardData packs the five lists back into one
 * ArrayList that is also stored on DeviceInfo.
 */
using System;
using System.ComponentModel;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using JALLAVAN.Properties;
using Common;
namespace JALLAVAN
{
    public partial class KeyBoardMain : UserControl
    {
        public CommonEntity com = new CommonEntity();
        public bool isKeyDown = false;
        public int CmdType = 0;
        /// <summary>
        /// Set by Mode from lastBtn.Tag and used there as a position in the current mode's list.
        /// </summary>
        public int Index =0;
        /// <summary>
        /// Mode reads this button's value and Tag to refresh one entry; while its value is 0, Mode
        /// skips that refresh.
        /// </summary>
        public ImageButton lastBtn = new ImageButton();
        public IntPtr _handle;
        public string DrverVer=string.Empty;
        public string KeyBoardVer = string.Empty;
        public FunctionFrom _KeyFunForm;
        public LightFrom _LightForm;
        public ProfileFrom _ProFileFrom;
        /// <summary>
        /// Five lists, one per keyboard mode, filled by SetEntity from entry numbers 0-127,
        /// 128-255, 256-383, 384-511 and 512-639 in that order.
        /// </summary>
        public List<CommonEntity> _CommEntitys1 = new List<CommonEntity>();
        public List<CommonEntity> _CommEntitys2 = new List<CommonEntity>();
        public List<CommonEntity> _CommEntitys3 = new List<CommonEntity>();
        public List<CommonEntity> _CommEntitys4 = new List<CommonEntity>();
        public List<CommonEntity> _CommEntitys5 = new List<CommonEntity>();
        public TabControlEx _myKeyPage;
        private Point MainPoint;
        private IContainer components = null;
        /// <summary>
        /// Width and Height are assigned after InitializeComponent so they override whatever size
        /// the designer code sets, and GrowOnly autosizing lets the control grow past that size but
        /// not shrink below it.
        /// </summary>
        public KeyBoardMain()
        {
           
            AutoScaleMode = AutoScaleMode.None;
            AutoSize = true;
            this.AutoSizeMode = AutoSizeMode.GrowOnly;
            this.AutoValidate = AutoValidate.Disable;
            InitializeComponent();
            Width=1001;
            Height= 661;
             
            // UserPaint with AllPaintingInWmPaint and OptimizedDoubleBuffer makes all painting
            // happen in WM_PAINT into an off-screen buffer, so buttons repainted by DrawUsing do
            // not flicker; UpdateStyles applies the new styles at once.
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            UpdateStyles();
            Refresh();
            
        }
        ~KeyBoardMain()
        {
  
        }   
        private void KeyBoardMain_Load(object sender, EventArgs e)
        {
            // The three MyXML profile calls run before setlan and SetKeyTest, so those two run
            // after the profile name, path and default profile have been loaded.
            MyXML.loadTheUsingProFileName();
            MyXML.getProfilePath();
            MyXML.GetDefaultProfile();
            setlan();
            SetKeyTest();
        }
        /// <summary>
        /// Picks the device picture from the device type and MyXML.Mylanguage and sets the version
        /// label for that type. Any language other than "Chinese" falls back to the English
        /// picture. A device type matching neither branch leaves both the picture and the label
        /// unchanged.
        /// </summary>
        public void GetLanToChangePic()
        {
            if (DeviceInfo._findHidBll._myHid._deviceType == HIDCommonClass.DeviceType.GK1050)
            {
               
                    switch (MyXML.Mylanguage)
                    {
                        case "Chinese":
                            this.pictureDecive.Image = Resources.GK1050_UI_中文界面;
                            break;
                        case "English":
                            this.pictureDecive.Image = Resources.GK1050_UI_英文界面;
                            break;
                        default:
                            this.pictureDecive.Image = Resources.GK1050_UI_英文界面;
                            break;
                    }
                   
                
                    this.labVer.Text = "V2.0";
            }
            else if (DeviceInfo._findHidBll._myHid._deviceType == HIDCommonClass.DeviceType.GK1100)
            {
                switch (MyXML.Mylanguage)
                {
                    case "Chinese":
                        this.pictureDecive.Image = Resources.GK1100_UI_中文界面;
                         break;
                    case "English":
                        this.pictureDecive.Image = Resources.GK1100_UI_英文界面;
                        break;
                    default:
                        this.pictureDecive.Image = Resources.GK1100_UI_英文界面;
                        break;
                }
                

                this.labVer.Text = "V1.0";
            }

        }
        /// <summary>
        /// Offers a firmware update only when all of these hold: the device is of the first checked
        /// type, its reported version equals one of the two compared values, and MyXML.IsUpdateTip
        /// returns true. The offer also needs a matching .dld file in the firmware folder under the
        /// application's startup path, named from what MyXML returns.
        /// </summary>
        public void IsKeyboardIsNew()
        {
            if (DeviceInfo._findHidBll._myHid._deviceType == HIDCommonClass.DeviceType.GK1050)
            {
            if (DeviceInfo._findHidBll._myHid.MouseVersion == 0x67 || DeviceInfo._findHidBll._myHid.MouseVersion == 0x6E)
            {
                if (MyXML.IsUpdateTip())
                {
                    string updateFile = string.Empty;
                    if (DeviceInfo._findHidBll._myHid._deviceType == HIDCommonClass.DeviceType.GK1050)
                    {
                        updateFile = Application.StartupPath.ToString() + "\\GK1050FW\\" + MyXML.GK1050LoadUpdateFileName()+".dld";
                    }
                    
                    // If the file is absent, nothing is shown and the method returns quietly.
                    if (System.IO.File.Exists(updateFile))
                    {
                        string newFw = this.ChangeMouseVersion(DeviceInfo._findHidBll._myHid.MouseVersion);
                        string tips = DeviceInfo.liCurrentLan[178];
                        // The localized tip text at index 178 carries a "#" placeholder, which is
                        // replaced by the version string built by ChangeMouseVersion.
                        tips = tips.Replace("#", newFw);
                        UpdateTipsFrom tipform = new UpdateTipsFrom(tips, DeviceInfo.liCurrentLan[116]);
                        // ShowDialog blocks until the tip is closed. Only an OK result opens the
                        // update form, which is shown modeless after AutoUpdate is called. The tip
                        // form is disposed for either result.
                        tipform.ShowDialog();
                        if (tipform.DialogResult == DialogResult.OK)
                        {
                            UpDateFrom _update = new UpDateFrom();
                            _update.AutoUpdate();
                            _update.Show();
                        }
                        tipform.Dispose();
                    }
                }
            }
            }
        }
        public void InitKeyBoard()
        {
            // Removing before adding keeps exactly one LoadKey subscription however often this is
            // called; in C#, removing a handler that was never attached does nothing.
            DeviceInfo._findHidBll._myHid.KeyRead_event -= LoadKey;
            DeviceInfo._findHidBll._myHid.KeyRead_event += LoadKey;
        }
        public void GetMode()
        {
            // Mode is subscribed before KeyMacroGetInfo(2) is sent, so a mode report raised during
            // that call already reaches Mode.
            DeviceInfo._findHidBll._myHid.Mode_event -= Mode;
            DeviceInfo._findHidBll._myHid.Mode_event += Mode;
            DeviceInfo._findHidBll.KeyMacroGetInfo(2);
            // Invoke runs the label and button updates on the control's own thread and waits for
            // them to finish.
            this.Invoke((EventHandler)delegate
            {            
                // Shows only the first three characters of the version string; a string shorter
                // than three characters makes Substring throw.
                labFW.Text = "F/W " + this.ChangeMouseVersion(DeviceInfo._findHidBll._myHid.MouseVersion).Substring(0, 3);
                if (DeviceInfo._findHidBll._myHid._deviceType == HIDCommonClass.DeviceType.GK1050)
                {
                    // On the first device type, btnDisable appears from version 115 upward, and
                    // BtnVison is hidden only when the version is exactly 100. On the second type
                    // both buttons are shown, and any other type leaves them as they were.
                    if (DeviceInfo._findHidBll._myHid.MouseVersion >= 115)
                        this.btnDisable.Visible = true;
                    else
                        this.btnDisable.Visible = false;


                    if (DeviceInfo._findHidBll._myHid.MouseVersion == 100)
                        this.BtnVison.Visible = false;
                    else
                        this.BtnVison.Visible = true;
                }

                else if (DeviceInfo._findHidBll._myHid._deviceType == HIDCommonClass.DeviceType.GK1100)
                {
                    this.BtnVison.Visible = true;
                    this.btnDisable.Visible = true;
                }
                
            });  
        }
        /// <summary>
        /// Clears both macro lists before sending the request, so data from an earlier read cannot
        /// mix with the next one. The request is a 64-byte buffer whose first three bytes are 6, 7
        /// and 2 and whose remaining bytes stay zero.
        /// </summary>
        public void KeyBoardData()
        {
            MacroNameList.myMacroName.Clear();
            MacroNameList.myInfoData.Clear();
            byte[] buf = new byte[64];
            buf[0] = 6;
            buf[1] = 7;
            buf[2] = 2;
            DeviceInfo._findHidBll._myHid.SendToDevice64(buf, false, 0);
        }
        public void GetInfoLoadKey()
        {
            // With no data, the five lists keep their previous contents.
            if (MacroNameList.myInfoData.Count > 0)
            {
                int j = 0;
                // This local counter is the entry number; the Index field is not touched here.
                int entry = 0;
                // Any exception stops the loop silently and leaves the lists partly filled. That
                // includes Convert.ToByte getting a value outside 0-255, or an odd item count
                // making j + 1 read past the end. For example, six items give entries 0, 1 and 2,
                // all in the first list.
                try
                {
                    // The lists are emptied first so each read replaces the stored assignments
                    // instead of appending to them.
                    _CommEntitys1.Clear();
                    _CommEntitys2.Clear();
                    _CommEntitys3.Clear();
                    _CommEntitys4.Clear();
                    _CommEntitys5.Clear();
                    while (j < MacroNameList.myInfoData.Count)
                    {
                        ReadData LoadKeyData = new ReadData();
                        LoadKeyData.buff1 = Convert.ToByte(MacroNameList.myInfoData[j]);
                        LoadKeyData.buff2 = Convert.ToByte(MacroNameList.myInfoData[j + 1]);
                        this.SetEntity(entry, LoadKeyData);
                        entry++;
                        j += 2;
                    }
                }
                catch (Exception)
                {
                }
            }
        }
        /// <summary>
        /// The entry number picks a list in bands of 128, and KeyBoradIndex is the number minus the
        /// band start; for example, 300 lands in the third list with KeyBoradIndex 44. Negative
        /// numbers and numbers of 640 or more add nothing. Because GetInfoLoadKey feeds numbers in
        /// ascending order from 0, each entry's position in its list equals its KeyBoradIndex.
        /// </summary>
        public void SetEntity(int Index,ReadData Data)
        {
            if (Index < 128)
            {
                CommonEntity node = new CommonEntity();
                node.UsingID = Data.buff1;
                // The checks below run in order, and a later match overwrites ComType. For
                // example, ID 0x16 with buff2 equal to 1 first becomes MouseKey in the below-129
                // branch and then KeyLetter.
                if (node.UsingID >= 0xB0 && node.UsingID <= 0xB9)
                {
                    node.ComType = CommonType.News;
                }
                if (node.UsingID >= 0x90 && node.UsingID <= 0xA0)
                {
                    node.ComType = CommonType.MediaKey;
                }
                if (node.UsingID == 0xfa)
                {
                    node.ComType = CommonType.MouseKey;
                    node.UsingData = Data.buff2;
                }
                if (node.UsingID == 0xa3 || node.UsingID == 0xaa
                    || node.UsingID == 0xa6 || node.UsingID == 0xa7)
                {
                    node.ComType = CommonType.KeyLetter;
                }
                if (node.UsingID == 0xa1 || node.UsingID == 0xa4
                    || node.UsingID == 0xa2)
                {
                    node.ComType = CommonType.MouseKey;
                }
                // Covers IDs 0 through 128. ID 0 passes through here, keeping buff2 as UsingData,
                // before the last check resets its ComType to None.
                if (node.UsingID < 129)
                {
                    node.UsingData = Data.buff2;
                    node.ComType = CommonType.MouseKey;
                    if (node.UsingID == 0x16 && Convert.ToInt32(Data.buff2) == 1)
                    {
                        node.ComType = CommonType.KeyLetter;
                    }
                }
                // In the first band, IDs 0xff, 0xfb and 0xfc all become Macro entries, with buff2
                // as the macro ID.
                if (node.UsingID == 0xff || node.UsingID == 0xfb || node.UsingID == 0xfc)
                {

                    node._myKeyBoardCmd.MacroID = Data.buff2;
                    node.UsingData = Data.buff2;
                    node.ComType = CommonType.Macro;
                }
                if (node.UsingID == 0xfe)
                {
                    node.NormalKey = Convert.ToByte(Data.buff2);
                    node.UsingData = Data.buff2;
                    node.ComType = CommonType.MouseKey;
                }
                if (node.UsingID == 0xfd)
                {
                    node.SpecialKey = Convert.ToByte(Data.buff2);
                    node.UsingData = Data.buff2;
                    node.ComType = CommonType.MouseKey;
                }
                if (node.UsingID == 0xc0)
                {
                    node.UsingData = Data.buff2;
                    node.ComType = CommonType.MouseKey;
                }
                if (node.UsingID == 0)
                {
                    node.ComType = CommonType.None;
                }
                node.KeyBoradIndex = Convert.ToByte(Index);
                _CommEntitys1.Add(node);
            }
            if(Index>=128 && Index<256)
            {
                // The other four bands set no ComType. Among the macro IDs they treat only 0xff as
                // a macro, so 0xfb and 0xfc keep just UsingID there.
                CommonEntity node = new CommonEntity();
                node.UsingID = Data.buff1;
                if (node.UsingID < 129)
                {
                    node.UsingData = Data.buff2;
                }
                if (node.UsingID == 0xff)
                {
                    node._myKeyBoardCmd.MacroID = Data.buff2;
                    node.UsingData = Data.buff2;
                }
                if (node.UsingID == 0xfe)
                {
                    node.NormalKey = Convert.ToByte(Data.buff2);
                    node.UsingData = Data.buff2;
                }
                if (node.UsingID == 0xfd)
                {
                    node.SpecialKey = Convert.ToByte(Data.buff2);
                    node.UsingData = Data.buff2;
                }
                node.KeyBoradIndex = Convert.ToByte(Index - 128);
                _CommEntitys2.Add(node);
            }
            if (Index >= 256 && Index < 384)
            {
                CommonEntity node = new CommonEntity();
                // Only this band also copies the ID into _myKeyBoardCmd.ID, and its macro test
                // reads that copy.
                node._myKeyBoardCmd.ID = node.UsingID = Data.buff1;
                if (node.UsingID < 129)
                {
                    node.UsingData = Data.buff2;
                }
                if (node._myKeyBoardCmd.ID == 0xff)
                {
                    node._myKeyBoardCmd.MacroID = Data.buff2;
                    node.UsingData = Data.buff2;
                }
                if (node.UsingID == 0xfe)
                {
                    node.NormalKey = Convert.ToByte(Data.buff2);
                    node.UsingData = Data.buff2;
                }
                if (node.UsingID == 0xfd)
                {
                    node.SpecialKey = Convert.ToByte(Data.buff2);
                    node.UsingData = Data.buff2;
                }
                node.KeyBoradIndex = Convert.ToByte(Index - 256);
                _CommEntitys3.Add(node);
            }
            if (Index >= 384 && Index < 512)
            {
                CommonEntity node = new CommonEntity();
                node.UsingID = Data.buff1;
                if (node.UsingID < 129)
                {
                    node.UsingData = Data.buff2;
                }
                if (node.UsingID == 0xff)
                {
                    node._myKeyBoardCmd.MacroID = Data.buff2;
                    node.UsingData = Data.buff2;
                }
                if (node.UsingID == 0xfe)
                {
                    node.NormalKey = Convert.ToByte(Data.buff2);
                    node.UsingData = Data.buff2;
                }
                if (node.UsingID == 0xfd)
                {
                    node.SpecialKey = Convert.ToByte(Data.buff2);
                    node.UsingData = Data.buff2;
                }
                node.KeyBoradIndex = Convert.ToByte(Index - 384);
                _CommEntitys4.Add(node);
            }
            if (Index >= 512 && Index < 640)
            {
                CommonEntity node = new CommonEntity();
                node.UsingID = Data.buff1;
                if (node.UsingID < 129)
                {
                    node.UsingData = Data.buff2;
                }
                if (node.UsingID == 0xff)
                {
                    node.UsingData = Data.buff2;
                    node._myKeyBoardCmd.MacroID = Data.buff2;
                }
                if (node.UsingID == 0xfe)
                {
                    node.NormalKey = Convert.ToByte(Data.buff2);
                    node.UsingData = Data.buff2;
                }
                if (node.UsingID == 0xfd)
                {
                    node.SpecialKey = Convert.ToByte(Data.buff2);
                    node.UsingData = Data.buff2;
                }
                node.KeyBoradIndex = Convert.ToByte(Index - 512);
                _CommEntitys5.Add(node);
            }
        }
        /// <summary>
        /// Returns display text for an entry's ID and may write NormalKey or SpecialKey back into
        /// the entity. Most IDs map to fixed positions in the current language list
        /// DeviceInfo.liCurrentLan, and a few map to fixed English words. IDs with no case and
        /// outside 1-127 return an empty string; 128, 139 and 185 are examples.
        /// </summary>
        public string USBGetoneKeyText(int KeyID, CommonEntity entity)
        {
            string str = string.Empty;
            switch (KeyID)
            {
                case 0x00:
                    // A zero KeyBoardCode gives empty text. Any other code is looked up in the
                    // dictionary, which throws if the code is absent.
                    if (entity.KeyBoardCode == 0)
                    {
                        str = "";
                    }
                    else
                    {
                        str = MG400BLL.KeyCodeIndex.myDictionary[entity.KeyBoardCode];
                    }
                    break;
                // 0x8B and 0x8D share localized text 83, and 135 and 137 share text 37 with 162.
                case 0x8B:
                        str = DeviceInfo.liCurrentLan[83];
                   
                    break;
                case 0x8D:
                        str = DeviceInfo.liCurrentLan[83];
                   
                    break;
                case 255:
                    MacroNameStruct structName = MacroNameList.myMacroName.Find(p => p.ID == entity.UsingData);
                    str = structName.Name;
                    break;

                case 254:
                    // Copies the stored byte into NormalKey so CombinedkeyToText can read it from
                    // the entity; case 253 does the same through SpecialKey.
                    entity.NormalKey = (byte)entity.UsingData;
                    str = DeviceInfo._findHidBll.CombinedkeyToText(entity, 0);
                    break;
                case 253:
                    entity.SpecialKey = (byte)entity.UsingData;
                    str = DeviceInfo._findHidBll.CombinedkeyToText(entity, 0);
                    break;
                case 129:
                    str = DeviceInfo.liCurrentLan[19];
                    break;
                case 130:
                    str = DeviceInfo.liCurrentLan[20];
                    break;
                case 131:
                    str = DeviceInfo.liCurrentLan[21];
                    break;
                case 132:
                    str = DeviceInfo.liCurrentLan[22];
                    break;
                case 133:
                    str = DeviceInfo.liCurrentLan[23];
                    break;
                case 134:
                    str = DeviceInfo.liCurrentLan[24];
                    break;
                case 135:
                    str = DeviceInfo.liCurrentLan[37];
                    break;
                case 136:
                    str = DeviceInfo.liCurrentLan[38];
                    break;
                case 137:
                    str = DeviceInfo.liCurrentLan[37];
                    break;
                case 138:
                    str = DeviceInfo.liCurrentLan[38];
                    break;
                case 140:
                    str = DeviceInfo.liCurrentLan[99];
                    break;
                case 144:
                    str = DeviceInfo.liCurrentLan[25];
                    break;
                case 145:
                    str = DeviceInfo.liCurrentLan[26];
                    break;
                case 146:
                    str = DeviceInfo.liCurrentLan[27];
                    break;
                case 147:
                    str = DeviceInfo.liCurrentLan[28];
                    break;
                case 148:
                    str = DeviceInfo.liCurrentLan[29];
                    break;
                case 149:
                    str = DeviceInfo.liCurrentLan[30];
                    break;
                case 150:
                    str = DeviceInfo.liCurrentLan[31];
                    break;
                case 160:
                    str = DeviceInfo.liCurrentLan[36];
                    break;
                case 161:
                    str = DeviceInfo.liCurrentLan[34];
                    break;
                case 162:
                    str = DeviceInfo.liCurrentLan[37];
                    break;
                case 163:
                    str = DeviceInfo.liCurrentLan[33];
                    break;
                case 164:
                    str = DeviceInfo.liCurrentLan[35];
                    break;
                case 165:
                    str = "Search";
                    break;
                case 166:
                    str = "Back";
                    break;
                case 167:
                    str = "Forward";
                    break;
                case 168:
                    str = "Stop";
                    break;
                case 169:
                    str = "Refresh";
                    break;
                case 170:
                    str = "Favorites";
                    break;
                case 176:
                    str = DeviceInfo.liCurrentLan[1];
                    break;
                case 177:
                    str = DeviceInfo.liCurrentLan[2];
                    break;
                case 178:
                    str = DeviceInfo.liCurrentLan[3];
                    break;
                case 179:
                    str = DeviceInfo.liCurrentLan[4];
                    break;
                case 180:
                    str = DeviceInfo.liCurrentLan[5];
                    break;
                case 181:
                    str = DeviceInfo.liCurrentLan[6];
                    break;
                case 182:
                    str = DeviceInfo.liCurrentLan[7];
                    break;
                case 183:
                    str = DeviceInfo.liCurrentLan[8];
                    break;
                case 184:
                    str = DeviceInfo.liCurrentLan[9];
                    break;
                case 192:
                    // Scans the whole link list, so when several links share the ID the last one
                    // wins. With no match, a fixed fallback string is used.
                    bool IsExist = false;
                    for (int k = 0; k < DeviceInfo.LinkList.Count; k++)
                    {
                        if (DeviceInfo.LinkList[k].ID == entity.UsingData)
                        {
                            str = DeviceInfo.LinkList[k].Name;
                            IsExist = true;
                        }
                    }
                    if(!IsExist)
                    {
                        str = "无功能";
                    }
                    break;
                // Here KeyID is never 0, which has its own case. IDs 1-127 are rendered as a
                // combined key through SpecialKey, and anything else keeps the empty string.
                default:
                    if (KeyID == 0x00)
                        str = MG400BLL.KeyCodeIndex.myDictionary[entity.KeyBoardCode];
                    else
                        if (KeyID > 0x00 && KeyID < 0x80)
                        {
                            entity.SpecialKey = (byte)entity.UsingData;
                            str = DeviceInfo._findHidBll.CombinedkeyToText(entity, 0);
                        }
                    break;
            }
            return str;
        }
        /// <summary>
        /// Sends a 64-byte packet made of 6, 6 and the pressed button's value, with zeros after. A
        /// value outside 0-255 makes Convert.ToByte throw.
        /// </summary>
        private void KeyboardMode5_MouseDown(object sender, MouseEventArgs e)
        {
            ImageButton btn = sender as ImageButton;
            byte KeyCode = Convert.ToByte(btn.value);
            byte[] buf = new byte[64];
            buf[0] = 0x6;
            buf[1] = 0x6;
            buf[2] = KeyCode;
            DeviceInfo._findHidBll._myHid.SendToDevice64(buf, false, 0);
        }
        public void Mode()
        {
            try
            {
                // The whole refresh runs on the control's thread through Invoke, and any exception
                // inside it is swallowed by the outer catch.
                this.Invoke((EventHandler)delegate
                {
                    // Each of the modes 1 to 5 redraws every key from its own list.
                    switch (DeviceInfo._findHidBll._myHid.KeyBoardMode)
                    {
                        case 1:
                            foreach (CommonEntity entity in _CommEntitys1)
                            {
                                SetModeData(entity);
                            }
                            break;
                        case 2:
                            foreach (CommonEntity entity in _CommEntitys2)
                            {
                                SetModeData(entity);
                            }
                            break;
                        case 3:
                            foreach (CommonEntity entity in _CommEntitys3)
                            {
                                SetModeData(entity);
                            }
                            break;
                        case 4:
                            foreach (CommonEntity entity in _CommEntitys4)
                            {
                                SetModeData(entity);
                            }
                            break;
                        case 5:
                            foreach (CommonEntity entity in _CommEntitys5)
                            {
                                SetModeData(entity);
                            }
                            break;
                    }
                    // lastBtn.Tag holds the KeyBoradIndex stored by SetModeData, and it is used as
                    // a list position. That works because positions equal KeyBoradIndex when lists
                    // come from GetInfoLoadKey. An index past the list end throws and is
                    // swallowed. In a mode outside 1-5, node stays a fresh entity that belongs to
                    // no list.
                    if (lastBtn.value != 0)
                    {
                        Index = Convert.ToInt32(lastBtn.Tag);
                        CommonEntity node = new CommonEntity();
                        switch (DeviceInfo._findHidBll._myHid.KeyBoardMode)
                        {
                            case 1:
                                node = _CommEntitys1[Index];
                                break;
                            case 2:
                                node = _CommEntitys2[Index];
                                break;
                            case 3:
                                node = _CommEntitys3[Index];
                                break;
                            case 4:
                                node = _CommEntitys4[Index];
                                break;
                            case 5:
                                node = _CommEntitys5[Index];
                                break;
                        }
                        // Updates the stored entry with the button's code, its mapped index and
                        // freshly built text, then clears the button's normal image. Invalidate
                        // then repaints the control.
                        node.KeyBoardCode = lastBtn.value;
                        node.KeyBoradIndex = MG400BLL.KeyCodeIndex.CodeToIndex((byte)lastBtn.value);
                        node.UsingText = USBGetoneKeyText(node.UsingID, node);
                        lastBtn.NormalImage = null;
                    }
                    this.Invalidate();
                });
            }
            catch (Exception)
            {

            }
        }
        public  ArrayList GetKeyboardData()
        {
            ArrayList li = new ArrayList();
            // Packs the lists strictly in order one to five, matching the band order SetEntity
            // uses when reading.
            for (int ii = 1; ii <= 5; ii++)
            {
                switch (ii)
                {
                    case 1:
                            PackRelatonData(li, _CommEntitys1);
                        break;
                    case 2:
                            PackRelatonData(li, _CommEntitys2);
                        break;
                    case 3:
                            PackRelatonData(li, _CommEntitys3);
                        break;
                    case 4:
                            PackRelatonData(li, _CommEntitys4);
                        break;
                    case 5:
                            PackRelatonData(li, _CommEntitys5);
                    break;
                }
            }
            // The same ArrayList instance is stored on DeviceInfo and returned, so changes through
            // either reference are seen by both.
            DeviceInfo.KeyboardReatonDateList = li;
            return li;
        }
        /// <summary>
        /// Checks only the control's direct children. Every ImageButton whose code maps to the
        /// entry's KeyBoradIndex gets that index in its Tag, so several buttons can match one
        /// entry. DrawUsing is attached only for a nonzero UsingID, and it is removed first so a
        /// button never gets it twice; a zero ID just removes it.
        /// </summary>
        public void SetModeData(CommonEntity entity)
        {
            foreach (Control control in this.Controls)
            {
                if (control is ImageButton)
                {
                    ImageButton btn = control as ImageButton;
                    int keyIndex = MG400BLL.KeyCodeIndex.CodeToIndex((byte)btn.value);
                    if (keyIndex == entity.KeyBoradIndex)
                    {
                        btn.Tag = entity.KeyBoradIndex;
                        if (entity.UsingID != 0)
                        {
                            btn.Paint -= new PaintEventHandler(this.DrawUsing);
                            btn.Paint += new PaintEventHandler(this.DrawUsing);
                        }
                        else
                        {
                            btn.Paint -= new PaintEventHandler(this.DrawUsing);
                        }
                    }
                }
            }
        }
    }
}
