/*
 * Handles the main keyboard control's buttons and menus and adjusts its look for each language.
 * The light, profile and key-function buttons each open one of three side windows. They go through
 * ShowTip first, hide the other two windows, and create their own window only on first use, then
 * reuse it. Other handlers reset the device by sending two 64-byte reports and clearing stored key
 * data, open a help PDF, and restore the UI after the language changes. The handlers share the
 * three window fields, the static DeviceInfo state, and the language name in MyXML.Mylanguage.
 * setlan fills in texts before SetFont sizes them.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Common;
using System.Threading;
using System.Diagnostics;
using CyUSB;
using JALLAVAN;

namespace JALLAVAN
{
    /// <summary>
    /// 第一款键盘 GK1050
    /// </summary>
    public partial class KeyBoardMain : UserControl
    {
        /// <summary>
        /// Opens the update window modally; ShowDialog blocks until it closes, so the Dispose that
        /// follows runs only once the user is done with it.
        /// </summary>
        private void BtnVison_Click(object sender, EventArgs e)
        {
            UpDateFrom frmUpdate = new UpDateFrom();
            frmUpdate.ShowDialog();
            frmUpdate.Dispose();
        }
        
        private void BtnLight_MouseDown(object sender, MouseEventArgs e)
        {
            
        }
        /// <summary>
        /// 旧版灯光界面 2018-11-13
        /// </summary>
        public void ShowOldLightFrom()
        {
            //判断当前按键功能的档位是否保存了，如果没有保存提示是否保存档位
            if (this.ShowTip()==true)
            {
                // Only one side window is meant to be visible at a time, so the profile and
                // key-function windows are hidden, not disposed, and keep their state for the next
                // time they are shown.
                if (_ProFileFrom != null)
                {
                    _ProFileFrom.Hide();
                }
                if (_KeyFunForm != null)
                {
                    _KeyFunForm.Hide();
                }
                // Every side window is placed 293 pixels left of the main position, at the same
                // top. For example, MainX = 500 and MainY = 120 give a window at (207, 120).
                MainPoint = new Point(DeviceInfo.MainX, DeviceInfo.MainY);
                int left = MainPoint.X - 293;
                int top = MainPoint.Y;
                // The light window is created on first use only. Later calls reuse the same
                // instance and only move it and refresh its data.
                if (_LightForm == null)
                {
                    _LightForm = new LightFrom();                    
                }
                _LightForm.StartPosition = FormStartPosition.Manual;
                _LightForm.Location = new Point(left, top);
                _LightForm.ShowInTaskbar = false;
                // Hands the current light type, speed and level read from the device object to the
                // window before it is shown, so it opens on the device's present settings.
                _LightForm.GetLightType(DeviceInfo._findHidBll._myHid.KeyboardlightType, DeviceInfo._findHidBll._myHid.KeyboardlightSpeed, DeviceInfo._findHidBll._myHid.KeyboardlightLV);
                
                _LightForm.Show();
                _LightForm.BringToFront();
            }
        }
        /// <summary>
        /// 灯效处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnLight_MouseUp(object sender, MouseEventArgs e)
        {
            // For the GK1050 type the firmware version picks the UI. Any version below 120 opens
            // the old light window; 120 and above shows the light menu. For example, 121 fails the
            // below-120 test and reaches the menu branch.
            if (DeviceInfo._findHidBll._myHid._deviceType == HIDCommonClass.DeviceType.GK1050)
            {
                if(DeviceInfo._findHidBll._myHid.MouseVersion == 103 || 
                    DeviceInfo._findHidBll._myHid.MouseVersion == 110 || DeviceInfo._findHidBll._myHid.MouseVersion<120)
                {
                    ShowOldLightFrom();
                }
                else if(DeviceInfo._findHidBll._myHid.MouseVersion == 100)
                {
                    ShowOldLightFrom();
                }
                //当版本是1.2.1时，显示主题和灯效菜单
                else
                {
                    // sender is cast to ImageButton because the menu is anchored to the pressed
                    // button. A sender of any other type would make this cast throw.
                    ImageButton btnHotkey = (ImageButton)sender;
                    if (e.Button == System.Windows.Forms.MouseButtons.Left)
                    {
                        // Shown only for the left mouse button. The anchor point is the button's
                        // bottom-right corner, and the menu opens down and to the left from there.
                        LightMenuStrip.Show(btnHotkey, new Point(btnHotkey.Width, btnHotkey.Height), ToolStripDropDownDirection.BelowLeft);
                    }
                }
            }
            else if (DeviceInfo._findHidBll._myHid._deviceType == HIDCommonClass.DeviceType.GK1100)
            {
                // The GK1100 type always uses the light menu, whatever its version, again only for
                // the left button.
                ImageButton btnHotkey = (ImageButton)sender;
                if (e.Button == System.Windows.Forms.MouseButtons.Left)
                {
                    LightMenuStrip.Show(btnHotkey, new Point(btnHotkey.Width, btnHotkey.Height), ToolStripDropDownDirection.BelowLeft);
                }
            }
        }


        /// <summary>
        /// Opens the profile window after ShowTip agrees. Any open light window first sends its
        /// colours with SendUsingColor before it hides, and any key-function window is hidden.
        /// </summary>
        private void BtnProfile_MouseDown(object sender, MouseEventArgs e)
        {
            if (ShowTip() == true)
            {
                if (_LightForm != null)
                {
                    _LightForm.Hide();
                    _LightForm.SendUsingColor();
                }
                if (_KeyFunForm != null)
                {
                    _KeyFunForm.Hide();
                }
                // Created once and reused. SetListBoxSelectindex is called on every opening, not
                // just the first, so the list selection is refreshed each time.
                if ( _ProFileFrom == null)
                {
                    _ProFileFrom = new ProfileFrom();

                }
                MainPoint = new Point(DeviceInfo.MainX, DeviceInfo.MainY);
                int left = MainPoint.X - 293;
                int top = MainPoint.Y;
                _ProFileFrom.StartPosition = FormStartPosition.Manual;
                _ProFileFrom.Location = new Point(left, top);
                _ProFileFrom.ShowInTaskbar = false;
                _ProFileFrom.SetListBoxSelectindex();
                _ProFileFrom.Show();
                _ProFileFrom.BringToFront();
            }
        }
        /// <summary>
        /// Gate used before any side window opens. If DeviceInfo.IsApply is already true it returns
        /// true at once and shows nothing. Otherwise it shows a confirmation dialog built from
        /// language strings 116 and 129.
        /// </summary>
        public bool ShowTip()
        {
            bool proceed = true;
            if (DeviceInfo.IsApply == false)
            {
                string title = DeviceInfo.liCurrentLan[116];
                string message = DeviceInfo.liCurrentLan[129];
                Msgtitle frm = new Msgtitle(message, title);
                // Only Cancel stops the caller. Any other result lets it proceed and marks the
                // state as applied, so the next call skips the dialog.
                if (frm.ShowDialog() == DialogResult.Cancel)
                {
                    proceed = false;
                }
                else
                {
                    proceed = true;
                    // IsSelectFromMain is set only in the confirming branch, which records that
                    // the confirmation came from this main control.
                    DeviceInfo.IsSelectFromMain = true;
                    DeviceInfo.IsApply = true;
                }
                frm.Dispose();
            }
            return proceed;
        }
        /// <summary>
        /// 按键功能界面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnKeySetting_MouseDown(object sender, MouseEventArgs e)
        {
            if (ShowTip() == true)
            {
                if (_LightForm != null)
                {
                    _LightForm.Hide();
                    _LightForm.SendUsingColor();
                }
                if (_ProFileFrom !=null)
                {
                    _ProFileFrom.Hide(); 
                }
                CommonEntity comm = new CommonEntity();
                // Modes 1 to 5 choose one of five entity lists, each read at Index. Any other mode
                // value keeps the empty CommonEntity created above.
                switch (DeviceInfo._findHidBll._myHid.KeyBoardMode)
                {
                    case 1://Mode1
                        comm = _CommEntitys1[Index];
                        break;
                    case 2://Mode2
                        comm = _CommEntitys2[Index];
                        break;
                    case 3://Mode3
                        comm = _CommEntitys3[Index];
                        break;
                    case 4://Mode4
                        comm = _CommEntitys4[Index];
                        break;
                    case 5://Mode5
                        comm = _CommEntitys5[Index];
                        break;
                }
                MainPoint = new Point(DeviceInfo.MainX, DeviceInfo.MainY);
                int left = MainPoint.X - 293;
                int top = MainPoint.Y;
                // comm reaches the window only here, when it is first created. Later calls reuse
                // the existing window and rely on ShowCominformation instead.
                if (_KeyFunForm == null)
                {
                    _KeyFunForm = new FunctionFrom(comm);
                    // The message filter and both event handlers are attached inside the creation
                    // check. This registers each exactly once; attaching them on every click would
                    // run the handlers several times per event.
                    Application.AddMessageFilter(_KeyFunForm);
                    _KeyFunForm.Function_Event +=new FunctionFrom.FunctionFlag(MSG);
                    _KeyFunForm.ReadMacro_event +=new FunctionFrom.GetMacroDate(GetKeyboardData);
                }
                // Once the creation block above has run, _KeyFunForm is never null here.
                if ( _KeyFunForm != null)
                {
                    _KeyFunForm.StartPosition = FormStartPosition.Manual;
                    _KeyFunForm.Location = new Point(left, top);
                    _KeyFunForm.ShowInTaskbar = false;
                    _KeyFunForm.Show();
                    _KeyFunForm.BringToFront();
                    // Focus follows Show and BringToFront so the window that was just registered
                    // as a message filter receives keyboard input.
                    _KeyFunForm.Focus();
                    _KeyFunForm.ShowCominformation();
                }
            }
        }
      

        /// <summary>
        /// Resolves the window that owns _handle. It minimizes and hides that window, then hides
        /// all three side windows that exist, without disposing any of them.
        /// </summary>
        private void BTNOK_Click(object sender, EventArgs e)
        {
            Form form = Control.FromHandle(_handle) as Form;
            form.WindowState = FormWindowState.Minimized;
            form.Hide();
            
            if (this._KeyFunForm != null)
            {
                this._KeyFunForm.Hide();
            }
            if (_LightForm !=null )
            {
                _LightForm.Hide();
            }
            if (this._ProFileFrom != null)
            {
                this._ProFileFrom.Hide();
            }
        }

        /// <summary>
        /// 重置设置，还原到出厂默认设置、向鼠标发送指令恢复预设置值
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ReSet_Click(object sender, EventArgs e)
        {
            //Reset Device All Value?

            string title = DeviceInfo.liCurrentLan[10];
            // Asks for confirmation with language strings 10 and 117. Only OK runs the reset; any
            // other result changes nothing.
            string message = DeviceInfo.liCurrentLan[117];

            Msgtitle frm = new Msgtitle(message,title);
            if (frm.ShowDialog() == DialogResult.OK)
            {
                // One 64-byte buffer is reused for both reports. Byte 0 stays 0x06, bytes 1 and 2
                // are set for each send, and every other byte stays zero.
                byte[] send = new byte[64];
                send[0] = 0x06;
                send[1] = 0x08;
                // This pause happens after byte 1 is set and before byte 2 is, so it delays the
                // first send by 100 ms.
                Thread.Sleep(100);
                send[2] = 0x01;
                DeviceInfo._findHidBll._myHid.SendToDevice64(send, false, 0);
                // Waits 200 ms after the first report before byte 1 and byte 2 are rewritten for
                // the second.
                Thread.Sleep(200);
                send[1] = 0x07;
                send[2] = 0x03;
                // The macro name list is emptied before the second report is sent.
                MacroNameList.myInfoData.Clear();
                DeviceInfo._findHidBll._myHid.SendToDevice64(send, false, 0);
                DeviceInfo._findHidBll._myHid.isKeyboardManage = true;
                // Replaces the program list with a fresh 128-entry array in which every entry is
                // null.
                DeviceInfo.myprogramList = new string[128];
                GetKeyboardData();
                // Every entry of KeyboardReatonDateList is set to zero. The list keeps its length,
                // and the zeroed list is then written to the current profile file, whose path is
                // ProfilePath joined to UsingProFlie with a backslash.
                for (int i = 0; i < DeviceInfo.KeyboardReatonDateList.Count; i++)
                {
                    DeviceInfo.KeyboardReatonDateList[i] = 0;
                }
                MyXML.ResetKeyborad(DeviceInfo.ProfilePath + "\\" + DeviceInfo.UsingProFlie, DeviceInfo.KeyboardReatonDateList); 
            }
        }

        /// <summary>
        /// Only a left-button press acts. It releases mouse capture and then sends the fixed
        /// message and parameter to the window behind _handle.
        /// </summary>
        private void pictureBox1_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                CommonClass.ReleaseCapture();
                CommonClass.SendMessage(_handle, 0x112, 0xF000 + 17, 0);
            }      
        }
       
        /// <summary>
        /// Sets each visible text from the current language list by fixed index. Every index used
        /// must exist in DeviceInfo.liCurrentLan, or the lookup throws.
        /// </summary>
        public void setlan()
        {
            this.BtnKeySetting.Text = DeviceInfo.liCurrentLan[3];//Key Setting
            this.BtnProfile.Text =  DeviceInfo.liCurrentLan[4];//Profile
            this.BtnLight.Text =  DeviceInfo.liCurrentLan[5];//Light
            this.btnKeyboardHook.Text =  DeviceInfo.liCurrentLan[6];//KeyBoard Hook

            this.ReSet.Text =  DeviceInfo.liCurrentLan[7];//ReSet
            this.BTNOK.Text =  DeviceInfo.liCurrentLan[8];//OK

            this.BtnVison.ToolTipText = DeviceInfo.liCurrentLan[9];//Vison   
           
            this.btnClose.ToolTipText = DeviceInfo.liCurrentLan[144];//关闭
            this.btnMin.ToolTipText = DeviceInfo.liCurrentLan[145];//最小化

            this.btnDisable.Text= DeviceInfo.liCurrentLan[151];

            this.BtnTipsLED.Text= DeviceInfo.liCurrentLan[175];//Tips Key Setting
            this.toolStripMenuItemNormal.Text = DeviceInfo.liCurrentLan[176];
            this.toolStripMenuItemTipsKey.Text = DeviceInfo.liCurrentLan[177];
            this.pictureBoxEx1.ToolTipText = DeviceInfo.liCurrentLan[181];

            // Keeps the disable button short. Text over 18 characters is cut to its first 18 plus
            // "...", so a 25-character label becomes 21 characters.
            if (this.btnDisable.Text.Length >18)
            {
                this.btnDisable.Text = this.btnDisable.Text.Substring(0, 18)+"...";
            }
            // Runs last, so the fonts are applied after all the texts are in place.
            SetFont();
        }
        /// <summary>
        /// 设置对应语言时所显示的字体大小
        /// </summary>
        private void SetFont()
        {
            // Picks a point size for the current language. Any language not listed, UKEnglish
            // included, gets 8.5.
            float fontsize;
            switch (MyXML.Mylanguage)
            {
                case "Chinese": fontsize = 9; break;
                case "English": fontsize = 9; break;
                case "Russian": fontsize = 8; break;
                case "ChineseTrad": fontsize = 9; break;
                case "German": fontsize = 8; break;
                case "Spanish": fontsize = 7.8f; break;
                case "French": fontsize = 8.5f; break;
                case "Italian": fontsize = 8.5f; break;
                default: fontsize = 8.5f; break;
            }

            // Every button font uses the shared font name, bold, measured in points, with GDI
            // character set 134.
            this.BtnKeySetting.Font = new Font(DeviceInfo._fontname, fontsize, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.BtnProfile.Font = new Font(DeviceInfo._fontname, fontsize, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.BtnLight.Font = new Font(DeviceInfo._fontname, fontsize, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.btnKeyboardHook.Font = new Font(DeviceInfo._fontname, fontsize, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));

            this.ReSet.Font = new Font(DeviceInfo._fontname, fontsize, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.BTNOK.Font = new Font(DeviceInfo._fontname, fontsize, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.btnDisable.Font = new Font(DeviceInfo._fontname, fontsize, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            // Chinese, English and ChineseTrad keep the light menu's designer size and font. The
            // code returns before the resizing below.
            if (MyXML.Mylanguage == "Chinese" || MyXML.Mylanguage == "English" || MyXML.Mylanguage == "ChineseTrad")
            {
                return;
            }
            //对应的语言手动设置某些指定的文本控件的长度，使其可以显示全文本
            if (MyXML.Mylanguage == "Russian")
            {
                LightMenuStrip.Size = new Size(160, 64);
                toolStripMenuItemTipsKey.Size = new System.Drawing.Size(160, 30);
                toolStripMenuItemNormal.Size = new System.Drawing.Size(160, 30);
                LightMenuStrip.Font = new Font(DeviceInfo._fontname, 7.5f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
                LightMenuStrip.Update();
            }
            else if (MyXML.Mylanguage == "German")
            {
                LightMenuStrip.Size = new Size(160, 64);
                toolStripMenuItemTipsKey.Size = new System.Drawing.Size(160, 30);
                toolStripMenuItemNormal.Size = new System.Drawing.Size(160, 30);
                LightMenuStrip.Font = new Font(DeviceInfo._fontname, 7.5f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
                LightMenuStrip.Update();
            }
            else
            {
                LightMenuStrip.Size = new Size(160, 64);
                toolStripMenuItemTipsKey.Size = new System.Drawing.Size(160, 30);
                toolStripMenuItemNormal.Size = new System.Drawing.Size(160, 30);
                LightMenuStrip.Font = new Font(DeviceInfo._fontname, 7.5f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
                LightMenuStrip.Update();
            }
        }

        /// <summary>
        /// Opens the disable window modally and disposes it once it closes, the same pattern as the
        /// update window.
        /// </summary>
        private void btnDisable_MouseClick(object sender, MouseEventArgs e)
        {
            DisableFrom dispForm = new DisableFrom();
            dispForm.ShowDialog();
            dispForm.Dispose();
        }
        /// <summary>
        /// Pads the number to three digits and puts a dot between each digit: 121 gives "1.2.1", 45
        /// gives "0.4.5" and 7 gives "0.0.7". Only 0 to 999 produce a version. With four or more
        /// digits the padded text stays empty, and Substring throws ArgumentOutOfRangeException.
        /// </summary>
        public string ChangeMouseVersion(int Version)
        {
            
            // Version.ToString() includes any minus sign in its length. For example, -5 has length
            // 2, is padded to "0-5" and gives "0.-.5".
            string padded = "";
            if (Version.ToString().Length==1)
            {
                padded = "00"+Version.ToString();
            }
            else if (Version.ToString().Length == 2)
            {
                padded = "0" + Version.ToString();
            }
            else if(Version.ToString().Length == 3)
            {
                padded = Version.ToString();
            }
            return padded.Substring(0, 1) + "." + padded.Substring(1, 1) + "." + padded.Substring(2, 1);
        }
        /// <summary>
        /// 二代键盘 三个灯光的设置界面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void imageButton5_Click(object sender, EventArgs e)
        {
            // Same action as the tips menu item: opens the dialog for the tips keys.
            TipsKeySetting();
        }
        /// <summary>
        /// 弹出选择Tips键的对话框
        /// </summary>
        public void TipsKeySetting()
        {
            // The four lock-key pictures become visible only while the modal dialog is open.
            // ShowDialog blocks, so they are hidden again right after it closes.
            ShowLockKeyColorFrom frm = new ShowLockKeyColorFrom();
            pictureBoxNum.Visible = true;
            pictureWinlock.Visible = true;
            pictureBoxScoll.Visible = true;
            pictureCaps.Visible = true;
            frm.ShowDialog();
            frm.Dispose();
            pictureBoxNum.Visible = false;
            pictureWinlock.Visible = false;
            pictureBoxScoll.Visible = false;
            pictureCaps.Visible = false;
        }
        /// <summary>
        /// Menu entry that opens the old light window. It goes through ShowTip and the same
        /// placement as the version check in BtnLight_MouseUp.
        /// </summary>
        private void toolStripMenuItem2_Click(object sender, EventArgs e)
        {
            ShowOldLightFrom();
        }
        /// <summary>
        /// Menu entry that opens the tips key dialog, the same as imageButton5.
        /// </summary>
        private void toolStripMenuItem3_Click(object sender, EventArgs e)
        {
            TipsKeySetting();
        }


        /// <summary>
        /// Opens a help PDF from the application's startup folder, chosen by device type and then
        /// by language. Process.Start passes the path to the shell, which opens it with the program
        /// associated with PDF files.
        /// </summary>
        private void pictureBoxEx1_Click(object sender, EventArgs e)
        {
            if (DeviceInfo._findHidBll._myHid._deviceType == HIDCommonClass.DeviceType.GK1050)
            {
                // For the GK1050 type, only Chinese and ChineseTrad have their own file; every
                // other language opens the shared default file.
                switch (MyXML.Mylanguage)
                {
                    case "Chinese":
                        System.Diagnostics.Process.Start(Application.StartupPath.ToString() + "\\GK1050 Help1.1CH.pdf"); break;
                    case "ChineseTrad":
                        System.Diagnostics.Process.Start(Application.StartupPath.ToString() + "\\GK1050 Help1.1CHTrad.pdf"); break;
                    default: System.Diagnostics.Process.Start(Application.StartupPath.ToString() + "\\English_GK1100_Keyboard_EM_WEB.pdf"); break;
                }
            }
            else if (DeviceInfo._findHidBll._myHid._deviceType == HIDCommonClass.DeviceType.GK1100)
            {
                // For the GK1100 type each listed language has its own file. English and UKEnglish
                // share one file, which is also the default for any unlisted language.
                switch (MyXML.Mylanguage)
                {
                    case "Chinese":
                        System.Diagnostics.Process.Start(Application.StartupPath.ToString() + "\\GK1100 Help1.0CH.pdf");
                        break;
                    case "ChineseTrad":
                        System.Diagnostics.Process.Start(Application.StartupPath.ToString() + "\\GK1100 TC.pdf");
                        break;
                    case "English":
                        System.Diagnostics.Process.Start(Application.StartupPath.ToString() +   "\\GK1100 English.pdf");
                        break;
                    case "UKEnglish":
                        System.Diagnostics.Process.Start(Application.StartupPath.ToString() +   "\\GK1100 English.pdf");
                        break;
                    case "French":
                        System.Diagnostics.Process.Start(Application.StartupPath.ToString() +   "\\F12232_GK1100_Keyboard_EM_V2_WEB.pdf");
                        break;
                    case "German":
                        System.Diagnostics.Process.Start(Application.StartupPath.ToString() +   "\\G12232_GK1100_Keyboard_EM_V2_WEB.pdf");
                        break;
                    case "Italian":
                        System.Diagnostics.Process.Start(Application.StartupPath.ToString() +   "\\I12232_GK1100_Keyboard_EM_V2_WEB.pdf");
                        break;
                    case "Russian":
                        System.Diagnostics.Process.Start(Application.StartupPath.ToString() +   "\\R12232_GK1100_Keyboard_EM_V2_WEB.pdf");
                        break;
                    case "Spanish":
                        System.Diagnostics.Process.Start(Application.StartupPath.ToString() +   "\\S12232_GK1100_Keyboard_EM_V2_WEB.pdf");
                        break; 
                    default: System.Diagnostics.Process.Start(Application.StartupPath.ToString() + "\\GK1100 English.pdf"); break;
                }
            }
            else
            { //当选择其他键盘时其他值时暂没有设置对应的PDF
            }
        }

        /// <summary>
        /// 当进入测试模式时
        /// </summary>
        public void SetKeyTest()
        {
            #region 设置图片位置
            // Resets the four lock-key pictures to the same positions SetChineseUI uses. Languages
            // that reach the default case keep these positions and whatever images they had.
            this.pictureCaps.Location = new System.Drawing.Point(52, 356);
            this.pictureBoxScoll.Location = new System.Drawing.Point(697, 229);
            this.pictureWinlock.Location = new System.Drawing.Point(785, 229);
            this.pictureBoxNum.Location = new System.Drawing.Point(785, 276);
            #endregion
            //跟换语言后在界面显示对应正确的文本
            switch (MyXML.Mylanguage)
            {
                // Only Chinese, ChineseTrad and English reload images and labels. Every other
                // language falls to the default case and changes nothing more.
                case "Chinese":
                   SetChineseUI();
                    break;
                case "ChineseTrad":
                    SetChineseTradUI();
                    break;
                case "English":
                    SetEnglishUI();
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// 设置 ChineseTrad 的图片和按键名
        /// </summary>
        public void SetChineseTradUI()
        {
            // Swaps in the traditional-Chinese background and lock-key images. Each position below
            // sits a pixel or few from SetChineseUI's.
            this.BackgroundImage = JALLAVAN.Properties.Resources.GK1100_ChineseTrad;
            this.pictureCaps.Image = JALLAVAN.Properties.Resources.CAP_CT;
            this.pictureBoxScoll.Image = JALLAVAN.Properties.Resources.SLOCK_CT;
            this.pictureWinlock.Image = JALLAVAN.Properties.Resources.WIN_CT;
            this.pictureBoxNum.Image = JALLAVAN.Properties.Resources.NUM_CT;
            //
            this.pictureCaps.Location = new System.Drawing.Point(50, 354);
            this.pictureBoxScoll.Location = new System.Drawing.Point(696, 226);
            this.pictureWinlock.Location = new System.Drawing.Point(784, 226);
            this.pictureBoxNum.Location = new System.Drawing.Point(784, 274);
            // Sets the navigation key labels in English words. The shorter English forms are kept
            // for SetEnglishUI.
            this.btnPsc.Text = "Prt Scr";
            this.btnScroll.Text = "Scroll";
            this.btnPause.Text = "Pause";
            this.btnIns.Text = "Insert";
            this.btnHome.Text = "Home";
            this.btnDelete.Text = "Delete";
            this.btnEnd.Text = "End";
            this.btnUp.Text = "PageUP";
            this.btnPgDn.Text = "PageDown";

        }
        /// <summary>
        /// 设置 Chinese 的图片和按键名
        /// </summary>
        public void SetChineseUI()
        {
            // Restores the default background and lock-key images and positions. It leaves the key
            // labels and picture sizes as they are.
            this.BackgroundImage = JALLAVAN.Properties.Resources.GK1050Main;
            this.pictureCaps.Image = JALLAVAN.Properties.Resources.CAPS_Nor;
            this.pictureBoxScoll.Image = JALLAVAN.Properties.Resources.SLOCK_Nor;
            this.pictureWinlock.Image = JALLAVAN.Properties.Resources.WIN_Nor;
            this.pictureBoxNum.Image = JALLAVAN.Properties.Resources.NUM_Nor;
            //
            this.pictureCaps.Location = new System.Drawing.Point(52, 356);
            this.pictureBoxScoll.Location = new System.Drawing.Point(697, 229);
            this.pictureWinlock.Location = new System.Drawing.Point(785, 229);
            this.pictureBoxNum.Location = new System.Drawing.Point(785, 276);
        }
        /// <summary>
        /// 设置 English 的图片和按键名
        /// </summary>
        public void SetEnglishUI()
        {
            // Loads the English background and lock-key images and moves the pictures to their
            // English positions.
            this.BackgroundImage = JALLAVAN.Properties.Resources.GK1100_Main_English;
            this.pictureCaps.Image = JALLAVAN.Properties.Resources.CAPS_ENG108;
            this.pictureBoxScoll.Image = JALLAVAN.Properties.Resources.SLOCK_ENG108;
            this.pictureWinlock.Image = JALLAVAN.Properties.Resources.WIN_ENG108;
            this.pictureBoxNum.Image = JALLAVAN.Properties.Resources.NUM_ENG108;
            //
            this.pictureCaps.Location = new System.Drawing.Point(51, 355);
            this.pictureBoxScoll.Location = new System.Drawing.Point(697, 227);
            this.pictureWinlock.Location = new System.Drawing.Point(785, 227);
            this.pictureBoxNum.Location = new System.Drawing.Point(785, 274);
            //
            this.pictureBoxNum.Size = new Size(46, 46);
            this.pictureWinlock.Size = new Size(46, 46);
            this.pictureBoxScoll.Size = new Size(46, 46);
            this.pictureCaps.Size = new Size(75, 46);
            //
            this.btnPsc.Text = "Prt Scr";
            this.btnScroll.Text = "Scroll";
            this.btnPause.Text = "Pause";
            this.btnIns.Text = "Insert";
            this.btnHome.Text = "Home";
            this.btnDelete.Text = "Delete";
            this.btnEnd.Text = "End";
            this.btnUp.Text = "PgUP";
            this.btnPgDn.Text = "PgDn";
            this.btnSlashR.Text = "#";
            this.btnLAlt.Text = "Alt";
            this.btnAltR.Text = "Alt Gr";
        }
    }

}
