/*
 * Drives the macro window the way a user would: XTest key and button events for recording,
 * reflection for the private handlers, and a timer-driven Answer for the modal dialogs. Steps are
 * read back as list box items (EventType, KeyValue, Time, X, Y), and saved macros are checked by
 * asking the keyboard for its macro names or its key table. State shared between tests lives in
 * statics: Hid, MacroNameList, DeviceInfo and the X display connection.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using Common;
using JALLAVAN.Mouse;
using Xunit;

namespace JALLAVAN.Tests
{
    // The macro window against the emulated keyboard; X input goes in through XTest, so the
    // stand-in's hooks see it as a user's keys and clicks.
    public class MacroTests
    {
        static readonly string Data = Path.Combine(Path.GetDirectoryName(typeof(MyXML).Assembly.Location), "DataFile");
        static readonly HIDCommonClass Hid = DeviceInfo._findHidBll._myHid;

        /// <summary>
        /// Xlib and XTest are called through P/Invoke, so the tests need a reachable X display.
        /// </summary>
        [DllImport("libX11.so.6")] static extern IntPtr XOpenDisplay(string name);
        [DllImport("libX11.so.6")] static extern IntPtr XStringToKeysym(string name);
        [DllImport("libX11.so.6")] static extern byte XKeysymToKeycode(IntPtr d, IntPtr keysym);
        [DllImport("libX11.so.6")] static extern int XFlush(IntPtr d);
        [DllImport("libXtst.so.6")] static extern int XTestFakeKeyEvent(IntPtr d, uint key, bool press, UIntPtr delay);
        [DllImport("libXtst.so.6")] static extern int XTestFakeButtonEvent(IntPtr d, uint button, bool press, UIntPtr delay);
        [DllImport("libXtst.so.6")] static extern int XTestFakeMotionEvent(IntPtr d, int screen, int x, int y, UIntPtr delay);
        /// <summary>
        /// One display connection per process, opened by the first test instance and reused by
        /// later ones.
        /// </summary>
        static IntPtr x11;

        public MacroTests()
        {
            if (x11 == IntPtr.Zero) x11 = XOpenDisplay(null);
            DeviceInfo.liCurrentLan = new MyXML().GetLanguageList(Path.Combine(Data, "LanguageFile"));
            DeviceInfo._fontname = "Segoe UI";
            // Each test gets a fresh copy of Profile0 as P.xml under the temp folder, overwriting
            // what an earlier test left.
            DeviceInfo.ProfilePath = Path.Combine(Path.GetTempPath(), "macrotests");
            DeviceInfo.UsingProFlie = "P.xml";
            Directory.CreateDirectory(DeviceInfo.ProfilePath);
            File.Copy(Path.Combine(Data, "ProfileFile", "Profile0.xml"), Path.Combine(DeviceInfo.ProfilePath, "P.xml"), true);
            TestKeyboard.Open();
            // FindCode fills the shared dictionary only once; KG610InitCode runs for every test.
            if (MG400BLL.KeyCodeIndex.myDictionary.Count == 0) MG400BLL.KeyCodeIndex.FindCode();
            MG400BLL.KeyCodeIndex.KG610InitCode(ref MG400BLL.KeyCodeIndex.keycode_table);
        }

        static byte[] Report(params byte[] head)
        {
            // Pads the head with zeros to 64 bytes: Report(6, 7, 2) gives 6, 7, 2 followed by 61
            // zeros.
            return head.Concat(new byte[64 - head.Length]).ToArray();
        }

        static void Key(string keysym)
        {
            // Maps the keysym name to the server's keycode, sends a press and a release, and
            // flushes so both leave at once.
            uint code = XKeysymToKeycode(x11, XStringToKeysym(keysym));
            XTestFakeKeyEvent(x11, code, true, UIntPtr.Zero);
            XTestFakeKeyEvent(x11, code, false, UIntPtr.Zero);
            XFlush(x11);
        }

        static void Click(int x, int y, uint button)
        {
            // Screen -1 makes XTest move the pointer on the current screen; button 1 is the left
            // button.
            XTestFakeMotionEvent(x11, -1, x, y, UIntPtr.Zero);
            XTestFakeButtonEvent(x11, button, true, UIntPtr.Zero);
            XTestFakeButtonEvent(x11, button, false, UIntPtr.Zero);
            XFlush(x11);
        }

        static void Wait(Func<bool> done, int ms = 4000)
        {
            for (int t = 0; t < ms && !done(); t += 20)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        static object Call(object o, string name, params object[] args)
        {
            return o.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Invoke(o, args);
        }

        static T Field<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).GetValue(o);
        }

        static List<ListBoxItem> Steps(MacroFrom f)
        {
            // A snapshot of the list's items; later changes to the list do not change it.
            return Field<ListBoxEx>(f, "listBoxMacroData").Items.Cast<ListBoxItem>().ToList();
        }

        static MacroFrom Open()
        {
            MacroFrom f = new MacroFrom();
            f.Show();
            // A new form lists one row, the end row with EventType 0, as the recording test
            // checks, so this waits until the form has filled its list.
            Wait(() => Steps(f).Count > 0);
            return f;
        }

        // Steps as they come from the keyboard or a file (device values), shown with readData.
        static void Load(MacroFrom f, params int[] bytes)
        {
            // Buttons and list are cleared first, so readData starts from an empty list. Device
            // values decode like this: 2, 0x2c is a key down, 1, 0, 10 a delay of 10, 3, 0x2c a
            // key up, and the end row follows, giving [2, 1, 3, 0].
            Call(f, "ClearButton");
            Field<ListBoxEx>(f, "listBoxMacroData").Items.Clear();
            MacroNameList.myMacroData = new ArrayList(bytes);
            f.readData();
            Wait(() => Steps(f).Count > 0);
        }

        // Answers the modal dialogs as a user: a name in the name box, OK to the message boxes, a
        // file path typed into the file dialog. Returns the types of the dialogs seen.
        static List<string> Answer(string text)
        {
            List<string> seen = new List<string>();
            // Ticks every 200 ms while the caller's blocking handler runs; seen is filled during
            // that call and is read after it returns.
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                foreach (Form d in Application.OpenForms.Cast<Form>().ToList())
                {
                    string type = d.GetType().Name;
                    // Only visible name boxes, message boxes and forms whose type name contains
                    // DialogForm are answered.
                    if (!d.Visible || !(d is MyMessageBox || d is Msgtitle || type.Contains("DialogForm"))) continue;
                    // The timer stops on the first match, so one call answers exactly one dialog
                    // and a later dialog stays open for the next Answer.
                    timer.Stop();
                    seen.Add(type);
                    if (d is MyMessageBox)
                        Field<Control>(d, "_txtBox").Text = text;
                    if (d is MyMessageBox || d is Msgtitle)
                        d.DialogResult = DialogResult.OK;
                    else
                    {
                        // The file dialog gets the text as real key presses, with '/' and '.' sent
                        // as the keysym names slash and period, letters and digits under their own
                        // names, then Return.
                        foreach (char c in text) Key(c == '/' ? "slash" : c == '.' ? "period" : c.ToString());
                        Key("Return");
                    }
                    return;
                }
            };
            timer.Start();
            return seen;
        }

        static void Close(MacroFrom f)
        {
            Call(f, "btnClose_Click", null, EventArgs.Empty);
        }

        // The macro names as the keyboard reports them (the request the keyboard page sends).
        static List<MacroNameStruct> KeyboardNames()
        {
            // Cleared first so only the keyboard's answer fills it; the event handler sets done,
            // Wait gives up after 4 s, and the returned list is a copy.
            MacroNameList.myMacroName.Clear();
            bool done = false;
            HIDCommonClass.MacroNameRead end = () => done = true;
            Hid.KeyRead_event += end;
            Hid.SendToDevice64(Report(6, 7, 2), false, 0);
            Wait(() => done);
            Hid.KeyRead_event -= end;
            return MacroNameList.myMacroName.ToList();
        }

        static int AddMacro(MacroFrom f, string name)
        {
            // The same three-step macro each time, [2, 1, 3, 0] once loaded, saved under the name
            // the queued Answer types.
            Load(f, 2, 0x2c, 1, 0, 10, 3, 0x2c);
            Answer(name);
            int before = MacroNameList.myMacroName.Count;
            Call(f, "btnCmdIn_Click", null, EventArgs.Empty);
            // Waits for the name list to grow, then until Hid.End is false and no progress form is
            // open; the new macro is taken to be the last name.
            Wait(() => MacroNameList.myMacroName.Count > before);
            Wait(() => !Hid.End && !Application.OpenForms.OfType<ProgreessBarFormEx>().Any());
            return MacroNameList.myMacroName.Last().MacroID;
        }

        [Fact]
        public void Record_KeysAndClicksOverTheMouseArea_BecomeStepsWithDelays()
        {
            MacroFrom f = Open();
            Call(f, "btnSt_MouseDown", null, null);
            // Gives the recording time to start before the key is sent.
            Thread.Sleep(300);
            Key("a");
            Wait(() => Steps(f).Count >= 4);
            Control area = Field<Control>(f, "imageMouse");
            System.Drawing.Point p = area.PointToScreen(new System.Drawing.Point(10, 10));
            // Clicks are recorded only while MacroMouse is set, as the 119-step test shows for a
            // click without it.
            f.MacroMouse = true;
            Click(p.X, p.Y, 1);
            Wait(() => Steps(f).Count >= 8);
            Call(f, "btnHookstop_MouseDown", null, null);
            // Key down, delay, key up, delay, button down, delay, button up, end row; the button
            // row stores button 1 as its KeyValue.
            Assert.Equal(new[] { 2, 1, 3, 1, 4, 1, 5, 0 }, Steps(f).Select(s => (int)s.EventType));
            Assert.Equal((int)Keys.A, Steps(f)[0].KeyValue);
            Assert.Equal(1, Steps(f)[4].KeyValue);
            Assert.Equal(10, Steps(f)[1].Time);
            ArrayList data = Field<ArrayList>(f, "data");
            // data is cleared so PackControlData refills it from the list alone; CmdSize is then
            // 36 plus the packed step bytes.
            data.Clear();
            f.PackControlData();
            Assert.Equal(36 + data.Count, Field<int>(f, "CmdSize"));
            Close(f);
        }

        [Fact]
        public void EditSteps_InsertWithChosenDelay_MoveAndDelete()
        {
            MacroFrom f = Open();
            Load(f, 2, 0x2c, 1, 0, 10, 3, 0x2c);
            // Index 4 of the delay box gives a 50 delay; with row 0 selected, the recorded b goes
            // in after it: 2, then 2, 1 (50), 3, then the old 1, 3, 0.
            Field<ComboBox>(f, "comboBoxTime1").SelectedIndex = 4;
            Field<ListBoxEx>(f, "listBoxMacroData").SelectedIndex = 0;
            Call(f, "BtnMacroAdd_MouseDown", null, null);
            Thread.Sleep(300);
            Key("b");
            Wait(() => Steps(f).Count >= 7);
            Call(f, "btnHookstop_MouseDown", null, null);
            Assert.Equal(new[] { 2, 2, 1, 3, 1, 3, 0 }, Steps(f).Select(s => (int)s.EventType));
            Assert.Equal(50, Steps(f)[2].Time);
            ListBoxEx list = Field<ListBoxEx>(f, "listBoxMacroData");
            // Row 3 holds b's key up; moving it up puts EventType 3 at row 2, and moving it down
            // puts it back at row 3.
            list.SelectedIndex = 3;
            Call(f, "BtnMoveUp_MouseDown", null, null);
            Assert.Equal(3, Steps(f)[2].EventType);
            Call(f, "BtnMoveDown_MouseDown", null, null);
            Assert.Equal(3, Steps(f)[3].EventType);
            Call(f, "BtnDeleItem_MouseDown", null, null);
            // Deleting row 3 leaves [2, 2, 1, 1, 3, 0], and Num is renumbered from 1 with no gap.
            Assert.Equal(new[] { 2, 2, 1, 1, 3, 0 }, Steps(f).Select(s => (int)s.EventType));
            Assert.Equal(new[] { "1", "2", "3", "4", "5" }, Steps(f).Take(5).Select(s => s.Num));
            // a delay step too; the size counts what is left, as it is sent
            Call(f, "BtnDeleItem_MouseDown", null, null);
            ArrayList data = Field<ArrayList>(f, "data");
            data.Clear();
            f.PackControlData();
            Assert.Equal(36 + data.Count, Field<int>(f, "CmdSize"));
            // The label shows the same count followed by " bytes".
            Assert.Equal(36 + data.Count + " bytes", Field<Label>(f, "labCmdSize").Text);
            Close(f);
        }

        [Fact]
        public void Save_NewMacro_IsReadBackFromTheKeyboardOnReopen()
        {
            MacroFrom f = Open();
            int id = AddMacro(f, "Saved");
            Close(f);
            // The keyboard reports the new macro under its ID with the name typed into the name
            // box.
            MacroNameStruct m = KeyboardNames().Single(x => x.MacroID == id);
            Assert.Equal("Saved", m.Name);
            MacroFrom g = Open();
            LabelSave label = Field<Panel>(g, "panelData").Controls.OfType<LabelSave>().Single(l => l.MacroID == id);
            // Clicking its label loads the steps back from the keyboard: the same key 0x2c and
            // delay 10 that were loaded before saving.
            Call(g, "MacroLabel_MouseDown", label, null);
            Wait(() => Steps(g).Count > 1);
            Assert.Equal(new[] { 2, 1, 3, 0 }, Steps(g).Select(s => (int)s.EventType));
            Assert.Equal(0x2c, Steps(g)[0].KeyValue);
            Assert.Equal(10, Steps(g)[1].Time);
            Close(g);
        }

        [Fact]
        public void RenameAndDelete_ChangeTheKeyboardsMacroList()
        {
            MacroFrom f = Open();
            int id = AddMacro(f, "Old");
            LabelSave label = Field<Panel>(f, "panelData").Controls.OfType<LabelSave>().Single(l => l.MacroID == id);
            Answer("New");
            // The double click opens the name box, answered with New, and the keyboard then
            // reports the new name under the same ID.
            Call(f, "listMacroName_DoubleClick", label, EventArgs.Empty);
            Assert.Equal("New", KeyboardNames().Single(x => x.MacroID == id).Name);
            int redrawn = -1;
            // Delete raises DrawRed_Event with the deleted macro's ID.
            f.DrawRed_Event += x => redrawn = x;
            Call(f, "MacroLabel_MouseDown", label, null);
            // An empty answer just confirms the delete message.
            Answer("");
            Call(f, "btnDelete_MouseDown", null, null);
            Assert.Equal(id, redrawn);
            Assert.DoesNotContain(label, Field<Panel>(f, "panelData").Controls.OfType<LabelSave>());
            Assert.DoesNotContain(KeyboardNames(), x => x.MacroID == id);
            Close(f);
        }

        [Fact]
        public void ExportAndImport_ThroughTheFileDialogs()
        {
            string path = Path.Combine(Path.GetTempPath(), "macroexport.xml");
            File.Delete(path);
            MacroFrom f = Open();
            // Delay 1, 1, 44 is 1 × 256 + 44 = 300; the mouse step 6, 251, 255, 10, 0 holds X as
            // 255·256 + 251 read as signed 16 bits = −5, and Y 10.
            Load(f, 2, 0x2c, 1, 1, 44, 4, 2, 6, 251, 255, 10, 0, 8);
            Answer(path);
            Call(f, "btnSave_Click", null, EventArgs.Empty);
            // The export writes the device values as decimal with a trailing comma, 0x2c as 44.
            Assert.Contains("<Datalist>2,44,1,1,44,4,2,6,251,255,10,0,8,</Datalist>", File.ReadAllText(path));
            Call(f, "btnClear_Click", null, EventArgs.Empty);
            Answer(path);
            // After the clear, the import goes through the same typed file path and restores every
            // step.
            Call(f, "imageButton4_Click", null, EventArgs.Empty);
            Wait(() => Steps(f).Count > 1);
            Assert.Equal(new[] { 2, 1, 4, 6, 8, 0 }, Steps(f).Select(s => (int)s.EventType));
            Assert.Equal(300, Steps(f)[1].Time);
            Assert.Equal(-5, Steps(f)[3].X);
            Assert.Equal(10, Steps(f)[3].Y);
            Close(f);
        }

        [Fact]
        public void KeyBoundToMacro_IsSentAndShownOnTheKeyPage()
        {
            MacroNameList.myMacroName.Clear();
            MacroNameList.myMacroName.Add(new MacroNameStruct { MacroID = 9, Name = "Bound" });
            FunctionFrom page = new FunctionFrom();
            page.Show();
            DeviceInfo.KeyCom = new CommonEntity { KeyBoradIndex = 40 };
            ComboBox type = Field<ComboBox>(page, "myComTypeBox"), function = Field<ComboBox>(page, "myFunctoinBox");
            // Type 5 with function 0 binds key 40 to the first name in the list, the macro with ID
            // 9: UsingID 255 and UsingData 9.
            type.SelectedIndex = 5;
            function.SelectedIndex = 0;
            page.SendComToKeyBoard(5, 0, DeviceInfo.KeyCom);
            Assert.Equal(255, DeviceInfo.KeyCom.UsingID);
            Assert.Equal(9, DeviceInfo.KeyCom.UsingData);
            MacroNameList.myInfoData.Clear();
            Hid.SendToDevice64(Report(6, 7, 3), false, 0);
            // Each mode takes 256 bytes, two per key, so 1280 bytes hold five modes; in mode 1,
            // key 40 sits at 80 and 81.
            Wait(() => MacroNameList.myInfoData.Count >= 1280);
            int at = (Hid.KeyBoardMode - 1) * 256 + 40 * 2;
            Assert.Equal(new object[] { (byte)255, (byte)9 }, new[] { MacroNameList.myInfoData[at], MacroNameList.myInfoData[at + 1] });
            type.SelectedIndex = 0;
            // The type box is reset first, so type 5 and the name Bound can only come from KeyCom.
            page.ShowCominformation();
            Assert.Equal(5, type.SelectedIndex);
            Assert.Equal("Bound", function.Text);
            // with no macro names read yet, no function is chosen
            MacroNameList.myMacroName.Clear();
            page.ShowCominformation();
            Assert.Equal(5, type.SelectedIndex);
            Assert.Equal(-1, function.SelectedIndex);
            page.Close();
        }

        [Fact]
        public void EndRow_CannotBeDeletedOrMoved_AndStaysLast()
        {
            MacroFrom f = Open();
            // Only key down, key up and the end row, [2, 3, 0].
            Load(f, 2, 0x2c, 3, 0x2c);
            ListBoxEx list = Field<ListBoxEx>(f, "listBoxMacroData");
            // Deleting or moving the end row, moving row 1 down into it, or moving row 0 above the
            // top all leave the order unchanged.
            list.SelectedIndex = 2;
            Call(f, "BtnDeleItem_MouseDown", null, null);
            Call(f, "BtnMoveUp_MouseDown", null, null);
            list.SelectedIndex = 1;
            Call(f, "BtnMoveDown_MouseDown", null, null);
            list.SelectedIndex = 0;
            Call(f, "BtnMoveUp_MouseDown", null, null);
            Assert.Equal(new[] { 2, 3, 0 }, Steps(f).Select(s => (int)s.EventType));
            Close(f);
        }

        // steps padded with zeros, as a reply or a file may hold them: the padding is no step
        [Fact]
        public void ZeroPaddedSteps_AreReadUpToThePadding()
        {
            MacroFrom f = Open();
            // The trailing zeros end the reading; CmdSize counts the four step bytes, 36 + 4 = 40.
            Load(f, 2, 0x2c, 3, 0x2c, 0, 0, 0);
            Assert.Equal(new[] { 2, 3, 0 }, Steps(f).Select(s => (int)s.EventType));
            Assert.Equal(36 + 4, Field<int>(f, "CmdSize"));
            Close(f);
        }

        [Fact]
        public void Recording_StopsAt119Steps_AndClicksOutsideTheMouseAreaAddNothing()
        {
            MacroFrom f = Open();
            Call(f, "btnSt_MouseDown", null, null);
            // MacroMouse is still unset, so this click adds no row and the list keeps only the end
            // row.
            f.mh_MouseClickEvent(null, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
            Assert.Single(Steps(f));
            f.MacroMouse = true;
            // With the step count at 119, the next click stops recording instead of adding a row,
            // and the save button is enabled again.
            f.GetType().GetField("num", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(f, 119);
            f.mh_MouseClickEvent(null, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
            Assert.Single(Steps(f));
            Assert.False(Field<bool>(f, "isMacro"));
            Assert.True(Field<ImageButton>(f, "btnCmdIn").Enabled);
            Close(f);
        }

        [Fact]
        public void Save_WithTwelveMacros_ShowsTheFullMessageAndSendsNothing()
        {
            MacroFrom f = Open();
            Load(f, 2, 0x2c, 3, 0x2c);
            Panel panel = Field<Panel>(f, "panelData");
            // Twelve labels fill the macro panel, so the save shows a Msgtitle and never asks for
            // a name; the keyboard's name list keeps its length.
            for (int i = 0; i < 12; i++) panel.Controls.Add(new LabelSave { Tag = 100 + i });
            int names = MacroNameList.myMacroName.Count;
            List<string> seen = Answer("");
            Call(f, "btnCmdIn_Click", null, EventArgs.Empty);
            Assert.Contains("Msgtitle", seen);
            Assert.DoesNotContain("MyMessageBox", seen);
            Assert.Equal(names, MacroNameList.myMacroName.Count);
            Close(f);
        }
    }
}
