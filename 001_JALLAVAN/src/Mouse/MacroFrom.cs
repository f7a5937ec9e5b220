using System;
using System.Collections.Generic;
using System.Text;
using Common;

namespace JALLAVAN.Mouse
{
    /// <summary>
    /// Borderless form that owns both the recording list (listBoxMacroData) and the stored-macro
    /// labels in panelData; most state lives in the fields below and is shared by the hook
    /// callbacks, the device event handlers and the button handlers, and the device handlers
    /// marshal through Invoke before touching controls.
    /// </summary>
    public class MacroFrom : System.Windows.Forms.Form
    {
        /// <summary>
        /// Form-local helper used for the keyboard and mouse hooks and the key code conversions
        /// (ToKeyBoardCode, ToIndex, InitSpecialKey); device traffic, name encoding and the
        /// MacroSize and MacroPower requests go through DeviceInfo._findHidBll instead.
        /// </summary>
        public MG400BLL.FindHIDBLL _findHidBll;
        public Common.MacroList _myMacro;
        public Common.LabelEx myMacroEnd;
        /// <summary>
        /// Label last painted red by AddLablel_MouseDown, kept so the next click can turn it back
        /// to transparent.
        /// </summary>
        public Common.LabelEx LastDown;
        public System.DateTime _DateTimeNow;
        public Common.ImageButton _Rebtn;
        /// <summary>
        /// The one label panelData_ControlAdded will position; LoadMacroName and toSendData assign
        /// it right before each panelData.Controls.Add.
        /// </summary>
        private System.Windows.Forms.Label newLabel;
        /// <summary>
        /// Label of the chosen macro, or AddMacroName in new-macro mode; null at start and after a
        /// delete. Its Tag holds the macro id, read with Convert.ToByte for device requests.
        /// </summary>
        private Common.LabelSave selectedLabel;
        /// <summary>
        /// Last recorded cursor position for relative moves; both zero stands for no position yet,
        /// and each list reset (ClearButton, label selection, import) puts them back to zero.
        /// </summary>
        private int lastX;
        private int lastY;
        /// <summary>
        /// Screen position filled by GetCursorPos on each hooked mouse event.
        /// </summary>
        public System.Drawing.Point P;
        public System.Windows.Forms.Cursor cuPoint;
        /// <summary>
        /// Encoded macro name from Changecode; its bytes follow PowerType at the front of data
        /// before sending, and precede the steps in the XML update.
        /// </summary>
        private byte[] MacroName;
        /// <summary>
        /// True while a plain recording runs; new rows are then appended just before the End row.
        /// Cleared by stop, clear and the 119-step limit.
        /// </summary>
        private bool isMacro;
        private bool isHotkey;
        private System.DateTime startTimeForMove;
        private int KeyDow;
        /// <summary>
        /// Progress dialog created and shown by Bar.
        /// </summary>
        private ProgreessBarFormEx bar;
        private Common.ImageButton btnCmdIn;
        private Common.ImageButton btnCmdOut;
        private Common.ImageButton btnClear;
        private Common.ImageButton btnRead;
        private Common.ImageButton btnSave;
        private System.Windows.Forms.Panel panelData;
        private Common.QQCheckBox qqCk1;
        private Common.QQCheckBox qqCk2;
        private Common.QQCheckBox qqCk3;
        private System.Windows.Forms.Label labSize;
        private Common.ImageButton btnDelete;
        private System.Windows.Forms.Label labCmdSize;
        private Common.ListBoxEx listBoxMacroData;
        private Common.LabelSave AddMacroName;
        private System.Windows.Forms.Timer timer1;
        private Common.ImageButton btnSt;
        private Common.PictureBoxEx btnClose;
        private LM.CLibrary.Controls.LMVScrollBar MacroBar;
        private Common.ProgressBarEx progressbarcount;
        private System.Windows.Forms.Label labCount;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label txtTime;
        private Common.ImageButton btntimedown;
        private Common.ImageButton btntimeup;
        private System.Windows.Forms.Label label2;
        private Common.ImageButton btnHookstop;
        private Common.ImageButton imageButton2;
        private Common.ImageButton imageButton1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ImageList imageList1;
        private Common.ImageButton imageMouse;
        private KangCtrl.ComboBoxTime comboBoxTime1;
        private Common.ImageButton BtnDeleItem;
        private Common.ImageButton BtnMacroAdd;
        private Common.ImageButton BtnMoveUp;
        private Common.ImageButton BtnMoveDown;
        /// <summary>
        /// True in new-macro mode (AddMacroName chosen), false once an existing label is chosen;
        /// btnCmdIn_Click uses it to choose between creating a macro and overwriting the selected
        /// one.
        /// </summary>
        public bool isMacroAdd = true;
        public bool isKeyPress = false;
        /// <summary>
        /// Macro byte stream held as boxed ints. PackControlData only appends steps, so its callers
        /// clear it first; toSendData then puts PowerType and the name bytes in front, and
        /// DownMacro reads it in chunks starting at offset.
        /// </summary>
        private System.Collections.ArrayList data = new System.Collections.ArrayList();
        public System.Collections.Generic.List<Common.ImageButton> myList = new System.Collections.Generic.List<Common.ImageButton>();
        public System.Collections.Generic.List<string> myMacro = new System.Collections.Generic.List<string>();
        /// <summary>
        /// Number of step rows, not counting End. It is checked against 119 by MarcoFullAndStop and
        /// the hook paths, and shown as num/119 and as the progress bar value.
        /// </summary>
        private int num = 0;
        /// <summary>
        /// Id of the macro being written: picked by MacroIDcalc for a new macro or taken from the
        /// selected label's Tag for an update, then used by GetMacroPower, MacroDownPowerCheck and
        /// DownMacro.
        /// </summary>
        private int MacroID = 0;
        private bool isFirstMove = false;
        /// <summary>
        /// Written into labels, the name list and the first byte of data; set to 1 in the
        /// initializer and again on Load.
        /// </summary>
        private int PowerType = 1;
        /// <summary>
        /// Shared cursor: readData walks myMacroData with it and DownMacro reuses it as its packet
        /// loop counter, so the two rely on not running at the same time.
        /// </summary>
        private int Index = 0;
        /// <summary>
        /// How many bytes of data DownMacro has already sent; GetMacroPower sets it to 0 and each
        /// DownMacro call adds the count it put in packet byte 5.
        /// </summary>
        private int offset = 0;
        /// <summary>
        /// Address DownMacro expects the device to be at: DataAccess for the first chunk,
        /// LastAccess afterwards.
        /// </summary>
        private int rec_addr = 0;
        /// <summary>
        /// Running byte size of the macro, shown in labCmdSize and stored as a label's DataLen. It
        /// starts at 36 for an empty macro and each step adds its encoded length: 3 for a delay, 2
        /// for a key or button, 5 for a move, 1 for EventType 8 or 9.
        /// </summary>
        private int CmdSize = 36;
        /// <summary>
        /// DateTime ticks of the last recorded event. Ticks are 100 ns, so a tick difference
        /// divided by 10,000 gives milliseconds.
        /// </summary>
        private long lastTime = 0;
        /// <summary>
        /// Minimum gap in milliseconds between two recorded moves in PointMove; 0 by default, 50 or
        /// 200 after rd200ms_Click.
        /// </summary>
        private int Time = 0;
        /// <summary>
        /// Virtual key codes currently held. A held key keeps sending press messages; only the
        /// first is recorded, and the code leaves this list again on release.
        /// </summary>
        private System.Collections.Generic.List<int> datakey = new System.Collections.Generic.List<int>();
        /// <summary>
        /// Gate for KeyboardHookProc: key events become rows only while this is true.
        /// </summary>
        private bool isDown = false;
        private int count = 90;
        private int scrollnum = 1;
        /// <summary>
        /// When false, the next key press or MacroTime call adds no delay row and only restarts the
        /// clock; MacroTime and NewButton_Down set it back to true.
        /// </summary>
        private bool recordDelay = true;
        /// <summary>
        /// True only while the pointer is over imageMouse (its MouseEnter and MouseLeave);
        /// mh_MouseClickEvent ignores every mouse event otherwise, so clicks elsewhere are not
        /// recorded.
        /// </summary>
        public bool MacroMouse = false;
        /// <summary>
        /// Insert mode from BtnMacroAdd: new rows go right after the selected row and all rows are
        /// renumbered.
        /// </summary>
        public bool IsInsertMacro = false;
        /// <summary>
        /// Tells toSendData, once the device answers, whether it writes a new macro (false) or
        /// overwrites the selected one (true).
        /// </summary>
        private bool isSendTag = false;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Raised by btnDelete_MouseDown with the id of a macro that was deleted on the device.
        /// </summary>
        public event MacroFrom.DrawRed DrawRed_Event;

        /// <summary>
        /// Win32 call returning the cursor position in screen coordinates.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32.dll")]
        public static extern bool GetCursorPos(out System.Drawing.Point pt);

        //
        // Constructors
        //
        public MacroFrom()
        {
            // InitializeComponent must run first: MacroListBarLoad subscribes to listBoxMacroData,
            // which it creates. imageMouse stays disabled until a recording or insert starts.
            InitializeComponent();
            _findHidBll = new MG400BLL.FindHIDBLL();
            cuPoint = System.Windows.Forms.Cursors.Hand;
            MacroListBarLoad();
            imageMouse.Enabled = false;
        }

        //
        // Methods
        //
        public void MacroListBarLoad()
        {
            // Wheel events on the list go to _BindControl_MouseWheel.
            listBoxMacroData.MouseWheel += new System.Windows.Forms.MouseEventHandler(_BindControl_MouseWheel);
        }

        /// <summary>
        /// Focuses the list on each wheel turn and repaints the form.
        /// </summary>
        public void _BindControl_MouseWheel(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            listBoxMacroData.Focus();
            this.Invalidate();
        }

        private void listBoxMacroData_ValueMemberChanged(object sender, System.EventArgs e)
        {
            // Selects the last row, which is the End row when the list was built by the usual
            // paths.
            listBoxMacroData.SelectedIndex = listBoxMacroData.Items.Count - 1;
        }

        private void btnCmdOut_Click(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Only for an existing macro: resets the list and counters just as
            // MacroLabel_MouseDown does, then asks the device for the selected macro's steps; any
            // exception is dropped.
            if (!isMacroAdd)
            {
                try
                {
                    num = 0;
                    Common.MacroNameList.myMacroData.Clear();
                    listBoxMacroData.Items.Clear();
                    num = 0;
                    CmdSize = 36;
                    lastX = 0;
                    lastY = 0;
                    DeviceInDataShow();
                }
                catch (System.Exception)
                {
                }
            }
        }

        private void MouseMacro_Load(object sender, System.EventArgs e)
        {
            // These four subscriptions are removed again in btnClose_Click and imageButton1_Click;
            // readData, DownMacro, ReadSize and MacroDownPowerCheck run from these device events.
            PowerType = 1;
            _findHidBll.InitSpecialKey();
            DeviceInfo._findHidBll._myHid.ReadMacro_event += new Common.HIDCommonClass.MacroNameRead(readData);
            DeviceInfo._findHidBll._myHid.down_event += new Common.HIDCommonClass.MacroDown(DownMacro);
            DeviceInfo._findHidBll._myHid.SIZERead_event += new Common.HIDCommonClass.MacroSIZERead(ReadSize);
            DeviceInfo._findHidBll._myHid.Power_event += new Common.HIDCommonClass.GetPower(MacroDownPowerCheck);
            _myMacro = new Common.MacroList();
            // Size request through the shared device object; ReadSize, attached to SIZERead_event
            // just above, shows FLASHSize in labSize.
            DeviceInfo._findHidBll.MacroSize(0);
            LoadMacroName();
            DefuleCmdSize();
            // The list starts with only the red End row (EventType 0); recording inserts before it
            // and PackControlData writes nothing for it.
            Common.ListBoxItem endItem = new Common.ListBoxItem();
            endItem.Color = System.Drawing.Color.Red;
            endItem.EventType = 0;
            endItem.Title = "--End--";
            listBoxMacroData.Items.Add(endItem);
            setlan();
            AddComboxItem();
        }

        public void ReadSize()
        {
            // The handler is raised by the device object, so the label update is marshalled onto
            // the form's thread with Invoke.
            this.Invoke(new System.EventHandler((s, args) =>
            {
                labSize.Text = DeviceInfo.liCurrentLan[45] + ":" + DeviceInfo._findHidBll._myHid.FLASHSize.ToString() + " bytes";
            }));
        }

        public void AddComboxItem()
        {
            // Fills the delay choices 10ms to 1000ms in steps of 10 (index 0 is "10ms", index 99
            // is "1000ms"); MacroTime turns the chosen text back into a number by removing "ms".
            object[] items = new object[100];
            for (int i = 1; i <= 100; i++)
            {
                items[i - 1] = (i * 10) + "ms";
            }
            comboBoxTime1.Items.AddRange(items);
            // Selecting index 0 raises comboBoxTime1_SelectedIndexChanged, which copies "10ms"
            // into txtTime.
            comboBoxTime1.SelectedIndex = 0;
            comboBoxTime1.DropDownHeight = 130;
        }

        /// <summary>
        /// Creates one label per stored name. newLabel is set before Controls.Add for
        /// panelData_ControlAdded.
        /// </summary>
        public void LoadMacroName()
        {
            for (int i = 0; i < Common.MacroNameList.myMacroName.Count; i++)
            {
                Common.LabelSave label = new Common.LabelSave();
                label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                // Both MacroID and Tag carry the id; Tag is what MacroIDcalc, delete, rename and
                // the read request use.
                label.MacroID = Common.MacroNameList.myMacroName[i].MacroID;
                label.Size = AddMacroName.Size;
                label.PowerType = Common.MacroNameList.myMacroName[i].PowerType;
                label.Font = new System.Drawing.Font(DeviceInfo._fontname, 9f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
                label.Tag = Common.MacroNameList.myMacroName[i].MacroID;
                label.title = Common.MacroNameList.myMacroName[i].Name;
                int size = Common.MacroNameList.myMacroName[i].Size;
                label.DataLen = size.ToString();
                label.MouseDown += new System.Windows.Forms.MouseEventHandler(MacroLabel_MouseDown);
                label.DoubleClick += new System.EventHandler(listMacroName_DoubleClick);
                label.Image = JALLAVAN.Properties.Resources.宏清单_底框;
                newLabel = label;
                panelData.Controls.Add(label);
            }
        }

        /// <summary>
        /// Renames a stored macro: asks for a new name with the old one shown, then updates the
        /// name list, the device and the label.
        /// </summary>
        private void listMacroName_DoubleClick(object sender, System.EventArgs e)
        {
            Common.LabelSave label = sender as Common.LabelSave;
            byte macroId = System.Convert.ToByte(label.Tag);
            MyMessageBox box = new MyMessageBox(DeviceInfo.liCurrentLan[108], "", label.title, Common.QQMessageBoxButtons.OKCancel, this);
            if (box.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // The entry is removed and the edited value added back, so it ends up last in
                // myMacroName.
                Common.MacroNameStruct macro = Common.MacroNameList.myMacroName.Find(x => x.MacroID == macroId);
                Common.MacroNameList.myMacroName.Remove(Common.MacroNameList.myMacroName.Find(x => x.MacroID == macroId));
                macro.Name = box.TxtValue;
                Common.MacroNameList.myMacroName.Add(macro);
                byte[] nameBytes = DeviceInfo._findHidBll.Changecode(box.TxtValue);
                // Rename packet: bytes 0 and 1 are the command, byte 2 the macro id, and the
                // encoded name starts at byte 3, so at most 61 name bytes fit in the 64-byte
                // packet.
                byte[] packet = new byte[64];
                packet[0] = 6;
                packet[1] = 12;
                packet[2] = macroId;
                for (int i = 0; i < nameBytes.Length; i++)
                {
                    packet[i + 3] = nameBytes[i];
                }
                DeviceInfo._findHidBll._myHid.SendToDevice64(packet, true, 0);
                label.title = box.TxtValue;
                label.Invalidate();
            }
        }

        public void ControlInit()
        {
        }

        private void panelData_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
        }

        /// <summary>
        /// Clicking the list repaints it and moves focus to MacroBar.
        /// </summary>
        private void listBoxMacroData_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            listBoxMacroData.Invalidate();
            MacroBar.Focus();
        }

