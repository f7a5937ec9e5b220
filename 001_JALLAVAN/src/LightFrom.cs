/*
 * Shows and edits a HID device's lighting settings. Nine mode buttons stand for light types 0 to
 * 8, and two radio groups give brightness and speed levels 0 to 3. On load the form reads the
 * device object's stored type, speed and level, highlights the matching button in red and enables
 * only the groups that type uses, then hides or relabels controls by device type and version. Each
 * mode click or radio change sends a 64-byte preview report built from the form's fields; the
 * switch button also stores those fields in the device object, and the close picture resends the
 * stored values before hiding, so unconfirmed previews are undone.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Common;

namespace JALLAVAN
{
    public partial class LightFrom : Form
    {
        Bitmap bmp;
        Graphics g;

        KeyBoardMain MainFrom = new KeyBoardMain();

        public string Title = string.Empty;

        public string TxtValue = string.Empty;

        /// <summary>
        /// 边框颜色
        /// </summary>
        private Color _BorderColor = Color.FromArgb(224, 224, 224);
        private string Mytiptext = string.Empty;

        /// <summary>
        /// The mode button currently painted red. It starts as a new ImageButton that is not on the
        /// form, so the first reset to Transparent touches no visible control; after that it is
        /// always one of BtnMode1 to BtnMode9.
        /// </summary>
        private ImageButton LastLightMode = new ImageButton();

        /// <summary>
        /// Speed and brightness levels 0 to 3, parsed from the Tag of the checked radio; they
        /// become bytes 5 and 4 of every report this form builds.
        /// </summary>
        public int myspeed;
        public int mylightLv;

        /// <summary>
        /// Light type 0 to 8, equal to the value of the chosen mode button (BtnMode1 is 0, BtnMode9
        /// is 8); it becomes byte 3 of a report and decides which stored color, if any, fills byte
        /// 6.
        /// </summary>
        public int MyLightType = 0;
        public LightFrom()
        {
            InitializeComponent();
        }
        public LightFrom(String tiptxt)
        {
            InitializeComponent();

            Mytiptext = tiptxt;
        }

        ~LightFrom()
        {

        }


        /// <summary>
        /// 加载
        /// </summary>
        private void Other_Load(object sender, EventArgs e)
        {
            // Passes a new Bitmap of the form's background resource to
            // BitmapRegion.CreateControlRegion together with this form.
            BitmapRegion.CreateControlRegion(this, new Bitmap(JALLAVAN.Properties.Resources.灯设置底框));

            // Load fires only before the first showing; because user closes are turned into hides,
            // later showings keep the fields as they were when hidden unless GetLightType is
            // called again from outside.
            GetLightType(DeviceInfo._findHidBll._myHid.KeyboardlightType, DeviceInfo._findHidBll._myHid.KeyboardlightSpeed, DeviceInfo._findHidBll._myHid.KeyboardlightLV);
            // setlan runs first so that the keyboard relabels of BtnMode6 and BtnMode7 made in
            // VersionToVisbale overwrite the texts it sets, not the reverse.
            setlan();
            VersionToVisbale();
        }
        /// <summary>
        /// Chooses visible controls from the device type and its MouseVersion. Versions matched by
        /// no branch (for a mouse, below 103 other than 100) keep whatever visibility the controls
        /// already have, which on first load is the designer layout with BtnSetColor hidden.
        /// </summary>
        public void VersionToVisbale()
        {
            if (DeviceInfo._findHidBll._myHid._deviceType == Common.HIDCommonClass.DeviceType.typeMouse)
            {
                if (DeviceInfo._findHidBll._myHid.MouseVersion == 100)
                {
                    groupBoxlightlv.Visible = false;
                    groupBoxspeed.Visible = false;
                    BtnMode9.Visible = true;
                    BtnSetColor.Visible = false;
                    // The switch button sits at x 98 only while BtnSetColor is hidden: BtnSetColor
                    // spans x 41 to 141, so at 98 the two would overlap, and 158 clears it.
                    imageButton11.Location = new System.Drawing.Point(98, 586);
                }
                else if (DeviceInfo._findHidBll._myHid.MouseVersion >=103&&DeviceInfo._findHidBll._myHid.MouseVersion<=114)
                {
                    groupBoxlightlv.Visible = true;
                    groupBoxspeed.Visible = true;
                    BtnMode9.Visible = true;
                    BtnSetColor.Visible = false;
                    imageButton11.Location = new System.Drawing.Point(98, 586);
                }
                else if (DeviceInfo._findHidBll._myHid.MouseVersion >= 115)
                {
                    groupBoxlightlv.Visible = true;
                    groupBoxspeed.Visible = true;
                    BtnMode9.Visible = false;
                    BtnSetColor.Visible = true;
                    imageButton11.Location = new System.Drawing.Point(158, 586);
                }
            }
            else if (DeviceInfo._findHidBll._myHid._deviceType == Common.HIDCommonClass.DeviceType.typeKeyBoard)
            {

                // A keyboard is told apart by MouseVersion as well; 110 or anything above 900
                // drops both BtnMode8 and BtnMode9, leaving types 0 to 6 selectable.
                if (DeviceInfo._findHidBll._myHid.MouseVersion == 110 || DeviceInfo._findHidBll._myHid.MouseVersion > 900)
                {
                    groupBoxlightlv.Visible = true;
                    groupBoxspeed.Visible = true;
                    BtnMode8.Visible = false;
                    BtnMode9.Visible = false;
                    BtnSetColor.Visible = true;
                    imageButton11.Location = new System.Drawing.Point(158, 586);
                    // Gives BtnMode6 the text setlan put on BtnMode7, and BtnMode7 entry 183, so
                    // for these keyboards the labels no longer follow setlan's one-to-one order.
                    BtnMode6.Text = DeviceInfo.liCurrentLan[69];
                    BtnMode7.Text = DeviceInfo.liCurrentLan[183];
                }
                else
                {
                    groupBoxlightlv.Visible = true;
                    groupBoxspeed.Visible = true;
                    BtnMode8.Visible = true;
                    BtnMode9.Visible = false;
                    BtnSetColor.Visible = true;
                    imageButton11.Location = new System.Drawing.Point(158, 586);
                    // Other keyboards keep BtnMode8 but show on BtnMode7 the same entry 69 that
                    // setlan already placed there.
                    BtnMode7.Text = DeviceInfo.liCurrentLan[69];
                }
            }

        }
        
        /// <summary>
        /// Loads a type, speed and level into the form, usually the values stored on the device
        /// object, and redraws the selection. The three fields are set before any radio is checked
        /// because checking a radio runs a CheckedChanged handler that immediately sends a report
        /// built from them.
        /// </summary>
        public void GetLightType(int _type, int _speed, int _ligthLV)
        {
            MyLightType = _type;
            myspeed = _speed;
            mylightLv = _ligthLV;

            // Clears the red on the previous selection before the new one is painted, so only one
            // mode button is red at a time.
            if (LastLightMode != null)
            {
                LastLightMode.BackColor = System.Drawing.Color.Transparent;
            }
            // Types 1 and 3 use brightness only, 0 uses neither group, 4 uses speed only, and
            // every other type uses both.
            if (_type == 1 || _type == 3)
            {
                groupBoxspeed.Enabled = false;
                groupBoxlightlv.Enabled = true;

            }
            else if (_type == 0)
            {
                groupBoxspeed.Enabled = false;
                groupBoxlightlv.Enabled = false;
            }
            else if (_type == 4)
            {
                groupBoxspeed.Enabled = true;
                groupBoxlightlv.Enabled = false;
            }
            else
            {
                groupBoxspeed.Enabled = true;
                groupBoxlightlv.Enabled = true;
            }
            // Highlights BtnMode(type+1). A type outside 0 to 8 highlights nothing, and
            // LastLightMode keeps pointing at the button that was just cleared.
            switch (_type)
            {
                case 0:
                    LastLightMode = BtnMode1;
                    BtnMode1.BackColor = System.Drawing.Color.Red;
                    break;
                case 1:
                    LastLightMode = BtnMode2;
                    BtnMode2.BackColor = System.Drawing.Color.Red;
                    groupBoxspeed.Enabled = false;
                    break;
                case 2:
                    LastLightMode = BtnMode3;
                    BtnMode3.BackColor = System.Drawing.Color.Red;
                    break;
                case 3:
                    LastLightMode = BtnMode4;
                    groupBoxspeed.Enabled = false;
                    BtnMode4.BackColor = System.Drawing.Color.Red;
                    break;
                case 4:
                    LastLightMode = BtnMode5;
                    BtnMode5.BackColor = System.Drawing.Color.Red;
                    break;
                case 5:
                    LastLightMode = BtnMode6;
                    BtnMode6.BackColor = System.Drawing.Color.Red;
                    break;
                case 6:
                    LastLightMode = BtnMode7;
                    BtnMode7.BackColor = System.Drawing.Color.Red;
                    break;
                case 7:
                    LastLightMode = BtnMode8;
                    BtnMode8.BackColor = System.Drawing.Color.Red;
                    break;
                case 8:
                    LastLightMode = BtnMode9;
                    BtnMode9.BackColor = System.Drawing.Color.Red;
                    break;
            }
            // Setting Checked only raises CheckedChanged when the radio was not already checked;
            // when it does, both the newly checked and the newly unchecked radio run the handler,
            // so two reports go out. Values outside 0 to 3 leave the radios unchanged.
            switch (_speed)
            {
                case 0:
                    radiospeed1.Checked = true;
                    break;
                case 1:
                    radiospeed2.Checked = true;
                    break;
                case 2:
                    radiospeed3.Checked = true;
                    break;
                case 3:
                    radiospeed4.Checked = true;
                    break;
                default:
                    break;

            }
            switch (_ligthLV)
            {
                case 0:
                    radiolight1.Checked = true;
                    break;
                case 1:
                    radiolight2.Checked = true;
                    break;
                case 2:
                    radiolight3.Checked = true;
                    break;
                case 3:
                    radiolight4.Checked = true;
                    break;
                default:
                    break;
            }
            // Refreshes the tip text and the enabled state of BtnSetColor for the loaded type.
            ShowLightTypeTips(_type);
        }

        /// <summary>
        /// Clears the tip label, then shows a text for types 1, 3 and 5, and for type 6 only on
        /// MouseVersion 104. BtnSetColor is enabled for every type except 0.
        /// </summary>
        public void ShowLightTypeTips(int type)
        {
            labelShowTip.Text = "";
            BtnSetColor.Enabled = true;
            switch (type)
            {
                case 0:
                    BtnSetColor.Enabled = false;
                    break;
                case 1:
                    labelShowTip.Text = DeviceInfo.liCurrentLan[147];
                    break;
                case 2:
                    break;
                case 3:
                    labelShowTip.Text = DeviceInfo.liCurrentLan[150];
                    break;
                case 4:
                    break;
                case 5:
                    labelShowTip.Text = DeviceInfo.liCurrentLan[148];
                    break;
                case 6:
                    // Versions 901, 910 and 110 leave the label empty, exactly as any other
                    // version except 104 does.
                    if (DeviceInfo._findHidBll._myHid.MouseVersion == 901)
                    {
                        break;
                    }
                    else if (DeviceInfo._findHidBll._myHid.MouseVersion == 910)
                    {
                        break;
                    }
                    else if (DeviceInfo._findHidBll._myHid.MouseVersion == 110)
                    {
                        break;
                    }
                    else if (DeviceInfo._findHidBll._myHid.MouseVersion == 104)
                    {
                        labelShowTip.Text = DeviceInfo.liCurrentLan[149];
                        break;
                    }
                    break;
                case 7:
                   
                    break;
                case 8:
                    
                    break;
            }

        }
        /// <summary>
        /// Bound to both the form and the tip label, so a left press on either one starts a move of
        /// this borderless window.
        /// </summary>
        private void Other_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Mouse capture is released first so the system-command message that follows can
                // take over the pressed button.
                CommonClass.ReleaseCapture();
                CommonClass.SendMessage(this.Handle, 0x112, 0xF011, 0);
            }
        }

        /// <summary>
        /// Resends the settings stored on the device object, undoing any preview from mode or radio
        /// changes that was never confirmed with the switch button, then hides the form.
        /// </summary>
        private void pictureBoxEx1_Click(object sender, EventArgs e)
        {
            SendUsingColor();
            this.Hide();
        }



        /// <summary>
        /// Confirms the current selection: sends the same report as SelectColorShow and also writes
        /// type, level and speed into the device object, which makes them the values SendUsingColor
        /// and later GetLightType calls use.
        /// </summary>
        private void imageButton11_MouseDown(object sender, MouseEventArgs e)
        {
            if (LastLightMode != null)
            {
                // Report layout: bytes 0 to 2 are a fixed header, byte 3 is the type, 4 the
                // brightness level, 5 the speed, 6 a stored color for types 1, 5 and 6 or else 0,
                // and the remaining 57 bytes stay zero.
                Byte[] hidByte = new Byte[64];
                hidByte[0] = 6;
                hidByte[1] = 11;
                hidByte[2] = 1;
                // The byte casts keep only the low eight bits under C#'s default unchecked
                // arithmetic, so a value of 256 would be sent as 0; the shown paths only produce 0
                // to 8 and 0 to 3.
                hidByte[3] = (byte)MyLightType;
                hidByte[4] = (byte)mylightLv;
                hidByte[5] = (byte)myspeed;

                DeviceInfo._findHidBll._myHid.KeyboardlightType = MyLightType;
                DeviceInfo._findHidBll._myHid.KeyboardlightLV = mylightLv;
                DeviceInfo._findHidBll._myHid.KeyboardlightSpeed = myspeed;
                switch (MyLightType)
                {
                    case 1:
                        hidByte[6] = (byte)DeviceInfo._findHidBll._myHid.KeyboardlightMode1Color;
                        break;
                    case 5:
                        hidByte[6] = (byte)DeviceInfo._findHidBll._myHid.KeyboardlightMode5Color;
                        break;
                    case 6:
                        hidByte[6] = (byte)DeviceInfo._findHidBll._myHid.KeyboardlightMode6Color;
                        break;
                    default:
                        hidByte[6] = 0;
                        break;
                }

                DeviceInfo._findHidBll._myHid.SendToDevice64(hidByte, true, 0);
            }
        }
        /// <summary>
        /// Sends a preview report from the form's current fields without storing them on the device
        /// object. Mode clicks and both radio groups call it on every change.
        /// </summary>
        public void SelectColorShow()
        {
            Byte[] hidByte = new Byte[64];
            hidByte[0] = 6;
            hidByte[1] = 11;
            hidByte[2] = 1;
            hidByte[3] = (byte)MyLightType;
            hidByte[4] = (byte)mylightLv;
            hidByte[5] = (byte)myspeed;
            switch (MyLightType)
            {
                case 1:
                    hidByte[6] = (byte)DeviceInfo._findHidBll._myHid.KeyboardlightMode1Color;
                    break;
                case 5:
                    hidByte[6] = (byte)DeviceInfo._findHidBll._myHid.KeyboardlightMode5Color;
                    break;
                case 6:
                    hidByte[6] = (byte)DeviceInfo._findHidBll._myHid.KeyboardlightMode6Color;
                    break;
                default:
                    hidByte[6] = 0;
                    break;
            }

            DeviceInfo._findHidBll._myHid.SendToDevice64(hidByte, true, 0);
        }

        /// <summary>
        /// Builds the same report from the values stored on the device object instead of the form's
        /// fields, so it reproduces the last confirmed state regardless of the previews shown
        /// since.
        /// </summary>
        public void SendUsingColor()
        {
            Byte[] hidByte = new Byte[64];
            hidByte[0] = 6;
            hidByte[1] = 11;
            hidByte[2] = 1;
            hidByte[3] = (byte)DeviceInfo._findHidBll._myHid.KeyboardlightType;
            hidByte[4] = (byte)DeviceInfo._findHidBll._myHid.KeyboardlightLV;
            hidByte[5] = (byte)DeviceInfo._findHidBll._myHid.KeyboardlightSpeed;
            switch (DeviceInfo._findHidBll._myHid.KeyboardlightType)
            {
                case 1:
                    hidByte[6] = (byte)DeviceInfo._findHidBll._myHid.KeyboardlightMode1Color;
                    break;
                case 5:
                    hidByte[6] = (byte)DeviceInfo._findHidBll._myHid.KeyboardlightMode5Color;
                    break;
                case 6:
                    hidByte[6] = (byte)DeviceInfo._findHidBll._myHid.KeyboardlightMode6Color;
                    break;
                default:
                    hidByte[6] = 0;
                    break;
            }

            DeviceInfo._findHidBll._myHid.SendToDevice64(hidByte, true, 0);
        }
        /// <summary>
        /// Shared Click handler for all nine mode buttons; the button's value field is the light
        /// type, so BtnMode7 with value 6 selects type 6.
        /// </summary>
        private void BtnMode1_Click(object sender, EventArgs e)
        {
            if (LastLightMode != null)
            {
                LastLightMode.BackColor = System.Drawing.Color.Transparent;
            }
            // Only ImageButtons are wired to this handler, so the cast yields the clicked mode
            // button.
            ImageButton selectedBtn = sender as ImageButton;
            selectedBtn.BackColor = System.Drawing.Color.Red;
            MyLightType = selectedBtn.value;
            // Enables the radio groups by the same rule GetLightType uses, so the groups match the
            // type whether it arrived from the device or from a click.
            if (MyLightType == 1 || MyLightType == 3)
            {
                groupBoxspeed.Enabled = false;
                groupBoxlightlv.Enabled = true;

            }
            else if (MyLightType == 0)
            {
                groupBoxspeed.Enabled = false;
                groupBoxlightlv.Enabled = false;
            }
            else if (MyLightType == 4)
            {
                // Mode 4 allows speed only, on either model, as in GetLightType.
                if (DeviceInfo._findHidBll._myHid._deviceType == Common.HIDCommonClass.DeviceType.typeKeyBoard || DeviceInfo._findHidBll._myHid._deviceType == Common.HIDCommonClass.DeviceType.typeMouse)
                {
                    groupBoxspeed.Enabled = true;
                    groupBoxlightlv.Enabled = false;
                }
            }
            else
            {
                groupBoxspeed.Enabled = true;
                groupBoxlightlv.Enabled = true;
            }
            // Recorded after the red is applied, so the next click or GetLightType call clears
            // this button.
            LastLightMode = selectedBtn;
            ShowLightTypeTips(MyLightType);
            // The preview goes out last, after MyLightType is set, so the report carries the new
            // type together with the current level, speed and that type's stored color.
            SelectColorShow();
        }

        /// <summary>
        /// Handles Alt+F4 on the form and on every radio button, hiding the form instead of closing
        /// it; marking the key handled keeps the keystroke from being processed further.
        /// </summary>
        private void LightFrom_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F4 && e.Alt == true)
            {
                e.Handled = true;
                this.Hide();
            }
        }

        /// <summary>
        /// Shared by the four brightness radios. Tags "0" to "3" are parsed into mylightLv, for
        /// example radiolight3 gives 2.
        /// </summary>
        private void radiolight1_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton rb = sender as RadioButton;
            // The unchecked radio of a switching pair also lands here; it leaves the level alone
            // but still sends a report.
            if (rb.Checked == true)
            {
                mylightLv = Convert.ToInt32(rb.Tag);
            }
            SelectColorShow();
        }

        /// <summary>
        /// Shared by the four speed radios; works like the brightness handler, storing Tag "0" to
        /// "3" into myspeed.
        /// </summary>
        private void radiospeed1_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton rb = sender as RadioButton;
            if (rb.Checked == true)
            {
                myspeed = Convert.ToInt32(rb.Tag);
            }
            SelectColorShow();
        }
        /// <summary>
        /// Fills every caption from the current language list by fixed index, then applies fonts.
        /// Called from Load before VersionToVisbale.
        /// </summary>
        public void setlan()
        {
            imageButtontip.Text = DeviceInfo.liCurrentLan[5];
            imageButton11.Text = DeviceInfo.liCurrentLan[80];
            BtnMode1.Text = DeviceInfo.liCurrentLan[63];
            BtnMode2.Text = DeviceInfo.liCurrentLan[64];
            BtnMode3.Text = DeviceInfo.liCurrentLan[65];
            BtnMode4.Text = DeviceInfo.liCurrentLan[66];
            BtnMode5.Text = DeviceInfo.liCurrentLan[67];
            BtnMode6.Text = DeviceInfo.liCurrentLan[68];
            BtnMode7.Text = DeviceInfo.liCurrentLan[69];
            BtnMode8.Text = DeviceInfo.liCurrentLan[70];
            BtnMode9.Text = DeviceInfo.liCurrentLan[71];
            groupBoxlightlv.Text = DeviceInfo.liCurrentLan[137];
            groupBoxspeed.Text = DeviceInfo.liCurrentLan[138];
            radiolight1.Text = DeviceInfo.liCurrentLan[72];
            radiolight2.Text = DeviceInfo.liCurrentLan[73];
            radiolight3.Text = DeviceInfo.liCurrentLan[74];
            radiolight4.Text = DeviceInfo.liCurrentLan[75];
            radiospeed1.Text = DeviceInfo.liCurrentLan[76];
            radiospeed2.Text = DeviceInfo.liCurrentLan[77];
            radiospeed3.Text = DeviceInfo.liCurrentLan[78];
            radiospeed4.Text = DeviceInfo.liCurrentLan[79];
            BtnSetColor.Text = DeviceInfo.liCurrentLan[154];
            // Texts over 16 characters become the first 15 plus "...", so a 20-character caption
            // is shown as 18 characters.
            if (BtnSetColor.Text.Length > 16)
            {
                BtnSetColor.Text = BtnSetColor.Text.Substring(0, 15) + "...";
            }
            // The window title follows the heading button's text.
            this.Text = imageButtontip.Text;
            SetFont();
        }

        /// <summary>
        /// Sets every control's font from DeviceInfo._fontname by the language in MyXML.Mylanguage.
        /// The four branches give the same sizes and styles: 9 point bold for modes, groups, radios
        /// and heading, 8 point for the tip label, BtnSetColor and the switch button. The German
        /// branch alone passes a unit and character set for the tip label.
        /// </summary>
        private void SetFont()
        {
            // Both simplified and traditional Chinese take this branch; any language not named
            // falls to the last branch.
            if (MyXML.Mylanguage == "Chinese" || MyXML.Mylanguage == "ChineseTrad")
            {
                BtnMode1.Font = new Font(DeviceInfo._fontname, 9, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
                BtnMode2.Font = new Font(DeviceInfo._fontname, 9, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
                BtnMode3.Font = new Font(DeviceInfo._fontname, 9, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
                BtnMode4.Font = new Font(DeviceInfo._fontname, 9, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
                BtnMode5.Font = new Font(DeviceInfo._fontname, 9, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
                BtnMode6.Font = new Font(DeviceInfo._fontname, 9, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
                BtnMode7.Font = new Font(DeviceInfo._fontname, 9, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
                BtnMode8.Font = new Font(DeviceInfo._fontname, 9, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
                BtnMode9.Font = new Font(DeviceInfo._fontname, 9, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
                groupBoxlightlv.Font = new Font(DeviceInfo._fontname, 9, FontStyle.Bold, GraphicsUnit.Point, ((byte)(120)));
                groupBoxspeed.Font = new Font(DeviceInfo._fontname, 9, FontStyle.Bold, GraphicsUnit.Point, ((byte)(120)));
                radiolight1.Font = new Font(DeviceInfo._fontname, 9, FontStyle.Bold, GraphicsUnit.Point, ((byte)(120)));
                radiolight2.Font = new Font(DeviceInfo._fontname, 9, FontStyle.Bold, GraphicsUnit.Point, ((byte)(120)));
                radiolight3.Font = new Font(DeviceInfo._fontname, 9, FontStyle.Bold, GraphicsUnit.Point, ((byte)(120)));
                radiolight4.Font = new Font(DeviceInfo._fontname, 9, FontStyle.Bold, GraphicsUnit.Point, ((byte)(120)));
                radiospeed1.Font = new Font(DeviceInfo._fontname, 9, FontStyle.Bold, GraphicsUnit.Point, ((byte)(120)));
                radiospeed2.Font = new Font(DeviceInfo._fontname, 9, FontStyle.Bold, GraphicsUnit.Point, ((byte)(120)));
                radiospeed3.Font = new Font(DeviceInfo._fontname, 9, FontStyle.Bold, GraphicsUnit.Point, ((byte)(120)));
                radiospeed4.Font = new Font(DeviceInfo._fontname, 9, FontStyle.Bold, GraphicsUnit.Point, ((byte)(120)));
                imageButtontip.Font = new Font(DeviceInfo._fontname, 9, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
                labelShowTip.Font = new Font(DeviceInfo._fontname, 8, FontStyle.Bold);
                BtnSetColor.Font = new Font(DeviceInfo._fontname, 8, FontStyle.Bold, GraphicsUnit.Point, ((byte)(120)));
                imageButton11.Font = new Font(DeviceInfo._fontname, 8, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            }
            else if (MyXML.Mylanguage == "Spanish")
            {
                BtnMode1.Font = new Font(DeviceInfo._fontname, 9, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
                BtnMode2.Font = new Font(DeviceInfo._fontname, 9, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
                BtnMode3.Font = new Font(DeviceInfo._fontname, 9, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
                BtnMode4.Font = new Font(DeviceInfo._fontname, 9, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
                BtnMode5.Font = new Font(DeviceInfo._fontname, 9, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
                BtnMode6.Font = new Font(DeviceInfo._fontname, 9, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
                BtnMode7.Font = new Font(DeviceInfo._fontname, 9, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
                BtnMode8.Font = new Font(DeviceInfo._fontname, 9, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
                BtnMode9.Font = new Font(DeviceInfo._fontname, 9, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
                groupBoxlightlv.Font = new Font(DeviceInfo._fontname, 9, FontStyle.Bold, GraphicsUnit.Point, ((byte)(120)));
                groupBoxspeed.Font = new Font(DeviceInfo._fontname, 9, FontStyle.Bold, GraphicsUnit.Point, ((byte)(120)));
                radiolight1.Font = new Font(DeviceInfo._fontname, 9, FontStyle.Bold, GraphicsUnit.Point, ((byte)(120)));
                radiolight2.Font = new Font(DeviceInfo._fontname, 9, FontStyle.Bold, GraphicsUnit.Point, ((byte)(120)));
                radiolight3.Font = new Font(DeviceInfo._fontname, 9, FontStyle.Bold, GraphicsUnit.Point, ((byte)(120)));
                radiolight4.Font = new Font(DeviceInfo._fontname, 9, FontStyle.Bold, GraphicsUnit.Point, ((byte)(120)));
                radiospeed1.Font = new Font(DeviceInfo._fontname, 9, FontStyle.Bold, GraphicsUnit.Point, ((byte)(120)));
                radiospeed2.Font = new Font(DeviceInfo._fontname, 9, FontStyle.Bold, GraphicsUnit.Point, ((byte)(120)));
                radiospeed3.Font = new Font(DeviceInfo._fontname, 9, FontStyle.Bold, GraphicsUnit.Point, ((byte)(120)));
                radiospeed4.Font = new Font(DeviceInfo._fontname, 9, FontStyle.Bold, GraphicsUnit.Point, ((byte)(120)));
                imageButtontip.Font = new Font(DeviceInfo._fontname, 9, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
                labelShowTip.Font = new Font(DeviceInfo._fontname, 8, FontStyle.Bold);
                BtnSetColor.Font = new Font(DeviceInfo._fontname, 8, FontStyle.Bold, GraphicsUnit.Point, ((byte)(120)));
                imageButton11.Font = new Font(DeviceInfo._fontname, 8, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            }
            else if (MyXML.Mylanguage == "German")
            {
                BtnMode1.Font = new Font(DeviceInfo._fontname, 9, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
                BtnMode2.Font = new Font(DeviceInfo._fontname, 9, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
                BtnMode3.Font = new Font(DeviceInfo._fontname, 9, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
                BtnMode4.Font = new Font(DeviceInfo._fontname, 9, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
                BtnMode5.Font = new Font(DeviceInfo._fontname, 9, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
                BtnMode6.Font = new Font(DeviceInfo._fontname, 9, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
                BtnMode7.Font = new Font(DeviceInfo._fontname, 9, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
                BtnMode8.Font = new Font(DeviceInfo._fontname, 9, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
                BtnMode9.Font = new Font(DeviceInfo._fontname, 9, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
                groupBoxlightlv.Font = new Font(DeviceInfo._fontname, 9, FontStyle.Bold, GraphicsUnit.Point, ((byte)(120)));
                groupBoxspeed.Font = new Font(DeviceInfo._fontname, 9, FontStyle.Bold, GraphicsUnit.Point, ((byte)(120)));
                radiolight1.Font = new Font(DeviceInfo._fontname, 9, FontStyle.Bold, GraphicsUnit.Point, ((byte)(120)));
                radiolight2.Font = new Font(DeviceInfo._fontname, 9, FontStyle.Bold, GraphicsUnit.Point, ((byte)(120)));
                radiolight3.Font = new Font(DeviceInfo._fontname, 9, FontStyle.Bold, GraphicsUnit.Point, ((byte)(120)));
                radiolight4.Font = new Font(DeviceInfo._fontname, 9, FontStyle.Bold, GraphicsUnit.Point, ((byte)(120)));
                radiospeed1.Font = new Font(DeviceInfo._fontname, 9, FontStyle.Bold, GraphicsUnit.Point, ((byte)(120)));
                radiospeed2.Font = new Font(DeviceInfo._fontname, 9, FontStyle.Bold, GraphicsUnit.Point, ((byte)(120)));
                radiospeed3.Font = new Font(DeviceInfo._fontname, 9, FontStyle.Bold, GraphicsUnit.Point, ((byte)(120)));
                radiospeed4.Font = new Font(DeviceInfo._fontname, 9, FontStyle.Bold, GraphicsUnit.Point, ((byte)(120)));
                imageButtontip.Font = new Font(DeviceInfo._fontname, 9, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
                labelShowTip.Font = new Font(DeviceInfo._fontname, 8, FontStyle.Bold,GraphicsUnit.Point, ((byte)(120)));
                BtnSetColor.Font = new Font(DeviceInfo._fontname, 8, FontStyle.Bold, GraphicsUnit.Point, ((byte)(120)));
                imageButton11.Font = new Font(DeviceInfo._fontname, 8, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            }
            else
            {
                BtnMode1.Font = new Font(DeviceInfo._fontname, 9, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
                BtnMode2.Font = new Font(DeviceInfo._fontname, 9, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
                BtnMode3.Font = new Font(DeviceInfo._fontname, 9, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
                BtnMode4.Font = new Font(DeviceInfo._fontname, 9, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
                BtnMode5.Font = new Font(DeviceInfo._fontname, 9, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
                BtnMode6.Font = new Font(DeviceInfo._fontname, 9, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
                BtnMode7.Font = new Font(DeviceInfo._fontname, 9, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
                BtnMode8.Font = new Font(DeviceInfo._fontname, 9, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
                BtnMode9.Font = new Font(DeviceInfo._fontname, 9, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
                groupBoxlightlv.Font = new Font(DeviceInfo._fontname, 9, FontStyle.Bold, GraphicsUnit.Point, ((byte)(120)));
                groupBoxspeed.Font = new Font(DeviceInfo._fontname, 9, FontStyle.Bold, GraphicsUnit.Point, ((byte)(120)));
                radiolight1.Font = new Font(DeviceInfo._fontname, 9, FontStyle.Bold, GraphicsUnit.Point, ((byte)(120)));
                radiolight2.Font = new Font(DeviceInfo._fontname, 9, FontStyle.Bold, GraphicsUnit.Point, ((byte)(120)));
                radiolight3.Font = new Font(DeviceInfo._fontname, 9, FontStyle.Bold, GraphicsUnit.Point, ((byte)(120)));
                radiolight4.Font = new Font(DeviceInfo._fontname, 9, FontStyle.Bold, GraphicsUnit.Point, ((byte)(120)));
                radiospeed1.Font = new Font(DeviceInfo._fontname, 9, FontStyle.Bold, GraphicsUnit.Point, ((byte)(120)));
                radiospeed2.Font = new Font(DeviceInfo._fontname, 9, FontStyle.Bold, GraphicsUnit.Point, ((byte)(120)));
                radiospeed3.Font = new Font(DeviceInfo._fontname, 9, FontStyle.Bold, GraphicsUnit.Point, ((byte)(120)));
                radiospeed4.Font = new Font(DeviceInfo._fontname, 9, FontStyle.Bold, GraphicsUnit.Point, ((byte)(120)));
                imageButtontip.Font = new Font(DeviceInfo._fontname, 9, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
                labelShowTip.Font = new Font(DeviceInfo._fontname, 8, FontStyle.Bold);
                BtnSetColor.Font = new Font(DeviceInfo._fontname, 8, FontStyle.Bold, GraphicsUnit.Point, ((byte)(120)));
                imageButton11.Font = new Font(DeviceInfo._fontname, 8, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            }
        }

        private void LightFrom_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A close by the user is cancelled, so this window is never disposed through Close and
            // keeps its state for the next Show. The close picture and Alt+F4 hide it instead.
            // Application exit and Windows shutdown are let through.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Opens a color dialog modally and disposes it once it returns. WaveColorFrom is used only
        /// for type 6 on MouseVersion 920 or higher; every other case opens ShowColorFrom.
        /// </summary>
        private void BtnSetColor_MouseClick(object sender, MouseEventArgs e)
        {
            if (DeviceInfo._findHidBll._myHid.MouseVersion >= 920)
            {
                if (MyLightType == 6)
                {
                    WaveColorFrom _waveColorFrom = new WaveColorFrom();
                    _waveColorFrom.ShowDialog();
                    _waveColorFrom.Dispose();
                }
                else
                {
                    ShowColorFrom _showcolorFrom = new ShowColorFrom();
                    _showcolorFrom.ShowDialog();
                    _showcolorFrom.Dispose();
                }
            }
            else
            {
                ShowColorFrom _showcolorFrom = new ShowColorFrom();
                _showcolorFrom.ShowDialog();
                _showcolorFrom.Dispose();
            }
        }
    }
}
