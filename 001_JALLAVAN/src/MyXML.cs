/*
 * Reads and writes the driver's XML and plain-text settings files. These cover the hotkey index,
 * the language strings, macro and key-relation profiles, a link list, colours, the wave colour,
 * tip flags and firmware update entries. Almost every static method picks a file from a path pair
 * by the OS major version, loads it into an XmlDocument, reads or edits nodes found by XPath and
 * saves it back, so nothing is cached between calls. Profiles share one layout under a
 * MouseDataFile root: one writer builds the whole file, and the other methods load it, patch it
 * and save it. Most readers expect the file and the element they look for to exist already, and
 * let load or null-reference exceptions reach the caller.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Xml;
using System.Windows.Forms;
using System.IO;
using System.Collections;
using Microsoft.Win32;
#pragma warning disable 1591
namespace JALLAVAN
{
    public class MyXML
    {
        /// <summary>
        /// GetLanguageList sets this to the language name before any remapping, so a registry value
        /// of "UKEnglish" stays "UKEnglish" here while the file loaded is English.xml. Because it
        /// is static, the last call on any instance wins.
        /// </summary>
        public static string Mylanguage = string.Empty;
        /// <summary>
        /// After GetLanguageList runs, this holds the language whose file and root element were
        /// loaded, already mapped, for example "English" for "UKEnglish".
        /// </summary>
        public string CurrentLan = string.Empty;
        /// <summary>
        /// Holds the strings of the last loaded language file, in document order. GetLanguageList
        /// clears and refills this same list object and returns it, so a caller keeping the
        /// reference also sees later loads.
        /// </summary>
        public List<string> liCurrentLan = new List<string>();
        /// <summary>
        /// GetLanguageList uses this when the registry gives no language, so English.xml must exist
        /// in the language folder.
        /// </summary>
        public string DefaultLanName = "English";
        /// <summary>
        /// GetLanguageList sets this per language: 10 for Russian, German, Spanish, French and
        /// Italian, and 9 for every other name.
        /// </summary>
        public float fontsize = 9f;
        /// <summary>
        /// Stays empty until GetLanguageList runs; the language switch then picks one of two font
        /// names.
        /// </summary>
        public string fontname = string.Empty;
        public List<string> XmlLanList = new List<string>();
        #region FilePath

        /// <summary>
        /// These are instance copies of the data and language folder locations; the static fields
        /// below hold the same folders plus the individual files.
        /// </summary>
        public string DataFilePath = Application.StartupPath.ToString() + "\\DataFile";
        public string UserDataFilePath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\BriveriaSagarisGK1100KeyboardDriver";
        public string LanFolderDir = Application.StartupPath.ToString() + "\\DataFile" + "\\LanguageFile";
        public string UserLanFolderDir = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\BriveriaSagarisGK1100KeyboardDriver\LanguageFile";
        /// <summary>
        /// The static paths come in pairs: the plain field points into the DataFile folder beside
        /// the executable, and the User field into the roaming application data folder. Every
        /// static method that uses a pair takes the User path when the OS major version is 6 or
        /// higher, and the plain path otherwise.
        /// </summary>
        public static string ALLFilePath = Application.StartupPath.ToString() + "\\DataFile";
        public static string UserALLFilePath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\BriveriaSagarisGK1100KeyboardDriver";
        public static string LanFolderDirKey = Application.StartupPath.ToString() + "\\DataFile" + "\\Key.xml";
        public static string UserLanFolderDirKey = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\BriveriaSagarisGK1100KeyboardDriver\key.xml";
        public static string TipDir = Application.StartupPath.ToString() + "\\DataFile" + "\\MouseTipinfo.xml";
        public static string UserTTipDir = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\BriveriaSagarisGK1100KeyboardDriver\MouseTipinfo.xml";
        public static string HTTPDir = Application.StartupPath.ToString() + "\\DataFile" + "\\MyHTTP.xml";
        public static string UserHTTPDir = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\BriveriaSagarisGK1100KeyboardDriver\MyHTTP.xml";
        public static string ProFileDir = Application.StartupPath.ToString() + "\\DataFile" + "\\ProfileFile";
        public static string UserProFileDir = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\BriveriaSagarisGK1100KeyboardDriver\ProfileFile";
        public static string DataBaseFile = Application.StartupPath.ToString() + "\\DataFile" + "\\DataBase.xml";
        public static string UserDataBaseFile = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\BriveriaSagarisGK1100KeyboardDriver\DataBase.xml";
        public static string DefaultFile = Application.StartupPath.ToString() + "\\DataFile" + "\\defaultProfile.xml";
        public static string UserDefaultFile = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\BriveriaSagarisGK1100KeyboardDriver\defaultProfile.xml";
        public static string ColorFile = Application.StartupPath.ToString() + "\\DataFile" + "\\MyColor.xml";
        public static string UserColorFile = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\BriveriaSagarisGK1100KeyboardDriver\MyColor.xml";
        public static string FWFile = Application.StartupPath.ToString() + "\\DataFile" + "\\FWUpdate.xml";
        public static string UserFWFile = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\BriveriaSagarisGK1100KeyboardDriver\FWUpdate.xml";
        public static string WaveModeFile= Application.StartupPath.ToString() + "\\DataFile" + "\\WaveModeFile.xml";
        public static string UserWaveModeFile = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\BriveriaSagarisGK1100KeyboardDriver\WaveModeFile.xml";
        #endregion

        #region System.Windows.Forms using
        /// <summary>
        /// Returns true when the running OS major version is 6 or higher; this answer alone decides
        /// which path of each pair is used. The firmware methods call this instance form through a
        /// new MyXML.
        /// </summary>
        public bool IsHighSystemVersion()
        {
            OperatingSystem os = System.Environment.OSVersion;
            if (os.Version.Major >= 6)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Static form of IsHighSystemVersion with the same test; the static file methods call it
        /// to choose their path.
        /// </summary>
        public static bool StIsHighSystemVersion()
        {
            OperatingSystem os = System.Environment.OSVersion;
            if (os.Version.Major >= 6)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Builds the key file skeleton only when the file is missing: a declaration, a MyDataBase
        /// root and an empty KeyBoardIndex child. A file that already exists is left as it is, even
        /// if it has no KeyBoardIndex. The parent folder must already exist, or File.Create throws.
        /// </summary>
        public static void StIsPath(string XMLFilePath)
        {
            if (!File.Exists(XMLFilePath))
            {
                File.Create(XMLFilePath).Close(); //創檔
                XmlDocument XmlDoc = new XmlDocument();
                XmlDoc.AppendChild(XmlDoc.CreateXmlDeclaration("1.0", "utf-8", "")); //加入XML<?xml version="1.0" encoding="utf-8" ?>聲明
                XmlNode root = XmlDoc.CreateNode(XmlNodeType.Element, "MyDataBase", ""); //加入MyDataBase為root，如【<MyDataBase>.......</MyDataBase>】
                XmlElement keyBoardIndex = XmlDoc.CreateElement("KeyBoardIndex");// 加入KeyBoardIndex為root子成員，如【<KeyBoardIndex>......</KeyBoardIndex>】
                root.AppendChild(keyBoardIndex);
                XmlDoc.AppendChild(root);
                XmlDoc.Save(XMLFilePath);//存檔
            }
        }

        /// <summary>
        /// Makes sure the key file holds an Index element, adding an empty one under KeyBoardIndex
        /// when none exists anywhere in the document. WriteHotkey depends on this, because it
        /// writes into that element without creating it.
        /// </summary>
        public static void CreatHotkey()
        {
            string filepath=string.Empty;
            if (!StIsHighSystemVersion())
            {
                filepath = LanFolderDirKey;
            }
            else
            {
                filepath = UserLanFolderDirKey;
            }
            // Creates the skeleton on first use, so the Load below finds a KeyBoardIndex node to
            // add to.
            StIsPath(filepath);
            XmlDocument XmlDoc = new XmlDocument();
            XmlDoc.Load(filepath);

            XmlNode root = XmlDoc.SelectSingleNode("//KeyBoardIndex");

            // An XPath starting with // searches the whole document even when it is called on
            // root, so an Index outside KeyBoardIndex also counts as present.
            if (root.SelectSingleNode("//Index") == null)
            {
                XmlElement Index = XmlDoc.CreateElement("Index");
                root.AppendChild(Index); //加入root的子成員剛剛創立的節點
                XmlDoc.Save(filepath);
            }
        }

        /// <summary>
        /// Stores the key number as the text of the first Index element in the key file; for
        /// example, key 5 leaves &lt;Index&gt;5&lt;/Index&gt;. CreatHotkey must have run first:
        /// with no Index element, SelectSingleNode returns null and the assignment throws
        /// NullReferenceException.
        /// </summary>
        public  static void WriteHotkey(int key)
        {
            
            string filepath=string.Empty;
            if (!StIsHighSystemVersion())
            {
                filepath = LanFolderDirKey;
            }
            else
            {
                filepath = UserLanFolderDirKey;
            }

            StIsPath(filepath);
            XmlDocument XmlDoc = new XmlDocument();
            XmlDoc.Load(filepath);

            XmlNode root = XmlDoc.SelectSingleNode("//KeyBoardIndex");
            root.SelectSingleNode("//Index").InnerText = key.ToString();
            XmlDoc.Save(filepath);
        }

        /// <summary>
        /// Reads back the value WriteHotkey stored, creating the key file first if it is missing.
        /// Only the first Index in the document is read; any further Index elements appended by
        /// WriteKeyBoardIndex are ignored.
        /// </summary>
        public static int ReadKeyBoardIndex()
        {
            int key = 0;
            string filepath=string.Empty;
            if (!StIsHighSystemVersion())
            {
                filepath = LanFolderDirKey;
            }
            else
            {
                filepath = UserLanFolderDirKey;
            }
            StIsPath(filepath);
            XmlDocument XmlDoc = new XmlDocument();
            XmlDoc.Load(filepath);
            ArrayList LanList = new ArrayList();
            XmlNode root = XmlDoc.SelectSingleNode("//KeyBoardIndex");

            if (root.SelectSingleNode("//Index") != null && root.SelectSingleNode("//Index").InnerText != "")
            {
                // The text must be a number in the Int16 range -32768..32767. Without any Index, or
                // with the empty one that CreatHotkey writes, the result is 0.
                key = Convert.ToInt16(root.SelectSingleNode("//Index").InnerText);
            }
            return key;
        }

        /// <summary>
        /// Instance twin of StIsPath: it builds the same skeleton and follows the same rule that an
        /// existing file is never changed.
        /// </summary>
        public void IsPath(string XMLFilePath)
        {
            if (!File.Exists(XMLFilePath))
            {
                File.Create(XMLFilePath).Close(); //創檔
                XmlDocument XmlDoc = new XmlDocument();
                XmlDoc.AppendChild(XmlDoc.CreateXmlDeclaration("1.0", "utf-8", "")); //加入XML<?xml version="1.0" encoding="utf-8" ?>聲明
                XmlNode root = XmlDoc.CreateNode(XmlNodeType.Element, "MyDataBase", ""); //加入MyDataBase為root，如【<MyDataBase>.......</MyDataBase>】
                XmlElement keyBoardIndex = XmlDoc.CreateElement("KeyBoardIndex");// 加入KeyBoardIndex為root子成員，如【<KeyBoardIndex>......</KeyBoardIndex>】
                root.AppendChild(keyBoardIndex);
                XmlDoc.AppendChild(root);
                XmlDoc.Save(XMLFilePath);//存檔
            }
        }

        /// <summary>
        /// Appends a new Index element holding the number under KeyBoardIndex on every call, so
        /// repeated calls add entries instead of replacing one. For example, calls with 2 and then
        /// 7 leave two Index children, which ReadKeyBoardIndex(string) returns as "2" and "7". The
        /// file must already exist with a KeyBoardIndex node, as IsPath leaves it.
        /// </summary>
        public void WriteKeyBoardIndex(int Index, string XMLFilePath)
        {
            XmlDocument XmlDoc = new XmlDocument();
            XmlDoc.Load(XMLFilePath);

            XmlNode root = XmlDoc.SelectSingleNode("//KeyBoardIndex");
            XmlElement ConfigureIndex = XmlDoc.CreateElement("Index");
            ConfigureIndex.InnerText = Index.ToString();
            root.AppendChild(ConfigureIndex); //加入root的子成員剛剛創立的節點
            XmlDoc.Save(XMLFilePath);
        }

        /// <summary>
        /// Returns the text of every child of the first KeyBoardIndex node as strings, in document
        /// order; an empty KeyBoardIndex gives an empty list.
        /// </summary>
        public ArrayList ReadKeyBoardIndex(string XMLFilePath)
        {
            XmlDocument XmlDoc = new XmlDocument();
            XmlDoc.Load(XMLFilePath);
            ArrayList indexList = new ArrayList();
            XmlNode root = XmlDoc.SelectSingleNode("//KeyBoardIndex");
            foreach (XmlNode node in root.ChildNodes) //把所有節點資訊放入ArrayList
            {
                indexList.Add(node.InnerText);
            }
            return indexList;
        }

        /// <summary>
        /// Loads the current UI language's strings. The name comes from the registry through
        /// GetLanguage and falls back to DefaultLanName when empty; a switch then sets fontsize and
        /// fontname and may remap the name. The method loads LanguageDir\&lt;name&gt;.xml and
        /// returns the inner text of each child of the element named after the language. A missing
        /// file or root element throws.
        /// </summary>
        public List<string> GetLanguageList(string LanguageDir)
        {
            liCurrentLan.Clear();
            string xmlName = string.Empty;
            string filename = string.Empty;

            CurrentLan = GetLanguage();
            filename = CurrentLan + ".xml";
            // GetLanguage returns "" both when the value is missing and after any registry error,
            // so both cases end in the default language.
            if (CurrentLan == "")
            {
                CurrentLan = DefaultLanName;
                filename = CurrentLan + ".xml";

            }
            
                       
            // Set before the switch, so it keeps the registry name even when the switch remaps
            // CurrentLan.
            Mylanguage = CurrentLan;
            switch (CurrentLan)
            {

                case "Chinese":
                    fontsize = 9f;
                    fontname = "微软雅黑";
                    
                    break;
                case "English":
                    fontsize = 9f;
                    fontname = "Segoe UI";
                    break;
                // UK English shares the English file: CurrentLan and filename are rewritten, so
                // "UKEnglish" loads English.xml and looks for an English root element.
                case "UKEnglish":
                    fontsize = 9f;
                    fontname = "Segoe UI";
                    CurrentLan = "English";
                    filename = CurrentLan + ".xml";
                    break;
                case "Russian":
                    fontsize = 10f;
                    fontname = "Segoe UI";
                    break;
                case "ChineseTrad":
                    fontsize = 9f;
                    fontname = "Segoe UI";
                    break;
                case "German":
                    fontsize = 10f;
                    fontname = "Segoe UI";
                    break;
                case "Spanish":
                    fontsize = 10f;
                    fontname = "Segoe UI";
                    break;
                case "French":
                    fontsize = 10f;
                    fontname = "Segoe UI";
                    break;
                case "Italian":
                    fontsize = 10f;
                    fontname = "Segoe UI";
                    break;
                // A name not listed keeps size 9 and loads <name>.xml unchanged, so a new language
                // needs only a file whose root element carries its name.
                default:
                    fontsize = 9f;
                    fontname = "Segoe UI";
                    break;
            }
            xmlName = LanguageDir + "\\" + filename;
            
            XmlDocument XmlDoc = new XmlDocument();
            XmlDoc.Load(xmlName);

            // The element is found by the language name, so each language file's element must be
            // named exactly as the registry value after any remapping.
            XmlNode root = XmlDoc.SelectSingleNode("//" + CurrentLan);
            foreach (XmlNode node in root.ChildNodes)
            {
                liCurrentLan.Add(node.InnerText);
            }
            return liCurrentLan;
        }
        /// <summary>
        /// Reads the LANGUAGE value from the settings key, trying LocalMachine first and
        /// CurrentUser only when that key does not exist. It returns "" when the value is absent
        /// and also when anything throws. Both keys missing (reg is then null) and a key that
        /// cannot be opened for writing end the same way.
        /// </summary>
        public string GetLanguage()
        {
            try
            {
                RegistryKey reg = null;
                string language = null;
                reg = Registry.LocalMachine.OpenSubKey("Software\\BriveriaSagarisDriver\\BriveriaSagarisGK1100Driver Software\\Settings", true);
                // OpenSubKey returns null rather than throwing when the key is missing, which is
                // what lets the CurrentUser fallback run.
                if (reg == null)
                {
                    reg = Registry.CurrentUser.OpenSubKey("Software\\BriveriaSagarisDriver\\BriveriaSagarisGK1100Driver Software\\Settings", true);
                }
                if (reg.GetValue("LANGUAGE")!=null)
                {
                    language = reg.GetValue("LANGUAGE").ToString();
                    reg.Close();
                    return language;
                }
                reg.Close();
                return "";
           }
            catch (Exception)
            {
                return "";
            }
            
        }

        #endregion
        /// <summary>
        /// Recursively copies every file and subfolder of sPath into dPath, creating folders as
        /// needed and overwriting files of the same name. Files already in dPath that sPath lacks
        /// are kept. sPath must exist, or GetFiles throws DirectoryNotFoundException.
        /// </summary>
        public void CopyFolder(string sPath,string dPath)
        {
            // 如果目標路徑不存在,則建立目標路徑
            if (!Directory.Exists(dPath))
            {
                Directory.CreateDirectory(dPath);
            }

            // 已經存在則複蓋舊檔案
            DirectoryInfo sDir = new DirectoryInfo(sPath);
            FileInfo[] fileArray = sDir.GetFiles();
            foreach (FileInfo file in fileArray)
            {
                file.CopyTo(dPath + @"\" + file.Name, true);
            }

            // Process subdirectories
            DirectoryInfo dInfo = new DirectoryInfo(dPath);
            DirectoryInfo[] dirInfo = sDir.GetDirectories();
            foreach(DirectoryInfo dir in dirInfo)
            {
                // Recurses with the subfolder's full source path and a destination of the same
                // name under dPath, so the tree shape is kept at any depth.
                CopyFolder(dir.FullName, dPath + "//" + dir.Name);
            }
        }

        /// <summary>
        /// Writes a new file at path, replacing any old one, with a HookData root holding DataType
        /// (the type tag) and Datalist. Datalist holds each item's ToString followed by a comma:
        /// items 3 and 8 give "3,8,". The trailing comma stays, and ReadSingleHookData drops the
        /// empty piece it produces.
        /// </summary>
        public static void SaveHookData(string path, ArrayList Datalist, string type)
        {
            XmlDocument XmlDoc = new XmlDocument();
            XmlDoc.AppendChild(XmlDoc.CreateXmlDeclaration("1.0", "utf-8", "")); //加入XML<?xml version="1.0" encoding="utf-8" ?>聲明
            XmlNode root = XmlDoc.CreateNode(XmlNodeType.Element, "HookData", ""); //加入HookData為root，如【<HookData>.......</HookData>】
            XmlElement dataElement = XmlDoc.CreateElement("Datalist");
            XmlElement Type = XmlDoc.CreateElement("DataType");
            Type.InnerText =type;
            string str = string.Empty;
        
            for (int i = 0; i < Datalist.Count; i++)
            {
                str += Datalist[i].ToString() + ",";
            }

            dataElement.InnerText = str;
            string aa = str.TrimEnd(',');
            root.AppendChild(Type);
            root.AppendChild(dataElement);
            
            XmlDoc.AppendChild(root);
            XmlDoc.Save(path);

            
        }

        /// <summary>
        /// Reads a file written by SaveHookData. When the first DataType text equals type, it
        /// returns the Datalist pieces as strings, whatever their type was when saved. Otherwise it
        /// shows a message box and returns an empty list.
        /// </summary>
        public static ArrayList ReadSingleHookData(string filepath,string type)
        {
            ArrayList values = new ArrayList();

            XmlDocument XmlDoc = new XmlDocument();
            XmlDoc.Load(filepath);
            XmlNode root = XmlDoc.SelectSingleNode("//DataType");

            if (root.InnerText == type)
            {
                XmlNode record = XmlDoc.SelectSingleNode("//Datalist");
                string strAction = record.InnerText;

                string[] pieces = strAction.Split(',');

                for (int j = 0; j < pieces.Length; j++)
                {
                    // Skips the empty piece after the trailing comma that SaveHookData writes; an
                    // item whose text was empty is dropped the same way.
                    if (pieces[j] != "")
                    {
                        values.Add(pieces[j]);
                    }
                }

            }
            else
            {
                MessageBox.Show("File Type is not true!");
                
            }

            return values;
        }
        #region MacroFile

        /// <summary>
        /// Writes a new profile at path, replacing any old one, with children in this order:
        /// DeciveType, one Macro per entry of _MacroDataList, RelationData and LightType.
        /// ReadMouseConfigure reads this layout, and SaveProfile writes it with a Program block
        /// added.
        /// </summary>
        public static void SaveAllMouseData(string path, ArrayList _MouserelationList, List<ArrayList> _MacroDataList,string _deciveType,int _LightType)
        {
            XmlDocument XmlDoc = new XmlDocument();
            XmlDoc.AppendChild(XmlDoc.CreateXmlDeclaration("1.0", "utf-8", "")); //加入XML<?xml version="1.0" encoding="utf-8" ?>聲明
            XmlNode root = XmlDoc.CreateNode(XmlNodeType.Element, "MouseDataFile", ""); //加入MouseDataFile為root，如【<MouseDataFile>.......</MouseDataFile>】
            XmlElement relData = XmlDoc.CreateElement("RelationData");
            XmlElement decive = XmlDoc.CreateElement("DeciveType");
            XmlElement LightType = XmlDoc.CreateElement("LightType");
            decive.InnerText = _deciveType;
            XmlDoc.AppendChild(root);
            root.AppendChild(decive);

            string str=string.Empty;

            // Each macro list holds [0]=ID, [1]=Type and [2]=Size, then data items from index 3
            // joined by commas with no trailing comma. For example, [4, 1, 2, "a", "b"] gives ID
            // 4, Type 1, Size 2 and Data "a,b". A list with fewer than three items throws
            // ArgumentOutOfRangeException.
            for (int i = 0; i < _MacroDataList.Count; i++)
            {
                string data = string.Empty;
                XmlElement macroNode = XmlDoc.CreateElement("Macro");
                XmlElement mID = XmlDoc.CreateElement("ID");
                XmlElement mType = XmlDoc.CreateElement("Type");
                XmlElement Data = XmlDoc.CreateElement("Data");
                XmlElement Size = XmlDoc.CreateElement("Size");
                mID.InnerText = _MacroDataList[i][0].ToString();
                mType.InnerText = _MacroDataList[i][1].ToString();
                Size.InnerText = _MacroDataList[i][2].ToString();
                for (int j = 3; j < _MacroDataList[i].Count;j++)
                {
                    if (j+1 == _MacroDataList[i].Count)
                    {
                        data += _MacroDataList[i][j].ToString();
                    }
                    else
                    {
                        data += _MacroDataList[i][j].ToString() + ",";  
                    }
                }
                Data.InnerText = data;

                macroNode.AppendChild(mID);
                macroNode.AppendChild(mType);
                macroNode.AppendChild(Size);
                macroNode.AppendChild(Data);
               
                root.AppendChild(macroNode);
                
            }

            for (int i = 0; i < _MouserelationList.Count; i++)
            {
                str += _MouserelationList[i] + ",";
            }

            // Cuts the trailing comma from the joined relation list. The list must hold at least
            // one item: for an empty list str is "", and Substring(0, -1) throws
            // ArgumentOutOfRangeException before anything is saved.
            str = str.Substring(0, str.Length - 1);
            relData.InnerText = str;
            root.AppendChild(relData);

            LightType.InnerText = _LightType.ToString();
            root.AppendChild(LightType);

            XmlDoc.Save(path);
        }

        /// <summary>
        /// Reads a profile written by SaveAllMouseData or SaveProfile and appends to the caller's
        /// lists instead of replacing them, so lists that are not empty end up mixing old and new
        /// entries. Decive and _lightType are set only when their elements exist; otherwise they
        /// keep the caller's values. Program children are ignored.
        /// </summary>
        public static void ReadMouseConfigure(string filepath, ref ArrayList _MouserelationList, ref List<ArrayList> _MacroDataList, ref string Decive,ref int _lightType)
        {

            XmlDocument XmlDoc = new XmlDocument();
            XmlDoc.Load(filepath);
            XmlNode root = XmlDoc.SelectSingleNode("//MouseDataFile");


            foreach (XmlNode nd in root.ChildNodes)
            {
                if (nd.LocalName == "DeciveType")
                {
                    Decive = nd.InnerText;
                }

                if (nd.LocalName == "Macro")
                {
                    // InnerXml equals the text for plain values, but characters such as & come
                    // back in their escaped form.
                    string macroID = nd.SelectSingleNode("ID").InnerXml;

                    string type = nd.SelectSingleNode("Type").InnerXml;

                    string dataset = nd.SelectSingleNode("Data").InnerXml;


                    string size = nd.SelectSingleNode("Size").InnerXml;

                    ArrayList _tempMacroDataList = new ArrayList();

                    // Rebuilds the list in the writers' order (ID, Type, Size, then data pieces),
                    // so index 2 is Size again after a round trip. The pieces come back as
                    // strings. An empty Data element splits into one "" piece, so a macro saved
                    // with no data reads back as four entries.
                    _tempMacroDataList.Add(macroID);
                    _tempMacroDataList.Add(type);
                    _tempMacroDataList.Add(size);
                    string[] strMacroData = dataset.Split(',');
                    for (int i = 0; i < strMacroData.Length; i++)
                    {
                        _tempMacroDataList.Add(strMacroData[i]);
                    }
                    _MacroDataList.Add(_tempMacroDataList);

                }

                if (nd.LocalName == "RelationData")
                {
                    // The writers cut the trailing comma here, so every piece is kept, empty ones
                    // included: "1,2,3" gives "1", "2" and "3".
                    string[] _strMouserelationList = nd.InnerText.Split(',');
                    for (int i = 0; i < _strMouserelationList.Length; i++)
                    {
                        _MouserelationList.Add(_strMouserelationList[i]);
                    }
                }

                if (nd.LocalName == "LightType")
                {
                    // Convert.ToInt32 throws FormatException when the text is not an integer.
                    _lightType = Convert.ToInt32(nd.InnerText);
                }
            }

            

        }

        /// <summary>
        /// Returns the keyboard tip setting from the tip file as "KeyBoardData,msgData". When no
        /// KeyBoard element exists, it builds one whose msgData and KeyBoardData are both "0", puts
        /// it under the first Type element and reports "0,0". The tip file must already exist and,
        /// in that branch, contain a Type element.
        /// </summary>
        public static string CreateOtherSettingMouse()
        {
            string path = string.Empty;

            string KeyBoardData = "0";
            string MouseData = "0";
            string message = string.Empty;


            if (StIsHighSystemVersion())
            {
                path = UserTTipDir;
            }
            else
            {
                path = TipDir;
            }
            XmlDocument XmlDoc = new XmlDocument();
            XmlDoc.Load(path);

            XmlNode KeyBoard = XmlDoc.SelectSingleNode("//KeyBoard");
            XmlNode Type = XmlDoc.SelectSingleNode("//Type");
                
            
            if (KeyBoard == null)
            {
                XmlElement KeyboardNode = XmlDoc.CreateElement("KeyBoard");
                XmlElement KeyBoardElement = XmlDoc.CreateElement("KeyBoardData");
                XmlElement KeyBoardMsgElement = XmlDoc.CreateElement("msgData");
                KeyBoardElement.InnerText = KeyBoardData;
                KeyBoardMsgElement.InnerText = MouseData;

                KeyboardNode.AppendChild(KeyBoardMsgElement);
                KeyboardNode.AppendChild(KeyBoardElement);
                Type.AppendChild(KeyboardNode);

                XmlDoc.AppendChild(Type);
                message = KeyBoardData + "," + MouseData;
            }
            else
            {
                // Existing values come from the first KeyBoardData and msgData anywhere in the
                // file; for example, 2 and 1 return "2,1".
                KeyBoardData = XmlDoc.SelectSingleNode("//KeyBoardData").InnerText; 
                MouseData = XmlDoc.SelectSingleNode("//msgData").InnerText;
                message = KeyBoardData + "," + MouseData;
            }
            XmlDoc.Save(path);
            return message;
        }

        /// <summary>
        /// Overwrites the first KeyBoardData with type and the first msgData with msg, the pair
        /// CreateOtherSettingMouse reports. Nothing is created: when KeyBoardData is missing, the
        /// file is saved unchanged. Any exception inside, such as one from a missing msgData, is
        /// swallowed and the save still runs, possibly after only KeyBoardData changed.
        /// </summary>
        public static void WriteOtherSetting(string type,string msg)
        {
            string path = string.Empty;
            if (StIsHighSystemVersion())
            {
                path = UserTTipDir;
            }
            else
            {
                path = TipDir;
            }

            XmlDocument XmlDoc = new XmlDocument();
            XmlDoc.Load(path);
            try
            {
                XmlNode KeyBoardElement = XmlDoc.SelectSingleNode("//KeyBoardData");
                XmlNode KeyBoardMsgElement = XmlDoc.SelectSingleNode("//msgData");
                if (KeyBoardElement != null)
                {
                    KeyBoardElement.InnerText = type.ToString();
                    KeyBoardMsgElement.InnerText = msg;
                }
                
            }
            catch (Exception)
            {

            }

            XmlDoc.Save(path);
        }

        /// <summary>
        /// Mouse counterpart of CreateOtherSettingMouse, using Mouse, MouseData and MousemsgData.
        /// It returns "MouseData,MousemsgData", or "0,0" when it has to build the Mouse element.
        /// </summary>
        public static string CreateOtherMouse()
        {
            string path = string.Empty;

            string KeyBoardData = "0";
            string MouseData = "0";
            string message = string.Empty;
            if (StIsHighSystemVersion())
            {
                path = UserTTipDir;
            }
            else
            {
                path = TipDir;
            }
            XmlDocument XmlDoc = new XmlDocument();
            XmlDoc.Load(path);

            XmlNode KeyBoard = XmlDoc.SelectSingleNode("//Mouse");

            XmlNode Type = XmlDoc.SelectSingleNode("//Type");


            if (KeyBoard == null)
            {
                XmlElement KeyboardNode = XmlDoc.CreateElement("Mouse");
                XmlElement KeyBoardElement = XmlDoc.CreateElement("MouseData");
                XmlElement KeyBoardMsgElement = XmlDoc.CreateElement("MousemsgData");
                KeyBoardElement.InnerText = KeyBoardData;
                KeyBoardMsgElement.InnerText = MouseData;

                KeyboardNode.AppendChild(KeyBoardMsgElement);
                KeyboardNode.AppendChild(KeyBoardElement);
                Type.AppendChild(KeyboardNode);

                XmlDoc.AppendChild(Type);
                message = KeyBoardData + "," + MouseData;
            }
            else
            {
                KeyBoardData = XmlDoc.SelectSingleNode("//MouseData").InnerText;
                MouseData = XmlDoc.SelectSingleNode("//MousemsgData").InnerText;
                message = KeyBoardData + "," + MouseData;
            }

            XmlDoc.Save(path);
            return message;
        }

        /// <summary>
        /// Mouse counterpart of WriteOtherSetting: it sets MouseData to type and MousemsgData to
        /// msg when MouseData exists, swallows exceptions and always saves.
        /// </summary>
        public static void WriteOtherMouse(string type, string msg)
        {
            string path = string.Empty;
            if (StIsHighSystemVersion())
            {
                path = UserTTipDir;
            }
            else
            {
                path = TipDir;
            }
            XmlDocument XmlDoc = new XmlDocument();
            XmlDoc.Load(path);
            try
            {
                XmlNode KeyBoardElement = XmlDoc.SelectSingleNode("//MouseData");
                XmlNode KeyBoardMsgElement = XmlDoc.SelectSingleNode("//MousemsgData");
                if (KeyBoardElement != null)
                {
                    KeyBoardElement.InnerText = type.ToString();
                    KeyBoardMsgElement.InnerText = msg;
                }

            }
            catch (Exception)
            {

            }

            XmlDoc.Save(path);
        }
        #endregion
        #region MyHTTP.xml
        /// <summary>
        /// Appends a Link with ID, Name and Address under the top-level Http element of the link
        /// file. Nothing checks for an ID already in use, so callers take a free one from
        /// LinkIDcalc first. If Http is not the root element, root is null and the append throws.
        /// </summary>
        public static void WriteAddress(int ID,string linkName,string address)
        {
            string filepath=string.Empty;

            if (StIsHighSystemVersion())
            {
                filepath = UserHTTPDir;
            }
            else
            {
                filepath = HTTPDir;
            }

            
            XmlDocument XmlDoc = new XmlDocument();
            XmlDoc.Load(filepath);

            // "Http" without // is relative to the document node, so it matches only the root
            // element.
            XmlNode root = XmlDoc.SelectSingleNode("Http");
            XmlElement linkCode = XmlDoc.CreateElement("Link");
            XmlElement IDNode = XmlDoc.CreateElement("ID");
            XmlElement linkName1 = XmlDoc.CreateElement("Name");
            XmlElement linkAddress = XmlDoc.CreateElement("Address");

            IDNode.InnerText = ID.ToString();
            linkName1.InnerText = linkName;
            linkAddress.InnerText = address;

            linkCode.AppendChild(IDNode); 
            linkCode.AppendChild(linkName1);
            linkCode.AppendChild(linkAddress);
            root.AppendChild(linkCode);

            XmlDoc.Save(filepath);
        }

        /// <summary>
        /// Removes the first Link whose ID text equals LinkID and saves; when nothing matches, the
        /// file is left untouched. Every child of Http must have an ID element, or SelectSingleNode
        /// returns null and the comparison throws.
        /// </summary>
        public static void DeleAddress(int LinkID)
        {
            string filepath = string.Empty;

            if (StIsHighSystemVersion())
            {
                filepath = UserHTTPDir;
            }
            else
            {
                filepath = HTTPDir;
            }
            XmlDocument XmlDoc = new XmlDocument();
            XmlDoc.Load(filepath);

            XmlNode root = XmlDoc.SelectSingleNode("Http");

            foreach (XmlNode node in root)
            {
                if (node.SelectSingleNode("ID").InnerText == LinkID.ToString())
                {
                    root.RemoveChild(node);
                    XmlDoc.Save(filepath);
                    // Stopping right after RemoveChild keeps the loop from carrying on over a
                    // child list that has just changed.
                    break;
                }
            }
            
        }

        /// <summary>
        /// Returns the Address of the Link whose ID matches, or "" when none does. With duplicate
        /// IDs the last match wins, because the loop does not stop. The file is saved back
        /// unchanged.
        /// </summary>
        public static string ReadAdress(int LinkID)
        {
            string tempAdress = string.Empty;
            string filepath=string.Empty;

            if (StIsHighSystemVersion())
            {
                filepath = UserHTTPDir;
            }
            else
            {
                filepath = HTTPDir;
            }
            XmlDocument XmlDoc = new XmlDocument();
            XmlDoc.Load(filepath);

            XmlNode root = XmlDoc.SelectSingleNode("Http");
            foreach (XmlNode node in root)
            {
                if (node.SelectSingleNode("ID").InnerText == LinkID.ToString())
                {
                    tempAdress = node.SelectSingleNode("Address").InnerText;
                }
            }

            XmlDoc.Save(filepath);
            return tempAdress;
        }
        /// <summary>
        /// Returns the smallest unused link ID from 1 to 254. Each existing ID marks its slot in a
        /// 255-entry table, and the first unmarked slot from 1 up is returned: IDs 1, 2 and 4 give
        /// 3, and no links give 1. A missing Http root and a full table also return 1.
        /// </summary>
        public static int LinkIDcalc()
        {
            byte[] _linkID = new byte[255];
            ArrayList intList = new ArrayList();
            string srtCode = string.Empty;
            string filepath=string.Empty;
            if (StIsHighSystemVersion())
            {
                filepath = UserHTTPDir;
                
            }
            else
            {
                filepath = HTTPDir;
            }
            
              
            XmlDocument XmlDoc = new XmlDocument();
            XmlDoc.Load(filepath);
            XmlNode root =XmlDoc.SelectSingleNode("Http");

            if (root == null)
            {
                return 1;
            }
            else
            {
                foreach (XmlNode node in root) //把所有節點資訊放入ArrayList
                {
                    srtCode = node.SelectSingleNode("ID").InnerText;
                    intList.Add(srtCode);
                }

                for (int i = 0; i < intList.Count; i++)
                {
                    // IDs must be integers from 0 to 254: a larger one throws
                    // IndexOutOfRangeException, and text that is not a number throws
                    // FormatException. Slot 0 is never handed out, because the search starts at 1.
                    _linkID[Convert.ToInt32(intList[i])] = 1;
                }
            }


            
            for (int j = 1; j < _linkID.Length;j++)
            {
                if (_linkID[j] == 0)
                {
                    return j;
                }
            }

            return 1;
        }
        #endregion
        #region using for DataBase.xml
        /// <summary>
        /// Reads ConfigFile/UsingConfigFileName from the database file, copies it into
        /// DeviceInfo.UsingProFlie and returns it. The name keeps the ".xml" that
        /// changetheUsingProfile adds. The file is saved back unchanged.
        /// </summary>
        public static string loadTheUsingProFileName()
        {
            string filepath = string.Empty;
            string filename=string.Empty;
            if (StIsHighSystemVersion())
            {
                filepath = UserDataBaseFile;
            }
            else
            {
                filepath = DataBaseFile;
            }

            XmlDocument XmlDoc = new XmlDocument();
            XmlDoc.Load(filepath);

            XmlNode root = XmlDoc.SelectSingleNode("ConfigFile");

            filename = root.SelectSingleNode("UsingConfigFileName").InnerText;
            DeviceInfo.UsingProFlie = filename;
            XmlDoc.Save(filepath);
            return filename;
        }

        #endregion
        #region ProFile
        
        /// <summary>
        /// The returned list is always empty. ProfileNameList.ini lies in the data folder, beside
        /// DataBase.xml.
        /// </summary>
        public static ArrayList loadProfileToArrayList()
        {
            string filepath = string.Empty;
            ArrayList profileName = new ArrayList();

            if (StIsHighSystemVersion())
            {
                filepath = UserALLFilePath;
            }
            else
            {
                filepath = ALLFilePath;
            }

            // FileMode.Append creates ProfileNameList.ini when it is missing and otherwise opens
            // it at its end. Closing without writing leaves any existing names as they were, so
            // this call ensures the file exists before ReadProfile opens it.
            FileStream stream = new FileStream(filepath+"\\ProfileNameList.ini",FileMode.Append,FileAccess.Write);
            StreamWriter sStream = new StreamWriter(stream, Encoding.Unicode);
            sStream.Close();
            stream.Close();
            return profileName;
        }

        /// <summary>
        /// Stores filename plus ".xml" as the profile in use, both in the database file and in
        /// DeviceInfo.UsingProFlie. Pass the name without its extension: "Game" is stored as
        /// "Game.xml".
        /// </summary>
        public static void changetheUsingProfile(string filename)
        {
            string filepath = string.Empty;
            if (StIsHighSystemVersion())
            {
                filepath = UserDataBaseFile;
            }
            else
            {
                filepath = DataBaseFile;
            }

            XmlDocument XmlDoc = new XmlDocument();
            XmlDoc.Load(filepath);

            XmlNode root = XmlDoc.SelectSingleNode("ConfigFile");

            root.SelectSingleNode("UsingConfigFileName").InnerText = filename + ".xml";
            DeviceInfo.UsingProFlie = filename+".xml";
            XmlDoc.Save(filepath);
        }

        /// <summary>
        /// Returns each line of ProfileNameList.ini as one profile name, read as UTF-16, the
        /// encoding WrieProfile and DeleProfile write. The file must exist; loadProfileToArrayList
        /// creates it.
        /// </summary>
        public static List<string> ReadProfile()
        {
            string filepath = string.Empty;

            if (StIsHighSystemVersion())
            {
                filepath = UserALLFilePath;
            }
            else
            {
                filepath = ALLFilePath;
            }
            StreamReader reader = new StreamReader(filepath+"\\ProfileNameList.ini", Encoding.Unicode);
            List<string> profileNames = new List<string>();
            string line;
            while ((line=reader.ReadLine())!=null)
            {
                profileNames.Add(line);
            }
            reader.Close();
            return profileNames;
        }

        /// <summary>
        /// Appends txt as one UTF-16 line to ProfileNameList.ini, creating the file when missing.
        /// Duplicates are not checked, so the same name can appear twice.
        /// </summary>
        public static void WrieProfile(string txt)
        {
            string filepath = string.Empty;
            if (StIsHighSystemVersion())
            {
                filepath = UserALLFilePath;
            }
            else
            {
                filepath = ALLFilePath;
            }
            FileStream stream = new FileStream(filepath + "\\ProfileNameList.ini",FileMode.Append,FileAccess.Write);
            StreamWriter sStream = new StreamWriter(stream, Encoding.Unicode);
            sStream.WriteLine(txt);
            sStream.Close();
            stream.Close();
            
            
        }

        /// <summary>
        /// Replaces the name list with list: the file is deleted, then each item is appended in
        /// order through DeleProfile, so ["A","C"] leaves exactly the lines A and C. An empty list
        /// leaves no file, and ReadProfile then throws until something creates it again.
        /// </summary>
        public static void UpdateList(List<string> list)
        {
            string filepath = string.Empty;
            if (StIsHighSystemVersion())
            {
                filepath = UserALLFilePath;
            }
            else
            {
                filepath = ALLFilePath;
            }
            File.Delete(filepath + "\\ProfileNameList.ini");
            foreach (var item in list)
            {
                DeleProfile(item, filepath);
            }
        }

        /// <summary>
        /// Appends one UTF-16 line to ProfileNameList.ini in _path and nothing more; UpdateList
        /// removes names by deleting the file first and writing back only those it keeps.
        /// </summary>
        public static void DeleProfile(string txt,string _path)
        {
            FileStream stream = new FileStream(_path + "\\ProfileNameList.ini", FileMode.Append, FileAccess.Write);
            StreamWriter sStream = new StreamWriter(stream, Encoding.Unicode);
            sStream.WriteLine(txt);
            sStream.Close();
            stream.Close();
        }
        /// <summary>
        /// Copies the chosen profile folder path into DeviceInfo.ProfilePath; the folder is neither
        /// created nor checked.
        /// </summary>
        public static void getProfilePath()
        {
            string filepath = string.Empty;
            if (StIsHighSystemVersion())
            {
                filepath = UserProFileDir;
            }
            else
            {
                filepath = ProFileDir;
            }
            DeviceInfo.ProfilePath = filepath;
        }



        /// <summary>
        /// Copies the chosen default profile file path into DeviceInfo.defaultProfile without
        /// checking that the file exists.
        /// </summary>
        public static void GetDefaultProfile()
        {
            string filepath = string.Empty;
            if (StIsHighSystemVersion())
            {
                filepath = UserDefaultFile;
            }
            else
            {
                filepath = DefaultFile;
            }
            
            DeviceInfo.defaultProfile = filepath;
        }



        /// <summary>
        /// Writes the same layout as SaveAllMouseData, plus a final Program element with one child
        /// per _programlist entry, named PathForKey0, PathForKey1 and so on in index order. Three
        /// entries give PathForKey0 to PathForKey2, which LoadTheProgram and LoadProgramInXMl read
        /// back. As in SaveAllMouseData, the relation list must not be empty.
        /// </summary>
        public static void SaveProfile(string path, ArrayList _MouserelationList, List<ArrayList> _MacroDataList, string _deciveType, int _LightType, string[] _programlist)
        {
            XmlDocument XmlDoc = new XmlDocument();
            XmlDoc.AppendChild(XmlDoc.CreateXmlDeclaration("1.0", "utf-8", "")); //加入XML<?xml version="1.0" encoding="utf-8" ?>聲明
            XmlNode root = XmlDoc.CreateNode(XmlNodeType.Element, "MouseDataFile", ""); //加入MouseDataFile為root，如【<MouseDataFile>.......</MouseDataFile>】
            XmlElement relData = XmlDoc.CreateElement("RelationData");
            XmlElement decive = XmlDoc.CreateElement("DeciveType");
            XmlElement LightType = XmlDoc.CreateElement("LightType");
            XmlElement Program = XmlDoc.CreateElement("Program");
            decive.InnerText = _deciveType;
            XmlDoc.AppendChild(root);
            root.AppendChild(decive);

            string str = string.Empty;

            for (int i = 0; i < _MacroDataList.Count; i++)
            {
                string data = string.Empty;
                XmlElement macroNode = XmlDoc.CreateElement("Macro");
                XmlElement mID = XmlDoc.CreateElement("ID");
                XmlElement mType = XmlDoc.CreateElement("Type");
                XmlElement Data = XmlDoc.CreateElement("Data");
                XmlElement Size = XmlDoc.CreateElement("Size");
                mID.InnerText = _MacroDataList[i][0].ToString();
                mType.InnerText = _MacroDataList[i][1].ToString();
                Size.InnerText = _MacroDataList[i][2].ToString();
                for (int j = 3; j < _MacroDataList[i].Count; j++)
                {
                    if (j + 1 == _MacroDataList[i].Count)
                    {
                        data += _MacroDataList[i][j].ToString();
                    }
                    else
                    {
                        data += _MacroDataList[i][j].ToString() + ",";
                    }
                }
                Data.InnerText = data;

                macroNode.AppendChild(mID);
                macroNode.AppendChild(mType);
                macroNode.AppendChild(Size);
                macroNode.AppendChild(Data);

                root.AppendChild(macroNode);

            }

            for (int i = 0; i < _MouserelationList.Count; i++)
            {
                str += _MouserelationList[i] + ",";
            }

            str = str.Substring(0, str.Length - 1);
            relData.InnerText = str;
            root.AppendChild(relData);

            LightType.InnerText = _LightType.ToString();
            root.AppendChild(LightType);

            for (int i = 0; i < _programlist.Length; i++)
            {
                XmlElement program = XmlDoc.CreateElement("PathForKey"+i.ToString());
                program.InnerText = _programlist[i];
                Program.AppendChild(program);
            }

            root.AppendChild(Program);
            XmlDoc.Save(path);
        }

        /// <summary>
        /// Returns the text of PathForKey&lt;_keyindex&gt; under the first Program element, so
        /// _keyindex 2 reads PathForKey2. It returns "" when no such child exists. A profile
        /// without Program leaves root null, and the loop throws.
        /// </summary>
        public static string LoadTheProgram(string _useingprofile,int _keyindex)
        {
            string str = string.Empty;
            XmlDocument XmlDoc = new XmlDocument();
            XmlDoc.Load(_useingprofile);
            XmlNode root=XmlDoc.SelectSingleNode("//Program");
            string localname = "PathForKey" + _keyindex.ToString();
            foreach (XmlNode node in root.ChildNodes)
            {
                if (node.LocalName == localname)
                {
                   str= node.InnerText;
                }
            }
            return str;
        }

        /// <summary>
        /// Collects the text of every child of each Program element under MouseDataFile, in
        /// document order, into a 128-slot array; slots past the last entry stay null. More than
        /// 128 entries throw IndexOutOfRangeException. Slot i holds the i-th child, which lines up
        /// with PathForKey&lt;i&gt; for files written by SaveProfile.
        /// </summary>
        public static string[] LoadProgramInXMl(string profilepath)
        {
            string[] _programlist = new string[128];
            ArrayList list = new ArrayList();
            XmlDocument XmlDoc = new XmlDocument();
            XmlDoc.Load(profilepath);
            XmlNode root = XmlDoc.SelectSingleNode("//MouseDataFile");
            foreach (XmlNode node in root.ChildNodes)
            {
                if (node.Name == "Program")
                {
                    foreach (XmlNode item in node)
                    {
                        list.Add(item.InnerText);
                    }
                }
            }

            for (int i = 0; i < list.Count; i++)
            {
                _programlist[i] =Convert.ToString(list[i]);
            }

            return _programlist;
        }

        /// <summary>
        /// Replaces the text of each RelationData child with KeyboardDataList joined by commas and
        /// saves, leaving other elements untouched: [1, 5, 9] becomes "1,5,9". The list must hold
        /// at least one item, since an empty list makes Substring(0, -1) throw.
        /// </summary>
        public static void ResetKeyborad(string _usingprofile, ArrayList KeyboardDataList)
        {
            XmlDocument XmlDoc = new XmlDocument();
            XmlDoc.Load(_usingprofile);
            string data = string.Empty;
            for (int i = 0; i < KeyboardDataList.Count;i++)
            {
                data += KeyboardDataList[i] + ",";
            }
            data = data.Substring(0, data.Length - 1);
            XmlNode root = XmlDoc.SelectSingleNode("//MouseDataFile");
            foreach (XmlNode node in root.ChildNodes)
            {
                if (node.Name == "RelationData")
                {
                    node.InnerText=Convert.ToString(data);
                }
            }

            XmlDoc.Save(_usingprofile);
        }

        /// <summary>
        /// Rewrites RelationData as the two-argument overload does, then sets each existing
        /// PathForKey&lt;i&gt; under the first Program to _programlist[i]. Entries with no matching
        /// element are skipped rather than added, so the profile needs its Program children from
        /// SaveProfile. A profile without Program throws as soon as _programlist has an entry.
        /// </summary>
        public static void ResetKeyborad(string _usingprofile, ArrayList KeyboardDataList,string[] _programlist)
        {
            XmlDocument XmlDoc = new XmlDocument();
            XmlDoc.Load(_usingprofile);
            string data = string.Empty;
            for (int i = 0; i < KeyboardDataList.Count; i++)
            {
                data += KeyboardDataList[i] + ",";
            }
            data = data.Substring(0, data.Length - 1);
            XmlNode root = XmlDoc.SelectSingleNode("//MouseDataFile");
            XmlNode rootProgram = XmlDoc.SelectSingleNode("//Program");
            foreach (XmlNode node in root.ChildNodes)
            {
                if (node.Name == "RelationData")
                {
                    node.InnerText = Convert.ToString(data);
                }
            }

            for (int i = 0; i < _programlist.Length; i++)
            {

                string localname = "PathForKey" + i.ToString();
                foreach (XmlNode nodeP in rootProgram)
                {
                    if (nodeP.Name == localname)
                    {
                        nodeP.InnerText = _programlist[i];
                    }
                }    
            }
            XmlDoc.Save(_usingprofile);
        }

        /// <summary>
        /// Removes the first Macro whose ID text equals _macroID and saves the profile; when
        /// nothing matches, the file is saved unchanged. Leaving the loop right after RemoveChild
        /// keeps it from carrying on over the changed child list.
        /// </summary>
        public static void DelMacroinXml(string _usingprofile,int _macroID)
        {
            XmlDocument XmlDoc = new XmlDocument();
            XmlDoc.Load(_usingprofile);
            XmlNode root = XmlDoc.SelectSingleNode("//MouseDataFile");
            foreach (XmlNode node in root.ChildNodes)
            {
                if (node.LocalName == "Macro")
                {
                    if (node.SelectSingleNode("ID").InnerText == _macroID.ToString())
                    {
                        root.RemoveChild(node);
                        XmlDoc.Save(_usingprofile);
                        break;
                    }
                }
            }

            XmlDoc.Save(_usingprofile);
        }

        /// <summary>
        /// Appends one Macro built with the same index layout SaveAllMouseData uses: [0]=ID,
        /// [1]=Type, [2]=Size, and data from index 3. An existing Macro with the same ID is not
        /// replaced, so two entries with one ID can result unless DelMacroinXml removes the old one
        /// first.
        /// </summary>
        public static void SaveSingleMacro(string _usingprofile,ArrayList _MacroDataList)
        {
            XmlDocument XmlDoc = new XmlDocument();
            XmlDoc.Load(_usingprofile);
            XmlNode root = XmlDoc.SelectSingleNode("//MouseDataFile");
            string data = string.Empty;

            XmlElement macroNode = XmlDoc.CreateElement("Macro");
            XmlElement mID = XmlDoc.CreateElement("ID");
            XmlElement mType = XmlDoc.CreateElement("Type");
            XmlElement Data = XmlDoc.CreateElement("Data");
            XmlElement Size = XmlDoc.CreateElement("Size");
            mID.InnerText = _MacroDataList[0].ToString();
            mType.InnerText = _MacroDataList[1].ToString();
            Size.InnerText = _MacroDataList[2].ToString();
            for (int j = 3; j < _MacroDataList.Count; j++)
            {
                if (j + 1 == _MacroDataList.Count)
                {
                    data += _MacroDataList[j].ToString();
                }
                else
                {
                    data += _MacroDataList[j].ToString() + ",";
                }
            }
            Data.InnerText = data;

            macroNode.AppendChild(mID);
            macroNode.AppendChild(mType);
            macroNode.AppendChild(Size);
            macroNode.AppendChild(Data);

            root.AppendChild(macroNode);

            XmlDoc.Save(_usingprofile);
 
        }

        /// <summary>
        /// Replaces only the Data of the first Macro whose ID matches _MacroID; ID, Type and Size
        /// stay. Unlike SaveSingleMacro, every item from index 0 is joined, so pass only the data
        /// values: ["a","b"] sets Data to "a,b". The file is saved only when a match is found.
        /// </summary>
        public static void UpDateSingleMacro(string _usingprofile, ArrayList _MacroDataList,int _MacroID)
        {
            XmlDocument XmlDoc = new XmlDocument();
            XmlDoc.Load(_usingprofile);
            XmlNode root = XmlDoc.SelectSingleNode("//MouseDataFile");
            string data = string.Empty;

            foreach (XmlNode node in root.ChildNodes)
            {
                if (node.LocalName == "Macro")
                {
                    string macroid = node.SelectSingleNode("ID").InnerXml;

                    if (macroid == _MacroID.ToString())
                    {
                        for (int j = 0; j < _MacroDataList.Count; j++)
                        {
                            if (j + 1 == _MacroDataList.Count)
                            {
                                data += _MacroDataList[j].ToString();
                            }
                            else
                            {
                                data += _MacroDataList[j].ToString() + ",";
                            }
                        }
                        // Setting InnerXml parses the text as markup, so characters such as < or &
                        // in the items must already be escaped, or an XmlException is thrown.
                        node.SelectSingleNode("Data").InnerXml=data;
                        XmlDoc.Save(_usingprofile);
                        break;
                    }
                }
            }

        }
        #endregion
        #region Color
        /// <summary>
        /// Returns the inner text of each child of the first MyColor element, as strings in
        /// document order. The colour file must exist and contain a MyColor element. The document
        /// is saved back unchanged.
        /// </summary>
        public static ArrayList LoadMycolor()
        {
            string filepath = string.Empty;

            ArrayList MyColorList = new ArrayList();

            if (StIsHighSystemVersion())
            {
                filepath = UserColorFile;
            }
            else
            {
                filepath = ColorFile;
            }
            
            XmlDocument XmlDoc = new XmlDocument();
            XmlDoc.Load(filepath);

            XmlNode root = XmlDoc.SelectSingleNode("//MyColor");

            foreach (XmlNode node in root.ChildNodes) //把所有節點資訊放入ArrayList
            {
                MyColorList.Add(node.InnerText);
            }
            XmlDoc.Save(filepath);
            return MyColorList;
        }

        /// <summary>
        /// Overwrites each child of MyColor, in order, with the matching UserColorList item's
        /// ToString. The list needs at least as many items as MyColor has children, or indexing
        /// throws ArgumentOutOfRangeException. Extra items are ignored and no children are added: 3
        /// children and 5 items write items 0 to 2.
        /// </summary>
        public static void WriteColor(ArrayList UserColorList)
        {
            string filepath = string.Empty;

            if (StIsHighSystemVersion())
            {
                filepath = UserColorFile;
            }
            else
            {
                filepath = ColorFile;
            }

            XmlDocument XmlDoc = new XmlDocument();
            XmlDoc.Load(filepath);

            XmlNode root = XmlDoc.SelectSingleNode("//MyColor");
            int index = 0;
            foreach (XmlNode node in root)
            {
                node.InnerText = UserColorList[index].ToString();
                index++;
            }

            XmlDoc.Save(filepath);
            
        }
        #endregion
        #region

        

        /// <summary>
        /// Returns true only when the profile's DeciveType text is exactly "Keyboard",
        /// case-sensitive; with several DeciveType elements, the last one wins. Any failure, such
        /// as a missing file, bad XML or a missing MouseDataFile root, returns false instead of
        /// throwing.
        /// </summary>
        public static bool ReadIsKeyboardProflie(string filepath)
        {
            try
            {

                bool iskeyboard = false;
                XmlDocument XmlDoc = new XmlDocument();
                XmlDoc.Load(filepath);
                XmlNode root = XmlDoc.SelectSingleNode("//MouseDataFile");
                string decive=string.Empty;
                foreach (XmlNode nd in root.ChildNodes)
                {
                    if (nd.LocalName == "DeciveType")
                    {
                        decive = nd.InnerText;
                    }
                }

                if (decive == "Keyboard")
                {
                    iskeyboard = true;

                }
                else
                {
                    iskeyboard = false;
                }
            
                return iskeyboard;
            }
            catch
            {
                return false;
            }
        }
        
        /// <summary>
        /// Reads the first ColorR, ColorG and ColorB anywhere in the wave mode file and returns
        /// them as boxed ints in R, G, B order. Each element must exist and hold an integer, or a
        /// null-reference or format exception reaches the caller. The file is saved back unchanged.
        /// </summary>
        public static ArrayList LoadWaveRGB()
        {
            ArrayList RGBLsit = new ArrayList();

            string filepath = string.Empty;
            if (!StIsHighSystemVersion())
            {
                filepath = WaveModeFile;
            }
            else
            {
                filepath = UserWaveModeFile;
            }
            
            XmlDocument XmlDoc = new XmlDocument();
            XmlDoc.Load(filepath);

            XmlNode R = XmlDoc.SelectSingleNode("//ColorR");
            XmlNode G = XmlDoc.SelectSingleNode("//ColorG");
            XmlNode B = XmlDoc.SelectSingleNode("//ColorB");

            RGBLsit.Add(Convert.ToInt32(R.InnerText));
            RGBLsit.Add(Convert.ToInt32(G.InnerText));
            RGBLsit.Add(Convert.ToInt32(B.InnerText));
            
            XmlDoc.Save(filepath);


            return RGBLsit;
        }
        /// <summary>
        /// Writes the three values as decimal text into the first ColorR, ColorG and ColorB of the
        /// wave mode file. No range is checked, so any int is stored as given. Each element must
        /// already exist.
        /// </summary>
        public static void WriteWaveRGB(int ValueR,int ValueG,int ValueB)
        {
            ArrayList RGBLsit = new ArrayList();

            string filepath = string.Empty;

            if (!StIsHighSystemVersion())
            {
                filepath = WaveModeFile;
            }
            else
            {
                filepath = UserWaveModeFile;
            }
           
            XmlDocument XmlDoc = new XmlDocument();
            XmlDoc.Load(filepath);

            XmlNode R = XmlDoc.SelectSingleNode("//ColorR");
            XmlNode G = XmlDoc.SelectSingleNode("//ColorG");
            XmlNode B = XmlDoc.SelectSingleNode("//ColorB");

            R.InnerText=ValueR.ToString();
            G.InnerText = ValueG.ToString();
            B.InnerText = ValueB.ToString();

            XmlDoc.Save(filepath);
        }
        #endregion
        #region
        /// <summary>
        /// Returns true when the first Tips element of the firmware update file holds "0", and
        /// false for any other text; after ONUpdateTips writes "1", this returns false. The path is
        /// chosen through a new MyXML instance, with the same version test the static methods use.
        /// </summary>
        public static bool IsUpdateTip()
        {
            bool isupdate = true;
            MyXML myxml = new MyXML();
            string filepath = string.Empty;
            if (myxml.IsHighSystemVersion())
            {
                filepath = UserFWFile;
            }
            else
            {
                filepath = FWFile;
            }
            
            XmlDocument XmlDoc = new XmlDocument();
            XmlDoc.Load(filepath);

            XmlNode root = XmlDoc.SelectSingleNode("//Tips");

            if (root.InnerText == "0")
            {
                isupdate = true;
            }
            else
            {
                isupdate = false;
            }
            return isupdate;
        }

        /// <summary>
        /// Returns the text of the first NewFWFile element in the firmware update file; a missing
        /// element throws NullReferenceException.
        /// </summary>
        public static string GK1050LoadUpdateFileName()
        {
            string filename = string.Empty;
            MyXML myxml = new MyXML();
            string filepath = string.Empty;
            if (myxml.IsHighSystemVersion())
            {
                filepath = UserFWFile;
            }
            else
            {
                filepath = FWFile;
            }

            XmlDocument XmlDoc = new XmlDocument();
            XmlDoc.Load(filepath);

            XmlNode root = XmlDoc.SelectSingleNode("//NewFWFile");
            filename=root.InnerText;
            return filename;
        }
        /// <summary>
        /// Works like GK1050LoadUpdateFileName but reads the first GK1100NewFWFile element; a
        /// missing element throws NullReferenceException.
        /// </summary>
        public static string GK1100LoadUpdateFileName()
        {
            string filename = string.Empty;
            MyXML myxml = new MyXML();
            string filepath = string.Empty;
            if (myxml.IsHighSystemVersion())
            {
                filepath = UserFWFile;
            }
            else
            {
                filepath = FWFile;
            }

            XmlDocument XmlDoc = new XmlDocument();
            XmlDoc.Load(filepath);

            XmlNode root = XmlDoc.SelectSingleNode("//GK1100NewFWFile");
            filename = root.InnerText;
            return filename;
        }

        /// <summary>
        /// Sets the first Tips element to "1" and saves, so IsUpdateTip returns false from then on
        /// until something writes "0" back.
        /// </summary>
        public static void ONUpdateTips()
        {
            MyXML myxml = new MyXML();
            string filepath = string.Empty;
            if (myxml.IsHighSystemVersion())
            {
                filepath = UserFWFile;
            }
            else
            {
                filepath = FWFile;
            }
            XmlDocument XmlDoc = new XmlDocument();
            XmlDoc.Load(filepath);

            XmlNode root = XmlDoc.SelectSingleNode("//Tips");

            root.InnerText = "1";

            XmlDoc.Save(filepath);
            
        }

        /// <summary>
        /// Returns the text of the first GK1050NewVersion element as stored, without parsing it; a
        /// missing element throws NullReferenceException.
        /// </summary>
        public static string UpdateFileVersion()
        {
            string fileversion = string.Empty;
            MyXML myxml = new MyXML();
            string filepath = string.Empty;
            if (myxml.IsHighSystemVersion())
            {
                filepath = UserFWFile;
            }
            else
            {
                filepath = FWFile;
            }
            XmlDocument XmlDoc = new XmlDocument();
            XmlDoc.Load(filepath);

            XmlNode root = XmlDoc.SelectSingleNode("//GK1050NewVersion");
            fileversion = root.InnerText;

            return fileversion;
        }
        #endregion
    }

}