        private void panelData_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e)
        {
            // Copies the scroll position back into the panel.
            panelData.VerticalScroll.Value = e.NewValue;
        }

        /// <summary>
        /// Debug output of a packet as space-separated decimal bytes followed by the send result;
        /// DownMacro uses it for each chunk it sends.
        /// </summary>
        public void CountStr(byte[] data, bool ok)
        {
            System.Text.StringBuilder builder = new System.Text.StringBuilder();
            foreach (byte value in data)
            {
                builder.Append(value + " ");
            }
            System.Diagnostics.Debug.WriteLine(builder.ToString() + " " + ok);
        }

        /// <summary>
        /// Sets the texts from the current language table by fixed indices, then adjusts the fonts;
        /// called on Load after the lists are built.
        /// </summary>
        public void setlan()
        {
            qqCk1.Text = DeviceInfo.liCurrentLan[84];
            btnSt.Text = DeviceInfo.liCurrentLan[85];
            btnHookstop.Text = DeviceInfo.liCurrentLan[86];
            btnClear.Text = DeviceInfo.liCurrentLan[87];
            imageButton1.Text = DeviceInfo.liCurrentLan[89];
            btnCmdIn.Text = DeviceInfo.liCurrentLan[88];
            btnRead.Text = DeviceInfo.liCurrentLan[91];
            imageButton2.Text = DeviceInfo.liCurrentLan[6];
            this.Text = DeviceInfo.liCurrentLan[6];
            btnSave.Text = DeviceInfo.liCurrentLan[90];
            btnDelete.Text = DeviceInfo.liCurrentLan[29];
            label2.Text = DeviceInfo.liCurrentLan[96];
            imageMouse.Text = DeviceInfo.liCurrentLan[97];
            label1.Text = DeviceInfo.liCurrentLan[81];
            label3.Text = DeviceInfo.liCurrentLan[83];
            AddMacroName.Text = DeviceInfo.liCurrentLan[82];
            BtnMacroAdd.Text = DeviceInfo.liCurrentLan[162];
            BtnDeleItem.Text = DeviceInfo.liCurrentLan[163];
            BtnMoveUp.Text = DeviceInfo.liCurrentLan[164];
            BtnMoveDown.Text = DeviceInfo.liCurrentLan[165];
            SetFont();
        }

        /// <summary>
        /// Picks one font size for the buttons and labels by language name: 9 for Chinese, English
        /// and ChineseTrad, 8 for Russian, German and Spanish, 8.5 for French, Italian and any
        /// other value.
        /// </summary>
        private void SetFont()
        {
            float fontSize;
            switch (MyXML.Mylanguage)
            {
                case "Chinese":
                    fontSize = 9f;
                    break;
                case "English":
                    fontSize = 9f;
                    break;
                case "Russian":
                    fontSize = 8f;
                    break;
                case "ChineseTrad":
                    fontSize = 9f;
                    break;
                case "German":
                    fontSize = 8f;
                    break;
                case "Spanish":
                    fontSize = 8f;
                    break;
                case "French":
                    fontSize = 8.5f;
                    break;
                case "Italian":
                    fontSize = 8.5f;
                    break;
                default:
                    fontSize = 8.5f;
                    break;
            }
            imageButton2.Font = new System.Drawing.Font(DeviceInfo._fontname, fontSize, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
            label2.Font = new System.Drawing.Font(DeviceInfo._fontname, fontSize, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
            btnSt.Font = new System.Drawing.Font(DeviceInfo._fontname, fontSize, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
            btnClear.Font = new System.Drawing.Font(DeviceInfo._fontname, fontSize, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
            btnRead.Font = new System.Drawing.Font(DeviceInfo._fontname, fontSize, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
            btnSave.Font = new System.Drawing.Font(DeviceInfo._fontname, fontSize, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
            btnDelete.Font = new System.Drawing.Font(DeviceInfo._fontname, fontSize, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
            btnCmdIn.Font = new System.Drawing.Font(DeviceInfo._fontname, fontSize, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
            btnCmdOut.Font = new System.Drawing.Font(DeviceInfo._fontname, fontSize, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
            qqCk1.Font = new System.Drawing.Font(DeviceInfo._fontname, fontSize, System.Drawing.FontStyle.Bold);
            label1.Font = new System.Drawing.Font(DeviceInfo._fontname, fontSize, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
            label3.Font = new System.Drawing.Font(DeviceInfo._fontname, fontSize, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
            listBoxMacroData.Font = new System.Drawing.Font(DeviceInfo._fontname, fontSize, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
            btnHookstop.Font = new System.Drawing.Font(DeviceInfo._fontname, fontSize, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
            imageButton1.Font = new System.Drawing.Font(DeviceInfo._fontname, fontSize, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
            BtnMacroAdd.Font = new System.Drawing.Font(DeviceInfo._fontname, fontSize, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
            BtnDeleItem.Font = new System.Drawing.Font(DeviceInfo._fontname, fontSize, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
            BtnMoveUp.Font = new System.Drawing.Font(DeviceInfo._fontname, fontSize, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
            BtnMoveDown.Font = new System.Drawing.Font(DeviceInfo._fontname, fontSize, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
            imageMouse.Font = new System.Drawing.Font(DeviceInfo._fontname, fontSize, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
        }

        public void DefuleCmdSize()
        {
            // Shows the byte size; at startup CmdSize is 36, the size of an empty macro.
            labCmdSize.Text = CmdSize + " bytes";
        }

        /// <summary>
        /// Starts a fresh recording: the list goes back to just End and num to 0, hooks are
        /// installed, and the controls that could change or send the list are disabled until
        /// btnHookstop, btnClear or the 119-step limit turns them back on.
        /// </summary>
        private void btnSt_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (!isMacro)
            {
                // Forget keys held from an earlier session so their next press is not taken for
                // auto-repeat.
                datakey.Clear();
                ClearButton();
                num = 0;
                imageMouse.Enabled = true;
                isMacro = true;
                isDown = true;
                IsInsertMacro = false;
                // UnHook before InHook, and -= before +=, keep a single keyboard hook and a single
                // mouse handler when start is pressed again after a stop.
                _findHidBll.UnHook();
                _findHidBll.InHook(new Common.CommonClass.HookProc(KeyboardHookProc));
                _findHidBll._myMouseHook.OnMouseActivity -= new System.Windows.Forms.MouseEventHandler(mh_MouseClickEvent);
                _findHidBll._myMouseHook.OnMouseActivity += new System.Windows.Forms.MouseEventHandler(mh_MouseClickEvent);
                _findHidBll.InMouseHook(this.Handle);
                // With existing steps, setting recordDelay to false makes the first new key
                // skip the idle-time delay.
                if (listBoxMacroData.Items.Count > 1)
                {
                    recordDelay = false;
                }
                qqCk1.Enabled = false;
                btnCmdIn.Enabled = false;
                btnCmdOut.Enabled = false;
                btnSave.Enabled = false;
                btnRead.Enabled = false;
                comboBoxTime1.Enabled = false;
                panelData.Enabled = false;
                btnDelete.Enabled = false;
                BtnMacroAdd.Enabled = false;
                BtnDeleItem.Enabled = false;
                btnSt.Invalidate();
                // The counter shows 0/119 because ClearButton has just emptied the list.
                labCount.Text = num + "/119";
                progressbarcount.Value = num;
            }
        }

        /// <summary>
        /// Stops recording or inserting: removes both hooks and the mouse handler and re-enables
        /// the controls btnSt_MouseDown disabled.
        /// </summary>
        private void btnHookstop_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            _findHidBll.UnHook();
            _findHidBll._myMouseHook.OnMouseActivity -= new System.Windows.Forms.MouseEventHandler(mh_MouseClickEvent);
            _findHidBll.UnMouseHook();
            imageMouse.Enabled = false;
            isMacro = false;
            isDown = false;
            qqCk1.Enabled = true;
            btnCmdIn.Enabled = true;
            btnCmdOut.Enabled = true;
            btnSave.Enabled = true;
            btnRead.Enabled = true;
            comboBoxTime1.Enabled = true;
            panelData.Enabled = true;
            btnDelete.Enabled = true;
            BtnMacroAdd.Enabled = true;
            BtnDeleItem.Enabled = true;
        }

        /// <summary>
        /// Does nothing below 119 steps; at 119 it ends recording like btnHookstop and also empties
        /// datakey. It is called before and after rows are added, so the hooks stop as soon as the
        /// limit is reached.
        /// </summary>
        public void MarcoFullAndStop()
        {
            if (num >= 119)
            {
                datakey.Clear();
                _findHidBll.UnHook();
                _findHidBll._myMouseHook.OnMouseActivity -= new System.Windows.Forms.MouseEventHandler(mh_MouseClickEvent);
                _findHidBll.UnMouseHook();
                isMacro = false;
                isDown = false;
                qqCk1.Enabled = true;
                btnCmdIn.Enabled = true;
                btnCmdOut.Enabled = true;
                btnSave.Enabled = true;
                btnRead.Enabled = true;
                comboBoxTime1.Enabled = true;
                BtnDeleItem.Enabled = true;
                BtnMacroAdd.Enabled = true;
                panelData.Enabled = true;
                btnDelete.Enabled = true;
                btnSt.Invalidate();
            }
        }

        /// <summary>
        /// Mouse hook callback. e.Clicks is read as an event code, not a count: Left arrives with 1
        /// or 2, Right with 3 or 4, Middle with 5 or 6 and None with 7 or 8, and that code becomes
        /// the MacroMouseClick tag after MacroTime adds any delay. Other combinations add no row.
        /// Example: Right with 4 gives tag 4, a release row with KeyValue 2.
        /// </summary>
        public void mh_MouseClickEvent(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (!MacroMouse)
            {
                return;
            }
            // At the limit nothing more is recorded and recording is ended.
            if (num >= 119)
            {
                MarcoFullAndStop();
                return;
            }
            // Position is taken at event time, for PointMove below.
            GetCursorPos(out P);
            int cursorX = P.X;
            int cursorY = P.Y;
            switch (e.Button)
            {
                case System.Windows.Forms.MouseButtons.Left:
                    switch (e.Clicks)
                    {
                        case 1:
                            MacroTime();
                            MacroMouseClick(1);
                            break;
                        case 2:
                            MacroTime();
                            MacroMouseClick(2);
                            break;
                    }
                    // A click ends first-move handling, so later moves are recorded as relative.
                    isFirstMove = false;
                    break;
                case System.Windows.Forms.MouseButtons.Right:
                    switch (e.Clicks)
                    {
                        case 3:
                            MacroTime();
                            MacroMouseClick(3);
                            break;
                        case 4:
                            MacroTime();
                            MacroMouseClick(4);
                            break;
                    }
                    isFirstMove = false;
                    break;
                case System.Windows.Forms.MouseButtons.Middle:
                    switch (e.Clicks)
                    {
                        case 5:
                            MacroTime();
                            MacroMouseClick(5);
                            break;
                        case 6:
                            MacroTime();
                            MacroMouseClick(6);
                            break;
                    }
                    isFirstMove = false;
                    break;
                case System.Windows.Forms.MouseButtons.None:
                    switch (e.Clicks)
                    {
                        case 7:
                            MacroTime();
                            MacroMouseClick(7);
                            break;
                        case 8:
                            MacroTime();
                            MacroMouseClick(8);
                            break;
                    }
                    break;
            }
            // Move rows are added only when qqCk3 is checked, and they come after the click row.
            if (qqCk3.Checked)
            {
                PointMove(cursorX, cursorY);
            }
            // CmdSize may have changed in MacroMouseClick or PointMove; the label is refreshed
            // once here.
            labCmdSize.Text = CmdSize + " bytes";
        }

        /// <summary>
        /// Keyboard hook callback. It copies the hooked key record into _findHidBll._Cmd.m, then
        /// treats the first pair of wParam values as a press and the second pair as a release.
        /// While isDown, a press becomes a row through NewButton_Down and a release through
        /// NewButton_Up; filtered keys return 1 at once, and every other path refreshes the size
        /// label and scrolls MacroBar to the end before returning 0.
        /// </summary>
        private int KeyboardHookProc(int nCode, int wParam, System.IntPtr lParam)
        {
            int keyCode;
            _findHidBll._Cmd.m = (Common.CommonClass.KeyMSG)System.Runtime.InteropServices.Marshal.PtrToStructure(lParam, typeof(Common.CommonClass.KeyMSG));
            if (wParam == 256 || wParam == 260)
            {
                if (isDown)
                {
                    // Three specific key codes and the code in KeyDow are not recorded, on press
                    // or on release.
                    if (_findHidBll._Cmd.m.vkCode == 255)
                    {
                        return 1;
                    }
                    if (_findHidBll._Cmd.m.vkCode == 235)
                    {
                        return 1;
                    }
                    if (_findHidBll._Cmd.m.vkCode == 193)
                    {
                        return 1;
                    }
                    // Auto-repeat filter: a code already in datakey is still held, so the repeated
                    // press is ignored. Example: holding one key sends many presses but adds one
                    // row until its release removes it from datakey.
                    if (datakey.Exists(key => key == _findHidBll._Cmd.m.vkCode))
                    {
                        return 1;
                    }
                    datakey.Add(_findHidBll._Cmd.m.vkCode);
                    if (KeyDow == _findHidBll._Cmd.m.vkCode)
                    {
                        return 1;
                    }
                    // Only keys whose converted code is in KeyCodeIndex.myDictionary become rows;
                    // others are dropped here.
                    keyCode = _findHidBll.ToKeyBoardCode((byte)_findHidBll._Cmd.m.vkCode);
                    if (!MG400BLL.KeyCodeIndex.myDictionary.ContainsKey(keyCode))
                    {
                        return 1;
                    }
                    NewButton_Down();
                    isKeyPress = true;
                }
            }
            if (wParam == 257 || wParam == 261)
            {
                // The release clears the held state even when not recording, so a key held across
                // a start or stop does not stay blocked.
                datakey.Remove(datakey.Find(key => key == _findHidBll._Cmd.m.vkCode));
                if (isDown)
                {
                    if (_findHidBll._Cmd.m.vkCode == 255)
                    {
                        return 1;
                    }
                    if (_findHidBll._Cmd.m.vkCode == 235)
                    {
                        return 1;
                    }
                    if (_findHidBll._Cmd.m.vkCode == 193)
                    {
                        return 1;
                    }
                    if (KeyDow == _findHidBll._Cmd.m.vkCode)
                    {
                        return 1;
                    }
                    keyCode = _findHidBll.ToKeyBoardCode((byte)_findHidBll._Cmd.m.vkCode);
                    if (!MG400BLL.KeyCodeIndex.myDictionary.ContainsKey(keyCode))
                    {
                        return 1;
                    }
                    NewButton_Up();
                    isKeyPress = false;
                }
            }
            labCmdSize.Text = CmdSize + " bytes";
            // Scrolls the bound bar to the bottom; ThumbHeight is the number of whole rows that
            // fit, e.g. 284 / 24 = 11 with the designer sizes.
            MacroBar.Maximum = listBoxMacroData.Items.Count;
            MacroBar.ThumbHeight = listBoxMacroData.Height / listBoxMacroData.ItemHeight;
            MacroBar.Value = MacroBar.Maximum;
            return 0;
        }

        private void NewButton_Down()
        {
            // recordDelay is false when recording resumes on a list that already has steps. The
            // first key then only restarts the timer, so the idle time before it is not recorded
            // as a delay. After that it is true again for the following keys.
            if (recordDelay)
            {
                MacroTime();
            }
            else
            {
                recordDelay = true;
                lastTime = System.DateTime.Now.Ticks;
            }
            Common.ListBoxItem item;
            string keyName;
            // Recording appends before End: with only End present (Count 1) the row goes to index
            // 0, otherwise to Count - 1, which is the same slot.
            if (isMacro)
            {
                item = new Common.ListBoxItem();
                num++;
                item.Color = System.Drawing.Color.White;
                item.Iamge = JALLAVAN.Properties.Resources.宏_录入_向下;
                // Description "1" marks KeyValue as a virtual-key code; PackControlData converts
                // such rows with ToIndex, while rows read from the device carry "2" and an already
                // converted index.
                item.Description = "1";
                item.Num = num.ToString();
                // A key press costs 2 bytes: action and key.
                CmdSize += 2;
                item.EventType = 2;
                item.KeyValue = (byte)_findHidBll._Cmd.m.vkCode;
                keyName = ValueToKey(_findHidBll._Cmd.m.vkCode);
                item.Title = DeviceInfo.liCurrentLan[98] + " : " + keyName + " " + DeviceInfo.liCurrentLan[100];
                if (listBoxMacroData.Items.Count <= 1)
                {
                    listBoxMacroData.Items.Insert(0, item);
                }
                else
                {
                    listBoxMacroData.Items.Insert(listBoxMacroData.Items.Count - 1, item);
                }
                listBoxMacroData.SelectedItem = item;
                listBoxMacroData.Invalidate();
            }
            else if (IsInsertMacro)
            {
                // Insert mode checks the limit first; the row goes right after the selection and
                // SortNewItemNumber renumbers the list.
                MarcoFullAndStop();
                if (num >= 119)
                {
                    return;
                }
                item = new Common.ListBoxItem();
                num++;
                item.Color = System.Drawing.Color.White;
                item.Iamge = JALLAVAN.Properties.Resources.宏_录入_向下;
                item.Description = "1";
                item.Num = num.ToString();
                CmdSize += 2;
                item.EventType = 2;
                item.KeyValue = (byte)_findHidBll._Cmd.m.vkCode;
                keyName = ValueToKey(_findHidBll._Cmd.m.vkCode);
                item.Title = DeviceInfo.liCurrentLan[98] + " : " + keyName + " " + DeviceInfo.liCurrentLan[100];
                listBoxMacroData.Items.Insert(listBoxMacroData.SelectedIndex + 1, item);
                listBoxMacroData.SelectedItem = item;
                listBoxMacroData.Invalidate();
                SortNewItemNumber();
            }
            // Counter and bar are updated for both modes; the closing MarcoFullAndStop ends
            // recording when this row reached 119.
            labCount.Text = num + "/119";
            progressbarcount.Value = num;
            MarcoFullAndStop();
        }

        /// <summary>
        /// Release counterpart of NewButton_Down with EventType 3. It calls MacroTime without the
        /// recordDelay branch, so the time a key was held becomes a delay row when delays are on.
        /// </summary>
        private void NewButton_Up()
        {
            MacroTime();
            Common.ListBoxItem item;
            string keyName;
            if (isMacro)
            {
                item = new Common.ListBoxItem();
                num++;
                item.Color = System.Drawing.Color.White;
                item.Iamge = JALLAVAN.Properties.Resources.宏_录入_向上;
                item.Description = "1";
                item.Num = num.ToString();
                item.EventType = 3;
                item.KeyValue = (byte)_findHidBll._Cmd.m.vkCode;
                keyName = ValueToKey(_findHidBll._Cmd.m.vkCode);
                item.Title = DeviceInfo.liCurrentLan[98] + " : " + keyName + " " + DeviceInfo.liCurrentLan[101];
                CmdSize += 2;
                // With the End row present Count is at least 1, so the row lands just before End.
                if (listBoxMacroData.Items.Count <= 0)
                {
                    listBoxMacroData.Items.Insert(0, item);
                }
                else
                {
                    listBoxMacroData.Items.Insert(listBoxMacroData.Items.Count - 1, item);
                }
                listBoxMacroData.SelectedItem = item;
                listBoxMacroData.Invalidate();
            }
            else if (IsInsertMacro)
            {
                MarcoFullAndStop();
                if (num >= 119)
                {
                    return;
                }
                item = new Common.ListBoxItem();
                num++;
                item.Color = System.Drawing.Color.White;
                item.Iamge = JALLAVAN.Properties.Resources.宏_录入_向上;
                item.Description = "1";
                item.Num = num.ToString();
                item.EventType = 3;
                item.KeyValue = (byte)_findHidBll._Cmd.m.vkCode;
                keyName = ValueToKey(_findHidBll._Cmd.m.vkCode);
                item.Title = DeviceInfo.liCurrentLan[98] + " : " + keyName + " " + DeviceInfo.liCurrentLan[101];
                CmdSize += 2;
                listBoxMacroData.Items.Insert(listBoxMacroData.SelectedIndex + 1, item);
                listBoxMacroData.SelectedItem = item;
                SortNewItemNumber();
                listBoxMacroData.Invalidate();
            }
            labCount.Text = num + "/119";
            progressbarcount.Value = num;
            MarcoFullAndStop();
        }

        /// <summary>
        /// Records a cursor move during mouse recording. A relative move row is added only when the
        /// position changed and the milliseconds since lastTime exceed Time. Example: last point
        /// (100, 50), now (130, 40), Time 0, 20 ms later gives a move row (30, -10), preceded by a
        /// 20 ms delay row when qqCk1 is checked.
        /// </summary>
        public void PointMove(int X, int Y)
        {
            int elapsed = 0;
            _DateTimeNow = System.DateTime.Now;
            // elapsed is measured only outside first-move handling; in the first-move branch it
            // stays 0.
            if (!isFirstMove)
            {
                elapsed = (int)((_DateTimeNow.Ticks - lastTime) / 10000L);
            }
            if (X != lastX || Y != lastY)
            {
                if (isFirstMove)
                {
                    // The absolute branch fires only from the 0,0 start state, records the raw
                    // screen position and then switches to relative moves.
                    if (lastX == 0 && lastY == 0)
                    {
                        PointMoveShow(X, Y, true);
                        lastTime = System.DateTime.Now.Ticks;
                        lastX = X;
                        lastY = Y;
                        isFirstMove = false;
                    }
                }
                else if (elapsed > Time)
                {
                    int deltaX = X - lastX;
                    int deltaY = Y - lastY;
                    if (qqCk1.Checked)
                    {
                        PointMoveTimeShow(elapsed);
                    }
                    PointMoveShow(deltaX, deltaY, false);
                    lastTime = System.DateTime.Now.Ticks;
                    lastX = X;
                    lastY = Y;
                }
            }
        }

        /// <summary>
        /// Adds a green delay row of sleep milliseconds for the gap before a move (3 bytes),
        /// inserted before End; the selection does not change.
        /// </summary>
        public void PointMoveTimeShow(int sleep)
        {
            CmdSize += 3;
            num++;
            Common.ListBoxItem item = new Common.ListBoxItem();
            item.Color = System.Drawing.Color.Green;
            item.Iamge = JALLAVAN.Properties.Resources.Time_Button;
            item.Num = num.ToString();
            item.EventType = 1;
            item.Time = sleep;
            item.Title = DeviceInfo.liCurrentLan[68] + " : " + sleep + "ms";
            if (listBoxMacroData.Items.Count <= 0)
            {
                listBoxMacroData.Items.Insert(0, item);
            }
            else
            {
                listBoxMacroData.Items.Insert(listBoxMacroData.Items.Count - 1, item);
            }
        }

        /// <summary>
        /// Adds a move row of 5 bytes (action plus two 16-bit values). type true makes an absolute
        /// position (EventType 7, blue), false a relative move (EventType 6); X and Y are kept on
        /// the item for PackControlData.
        /// </summary>
        public void PointMoveShow(int newX, int newY, bool type)
        {
            CmdSize += 5;
            num++;
            Common.ListBoxItem item = new Common.ListBoxItem();
            item.Num = num.ToString();
            if (type)
            {
                item.EventType = 7;
                item.Color = System.Drawing.Color.Blue;
                item.Iamge = JALLAVAN.Properties.Resources.Jdui_Point;
                item.Title = DeviceInfo.liCurrentLan[133] + "(" + newX + "," + newY + ")";
            }
            else
            {
                item.EventType = 6;
                item.Color = System.Drawing.Color.FromArgb(226, 236, 0);
                item.Iamge = JALLAVAN.Properties.Resources.Xdui_Point;
                item.Title = DeviceInfo.liCurrentLan[70] + "(" + newX + "," + newY + ")";
            }
            item.X = newX;
            item.Y = newY;
            if (listBoxMacroData.Items.Count <= 0)
            {
                listBoxMacroData.Items.Insert(0, item);
            }
            else
            {
                listBoxMacroData.Items.Insert(listBoxMacroData.Items.Count - 1, item);
            }
        }

        /// <summary>
        /// Move calculator on caller-owned coordinates (the ref parameters shadow the fields). With
        /// a previous point, or once first-move handling is over, it emits the delta: last (10, 20)
        /// and now (15, 18) give PointShow(5, -2, true); otherwise the absolute point. The caller's
        /// last point is updated on every path. PointShow's flag has the opposite sense to
        /// PointMoveShow's.
        /// </summary>
        public void PointCalc(ref int lastX, ref int lastY, int X, int Y)
        {
            int deltaX, deltaY;
            if (lastX != 0 || lastY != 0 || !isFirstMove)
            {
                if (lastX != X || lastY != Y)
                {
                    deltaX = X - lastX;
                    deltaY = Y - lastY;
                    PointShow(deltaX, deltaY, true);
                }
            }
            else if (isFirstMove)
            {
                PointShow(X, Y, false);
                isFirstMove = false;
            }
            else if (lastX != 0 && lastY != 0)
            {
                deltaX = X - lastX;
                deltaY = Y - lastY;
                PointShow(deltaX, deltaY, true);
            }
            lastX = X;
            lastY = Y;
        }

        /// <summary>
        /// Turns a mouse event tag into a row. Tags 1, 3 and 5 are presses (EventType 4) with
        /// KeyValue 1, 2 and 3; tags 2, 4 and 6 the matching releases (EventType 5); tags 7 and 8
        /// give EventType 8 and 9, which take a single byte; tags 9 to 12 use KeyValue 4 and 5. The
        /// image follows EventType, not the tag.
        /// </summary>
        public void MacroMouseClick(int tag)
        {
            // The limit check comes before num and CmdSize change, so a full list is left
            // untouched.
            if (num >= 119)
            {
                MarcoFullAndStop();
                return;
            }
            Common.ListBoxItem item = new Common.ListBoxItem();
            num++;
            // Every tag starts at 2 bytes; tags 7 and 8 subtract one below, leaving 1.
            CmdSize += 2;
            item.Num = num.ToString();
            labCount.Text = num + "/119";
            progressbarcount.Value = num;
            switch (tag)
            {
                case 1:
                    item.Title = DeviceInfo.liCurrentLan[99] + " : " + DeviceInfo.liCurrentLan[140] + " " + DeviceInfo.liCurrentLan[100];
                    item.Color = System.Drawing.Color.White;
                    item.KeyValue = 1;
                    item.EventType = 4;
                    break;
                case 2:
                    item.Title = DeviceInfo.liCurrentLan[99] + " : " + DeviceInfo.liCurrentLan[140] + " " + DeviceInfo.liCurrentLan[101];
                    item.Color = System.Drawing.Color.White;
                    item.KeyValue = 1;
                    item.EventType = 5;
                    break;
                case 3:
                    item.Title = DeviceInfo.liCurrentLan[99] + " : " + DeviceInfo.liCurrentLan[141] + " " + DeviceInfo.liCurrentLan[100];
                    item.Color = System.Drawing.Color.White;
                    item.KeyValue = 2;
                    item.EventType = 4;
                    break;
                case 4:
                    item.Title = DeviceInfo.liCurrentLan[99] + " : " + DeviceInfo.liCurrentLan[141] + " " + DeviceInfo.liCurrentLan[101];
                    item.Color = System.Drawing.Color.White;
                    item.KeyValue = 2;
                    item.EventType = 5;
                    break;
                case 5:
                    item.Title = DeviceInfo.liCurrentLan[99] + " : " + DeviceInfo.liCurrentLan[142] + " " + DeviceInfo.liCurrentLan[100];
                    item.Color = System.Drawing.Color.White;
                    item.KeyValue = 3;
                    item.EventType = 4;
                    break;
                case 6:
                    item.Title = DeviceInfo.liCurrentLan[99] + " : " + DeviceInfo.liCurrentLan[142] + " " + DeviceInfo.liCurrentLan[101];
                    item.Color = System.Drawing.Color.White;
                    item.KeyValue = 3;
                    item.EventType = 5;
                    break;
                case 7:
                    item.Title = DeviceInfo.liCurrentLan[99] + " : " + DeviceInfo.liCurrentLan[103];
                    item.Color = System.Drawing.Color.White;
                    item.EventType = 8;
                    CmdSize--;
                    break;
                case 8:
                    item.Title = DeviceInfo.liCurrentLan[99] + " : " + DeviceInfo.liCurrentLan[104];
                    item.Color = System.Drawing.Color.White;
                    item.EventType = 9;
                    CmdSize--;
                    break;
                case 9:
                    item.Title = DeviceInfo.liCurrentLan[99] + " : " + DeviceInfo.liCurrentLan[22] + " " + DeviceInfo.liCurrentLan[100];
                    item.Color = System.Drawing.Color.White;
                    item.KeyValue = 4;
                    item.EventType = 4;
                    break;
                case 11:
                    item.Title = DeviceInfo.liCurrentLan[99] + " : " + DeviceInfo.liCurrentLan[23] + " " + DeviceInfo.liCurrentLan[100];
                    item.Color = System.Drawing.Color.White;
                    item.KeyValue = 5;
                    item.EventType = 5;
                    break;
                case 10:
                    item.Title = DeviceInfo.liCurrentLan[99] + " : " + DeviceInfo.liCurrentLan[22] + " " + DeviceInfo.liCurrentLan[101];
                    item.Color = System.Drawing.Color.White;
                    item.KeyValue = 4;
                    item.EventType = 4;
                    break;
                case 12:
                    item.Title = DeviceInfo.liCurrentLan[99] + " : " + DeviceInfo.liCurrentLan[23] + " " + DeviceInfo.liCurrentLan[101];
                    item.Color = System.Drawing.Color.White;
                    item.KeyValue = 5;
                    item.EventType = 5;
                    break;
            }
            switch (item.EventType)
            {
                case 4:
                    item.Iamge = JALLAVAN.Properties.Resources.宏_录入_向下;
                    break;
                case 5:
                    item.Iamge = JALLAVAN.Properties.Resources.宏_录入_向上;
                    break;
                case 8:
                    item.Iamge = JALLAVAN.Properties.Resources.宏_录入_向上;
                    break;
                case 9:
                    item.Iamge = JALLAVAN.Properties.Resources.宏_录入_向下;
                    break;
            }
            // Placement depends on the mode, as in NewButton_Down; both paths select the new row.
            if (isMacro)
            {
                if (listBoxMacroData.Items.Count <= 0)
                {
                    listBoxMacroData.Items.Insert(0, item);
                }
                else
                {
                    listBoxMacroData.Items.Insert(listBoxMacroData.Items.Count - 1, item);
                }
                listBoxMacroData.SelectedItem = item;
                listBoxMacroData.Invalidate();
            }
            else if (IsInsertMacro)
            {
                listBoxMacroData.Items.Insert(listBoxMacroData.SelectedIndex + 1, item);
                listBoxMacroData.SelectedItem = item;
                SortNewItemNumber();
                listBoxMacroData.Invalidate();
            }
            MacroBar.Maximum = listBoxMacroData.Items.Count;
            MacroBar.ThumbHeight = listBoxMacroData.Height / listBoxMacroData.ItemHeight;
            MacroBar.Value = MacroBar.Maximum;
        }

        /// <summary>
        /// Adds one move row only while qqCk2 is checked and first-move handling is on, then turns
        /// it off, so each first move yields at most one row. Here true means relative (EventType
        /// 6) and false absolute (EventType 7).
        /// </summary>
        public void PointShow(int X, int Y, bool type)
        {
            if (qqCk2.Checked && isFirstMove)
            {
                num++;
                Common.ListBoxItem item = new Common.ListBoxItem();
                item.Num = num.ToString();
                CmdSize += 5;
                isFirstMove = false;
                if (type)
                {
                    item.EventType = 6;
                    item.Iamge = JALLAVAN.Properties.Resources.Xdui_Point;
                    item.Title = DeviceInfo.liCurrentLan[70] + "(" + X + "," + Y + ")";
                }
                else
                {
                    item.EventType = 7;
                    item.Color = System.Drawing.Color.Blue;
                    item.Iamge = JALLAVAN.Properties.Resources.Jdui_Point;
                    item.Title = DeviceInfo.liCurrentLan[133] + "(" + X + "," + Y + ")";
                }
                item.X = X;
                item.Y = Y;
                if (listBoxMacroData.Items.Count <= 0)
                {
                    listBoxMacroData.Items.Insert(0, item);
                }
                else
                {
                    listBoxMacroData.Items.Insert(listBoxMacroData.Items.Count - 1, item);
                }
            }
        }

        /// <summary>
        /// Adds a delay row for the gap before the next event and restarts the clock. No delay row
        /// comes before the first step (num 0) or while recordDelay is false. With qqCk1 checked
        /// the real gap is used, capped at 60000 ms so it fits the two bytes PackControlData
        /// writes; otherwise the fixed comboBoxTime1 value is used.
        /// </summary>
        public void MacroTime()
        {
            MarcoFullAndStop();
            Common.ListBoxItem item;
            if (num > 0 && qqCk1.Checked && recordDelay)
            {
                // Example: 1,500,000 ticks since lastTime divided by 10,000 gives 150 ms.
                long elapsed = (System.DateTime.Now.Ticks - lastTime) / 10000L;
                if (elapsed > 60000L)
                {
                    elapsed = 60000L;
                }
                num++;
                item = new Common.ListBoxItem();
                item.Iamge = JALLAVAN.Properties.Resources.宏_录入_秒;
                item.Color = System.Drawing.Color.White;
                item.Num = num.ToString();
                item.EventType = 1;
                item.Time = (int)elapsed;
                CmdSize += 3;
                item.Title = DeviceInfo.liCurrentLan[102] + " : " + elapsed.ToString() + " ms";
                if (isMacro)
                {
                    if (listBoxMacroData.Items.Count <= 0)
                    {
                        listBoxMacroData.Items.Insert(0, item);
                    }
                    else
                    {
                        listBoxMacroData.Items.Insert(listBoxMacroData.Items.Count - 1, item);
                    }
                }
                else if (IsInsertMacro)
                {
                    listBoxMacroData.Items.Insert(listBoxMacroData.SelectedIndex + 1, item);
                    SortNewItemNumber();
                }
                listBoxMacroData.SelectedItem = item;
                listBoxMacroData.Invalidate();
            }
            // qqCk1 unchecked: the chosen text, e.g. "250ms", becomes 250 after removing "ms" and
            // trimming.
            if (num > 0 && !qqCk1.Checked && recordDelay)
            {
                int delay = System.Convert.ToInt32(comboBoxTime1.Items[comboBoxTime1.SelectedIndex].ToString().Replace("ms", "").Trim());
                num++;
                item = new Common.ListBoxItem();
                item.Iamge = JALLAVAN.Properties.Resources.宏_录入_秒;
                item.Color = System.Drawing.Color.White;
                item.Num = num.ToString();
                item.EventType = 1;
                item.Time = delay;
                CmdSize += 3;
                item.Title = DeviceInfo.liCurrentLan[102] + " : " + delay.ToString() + " ms";
                if (isMacro)
                {
                    if (listBoxMacroData.Items.Count <= 0)
                    {
                        listBoxMacroData.Items.Insert(0, item);
                    }
                    else
                    {
                        listBoxMacroData.Items.Insert(listBoxMacroData.Items.Count - 1, item);
                    }
                }
                else if (IsInsertMacro)
                {
                    listBoxMacroData.Items.Insert(listBoxMacroData.SelectedIndex + 1, item);
                    SortNewItemNumber();
                }
                listBoxMacroData.SelectedItem = item;
                listBoxMacroData.Invalidate();
            }
            // Restarting lastTime here makes the next gap count from this event; recordDelay goes
            // back to true so later events get delays again.
            labCount.Text = num + "/119";
            progressbarcount.Value = num;
            lastTime = System.DateTime.Now.Ticks;
            recordDelay = true;
        }

        /// <summary>
        /// Resets the list to only the red End row and the counters to the empty-macro values (num
        /// 0, CmdSize 36, last point 0,0). It does not touch labCount or labCmdSize; callers
        /// refresh those as needed.
        /// </summary>
        public void ClearButton()
        {
            listBoxMacroData.Items.Clear();
            num = 0;
            CmdSize = 36;
            lastX = 0;
            lastY = 0;
            Common.ListBoxItem endItem = new Common.ListBoxItem();
            endItem.EventType = 0;
            endItem.Title = "--End--";
            endItem.Color = System.Drawing.Color.Red;
            listBoxMacroData.Items.Add(endItem);
        }

        /// <summary>
        /// Highlights one label at a time, clearing the previous one first. Clicking the red label
        /// again clears it and then, since it is now transparent, paints it red once more, so it
        /// stays selected.
        /// </summary>
        public void AddLablel_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            Common.LabelEx label = sender as Common.LabelEx;
            if (LastDown != null)
            {
                LastDown.BackColor = System.Drawing.Color.Transparent;
            }
            if (label.BackColor == System.Drawing.Color.Transparent)
            {
                label.BackColor = System.Drawing.Color.Red;
                LastDown = label;
            }
        }

        /// <summary>
        /// On a left press releases mouse capture and sends a system message to the form's own
        /// handle; myPic_MouseDown and MacroFrom_MouseDown do the same.
        /// </summary>
        private void myPic_MouseDown_1(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                Common.CommonClass.ReleaseCapture();
                Common.CommonClass.SendMessage(this.Handle, 274, 61457, 0);
            }
        }

        private void btnMin_Click(object sender, System.EventArgs e)
        {
            WindowState = System.Windows.Forms.FormWindowState.Minimized;
        }

        /// <summary>
        /// Exports the current steps to an XML file. data is rebuilt from the list before the
        /// dialog opens, and only the steps are written, without PowerType or name bytes. A list
        /// holding only End returns before any dialog.
        /// </summary>
        private void btnSave_Click(object sender, System.EventArgs e)
        {
            string fileName = string.Empty;
            System.Windows.Forms.SaveFileDialog dialog = new System.Windows.Forms.SaveFileDialog();
            dialog.FileName = null;
            dialog.Filter = DeviceInfo.liCurrentLan[132] + "(*.xml)|*.xml";
            dialog.Title = DeviceInfo.liCurrentLan[131];
            dialog.RestoreDirectory = true;
            if (listBoxMacroData.Items.Count > 1)
            {
                data.Clear();
                PackControlData();
            }
            else
            {
                return;
            }
            if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                fileName = dialog.FileName;
                System.Collections.ArrayList bytes = new System.Collections.ArrayList();
                for (int i = 0; i < data.Count; i++)
                {
                    // Each value is cut to its low byte, so the negative high part of a move is
                    // stored as, for example, 255 for -1.
                    bytes.Add((byte)System.Convert.ToInt32(data[i].ToString()));
                }
                MyXML.SaveHookData(fileName, bytes, "Keyboard");
            }
        }

        /// <summary>
        /// Discards the recording: removes the mouse handler and keyboard hook, re-enables the
        /// controls, and resets the list and the counters on screen.
        /// </summary>
        private void btnClear_Click(object sender, System.EventArgs e)
        {
            _findHidBll._myMouseHook.OnMouseActivity -= new System.Windows.Forms.MouseEventHandler(mh_MouseClickEvent);
            qqCk1.Enabled = true;
            btnCmdIn.Enabled = true;
            btnCmdOut.Enabled = true;
            btnSave.Enabled = true;
            btnRead.Enabled = true;
            imageMouse.Enabled = false;
            comboBoxTime1.Enabled = true;
            panelData.Enabled = true;
            btnDelete.Enabled = true;
            BtnMacroAdd.Enabled = true;
            BtnDeleItem.Enabled = true;
            _findHidBll.UnHook();
            ClearButton();
            isHotkey = false;
            isDown = false;
            isMacro = false;
            num = 0;
            CmdSize = 36;
            labCmdSize.Text = CmdSize + " bytes";
            labCount.Text = num + "/119";
            progressbarcount.Value = num;
        }

        /// <summary>
        /// Device delete request with the id in byte 2; btnDelete_MouseDown removes the local
        /// copies only when this returns true.
        /// </summary>
        public bool DeleteMacro(byte MacroID)
        {
            byte[] packet = new byte[64];
            packet[0] = 6;
            packet[1] = 3;
            packet[2] = MacroID;
            return DeviceInfo._findHidBll._myHid.SendToDevice64(packet, false, 0);
        }

        /// <summary>
        /// Chooses the move gap by control name: rd50ms gives 50, rd200ms gives 200, any other name
        /// leaves Time as it was.
        /// </summary>
        private void rd200ms_Click(object sender, System.EventArgs e)
        {
            Common.QQRadioButton radio = sender as Common.QQRadioButton;
            string name = radio.Name;
            if (name == "rd50ms")
            {
                Time = 50;
            }
            else if (name == "rd200ms")
            {
                Time = 200;
            }
        }

        /// <summary>
        /// Handler for the device's Power_event that follows GetMacroPower. It runs toSendData with
        /// the current MacroID on the form's thread; any exception is dropped.
        /// </summary>
        public void MacroDownPowerCheck()
        {
            try
            {
                this.Invoke(new System.EventHandler((s, args) =>
                {
                    toSendData(MacroID);
                }));
            }
            catch (System.Exception)
            {
            }
        }

        private void myPic_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                Common.CommonClass.ReleaseCapture();
                Common.CommonClass.SendMessage(this.Handle, 274, 61457, 0);
            }
        }

        /// <summary>
        /// Detaches the four device handlers and removes both hooks before closing;
        /// imageButton1_Click does the same.
        /// </summary>
        private void btnClose_Click(object sender, System.EventArgs e)
        {
            DeviceInfo._findHidBll._myHid.ReadMacro_event -= new Common.HIDCommonClass.MacroNameRead(readData);
            DeviceInfo._findHidBll._myHid.down_event -= new Common.HIDCommonClass.MacroDown(DownMacro);
            DeviceInfo._findHidBll._myHid.SIZERead_event -= new Common.HIDCommonClass.MacroSIZERead(ReadSize);
            DeviceInfo._findHidBll._myHid.Power_event -= new Common.HIDCommonClass.GetPower(MacroDownPowerCheck);
            if (_findHidBll._myMouseHook != null)
            {
                _findHidBll._myMouseHook.OnMouseActivity -= new System.Windows.Forms.MouseEventHandler(mh_MouseClickEvent);
            }
            _findHidBll.UnMouseHook();
            _findHidBll.UnHook();
            Close();
        }

        /// <summary>
        /// Save button. New-macro mode refuses once panelData holds 13 controls (AddMacroName plus
        /// 12 labels). Otherwise, with at least one step, a new macro gets a free id, its steps are
        /// packed and a write request goes out, and toSendData finishes after Power_event. For an
        /// existing label the user confirms, the request goes out with TAG 2 and the steps are also
        /// written to the profile XML.
        /// </summary>
        private void btnCmdIn_Click(object sender, System.EventArgs e)
        {
            string caption;
            if (isMacroAdd && panelData.Controls.Count >= 13)
            {
                caption = DeviceInfo.liCurrentLan[116];
                string message = DeviceInfo.liCurrentLan[128];
                Msgtitle msg = new Msgtitle(message, caption);
                msg.ShowDialog();
            }
            else if (listBoxMacroData.Items.Count > 1)
            {
                bool hasItems = listBoxMacroData.Items.Count > 1;
                if (isMacroAdd && hasItems)
                {
                    isSendTag = false;
                    data.Clear();
                    // The id is chosen before the request so GetMacroPower can put it in byte 3.
                    MacroID = MacroIDcalc();
                    PackControlData();
                    GetMacroPower(1);
                }
                if (!isMacroAdd && hasItems && selectedLabel != null)
                {
                    caption = DeviceInfo.liCurrentLan[106];
                    string message = DeviceInfo.liCurrentLan[107] + "'" + selectedLabel.title + "' ";
                    Msgtitle msg = new Msgtitle(message, caption);
                    if (msg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        data.Clear();
                        // isSendTag true makes toSendData overwrite selectedLabel instead of
                        // asking for a name.
                        isSendTag = true;
                        selectedLabel.PowerType = PowerType;
                        selectedLabel.Invalidate();
                        MacroID = System.Convert.ToInt16(selectedLabel.Tag);
                        // TAG 2 marks an update; toSendUpdate packs the rows into the just-cleared
                        // data before sending the request.
                        toSendUpdate(2);
                        System.Threading.Thread.Sleep(200);
                        // XML copy of the update: encoded name bytes, then the packed steps from
                        // data.
                        System.Collections.ArrayList macroBytes = new System.Collections.ArrayList();
                        MacroName = DeviceInfo._findHidBll.Changecode(selectedLabel.title);
                        for (int i = 0; i < MacroName.Length; i++)
                        {
                            macroBytes.Add(MacroName[i]);
                        }
                        for (int i = 0; i < data.Count; i++)
                        {
                            macroBytes.Add(data[i]);
                        }
                        MyXML.UpDateSingleMacro(DeviceInfo.ProfilePath + "\\" + DeviceInfo.UsingProFlie, macroBytes, MacroID);
                    }
                }
            }
        }

        /// <summary>
        /// Asks the device for the selected macro's steps: bytes 0 and 1 are the command, byte 2 is
        /// 1 and byte 3 the id. Nothing is sent when no label is selected.
        /// </summary>
        public void DeviceInDataShow()
        {
            if (selectedLabel != null)
            {
                byte macroId = System.Convert.ToByte(selectedLabel.Tag);
                byte[] packet = new byte[64];
                packet[0] = 6;
                packet[1] = 7;
                packet[2] = 1;
                packet[3] = macroId;
                DeviceInfo._findHidBll._myHid.SendToDevice64(packet, false, 0);
            }
        }

        /// <summary>
        /// Rebuilds the list from Common.MacroNameList.myMacroData on the form's thread through
        /// Invoke, both when raised by ReadMacro_event and when called by the import button; an
        /// empty buffer leaves the list as it is.
        /// </summary>
        public void readData()
        {
            if (Common.MacroNameList.myMacroData.Count > 0)
            {
                Index = 0;
                this.Invoke(new System.EventHandler((s, args) =>
                {
                    // Each case must advance Index by the full length of its step, matching
                    // PackControlData: 3 for a delay, 2 for a key or button, 5 for a move, and 1
                    // for EventType 8 and 9. A byte that is no step, such as zero padding, is
                    // skipped.
                    while (Index < Common.MacroNameList.myMacroData.Count)
                    {
                        // Example: bytes 2 k 1 0 100 3 k give a press row, a 100 ms delay row and
                        // a release row, with Index going 0, 2, 5, 7.
                        int action = System.Convert.ToInt16(Common.MacroNameList.myMacroData[Index]);
                        switch (action)
                        {
                            case 1:
                                ShowList(1, Index);
                                Index += 3;
                                break;
                            case 2:
                                ShowList(2, Index);
                                Index += 2;
                                break;
                            case 3:
                                ShowList(3, Index);
                                Index += 2;
                                break;
                            case 4:
                                ShowList(4, Index);
                                Index += 2;
                                break;
                            case 5:
                                ShowList(5, Index);
                                Index += 2;
                                break;
                            case 6:
                                ShowList(6, Index);
                                Index += 5;
                                break;
                            case 7:
                                ShowList(7, Index);
                                Index += 5;
                                break;
                            case 8:
                                ShowList(8, Index);
                                Index++;
                                break;
                            case 9:
                                ShowList(9, Index);
                                Index++;
                                break;
                            default:
                                Index++;
                                break;
                        }
                    }
                    // The End row is added after all steps, since ShowList appends with Add.
                    Common.ListBoxItem endItem = new Common.ListBoxItem();
                    endItem.Color = System.Drawing.Color.Red;
                    endItem.EventType = 0;
                    endItem.Title = "--End--";
                    listBoxMacroData.Items.Add(endItem);
                    MacroBar.Maximum = listBoxMacroData.Items.Count;
                    MacroBar.ThumbHeight = listBoxMacroData.Height / listBoxMacroData.ItemHeight;
                    // num - 1 selects the last step row, just above End; with no steps it becomes
                    // -1, which clears the selection.
                    listBoxMacroData.SelectedIndex = num - 1;
                    MacroBar.Value = MacroBar.Maximum;
                    labCount.Text = num + "/119";
                    progressbarcount.Value = num;
                }));
            }
        }

        /// <summary>
        /// Decodes one step starting at Index and appends its row; num and CmdSize grow by the same
        /// amounts used when recording, so a read macro shows the same count and size.
        /// </summary>
        public void ShowList(byte action, int Index)
        {
            try
            {
                num++;
                byte code = 0;
                string keyName = string.Empty;
                Common.ListBoxItem item = new Common.ListBoxItem();
                item.EventType = action;
                item.Num = num.ToString();
                switch (action)
                {
                    case 1:
                        {
                            item.Color = System.Drawing.Color.White;
                            item.Iamge = JALLAVAN.Properties.Resources.宏_录入_秒;
                            // Delay is high byte first. Example: 1 and 44 give (1 << 8) + 44 = 300
                            // ms.
                            int high = System.Convert.ToInt16(Common.MacroNameList.myMacroData[Index + 1]);
                            int low = System.Convert.ToInt16(Common.MacroNameList.myMacroData[Index + 2]);
                            int delay = (high << 8) + low;
                            item.Time = delay;
                            item.Title = DeviceInfo.liCurrentLan[102] + " : " + delay.ToString() + " ms";
                            CmdSize += 3;
                            break;
                        }
                    case 2:
                        {
                            item.Color = System.Drawing.Color.White;
                            item.Iamge = JALLAVAN.Properties.Resources.宏_录入_向下;
                            // KeyValue keeps the stored device index and Description "2" tells
                            // PackControlData to send it unchanged; the key name is for display
                            // only, through ToTxt, Dekey and the Keys enum.
                            item.KeyValue = System.Convert.ToByte(Common.MacroNameList.myMacroData[Index + 1]);
                            code = ToTxt(System.Convert.ToByte(Common.MacroNameList.myMacroData[Index + 1]));
                            int virtualKey = Dekey(code);
                            keyName = ((System.Windows.Forms.Keys)virtualKey).ToString();
                            item.Title = DeviceInfo.liCurrentLan[98] + " : " + keyName + " " + DeviceInfo.liCurrentLan[100];
                            item.Description = "2";
                            CmdSize += 2;
                            break;
                        }
                    case 3:
                        {
                            item.Color = System.Drawing.Color.White;
                            item.Iamge = JALLAVAN.Properties.Resources.宏_录入_向上;
                            item.KeyValue = System.Convert.ToByte(Common.MacroNameList.myMacroData[Index + 1]);
                            code = ToTxt(System.Convert.ToByte(Common.MacroNameList.myMacroData[Index + 1]));
                            int virtualKey = Dekey(code);
                            keyName = ((System.Windows.Forms.Keys)virtualKey).ToString();
                            item.Title = DeviceInfo.liCurrentLan[98] + " : " + keyName + " " + DeviceInfo.liCurrentLan[101];
                            item.Description = "2";
                            CmdSize += 2;
                            break;
                        }
                    case 4:
                        CmdSize += 2;
                        item.Iamge = JALLAVAN.Properties.Resources.宏_录入_向下;
                        item.KeyValue = System.Convert.ToByte(Common.MacroNameList.myMacroData[Index + 1]);
                        item.Color = System.Drawing.Color.White;
                        switch (item.KeyValue)
                        {
                            case 1:
                                item.Title = DeviceInfo.liCurrentLan[99] + " : " + DeviceInfo.liCurrentLan[140] + " " + DeviceInfo.liCurrentLan[100];
                                break;
                            case 2:
                                item.Title = DeviceInfo.liCurrentLan[99] + " : " + DeviceInfo.liCurrentLan[141] + " " + DeviceInfo.liCurrentLan[100];
                                break;
                            case 3:
                                item.Title = DeviceInfo.liCurrentLan[99] + " : " + DeviceInfo.liCurrentLan[142] + " " + DeviceInfo.liCurrentLan[100];
                                break;
                            case 4:
                                item.Title = DeviceInfo.liCurrentLan[99] + " : " + DeviceInfo.liCurrentLan[22] + " " + DeviceInfo.liCurrentLan[100];
                                break;
                            case 5:
                                item.Title = DeviceInfo.liCurrentLan[99] + " : " + DeviceInfo.liCurrentLan[23] + " " + DeviceInfo.liCurrentLan[100];
                                break;
                        }
                        break;
                    case 5:
                        CmdSize += 2;
                        item.Color = System.Drawing.Color.White;
                        item.Iamge = JALLAVAN.Properties.Resources.宏_录入_向上;
                        item.KeyValue = System.Convert.ToByte(Common.MacroNameList.myMacroData[Index + 1]);
                        switch (item.KeyValue)
                        {
                            case 1:
                                item.Title = DeviceInfo.liCurrentLan[99] + " : " + DeviceInfo.liCurrentLan[140] + " " + DeviceInfo.liCurrentLan[101];
                                break;
                            case 2:
                                item.Title = DeviceInfo.liCurrentLan[99] + " : " + DeviceInfo.liCurrentLan[141] + " " + DeviceInfo.liCurrentLan[101];
                                break;
                            case 3:
                                item.Title = DeviceInfo.liCurrentLan[99] + " : " + DeviceInfo.liCurrentLan[142] + " " + DeviceInfo.liCurrentLan[101];
                                break;
                            case 4:
                                item.Title = DeviceInfo.liCurrentLan[99] + " : " + DeviceInfo.liCurrentLan[22] + " " + DeviceInfo.liCurrentLan[101];
                                break;
                            case 5:
                                item.Title = DeviceInfo.liCurrentLan[99] + " : " + DeviceInfo.liCurrentLan[23] + " " + DeviceInfo.liCurrentLan[101];
                                break;
                        }
                        break;
                    case 6:
                        {
                            CmdSize += 5;
                            item.Color = System.Drawing.Color.White;
                            byte sign = 0;
                            // Coordinates are 16-bit, low byte first, with bit 7 of the high byte
                            // as sign. Example: low 253, high 255 give 65533, and since 255 has
                            // bit 7 set, 65533 - 65536 = -3.
                            int xLow = System.Convert.ToInt16(Common.MacroNameList.myMacroData[Index + 1]);
                            int xHigh = System.Convert.ToInt16(Common.MacroNameList.myMacroData[Index + 2]);
                            int yLow = System.Convert.ToInt16(Common.MacroNameList.myMacroData[Index + 3]);
                            int yHigh = System.Convert.ToInt16(Common.MacroNameList.myMacroData[Index + 4]);
                            int x = (xHigh << 8) + xLow;
                            sign = System.Convert.ToByte(Common.MacroNameList.myMacroData[Index + 2]);
                            if ((sign & 128) != 0)
                            {
                                x = -1 * (65536 - x);
                            }
                            int y = (yHigh << 8) + yLow;
                            sign = System.Convert.ToByte(Common.MacroNameList.myMacroData[Index + 4]);
                            if ((sign & 128) != 0)
                            {
                                y = -1 * (65536 - y);
                            }
                            item.X = x;
                            item.Y = y;
                            item.Title = DeviceInfo.liCurrentLan[70] + "(" + x + "," + y + ")";
                            item.Iamge = JALLAVAN.Properties.Resources.Xdui_Point;
                            break;
                        }
                    case 7:
                        {
                            item.Color = System.Drawing.Color.White;
                            CmdSize += 5;
                            byte sign = 0;
                            // Same decoding as the relative move, for an absolute position.
                            int xLow = System.Convert.ToInt16(Common.MacroNameList.myMacroData[Index + 1]);
                            int xHigh = System.Convert.ToInt16(Common.MacroNameList.myMacroData[Index + 2]);
                            int yLow = System.Convert.ToInt16(Common.MacroNameList.myMacroData[Index + 3]);
                            int yHigh = System.Convert.ToInt16(Common.MacroNameList.myMacroData[Index + 4]);
                            int x = (xHigh << 8) + xLow;
                            sign = System.Convert.ToByte(Common.MacroNameList.myMacroData[Index + 2]);
                            if ((sign & 128) != 0)
                            {
                                x = -1 * (65536 - x);
                            }
                            int y = (yHigh << 8) + yLow;
                            sign = System.Convert.ToByte(Common.MacroNameList.myMacroData[Index + 4]);
                            if ((sign & 128) != 0)
                            {
                                y = -1 * (65536 - y);
                            }
                            item.X = x;
                            item.Y = y;
                            item.Title = DeviceInfo.liCurrentLan[133] + "(" + x + "," + y + ")";
                            item.Iamge = JALLAVAN.Properties.Resources.Jdui_Point;
                            break;
                        }
                    case 8:
                        CmdSize++;
                        item.Color = System.Drawing.Color.White;
                        item.Iamge = JALLAVAN.Properties.Resources.宏_录入_向上;
                        item.Title = DeviceInfo.liCurrentLan[99] + " : " + DeviceInfo.liCurrentLan[103];
                        break;
                    case 9:
                        CmdSize++;
                        item.Color = System.Drawing.Color.White;
                        item.Iamge = JALLAVAN.Properties.Resources.宏_录入_向下;
                        item.Title = DeviceInfo.liCurrentLan[99] + " : " + DeviceInfo.liCurrentLan[104];
                        break;
                }
                labCmdSize.Text = CmdSize + " bytes";
                listBoxMacroData.Items.Add(item);
            }
            catch (System.Exception)
            {
                // No row was added, so the step is not counted either.
                num--;
            }
        }

        /// <summary>
        /// Maps a stored key byte by using it as the index into
        /// MG400BLL.KeyCodeIndex.keycode_table.
        /// </summary>
        public byte ToTxt(byte Code)
        {
            return MG400BLL.KeyCodeIndex.keycode_table[Code];
        }

        /// <summary>
        /// Maps a code from ToTxt to a number that ShowList casts to System.Windows.Forms.Keys for
        /// the row title. Three ranges are shifted: 4 to 29 add 61 (4 gives 65), 30 to 38 add 19
        /// (30 gives 49), 58 to 69 add 54 (58 gives 112); the rest come from the switch, and
        /// unlisted codes return 0.
        /// </summary>
        public int Dekey(int code)
        {
            byte key = 0;
            if (code <= 29 && code >= 4)
            {
                return System.Convert.ToByte(code + 61);
            }
            if (code <= 38 && code >= 30)
            {
                return System.Convert.ToByte(code + 19);
            }
            if (code <= 69 && code >= 58)
            {
                return System.Convert.ToByte(code + 54);
            }
            switch (code)
            {
                case 83:
                    key = 144;
                    break;
                case 84:
                    key = 111;
                    break;
                case 70:
                    key = 44;
                    break;
                case 73:
                    key = 45;
                    break;
                case 74:
                    key = 36;
                    break;
                case 75:
                    key = 33;
                    break;
                case 76:
                    key = 46;
                    break;
                case 77:
                    key = 35;
                    break;
                case 78:
                    key = 34;
                    break;
                case 79:
                    key = 39;
                    break;
                case 80:
                    key = 37;
                    break;
                case 81:
                    key = 40;
                    break;
                case 82:
                    key = 38;
                    break;
                case 85:
                    key = 106;
                    break;
                case 86:
                    key = 109;
                    break;
                case 87:
                    key = 107;
                    break;
                case 89:
                    key = 97;
                    break;
                case 90:
                    key = 98;
                    break;
                case 91:
                    key = 99;
                    break;
                case 92:
                    key = 100;
                    break;
                case 93:
                    key = 101;
                    break;
                case 94:
                    key = 102;
                    break;
                case 95:
                    key = 103;
                    break;
                case 96:
                    key = 104;
                    break;
                case 97:
                    key = 105;
                    break;
                case 98:
                    key = 96;
                    break;
                case 99:
                    key = 110;
                    break;
                case 41:
                    key = 27;
                    break;
                case 53:
                    key = 192;
                    break;
                case 43:
                    key = 9;
                    break;
                case 57:
                    key = 20;
                    break;
                case 101:
                    key = 93;
                    break;
                case 44:
                    key = 32;
                    break;
                case 42:
                    key = 8;
                    break;
                case 46:
                    key = 187;
                    break;
                case 45:
                    key = 189;
                    break;
                // Codes 39 and 221 both give 48.
                case 39:
                    key = 48;
                    break;
                case 47:
                    key = 219;
                    break;
                case 221:
                    key = 48;
                    break;
                case 40:
                    key = 13;
                    break;
                case 88:
                    key = 108;
                    break;
                case 51:
                    key = 186;
                    break;
                case 52:
                    key = 222;
                    break;
                case 49:
                    key = 220;
                    break;
                case 54:
                    key = 188;
                    break;
                case 55:
                    key = 190;
                    break;
                case 56:
                    key = 191;
                    break;
                case 71:
                    key = 145;
                    break;
                case 72:
                    key = 19;
                    break;
                case 179:
                    key = 91;
                    break;
                case 183:
                    key = 92;
                    break;
                case 177:
                    key = 160;
                    break;
                case 181:
                    key = 161;
                    break;
                case 176:
                    key = 162;
                    break;
                case 180:
                    key = 163;
                    break;
                case 178:
                    key = 164;
                    break;
                case 182:
                    key = 165;
                    break;
                case 100:
                    key = 226;
                    break;
            }
            return key;
        }

        /// <summary>
        /// Deletes the selected stored macro after confirmation. The device is asked first; only
        /// when that succeeds are the profile XML entry, the name list entry and the label removed
        /// (panelData_ControlRemoved then restacks the rest) and DrawRed_Event raised. AddMacroName
        /// itself cannot be deleted.
        /// </summary>
        private void btnDelete_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (selectedLabel != null && selectedLabel.Name != "AddMacroName")
            {
                string message = DeviceInfo.liCurrentLan[105] + "\"" + selectedLabel.title + "\"";
                string caption = DeviceInfo.liCurrentLan[163];
                Msgtitle msg = new Msgtitle(message, caption);
                msg.ShowDialog();
                if (msg.DialogResult == System.Windows.Forms.DialogResult.OK)
                {
                    byte macroId = System.Convert.ToByte(selectedLabel.Tag);
                    if (DeleteMacro(macroId))
                    {
                        MyXML.DelMacroinXml(DeviceInfo.ProfilePath + "\\" + DeviceInfo.UsingProFlie, macroId);
                        Common.MacroNameList.myMacroName.Remove(Common.MacroNameList.myMacroName.Find(x => x.MacroID == macroId));
                        panelData.Controls.Remove(selectedLabel);
                        selectedLabel = null;
                        DrawRed_Event(macroId);
                    }
                }
            }
        }

        /// <summary>
        /// Packs the current rows into data and sends the write request with TAG; data must be
        /// cleared beforehand, as btnCmdIn_Click does.
        /// </summary>
        public void toSendUpdate(int TAG)
        {
            PackControlData();
            GetMacroPower(TAG);
        }

        /// <summary>
        /// Write request: bytes 0 and 1 are the command, byte 2 the TAG (1 for new, 2 for update in
        /// btnCmdIn_Click), byte 3 MacroID, bytes 4 and 5 the length data.Count + 36, high byte
        /// first. Example: 40 packed bytes give 76, sent as 0 and 76. offset goes back to 0 so
        /// DownMacro starts at the first byte.
        /// </summary>
        public void GetMacroPower(int TAG)
        {
            int length = data.Count + 36;
            byte[] packet = new byte[64];
            packet[0] = 6;
            packet[1] = 1;
            packet[2] = (byte)TAG;
            packet[3] = (byte)MacroID;
            packet[4] = (byte)(length >> 8);
            packet[5] = (byte)length;
            offset = 0;
            DeviceInfo._findHidBll.MacroPower(packet, 0);
        }

        /// <summary>
        /// Runs after the device answers the write request. A DataAccess of 65535 shows the full
        /// message and stops. For a new macro it asks for a name, adds the label and name-list
        /// entry, puts PowerType and the name bytes in front of the steps, saves the macro to the
        /// profile XML, shows progress and sends the first chunk; a cancelled name dialog writes
        /// nothing. An update only prefixes the selected label's name and sends.
        /// </summary>
        public void toSendData(int MacroID)
        {
            // The same message is shown as for the 13-label limit in btnCmdIn_Click.
            if (DeviceInfo._findHidBll._myHid.DataAccess == 65535)
            {
                Msgtitle msg = new Msgtitle(DeviceInfo.liCurrentLan[128], DeviceInfo.liCurrentLan[116]);
                msg.ShowDialog();
                return;
            }
            System.Threading.Thread barThread;
            if (!isSendTag)
            {
                MyMessageBox box = new MyMessageBox(DeviceInfo.liCurrentLan[108]);
                box.ShowDialog();
                if (box.DialogResult == System.Windows.Forms.DialogResult.OK)
                {
                    Common.LabelSave label = new Common.LabelSave();
                    label.Size = AddMacroName.Size;
                    label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                    label.title = box.TxtValue;
                    label.DataLen = CmdSize.ToString();
                    label.Tag = MacroID;
                    label.MacroID = MacroID;
                    label.PowerType = PowerType;
                    label.Font = new System.Drawing.Font(DeviceInfo._fontname, 9f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
                    label.Image = JALLAVAN.Properties.Resources.宏清单_底框;
                    label.MouseDown += new System.Windows.Forms.MouseEventHandler(MacroLabel_MouseDown);
                    label.DoubleClick += new System.EventHandler(listMacroName_DoubleClick);
                    // The new entry records id, name, PowerType and size (CmdSize), the fields
                    // LoadMacroName reads back into labels.
                    Common.MacroNameStruct macro = default(Common.MacroNameStruct);
                    macro.MacroID = MacroID;
                    macro.Name = box.TxtValue;
                    macro.PowerType = PowerType;
                    macro.Size = CmdSize;
                    Common.MacroNameList.myMacroName.Add(macro);
                    // newLabel must be set before Controls.Add, because panelData_ControlAdded
                    // positions only newLabel.
                    newLabel = label;
                    panelData.Controls.Add(label);
                    MacroName = DeviceInfo._findHidBll.Changecode(box.TxtValue);
                    // data becomes PowerType, name bytes, then steps; DownMacro sends it in this
                    // order.
                    data.Insert(0, PowerType);
                    for (int i = 0; i < MacroName.Length; i++)
                    {
                        data.Insert(i + 1, MacroName[i]);
                    }
                    // XML record: id, PowerType, CmdSize + 3, then data from index 1, which skips
                    // the PowerType just inserted and keeps the name bytes and steps.
                    System.Collections.ArrayList macroData = new System.Collections.ArrayList();
                    macroData.Add(MacroID);
                    macroData.Add(PowerType);
                    macroData.Add(CmdSize + 3);
                    for (int i = 1; i < data.Count; i++)
                    {
                        macroData.Add(data[i]);
                    }
                    MyXML.SaveSingleMacro(DeviceInfo.ProfilePath + "\\" + DeviceInfo.UsingProFlie, macroData);
                    // The progress dialog starts on a separate thread that marshals straight back
                    // with Invoke, and DownMacro sends the first chunk; later chunks are sent by
                    // DownMacro as the down_event handler.
                    barThread = new System.Threading.Thread(new System.Threading.ThreadStart(Bar));
                    barThread.Start();
                    DownMacro();
                }
            }
            else
            {
                MacroName = DeviceInfo._findHidBll.Changecode(selectedLabel.title);
                selectedLabel.DataLen = CmdSize.ToString();
                selectedLabel.Invalidate();
                data.Insert(0, PowerType);
                for (int i = 0; i < MacroName.Length; i++)
                {
                    data.Insert(i + 1, MacroName[i]);
                }
                barThread = new System.Threading.Thread(new System.Threading.ThreadStart(Bar));
                barThread.Start();
                DownMacro();
            }
        }

        /// <summary>
        /// Rename variant: the entry with the label's MacroID is edited at its index in
        /// myMacroName, so its position is kept; on Cancel the unchanged entry is written back.
        /// </summary>
        private void btnOK_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            Common.LabelSave btn = sender as Common.LabelSave;
            Common.MacroNameStruct macro = Common.MacroNameList.myMacroName.Find(x => x.MacroID == btn.MacroID);
            int index = Common.MacroNameList.myMacroName.FindIndex(x => x.MacroID == btn.MacroID);
            MyMessageBox box = new MyMessageBox(DeviceInfo.liCurrentLan[148], this);
            if (box.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                macro.Name = box.TxtValue;
                btn.title = box.TxtValue;
            }
            Common.MacroNameList.myMacroName[index] = macro;
            btn.Invalidate();
        }

        /// <summary>
        /// Shows a modal progress dialog on the form's thread for CmdSize * 0.02 seconds, rounded
        /// by Convert.ToInt32. Example: CmdSize 100 gives 2 seconds; CmdSize 36 gives 0.72, rounded
        /// to 1; a result of 0 becomes 5.
        /// </summary>
        public void Bar()
        {
            this.Invoke(new System.EventHandler((s, args) =>
            {
                int seconds = System.Convert.ToInt32(CmdSize * 0.02);
                if (seconds == 0)
                {
                    seconds = 5;
                }
                bar = new ProgreessBarFormEx();
                bar.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
                // Placed relative to the form: 300 px to the right, and twice the form's top plus
                // 100 down.
                bar.Location = new System.Drawing.Point(Location.X + 300, Location.Y * 2 + 100);
                bar.StartTime(seconds);
                bar.ShowDialog();
            }));
        }

        /// <summary>
        /// Appends the encoded steps of every row to data in list order, without clearing it.
        /// Delays are action 1 plus two bytes, high first; keys and buttons the action plus one
        /// byte; moves the action plus X and Y, each low part then high part; EventType 8 and 9
        /// only the action; the End row (EventType 0) adds nothing. Values stay ints until cut to
        /// bytes when sent or saved.
        /// </summary>
        public void PackControlData()
        {
            Common.CommonListEntity entity;
            int high, low;
            foreach (Common.ListBoxItem item in listBoxMacroData.Items)
            {
                entity = new Common.CommonListEntity();
                switch (item.EventType)
                {
                    case 1:
                        // Example: 300 ms gives high 1 and low 44.
                        high = (byte)(item.Time >> 8);
                        low = (byte)item.Time;
                        entity.Action = 1;
                        data.Add(entity.Action);
                        data.Add(high);
                        data.Add(low);
                        break;
                    case 2:
                        entity.Action = 2;
                        if (item.Description == "1")
                        {
                            // Rows recorded from the keyboard hold a virtual-key code and are
                            // converted with ToIndex; rows read back already hold the device
                            // index.
                            entity.KeyIndex = _findHidBll.ToIndex(item.KeyValue);
                        }
                        else
                        {
                            entity.KeyIndex = item.KeyValue;
                        }
                        data.Add(entity.Action);
                        data.Add(entity.KeyIndex);
                        break;
                    case 3:
                        entity.Action = 3;
                        if (item.Description == "1")
                        {
                            entity.KeyIndex = _findHidBll.ToIndex(item.KeyValue);
                        }
                        else
                        {
                            entity.KeyIndex = item.KeyValue;
                        }
                        data.Add(entity.Action);
                        data.Add(entity.KeyIndex);
                        break;
                    case 4:
                        entity.Action = 4;
                        entity.KeyIndex = item.KeyValue;
                        data.Add(entity.Action);
                        data.Add(entity.KeyIndex);
                        break;
                    case 5:
                        entity.Action = 5;
                        entity.KeyIndex = item.KeyValue;
                        data.Add(entity.Action);
                        data.Add(entity.KeyIndex);
                        break;
                    case 6:
                        entity.Action = 6;
                        data.Add(entity.Action);
                        // X >> 8 keeps the sign, so X = -3 stores -3 and -1, which become 253 and
                        // 255 as bytes and decode back to -3 in ShowList.
                        data.Add(item.X);
                        data.Add(item.X >> 8);
                        data.Add(item.Y);
                        data.Add(item.Y >> 8);
                        break;
                    case 7:
                        entity.Action = 7;
                        data.Add(entity.Action);
                        data.Add(item.X);
                        data.Add(item.X >> 8);
                        data.Add(item.Y);
                        data.Add(item.Y >> 8);
                        break;
                    case 8:
                        entity.Action = 8;
                        data.Add(entity.Action);
                        break;
                    case 9:
                        entity.Action = 9;
                        data.Add(entity.Action);
                        break;
                }
            }
        }

        /// <summary>
        /// Finds the lowest unused macro id from 1 upward by reading each label's Tag; AddMacroName
        /// has Tag "0" and is skipped. With only AddMacroName in the panel the answer is 1.
        /// Example: labels with ids 1, 2 and 4 give 3.
        /// </summary>
        public int MacroIDcalc()
        {
            byte[] used = new byte[255];
            if (panelData.Controls.Count > 0 && panelData.Controls.Count < 2)
            {
                return 1;
            }
            if (panelData.Controls.Count > 1)
            {
                for (int i = 0; i < panelData.Controls.Count; i++)
                {
                    System.Windows.Forms.Label label = panelData.Controls[i] as System.Windows.Forms.Label;
                    if (label != null)
                    {
                        byte id = System.Convert.ToByte(label.Tag);
                        if (id != 0)
                        {
                            used[id] = 1;
                        }
                    }
                }
            }
            for (int id = 1; id <= used.Length; id++)
            {
                if (used[id] == 0)
                {
                    return id;
                }
            }
            return 1;
        }

        /// <summary>
        /// Switches to new-macro mode. The previous selection is reset and AddMacroName becomes
        /// selectedLabel.
        /// </summary>
        private void btnAddMacroName_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (selectedLabel != null)
            {
                selectedLabel.BackColor = System.Drawing.Color.Transparent;
                if (selectedLabel.Name == "AddMacroName")
                {
                    selectedLabel.isDouble = true;
                    selectedLabel.Invalidate();
                }
                else
                {
                    selectedLabel.isChick = false;
                    selectedLabel.isDouble = false;
                    selectedLabel.Invalidate();
                }
            }
            isMacroAdd = true;
            AddMacroName.isDouble = true;
            AddMacroName.Invalidate();
            AddMacroName.BackColor = System.Drawing.Color.Gray;
            selectedLabel = AddMacroName;
        }

        /// <summary>
        /// Places newLabel at 25 px times its index. Index 0 is AddMacroName, so the third control
        /// lands at 50. Only newLabel moves, so it must be set before the Add.
        /// </summary>
        private void panelData_ControlAdded(object sender, System.Windows.Forms.ControlEventArgs e)
        {
            int top = 0;
            for (int i = 0; i < panelData.Controls.Count; i++)
            {
                if (panelData.Controls[i] == newLabel)
                {
                    newLabel.Location = new System.Drawing.Point(0, top);
                }
                top += 25;
            }
            panelData.Invalidate();
        }

        /// <summary>
        /// After a removal, restacks every label except AddMacroName at 25 px steps starting at 25,
        /// in control order. Example: three remaining labels move to 25, 50 and 75.
        /// </summary>
        private void panelData_ControlRemoved(object sender, System.Windows.Forms.ControlEventArgs e)
        {
            int left = 0;
            int top = 0;
            foreach (System.Windows.Forms.Control control in panelData.Controls)
            {
                if (control.Name != "AddMacroName")
                {
                    top += 25;
                    control.Location = new System.Drawing.Point(left, top);
                }
            }
            panelData.Invalidate();
        }

        /// <summary>
        /// Selects an existing macro label: the previous selection loses its highlight and click
        /// flag, the new one is marked and grey, new-macro mode ends, and the list is emptied
        /// before the device is asked for this macro's steps.
        /// </summary>
        private void MacroLabel_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (selectedLabel != null)
            {
                selectedLabel.BackColor = System.Drawing.Color.Transparent;
            }
            Common.LabelSave label = sender as Common.LabelSave;
            isMacroAdd = false;
            if (selectedLabel != null)
            {
                if (selectedLabel.Name == "AddMacroName")
                {
                    selectedLabel.isDouble = false;
                }
                if (label == selectedLabel)
                {
                    label.isChick = true;
                }
                else
                {
                    selectedLabel.isChick = false;
                    label.isChick = true;
                }
                selectedLabel.Invalidate();
                label.Invalidate();
            }
            else
            {
                label.isChick = true;
                label.Invalidate();
            }
            selectedLabel = label;
            label.BackColor = System.Drawing.Color.Gray;
            // isMacroAdd was set to false above, so this reset and read request runs on each
            // click.
            if (!isMacroAdd)
            {
                try
                {
                    num = 0;
                    Common.MacroNameList.myMacroData.Clear();
                    listBoxMacroData.Items.Clear();
                    num = 0;
                    CmdSize = 36;
                    lastX = 0;
                    lastY = 0;
                    DeviceInDataShow();
                }
                catch (System.Exception)
                {
                }
            }
        }

        /// <summary>
        /// Sends the next chunk of data and advances offset. Byte 5 holds the chunk length (up to
        /// 58, filling bytes 6 to 63), bytes 3 and 4 the address DataAccess + offset, high first. A
        /// chunk goes out only when that address equals rec_addr: DataAccess for the first chunk,
        /// the device's LastAccess afterwards; on a mismatch End is cleared and nothing is sent.
        /// Example: 130 bytes go out as 58, 58 and 14, then an empty chunk clears End and requests
        /// the size.
        /// </summary>
        public void DownMacro()
        {
            try
            {
                DeviceInfo._findHidBll._myHid.End = true;
                int address = 0;
                byte[] packet = new byte[64];
                packet[0] = 6;
                packet[1] = 2;
                packet[2] = (byte)MacroID;
                if (offset == 0)
                {
                    rec_addr = DeviceInfo._findHidBll._myHid.DataAccess;
                }
                else
                {
                    rec_addr = DeviceInfo._findHidBll._myHid.LastAccess;
                }
                if (offset + 58 > data.Count)
                {
                    packet[5] = (byte)(data.Count - offset);
                }
                else
                {
                    packet[5] = 58;
                }
                for (Index = 0; Index < packet[5]; Index++)
                {
                    packet[6 + Index] = (byte)System.Convert.ToInt16(data[Index + offset]);
                }
                // Target address of this chunk: the start address plus the bytes already sent.
                address = DeviceInfo._findHidBll._myHid.DataAccess + offset;
                packet[3] = (byte)(address >> 8);
                packet[4] = (byte)address;
                if (address == rec_addr)
                {
                    bool sent = DeviceInfo._findHidBll._myHid.SendToDevice64(packet, false, 0);
                    CountStr(packet, sent);
                    System.Diagnostics.Debug.WriteLine(sent);
                    System.Threading.Thread.Sleep(50);
                    if (packet[5] == 0)
                    {
                        DeviceInfo._findHidBll._myHid.End = false;
                        DeviceInfo._findHidBll.MacroSize(0);
                    }
                }
                else
                {
                    DeviceInfo._findHidBll._myHid.End = false;
                }
                offset += packet[5];
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Import: replaces myMacroData with the steps read from the XML file and rebuilds the list
        /// through readData. An empty result leaves the list untouched; the selected label and mode
        /// do not change.
        /// </summary>
        private void imageButton4_Click(object sender, System.EventArgs e)
        {
            string fileName = string.Empty;
            System.Windows.Forms.OpenFileDialog dialog = new System.Windows.Forms.OpenFileDialog();
            dialog.Filter = DeviceInfo.liCurrentLan[132] + "(*.xml)|*.xml";
            dialog.Title = DeviceInfo.liCurrentLan[130];
            dialog.RestoreDirectory = true;
            if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                fileName = dialog.FileName;
                Common.MacroNameList.myMacroData.Clear();
                Common.MacroNameList.myMacroData = MyXML.ReadSingleHookData(fileName, "Keyboard");
                if (Common.MacroNameList.myMacroData.Count > 0)
                {
                    listBoxMacroData.Items.Clear();
                    num = 0;
                    CmdSize = 36;
                    lastX = 0;
                    lastY = 0;
                    readData();
                }
            }
        }

        private void MacroBar_Scroll(object sender, System.EventArgs e)
        {
            System.Diagnostics.Debug.WriteLine(MacroBar.Value.ToString());
        }

        /// <summary>
        /// Name of the Keys enum member for a virtual-key code, or the number as text when no
        /// member matches.
        /// </summary>
        public string ValueToKey(int KeyValue)
        {
            return ((System.Windows.Forms.Keys)KeyValue).ToString();
        }

        /// <summary>
        /// Steps txtTime by one millisecond: Tag "0" up, Tag "1" down, not below 1. The text must
        /// end in "ms", since its last two characters are cut. Example: " 12ms" gives 12, and up
        /// turns it into "13ms".
        /// </summary>
        private void btntimeup_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            Common.ImageButton button = sender as Common.ImageButton;
            int direction = System.Convert.ToInt16(button.Tag);
            switch (direction)
            {
                case 0:
                    {
                        int value = System.Convert.ToInt32(txtTime.Text.Substring(0, txtTime.Text.Length - 2));
                        txtTime.Text = (value + 1).ToString() + "ms";
                        break;
                    }
                case 1:
                    {
                        int value = System.Convert.ToInt32(txtTime.Text.Substring(0, txtTime.Text.Length - 2));
                        if (value - 1 <= 0)
                        {
                            txtTime.Text = value.ToString() + "ms";
                        }
                        else
                        {
                            txtTime.Text = (value - 1).ToString() + "ms";
                        }
                        break;
                    }
            }
        }

        /// <summary>
        /// Cancel button: same cleanup as btnClose_Click before closing.
        /// </summary>
        private void imageButton1_Click(object sender, System.EventArgs e)
        {
            DeviceInfo._findHidBll._myHid.ReadMacro_event -= new Common.HIDCommonClass.MacroNameRead(readData);
            DeviceInfo._findHidBll._myHid.down_event -= new Common.HIDCommonClass.MacroDown(DownMacro);
            DeviceInfo._findHidBll._myHid.SIZERead_event -= new Common.HIDCommonClass.MacroSIZERead(ReadSize);
            DeviceInfo._findHidBll._myHid.Power_event -= new Common.HIDCommonClass.GetPower(MacroDownPowerCheck);
            if (_findHidBll._myMouseHook != null)
            {
                _findHidBll._myMouseHook.OnMouseActivity -= new System.Windows.Forms.MouseEventHandler(mh_MouseClickEvent);
            }
            _findHidBll.UnMouseHook();
            _findHidBll.UnHook();
            Close();
        }

        /// <summary>
        /// Mouse events are recorded only while the pointer is inside imageMouse; this handler and
        /// imageMouse_MouseLeave switch MacroMouse on and off.
        /// </summary>
        private void imageButton3_MouseEnter(object sender, System.EventArgs e)
        {
            MacroMouse = true;
        }

        private void imageMouse_MouseLeave(object sender, System.EventArgs e)
        {
            MacroMouse = false;
        }

        private void MacroFrom_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                Common.CommonClass.ReleaseCapture();
                Common.CommonClass.SendMessage(this.Handle, 274, 61457, 0);
            }
        }

        /// <summary>
        /// Replaces the time panel with the drop-down at the same spot.
        /// </summary>
        private void txtTime_Click_1(object sender, System.EventArgs e)
        {
            comboBoxTime1.Visible = true;
            comboBoxTime1.Location = panel1.Location;
            panel1.Visible = false;
        }

        /// <summary>
        /// Copies the chosen delay into txtTime and moves focus off the drop-down.
        /// </summary>
        private void comboBoxTime1_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            txtTime.Text = comboBoxTime1.Items[comboBoxTime1.SelectedIndex].ToString();
            btnCmdIn.Focus();
        }

        /// <summary>
        /// The End row (EventType 0) cannot be deleted. Selecting the same index again selects the
        /// row that followed the deleted one. CmdSize loses the step's bytes.
        /// </summary>
        private void BtnDeleItem_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            Common.ListBoxItem item = listBoxMacroData.SelectedItem as Common.ListBoxItem;
            int selectedIndex = listBoxMacroData.SelectedIndex;
            if (item != null && item.EventType != 0)
            {
                num--;
                labCount.Text = num + "/119";
                progressbarcount.Value -= 1;
                MacroBar.ThumbHeight += 1;
                MacroBar.Value = MacroBar.Maximum;
                MacroBar._ThumbTop--;
                listBoxMacroData.Items.Remove(item);
                // Counted as when added: 3 for a delay, 5 for a move, 1 for the wheel, 2 for the rest
                CmdSize -= item.EventType == 1 ? 3 : item.EventType == 6 || item.EventType == 7 ? 5 : item.EventType >= 8 ? 1 : 2;
                labCmdSize.Text = CmdSize + " bytes";
                SortNewItemNumber();
                listBoxMacroData.SelectedIndex = selectedIndex;
            }
        }

        /// <summary>
        /// Numbers every row except the last (End) from 1 in list order. Example: with four rows
        /// the first three get 1, 2 and 3 and End is left alone.
        /// </summary>
        public void SortNewItemNumber()
        {
            for (int i = 1; i < listBoxMacroData.Items.Count; i++)
            {
                (listBoxMacroData.Items[i - 1] as Common.ListBoxItem).Num = i.ToString();
            }
        }

        /// <summary>
        /// Starts insert mode for a list with at least one step: same hooks as btnSt_MouseDown, but
        /// the list is kept and IsInsertMacro puts new rows after the selected row. recordDelay
        /// false keeps the idle time before the first inserted event out of the macro.
        /// </summary>
        private void BtnMacroAdd_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (listBoxMacroData.Items.Count > 1)
            {
                imageMouse.Enabled = true;
                recordDelay = false;
                isMacro = false;
                isDown = true;
                IsInsertMacro = true;
                _findHidBll.UnHook();
                _findHidBll.InHook(new Common.CommonClass.HookProc(KeyboardHookProc));
                _findHidBll._myMouseHook.OnMouseActivity -= new System.Windows.Forms.MouseEventHandler(mh_MouseClickEvent);
                _findHidBll._myMouseHook.OnMouseActivity += new System.Windows.Forms.MouseEventHandler(mh_MouseClickEvent);
                _findHidBll.InMouseHook(this.Handle);
                if (listBoxMacroData.Items.Count > 1)
                {
                    recordDelay = false;
                }
                qqCk1.Enabled = false;
                btnCmdIn.Enabled = false;
                btnCmdOut.Enabled = false;
                btnSave.Enabled = false;
                btnRead.Enabled = false;
                comboBoxTime1.Enabled = false;
                panelData.Enabled = false;
                btnDelete.Enabled = false;
            }
        }

        /// <summary>
        /// Swaps the selected row with the one above and renumbers; the first row and End cannot
        /// move up. Example: index 2 swaps with index 1, and index 1 becomes selected.
        /// </summary>
        private void BtnMoveUp_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (listBoxMacroData.Items.Count > 1)
            {
                int selectedIndex = listBoxMacroData.SelectedIndex;
                if (selectedIndex > 0 && selectedIndex != listBoxMacroData.Items.Count - 1)
                {
                    Common.ListBoxItem previous = listBoxMacroData.Items[selectedIndex - 1] as Common.ListBoxItem;
                    listBoxMacroData.Items[selectedIndex - 1] = listBoxMacroData.Items[selectedIndex];
                    listBoxMacroData.Items[selectedIndex] = previous;
                    listBoxMacroData.SelectedIndex = selectedIndex - 1;
                    listBoxMacroData.Invalidate();
                    SortNewItemNumber();
                }
            }
        }

        /// <summary>
        /// Swaps the selected row with the one below and renumbers; End and the row just above End
        /// are not moved, so End stays last.
        /// </summary>
        private void BtnMoveDown_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (listBoxMacroData.Items.Count > 1)
            {
                int selectedIndex = listBoxMacroData.SelectedIndex;
                if (selectedIndex + 1 < listBoxMacroData.Items.Count && selectedIndex != listBoxMacroData.Items.Count - 2)
                {
                    Common.ListBoxItem next = listBoxMacroData.Items[selectedIndex + 1] as Common.ListBoxItem;
                    listBoxMacroData.Items[selectedIndex + 1] = listBoxMacroData.Items[selectedIndex];
                    listBoxMacroData.Items[selectedIndex] = next;
                    listBoxMacroData.SelectedIndex = selectedIndex + 1;
                    listBoxMacroData.Invalidate();
                    SortNewItemNumber();
                }
            }
        }

        /// <summary>
        /// Disposes the designer's component container along with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. AddMacroName is added to panelData before the ControlAdded handler is
        /// attached, so it keeps its place at (0, 0), and its Tag "0" marks it as no macro.
        /// MacroBar is bound to listBoxMacroData.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MacroFrom));
            panelData = new System.Windows.Forms.Panel();
            AddMacroName = new Common.LabelSave();
            labSize = new System.Windows.Forms.Label();
            labCmdSize = new System.Windows.Forms.Label();
            timer1 = new System.Windows.Forms.Timer(components);
            labCount = new System.Windows.Forms.Label();
            panel1 = new System.Windows.Forms.Panel();
            txtTime = new System.Windows.Forms.Label();
            btntimedown = new Common.ImageButton();
            btntimeup = new Common.ImageButton();
            label2 = new System.Windows.Forms.Label();
            label1 = new System.Windows.Forms.Label();
            label3 = new System.Windows.Forms.Label();
            imageList1 = new System.Windows.Forms.ImageList(components);
            imageMouse = new Common.ImageButton();
            imageButton1 = new Common.ImageButton();
            imageButton2 = new Common.ImageButton();
            btnHookstop = new Common.ImageButton();
            qqCk1 = new Common.QQCheckBox();
            MacroBar = new LM.CLibrary.Controls.LMVScrollBar();
            listBoxMacroData = new Common.ListBoxEx();
            btnCmdIn = new Common.ImageButton();
            progressbarcount = new Common.ProgressBarEx();
            btnCmdOut = new Common.ImageButton();
            btnClose = new Common.PictureBoxEx();
            qqCk2 = new Common.QQCheckBox();
            btnSave = new Common.ImageButton();
            btnRead = new Common.ImageButton();
            btnClear = new Common.ImageButton();
            btnSt = new Common.ImageButton();
            btnDelete = new Common.ImageButton();
            qqCk3 = new Common.QQCheckBox();
            comboBoxTime1 = new KangCtrl.ComboBoxTime();
            BtnDeleItem = new Common.ImageButton();
            BtnMacroAdd = new Common.ImageButton();
            BtnMoveUp = new Common.ImageButton();
            BtnMoveDown = new Common.ImageButton();
            panelData.SuspendLayout();
            panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)btntimedown).BeginInit();
            ((System.ComponentModel.ISupportInitialize)btntimeup).BeginInit();
            ((System.ComponentModel.ISupportInitialize)imageMouse).BeginInit();
            ((System.ComponentModel.ISupportInitialize)imageButton1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)imageButton2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)btnHookstop).BeginInit();
            ((System.ComponentModel.ISupportInitialize)btnCmdIn).BeginInit();
            ((System.ComponentModel.ISupportInitialize)btnCmdOut).BeginInit();
            ((System.ComponentModel.ISupportInitialize)btnClose).BeginInit();
            ((System.ComponentModel.ISupportInitialize)btnSave).BeginInit();
            ((System.ComponentModel.ISupportInitialize)btnRead).BeginInit();
            ((System.ComponentModel.ISupportInitialize)btnClear).BeginInit();
            ((System.ComponentModel.ISupportInitialize)btnSt).BeginInit();
            ((System.ComponentModel.ISupportInitialize)btnDelete).BeginInit();
            ((System.ComponentModel.ISupportInitialize)BtnDeleItem).BeginInit();
            ((System.ComponentModel.ISupportInitialize)BtnMacroAdd).BeginInit();
            ((System.ComponentModel.ISupportInitialize)BtnMoveUp).BeginInit();
            ((System.ComponentModel.ISupportInitialize)BtnMoveDown).BeginInit();
            this.SuspendLayout();
            // 
            // panelData
            // 
            panelData.AutoScroll = true;
            panelData.BackColor = System.Drawing.Color.Transparent;
            panelData.Controls.Add(AddMacroName);
            panelData.Location = new System.Drawing.Point(37, 58);
            panelData.Name = "panelData";
            panelData.Size = new System.Drawing.Size(223, 357);
            panelData.TabIndex = 24;
            panelData.Scroll += new System.Windows.Forms.ScrollEventHandler(panelData_Scroll);
            panelData.ControlAdded += new System.Windows.Forms.ControlEventHandler(panelData_ControlAdded);
            panelData.ControlRemoved += new System.Windows.Forms.ControlEventHandler(panelData_ControlRemoved);
            panelData.MouseDown += new System.Windows.Forms.MouseEventHandler(panelData_MouseDown);
            // 
            // AddMacroName
            // 
            AddMacroName.Font = new System.Drawing.Font("微软雅黑", 9f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
            AddMacroName.ForeColor = System.Drawing.Color.White;
            AddMacroName.Image = JALLAVAN.Properties.Resources.宏清单_底框;
            AddMacroName.Location = new System.Drawing.Point(0, 0);
            AddMacroName.Name = "AddMacroName";
            AddMacroName.Size = new System.Drawing.Size(220, 24);
            AddMacroName.TabIndex = 24;
            AddMacroName.Tag = "0";
            AddMacroName.Text = "添加宏录制";
            AddMacroName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            AddMacroName.MouseDown += new System.Windows.Forms.MouseEventHandler(btnAddMacroName_MouseDown);
            // 
            // labSize
            // 
            labSize.AutoSize = true;
            labSize.BackColor = System.Drawing.Color.FromArgb(48, 48, 48);
            labSize.Font = new System.Drawing.Font("微软雅黑", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            labSize.ForeColor = System.Drawing.Color.Gainsboro;
            labSize.Location = new System.Drawing.Point(381, 9);
            labSize.Name = "labSize";
            labSize.Size = new System.Drawing.Size(32, 17);
            labSize.TabIndex = 88;
            labSize.Text = "空间";
            labSize.Visible = false;
            // 
            // labCmdSize
            // 
            labCmdSize.AutoSize = true;
            labCmdSize.ForeColor = System.Drawing.Color.White;
            labCmdSize.Location = new System.Drawing.Point(262, 33);
            labCmdSize.Name = "labCmdSize";
            labCmdSize.Size = new System.Drawing.Size(47, 12);
            labCmdSize.TabIndex = 93;
            labCmdSize.Text = "0 bytes";
            labCmdSize.Visible = false;
            // 
            // labCount
            // 
            labCount.AutoSize = true;
            labCount.BackColor = System.Drawing.Color.Transparent;
            labCount.Font = new System.Drawing.Font("微软雅黑", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            labCount.ForeColor = System.Drawing.Color.White;
            labCount.Location = new System.Drawing.Point(525, 358);
            labCount.Name = "labCount";
            labCount.Size = new System.Drawing.Size(41, 17);
            labCount.TabIndex = 105;
            labCount.Text = "0/119";
            // 
            // panel1
            // 
            panel1.BackColor = System.Drawing.Color.Transparent;
            panel1.BackgroundImage = JALLAVAN.Properties.Resources.宏设置_秒红框;
            panel1.Controls.Add(txtTime);
            panel1.Controls.Add(btntimedown);
            panel1.Controls.Add(btntimeup);
            panel1.Location = new System.Drawing.Point(641, 12);
            panel1.Name = "panel1";
            panel1.Size = new System.Drawing.Size(85, 24);
            panel1.TabIndex = 106;
            panel1.Visible = false;
            // 
            // txtTime
            // 
            txtTime.BackColor = System.Drawing.Color.Transparent;
            txtTime.Font = new System.Drawing.Font("微软雅黑", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            txtTime.ForeColor = System.Drawing.Color.White;
            txtTime.Location = new System.Drawing.Point(6, 4);
            txtTime.Name = "txtTime";
            txtTime.Size = new System.Drawing.Size(60, 17);
            txtTime.TabIndex = 29;
            txtTime.Text = " 12ms";
            txtTime.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            txtTime.Click += new System.EventHandler(txtTime_Click_1);
            // 
            // btntimedown
            // 
            btntimedown.action = 0;
            btntimedown.DialogResult = System.Windows.Forms.DialogResult.None;
            btntimedown.DownImage = null;
            btntimedown.flag = 0;
            btntimedown.ForeColor = System.Drawing.Color.White;
            btntimedown.HoverImage = JALLAVAN.Properties.Resources.downHover;
            btntimedown.id = 0;
            btntimedown.IsSmall = false;
            btntimedown.Location = new System.Drawing.Point(71, 14);
            btntimedown.Name = "btntimedown";
            btntimedown.NormalImage = JALLAVAN.Properties.Resources.down;
            btntimedown.Size = new System.Drawing.Size(7, 7);
            btntimedown.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            btntimedown.TabIndex = 27;
            btntimedown.TabStop = false;
            btntimedown.Tag = "1";
            btntimedown.temptag = 0;
            btntimedown.ToolTipText = null;
            btntimedown.value = 0;
            btntimedown.MouseDown += new System.Windows.Forms.MouseEventHandler(btntimeup_MouseDown);
            // 
            // btntimeup
            // 
            btntimeup.action = 0;
            btntimeup.DialogResult = System.Windows.Forms.DialogResult.None;
            btntimeup.DownImage = null;
            btntimeup.flag = 0;
            btntimeup.ForeColor = System.Drawing.Color.White;
            btntimeup.HoverImage = JALLAVAN.Properties.Resources.upHover;
            btntimeup.id = 0;
            btntimeup.IsSmall = false;
            btntimeup.Location = new System.Drawing.Point(71, 4);
            btntimeup.Name = "btntimeup";
            btntimeup.NormalImage = JALLAVAN.Properties.Resources.up;
            btntimeup.Size = new System.Drawing.Size(7, 7);
            btntimeup.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            btntimeup.TabIndex = 26;
            btntimeup.TabStop = false;
            btntimeup.Tag = "0";
            btntimeup.temptag = 0;
            btntimeup.ToolTipText = null;
            btntimeup.value = 0;
            btntimeup.MouseDown += new System.Windows.Forms.MouseEventHandler(btntimeup_MouseDown);
            // 
            // label2
            // 
            label2.BackColor = System.Drawing.Color.Transparent;
            label2.Font = new System.Drawing.Font("微软雅黑", 9f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
            label2.ForeColor = System.Drawing.Color.White;
            label2.Location = new System.Drawing.Point(300, 380);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(155, 42);
            label2.TabIndex = 107;
            label2.Text = "指令周期时间";
            label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label1
            // 
            label1.BackColor = System.Drawing.Color.Transparent;
            label1.Font = new System.Drawing.Font("微软雅黑", 9f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
            label1.ForeColor = System.Drawing.Color.White;
            label1.Location = new System.Drawing.Point(83, 36);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(126, 17);
            label1.TabIndex = 111;
            label1.Text = "宏清单";
            label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.BackColor = System.Drawing.Color.Transparent;
            label3.Font = new System.Drawing.Font("微软雅黑", 9f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
            label3.ForeColor = System.Drawing.Color.White;
            label3.Location = new System.Drawing.Point(445, 33);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(44, 17);
            label3.TabIndex = 112;
            label3.Text = "宏录制";
            // 
            // imageList1
            // 
            imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            imageList1.ImageSize = new System.Drawing.Size(16, 16);
            imageList1.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // imageMouse
            // 
            imageMouse.action = 0;
            imageMouse.BackColor = System.Drawing.Color.FromArgb(48, 48, 48);
            imageMouse.DialogResult = System.Windows.Forms.DialogResult.None;
            imageMouse.DownImage = null;
            imageMouse.flag = 0;
            imageMouse.Font = new System.Drawing.Font("微软雅黑", 9f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
            imageMouse.ForeColor = System.Drawing.Color.White;
            imageMouse.HoverImage = JALLAVAN.Properties.Resources.宏录制_鼠标输入_1;
            imageMouse.id = 0;
            imageMouse.IsSmall = false;
            imageMouse.Location = new System.Drawing.Point(583, 359);
            imageMouse.Name = "imageMouse";
            imageMouse.NormalImage = JALLAVAN.Properties.Resources.宏录制_鼠标输入_2;
            imageMouse.Size = new System.Drawing.Size(144, 58);
            imageMouse.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            imageMouse.TabIndex = 113;
            imageMouse.TabStop = false;
            imageMouse.temptag = 0;
            imageMouse.Text = "鼠标输入区域";
            imageMouse.ToolTipText = null;
            imageMouse.value = 0;
            imageMouse.MouseEnter += new System.EventHandler(imageButton3_MouseEnter);
            imageMouse.MouseLeave += new System.EventHandler(imageMouse_MouseLeave);
            // 
            // imageButton1
            // 
            imageButton1.action = 0;
            imageButton1.BackColor = System.Drawing.Color.Transparent;
            imageButton1.DialogResult = System.Windows.Forms.DialogResult.None;
            imageButton1.DownImage = JALLAVAN.Properties.Resources.小_红按钮;
            imageButton1.flag = 0;
            imageButton1.Font = new System.Drawing.Font("微软雅黑", 9f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
            imageButton1.ForeColor = System.Drawing.Color.White;
            imageButton1.HoverImage = JALLAVAN.Properties.Resources.小_白按钮;
            imageButton1.id = 0;
            imageButton1.IsSmall = false;
            imageButton1.Location = new System.Drawing.Point(559, 432);
            imageButton1.Name = "imageButton1";
            imageButton1.NormalImage = JALLAVAN.Properties.Resources.小_原按钮;
            imageButton1.Size = new System.Drawing.Size(77, 28);
            imageButton1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            imageButton1.TabIndex = 110;
            imageButton1.TabStop = false;
            imageButton1.temptag = 0;
            imageButton1.Text = "取消";
            imageButton1.ToolTipText = "保存录制宏";
            imageButton1.value = 0;
            imageButton1.Click += new System.EventHandler(imageButton1_Click);
            // 
            // imageButton2
            // 
            imageButton2.action = 0;
            imageButton2.BackColor = System.Drawing.Color.Transparent;
            imageButton2.DialogResult = System.Windows.Forms.DialogResult.None;
            imageButton2.DownImage = null;
            imageButton2.flag = 0;
            imageButton2.Font = new System.Drawing.Font("微软雅黑", 10f, System.Drawing.FontStyle.Bold);
            imageButton2.ForeColor = System.Drawing.Color.White;
            imageButton2.HoverImage = null;
            imageButton2.id = 0;
            imageButton2.IsSmall = false;
            imageButton2.Location = new System.Drawing.Point(5, 7);
            imageButton2.Name = "imageButton2";
            imageButton2.NormalImage = JALLAVAN.Properties.Resources.右边_共用主题框;
            imageButton2.Size = new System.Drawing.Size(101, 27);
            imageButton2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            imageButton2.TabIndex = 109;
            imageButton2.TabStop = false;
            imageButton2.temptag = 0;
            imageButton2.Text = "宏设置";
            imageButton2.ToolTipText = null;
            imageButton2.value = 0;
            // 
            // btnHookstop
            // 
            btnHookstop.action = 0;
            btnHookstop.BackColor = System.Drawing.Color.FromArgb(48, 48, 48);
            btnHookstop.DialogResult = System.Windows.Forms.DialogResult.None;
            btnHookstop.DownImage = JALLAVAN.Properties.Resources.小_红按钮;
            btnHookstop.flag = 0;
            btnHookstop.Font = new System.Drawing.Font("微软雅黑", 9f, System.Drawing.FontStyle.Bold);
            btnHookstop.ForeColor = System.Drawing.Color.White;
            btnHookstop.HoverImage = JALLAVAN.Properties.Resources.小_白按钮;
            btnHookstop.id = 0;
            btnHookstop.IsSmall = false;
            btnHookstop.Location = new System.Drawing.Point(651, 160);
            btnHookstop.Name = "btnHookstop";
            btnHookstop.NormalImage = JALLAVAN.Properties.Resources.小_原按钮;
            btnHookstop.Size = new System.Drawing.Size(77, 28);
            btnHookstop.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            btnHookstop.TabIndex = 108;
            btnHookstop.TabStop = false;
            btnHookstop.temptag = 0;
            btnHookstop.Text = "停止";
            btnHookstop.ToolTipText = null;
            btnHookstop.value = 0;
            btnHookstop.MouseDown += new System.Windows.Forms.MouseEventHandler(btnHookstop_MouseDown);
            // 
            // qqCk1
            // 
            qqCk1.AutoSize = true;
            qqCk1.BackColor = System.Drawing.Color.Transparent;
            qqCk1.Font = new System.Drawing.Font("微软雅黑", 9f, System.Drawing.FontStyle.Bold);
            qqCk1.ForeColor = System.Drawing.Color.Gainsboro;
            qqCk1.Location = new System.Drawing.Point(580, 30);
            qqCk1.Name = "qqCk1";
            qqCk1.Size = new System.Drawing.Size(51, 21);
            qqCk1.TabIndex = 85;
            qqCk1.Text = "调速";
            qqCk1.UseVisualStyleBackColor = false;
            // 
            // MacroBar
            // 
            MacroBar.AutoSize = true;
            MacroBar.BindControl = listBoxMacroData;
            MacroBar.ColorBg = System.Drawing.Color.FromArgb(235, 243, 246);
            MacroBar.ColorLine = System.Drawing.Color.FromArgb(220, 230, 240);
            MacroBar.ImageDownArrow = JALLAVAN.Properties.Resources.向下按钮_滚动条;
            MacroBar.ImageThumb = JALLAVAN.Properties.Resources.VScroll_Middle;
            MacroBar.ImageUpArrow = JALLAVAN.Properties.Resources.向上按钮_滚动条;
            MacroBar.Location = new System.Drawing.Point(623, 58);
            MacroBar.Maximum = 100;
            MacroBar.Minimum = 100;
            MacroBar.Name = "MacroBar";
            MacroBar.Size = new System.Drawing.Size(14, 284);
            MacroBar.SmallChange = 10;
            MacroBar.TabIndex = 103;
            MacroBar.ThumbHeight = 100;
            MacroBar.Value = 0;
            MacroBar.Scroll += new System.EventHandler(MacroBar_Scroll);
            // 
            // listBoxMacroData
            // 
            listBoxMacroData.BackColor = System.Drawing.Color.Transparent;
            listBoxMacroData.BodyColor = System.Drawing.Color.Transparent;
            listBoxMacroData.BorderStyle = System.Windows.Forms.BorderStyle.None;
            listBoxMacroData.canDoubleClick = false;
            listBoxMacroData.DescriptionColor = System.Drawing.Color.Black;
            listBoxMacroData.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            listBoxMacroData.Font = new System.Drawing.Font("微软雅黑", 9f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
            listBoxMacroData.FormattingEnabled = true;
            listBoxMacroData.ItemHeight = 24;
            listBoxMacroData.Location = new System.Drawing.Point(304, 58);
            listBoxMacroData.Name = "listBoxMacroData";
            listBoxMacroData.SelectedColor = System.Drawing.Color.Transparent;
            listBoxMacroData.Size = new System.Drawing.Size(332, 284);
            listBoxMacroData.TabIndex = 96;
            listBoxMacroData.TitleColor = System.Drawing.Color.Black;
            listBoxMacroData.VerticalScrollbar = false;
            listBoxMacroData.ValueMemberChanged += new System.EventHandler(listBoxMacroData_ValueMemberChanged);
            listBoxMacroData.MouseDown += new System.Windows.Forms.MouseEventHandler(listBoxMacroData_MouseDown);
            // 
            // btnCmdIn
            // 
            btnCmdIn.action = 0;
            btnCmdIn.BackColor = System.Drawing.Color.Transparent;
            btnCmdIn.DialogResult = System.Windows.Forms.DialogResult.None;
            btnCmdIn.DownImage = JALLAVAN.Properties.Resources.小_红按钮;
            btnCmdIn.flag = 0;
            btnCmdIn.Font = new System.Drawing.Font("微软雅黑", 9f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
            btnCmdIn.ForeColor = System.Drawing.Color.White;
            btnCmdIn.HoverImage = JALLAVAN.Properties.Resources.小_白按钮;
            btnCmdIn.id = 0;
            btnCmdIn.IsSmall = false;
            btnCmdIn.Location = new System.Drawing.Point(474, 432);
            btnCmdIn.Name = "btnCmdIn";
            btnCmdIn.NormalImage = JALLAVAN.Properties.Resources.小_原按钮;
            btnCmdIn.Size = new System.Drawing.Size(77, 28);
            btnCmdIn.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            btnCmdIn.TabIndex = 4;
            btnCmdIn.TabStop = false;
            btnCmdIn.temptag = 0;
            btnCmdIn.Text = "保存";
            btnCmdIn.ToolTipText = "保存录制宏";
            btnCmdIn.value = 0;
            btnCmdIn.Click += new System.EventHandler(btnCmdIn_Click);
            // 
            // progressbarcount
            // 
            progressbarcount.BackColor = System.Drawing.Color.Black;
            progressbarcount.BarColor = System.Drawing.Color.Red;
            progressbarcount.LineBackColor = System.Drawing.Color.Red;
            progressbarcount.Location = new System.Drawing.Point(302, 358);
            progressbarcount.Maximum = 121;
            progressbarcount.Name = "progressbarcount";
            progressbarcount.Size = new System.Drawing.Size(219, 17);
            progressbarcount.TabIndex = 104;
            // 
            // btnCmdOut
            // 
            btnCmdOut.action = 0;
            btnCmdOut.BackColor = System.Drawing.Color.Transparent;
            btnCmdOut.DialogResult = System.Windows.Forms.DialogResult.None;
            btnCmdOut.DownImage = null;
            btnCmdOut.flag = 0;
            btnCmdOut.ForeColor = System.Drawing.Color.White;
            btnCmdOut.HoverImage = JALLAVAN.Properties.Resources.宏_向右箭头_高亮;
            btnCmdOut.id = 0;
            btnCmdOut.IsSmall = false;
            btnCmdOut.Location = new System.Drawing.Point(272, 227);
            btnCmdOut.Name = "btnCmdOut";
            btnCmdOut.NormalImage = JALLAVAN.Properties.Resources.宏_向左箭头;
            btnCmdOut.Size = new System.Drawing.Size(20, 28);
            btnCmdOut.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            btnCmdOut.TabIndex = 5;
            btnCmdOut.TabStop = false;
            btnCmdOut.temptag = 0;
            btnCmdOut.ToolTipText = "导出录制宏";
            btnCmdOut.value = 0;
            btnCmdOut.Visible = false;
            btnCmdOut.MouseDown += new System.Windows.Forms.MouseEventHandler(btnCmdOut_Click);
            // 
            // btnClose
            // 
            btnClose.BackColor = System.Drawing.Color.Transparent;
            btnClose.DownImage = JALLAVAN.Properties.Resources.KG610CloseDown;
            btnClose.HoverBackColor = System.Drawing.Color.Empty;
            btnClose.HoverImage = JALLAVAN.Properties.Resources.KG610CloseHover;
            btnClose.Image = JALLAVAN.Properties.Resources.KG610CloseNormal;
            btnClose.IsSmall = false;
            btnClose.LeaveBackColor = System.Drawing.Color.Empty;
            btnClose.Location = new System.Drawing.Point(732, 7);
            btnClose.Name = "btnClose";
            btnClose.NormalImage = JALLAVAN.Properties.Resources.KG610CloseNormal;
            btnClose.Size = new System.Drawing.Size(19, 19);
            btnClose.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            btnClose.TabIndex = 102;
            btnClose.TabStop = false;
            btnClose.ToolTipText = null;
            btnClose.Click += new System.EventHandler(btnClose_Click);
            // 
            // qqCk2
            // 
            qqCk2.AutoSize = true;
            qqCk2.BackColor = System.Drawing.Color.Transparent;
            qqCk2.Font = new System.Drawing.Font("微软雅黑", 10.5f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            qqCk2.ForeColor = System.Drawing.Color.Gainsboro;
            qqCk2.Location = new System.Drawing.Point(124, 6);
            qqCk2.Name = "qqCk2";
            qqCk2.Size = new System.Drawing.Size(134, 24);
            qqCk2.TabIndex = 86;
            qqCk2.Text = "Record position";
            qqCk2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            qqCk2.UseVisualStyleBackColor = false;
            qqCk2.Visible = false;
            // 
            // btnSave
            // 
            btnSave.action = 0;
            btnSave.BackColor = System.Drawing.Color.FromArgb(48, 48, 48);
            btnSave.DialogResult = System.Windows.Forms.DialogResult.None;
            btnSave.DownImage = JALLAVAN.Properties.Resources.小_红按钮;
            btnSave.flag = 0;
            btnSave.Font = new System.Drawing.Font("微软雅黑", 9f, System.Drawing.FontStyle.Bold);
            btnSave.ForeColor = System.Drawing.Color.White;
            btnSave.HoverImage = JALLAVAN.Properties.Resources.小_白按钮;
            btnSave.id = 0;
            btnSave.IsSmall = false;
            btnSave.Location = new System.Drawing.Point(389, 432);
            btnSave.Name = "btnSave";
            btnSave.NormalImage = JALLAVAN.Properties.Resources.小_原按钮;
            btnSave.Size = new System.Drawing.Size(77, 28);
            btnSave.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            btnSave.TabIndex = 13;
            btnSave.TabStop = false;
            btnSave.temptag = 0;
            btnSave.Text = "导出";
            btnSave.ToolTipText = null;
            btnSave.value = 0;
            btnSave.Click += new System.EventHandler(btnSave_Click);
            // 
            // btnRead
            // 
            btnRead.action = 0;
            btnRead.BackColor = System.Drawing.Color.FromArgb(48, 48, 48);
            btnRead.DialogResult = System.Windows.Forms.DialogResult.None;
            btnRead.DownImage = JALLAVAN.Properties.Resources.小_红按钮;
            btnRead.flag = 0;
            btnRead.Font = new System.Drawing.Font("微软雅黑", 9f, System.Drawing.FontStyle.Bold);
            btnRead.ForeColor = System.Drawing.Color.White;
            btnRead.HoverImage = JALLAVAN.Properties.Resources.小_白按钮;
            btnRead.id = 0;
            btnRead.IsSmall = false;
            btnRead.Location = new System.Drawing.Point(304, 432);
            btnRead.Name = "btnRead";
            btnRead.NormalImage = JALLAVAN.Properties.Resources.小_原按钮;
            btnRead.Size = new System.Drawing.Size(77, 28);
            btnRead.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            btnRead.TabIndex = 12;
            btnRead.TabStop = false;
            btnRead.temptag = 0;
            btnRead.Text = "导入";
            btnRead.ToolTipText = null;
            btnRead.value = 0;
            btnRead.Click += new System.EventHandler(imageButton4_Click);
            // 
            // btnClear
            // 
            btnClear.action = 0;
            btnClear.BackColor = System.Drawing.Color.FromArgb(48, 48, 48);
            btnClear.DialogResult = System.Windows.Forms.DialogResult.None;
            btnClear.DownImage = JALLAVAN.Properties.Resources.小_红按钮;
            btnClear.flag = 0;
            btnClear.Font = new System.Drawing.Font("微软雅黑", 9f, System.Drawing.FontStyle.Bold);
            btnClear.ForeColor = System.Drawing.Color.White;
            btnClear.HoverImage = JALLAVAN.Properties.Resources.小_白按钮;
            btnClear.id = 0;
            btnClear.IsSmall = false;
            btnClear.Location = new System.Drawing.Point(651, 198);
            btnClear.Name = "btnClear";
            btnClear.NormalImage = JALLAVAN.Properties.Resources.小_原按钮;
            btnClear.Size = new System.Drawing.Size(77, 28);
            btnClear.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            btnClear.TabIndex = 10;
            btnClear.TabStop = false;
            btnClear.temptag = 0;
            btnClear.Text = "清除";
            btnClear.ToolTipText = null;
            btnClear.value = 0;
            btnClear.Click += new System.EventHandler(btnClear_Click);
            // 
            // btnSt
            // 
            btnSt.action = 0;
            btnSt.BackColor = System.Drawing.Color.FromArgb(48, 48, 48);
            btnSt.DialogResult = System.Windows.Forms.DialogResult.None;
            btnSt.DownImage = JALLAVAN.Properties.Resources.小_红按钮;
            btnSt.flag = 0;
            btnSt.Font = new System.Drawing.Font("微软雅黑", 9f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
            btnSt.ForeColor = System.Drawing.Color.White;
            btnSt.HoverImage = JALLAVAN.Properties.Resources.小_白按钮;
            btnSt.id = 0;
            btnSt.IsSmall = false;
            btnSt.Location = new System.Drawing.Point(651, 84);
            btnSt.Name = "btnSt";
            btnSt.NormalImage = JALLAVAN.Properties.Resources.小_原按钮;
            btnSt.Size = new System.Drawing.Size(77, 28);
            btnSt.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            btnSt.TabIndex = 9;
            btnSt.TabStop = false;
            btnSt.temptag = 0;
            btnSt.Text = "开始";
            btnSt.ToolTipText = null;
            btnSt.value = 0;
            btnSt.MouseDown += new System.Windows.Forms.MouseEventHandler(btnSt_MouseDown);
            // 
            // btnDelete
            // 
            btnDelete.action = 0;
            btnDelete.BackColor = System.Drawing.Color.FromArgb(48, 48, 48);
            btnDelete.DialogResult = System.Windows.Forms.DialogResult.None;
            btnDelete.DownImage = JALLAVAN.Properties.Resources.小_红按钮;
            btnDelete.flag = 0;
            btnDelete.Font = new System.Drawing.Font("微软雅黑", 9f, System.Drawing.FontStyle.Bold);
            btnDelete.ForeColor = System.Drawing.Color.White;
            btnDelete.HoverImage = JALLAVAN.Properties.Resources.小_白按钮;
            btnDelete.id = 0;
            btnDelete.IsSmall = false;
            btnDelete.Location = new System.Drawing.Point(108, 432);
            btnDelete.Name = "btnDelete";
            btnDelete.NormalImage = JALLAVAN.Properties.Resources.小_原按钮;
            btnDelete.Size = new System.Drawing.Size(77, 28);
            btnDelete.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            btnDelete.TabIndex = 89;
            btnDelete.TabStop = false;
            btnDelete.temptag = 0;
            btnDelete.Text = "删除";
            btnDelete.ToolTipText = null;
            btnDelete.value = 0;
            btnDelete.MouseDown += new System.Windows.Forms.MouseEventHandler(btnDelete_MouseDown);
            // 
            // qqCk3
            // 
            qqCk3.AutoSize = true;
            qqCk3.BackColor = System.Drawing.Color.Transparent;
            qqCk3.Font = new System.Drawing.Font("微软雅黑", 10.5f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            qqCk3.ForeColor = System.Drawing.Color.Gainsboro;
            qqCk3.Location = new System.Drawing.Point(264, 6);
            qqCk3.Name = "qqCk3";
            qqCk3.Size = new System.Drawing.Size(111, 24);
            qqCk3.TabIndex = 87;
            qqCk3.Text = "Track record";
            qqCk3.UseVisualStyleBackColor = false;
            qqCk3.Visible = false;
            // 
            // comboBoxTime1
            // 
            comboBoxTime1.BackColor = System.Drawing.Color.FromArgb(48, 48, 48);
            comboBoxTime1.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            comboBoxTime1.DropDownHeight = 143;
            comboBoxTime1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            comboBoxTime1.Font = new System.Drawing.Font("微软雅黑", 9f);
            comboBoxTime1.ForeColor = System.Drawing.Color.White;
            comboBoxTime1.FormattingEnabled = true;
            comboBoxTime1.IntegralHeight = false;
            comboBoxTime1.Location = new System.Drawing.Point(461, 389);
            comboBoxTime1.Name = "comboBoxTime1";
            comboBoxTime1.Size = new System.Drawing.Size(90, 24);
            comboBoxTime1.TabIndex = 114;
            comboBoxTime1.SelectedIndexChanged += new System.EventHandler(comboBoxTime1_SelectedIndexChanged);
            // 
            // BtnDeleItem
            // 
            BtnDeleItem.action = 0;
            BtnDeleItem.BackColor = System.Drawing.Color.FromArgb(48, 48, 48);
            BtnDeleItem.DialogResult = System.Windows.Forms.DialogResult.None;
            BtnDeleItem.DownImage = JALLAVAN.Properties.Resources.小_红按钮;
            BtnDeleItem.flag = 0;
            BtnDeleItem.Font = new System.Drawing.Font("微软雅黑", 9f, System.Drawing.FontStyle.Bold);
            BtnDeleItem.ForeColor = System.Drawing.Color.White;
            BtnDeleItem.HoverImage = JALLAVAN.Properties.Resources.小_白按钮;
            BtnDeleItem.id = 0;
            BtnDeleItem.IsSmall = false;
            BtnDeleItem.Location = new System.Drawing.Point(651, 236);
            BtnDeleItem.Name = "BtnDeleItem";
            BtnDeleItem.NormalImage = JALLAVAN.Properties.Resources.小_原按钮;
            BtnDeleItem.Size = new System.Drawing.Size(77, 28);
            BtnDeleItem.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            BtnDeleItem.TabIndex = 115;
            BtnDeleItem.TabStop = false;
            BtnDeleItem.temptag = 0;
            BtnDeleItem.Text = "删除";
            BtnDeleItem.ToolTipText = null;
            BtnDeleItem.value = 0;
            BtnDeleItem.MouseDown += new System.Windows.Forms.MouseEventHandler(BtnDeleItem_MouseDown);
            // 
            // BtnMacroAdd
            // 
            BtnMacroAdd.action = 0;
            BtnMacroAdd.BackColor = System.Drawing.Color.FromArgb(48, 48, 48);
            BtnMacroAdd.DialogResult = System.Windows.Forms.DialogResult.None;
            BtnMacroAdd.DownImage = JALLAVAN.Properties.Resources.小_红按钮;
            BtnMacroAdd.flag = 0;
            BtnMacroAdd.Font = new System.Drawing.Font("微软雅黑", 9f, System.Drawing.FontStyle.Bold);
            BtnMacroAdd.ForeColor = System.Drawing.Color.White;
            BtnMacroAdd.HoverImage = JALLAVAN.Properties.Resources.小_白按钮;
            BtnMacroAdd.id = 0;
            BtnMacroAdd.IsSmall = false;
            BtnMacroAdd.Location = new System.Drawing.Point(651, 122);
            BtnMacroAdd.Name = "BtnMacroAdd";
            BtnMacroAdd.NormalImage = JALLAVAN.Properties.Resources.小_原按钮;
            BtnMacroAdd.Size = new System.Drawing.Size(77, 28);
            BtnMacroAdd.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            BtnMacroAdd.TabIndex = 116;
            BtnMacroAdd.TabStop = false;
            BtnMacroAdd.temptag = 0;
            BtnMacroAdd.Text = "插入";
            BtnMacroAdd.ToolTipText = null;
            BtnMacroAdd.value = 0;
            BtnMacroAdd.MouseDown += new System.Windows.Forms.MouseEventHandler(BtnMacroAdd_MouseDown);
            // 
            // BtnMoveUp
            // 
            BtnMoveUp.action = 0;
            BtnMoveUp.BackColor = System.Drawing.Color.FromArgb(48, 48, 48);
            BtnMoveUp.DialogResult = System.Windows.Forms.DialogResult.None;
            BtnMoveUp.DownImage = JALLAVAN.Properties.Resources.小_红按钮;
            BtnMoveUp.flag = 0;
            BtnMoveUp.Font = new System.Drawing.Font("微软雅黑", 9f, System.Drawing.FontStyle.Bold);
            BtnMoveUp.ForeColor = System.Drawing.Color.White;
            BtnMoveUp.HoverImage = JALLAVAN.Properties.Resources.小_白按钮;
            BtnMoveUp.id = 0;
            BtnMoveUp.IsSmall = false;
            BtnMoveUp.Location = new System.Drawing.Point(651, 274);
            BtnMoveUp.Name = "BtnMoveUp";
            BtnMoveUp.NormalImage = JALLAVAN.Properties.Resources.小_原按钮;
            BtnMoveUp.Size = new System.Drawing.Size(77, 28);
            BtnMoveUp.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            BtnMoveUp.TabIndex = 117;
            BtnMoveUp.TabStop = false;
            BtnMoveUp.temptag = 0;
            BtnMoveUp.Text = "上移";
            BtnMoveUp.ToolTipText = null;
            BtnMoveUp.value = 0;
            BtnMoveUp.MouseDown += new System.Windows.Forms.MouseEventHandler(BtnMoveUp_MouseDown);
            // 
            // BtnMoveDown
            // 
            BtnMoveDown.action = 0;
            BtnMoveDown.BackColor = System.Drawing.Color.FromArgb(48, 48, 48);
            BtnMoveDown.DialogResult = System.Windows.Forms.DialogResult.None;
            BtnMoveDown.DownImage = JALLAVAN.Properties.Resources.小_红按钮;
            BtnMoveDown.flag = 0;
            BtnMoveDown.Font = new System.Drawing.Font("微软雅黑", 9f, System.Drawing.FontStyle.Bold);
            BtnMoveDown.ForeColor = System.Drawing.Color.White;
            BtnMoveDown.HoverImage = JALLAVAN.Properties.Resources.小_白按钮;
            BtnMoveDown.id = 0;
            BtnMoveDown.IsSmall = false;
            BtnMoveDown.Location = new System.Drawing.Point(652, 312);
            BtnMoveDown.Name = "BtnMoveDown";
            BtnMoveDown.NormalImage = JALLAVAN.Properties.Resources.小_原按钮;
            BtnMoveDown.Size = new System.Drawing.Size(77, 28);
            BtnMoveDown.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            BtnMoveDown.TabIndex = 118;
            BtnMoveDown.TabStop = false;
            BtnMoveDown.temptag = 0;
            BtnMoveDown.Text = "下移";
            BtnMoveDown.ToolTipText = null;
            BtnMoveDown.value = 0;
            BtnMoveDown.MouseDown += new System.Windows.Forms.MouseEventHandler(BtnMoveDown_MouseDown);
            // 
            // MacroFrom
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
            this.BackColor = System.Drawing.Color.Black;
            this.BackgroundImage = JALLAVAN.Properties.Resources.GK1050_UI_宏_新_22;
            this.ClientSize = new System.Drawing.Size(756, 482);
            this.Controls.Add(BtnMoveDown);
            this.Controls.Add(BtnMoveUp);
            this.Controls.Add(BtnMacroAdd);
            this.Controls.Add(BtnDeleItem);
            this.Controls.Add(comboBoxTime1);
            this.Controls.Add(imageMouse);
            this.Controls.Add(label3);
            this.Controls.Add(label1);
            this.Controls.Add(imageButton1);
            this.Controls.Add(imageButton2);
            this.Controls.Add(btnHookstop);
            this.Controls.Add(qqCk1);
            this.Controls.Add(MacroBar);
            this.Controls.Add(listBoxMacroData);
            this.Controls.Add(label2);
            this.Controls.Add(btnCmdIn);
            this.Controls.Add(panel1);
            this.Controls.Add(labCount);
            this.Controls.Add(progressbarcount);
            this.Controls.Add(panelData);
            this.Controls.Add(btnCmdOut);
            this.Controls.Add(btnClose);
            this.Controls.Add(qqCk2);
            this.Controls.Add(btnSave);
            this.Controls.Add(btnRead);
            this.Controls.Add(btnClear);
            this.Controls.Add(btnSt);
            this.Controls.Add(labCmdSize);
            this.Controls.Add(btnDelete);
            this.Controls.Add(labSize);
            this.Controls.Add(qqCk3);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            this.MaximumSize = new System.Drawing.Size(756, 482);
            this.MinimumSize = new System.Drawing.Size(756, 482);
            this.Name = "MacroFrom";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Macro";
            this.Load += new System.EventHandler(MouseMacro_Load);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(MacroFrom_MouseDown);
            panelData.ResumeLayout(false);
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)btntimedown).EndInit();
            ((System.ComponentModel.ISupportInitialize)btntimeup).EndInit();
            ((System.ComponentModel.ISupportInitialize)imageMouse).EndInit();
            ((System.ComponentModel.ISupportInitialize)imageButton1).EndInit();
            ((System.ComponentModel.ISupportInitialize)imageButton2).EndInit();
            ((System.ComponentModel.ISupportInitialize)btnHookstop).EndInit();
            ((System.ComponentModel.ISupportInitialize)btnCmdIn).EndInit();
            ((System.ComponentModel.ISupportInitialize)btnCmdOut).EndInit();
            ((System.ComponentModel.ISupportInitialize)btnClose).EndInit();
            ((System.ComponentModel.ISupportInitialize)btnSave).EndInit();
            ((System.ComponentModel.ISupportInitialize)btnRead).EndInit();
            ((System.ComponentModel.ISupportInitialize)btnClear).EndInit();
            ((System.ComponentModel.ISupportInitialize)btnSt).EndInit();
            ((System.ComponentModel.ISupportInitialize)btnDelete).EndInit();
            ((System.ComponentModel.ISupportInitialize)BtnDeleItem).EndInit();
            ((System.ComponentModel.ISupportInitialize)BtnMacroAdd).EndInit();
            ((System.ComponentModel.ISupportInitialize)BtnMoveUp).EndInit();
            ((System.ComponentModel.ISupportInitialize)BtnMoveDown).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        //
        // Delegates
        //
        public delegate void DrawRed(int Macro);
    }
}
