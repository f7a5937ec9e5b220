/*
 * Each test rebuilds a temporary user folder from the shipped files, points MyXML's static paths
 * at it, opens ProfileFrom and clicks its private handlers by reflection. A 100 ms timer answers
 * every dialog those handlers raise and records each Msgtitle text in shown. Results are checked
 * in the name list from MyXML.ReadProfile and in the profile files; Apply and Reset are also
 * checked in the key table the keyboard sends back into MacroNameList.myInfoData. xUnit calls
 * Dispose after each test, which stops the timer and closes the form.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Common;
using Xunit;

namespace JALLAVAN.Tests
{
    public class ProfileTests : IDisposable
    {
        static readonly string Data = Path.Combine(Path.GetDirectoryName(typeof(MyXML).Assembly.Location), "DataFile");
        static readonly string Dir = Path.Combine(Path.GetTempPath(), "jallavan_profiles");
        static readonly string Files = Path.Combine(Dir, "ProfileFile");
        const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

        // texts of the message boxes the forms showed; the answer typed into input and file dialogs
        List<string> shown = new List<string>();
        /// <summary>
        /// Set before a click; Answer types it into every text box and editable combo box of the
        /// dialog.
        /// </summary>
        string answer;
        Timer answering = new Timer { Interval = 100 };
        ProfileFrom form;

        // A fresh user folder with the shipped data files, the program's paths pointed at it, and the
        // profile window open (as KeyBoardMain_Load and BtnProfile_MouseDown do).
        void Open()
        {
            // The old folder is deleted so names and files left by an earlier test cannot change
            // the free names or the list.
            if (Directory.Exists(Dir)) Directory.Delete(Dir, true);
            Directory.CreateDirectory(Files);
            foreach (string f in new[] { "ProfileNameList.ini", "DataBase.xml", "defaultProfile.xml", @"ProfileFile/Profile0.xml" })
                File.Copy(Path.Combine(Data, f), Path.Combine(Dir, f));
            // The user path and the shipped path point at the same folder, so every read and write
            // stays inside it.
            MyXML.UserALLFilePath = MyXML.ALLFilePath = Dir;
            MyXML.UserProFileDir = MyXML.ProFileDir = Files;
            MyXML.UserDataBaseFile = MyXML.DataBaseFile = Path.Combine(Dir, "DataBase.xml");
            MyXML.UserDefaultFile = MyXML.DefaultFile = Path.Combine(Dir, "defaultProfile.xml");
            MyXML myxml = new MyXML();
            DeviceInfo.liCurrentLan = myxml.GetLanguageList(Path.Combine(Data, "LanguageFile"));
            DeviceInfo._fontname = myxml.fontname;
            MyXML.loadTheUsingProFileName();
            MyXML.getProfilePath();
            MyXML.GetDefaultProfile();
            // Started before the form is shown, so dialogs raised while it opens are answered too.
            answering.Tick += delegate { Answer(); };
            answering.Start();
            form = new ProfileFrom();
            form.Show();
        }

        // Answers every modal dialog: message boxes with OK, input and file dialogs with `answer`.
        void Answer()
        {
            // ToArray takes a snapshot, because answering closes forms and changes OpenForms while
            // it is walked.
            foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
            {
                Msgtitle msg = f as Msgtitle;
                if (msg != null)
                {
                    shown.Add(msg.MsgName);
                    msg.DialogResult = DialogResult.OK;
                }
                else if (f.AcceptButton != null && f.Visible)
                {
                    // Only the form's direct child controls are filled, then its AcceptButton is
                    // clicked as Enter would.
                    foreach (Control c in f.Controls)
                        if (c is TextBox || (c is ComboBox && ((ComboBox)c).DropDownStyle == ComboBoxStyle.DropDown))
                            c.Text = answer;
                    f.AcceptButton.PerformClick();
                }
            }
        }

        static void Click(object form, string handler)
        {
            form.GetType().GetMethod(handler, Any).Invoke(form, new object[] { null, EventArgs.Empty });
        }

        static ListBox List(ProfileFrom form)
        {
            return (ListBox)typeof(ProfileFrom).GetField("listBoxProfile", Any).GetValue(form);
        }

        static void Select(ProfileFrom form, string name)
        {
            ListBox list = List(form);
            list.SelectedIndex = list.Items.Cast<ListBoxItem>().ToList().FindIndex(i => i.Title == name);
        }

        static bool WaitFor(Func<bool> done, int ms)
        {
            // Pumps messages without sleeping until done holds or ms have passed, and returns
            // done() once more so the caller can assert it.
            for (DateTime end = DateTime.Now.AddMilliseconds(ms); !done() && DateTime.Now < end; )
                Application.DoEvents();
            return done();
        }

        static string[] Relation(string file)
        {
            ArrayList rel = new ArrayList();
            List<ArrayList> macros = new List<ArrayList>();
            string device = null;
            int light = 0;
            // Only the key table is used; the macros, device name and light value read here are
            // dropped.
            MyXML.ReadMouseConfigure(Path.Combine(Files, file), ref rel, ref macros, ref device, ref light);
            return rel.Cast<string>().ToArray();
        }

        // A profile file with key table entry 88 set to 150 (a media key on A in mode 1).
        static void WriteProfile(string name)
        {
            ArrayList rel = new ArrayList();
            // 1280 entries, all 0 except 150 at index 88; the file starts as a copy of the default
            // profile and the name is then added to the list file.
            for (int i = 0; i < 1280; i++) rel.Add(i == 88 ? 150 : 0);
            File.Copy(DeviceInfo.defaultProfile, Path.Combine(Files, name + ".xml"));
            MyXML.ResetKeyborad(Path.Combine(Files, name + ".xml"), rel);
            MyXML.WrieProfile(name);
        }

        public void Dispose()
        {
            answering.Dispose();
            form.Hide();
            form.Dispose();
        }

        [Fact]
        public void Add_CopiesTheDefaultProfile_UnderTheFirstFreeName()
        {
            Open();
            Click(form, "btnAdd_Click");
            Click(form, "btnAdd_Click");
            // Two adds take the first free names, Profile1 and Profile2, and the newest one is
            // selected.
            Assert.Equal(new[] { "Profile0", "Profile1", "Profile2" }, MyXML.ReadProfile());
            Assert.Equal(File.ReadAllText(DeviceInfo.defaultProfile), File.ReadAllText(Path.Combine(Files, "Profile2.xml")));
            Assert.Equal("Profile2", ((ListBoxItem)List(form).SelectedItem).Title);
            // opening the name list for writing keeps its names
            Assert.Empty(MyXML.loadProfileToArrayList());
            Assert.Equal(new[] { "Profile0", "Profile1", "Profile2" }, MyXML.ReadProfile());
        }

        [Fact]
        public void Rename_MovesTheFile_AndTheProfileInUseFollows()
        {
            Open();
            answer = "Game";
            // The double click renames the selected Profile0; the file moves and the name in use
            // follows it.
            Click(form, "listBoxProfile_DoubleClick");
            Assert.Equal(new[] { "Game" }, MyXML.ReadProfile());
            Assert.True(File.Exists(Path.Combine(Files, "Game.xml")));
            Assert.False(File.Exists(Path.Combine(Files, "Profile0.xml")));
            Assert.Equal("Game.xml", MyXML.loadTheUsingProFileName());
        }

        [Fact]
        public void Delete_RemovesFileAndName_AfterTheConfirmation()
        {
            Open();
            Click(form, "btnAdd_Click");
            // The profile just added is selected, so it is the one deleted once the timer
            // confirms.
            Click(form, "btndel_Click");
            Assert.Equal(new[] { "Profile0" }, MyXML.ReadProfile());
            Assert.False(File.Exists(Path.Combine(Files, "Profile1.xml")));
            Assert.Single(List(form).Items);
        }

        [Fact]
        public void ExportThenImport_ThroughTheFileDialogs_AddsTheProfileUnderTheFileName()
        {
            Open();
            string exported = Path.Combine(Dir, "Exported.xml");
            answer = exported;
            Click(form, "btnOut_Click");
            // The export copies Profile0's file byte for byte; importing it adds a profile named
            // after the file, Exported.
            Assert.Equal(File.ReadAllText(Path.Combine(Files, "Profile0.xml")), File.ReadAllText(exported));
            Click(form, "btnLogin_Click");
            Assert.Equal(new[] { "Profile0", "Exported" }, MyXML.ReadProfile());
            Assert.True(File.Exists(Path.Combine(Files, "Exported.xml")));
        }

        [Fact]
        public void Apply_SendsTheKeyTable_AndTheKeyboardReadsItBack()
        {
            // This test talks to the keyboard, so it is opened before the form.
            TestKeyboard.Open();
            Open();
            WriteProfile("Game");
            // WriteProfile adds only the file and the name, so the open form's list gets the item
            // by hand.
            List(form).Items.Add(new ListBoxItem { Title = "Game" });
            Select(form, "Game");
            Click(form, "BtnApply_Click");
            Assert.Equal("Game.xml", MyXML.loadTheUsingProFileName());
            Assert.True(WaitFor(() => MacroNameList.myInfoData.Count >= 1280, 2000));
            Assert.Equal(150, Convert.ToInt32(MacroNameList.myInfoData[88]));
        }

        [Fact]
        public void Apply_DownloadsTheProfilesMacros_BeforeTheKeyTable()
        {
            TestKeyboard.Open();
            Open();
            WriteProfile("Macro");
            ArrayList macro = new ArrayList { 7, 1, 0 };
            byte[] name = System.Text.Encoding.BigEndianUnicode.GetBytes("M7");
            // The 30-byte name field holds M7 as big-endian UTF-16 (4 bytes) padded with zeros;
            // with 80 step bytes, the size stored at index 2 is 3 + 30 + 80 = 113.
            for (int i = 0; i < 30; i++) macro.Add(i < name.Length ? name[i] : 0);
            for (int i = 0; i < 10; i++) macro.AddRange(new[] { 1, 4, 0, 10, 2, 4, 0, 10 });
            macro[2] = macro.Count;
            MyXML.SaveSingleMacro(Path.Combine(Files, "Macro.xml"), macro);
            List(form).Items.Add(new ListBoxItem { Title = "Macro" });
            Select(form, "Macro");
            Click(form, "BtnApply_Click");
            // another Apply while the macros are sent is refused
            Select(form, "Profile0");
            // While the macros are still being sent, this Apply is refused, so the profile in use
            // stays Macro.xml.
            Click(form, "BtnApply_Click");
            Assert.Equal("Macro.xml", DeviceInfo.UsingProFlie);
            Assert.True(WaitFor(() => MacroNameList.myInfoData.Count >= 1280, 8000));
            Assert.Equal("M7", MacroNameList.myMacroName.Single().Name);
            Assert.Equal(150, Convert.ToInt32(MacroNameList.myInfoData[88]));
            // the keyboard now holds the macro
            MacroNameList.myMacroName.Clear();
            // Asking again shows the keyboard kept macro 7 after the download.
            DeviceInfo._findHidBll.MacroGetInfo(2);
            Assert.True(WaitFor(() => MacroNameList.myMacroName.Count == 1, 1000));
            Assert.Equal(7, MacroNameList.myMacroName[0].MacroID);
        }

        [Fact]
        public void Reset_OnTheKeyboardPage_SavesTheDefaultKeyTableIntoTheProfileInUse()
        {
            TestKeyboard.Open();
            Open();
            WriteProfile("Game");
            MyXML.changetheUsingProfile("Game");
            KeyBoardMain page = new KeyBoardMain();
            MacroNameList.myInfoData.Clear();
            // The profile's table goes to the keyboard first, so 150 at 88 can be seen turning
            // into 0 after the reset.
            form.sendRelationData(new ArrayList(Relation("Game.xml")));
            Assert.True(WaitFor(() => MacroNameList.myInfoData.Count >= 1280, 2000));
            Assert.Equal(150, Convert.ToInt32(MacroNameList.myInfoData[88]));
            page.GetInfoLoadKey();
            Click(page, "ReSet_Click");
            Assert.True(WaitFor(() => MacroNameList.myInfoData.Count >= 1280, 2000));
            Assert.Equal(0, Convert.ToInt32(MacroNameList.myInfoData[88]));
            // The reset writes all 1280 entries of the profile in use back as 0.
            Assert.All(Relation("Game.xml"), v => Assert.Equal("0", v));
            Assert.Equal(1280, Relation("Game.xml").Length);
        }

        [Fact]
        public void ProfileInUse_CannotBeDeletedOrAppliedAgain()
        {
            Open();
            // Deleting the only profile, deleting the profile in use after an add, and applying
            // the profile in use each show one message, in that order, and change nothing.
            Click(form, "btndel_Click");
            Click(form, "btnAdd_Click");
            Select(form, "Profile0");
            Click(form, "btndel_Click");
            Click(form, "BtnApply_Click");
            Assert.Equal(new[] { DeviceInfo.liCurrentLan[119], DeviceInfo.liCurrentLan[125], DeviceInfo.liCurrentLan[126] }, shown);
            Assert.Equal(new[] { "Profile0", "Profile1" }, MyXML.ReadProfile());
        }

        [Fact]
        public void TakenNames_AreRefused_AndOtherFilesAreNotImported()
        {
            Open();
            // Renaming the new profile to Profile0, importing Profile1.xml and importing
            // DataBase.xml add no name and show the messages at entries 122 and 124; the next free
            // name is still Profile2.
            Click(form, "btnAdd_Click");
            answer = "Profile0";
            Click(form, "listBoxProfile_DoubleClick");
            answer = Path.Combine(Files, "Profile1.xml");
            Click(form, "btnLogin_Click");
            answer = Path.Combine(Dir, "DataBase.xml");
            Click(form, "btnLogin_Click");
            Assert.Equal(new[] { DeviceInfo.liCurrentLan[122], DeviceInfo.liCurrentLan[124] }, shown);
            Assert.Equal(new[] { "Profile0", "Profile1" }, MyXML.ReadProfile());
            Assert.Equal("Profile2", form.SetNewProFileName());
        }
    }
}
