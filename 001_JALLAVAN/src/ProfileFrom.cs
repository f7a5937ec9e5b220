/*
 * Shows the keyboard profiles kept as XML files in a borderless window, and lets the user create,
 * rename, import, export, delete and apply them. Loading fills the name list _myArrayList from
 * MyXML.ReadProfile and mirrors it into listBoxProfile. Each later change touches the file on
 * disk, _myArrayList, the list box and the XML name list together, so the four stay in step.
 * Applying sends the device a reset, reads the chosen file into KeyboardRelationList and
 * KeyboardDatalist, and sends relation data at once when there are no macros. When macros exist, a
 * background thread uploads them chunk by chunk, paced by device events that set CanSend, and
 * IsApply blocks a second apply until that thread finishes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Common;

namespace JALLAVAN
{
    public class ProfileFrom : Form
    {
        #region 变量
        private Bitmap bmp;
        private Graphics g;
        public String Title = String.Empty;
        String Mytiptext = String.Empty;
        public string profilePath = String.Empty;
        // 配置档名稱的List
        List<String> _myArrayList = new List<String>();
        // 配置档 巨集的List
        public ArrayList KeyboardRelationList = new ArrayList();
        /// <summary>
        /// One entry per macro: item 0 is the macro ID, item 1 the power type, item 2 the size, and
        /// items 3 onward the data, of which items 3 to 31 also hold the name bytes.
        /// </summary>
        List<ArrayList> KeyboardDatalist = new List<ArrayList>();
        /// <summary>
        /// Upload thread started by BtnApply_Click; it runs DownMacro.
        /// </summary>
        public Thread myKeyboardsave;
        /// <summary>
        /// Index into KeyboardDatalist of the macro being uploaded; reset to 0 on apply and
        /// advanced by DownMacro after each finished macro.
        /// </summary>
        public int MacroCount = 0;
        int Index = 0;
        /// <summary>
        /// Count of the current macro's bytes already packed; GetMacroAllow resets it to 0 and
        /// DownMacro adds each packet's length.
        /// </summary>
        int offset = 0;
        /// <summary>
        /// Address the device expects next: DataAccess for the first chunk and LastAccess for later
        /// ones; a chunk goes out only when its computed address matches.
        /// </summary>
        int rec_addr = 0;
        /// <summary>
        /// Keeps the DownMacro loop running; set before the upload starts and cleared after the
        /// last macro.
        /// </summary>
        bool issend = false;
        /// <summary>
        /// Set by the device events through CanSendMacro and cleared by DownMacro as it uses it, so
        /// one event lets one chunk go out.
        /// </summary>
        public bool CanSend = false;
        /// <summary>
        /// True while an apply is in progress; BtnApply_Click returns at once while it is set.
        /// </summary>
        bool IsApply = false;
        #endregion


        #region 构造
        public ProfileFrom()
        {
            InitializeComponent();
        }

        public ProfileFrom(string tiptxt)
            : this()
        {
            Mytiptext = tiptxt;
        }

        ~ProfileFrom()
        {

        }
        #endregion

        #region 窗体加载、事件
        private void Other_Load(object sender, EventArgs e)
        {
            // The property is static, so this turns the cross-thread check off for every control
            // in the application, not only for this form.
            Control.CheckForIllegalCrossThreadCalls = false;
            getpath();
            // loadTheProfile selects the item named by DeviceInfo.UsingProFlie, so that value must
            // already be set when the form loads.
            loadTheProfile();
            setlan();
            // A wheel turn over the list moves focus to ProfileBar, so the custom scroll bar takes
            // the wheel and the form is repainted.
            listBoxProfile.MouseWheel += new MouseEventHandler(this._BindControl_MouseWheel);

        }

        public void _BindControl_MouseWheel(object sender, MouseEventArgs e)
        {
            ProfileBar.Focus();
            Invalidate();
        }

        /// <summary>
        /// 读取配置档路径
        /// </summary>
        public void getpath()
        {
            // Picks the per-user profile folder or the shared one, depending on the result of
            // MyXML.StIsHighSystemVersion.
            if (MyXML.StIsHighSystemVersion())
            {
                profilePath = MyXML.UserProFileDir;
            }
            else
            {
                profilePath = MyXML.ProFileDir;
            }
        }


        /// <summary>
        /// 读取配置档名称
        /// </summary>
        public void loadTheProfile()
        {
            _myArrayList.Clear();
            // The list object is replaced by the one read from XML, and each name in it then
            // becomes one ListBoxItem, in the same order.
            _myArrayList = MyXML.ReadProfile();

            for (int i = 0; i < _myArrayList.Count; i++)
            {
                ListBoxItem item = new ListBoxItem();
                item.Title = _myArrayList[i];
                listBoxProfile.Items.Add(item);
            }

            SetListBoxSelectindex();
            this.ProfileBar.Maximum = this.listBoxProfile.Items.Count;
            // Thumb size is the number of visible rows: a 396-pixel list with 28-pixel rows gives
            // 396 / 28 = 14.
            this.ProfileBar.ThumbHeight = this.listBoxProfile.Height / this.listBoxProfile.ItemHeight;//控制滑块占滚动条的比例
            this.ProfileBar.Value = this.ProfileBar.Maximum;
        }

        public void SetListBoxSelectindex()
        {
            // Drops the last four characters, the ".xml" extension, so "Profile3.xml" becomes
            // "Profile3"; UsingProFlie must therefore be at least four characters long.
            string myNowPf = DeviceInfo.UsingProFlie.Substring(0, DeviceInfo.UsingProFlie.Length - 4);
            for (int i = 0; i < this.listBoxProfile.Items.Count; i++)
            {
                ListBoxItem myitem1 = (ListBoxItem)this.listBoxProfile.Items[i];
                if (myitem1.Title == myNowPf)
                {
                    listBoxProfile.SelectedIndex = i;
                }
            }

            // 标记目前选取的profile
            foreach (ListBoxItem myitem in this.listBoxProfile.Items)
            {
                // The loop reads SelectedItem, so one item must be selected by now; only the item
                // whose title equals it gets the check mark.
                if (myitem.Title == (this.listBoxProfile.SelectedItem as ListBoxItem).Title)
                    myitem.CheckImage = true;
                else
                    myitem.CheckImage = false;
            }

            this.listBoxProfile.Invalidate();
        }


        /// <summary>
        /// 鼠标按下窗体位移
        /// </summary>
        private void Other_MouseDown(object sender, MouseEventArgs e)
        {
            if (MouseButtons.Left == e.Button)
            {
                // Capture is released first so that the system command sent next can take over the
                // mouse and drag the borderless form.
                CommonClass.ReleaseCapture();
                CommonClass.SendMessage(Handle, 0x0112, 0xF011, 0);
            }
        }
        //关闭
        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
        private void imageButton1_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnClose_Click_1(object sender, EventArgs e)
        {
            this.Hide();
        }

        private void pictureBoxEx1_Click(object sender, EventArgs e)
        {
            this.Hide();
        }

        private void ProfileFrom_KeyDown(object sender, KeyEventArgs e)
        {
            // Alt+F4 is consumed and the form hidden, the same as the close button.
            if (e.KeyCode == Keys.F4 && e.Alt)
            {
                e.Handled = true;
                this.Hide();
            }
        }

        private void listBoProfile_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F4 && e.Alt)
            {
                e.Handled = true;
                this.Hide();
            }
        }


        #endregion

        #region  新建
        private void btnAdd_Click(object sender, EventArgs e)
        {
            // Creation is allowed only while the list holds at most 29 profiles, so there are
            // never more than 30.
            if (!(listBoxProfile.Items.Count > 29))
            {
                string profileName = string.Empty;
                profileName = SetNewProFileName();
                // New profiles start as a copy of the default profile file; File.Copy without
                // overwrite throws if a file with that name already exists.
                File.Copy(DeviceInfo.defaultProfile, DeviceInfo.ProfilePath + @"\" + profileName + ".xml");
                ListBoxItem newfile = new ListBoxItem();
                newfile.Title = profileName;
                listBoxProfile.Items.Add(newfile);
                this._myArrayList.Add(newfile.Title);
                // The name is added to _myArrayList and to the XML name list, so both match the
                // list box.
                MyXML.WrieProfile(newfile.Title);
                // The new profile, last in the list, becomes the selected one.
                listBoxProfile.SelectedIndex = listBoxProfile.Items.Count - 1;

                this.ProfileBar.Maximum = this.listBoxProfile.Items.Count;
                this.ProfileBar.ThumbHeight = this.listBoxProfile.Height / this.listBoxProfile.ItemHeight;
                this.ProfileBar.Value = this.ProfileBar.Maximum;
            }
            else
            {
                // Message texts come from the language table DeviceInfo.liCurrentLan by index; 116
                // is the title used by every message box in this form.
                string title = DeviceInfo.liCurrentLan[116];
                string message = DeviceInfo.liCurrentLan[120];
                Msgtitle msgtitle = new Msgtitle(message, title, false);
                msgtitle.ShowDialog();
            }
        }
        #endregion

        #region  修改名称

        private void listBoxProfile_DoubleClick(object sender, EventArgs e)
        {
            if (this.listBoxProfile.SelectedItem != null)
            {
                string txtOld = (this.listBoxProfile.SelectedItem as ListBoxItem).Title;
                MyMessageBox edit = new MyMessageBox(DeviceInfo.liCurrentLan[121], txtOld);

                edit.TopMost = true;
                edit.ShowDialog();

                // A cancelled dialog or an empty name changes nothing.
                if (edit.DialogResult == DialogResult.OK && !string.IsNullOrEmpty(edit.TxtValue))
                {
                    string txtNew = edit.TxtValue;
                    // Other profiles' names are compared without case, as the file system compares
                    // file names; only the profile's own name may change its case.
                    if (this._myArrayList.Exists(name => name == txtNew || name != txtOld && string.Equals(name, txtNew, StringComparison.OrdinalIgnoreCase)))
                    {
                        // Example with Profile1 and Profile2: renaming Profile1 to profile1
                        // passes, profile2 is refused, and entering the unchanged Profile1 also
                        // lands here, because the exact match includes the profile itself.
                        Msgtitle msgtitle = new Msgtitle(DeviceInfo.liCurrentLan[122], DeviceInfo.liCurrentLan[116]);
                        msgtitle.TopMost = true;
                        msgtitle.ShowDialog();
                    }
                    else
                    {
                        // 更改文件名
                        File.Move(DeviceInfo.ProfilePath + @"\" + txtOld + ".xml", DeviceInfo.ProfilePath + @"\" + txtNew + ".xml");
                        (this.listBoxProfile.SelectedItem as ListBoxItem).Title = edit.TxtValue;
                        // The old name is still in _myArrayList at this point, so FindIndex finds
                        // its slot and the new name replaces it in place.
                        int index = this._myArrayList.FindIndex(name => name == txtOld);
                        this._myArrayList[index] = txtNew;
                        // 更改XML 的Value
                        MyXML.UpdateList(_myArrayList);
                        listBoxProfile.Invalidate();

                        // When the renamed profile is the active one, both the stored active name
                        // and DeviceInfo.UsingProFlie follow the new name.
                        if (DeviceInfo.UsingProFlie == (txtOld + ".xml"))
                        {
                            MyXML.changetheUsingProfile(txtNew);
                            DeviceInfo.UsingProFlie = txtNew + ".xml";
                        }
                    }
                }
            }
        }



        public string SetNewProFileName()
        {
            // Returns the lowest free "ProfileN" name by trying N = 0, 1, 2 and so on against
            // every existing name.
            string profileName = string.Empty;
            int index = 0;
            // Sort reorders _myArrayList in place, but the list box items keep their order.
            this._myArrayList.Sort();
            bool have = false;
            // Count + 1 candidates are tried against Count names, so one is always free. Example:
            // with Profile0, Profile1 and Custom, Profile0 and Profile1 are taken and Profile2 is
            // returned.
            for (int i = 0; i < this._myArrayList.Count + 1; i++)
            {
                profileName = "Profile" + index.ToString();
                foreach (string varName in this._myArrayList)
                {
                    if (varName == profileName)
                    {
                        have = true;
                    }
                }
                if (have)
                {
                    index++;
                    have = false;
                }
                else
                {
                    return profileName;
                }
            }
            // Reached only when the list loop ends without a return, which the candidate count
            // above rules out.
            return profileName;
        }
        #endregion

        #region 导入 导出

        private void btnOut_Click(object sender, EventArgs e)
        {
            ListBoxItem selectedItem = (ListBoxItem)this.listBoxProfile.SelectedItem;
            string fullname = string.Empty;
            string filename = string.Empty;
            string nameWithoutExtension = string.Empty;

            SaveFileDialog file = new SaveFileDialog();
            file.FileName = null;
            file.Filter = "(*.xml)|*.xml";
            file.Title = DeviceInfo.liCurrentLan[123];
            file.RestoreDirectory = true;

            if (file.ShowDialog() == DialogResult.OK)
            {
                fullname = file.FileName;
                filename = System.IO.Path.GetFileName(fullname);
                nameWithoutExtension = System.IO.Path.GetFileNameWithoutExtension(fullname);
                // The selected profile file is copied to the chosen path, overwriting an existing
                // file there.
                File.Copy(DeviceInfo.ProfilePath + @"\" + selectedItem.Title + ".xml", fullname,true);
            }
        }


        private void btnLogin_Click(object sender, EventArgs e)
        {
            // Import is allowed while the list holds fewer than 30 entries, as for a new profile.
            if (listBoxProfile.Items.Count < 30)
            {
                OpenFileDialog file = new OpenFileDialog();
                file.Filter = "(*.xml)|*.xml";
                file.Title = DeviceInfo.liCurrentLan[118];
                file.RestoreDirectory = true;

                if (file.ShowDialog() == DialogResult.OK)
                {
                    string fullname = file.FileName;
                    string filename = Path.GetFileNameWithoutExtension(fullname);

                    // Names are compared without case because the file is copied into the same
                    // profile folder as the existing ones.
                    if (_myArrayList.Exists(name => string.Equals(name, filename, StringComparison.OrdinalIgnoreCase)))
                    {
                        string title = DeviceInfo.liCurrentLan[116];
                        string message = DeviceInfo.liCurrentLan[124];
                        Msgtitle msgtitle = new Msgtitle(message, title, false);
                        msgtitle.ShowDialog();
                    }
                    else
                    {
                        // Only files that MyXML.ReadIsKeyboardProflie accepts are imported; any
                        // other file is left out without a message.
                        bool IsKeyboardproflie = MyXML.ReadIsKeyboardProflie(fullname);

                        if (IsKeyboardproflie)
                        {
                            File.Copy(fullname, DeviceInfo.ProfilePath + @"\" + filename + ".xml");
                            ListBoxItem newfile = new ListBoxItem();
                            newfile.Title = filename;
                            listBoxProfile.Items.Add(newfile);

                            this._myArrayList.Add(filename);
                            MyXML.WrieProfile(filename);
                            // Unlike btnAdd, this updates only the scroll bar range and thumb; the
                            // selection and the scroll position stay where they were.
                            this.ProfileBar.Maximum = this.listBoxProfile.Items.Count;
                            this.ProfileBar.ThumbHeight = this.listBoxProfile.Height / this.listBoxProfile.ItemHeight;
                        }
                    }
                }
            }
        }
        #endregion

        #region 删除
        private void btndel_Click(object sender, EventArgs e)
        {
            // The last remaining profile cannot be deleted.
            if (listBoxProfile.Items.Count <= 1)
            {
                string title = DeviceInfo.liCurrentLan[116];
                string message = DeviceInfo.liCurrentLan[119];
                Msgtitle msg = new Msgtitle(message, title, false);
                msg.ShowDialog();
            }
            else
            {
                //删除profile
                ListBoxItem myitem = (ListBoxItem)this.listBoxProfile.SelectedItem;
                string nowName = myitem.Title;
                string nowPf = DeviceInfo.UsingProFlie.Substring(0, DeviceInfo.UsingProFlie.Length - 4);

                // The active profile cannot be deleted; the user is told instead.
                if (nowName == nowPf)
                {
                    string title = DeviceInfo.liCurrentLan[116];
                    string message = DeviceInfo.liCurrentLan[125];
                    Msgtitle msgtitle = new Msgtitle(message, title, false);
                    msgtitle.ShowDialog();
                }
                else
                {
                    string title = DeviceInfo.liCurrentLan[29];
                    string message = DeviceInfo.liCurrentLan[29] + "'" + nowName + "'";
                    Msgtitle msgtitle = new Msgtitle(message, title);
                    // The file is deleted only after the user confirms in the dialog.
                    if (msgtitle.ShowDialog() == DialogResult.OK)
                    {
                        string delfile = DeviceInfo.ProfilePath + @"\" + nowName + ".xml";
                        File.Delete(delfile);
                        this._myArrayList.Remove(nowName);

                        // 更新 XML 的ProfileName
                        MyXML.UpdateList(_myArrayList);
                        this.listBoxProfile.Items.Remove(this.listBoxProfile.SelectedItem);

                        this.ProfileBar.Maximum = this.listBoxProfile.Items.Count;
                        this.ProfileBar.ThumbHeight = this.listBoxProfile.Height / this.listBoxProfile.ItemHeight;
                        this.ProfileBar.Value = ProfileBar.Maximum;

                        // After removal the last item becomes selected, so SelectedItem is set for
                        // the next action.
                        this.listBoxProfile.SelectedIndex = this.listBoxProfile.Items.Count - 1;
                        listBoxProfile.Focus();
                    }
                }
            }
        }

        #endregion

        #region  应用配置档
        private void BtnApply_Click(object sender, EventArgs e)
        {
            if (IsApply)
            {
                return;
            }
            // Removing a handler that is not attached does nothing, so unsubscribing first means
            // each handler is attached exactly once, however many times the user applies a
            // profile.
            DeviceInfo._findHidBll._myHid.Power_event -= new HIDCommonClass.GetPower(CanSendMacro);
            DeviceInfo._findHidBll._myHid.down_event -= new HIDCommonClass.MacroDown(CanSendMacro);
            ListBoxItem myitem = (ListBoxItem)this.listBoxProfile.SelectedItem;
            String selectPf = myitem.Title;
            String nowPf = DeviceInfo.UsingProFlie.Substring(0, DeviceInfo.UsingProFlie.Length - 4);
            // Applying the profile that is already active only shows a message.
            if (selectPf == nowPf)
            {
                string msgtitle1 = DeviceInfo.liCurrentLan[116];
                string msginfo = DeviceInfo.liCurrentLan[126];
                Msgtitle msg = new Msgtitle(msginfo, msgtitle1, false);
                msg.ShowDialog();
            }
            else
            {
                DeviceInfo.IsSelectFromMain = true;
                IsApply = true;
                // Both device events run CanSendMacro, which only sets CanSend; DownMacro reacts
                // to that flag.
                DeviceInfo._findHidBll._myHid.Power_event += new HIDCommonClass.GetPower(CanSendMacro);
                DeviceInfo._findHidBll._myHid.down_event += new HIDCommonClass.MacroDown(CanSendMacro);
                byte[] resetCommand = new byte[64];
                resetCommand[0] = 6;
                resetCommand[1] = 8;
                resetCommand[2] = 2;
                // The same 64-byte command is sent twice, its third byte first 2 and then 1, with
                // a 150 ms pause between the two sends.
                DeviceInfo._findHidBll._myHid.SendToDevice64(resetCommand, false, 0);

                System.Threading.Thread.Sleep(150);

                resetCommand[2] = (byte)1;
                DeviceInfo._findHidBll._myHid.SendToDevice64(resetCommand, false, 0);

                // Set before the worker starts, so that its loop keeps running until the last
                // macro is done.
                issend = true;
                System.Threading.Thread.Sleep(120);
                // The macro name lists and both data lists are emptied so that the profile read
                // next fills fresh ones.
                MacroNameList.myInfoData.Clear();
                MacroNameList.myMacroData.Clear();
                MacroNameList.myMacroName.Clear();
                KeyboardRelationList.Clear();
                KeyboardDatalist.Clear();
                MacroCount = 0;
                string deviceType = string.Empty;
                int lightType = 0;

                // 读取配置档
                string profilePathAll = DeviceInfo.ProfilePath + @"\" + selectPf + ".xml";
                // UsingProFlie is switched to the selected profile before its file is read.
                DeviceInfo.UsingProFlie = selectPf + ".xml";
                // Fills KeyboardRelationList and KeyboardDatalist by reference; deviceType and
                // lightType are not used after this call.
                MyXML.ReadMouseConfigure(profilePathAll, ref KeyboardRelationList, ref KeyboardDatalist, ref deviceType, ref lightType);
                MyXML.changetheUsingProfile(selectPf);
                // Cleared so that the worker sends nothing until a device event arrives after
                // GetMacroAllow.
                CanSend = false;

                // 下载MACRO
                if (KeyboardDatalist.Count != 0)
                {
                    myKeyboardsave = new Thread(new ThreadStart(DownMacro));
                    // A background thread does not keep the process alive when the application
                    // exits.
                    myKeyboardsave.IsBackground = true;
                    myKeyboardsave.Start();
                }

                if (KeyboardDatalist.Count != 0)
                {
                    // Asks the device, through MacroPower, to accept the first macro; the thread
                    // is already polling CanSend when the answering event comes.
                    GetMacroAllow();
                }

                if (KeyboardDatalist.Count == 0)
                {
                    // Without macros the relation data is sent here, on the UI thread; otherwise
                    // DownMacro sends it after the last macro.
                    sendRelationData(KeyboardRelationList);
                }

                // 刷新应用程序List
                DeviceInfo.myprogramList = MyXML.LoadProgramInXMl(DeviceInfo.ProfilePath + @"\" + DeviceInfo.UsingProFlie);
                // Without macros the apply is complete here, so the message and the check mark are
                // shown at once.
                if (KeyboardDatalist.Count == 0)
                {
                    string msgtitle1 = DeviceInfo.liCurrentLan[116];
                    string msginfo = DeviceInfo.liCurrentLan[127];
                    Msgtitle msg = new Msgtitle(msginfo, msgtitle1, false);
                    msg.ShowDialog();
                    foreach (ListBoxItem myitem1 in this.listBoxProfile.Items)
                    {
                        if (myitem1.Title == (this.listBoxProfile.SelectedItem as ListBoxItem).Title)
                            myitem1.CheckImage = true;
                        else
                            myitem1.CheckImage = false;
                    }
                    IsApply = false;
                }
                // While macros are being sent the guard stays set; the worker clears it when the
                // last macro is done.
                IsApply = KeyboardDatalist.Count != 0;
                this.listBoxProfile.Invalidate();
                listBoxProfile.Focus();
            }
        }

        public void CanSendMacro()
        {
            CanSend = true;
        }
        /// <summary>
        /// Polls CanSend in a loop; each signal sends one packet of up to 58 data bytes laid out as
        /// 6, 2, macro ID, address high byte, address low byte, length, then the data (6 + 58 =
        /// 64).
        /// </summary>
        public void DownMacro()
        {
            while (issend)
            {
                if (CanSend)
                {
                    CanSend = false;
                    try
                    {

                        // End stays true while a macro is uploading and is set back to false after
                        // its closing empty packet.
                        DeviceInfo._findHidBll._myHid.End = true;
                        int addr = 0;
                        int namelen = 0;
                        byte[] bNamedata = new byte[30];
                        byte[] packet = new byte[64];
                        packet[0] = 6;
                        packet[1] = 2;
                        packet[2] = (byte)Convert.ToInt32(KeyboardDatalist[MacroCount][0]);
                        ArrayList myMacroData = new ArrayList();
                        // The bytes sent are the power type followed by items 3 onward; the size
                        // in item 2 is not sent.
                        myMacroData.Add(KeyboardDatalist[MacroCount][1]);
                        for (int j = 3; j < KeyboardDatalist[MacroCount].Count; j++)
                        {
                            myMacroData.Add(KeyboardDatalist[MacroCount][j]);
                            // Items 3 to 31, 29 bytes, are also copied into the name buffer.
                            if (j < 32)
                            {
                                bNamedata[namelen] = Convert.ToByte(KeyboardDatalist[MacroCount][j]);
                                namelen++;
                            }
                        }
       
                        string name = ByteTOWore(bNamedata);
                        if (offset == 0)
                        {
                            rec_addr = DeviceInfo._findHidBll._myHid.DataAccess;
                        }
                        else
                        {
                            rec_addr = DeviceInfo._findHidBll._myHid.LastAccess;
                        }

                        // Example with 130 data bytes: offsets 0, 58 and 116 give lengths 58, 58
                        // and 14, then offset 130 gives length 0. A macro's data is therefore
                        // always followed by an empty packet.
                        if (offset + 58 > myMacroData.Count)
                        {
                            packet[5] = (byte)(myMacroData.Count - offset);
                        }
                        else
                        {
                            packet[5] = 58;
                        }

                        for (Index = 0; Index < packet[5]; Index++)
                        {
                            packet[Index + 6] = (byte)Convert.ToInt16(myMacroData[Index + offset]);
                        }
                        // The address goes out in big-endian order: DataAccess 0x0100 with offset
                        // 58 gives 0x013A, which is packed as 0x01, 0x3A; only the low 16 bits are
                        // kept.
                        addr = DeviceInfo._findHidBll._myHid.DataAccess + offset;
                        packet[3] = (byte)(addr >> 8);
                        packet[4] = (byte)(addr);
                        if (addr == rec_addr)
                        {
                            DeviceInfo._findHidBll._myHid.SendToDevice64(packet, false, 0);
                            Thread.Sleep(50);
                            // A zero-length packet means this macro is complete, so its name entry
                            // is recorded and the next macro is started.
                            if (packet[5] == 0)
                            {
                                DeviceInfo._findHidBll._myHid.End = false;
                                MacroNameStruct myName = new MacroNameStruct();
                                myName.MacroID = Convert.ToInt32(KeyboardDatalist[MacroCount][0]);
                                myName.PowerType = Convert.ToInt32(KeyboardDatalist[MacroCount][1]);
                                myName.Size = Convert.ToInt32(KeyboardDatalist[MacroCount][2]);
                                myName.Name = name;
                                // Each finished macro adds one entry to MacroNameList.myMacroName,
                                // holding its ID, power type, size and decoded name.
                                MacroNameList.myMacroName.Add(myName);
                                CanSend = false;
                                MacroCount++;
                                if (MacroCount == KeyboardDatalist.Count)
                                {
                                    // Clearing issend ends the loop; the relation data is then
                                    // sent from this worker thread.
                                    issend = false;
                                    sendRelationData(KeyboardRelationList);

                                    EventHandler myinvokevoid = null;
                                    myinvokevoid += new EventHandler(delegate(object param0, EventArgs param1)
                                    {
                                        string header = DeviceInfo.liCurrentLan[116];
                                        string content = DeviceInfo.liCurrentLan[127];
                                        Msgtitle msgBox = new Msgtitle(content, header, false);
                                        msgBox.TopMost = true;
                                        msgBox.ShowDialog();
                                        IsApply = false;
                                        foreach (ListBoxItem myitem in listBoxProfile.Items)
                                        {
                                            if (myitem.Title == (listBoxProfile.SelectedItem as ListBoxItem).Title)
                                                myitem.CheckImage = true;
                                            else
                                                myitem.CheckImage = false;
                                        }
                                        listBoxProfile.Invalidate();
                                        listBoxProfile.Focus();
                                    });
                                    // Invoke runs the message box and list update on the UI thread
                                    // and blocks this thread until they return; IsApply is cleared
                                    // there.
                                    this.Invoke(myinvokevoid);
                                    return;
                                }
                                else if (MacroCount < KeyboardDatalist.Count)
                                {
                                    // GetMacroAllow resets offset to 0 and asks the device to
                                    // accept the next macro.
                                    GetMacroAllow();
                                }
                            }
                        }
                        else
                        {
                            DeviceInfo._findHidBll._myHid.MouseEnd = false;
                        }

                        // Moves past the bytes just packed; a zero-length packet leaves offset
                        // unchanged.
                        offset += packet[5];
                    }
                    catch (Exception)
                    {
                    }
                }
            }
        }
        /// <summary>
        /// Sends the relation bytes in packets laid out as 6, 9, offset high byte, offset low byte,
        /// length, then up to 59 bytes (5 + 59 = 64), waiting 85 ms after each packet.
        /// </summary>
        public void sendRelationData(ArrayList _RelationData)
        {
            int length;
            int alldataval = _RelationData.Count;
            int addval = 0;
            do
            {
                byte[] Newdata = new byte[64];
                Newdata[0] = 6;
                Newdata[1] = 9;
                Newdata[2] = (byte)(addval >> 8);
                Newdata[3] = (byte)(addval);
                // Example with 130 bytes: the lengths are 59, 59, 12 and then 0. An empty list
                // sends the zero-length packet straight away.
                if ((addval + 59) < alldataval)
                {
                    length = 59;
                }
                else
                {
                    length = alldataval - addval;
                }
                Newdata[4] = (byte)(length);

                for (int i = 0; i < length; i++)
                {
                    Newdata[i + 5] = Convert.ToByte(_RelationData[addval + i]);
                }
                DeviceInfo._findHidBll._myHid.SendToDevice64(Newdata, false, 0);
                Thread.Sleep(85);
                addval += length;
                // The zero-length packet has already gone out; one second later the closing
                // command 6, 7, 3 follows and the method returns.
                if (length == 0)
                {
                    Thread.Sleep(1000);
                    byte[] End = new byte[64];
                    End[0] = 6;
                    End[1] = 0x07;
                    End[2] = 0x03;
                    DeviceInfo._findHidBll._myHid.SendToDevice64(End, false, 0);
                    return;
                }
            } while (true);
        }

        public void GetMacroAllow()
        {
            // Example: a macro entry with 40 items gives leng 43, sent as 0x00, 0x2B in bytes 4
            // and 5 after the macro ID.
            int leng = KeyboardDatalist[MacroCount].Count + 3;
            byte[] MacroData = new byte[64];
            MacroData[0] = 6;
            MacroData[1] = 0x01;
            MacroData[2] = 0x01;
            MacroData[3] = (byte)Convert.ToInt32(KeyboardDatalist[MacroCount][0]);
            MacroData[4] = (byte)(leng >> 8);
            MacroData[5] = (byte)leng;
            offset = 0;
            DeviceInfo._findHidBll.MacroPower(MacroData, 0);
        }

        /// <summary>
        /// Reads the bytes in pairs as big-endian 16-bit character codes, skipping every all-zero
        /// pair rather than stopping at it. Example: 00 41 00 00 00 42 gives "AB".
        /// </summary>
        public string ByteTOWore(byte[] namebyte)
        {
            ArrayList list = new ArrayList();
            string widname = "";
            for (int i = 0; i < namebyte.Length / 2; i++)
            {
                string charHex = "";
                string highHex = namebyte[i * 2].ToString("x");
                string lowHex = namebyte[i * 2 + 1].ToString("x");
                if (lowHex.Length == 1)
                {
                    lowHex = "0" + lowHex;
                }
                if (highHex.Length == 1)
                {
                    highHex = "0" + highHex;
                }
                charHex = highHex + lowHex;
                if (charHex != "0000")
                {
                    list.Add(charHex);
                }
            }
            for (int i = 0; i < list.Count; i++)
            {
                // The hex round trip yields (high << 8) | low; a 30-byte buffer gives at most 15
                // characters.
                widname += Convert.ToChar(int.Parse(list[i].ToString(), System.Globalization.NumberStyles.HexNumber));
            }
            return widname;
        }
        #endregion

        #region 自定义滚动条

        private void listBoxProfile_ValueMemberChanged(object sender, EventArgs e)
        {
            this.listBoxProfile.SelectedIndex = this.listBoxProfile.Items.Count;

        }

        private void listBoxProfile_MouseDown(object sender, MouseEventArgs e)
        {
            // A click in the list repaints it and moves focus to ProfileBar, which takes the
            // keyboard and wheel input.
            this.listBoxProfile.Invalidate();
            ProfileBar.Focus();
        }
        #endregion

        #region 关闭

        private void listBoxProfile_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F4 && e.Alt)
            {
                e.Handled = true;
                this.Hide();
            }
        }
        #endregion

        /// <summary>
        /// 冒泡排序档名
        /// </summary>
        public void SortList()
        {
            // Sorts _myArrayList by the number after the seven-character "Profile" prefix,
            // smallest first; Convert.ToInt32 throws for any name without a number there. Example:
            // "Profile10" becomes 10.
            for (int i = 0; i < _myArrayList.Count; i++)
            {
                for (int j = 0; j < _myArrayList.Count; j++)
                {
                    int numberI = Convert.ToInt32(_myArrayList[i].Substring(7, _myArrayList[i].Length - 7));
                    int numberJ = Convert.ToInt32(_myArrayList[j].Substring(7, _myArrayList[j].Length - 7));
                    // Comparing every i with every j and swapping whenever the j entry is larger
                    // leaves the list in ascending order after the outer loop.
                    if (numberJ > numberI)
                    {
                        string temp = _myArrayList[i].ToString();
                        _myArrayList[i] = _myArrayList[j];
                        _myArrayList[j] = temp;
                    }
                }
            }
        }

        /// <summary>
        /// Sets the label, the tooltips and the window title from the language table; the title
        /// follows the label text.
        /// </summary>
        public void setlan()
        {
            this.labName.Text = DeviceInfo.liCurrentLan[4];
            BtnApply.ToolTipText = DeviceInfo.liCurrentLan[11];
            btnOut.ToolTipText = DeviceInfo.liCurrentLan[90];
            btnLogin.ToolTipText = DeviceInfo.liCurrentLan[91];
            btndel.ToolTipText = DeviceInfo.liCurrentLan[93];
            btnAdd.ToolTipText = DeviceInfo.liCurrentLan[92];
            this.Text = this.labName.Text;
            SetFont();
        }

        private void SetFont()
        {
            // Applies the configured font name at 9 pt bold, with the same character set 134 as
            // the designer font.
            labName.Font = new Font(DeviceInfo._fontname, 9, FontStyle.Bold, GraphicsUnit.Point, 134);
        }

        /// <summary>
        /// The window is never really closed by the user: every Close() ends here and is cancelled,
        /// so the form is reused. The buttons and Alt+F4 hide it instead. Application exit and
        /// Windows shutdown are let through.
        /// </summary>
        private void ProfileFrom_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
            }
        }

        private void ProfileBar_Scroll(object sender, EventArgs e)
        {
            // ProfileBar is bound to listBoxProfile through BindControl, and the list draws its
            // own items, so a repaint shows the new scroll position.
            this.listBoxProfile.Invalidate();
        }

        #region 窗体设计器生成的代码
        private System.ComponentModel.IContainer components = null;
        private PictureBoxEx pictureBoxEx1;
        private ListBoxMacroName listBoxProfile;
        private LM.CLibrary.Controls.LMVScrollBar ProfileBar;
        private ImageButton BtnApply;
        private ImageButton btnOut;
        private ImageButton btnLogin;
        private ImageButton btndel;
        private ImageButton btnAdd;
        private Label labName;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: an owner-drawn list with 28-pixel rows in a 396-pixel height, the
        /// scroll bar bound to that list, the five action buttons, and a fixed 293 by 661
        /// borderless window.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProfileFrom));
            this.pictureBoxEx1 = new PictureBoxEx();
            this.listBoxProfile = new ListBoxMacroName();
            this.ProfileBar = new LM.CLibrary.Controls.LMVScrollBar();
            this.BtnApply = new ImageButton();
            this.btnOut = new ImageButton();
            this.btnLogin = new ImageButton();
            this.btndel = new ImageButton();
            this.btnAdd = new ImageButton();
            this.labName = new Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxEx1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BtnApply)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnOut)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnLogin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btndel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnAdd)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBoxEx1
            // 
            this.pictureBoxEx1.BackColor = Color.Transparent;
            this.pictureBoxEx1.DownImage = null;
            this.pictureBoxEx1.HoverBackColor = Color.Empty;
            this.pictureBoxEx1.HoverImage = JALLAVAN.Properties.Resources.KG610CloseHover;
            this.pictureBoxEx1.Image = JALLAVAN.Properties.Resources.KG610CloseNormal;
            this.pictureBoxEx1.IsSmall = false;
            this.pictureBoxEx1.LeaveBackColor = Color.Empty;
            this.pictureBoxEx1.Location = new Point(17, 18);
            this.pictureBoxEx1.Name = "pictureBoxEx1";
            this.pictureBoxEx1.NormalImage = JALLAVAN.Properties.Resources.KG610CloseNormal;
            this.pictureBoxEx1.Size = new Size(19, 19);
            this.pictureBoxEx1.SizeMode = PictureBoxSizeMode.AutoSize;
            this.pictureBoxEx1.TabIndex = 134;
            this.pictureBoxEx1.TabStop = false;
            this.pictureBoxEx1.ToolTipText = null;
            this.pictureBoxEx1.Click += new EventHandler(this.pictureBoxEx1_Click);
            // 
            // listBoxProfile
            // 
            this.listBoxProfile.BackColor = Color.Transparent;
            this.listBoxProfile.BodyColor = Color.Transparent;
            this.listBoxProfile.canDoubleClick = false;
            this.listBoxProfile.DescriptionColor = Color.Black;
            this.listBoxProfile.DrawMode = DrawMode.OwnerDrawVariable;
            this.listBoxProfile.Font = new Font("微软雅黑", 10.5F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.listBoxProfile.ForeColor = Color.White;
            this.listBoxProfile.FormattingEnabled = true;
            this.listBoxProfile.ItemHeight = 28;
            this.listBoxProfile.Location = new Point(21, 105);
            this.listBoxProfile.Name = "listBoxProfile";
            this.listBoxProfile.SelectedColor = Color.White;
            this.listBoxProfile.Size = new Size(255, 396);
            this.listBoxProfile.TabIndex = 135;
            this.listBoxProfile.TitleColor = Color.White;
            this.listBoxProfile.VerticalScrollbar = false;
            this.listBoxProfile.ValueMemberChanged += new EventHandler(this.listBoxProfile_ValueMemberChanged);
            this.listBoxProfile.DoubleClick += new EventHandler(this.listBoxProfile_DoubleClick);
            this.listBoxProfile.KeyDown += new KeyEventHandler(this.listBoxProfile_KeyDown);
            this.listBoxProfile.MouseDown += new MouseEventHandler(this.listBoxProfile_MouseDown);
            // 
            // ProfileBar
            // 
            this.ProfileBar.AutoSize = true;
            this.ProfileBar.BackColor = Color.Transparent;
            this.ProfileBar.BindControl = this.listBoxProfile;
            this.ProfileBar.ColorBg = Color.FromArgb(235, 243, 246);
            this.ProfileBar.ColorLine = Color.FromArgb(220, 230, 240);
            this.ProfileBar.ImageDownArrow = ((Image)(resources.GetObject("ProfileBar.ImageDownArrow")));
            this.ProfileBar.ImageThumb = JALLAVAN.Properties.Resources.mid;
            this.ProfileBar.ImageUpArrow = ((Image)(resources.GetObject("ProfileBar.ImageUpArrow")));
            this.ProfileBar.Location = new Point(263, 105);
            this.ProfileBar.Maximum = 100;
            this.ProfileBar.Minimum = 100;
            this.ProfileBar.Name = "ProfileBar";
            this.ProfileBar.Size = new Size(13, 396);
            this.ProfileBar.SmallChange = 10;
            this.ProfileBar.TabIndex = 136;
            this.ProfileBar.ThumbHeight = 100;
            this.ProfileBar.Value = 0;
            this.ProfileBar.Scroll += new EventHandler(this.ProfileBar_Scroll);
            this.ProfileBar.KeyDown += new KeyEventHandler(this.listBoxProfile_KeyDown);
            // 
            // BtnApply
            // 
            this.BtnApply.action = 0;
            this.BtnApply.BackColor = Color.Transparent;
            this.BtnApply.DialogResult = DialogResult.None;
            this.BtnApply.DownImage = JALLAVAN.Properties.Resources.配置文件_应用红2;
            this.BtnApply.flag = 0;
            this.BtnApply.ForeColor = Color.White;
            this.BtnApply.HoverImage = JALLAVAN.Properties.Resources.配置文件_应用红_高亮;
            this.BtnApply.id = 0;
            this.BtnApply.IsSmall = false;
            this.BtnApply.Location = new Point(232, 513);
            this.BtnApply.Name = "BtnApply";
            this.BtnApply.NormalImage = JALLAVAN.Properties.Resources.配置文件_应用原;
            this.BtnApply.Size = new Size(51, 22);
            this.BtnApply.SizeMode = PictureBoxSizeMode.AutoSize;
            this.BtnApply.TabIndex = 141;
            this.BtnApply.TabStop = false;
            this.BtnApply.temptag = 0;
            this.BtnApply.ToolTipText = "应用";
            this.BtnApply.value = 0;
            this.BtnApply.Click += new EventHandler(this.BtnApply_Click);
            // 
            // btnOut
            // 
            this.btnOut.action = 0;
            this.btnOut.BackColor = Color.Transparent;
            this.btnOut.DialogResult = DialogResult.None;
            this.btnOut.DownImage = JALLAVAN.Properties.Resources.配置文件_导出红1;
            this.btnOut.flag = 0;
            this.btnOut.ForeColor = Color.White;
            this.btnOut.HoverImage = JALLAVAN.Properties.Resources.配置文件_导出红_高亮1;
            this.btnOut.id = 0;
            this.btnOut.IsSmall = false;
            this.btnOut.Location = new Point(178, 513);
            this.btnOut.Name = "btnOut";
            this.btnOut.NormalImage = JALLAVAN.Properties.Resources.配置文件_导出原1;
            this.btnOut.Size = new Size(51, 22);
            this.btnOut.SizeMode = PictureBoxSizeMode.AutoSize;
            this.btnOut.TabIndex = 140;
            this.btnOut.TabStop = false;
            this.btnOut.temptag = 0;
            this.btnOut.ToolTipText = "导出";
            this.btnOut.value = 0;
            this.btnOut.Click += new EventHandler(this.btnOut_Click);
            // 
            // btnLogin
            // 
            this.btnLogin.action = 0;
            this.btnLogin.BackColor = Color.Transparent;
            this.btnLogin.DialogResult = DialogResult.None;
            this.btnLogin.DownImage = JALLAVAN.Properties.Resources.配置文件_导入红1;
            this.btnLogin.flag = 0;
            this.btnLogin.ForeColor = Color.White;
            this.btnLogin.HoverImage = JALLAVAN.Properties.Resources.配置文件_导入红_高亮1;
            this.btnLogin.id = 0;
            this.btnLogin.IsSmall = false;
            this.btnLogin.Location = new Point(124, 513);
            this.btnLogin.Name = "btnLogin";
            this.btnLogin.NormalImage = JALLAVAN.Properties.Resources.配置文件_导入原1;
            this.btnLogin.Size = new Size(51, 22);
            this.btnLogin.SizeMode = PictureBoxSizeMode.AutoSize;
            this.btnLogin.TabIndex = 139;
            this.btnLogin.TabStop = false;
            this.btnLogin.temptag = 0;
            this.btnLogin.ToolTipText = "导入";
            this.btnLogin.value = 0;
            this.btnLogin.Click += new EventHandler(this.btnLogin_Click);
            // 
            // btndel
            // 
            this.btndel.action = 0;
            this.btndel.BackColor = Color.Transparent;
            this.btndel.DialogResult = DialogResult.None;
            this.btndel.DownImage = ((Image)(resources.GetObject("btndel.DownImage")));
            this.btndel.flag = 0;
            this.btndel.ForeColor = Color.White;
            this.btndel.HoverImage = JALLAVAN.Properties.Resources.配置文件_垃圾桶红_高亮;
            this.btndel.id = 0;
            this.btndel.IsSmall = false;
            this.btndel.Location = new Point(70, 513);
            this.btndel.Name = "btndel";
            this.btndel.NormalImage = ((Image)(resources.GetObject("btndel.NormalImage")));
            this.btndel.Size = new Size(51, 22);
            this.btndel.SizeMode = PictureBoxSizeMode.AutoSize;
            this.btndel.TabIndex = 138;
            this.btndel.TabStop = false;
            this.btndel.temptag = 0;
            this.btndel.ToolTipText = "删除";
            this.btndel.value = 0;
            this.btndel.Click += new EventHandler(this.btndel_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.action = 0;
            this.btnAdd.BackColor = Color.Transparent;
            this.btnAdd.DialogResult = DialogResult.None;
            this.btnAdd.DownImage = ((Image)(resources.GetObject("btnAdd.DownImage")));
            this.btnAdd.flag = 0;
            this.btnAdd.ForeColor = Color.White;
            this.btnAdd.HoverImage = JALLAVAN.Properties.Resources.配置文件_新建红_高亮;
            this.btnAdd.id = 0;
            this.btnAdd.IsSmall = false;
            this.btnAdd.Location = new Point(16, 513);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.NormalImage = ((Image)(resources.GetObject("btnAdd.NormalImage")));
            this.btnAdd.Size = new Size(51, 22);
            this.btnAdd.SizeMode = PictureBoxSizeMode.AutoSize;
            this.btnAdd.TabIndex = 137;
            this.btnAdd.TabStop = false;
            this.btnAdd.temptag = 0;
            this.btnAdd.ToolTipText = "新建";
            this.btnAdd.value = 0;
            this.btnAdd.Click += new EventHandler(this.btnAdd_Click);
            // 
            // labName
            // 
            this.labName.AutoSize = true;
            this.labName.BackColor = Color.Transparent;
            this.labName.Font = new Font("微软雅黑", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.labName.ForeColor = Color.White;
            this.labName.Location = new Point(23, 82);
            this.labName.Name = "labName";
            this.labName.Size = new Size(56, 17);
            this.labName.TabIndex = 142;
            this.labName.Text = "配置文件";
            // 
            // ProfileFrom
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.FromArgb(48, 48, 48);
            this.BackgroundImage = JALLAVAN.Properties.Resources.配置文件_改长方形;
            this.BackgroundImageLayout = ImageLayout.Stretch;
            this.ClientSize = new Size(293, 661);
            this.Controls.Add(this.labName);
            this.Controls.Add(this.BtnApply);
            this.Controls.Add(this.btnOut);
            this.Controls.Add(this.btnLogin);
            this.Controls.Add(this.btndel);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.ProfileBar);
            this.Controls.Add(this.listBoxProfile);
            this.Controls.Add(this.pictureBoxEx1);
            this.DoubleBuffered = true;
            this.FormBorderStyle = FormBorderStyle.None;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MaximumSize = new Size(293, 661);
            this.Name = "ProfileFrom";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Other";
            this.FormClosing += new FormClosingEventHandler(this.ProfileFrom_FormClosing);
            this.Load += new EventHandler(this.Other_Load);
            this.KeyDown += new KeyEventHandler(this.ProfileFrom_KeyDown);
            this.MouseDown += new MouseEventHandler(this.Other_MouseDown);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxEx1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BtnApply)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnOut)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnLogin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btndel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnAdd)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
