/*
 * Holds application-wide state in static fields and prepares the data and link files the program
 * reads. InitFile sets the language folder and loads the language list, font name and current
 * language from MyXML. Before that, on systems where MyXML reports a high system version, it makes
 * sure a per-user data folder exists and is seeded from the installed DataFile folder.
 * LoadLinkList uses the same version check to pick either the per-user or the installed link XML,
 * then fills the shared LinkList from it.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Xml;
using MG400BLL;
namespace JALLAVAN
{
    public class DeviceInfo
    {
        #region mainform location
        public static int MainX;
        public static int MainY;
        #endregion

        public static FindHIDBLL _findHidBll = new FindHIDBLL();

        public static List<string> liCurrentLan = new List<string>();
        public static string m_sLanFolderDir = string.Empty;
        public static bool IsGetthePDILevel = true;
        public static string _fontname = string.Empty;
        public static string _CurrentLan = string.Empty;

        /*          HTTP              */
        public static List<LinkStruct> LinkList = new List<LinkStruct>();
        /// <summary>
        /// Install-location link file, read by LoadLinkList when MyXML does not report a high
        /// system version.
        /// </summary>
        public static string HTTPDir = Application.StartupPath.ToString() + "\\DataFile\\MyHTTP.xml";
        /// <summary>
        /// Per-user link file under the roaming application data folder, used instead of HTTPDir on
        /// high system versions.
        /// </summary>
        public static string UserHTTPDir = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\TK500Driver\\MyHTTP.xml";

        public static string UsingProFlie = string.Empty;
        public static string ProfilePath = string.Empty;
        public static string defaultProfile = string.Empty;
        public static List<System.Collections.ArrayList> SaveMacroDatalist = new List<System.Collections.ArrayList>();
        public static System.Collections.ArrayList KeyboardReatonDateList = new System.Collections.ArrayList();
        public static bool IsKeydownOnMain = false;
        public static string[] myprogramList = new string[128];
        public static byte[] profilebytelist = new byte[30];
        public static bool IsApply = true;
        public static bool IsSelectFromMain = true;
        public static bool IsInupdateMode = false;
        public static Common.CommonEntity KeyCom = new Common.CommonEntity();

        /// <summary>
        /// Sets the language folder and language settings; on high system versions it first makes
        /// sure the per-user data folder holds the color, firmware and wave mode files.
        /// </summary>
        public static void InitFile()
        {
            MyXML myxml = new MyXML();

            StringBuilder sDataDir = new StringBuilder(myxml.DataFilePath);
            if (myxml.IsHighSystemVersion())
            {
                string sTemp = myxml.UserLanFolderDir;
                string sUserPath = myxml.UserDataFilePath;

                // A missing user folder is created and filled with a copy of the whole data
                // folder. An existing folder only gets whichever of the three files it lacks, so
                // files already there are kept.
                if (!System.IO.Directory.Exists(sUserPath))
                {
                    System.IO.Directory.CreateDirectory(sUserPath);
                    myxml.CopyFolder(sDataDir.ToString(), sUserPath);
                }
                else
                {
                    if (!System.IO.File.Exists(MyXML.UserColorFile))
                        System.IO.File.Copy(MyXML.ColorFile, MyXML.UserColorFile, true);

                    if (!System.IO.File.Exists(MyXML.UserFWFile))
                        System.IO.File.Copy(MyXML.FWFile, MyXML.UserFWFile, true);

                    if (!System.IO.File.Exists(MyXML.UserWaveModeFile))
                        System.IO.File.Copy(MyXML.WaveModeFile, MyXML.UserWaveModeFile, true);
                }
                // Both branches read LanFolderDir, so the language folder path does not depend on
                // the version check.
                m_sLanFolderDir = myxml.LanFolderDir;
            }
            else
            {
                m_sLanFolderDir = myxml.LanFolderDir;
            }

            // Clear empties the old list object before the field is pointed at the list returned
            // by GetLanguageList, so any caller still holding the old reference sees it empty.
            liCurrentLan.Clear();
            liCurrentLan = myxml.GetLanguageList(m_sLanFolderDir);
            _fontname = myxml.fontname;
            _CurrentLan = myxml.CurrentLan;
        }
        /// <summary>
        /// 自定義HTTP列表
        /// </summary>
        public static List<LinkStruct> LoadLinkList()
        {
            MyXML myxml = new MyXML();
            string sXmlFilePath = string.Empty;
            if (myxml.IsHighSystemVersion())
            {
                sXmlFilePath = UserHTTPDir;
            }
            else
            {
                sXmlFilePath = HTTPDir;
            }

            XmlDocument xDoc = new XmlDocument();
            // With a null resolver, loading does not fetch external DTDs or entities that the file
            // references.
            xDoc.XmlResolver = null;
            xDoc.Load(sXmlFilePath);
            XmlNode myLinkNode = xDoc.SelectSingleNode("Http");
            LinkStruct _link = new LinkStruct();
            // Only children named Link under the root Http element are read; other children are
            // skipped. Each Link needs ID, Name and Address children, and ID must parse as an
            // integer through Convert.ToInt32.
            foreach (XmlNode myNode in myLinkNode)
            {
                if (myNode.LocalName == "Link")
                {
                    _link.ID = Convert.ToInt32(myNode.SelectSingleNode("ID").InnerText);
                    _link.Name = myNode.SelectSingleNode("Name").InnerText;
                    _link.Address = myNode.SelectSingleNode("Address").InnerText;
                    // Entries are appended to the static LinkList, which this method does not
                    // clear, and that same shared list object is returned.
                    LinkList.Add(_link);
                }
            }
            return LinkList;
        }
        
    }
    /// <summary>
    /// Groups a name, an image button and an integer tag that starts at 0.
    /// </summary>
    public class FuctionEntity
    {
        public string TempFuctionName;
        public Common.ImageButton btnClick;
        public int TempTag = 0;

        public FuctionEntity()
        {
        }
    }

}
