using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Data;

namespace FieldServiceTool
{
    public partial class PKParameterReader : Form
    {
        private Dictionary<string, string> boilerParamNameFromBoilerParamEnumName;                       //create dictionary to store values of boilerParamNames and their associated Enum
        private Dictionary<string, List<string>> mimicToSetValueDetailed;                                //create dictionary to store values of boilerParamNames and their associated Enum
        /// <summary>
        /// Keys are an EnumStringList.ini list name followed by a number; values are the display
        /// text.
        /// </summary>
        private Dictionary<string, string> enumValuesDictionaryFromIni;                                //create dictionary to store values of enum_Number.Value and enum_Number.Name
        private List<ParameterReaderBoilerParameter> myParameterList;                              //list to store a list of parameters
        /// <summary>
        /// Maps a group name to its index in subGroupButtons.
        /// </summary>
        private Dictionary<string, int> groupIndexDictionaryFromIni;                                   //create dictionary to store group and sub group names as key and value as a list of parameters (that exist on the file)
        private Dictionary<string, List<ParameterReaderBoilerParameter>> subGroupDictionaryFromIni;            //create dictionary to store group and sub group names as key and value as a list of parameters (that exist on the file)
        /// <summary>
        /// Keyed by field 0 of PKParams.ini, the name used in .param files and as a database column
        /// name. The values are the same objects held in the subgroup lists.
        /// </summary>
        private Dictionary<string, ParameterReaderBoilerParameter> parameterReferenceFromSubGroupDictionary;         //create dictionary to store group and sub group names as key and value as a list of parameters (that exist on the file)
        /// <summary>
        /// Keyed by a source parameter name. Each entry lists the parameters that copy its value
        /// when the version falls in their range.
        /// </summary>
        private Dictionary<string, List<ParameterReaderBoilerParameter>> mimicToSetValue;                //create dictionary to store group and sub group names as key and value as a list of parameters (that exist on the file)
        private List<List<ParameterReaderBoilerParameter>> subGroupList;                        //create lists of subgroup lists that will storing subgroup lists for referencing\
        private List<ButtonStorageGroups> buttonGroups;
        private List<string> groupButtons;
        private List<List<string>> subGroupButtons;

        private List<string> versionDirectories;                                                //create a list that will store the directories of several versions of software
        private List<object[]> parameterReaderBoilerParameterRows;                                              //create a list that will store boilerPArameters that have values
        /// <summary>
        /// Keys are controller software versions as written in About.infolist; values are version
        /// folder labels.
        /// </summary>
        private Dictionary<string, string> knownVersions;                                              //create a list that will store known software versions
        
        private string versionToExtract;                                                        //string for storage of selected software version
        /// <summary>
        /// Parsed from the last four characters of the selected folder path.
        /// </summary>
        private decimal decimalVersionToExtract;
        private DataSet ds;
        private DataTable dt;

        private DataSet aboutDataSet; //create dataset that will store parameters and their values
        private DataTable aboutDataTable; //create dataset that will store parameters and their values

        private string boilerModelText = "";
        private string serialNumberText = "";
        private string nuroSerialNumberText = "";
        String fileOpened;

        private bool allowSQLAccess;
        private SQLConnectionConstants m_sqlConnectionConstants;
        private string m_sqlConnectionString;

        private bool canDoCompareCheck;
        /// <summary>
        /// Holds one of Neither, Serial or BoilerModel.
        /// </summary>
        private String comparisonMethodSelected;

        // Constructor
        public PKParameterReader()
        {
            InitializeComponent();                                                                          //start form

            
            boilerParamNameFromBoilerParamEnumName = new Dictionary<string, string>();                      //initialize dictionary to store values of boilerParamNames and their associated Enum
            mimicToSetValueDetailed = new Dictionary<string, List<string>>();                               //initialize dictionary to store values of boilerParamNames and their associated Enum
            myParameterList = new List<ParameterReaderBoilerParameter>();                                             //initialize list to store a list of parameters
            enumValuesDictionaryFromIni = new Dictionary<string, string>();                               //initialize dictionary to store values of enum_Number.Value and enum_Number.Name
            groupIndexDictionaryFromIni = new Dictionary<string, int>();                                  //initialize dictionary to store values of group and subgroup names as key and value as int of the index of parameters (that exist on the file) 
            subGroupDictionaryFromIni = new Dictionary<string, List<ParameterReaderBoilerParameter>>();           //create dictionary to store group and sub group names as key and value as a list of parameters (that exist on the file)
            mimicToSetValue = new Dictionary<string, List<ParameterReaderBoilerParameter>>();               //create dictionary to store group and sub group names as key and value as a list of parameters (that exist on the file)
            parameterReferenceFromSubGroupDictionary = new Dictionary<string, ParameterReaderBoilerParameter>();        //create dictionary to store group and sub group names as key and value as a list of parameters (that exist on the file)
            subGroupList = new List<List<ParameterReaderBoilerParameter>>();                        //initialize lists of subgroup lists that will storing subgroup lists for referencing
            buttonGroups = new List<ButtonStorageGroups>();                                         //initialize parent groups that have no parameters
            groupButtons = new List<string>();                                                      //initialize groups that have no parameters
            subGroupButtons = new List<List<string>>();                                             //initialize 2d lists of all subgroup buttons wwith no parameters
            versionDirectories = new List<string>();                                                //initialize list that will store the directories of several versions of software
            parameterReaderBoilerParameterRows = new List<object[]>();                                              //initialize list that will store boilerPArameters that have values


            // Maps the nine-character software version from About.infolist to the label of the
            // parameter set folder shown in versionComboBox. Several versions share one set, for
            // example V02.60.05 uses V2.28. A version that is not listed falls back to the last
            // folder, with a warning.
            knownVersions = new Dictionary<string, string>();                                              //create a list that will store known software versions
            knownVersions.Add("V01.00.00", "V1.00");
            knownVersions.Add("V01.01.00", "V1.01");
            knownVersions.Add("V02.00.00", "V2.00");
            knownVersions.Add("V02.00.01", "V2.00");
            knownVersions.Add("V02.00.02", "V2.00");
            knownVersions.Add("V02.01.00", "V2.01");
            knownVersions.Add("V02.02.00", "V2.02");
            knownVersions.Add("V02.10.00", "V2.10");
            knownVersions.Add("V02.10.10", "V2.10");
            knownVersions.Add("V02.10.11", "V2.10");
            knownVersions.Add("V02.10.12", "V2.10");
            knownVersions.Add("V02.12.00", "V2.10");
            knownVersions.Add("V02.12.10", "V2.10");
            knownVersions.Add("V02.12.20", "V2.12");
            knownVersions.Add("V02.15.00", "V2.20");
            knownVersions.Add("V02.20.00", "V2.20");
            knownVersions.Add("V02.20.01", "V2.21");
            knownVersions.Add("V02.20.20", "V2.21");
            knownVersions.Add("V02.30.00", "V2.22");
            knownVersions.Add("V02.30.10", "V2.22");
            knownVersions.Add("V02.30.20", "V2.22");
            knownVersions.Add("V02.30.30", "V2.23");
            knownVersions.Add("V02.30.40", "V2.24");
            knownVersions.Add("V02.40.00", "V2.25");
            knownVersions.Add("V02.40.10", "V2.25");
            knownVersions.Add("V02.40.20", "V2.26");
            knownVersions.Add("V02.40.22", "V2.27");
            knownVersions.Add("V02.40.23", "V2.27");
            knownVersions.Add("V02.40.24", "V2.27");
            knownVersions.Add("V02.40.25", "V2.27");
            knownVersions.Add("V02.50.00", "V2.27");
            knownVersions.Add("V02.50.01", "V2.27");
            knownVersions.Add("V02.50.07", "V2.27");
            knownVersions.Add("V02.50.60", "V2.28");
            knownVersions.Add("V02.60.00", "V2.28");
            knownVersions.Add("V02.60.01", "V2.28");
            knownVersions.Add("V02.60.02", "V2.28");
            knownVersions.Add("V02.60.03", "V2.28");
            knownVersions.Add("V02.60.04", "V2.28");
            knownVersions.Add("V02.60.05", "V2.28");
            knownVersions.Add("V02.60.06", "V2.28");
            knownVersions.Add("V02.60.07", "V2.28");
            knownVersions.Add("V02.60.08", "V2.28");
            knownVersions.Add("V02.60.09", "V2.28");

            // Both ini files are read here and again before every extraction. A missing file or a
            // bad line throws out of the constructor.
            createDictionaryEnum();             //import enum values from file
            createSubGroupLists();              //import display settings to create icons and ordering

            // Stays 0 until a version is extracted. Mimic ranges are compared against it.
            decimalVersionToExtract = 0;

            // Initialize Parameter Value Table

            /*Data from the DataSet needs to be stored as stings to be able to work and extract the contents wile creating the branches*/
            

            //create dataset that will store parameters and their values
            aboutDataSet = new DataSet();
            //create datatable that will store system information
            aboutDataTable = new DataTable();
            //add columns to datatable
            aboutDataTable.Columns.Add("Item");
            aboutDataTable.Columns.Add("Value");

            //create dataset that will store parameters and their values
            ds = new DataSet();
            //create datatable that will store parameters and their values
            dt = new DataTable();
            //add columns to datatable

            dt.Columns.Add("Parameter", typeof(string));
            // Column order must match the eight-item rows built in the extract handlers: name,
            // value, found flag, group, subgroup, default, match, copy group.
            dt.Columns.Add("Param Value", typeof(string));
            dt.Columns.Add("Reference In Excel Found", typeof(string));
            dt.Columns.Add("Group", typeof(string));
            dt.Columns.Add("SubGroup", typeof(string));

            dt.Columns.Add("Default Value", typeof(string));
            dt.Columns.Add("MatchesDefault", typeof(string));
            dt.Columns.Add("CopyGroup", typeof(string));

                //assign dataset with total data values to a form datagrid view
            dataGridView1.DataSource = dt;

            // Only the name and value columns stay visible in this grid. The whole table, all
            // columns included, is handed to the detailed viewer.
            dataGridView1.Columns[2].Visible = false;
            dataGridView1.Columns[3].Visible = false;
            dataGridView1.Columns[4].Visible = false;
            dataGridView1.Columns[5].Visible = false;
            dataGridView1.Columns[6].Visible = false;
            dataGridView1.Columns[7].Visible = false;

            //Determines if a search criteria should be done
            m_sqlConnectionConstants = new SQLConnectionConstants();
            allowSQLAccess = m_sqlConnectionConstants.isSqlAccessAllowed();

            //Determines if a search criteria should be done
            if (allowSQLAccess)
            { 
                EnableCompareCheck.Checked = true;
                m_sqlConnectionConstants.MakeSQLConnectionString();
                m_sqlConnectionString = m_sqlConnectionConstants.GetSQLServerConnectionString();
                populateBoilerModels();

                // Keeps compareGroup, which spans x 361 to 613, on the form: 622 as designed, more
                // once the controls are scaled for the font. 377 trims the form to the two left
                // group boxes.
                Width = compareGroup.Right + 9;
            }
            else
            {
                EnableCompareCheck.Checked = false;
                compareGroup.Enabled = false;
                compareGroup.Visible = false;
                Width = 377;
            }


            canDoCompareCheck = false;
            // Stays Neither until a radio button is checked; the radio handlers set BoilerModel or
            // Serial.
            comparisonMethodSelected = "Neither";
        }

        // ------------- functions ---------------
        #region METHODS
        public void createDictionaryEnum()
        {
            //this function creates a dictionary of the enum string and int value list from the enumStrings.ini file
            //The Enum string values map to the values in the parameters file and are used to access their string structure rather than their int structure
            //This strings are language translated and should be different for Japanese Nuro's than for International Nuro's

            string path = "EnumStringList.ini";                         //path storing the file to extract the files from
            string enumNameReadFromFile = "";                           //string to store the enum name read from the .ini file
            string readString ="";                                      //string to store each line and its contents from the .ini file
            string[] valuesSplit = new string[2];                       //string array to store the seperated values from string based on a delimiter
            
            // The relative file name resolves against the process working directory. A missing
            // file throws out of this method.
            using (StreamReader sr = new StreamReader(path))                //open the given file
            {

                while (!sr.EndOfStream)                                                     //loop while not the end of file
                {
                    readString = sr.ReadLine();                                             //store the value read from the file
                    // Any line containing '[' starts a new list. Its name is everything except the
                    // first and last character, so [ListA] gives ListA, and the ']' must be the
                    // last character.
                    if (readString.Contains("["))                                     //If adding new enum, check the name of the enum
                    {
                        enumNameReadFromFile = readString.Substring(1, (readString.Length - 2));        //read the substring of the enum name as the substring inside the brackets []
                    }
                    else                                                                    //else populate the array
                    {
                        // Every other line must be number=text. A line without '=', including a
                        // blank line, throws IndexOutOfRangeException. Text after a second '=' is
                        // dropped.
                        valuesSplit = readString.Split('=');                                              //split the each line of the file at the =
                        readString = enumNameReadFromFile + valuesSplit[0];                                   //append the enum value int to the end of the enum name to create an access for the dictionary value
                        enumValuesDictionaryFromIni.Add(readString, valuesSplit[1]);                                      //add the key and value to the dictionary
                    }
                }
            }   
        }
        
        /// <summary>
        /// Returns "" for a missing key, and callers treat "" as not found. A list entry whose text
        /// is empty therefore reads the same as a missing one.
        /// </summary>
        public string getValueEnumFromDictionary(string enumNameString)
        {
            //This function returns a single enum value from the enumValuesDictionaryFromIni Dicitonary
            
            //does the dictionary contain the asked for string
            if (enumValuesDictionaryFromIni.ContainsKey(enumNameString))
            {
                //return the string mapped to the string
                return enumValuesDictionaryFromIni[enumNameString];
            }

            //If the dictionary doesnt contain the asked for string, then return an empty string
            else
            {
                //return a blank string
                return "";
            }
        }

        public void createSubGroupLists()
        {
            // Each line of PKParams.ini needs at least ten ';'-separated fields: name key, display
            // name, group, subgroup, display order, enum list or NotEnumList, multiplier, mimic
            // source name or NA, earliest and latest mimic version. A shorter or blank line throws
            // IndexOutOfRangeException. A non-number in fields 4, 6, 8 or 9 throws
            // FormatException.
            string path = "PKParams.ini";
            string paramEnumName, paramName, group, subgroup;     //store fields read from .ini file (Parameter Enum, Parameter Name, Group, Sub group)
            int displayOrder;
            string enumListName;
            int multiplier;
            string mimicEnumName;
            decimal mimicRelease;
            decimal mimicRelease2;
            string readString = "";
            string[] valuesSplit = new string[2];                       //string array to store the seperated values from string based on a delimiter 

            using (StreamReader sr = new StreamReader(path))
            {
                while (!sr.EndOfStream)
                {
                    readString = sr.ReadLine();
                    valuesSplit = readString.Split(';');                                              //split the each line of the file at the ;
                    paramEnumName = valuesSplit[0];
                    paramName = valuesSplit[1];
                    group = valuesSplit[2];
                    // Group and subgroup get an upper-case first letter, so burner and Burner land
                    // in the same group. An empty group or subgroup field throws here.
                    group = group.ToUpper()[0] + group.Substring(1);
                    subgroup = valuesSplit[3];
                    subgroup = subgroup.ToUpper()[0] + subgroup.Substring(1);
                    displayOrder = Convert.ToInt32(valuesSplit[4]);
                    enumListName = valuesSplit[5];
                    multiplier = Convert.ToInt32(valuesSplit[6]);
                    mimicEnumName = valuesSplit[7];
                    mimicRelease = Convert.ToDecimal(valuesSplit[8]);
                    mimicRelease2 = Convert.ToDecimal(valuesSplit[9]);


                    //add to dictionary of enums for boiler params, ignore building of extraneous lists for file parsing
                    if (!boilerParamNameFromBoilerParamEnumName.ContainsKey(paramEnumName))               //if the dictionary doesnt contain the parameter key
                    {
                        //add the parameter key and parameter value entry to the addBoilerParamNameFromBoilerParamEnum and its corresponding text value
                        boilerParamNameFromBoilerParamEnumName.Add(paramEnumName, paramName);
                    }

                    //create new Parameter and add to list
                    ParameterReaderBoilerParameter myParameter;
                    // Only the literal NotEnumList marks a plain number. Any other text is taken
                    // as a list name in EnumStringList.ini.
                    if (enumListName != "NotEnumList")
                    {
                        myParameter = new ParameterReaderBoilerParameter(paramName, group, subgroup, displayOrder, true, enumListName, multiplier);
                    }
                    else
                    {
                        myParameter = new ParameterReaderBoilerParameter(paramName, group, subgroup, displayOrder, false, "", multiplier);
                    }

                    //add my parameter to a list that holds all parameters that exist in a monster list
                    myParameterList.Add(myParameter);
                    // mimicToSetValue maps a source parameter name to every parameter that copies
                    // its value. mimicToSetValueDetailed keeps the same grouping as display names.
                    if (mimicEnumName != "NA")
                    {
                        myParameter.setEarliestMimic(mimicRelease);
                        myParameter.setLatestMimic(mimicRelease2);
                        if (mimicToSetValue.ContainsKey(mimicEnumName))
                        {
                            mimicToSetValue[mimicEnumName].Add(myParameter);
                            mimicToSetValueDetailed[mimicEnumName].Add(myParameter.getName());
                        }
                        else
                        {
                            List<ParameterReaderBoilerParameter> tempList = new List<ParameterReaderBoilerParameter>();
                            tempList.Add(myParameter);
                            mimicToSetValue.Add(mimicEnumName, tempList);

                            List<string> tempListDetail = new List<string>();
                            tempListDetail.Add(myParameter.getName());
                            mimicToSetValueDetailed.Add(mimicEnumName, tempListDetail);
                        }
                    }

                    // groupButtons and subGroupButtons grow together in order of first appearance
                    // in the file. groupIndexDictionaryFromIni gives a group's position in
                    // subGroupButtons.
                    if (!groupButtons.Contains(group))
                    {
                        groupButtons.Add(group);
                        List<string> subGroupButtonsList = new List<string>();
                        subGroupButtonsList.Add(subgroup);
                        subGroupButtons.Add(subGroupButtonsList);
                        groupIndexDictionaryFromIni.Add(group, subGroupButtons.Count-1);
                    }
                    else if (!subGroupButtons[groupIndexDictionaryFromIni[group]].Contains(subgroup))
                    {
                        subGroupButtons[groupIndexDictionaryFromIni[group]].Add(subgroup);
                                
                    }

                    // Each group and subgroup pair owns one list, kept in display order.
                    if (!subGroupDictionaryFromIni.ContainsKey(group + subgroup))                //if the group dictionary does not contain the keys
                    {
                        //add a new list to the list of lists
                        //adding new list to the list of lists
                        List<ParameterReaderBoilerParameter> sublist = new List<ParameterReaderBoilerParameter>();
                        subGroupList.Add(sublist);
                        subGroupDictionaryFromIni.Add(group + subgroup, subGroupList.Last());
                        subGroupDictionaryFromIni[group + subgroup].Add(myParameter);
                        // parameterReferenceFromSubGroupDictionary points at the same object
                        // stored in the subgroup list, so a value set through either one is seen
                        // by both.
                        parameterReferenceFromSubGroupDictionary.Add(paramEnumName, subGroupDictionaryFromIni[group + subgroup].Last());
                    }
                    else if (displayOrder <= -999)
                    {
                        subGroupDictionaryFromIni[group + subgroup].Add(myParameter);
                        parameterReferenceFromSubGroupDictionary.Add(paramEnumName, subGroupDictionaryFromIni[group + subgroup].Last());
                    }
                    else
                    {
                        // Any other order is inserted before the first entry whose order is
                        // exactly -999 or larger than the new one, and appended otherwise. Equal
                        // orders keep file order. A list with orders 1, 3, -999 plus a new 2
                        // becomes 1, 2, 3, -999.
                        for (int i = 0; i < subGroupDictionaryFromIni[group + subgroup].Count; i++)
                        {
                            int compareVal = subGroupDictionaryFromIni[group + subgroup][i].getDisplayOrder();
                            
                            if (compareVal == -999)
                            {
                                subGroupDictionaryFromIni[group + subgroup].Insert(i, myParameter);
                                parameterReferenceFromSubGroupDictionary.Add(paramEnumName, subGroupDictionaryFromIni[group + subgroup][i]);
                                // Adding Count+5 pushes i past the end, so the loop ends after a
                                // single insert.
                                i = i + subGroupDictionaryFromIni[group + subgroup].Count+5;
                            }
                            else if (compareVal > displayOrder)
                            {
                                subGroupDictionaryFromIni[group + subgroup].Insert(i, myParameter);
                                parameterReferenceFromSubGroupDictionary.Add(paramEnumName, subGroupDictionaryFromIni[group + subgroup][i]);
                                i = i + subGroupDictionaryFromIni[group + subgroup].Count+5;
                            }
                            else if (i == (subGroupDictionaryFromIni[group + subgroup].Count -1))
                            {
                                subGroupDictionaryFromIni[group + subgroup].Add(myParameter);
                                parameterReferenceFromSubGroupDictionary.Add(paramEnumName, subGroupDictionaryFromIni[group + subgroup].Last());
                                i = i + subGroupDictionaryFromIni[group + subgroup].Count+5;
                            }
                        }
                    }
                }
            }
        }
        #endregion

        // ---------------- Button Click Events -------------------
        #region BUTTONCLICKS

        private void UnZipOpenParamBtn_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();

            dialog.FileName = "";
            dialog.FilterIndex = 2;
            dialog.Filter = "Parameter Files | *.pkparams";
            dialog.RestoreDirectory = true;

            //the code will not execute until a yes, no or cancel button has been pressed
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                // Opening a .pkparams file takes two stages. 7za unpacks it into AppPath, then
                // unpacks the inner archive that is named after the file without its extension.
                fileOpened = dialog.SafeFileName;
                Process process = new Process();
                string directory = "\"" + UserSettings.AppPath + "\"";
                // 7za switches: x extracts with paths, -y answers yes to every prompt so existing
                // files are overwritten, and -o sets the output folder with no space before it.
                string args = "x -y \"" + dialog.FileName + "\" -o" + directory;
                // Clears AppPath first, so folders and About.infolist from an earlier file are
                // neither listed nor shown.
                deleteFolders();

                //arguements to be used when extracting
                process.StartInfo.FileName = "7za";
                process.StartInfo.Arguments = args;
                process.StartInfo.CreateNoWindow = true;
                process.StartInfo.UseShellExecute = false;
                process.StartInfo.RedirectStandardInput = true;
                process.StartInfo.RedirectStandardOutput = true;
                process.StartInfo.RedirectStandardError = true;
                process.Start();

                string output = "";
                string error = "";
                //if there is any data in the outputs, read it and store it so it can be inspected inly(if errors ocurr)
                while (process.StandardOutput.Peek() >= 0)
                {
                    output += process.StandardOutput.ReadLine();
                }

                while (process.StandardError.Peek() >= 0)
                {
                    error += process.StandardError.ReadLine();
                }

                process.WaitForExit(6000);
                process.Close();

                // deleteFolders left only folders whose path contains ErrorLog, so a V1.00 or
                // V2.00 folder found here came out of the outer archive. It is removed before the
                // inner archive is unpacked.
                String delete = Path.Combine(UserSettings.AppPath, "V1.00");
                if (Directory.Exists(delete)) //See if the file already exists (and so can be deleted)
                {
                    error = "";
                    // rmdir /s removes the whole tree and /q skips the confirmation prompt.
                    // Anything written to standard error is shown to the user.
                    args = "/C rmdir /q /s \"" + delete + "\"";

                    //arguements to be used when deleting
                    process.StartInfo.FileName = "cmd.exe";
                    process.StartInfo.Arguments = args;
                    process.Start();
                    while (process.StandardError.Peek() >= 0)
                    {
                        error += process.StandardError.ReadLine();
                    }
                    if ((error != ""))
                    {
                        MessageBox.Show(error);
                    }

                    process.WaitForExit(); //Wait for deletion to happen
                    process.Close();
                }

                delete = Path.Combine(UserSettings.AppPath, "V2.00");
                if (Directory.Exists(delete)) //See if the file already exists (and so can be deleted)
                {
                    error = "";
                    args = "/C rmdir /q /s \"" + delete + "\"";

                    //arguements to be used when deleting
                    process.StartInfo.FileName = "cmd.exe";
                    process.StartInfo.Arguments = args;
                    process.Start();
                    while (process.StandardError.Peek() >= 0)
                    {
                        error += process.StandardError.ReadLine();
                    }
                    if ((error != ""))
                    {
                        MessageBox.Show(error);
                    }

                    process.WaitForExit(); //Wait for deletion to happen
                    process.Close();
                }

                // Drops the 9 characters of .pkparams: Unit.pkparams gives Unit, the name of the
                // inner archive extracted next.
                String trimmed = dialog.SafeFileName.Substring(0, (dialog.SafeFileName.Length - 9));
                args = "x -y \"" + Path.Combine(UserSettings.AppPath, trimmed) + "\" -o" + directory;
                process.StartInfo.FileName = "7za";
                process.StartInfo.Arguments = args;
                process.Start();

                error = "";
                output = "";
                //if there is any data in the outputs, read it and store it so it can be inspected inly(if errors ocurr)
                while(process.StandardOutput.Peek() >= 0)
                    {
                    output += process.StandardOutput.ReadLine();
                    }

                while (process.StandardError.Peek() >= 0)
                {
                    error += process.StandardError.ReadLine();
                }

                process.WaitForExit(2000);
                process.Close();

                // Lists the version folders, then picks one and reads About.infolist.
                populateFolderVersion();
                selectDefaults(false);
            }
        }

        /// <summary>
        /// This function Deletes previous folders and definitions and resets the list of folders
        /// </summary>
        private void deleteFolders()
        {
            //reset list
            versionComboBox.Items.Clear();
            versionDirectories.Clear();

            // Every subfolder of AppPath is deleted with its contents unless its full path
            // contains ErrorLog. If AppPath itself contains that text, nothing is deleted.
            string[] destFolders = Directory.GetDirectories(UserSettings.AppPath);          //get an array of folder full directory paths

            //go through the array and delete each folder, unless it is the ErrorLog folder
            foreach (string folderPath in destFolders)
            {
                if (!folderPath.Contains("ErrorLog"))
                {
                    if (Directory.Exists(folderPath))
                    {
                        Directory.Delete(folderPath, true);
                    }
                }

            }
            // About.infolist is removed as well, because its presence later decides whether system
            // information is read.
            if(File.Exists(Path.Combine(UserSettings.AppPath, "About.infolist")))
            {
                File.Delete(Path.Combine(UserSettings.AppPath, "About.infolist"));
            }
        }

        /// <summary>
        /// This function fills the version list with the extracted folders that contain parameter files
        /// </summary>
        private void populateFolderVersion()
        {
            //reset list
            versionComboBox.Items.Clear();
            versionDirectories.Clear();

            string[] destFolders = Directory.GetDirectories(UserSettings.AppPath);          //get an array of folder full directory paths

            //go through the array and get the file associated wiith the folder
            foreach (string folderPath in destFolders)
            {
                // A folder counts as a version when any file path in it contains .param.
                string[] allfiles = Directory.GetFiles(folderPath);
                Boolean isValidFile = false;
                foreach (string s in allfiles)
                {
                    if (s.Contains(".param"))
                    {
                        isValidFile = true;
                    }
                }
                if (isValidFile)
                {
                    // The label is the last five characters of the folder path, so folders must be
                    // named like V2.28. versionDirectories stays index-aligned with the combo
                    // items, so SelectedIndex picks the folder.
                    versionComboBox.Items.Add(folderPath.Substring((folderPath.Length - 5), 5));  //add the software version strig (last 5 digits of length)
                    versionDirectories.Add(folderPath);                                         //add the file path to the list of directories
                }

            }
            // With no usable folder, a placeholder item is listed and extraction is blocked.
            if (versionComboBox.Items.Count == 0)            
            {
                versionComboBox.Items.Add("File Corrupted");
                MessageBox.Show("No Viable Files Were found. Please Try Opening file Again. If problem Persists request a new parameter File");
                ExtractButton.Enabled = false;
            }
            else
            {
                ExtractButton.Enabled = true;
            }
            
        }

        
        
        /// <summary>
        /// Selects Combo box default version and auto populates the old data boxes to match what is in the about screen
        /// </summary>
        private void selectDefaults(bool isSimple)
        {
            // Clears everything the previous file set: info rows, serial texts, model and the
            // compare flag.
            aboutDataTable.Clear();
            String V1 = "";
            nuroSerialNumberText = "";
            boilerModelText = "";
            serialNumberText = "";
            canDoCompareCheck = false;

            object[] rowData = new object[2];

            if (File.Exists(Path.Combine(UserSettings.AppPath, "About.infolist")))
            {
                // Any exception while reading ends the read with no message, and the info viewer
                // is not shown. Examples are a line without '=' or a line too short for the
                // substrings. Values read before the failure are kept.
                try
                {
                    String line = "";
                    using (StreamReader sr = new StreamReader(Path.Combine(UserSettings.AppPath, "About.infolist")))
                    {
                        while (!sr.EndOfStream)  
                        {
                            line = sr.ReadLine();
                            if (!String.IsNullOrWhiteSpace(line))
                            {
                                //split lines here
                                String[] lines = line.Split('=');
                                // Each non-blank line is Item=Value. Only the part before a second
                                // '=' is kept as the value.
                                rowData = new object[2] { lines[0], lines[1] };
                                aboutDataTable.Rows.Add(rowData);
                                
                                // The serial is the last 17 characters of the whole line and the
                                // version the last 9, such as V02.60.05. A shorter line throws.
                                if (lines[0] == "NUROSerial")
                                {
                                    nuroSerialNumberText = line.Substring(line.Length - 17, 17);
                                }
                                else if (lines[0] == "NUROSoftwareVersion")
                                {
                                    V1 = line.Substring(line.Length - 9, 9);
                                }
                            }
                        }

                        PKParameterSystemInfoViewer aboutDataSetViewer = new PKParameterSystemInfoViewer(aboutDataTable);
                        aboutDataSetViewer.Show();
                    }
                }
                catch
                {
                    
                }
                
            }
            else
            {
                
                // Without About.infolist no version or serial is known. The last version folder is
                // chosen and no database lookup runs.
                MessageBox.Show("NOTE* - NDoes Not Contain General Boiler System Information, Boiler must be running older Nuro Software");
                 
            }

            //If the v1 has any data in it do stuff
            if (V1 != "")
            {
                //find the highest version listing from about file in known version dictionary
                String selectIndex = "";
                // A known version selects the combo item equal to its mapped label. If no item
                // matches, nothing is selected, because populateFolderVersion cleared the list.
                if (knownVersions.TryGetValue(V1, out selectIndex))
                {
                    //go through the list of versions available
                    for (int i = 0; i < versionComboBox.Items.Count; i++)
                        if (selectIndex == versionComboBox.GetItemText(versionComboBox.Items[i]))       //if the versin numbers match
                        {
                            versionComboBox.SelectedIndex = i;                                          //select the version number
                        }                    
                }
                else
                {
                    MessageBox.Show("Reader is not Up to Date for Nuro Software. Lastest Version being used & some Data may be incorrect or missing until updated");
                    // An unknown version falls back to the last item.
                    versionComboBox.SelectedIndex = versionComboBox.Items.Count - 1;                        //select the last version number (highest in list)
                    
                }
            }
            else
            {
                versionComboBox.SelectedIndex = versionComboBox.Items.Count - 1;                        //select the last version number (highest in list)
            }


            // Access is checked again for every file, not only at start-up.
            allowSQLAccess = m_sqlConnectionConstants.isSqlAccessAllowed();

            // The database lookup needs the controller serial read from About.infolist.
            if (allowSQLAccess && nuroSerialNumberText != "")
            {
                retrieveBoilerInformation(nuroSerialNumberText, ref serialNumberText, ref boilerModelText);

                // With ManualSQLBox checked, the user's own serial and model choices are left
                // untouched.
                if(!ManualSQLBox.Checked)
                {
                    if (serialNumberText != "")
                    {
                        SerialBox.Text = serialNumberText;
                        // A serial found in the database selects the serial method; otherwise the
                        // model method is selected.
                        SerialRadioBtn.Checked = true;
                    }
                    else
                    {
                        SerialRadioBtn.Checked = false;
                        ModelRadioBtn.Checked = true;
                    }

                    if (boilerModelText != "")
                    {
                        // A model text that is not in ModelBox gives IndexOf -1, which clears the
                        // selection.
                        ModelBox.SelectedIndex = ModelBox.Items.IndexOf(boilerModelText);
                    }
                    else
                    {
                        ModelRadioBtn.Checked = false;
                    }
                }
            }
            
        }

        /// <summary>
        /// This method opens a param file and sorts its contents into objects to render
        /// </summary>

        private void parseParameterFiles(string filePath, List<byte> mybytes)
        {
            // Reads one extracted .param file as a series of records and stores each recognised
            // value on its parameter. Each record is a type code, a name and, for types 3 and 4, a
            // four-byte value. mybytes must hold the bytes of this same file, because positions
            // found in the char view below are used to index it.
            FileStream fs = new FileStream(filePath, FileMode.Open);                    //stream the parameter file

            if (fs != null)                                                                                         //if the file streamer opened something
            {
                // insidePackage is the text between the last ParameterCopyGroup and the first
                // .param in the path. For ParameterCopyGroupX.param it is X. It is stored as the
                // copy group of every parameter set from this file.
                int start = filePath.LastIndexOf("ParameterCopyGroup") + "ParameterCopyGroup".Length;
                int stop = filePath.IndexOf(".param");
                string insidePackage = filePath.Substring(start, stop- start);

                ASCIIEncoding ascii = new ASCIIEncoding();

                List<char> cb = new List<char>();
                //read through the parameter file in binary until you reach the end of the file
                using (BinaryReader reader = new BinaryReader(fs, System.Text.Encoding.ASCII))
                {
                    while (reader.BaseStream.Position < reader.BaseStream.Length)
                    {
                        cb.Add(reader.ReadChar());
                        cb = new List<char>();
                        cb = (ascii.GetString(mybytes.ToArray()).ToList());
                    }
                }

                // cb now holds mybytes decoded as ASCII, one char per byte, so an index into cb is
                // the same index into mybytes. Bytes above 0x7F become '?' in cb, which is why the
                // four value bytes further down are read from mybytes and not from cb.
                List<int> zeroPositions = new List<int>();
                int zeroSequence = 0;

                // Only the recorded positions are used afterwards. The scan stops once two are
                // found, and the record walk starts from the second one.
                for(int i = 4; i < cb.Count-2; i++)
                {
                    if(cb[i] == 0)
                        if(cb[i++] == 0)
                            if(cb[i++] == 0)
                            {
                                zeroPositions.Add(i-2);
                                zeroSequence++;
                            }

                    if (zeroSequence >= 2)
                    { i = i + cb.Count; }
                }

                int intVal = 0;                                                                         //integer to store value read that stands
                int strLenth = 0;                                                                       //integer to store the length of the incoming string that is then read
                string strVal = "";                                                                     //string to store combined string together from enum readings

                // At least two positions must have been recorded here. With fewer,
                // zeroPositions[1] throws ArgumentOutOfRangeException.
                int i2 = zeroPositions[1]-1;
                while (i2 < cb.Count)                                                           //while less than the total length of the characters
                {
                    // Record layout read from i2: the type code is at i2 and the name length in
                    // bytes at i2+4. After that comes one name character every second byte, so a
                    // length of 8 gives 4 characters.
                    intVal = cb[i2];
                    strLenth = cb[i2 = i2+4];

                    for (int j2 = 0; j2 < strLenth; j2 = j2 + 2)
                    {
                        if ((i2 + 2) < cb.Count)
                        {strVal += cb[i2 = i2 + 2];}
                        else
                        {
                            int val = cb.Count - i2;
                            if (val == 2)
                            {
                                val = 1;
                                strVal = strVal + cb[i2+val];
                                i2 += 2;
                            }
                            
                        }
                    }
                    // Type 3 is handled as an integer parameter and type 4 as an enum (string
                    // list) parameter. Other types only move past the name.
                    if ((intVal == 3) || (intVal == 4))
                    {int i, j, holder =0;
                        List<int> intList = new List<int>();
                        // Each of the next four bytes is split into a high and a low nibble, most
                        // significant byte first, giving eight hex digits in intList.
                        int sVal = mybytes[i2 = i2 + 1];
                        holder = sVal % 16;
                        j = (sVal - holder) / 16;
                        intList.Add(j);
                        intList.Add(holder);

                        sVal = mybytes[i2 = i2 + 1];
                        holder = sVal % 16;
                        j = (sVal - holder) / 16;
                        intList.Add(j);
                        intList.Add(holder);

                        sVal = mybytes[i2 = i2 + 1];
                        holder = sVal % 16;
                        j = (sVal - holder) / 16;
                        intList.Add(j);
                        intList.Add(holder);

                        sVal = mybytes[i2 = i2 + 1];
                        holder = sVal % 16;
                        j = (sVal - holder) / 16;
                        intList.Add(j);
                        intList.Add(holder);

                        // The digits are summed as a base-16 number. Bytes 00 00 01 2C give
                        // nibbles 0,0,0,0,0,1,2,C, so total = 1*256 + 2*16 + 12 = 300. The sum
                        // wraps in unchecked int arithmetic, so a first byte of 0x80 or more
                        // yields the four bytes read as a signed big-endian int; FF FF FF FF gives
                        // -1.
                        int k = (intList.Count - 1);
                        int total = 0;
                        for (i = 0; i < intList.Count; i++)
                        {
                            total = total + (int)Math.Pow(16, k) * intList[i];
                            k--;
                        }
                        switch (intVal)
                        {
                            case 3:
                                // The name read from the file must equal field 0 of a PKParams.ini
                                // line to be found here.
                                if (parameterReferenceFromSubGroupDictionary.ContainsKey(strVal))
                                {
                                    parameterReferenceFromSubGroupDictionary[strVal].setValue(total.ToString(), false);
                                    parameterReferenceFromSubGroupDictionary[strVal].setCopyGroup(insidePackage);
                                    // Parameters that name this one as their mimic source take the
                                    // same value. This happens only when the selected version lies
                                    // inside their inclusive earliest-to-latest range: with
                                    // version 2.28, a range of 2.20 to 2.28 applies and 2.10 to
                                    // 2.27 does not.
                                    if (mimicToSetValue.ContainsKey(strVal))
                                    {
                                        foreach (ParameterReaderBoilerParameter p in mimicToSetValue[strVal])
                                        {
                                            if(decimalVersionToExtract >= p.getEarliestMimic() && decimalVersionToExtract <= p.getLatestMimic())
                                            {
                                                p.setValue(parameterReferenceFromSubGroupDictionary[strVal].getValue(), true);
                                                p.setCopyGroup(insidePackage);
                                            }
                                        }
                                    }
                                }
                                else
                                    {
                                    MessageBox.Show("No Settings Entry For Integer Param" + strVal + "\n Value: " + total.ToString());
                                }
                                break;
                            case 4:
                                if (parameterReferenceFromSubGroupDictionary.ContainsKey(strVal))
                                {
                                    // An enum value is shown as its text from EnumStringList.ini,
                                    // looked up by list name plus number: list ListA with value 2
                                    // gives key ListA2. When there is no list name or no text for
                                    // the number, the number itself is stored.
                                    String enumListName = parameterReferenceFromSubGroupDictionary[strVal].getEnumListName();
                                    if (enumListName != "")
                                    {
                                        if (getValueEnumFromDictionary(enumListName + total.ToString()) != "")
                                        {
                                            parameterReferenceFromSubGroupDictionary[strVal].setValue(getValueEnumFromDictionary(enumListName + total.ToString()), false);
                                            parameterReferenceFromSubGroupDictionary[strVal].setEnumListName(enumListName);
                                            parameterReferenceFromSubGroupDictionary[strVal].setCopyGroup(insidePackage);
                                        }
                                        else
                                        {
                                            MessageBox.Show("Update Needed for Parameter Reader" + strVal + "\nValue Read Does Not have a Defined Text Association in Settings File\nInteger Value will be used as representation of String Value");
                                            parameterReferenceFromSubGroupDictionary[strVal].setValue(total.ToString(), false);
                                        }
                                    }
                                    else
                                    {
                                        MessageBox.Show("Update Needed for Parameter Reader" + strVal + "\nValue Read Does Not have a Defined Association in Settings File\nInteger Value will be used as representation of String Value");
                                        parameterReferenceFromSubGroupDictionary[strVal].setValue(total.ToString(), false);
                                    }

                                    // Mimics copy the already converted text, not the raw number.
                                    if (mimicToSetValue.ContainsKey(strVal))
                                    {
                                        foreach (ParameterReaderBoilerParameter p in mimicToSetValue[strVal])
                                        {
                                            if (decimalVersionToExtract >= p.getEarliestMimic() && decimalVersionToExtract <= p.getLatestMimic())
                                            {
                                                p.setValue(parameterReferenceFromSubGroupDictionary[strVal].getValue(), false);
                                                p.setCopyGroup(insidePackage);
                                            }
                                        }
                                    }

                                }
                                else
                                {
                                    // Unknown enum names that contain HidePump are passed over
                                    // without a message.
                                    if (!strVal.Contains("HidePump"))
                                    {
                                        MessageBox.Show("No Settings Entry For StringList Param" + strVal + "\n Value: " + total.ToString());
                                    }

                                }
                                break;
                        }

                        

                    }
            
                    // Moves three positions past the last byte read and treats that as the next
                    // record's type code. Types other than 3 and 4 read no value bytes before this
                    // step.
                    i2 = i2 + 3;                                                                      //reset to the next section
                    strVal = "";                                                                      //reset string value
                }
			}

            fs.Close();
            fs.Dispose();
        }

        /// <summary>
        /// This function is called when the extract button is clicked in the second column of panes. 
        /// It will ask the user to select a folder that contains the param files and will put all of the params, mimics and copied params into the form based vallues for viewing.
        /// when complete it will close this form
        /// </summary>
        private void ExtractButton_Click(object sender, EventArgs e)
        {
            // Removes rows from an earlier extraction; the viewer receives this same table.
            dt.Clear();

            //make sure the user has selected a version to extract from the drop down box provided
            if ((versionComboBox.SelectedIndex >= 0) && (versionComboBox.SelectedIndex <= versionComboBox.Items.Count - 1))
            {
                // versionDirectories is index-aligned with the combo items.
                versionToExtract = versionDirectories[versionComboBox.SelectedIndex];                                         //set the version to extract based on the index number selected in the box

                //reset variables
                boilerParamNameFromBoilerParamEnumName = new Dictionary<string, string>();                      //create dictionary to store values of boilerParamNames and their associated Enum
                mimicToSetValueDetailed = new Dictionary<string, List<string>>();
                enumValuesDictionaryFromIni = new Dictionary<string, string>();                               //create dictionary to store values of enum_Number.Value and enum_Number.Name
                groupIndexDictionaryFromIni = new Dictionary<string, int>();                                  //create dictionary to store values of group and subgroup names as key and value as int of the index of parameters (that exist on the file) 
                subGroupDictionaryFromIni = new Dictionary<string, List<ParameterReaderBoilerParameter>>();           //create dictionary to store group and sub group names as key and value as a list of parameters (that exist on the file)
                mimicToSetValue = new Dictionary<string, List<ParameterReaderBoilerParameter>>();                  //create dictionary to store group and sub group names as key and value as a list of parameters (that exist on the file)
                parameterReferenceFromSubGroupDictionary = new Dictionary<string, ParameterReaderBoilerParameter>();         //create dictionary to store group and sub group names as key and value as a list of parameters (that exist on the file)
                subGroupList = new List<List<ParameterReaderBoilerParameter>>();                        //initialize lists of subgroup lists that will storing subgroup lists for referencing
                buttonGroups = new List<ButtonStorageGroups>();                                         //initialize parent groups that have no parameters
                groupButtons = new List<string>();                                                      //initialize groups that have no parameters
                subGroupButtons = new List<List<string>>();                                             //initialize 2d lists of all subgroup buttons wwith no parameters
                parameterReaderBoilerParameterRows = new List<object[]>();                                              //initialize list that will store boilerPArameters that have values

                createDictionaryEnum();             //import enum values from file
                createSubGroupLists();              //import display settings to create buttons and ordering
                // Takes the last four characters of the folder path, so ...\V2.28 gives 2.28. It
                // must be set before extractFiles because mimic ranges are checked while parsing.
                decimalVersionToExtract = Convert.ToDecimal(versionToExtract.Substring(versionToExtract.Length-4, 4));

                // Lets the form repaint between the long steps.
                Application.DoEvents();

                extractFiles();                   //populate datagrid view of the form with values from the extracted files

                Application.DoEvents();

                object[] rowData = new object[7];
                Boolean incrementGroup = false;
                Boolean incrementSubGroup = false;
                List<string> discardedGroups = new List<string>();
                List<string> discardedSubGroups = new List<string>();
                canDoCompareCheck = false;
                // Defaults are fetched after the file values and before rows are built, so each
                // row carries value, default and match together.
                if (EnableCompareCheck.Checked && comparisonMethodSelected != "Neither")
                {
                    if(comparisonMethodSelected == "Serial")
                    {
                        compareBasedSerialNumber();
                    }

                    // A failed serial lookup falls back to the model. Checking ModelRadioBtn fires
                    // its handler, which sets comparisonMethodSelected to BoilerModel for later
                    // runs and for the viewer.
                    if(!canDoCompareCheck || comparisonMethodSelected == "BoilerModel")
                    {
                        ModelRadioBtn.Checked = true;
                        compareBasedBoilerModel();
                    }
                }

                List<int> subGroupIndex = new List<int>();

                // Only parameters with a non-empty value become rows. A subgroup or group with
                // none is recorded for removal, so the viewer gets no empty buttons.
                foreach (string eg in groupButtons)
                {
                    incrementGroup = false;
                    foreach (string eg2 in subGroupButtons[groupIndexDictionaryFromIni[eg]])
                    {
                        incrementSubGroup = false;
                        foreach (ParameterReaderBoilerParameter p in subGroupDictionaryFromIni[eg + eg2])
                        {
                            if (p.getValue() != "")
                            {
                                // Eight items in dt column order; the third item is always True.
                                rowData = new object[8] { p.getName(), p.getValue(), true.ToString(), p.getGroup(), p.getSubgroup(), p.getSqlValue(), p.getDoesSqlMatch(), p.getCopyGroup() };
                                parameterReaderBoilerParameterRows.Add(rowData);
                                incrementSubGroup = true;
                                incrementGroup = true;
                            }
                        }
                        if(!incrementSubGroup)
                        {
                            discardedSubGroups.Add(eg2);
                            // subGroupIndex grows together with discardedSubGroups, so entry aa
                            // holds the group position for discardedSubGroups[aa]. The entries are
                            // walked from the last, so a group list removed below leaves the
                            // positions of the earlier entries as they were.
                            subGroupIndex.Add(groupIndexDictionaryFromIni[eg]);
                        }
                    }
                    if (!incrementGroup)
                    {
                        discardedGroups.Add(eg);

                    }
                }

                foreach (object[] o in parameterReaderBoilerParameterRows)
                {
                    this.dt.Rows.Add(o);                //pass them into the data grid on the form
                }

                for (int aa = discardedSubGroups.Count - 1; aa >= 0; aa--)
                {
                    int aa2 = subGroupButtons[subGroupIndex[aa]].IndexOf(discardedSubGroups[aa]);
                    if(aa2 >=0)
                    {
                        subGroupButtons[subGroupIndex[aa]].RemoveAt(aa2);
                        if(subGroupButtons[subGroupIndex[aa]].Count == 0)
                        {
                            subGroupButtons.RemoveAt(subGroupIndex[aa]);
                        }
                    }
                }
                
                for (int aa = 0; aa < discardedGroups.Count; aa++)
                {
                    groupButtons.RemoveAt(groupButtons.IndexOf(discardedGroups[aa]));
                }

                // The viewer receives the pruned button lists, the selected version label and the
                // compare outcome.
                PKParameterReaderDetailedViewer openDetailedParameters = new PKParameterReaderDetailedViewer(dt, groupButtons, subGroupButtons, versionComboBox.SelectedItem.ToString(), canDoCompareCheck, comparisonMethodSelected, nuroSerialNumberText, serialNumberText, boilerModelText, fileOpened);                      //new form, pass it the table and the list of group buttons and subgroup buttons
                openDetailedParameters.Show();        //show that form
            }
            else
            {
                MessageBox.Show("Select Valid Version To Open In Second Half");
            }

        }

		/// <summary>
		/// This function will look through the selected version directory for filenames that contain .param.
        /// It then calls the parse parameter files function for each file that is not numbered
		/// </summary>
        private void extractFiles()
        {
            // versionToExtract holds a folder path here, not a version label.
            string[] files = Directory.GetFiles(versionToExtract);
            Application.DoEvents();
            foreach (string file in files)
            {
                
                if (file.Contains(".param"))                //if the extracted folder contains a .param file
                {
                    int filenum;
                    // Tests the character just before .param. Name.param is parsed, while
                    // Name1.param is skipped because its Length-7 character is a digit.
                    bool isfile = int.TryParse((file.Substring(file.Length - 7, 1)), out filenum);
                    if (isfile == false)
                    {
                        List<byte> tbl2 = new List<byte>();
                        // The file is read twice, once here as bytes and once inside
                        // parseParameterFiles, and both reads must see the same contents.
                        tbl2 = parseByteList(file);
                        parseParameterFiles(file, tbl2);                     //parse the byte strings in said file
                    }
                }
            }
        }

        private List<byte> parseByteList(string filePath)
        {
            List<byte> tbl = new List<byte>();
            FileStream fs = new FileStream(filePath, FileMode.Open);                    //stream the parameter file
            if (fs != null)                                                             //if the file streamer opened something
            {
                //read through the parameter file in binary until you reach the end of the file
                using (BinaryReader reader = new BinaryReader(fs))
                {
                    while (reader.BaseStream.Position < reader.BaseStream.Length)
                    {

                        tbl.Add(reader.ReadByte());
                    }
                }
            }

            fs.Close();
            fs.Dispose();
            return tbl;
        }

        /// <summary>
        /// This method copys a given directory
        /// </summary>
		/// <param name="sourceDirName"></param>
		/// <param name="destDirName"></param>
		/// <param name="copySubDirs"></param>
		/// <exception cref="DirectoryNotFoundException"></exception>
		private static void DirectoryCopy(string sourceDirName, string destDirName, bool copySubDirs)
        {
            // Copies a folder's files into destDirName, creating the folder if needed, and copies
            // its subfolders too when copySubDirs is true.
            DirectoryInfo dir = new DirectoryInfo(sourceDirName);
            DirectoryInfo[] dirs = dir.GetDirectories();


            //make sure the directory exists by checkin the source file directory
            if (!dir.Exists)
            {
                throw new DirectoryNotFoundException(
                    "Source directory does not exist or could not be found: "
                    + sourceDirName);
            }

            // If the destination directory doesn't exist, create it.
            if (!Directory.Exists(destDirName))
            {
                Directory.CreateDirectory(destDirName);
            }




            // Get the file contents of the directory to copy.
            FileInfo[] files = dir.GetFiles();
            // Files are copied without overwrite, so an existing file of the same name in
            // destDirName throws IOException.
            foreach (FileInfo file in files)                //cycle thru each file in the directory
            {
                // Create the path to the new copy of the file.
                string temppath = Path.Combine(destDirName, file.Name);


                // Copy the file.
                file.CopyTo(temppath, false);
                List<byte> tbl = new List<byte>();

                // A copied file whose path contains Never is patched in place. Bytes 0 to 123 and
                // everything from offset 128 on are kept, and bytes 124 to 127 are replaced by
                // newVal. For a file of at least 128 bytes the length does not change. The source
                // file is only read.
                if (temppath.Contains("Never"))
                {
                    //check hex values "Flame Detector Never" in a .param file
                    /*00BD252F­02**00000F95­03**FFFD0923
                    FLAME_DETECTORNEVER
                    00BD2530­03**00000F96­03**FFFD0922
                    FLAME_DETECTORPECIAL */

                    FileStream fs = new FileStream(temppath, FileMode.Open);                    //stream the parameter file
                    if (fs != null)                                                             //if the file streamer opened something
                    {
                        //read through the parameter file in binary until you reach the end of the file
                        using (BinaryReader reader = new BinaryReader(fs))
                        {
                            byte[] firstPartArray = reader.ReadBytes(124);
                            foreach (byte val in firstPartArray)
                            {
                                tbl.Add(val);
                            }

                            byte[] newVal = { 0, 189, 37, 3 };
                            foreach (byte val in newVal)
                            {
                                tbl.Add(val);
                            }

                            // These four bytes are read only to skip them.
                            firstPartArray = reader.ReadBytes(4);
                            while (reader.BaseStream.Position < reader.BaseStream.Length)       //when the reader reaches the end of the file, save the arguments into the  array of bytes thats being stored to be written and left over file
                            {
                                tbl.Add(reader.ReadByte());
                            }
                        }
                    }
                    fs.Close();
                    fs.Dispose();
                    // FileMode.Create truncates the copy before the patched bytes are written
                    // back.
                    FileStream fs2 = new FileStream(temppath, FileMode.Create);                 //Write to and create the file
                    if (fs2 != null)                                                            //if the file stream isn't broken
                    {
                        using (BinaryWriter writer = new BinaryWriter(fs2))                     //write to the file the array of bytes in the tbl variable
                        {
                            writer.Write(tbl.ToArray());
                        }
                    }
                }
            }

            // If copying subdirectories, copy them and their contents to new location.
            if (copySubDirs)
            {
                foreach (DirectoryInfo subdir in dirs)
                {
                    string temppath = Path.Combine(destDirName, subdir.Name);
                    DirectoryCopy(subdir.FullName, temppath, copySubDirs);
                }
            }
        }

        private void SimpleExtractView_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();

            dialog.FileName = "";
            dialog.FilterIndex = 2;
            dialog.Filter = "Parameter Files | *.pkparams";
            dialog.RestoreDirectory = true;

            //the code will not execute until a yes, no or cancel button has been pressed
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                // fileOpened keeps only the file name, which is passed to the detailed viewer.
                fileOpened = dialog.SafeFileName;
                openParameterFile(dialog.FileName);
                
            }
        }

        private void button3_Click(object sender, EventArgs e)
        {

        }
        #endregion

        /// <summary>
        /// This function will extract a parameter file and display the general system information stored in it.
        /// It will open a file dialogue and prompt the user to navigate to the file to open and extract from
        /// </summary>
        private void viewGeneralInfo_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();

            dialog.FileName = "";
            dialog.FilterIndex = 2;
            dialog.Filter = "Parameter Files | *.pkparams";
            dialog.RestoreDirectory = true;

            //the code will not execute until a yes, no or cancel button has been pressed
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                fileOpened = dialog.SafeFileName;
                // Same two-stage extraction as UnZipOpenParamBtn_Click; only the argument passed
                // to selectDefaults differs.
                Process process = new Process();
                string directory = "\"" + UserSettings.AppPath + "\"";
                string args = "x -y \"" + dialog.FileName + "\" -o" + directory;
                deleteFolders();

                //arguements to be used when extracting
                process.StartInfo.FileName = "7za";
                process.StartInfo.Arguments = args;
                process.StartInfo.CreateNoWindow = true;
                process.StartInfo.UseShellExecute = false;
                process.StartInfo.RedirectStandardInput = true;
                process.StartInfo.RedirectStandardOutput = true;
                process.StartInfo.RedirectStandardError = true;
                process.Start();

                string output = "";
                string error = "";
                //if there is any data in the outputs, read it and store it so it can be inspected inly(if errors ocurr)
                while (process.StandardOutput.Peek() >= 0)
                {
                    output += process.StandardOutput.ReadLine();
                }

                while (process.StandardError.Peek() >= 0)
                {
                    error += process.StandardError.ReadLine();
                }

                process.WaitForExit(6000);
                process.Close();

                String delete = Path.Combine(UserSettings.AppPath, "V1.00");
                if (Directory.Exists(delete)) //See if the file already exists (and so can be deleted)
                {
                    error = "";
                    args = "/C rmdir /q /s \"" + delete + "\"";

                    //arguements to be used when deleting
                    process.StartInfo.FileName = "cmd.exe";
                    process.StartInfo.Arguments = args;
                    process.Start();
                    while (process.StandardError.Peek() >= 0)
                    {
                        error += process.StandardError.ReadLine();
                    }
                    if ((error != ""))
                    {
                        MessageBox.Show(error);
                    }

                    process.WaitForExit(); //Wait for deletion to happen
                    process.Close();
                }

                delete = Path.Combine(UserSettings.AppPath, "V2.00");
                if (Directory.Exists(delete)) //See if the file already exists (and so can be deleted)
                {
                    error = "";
                    args = "/C rmdir /q /s \"" + delete + "\"";

                    //arguements to be used when deleting
                    process.StartInfo.FileName = "cmd.exe";
                    process.StartInfo.Arguments = args;
                    process.Start();
                    while (process.StandardError.Peek() >= 0)
                    {
                        error += process.StandardError.ReadLine();
                    }
                    if ((error != ""))
                    {
                        MessageBox.Show(error);
                    }

                    process.WaitForExit(); //Wait for deletion to happen
                    process.Close();
                }

                String folderName = (dialog.SafeFileName.Substring(0, (dialog.SafeFileName.Length - 9)));
                args = "x -y \"" + Path.Combine(UserSettings.AppPath, folderName) + "\" -o" + directory;

                process.StartInfo.FileName = "7za";
                process.StartInfo.Arguments = args;
                process.Start();

                error = "";
                output = "";
                //if there is any data in the outputs, read it and store it so it can be inspected inly(if errors ocurr)
                while (process.StandardOutput.Peek() >= 0)
                {
                    output += process.StandardOutput.ReadLine();
                }

                while (process.StandardError.Peek() >= 0)
                {
                    error += process.StandardError.ReadLine();
                }

                process.WaitForExit(2000);
                process.Close();

                populateFolderVersion();
                selectDefaults(true);
            }
        }

        private void ExtractAndViewHelp_Click(object sender, EventArgs e)
        {
            MessageBox.Show("This will extract and display all parameters for the given file.\n\n" +
                            "File Dialog Box Will Open. Use this to Navigate to Usb or Location of Parameter File ending in .pkparams.\n\n" +
                            "Select and Open to extract File into Viewer.\n\nThis will also search for the info about the boiler And display available information from the Nuro it was exported from and and display it in a pop-up.\n\n" +
                            "Will Open a second Pop-up with the extracted parameters.\n\n" +
                            "There is a possiblity of additional Pop-ups for any parameters read that are not stored in file as it will not show up in the viewer list; message paramsupport@tools.example with these parameters so he can Update the Parameter files.",
                            "Extract and View Latest Parameter File Help");
        }

        private void ViewGeneralInfoHelp_Click(object sender, EventArgs e)
        {
            MessageBox.Show("This will extract and display all available information about the nuro and sola from the parameter help file selected.\n\n" +
                            "File Dialog Box Will Open. Use this to Navigate to Usb or Location of Parameter File ending in .pkparams.\n\n" +
                            "Attempts to open a list of information that would be displayed on the Nuro's about Screen that the parameters were taken from",
                            "General Information Help");
        }

        private void ExtractAndUploadHelp_Click(object sender, EventArgs e)
        {
            MessageBox.Show("Extracts and Uploads Parameters from a given file and uploads them to a connected simulator.\n\n" +
                            "If you do not know or unsure how to do this please contact paramsupport@tools.example\n\n" +
                            "File Dialog Box Will Open. Use this to Navigate to Usb or Location of Parameter File ending in .pkparams.\n\n" +
                            "This will Automatically create a backup of the current parameters (It will ask if you have a back-up already) and then ask you if you want to make a copy of the current parameters on the Simulator. This is advised incase something goes wrong, as you can then revert back to it's current state.\n\n" +
                            "This will connect to the IP Address of the specified simulator and push every single parameter file contained within the specified .pkparams File.\n\n" +
                            "This will over-write the flame detect if it is UV SCANNER to ensure the simulator will be able to start firing.",
                            "Extract and Upload Help");
        }

        private void RevertHelp_Click(object sender, EventArgs e)
        {
            MessageBox.Show("Will search if backup Parameters are stored on the Simulator at the IP address listed (internal to SOLNEVO only).\n\n" +
                            "If parameters are found it will revert to those parameters and erase the current parameters set.",
                            "Revert Help");
        }

        private void ChangeIPAddressHelp_Click(object sender, EventArgs e)
        {
            MessageBox.Show("Changes Address of location that will attempt to push all parameters thru.\n\n" +
                            "Default IP will be displayed upon starting.\n\n" +
                            "If you need to know your simulators address please contact paramsupport@tools.example asking for it, please include the Display Serial Number from the Nuro's About screen of the specified Simulator.",
                            "IP Address Change Help");
        }

		/// <summary>
		/// This method opens a given file, deletes the other parameter files in its folder if it exists, and reads its contents
		/// </summary>
		/// <param name="path"></param>
        public void openParameterFile(String path)
        {
            // Extracts as UnZipOpenParamBtn_Click does, then runs the same steps as
            // ExtractButton_Click for the version that selectDefaults picked.
            fileOpened = Path.GetFileName(path);
            Process process = new Process();
            string directory = "\"" + UserSettings.AppPath + "\"";
            string args = "x -y \"" + path + "\" -o" + directory;
            deleteFolders();


            //arguements to be used when extracting
            process.StartInfo.FileName = "7za";
            process.StartInfo.Arguments = args;
            process.StartInfo.CreateNoWindow = true;
            process.StartInfo.UseShellExecute = false;
            process.StartInfo.RedirectStandardInput = true;
            process.StartInfo.RedirectStandardOutput = true;
            process.StartInfo.RedirectStandardError = true;
            process.Start();

            string output = "";
            string error = "";
            //if there is any data in the outputs, read it and store it so it can be inspected inly(if errors ocurr)
            while (process.StandardOutput.Peek() >= 0)
            {
                output += process.StandardOutput.ReadLine();
            }

            while (process.StandardError.Peek() >= 0)
            {
                error += process.StandardError.ReadLine();
            }

            process.WaitForExit(6000);
            process.Close();

            //try to remove a V1.00 if an older version b no longer needed so as not to clutter folder
            String delete = Path.Combine(UserSettings.AppPath, "V1.00");
            if (Directory.Exists(delete)) //See if the file already exists (and so can be deleted)
            {
                error = "";
                args = "/C rmdir /q /s \"" + delete + "\"";

                //arguements to be used when deleting
                process.StartInfo.FileName = "cmd.exe";
                process.StartInfo.Arguments = args;
                process.Start();
                while (process.StandardError.Peek() >= 0)
                {
                    error += process.StandardError.ReadLine();
                }
                if ((error != ""))
                {
                    MessageBox.Show(error);
                }

                process.WaitForExit(); //Wait for deletion to happen
                process.Close();
            }

            //try to remove a V2.00 if an older version b no longer needed so as not to clutter folder
            delete = Path.Combine(UserSettings.AppPath, "V2.00");
            if (Directory.Exists(delete)) //See if the file already exists (and so can be deleted)
            {
                error = "";
                args = "/C rmdir /q /s \"" + delete + "\"";

                //arguements to be used when deleting
                process.StartInfo.FileName = "cmd.exe";
                process.StartInfo.Arguments = args;
                process.Start();
                while (process.StandardError.Peek() >= 0)
                {
                    error += process.StandardError.ReadLine();
                }
                if ((error != ""))
                {
                    MessageBox.Show(error);
                }

                process.WaitForExit(); //Wait for deletion to happen
                process.Close();
            }

            //create and define the file name and save it to the default directory based off of the selected file from the combobox
            String folderName = Path.GetFileName(path).Substring(0, (Path.GetFileName(path).Length - 9));
            args = "x -y \"" + Path.Combine(UserSettings.AppPath, folderName) + "\" -o" + directory;

            process.StartInfo.FileName = "7za";
            process.StartInfo.Arguments = args;
            process.Start();

            error = "";
            output = "";
            //if there is any data in the outputs, read it and store it so it can be inspected inly(if errors ocurr)
            while (process.StandardOutput.Peek() >= 0)
            {
                output += process.StandardOutput.ReadLine();
            }

            while (process.StandardError.Peek() >= 0)
            {
                error += process.StandardError.ReadLine();
            }

            process.WaitForExit(2000);
            process.Close();

            populateFolderVersion();
            selectDefaults(true);

            // canDoCompareCheck is not reset here because selectDefaults has just set it to false.
            dt.Clear();
            //make sure the user has selected a version to extract from the drop down box provided
            // populateFolderVersion disables ExtractButton when no version folder was found, and
            // that blocks this extraction as it blocks the button.
            if (ExtractButton.Enabled && (versionComboBox.SelectedIndex >= 0) && (versionComboBox.SelectedIndex <= versionComboBox.Items.Count - 1))
            {
                versionToExtract = versionDirectories[versionComboBox.SelectedIndex];                                         //set the version to extract based on the index number selected in the box

                //reset variables
                boilerParamNameFromBoilerParamEnumName = new Dictionary<string, string>();                      //create dictionary to store values of boilerParamNames and their associated Enum
                mimicToSetValueDetailed = new Dictionary<string, List<string>>();
                enumValuesDictionaryFromIni = new Dictionary<string, string>();                               //create dictionary to store values of enum_Number.Value and enum_Number.Name
                groupIndexDictionaryFromIni = new Dictionary<string, int>();                                  //create dictionary to store values of group and subgroup names as key and value as int of the index of parameters (that exist on the file) 
                subGroupDictionaryFromIni = new Dictionary<string, List<ParameterReaderBoilerParameter>>();           //create dictionary to store group and sub group names as key and value as a list of parameters (that exist on the file)
                mimicToSetValue = new Dictionary<string, List<ParameterReaderBoilerParameter>>();                  //create dictionary to store group and sub group names as key and value as a list of parameters (that exist on the file)
                parameterReferenceFromSubGroupDictionary = new Dictionary<string, ParameterReaderBoilerParameter>();         //create dictionary to store group and sub group names as key and value as a list of parameters (that exist on the file)
                subGroupList = new List<List<ParameterReaderBoilerParameter>>();                        //initialize lists of subgroup lists that will storing subgroup lists for referencing
                buttonGroups = new List<ButtonStorageGroups>();                                         //initialize parent groups that have no parameters
                groupButtons = new List<string>();                                                      //initialize groups that have no parameters
                subGroupButtons = new List<List<string>>();                                             //initialize 2d lists of all subgroup buttons wwith no parameters
                parameterReaderBoilerParameterRows = new List<object[]>();                                              //initialize list that will store boilerPArameters that have values

                createDictionaryEnum();             //import enum values from file
                createSubGroupLists();              //import display settings to create buttons and ordering
                // Must be set before extractFiles, as in ExtractButton_Click.
                decimalVersionToExtract = Convert.ToDecimal(versionToExtract.Substring(versionToExtract.Length - 4, 4));

                Application.DoEvents();
                Application.DoEvents();
                extractFiles();                   //populate datagrid view of the form with values from the extracted files

                Application.DoEvents();

                object[] rowData = new object[7];
                Boolean incrementGroup = false;
                Boolean incrementSubGroup = false;
                List<string> discardedGroups = new List<string>();
                List<string> discardedSubGroups = new List<string>();

                if (EnableCompareCheck.Checked && comparisonMethodSelected != "Neither")
                {
                    if (comparisonMethodSelected == "Serial")
                    {
                        compareBasedSerialNumber();
                    }

                    if (!canDoCompareCheck || comparisonMethodSelected == "BoilerModel")
                    {
                        ModelRadioBtn.Checked = true;
                        compareBasedBoilerModel();
                    }
                }

                List<int> subGroupIndex = new List<int>();

                foreach (string eg in groupButtons)
                {
                    incrementGroup = false;
                    foreach (string eg2 in subGroupButtons[groupIndexDictionaryFromIni[eg]])
                    {
                        incrementSubGroup = false;
                        foreach (ParameterReaderBoilerParameter p in subGroupDictionaryFromIni[eg + eg2])
                        {
                            if (p.getValue() != "")
                            {
                                rowData = new object[8] { p.getName(), p.getValue(), true.ToString(), p.getGroup(), p.getSubgroup(), p.getSqlValue(), p.getDoesSqlMatch(), p.getCopyGroup() };
                                parameterReaderBoilerParameterRows.Add(rowData);
                                incrementSubGroup = true;
                                incrementGroup = true;

                            }
                        }
                        if (!incrementSubGroup)
                        {
                            discardedSubGroups.Add(eg2);
                            subGroupIndex.Add(groupIndexDictionaryFromIni[eg]);
                        }

                    }
                    if (!incrementGroup)
                    {
                        discardedGroups.Add(eg);

                    }
                }

                foreach (object[] o in parameterReaderBoilerParameterRows)
                {
                    this.dt.Rows.Add(o);                //pass them into the data grid on the form
                }

                for (int aa = discardedSubGroups.Count - 1; aa >= 0; aa--)
                {
                    int aa2 = subGroupButtons[subGroupIndex[aa]].IndexOf(discardedSubGroups[aa]);
                    if (aa2 >= 0)
                    {
                        subGroupButtons[subGroupIndex[aa]].RemoveAt(aa2);
                        if (subGroupButtons[subGroupIndex[aa]].Count == 0)
                        {
                            subGroupButtons.RemoveAt(subGroupIndex[aa]);
                        }
                    }
                }

                for (int aa = 0; aa < discardedGroups.Count; aa++)
                {
                    groupButtons.RemoveAt(groupButtons.IndexOf(discardedGroups[aa]));
                }

                PKParameterReaderDetailedViewer openDetailedParameters = new PKParameterReaderDetailedViewer(dt, groupButtons, subGroupButtons, versionComboBox.SelectedItem.ToString(), canDoCompareCheck, comparisonMethodSelected, nuroSerialNumberText, serialNumberText, boilerModelText, fileOpened);                      //new form, pass it the table and the list of group buttons and subgroup buttons
                openDetailedParameters.Show();        //show that form
            }
            else
            {
                MessageBox.Show("Select Valid Version To Open In Second Half");
            }

            
        }

 

        private void PKParameterReader_Load(object sender, EventArgs e)
        {
            createHelp();
        }

        /// <summary>
        /// This method is called when the form is opened to create tool-tips for every button on the form, for user help and instruction
        /// </summary>
        private void createHelp()
        {
            //create appropriate HelpTooltips for the behavior of buttonsss
            buttonTooltip.SetToolTip(SimpleExtractView, "View current parameters from a *.pkparams file");
            buttonTooltip.SetToolTip(viewGeneralButton, "View hardware and software information from a *.pkparams file");
            buttonTooltip.SetToolTip(unZipParameterButton, "View historical parameter settings on older software versions");
            buttonTooltip.SetToolTip(ExtractButton, "View parameters of selected version");
        }

        private void retrieveBoilerInformation(String nuroSerial, ref string serialNumber, ref string boilerModel)
        {
            // Looks up the boiler serial and model for a controller serial. Because of the inner
            // joins, only units whose model has a Nuro_Parameters row are found.
            String query1j = " SELECT Top 1 Data_Unit_Info.BoilerSerialNumber, Boiler_Models.BoilerModelText FROM Data_Unit_Nuro_Serials INNER JOIN ";
            query1j += "Data_Unit_Info On Data_Unit_Nuro_Serials.BoilerSerialIndex = ";
            query1j += "Data_Unit_Info.BoilerSerialIndex ";
            query1j += "INNER JOIN Boiler_Models ON Data_Unit_Info.BoilerModelIndex = Boiler_Models.BoilerModelIndex ";
            query1j += "INNER JOIN Nuro_Parameters ON Data_Unit_Info.BoilerModelIndex = Nuro_Parameters.BoilerModelIndex ";
            // LIKE treats % and _ in the serial as wildcards. TOP 1 has no ORDER BY, so with
            // several matches any one of them may come back.
            query1j += "Where (Data_Unit_Nuro_Serials.NuroSerial Like @nuroSerial)";

            m_sqlConnectionConstants.MakeSQLConnectionString();
            string connectionJ = m_sqlConnectionConstants.ReturnSQLConnectionString();

            using (SqlConnection scJ = new SqlConnection(connectionJ))
            {
                Application.DoEvents();
                // Open failures are ignored; the state check below decides what happens.
                try { scJ.Open(); }
                catch (Exception)
                {
                }

                if (scJ.State == ConnectionState.Open)
                {

                    SqlCommand myCommandj = scJ.CreateCommand();
                    myCommandj.CommandType = CommandType.Text;
                    myCommandj.CommandText = query1j;
                    myCommandj.Parameters.AddWithValue("@nuroSerial", nuroSerial);

                    SqlDataReader myReaderj = myCommandj.ExecuteReader();


                    try
                    {
                        // With no row, the ref arguments keep what the caller passed in, which
                        // selectDefaults cleared to "".
                        while (myReaderj.Read())
                        {
                            if (myReaderj.HasRows)
                            {
                                serialNumber = myReaderj.GetValue(0).ToString();
                                boilerModel = myReaderj.GetValue(1).ToString();
                            }
                        }
                    }
                    catch (Exception)
                    {
                        MessageBox.Show("Error Generating Nuro Boiler Mdoels");
                    }



                }
                else
                {
                    MessageBox.Show("Could Not Connect to SQL Server");
                }

            }
        }



        private void populateBoilerModels()
        {
            allowSQLAccess = m_sqlConnectionConstants.isSqlAccessAllowed();

            if (allowSQLAccess)
            {
                ModelBox.Items.Clear();
                // Index 0 is a placeholder. The compare methods and checkParamBoxEnabled treat
                // index 0 as no model chosen.
                ModelBox.Items.Add("Please Select A Model");
                String query1j = "SELECT DISTINCT ";
                query1j += "Boiler_Models.BoilerModelText ";
                query1j += "FROM Data_Unit_Info INNER JOIN ";
                query1j += "Boiler_Models ON Data_Unit_Info.BoilerModelIndex = Boiler_Models.BoilerModelIndex ";
                query1j += "INNER JOIN Nuro_Parameters ON Data_Unit_Info.BoilerModelIndex = Nuro_Parameters.BoilerModelIndex ";
                // Only models with at least one Nuro_Parameters row are listed.
                query1j += "ORDER BY BoilerModelText ASC";

                m_sqlConnectionConstants.MakeSQLConnectionString();
                string connectionJ = m_sqlConnectionConstants.ReturnSQLConnectionString();

                using (SqlConnection scJ = new SqlConnection(connectionJ))
                {
                    Application.DoEvents();
                    try { scJ.Open(); }
                    catch (Exception) { }

                    if (scJ.State == ConnectionState.Open)
                    {

                        SqlCommand myCommandj = scJ.CreateCommand();
                        myCommandj.CommandType = CommandType.Text;
                        myCommandj.CommandText = query1j;

                        SqlDataReader myReaderj = myCommandj.ExecuteReader();


                        try
                        {
                            while (myReaderj.Read())
                            {
                                if (myReaderj.HasRows)
                                {
                                    ModelBox.Items.Add(myReaderj.GetValue(0).ToString());
                                }
                            }
                        }
                        catch (Exception)
                        {
                            MessageBox.Show("Error Generating Nuro Boiler Models");
                            ModelBox.Items.Clear();
                            ModelBox.Items.Add("Boiller Models Error: 1E");
                        }



                    }
                    else
                    {
                        ModelBox.Items.Clear();
                        // The box keeps an entry, so that selecting index 0 below still works.
                        ModelBox.Items.Add("Boiller Models Error: 1E");
                        MessageBox.Show("Boiller Models Error: 1E");
                    }

                }
            }
            else
            {
                ModelBox.Items.Clear();
                ModelBox.Items.Add("Database Disabled");
            }
            ModelBox.SelectedIndex = 0;


        }

        public void compareBasedBoilerModel()
        {
            // Fills each parameter's default (SQL) value from the newest revision for the chosen
            // model. canDoCompareCheck ends true only when at least one row came back. Any
            // exception, including having no selected item, leaves it false.
            try
            {
                //populate the string to use to search if the boiller model values
                if ((ModelBox.SelectedItem.ToString() != "") && (ModelBox.SelectedItem.ToString() != "Please Select A Model") && (ModelBox.SelectedIndex != 0))
                {
                    boilerModelText = ModelBox.SelectedItem.ToString();
                    //get all parameter names that exist for a given model and their values into a table




                    DataTable table;
                    int returnCode = -1;
                    table = new DataTable();
                    table.Clear();

                    String query1 = "SELECT Nuro_Parameters.* FROM Boiler_Models INNER JOIN Nuro_Parameters ON Boiler_Models.BoilerModelIndex = Nuro_Parameters.BoilerModelIndex ";
                    // Rows come newest RevisionDate first, so row 0 is the newest revision. LIKE
                    // lets % and _ in the model text act as wildcards.
                    query1 += "Where (Boiler_Models.BoilerModelText Like @boilerModel)  ORDER BY RevisionDate DESC";

                    m_sqlConnectionConstants.MakeSQLConnectionString();
                    string connection = m_sqlConnectionConstants.ReturnSQLConnectionString();

                    using (SqlConnection sc = new SqlConnection(connection))
                    {
                        Application.DoEvents();
                        try { sc.Open(); }
                        catch (Exception)
                        {
                        }

                        if (sc.State == ConnectionState.Open)
                        {
                            try
                            {
                                SqlCommand myCommand = sc.CreateCommand();
                                myCommand.CommandType = CommandType.Text;
                                myCommand.CommandText = query1;
                                myCommand.Parameters.AddWithValue("@boilerModel", ModelBox.SelectedItem.ToString());

                                SqlDataAdapter adapter = new SqlDataAdapter();
                                adapter.SelectCommand = myCommand;
                                adapter.Fill(table);

                                if (table.Rows.Count >= 1)
                                {
                                    returnCode = 0;  //this row is 0 is to be used when constructing the new labels
                                }
                                else
                                {
                                    MessageBox.Show("No Results were found for Specified Model Type, Please Inform Engineering");
                                }
                            }
                            catch
                            {
                                MessageBox.Show("SQl Query Failed, Unable to Compare Components");
                            }


                        }
                        else
                        {
                            MessageBox.Show("Unable To Connect To SQL");
                        }

                        if (returnCode == 0)
                        {
                            // Columns 0 to 2 of Nuro_Parameters are skipped. From column 3 on, a
                            // column is used only when its name equals a field 0 name from
                            // PKParams.ini; other columns are ignored.
                            for (int i = 3; i < table.Columns.Count; i++)
                            {
                                string temp = table.Columns[i].ColumnName;
                                if (parameterReferenceFromSubGroupDictionary.ContainsKey(temp))
                                {
                                    if (parameterReferenceFromSubGroupDictionary[temp].getEnumListName() != "")
                                    {
                                        // Enum columns are turned into text the same way as file
                                        // values, so the default is stored in the same form as the
                                        // value read from the file.
                                        if (getValueEnumFromDictionary(parameterReferenceFromSubGroupDictionary[temp].getEnumListName() + table.Rows[returnCode][i].ToString()) != "")
                                        {
                                            parameterReferenceFromSubGroupDictionary[temp].setSQLValue(getValueEnumFromDictionary(parameterReferenceFromSubGroupDictionary[temp].getEnumListName() + table.Rows[returnCode][i].ToString()));
                                        }
                                        else if (table.Rows[returnCode][i].ToString() == "")
                                        {
                                            // A NULL cell reads as "" through ToString and is
                                            // stored as Null Value. This applies only to enum
                                            // columns.
                                            parameterReferenceFromSubGroupDictionary[temp].setSQLValue("Null Value");
                                        }
                                        else
                                        {
                                            MessageBox.Show("Update Needed for Parameter Reader" + temp + "\nDefault Val Value Does Not have a Defined Text Aociation in Settings File\nInteger Value will be used as representation of String Value");
                                            parameterReferenceFromSubGroupDictionary[temp].setSQLValue(table.Rows[returnCode][i].ToString());
                                        }
                                    }
                                    else
                                    {
                                        parameterReferenceFromSubGroupDictionary[temp].setSQLValue(table.Rows[returnCode][i].ToString());
                                    }

                                    // Mimics receive the source default under the same version
                                    // range rule as file values.
                                    if (mimicToSetValue.ContainsKey(temp))
                                    {
                                        foreach (ParameterReaderBoilerParameter p in mimicToSetValue[temp])
                                        {
                                            if (decimalVersionToExtract >= p.getEarliestMimic() && decimalVersionToExtract <= p.getLatestMimic())
                                            {
                                                p.setSQLValue(parameterReferenceFromSubGroupDictionary[temp].getSqlValue());
                                            }
                                        }
                                    }

                                }
                            }
                            canDoCompareCheck = true;
                        }
                        else
                        {
                            canDoCompareCheck = false;
                        }

                    }

                }
                else
                {
                    canDoCompareCheck = false;
                }
            }
            catch (Exception)
            {
                canDoCompareCheck = false;
            }

        }

        public void extractParamValuesSoloBoiler()
        {
            // Runs the same query as compareBasedBoilerModel, but writes the defaults as the
            // parameter values themselves. This lets the viewer show a model's defaults with no
            // file loaded.
            try
            {
                if ((ModelBox.SelectedItem.ToString() != "") && (ModelBox.SelectedItem.ToString() != "Please Select A Model") && (ModelBox.SelectedIndex != 0))
                {
                    boilerModelText = ModelBox.SelectedItem.ToString();
                    DataTable table;
                    int returnCode = -1;
                    table = new DataTable();
                    table.Clear();

                    String query1 = "SELECT Nuro_Parameters.* FROM Boiler_Models INNER JOIN Nuro_Parameters ON Boiler_Models.BoilerModelIndex = Nuro_Parameters.BoilerModelIndex ";
                    query1 += "Where (Boiler_Models.BoilerModelText Like @boilerModel)  ORDER BY RevisionDate DESC";

                    m_sqlConnectionConstants.MakeSQLConnectionString();
                    string connection = m_sqlConnectionConstants.ReturnSQLConnectionString();

                    using (SqlConnection sc = new SqlConnection(connection))
                    {
                        Application.DoEvents();
                        try { sc.Open(); }
                        catch (Exception)
                        {
                        }

                        if (sc.State == ConnectionState.Open)
                        {
                            try
                            {
                                SqlCommand myCommand = sc.CreateCommand();
                                myCommand.CommandType = CommandType.Text;
                                myCommand.CommandText = query1;
                                myCommand.Parameters.AddWithValue("@boilerModel", ModelBox.SelectedItem.ToString());

                                SqlDataAdapter adapter = new SqlDataAdapter();
                                adapter.SelectCommand = myCommand;
                                adapter.Fill(table);

                                if (table.Rows.Count >= 1)
                                {
                                    returnCode = 0;  //this row is 0 is to be used when constructing the new labels
                                }
                                else
                                {
                                    MessageBox.Show("No Results were found for Specified Model Type, Please Inform Engineering");
                                }
                            }
                            catch
                            {
                                MessageBox.Show("SQl Query Failed, Unable to Compare Components");
                            }


                        }
                        else
                        {
                            MessageBox.Show("Unable To Connect To SQL");
                        }

                        if (returnCode == 0)
                        {
                            for (int i = 3; i < table.Columns.Count; i++)
                            {
                                string temp = table.Columns[i].ColumnName;
                                if (parameterReferenceFromSubGroupDictionary.ContainsKey(temp))
                                {
                                    if (parameterReferenceFromSubGroupDictionary[temp].getEnumListName() != "")
                                    {
                                        if (getValueEnumFromDictionary(parameterReferenceFromSubGroupDictionary[temp].getEnumListName() + table.Rows[returnCode][i].ToString()) != "")
                                        {
                                            parameterReferenceFromSubGroupDictionary[temp].setValue(getValueEnumFromDictionary(parameterReferenceFromSubGroupDictionary[temp].getEnumListName() + table.Rows[returnCode][i].ToString()), false);
                                        }
                                        else if (table.Rows[returnCode][i].ToString() == "")
                                        {
                                            parameterReferenceFromSubGroupDictionary[temp].setValue("Null Value", false);
                                        }
                                        else
                                        {
                                            MessageBox.Show("Update Needed for Parameter Reader" + temp + "\nDefault Value Does Not have a Defined Text Aociation in Settings File\nInteger Value will be used as representation of String Value");
                                            parameterReferenceFromSubGroupDictionary[temp].setValue(table.Rows[returnCode][i].ToString(), false);
                                        }
                                    }
                                    else
                                    {
                                        parameterReferenceFromSubGroupDictionary[temp].setValue(table.Rows[returnCode][i].ToString(), false);
                                    }

                                    if (mimicToSetValue.ContainsKey(temp))
                                    {
                                        foreach (ParameterReaderBoilerParameter p in mimicToSetValue[temp])
                                        {
                                            if (decimalVersionToExtract >= p.getEarliestMimic() && decimalVersionToExtract <= p.getLatestMimic())
                                            {
                                                p.setValue(parameterReferenceFromSubGroupDictionary[temp].getValue(), false);
                                            }
                                        }
                                    }

                                }

                            }
                            canDoCompareCheck = true;
                        }
                        else
                        {
                            canDoCompareCheck = false;
                        }

                    }

                }
                else
                {
                    canDoCompareCheck = false;
                }
            }
            catch (Exception)
            {
                canDoCompareCheck = false;
            }

        }

        public void extractParamValuesSoloSerial()
        {
            // Looks up defaults by boiler serial and writes them as parameter values.
            // compareBasedSerialNumber differs only in storing them with setSQLValue.
            DataTable table;
            string serialNumberSelected = "";
            table = new DataTable();
            table.Clear();
            // These two columns are added first; Fill appends the Nuro_Parameters columns after
            // them.
            table.Columns.Add("BoilerSerialNumber", typeof(string));
            table.Columns.Add("BoilerModelText", typeof(string));

            String query1 = "SELECT Data_Unit_Info.BoilerSerialNumber, ";
            query1 += "Boiler_Models.BoilerModelText, Nuro_Parameters.* ";
            query1 += "FROM Data_Unit_Info INNER JOIN ";
            query1 += "Boiler_Models ON Data_Unit_Info.BoilerModelIndex = Boiler_Models.BoilerModelIndex ";
            query1 += "INNER JOIN Nuro_Parameters ON Data_Unit_Info.BoilerModelIndex = Nuro_Parameters.BoilerModelIndex ";
            query1 += "Where (Data_Unit_Info.BoilerSerialNumber Like @serialNumber";
            query1 += ") ORDER BY RevisionDate DESC";

            m_sqlConnectionConstants.MakeSQLConnectionString();
            string connection = m_sqlConnectionConstants.ReturnSQLConnectionString();

            using (SqlConnection sc = new SqlConnection(connection))
            {
                Application.DoEvents();
                try { sc.Open(); }
                catch (Exception)
                {
                }

                if (sc.State == ConnectionState.Open)
                {
                    try
                    {
                        SqlCommand myCommand = sc.CreateCommand();
                        myCommand.CommandType = CommandType.Text;
                        myCommand.CommandText = query1;
                        // A * typed by the user becomes the SQL % wildcard, so 12* matches every
                        // serial that starts with 12.
                        myCommand.Parameters.AddWithValue("@serialNumber", SerialBox.Text.ToString().Replace('*', '%'));

                        SqlDataAdapter adapter = new SqlDataAdapter();
                        adapter.SelectCommand = myCommand;
                        adapter.Fill(table);

                        // Several rows can be revisions of one unit, ordered newest first. The
                        // picker opens only when some row differs from row 0 in both serial and
                        // model; otherwise row 0's serial is used.
                        if (table.Rows.Count > 1)
                        {
                            serialNumberSelected = table.Rows[0][0].ToString();
                            string modelTex = table.Rows[0][1].ToString();

                            bool multipleModels = false;

                            for(int i = 1; i < table.Rows.Count; i++)
                            {
                                if (serialNumberSelected != table.Rows[i][0].ToString() && modelTex != table.Rows[i][1].ToString())
                                {
                                    multipleModels = true;
                                    i = i + table.Rows.Count;
                                }
                            }

                            if(multipleModels)
                            {
                                using (SerialModelSelect nuroListSeial = new SerialModelSelect(table))
                                {
                                    DialogResult result = nuroListSeial.ShowDialog();
                                    if (result == DialogResult.OK)
                                    {
                                        serialNumberSelected = nuroListSeial.mySerialNumber;
                                        canDoCompareCheck = true;
                                    }
                                    else
                                    {
                                        serialNumberSelected = "";
                                        canDoCompareCheck = false;
                                    }
                                }
                            }
                            else
                            {
                                canDoCompareCheck = true;
                            }
                        }
                        else if (table.Rows.Count == 1)
                        {
                            serialNumberSelected = table.Rows[0][0].ToString();
                            canDoCompareCheck = true;
                        }
                        else
                        {
                            MessageBox.Show("No Results Returned for Boiler Serial Number, Unable To retrieve default parameters by Serial Number.");
                            canDoCompareCheck = false;
                            // Each failure path returns with canDoCompareCheck false, so the
                            // caller falls back to the model lookup.
                            return;
                        }
                    }
                    catch (Exception)
                    {
                        MessageBox.Show("SQl Query Failed, Unable to Compare Components");
                        canDoCompareCheck = false;
                        return;
                    }
                }
                else
                {
                    MessageBox.Show("Couldn't Connect To SQL Server");
                    canDoCompareCheck = false;
                    return;
                }

                if (canDoCompareCheck)
                {
                    int returnCode = -1;
                    // The first row for the chosen serial is its newest revision.
                    for (int j = 0; j < table.Rows.Count; j++)
                    {
                        if(table.Rows[j][0].ToString() == serialNumberSelected)
                        {
                            returnCode = j;
                            j = j + table.Rows.Count;
                        }
                    }


                    if(returnCode < table.Rows.Count)
                    {
                        // Five leading columns are skipped: the two selected first plus
                        // Nuro_Parameters columns 0 to 2, the same three that the model query
                        // skips.
                        for (int i = 5; i < table.Columns.Count; i++)
                        {
                            string temp = table.Columns[i].ColumnName;
                            if (parameterReferenceFromSubGroupDictionary.ContainsKey(temp))
                            {
                                if (parameterReferenceFromSubGroupDictionary[temp].getEnumListName() != "")
                                {
                                    if (getValueEnumFromDictionary(parameterReferenceFromSubGroupDictionary[temp].getEnumListName() + table.Rows[returnCode][i].ToString()) != "")
                                    {
                                        parameterReferenceFromSubGroupDictionary[temp].setValue(getValueEnumFromDictionary(parameterReferenceFromSubGroupDictionary[temp].getEnumListName() + table.Rows[returnCode][i].ToString()), false);
                                    }
                                    else
                                    {
                                        parameterReferenceFromSubGroupDictionary[temp].setValue(table.Rows[returnCode][i].ToString(), false);
                                    }
                                }
                                else
                                {
                                    parameterReferenceFromSubGroupDictionary[temp].setValue(table.Rows[returnCode][i].ToString(), false);
                                }

                                if (mimicToSetValue.ContainsKey(temp))
                                {
                                    foreach (ParameterReaderBoilerParameter p in mimicToSetValue[temp])
                                    {
                                        if (decimalVersionToExtract >= p.getEarliestMimic() && decimalVersionToExtract <= p.getLatestMimic())
                                        {
                                            p.setValue(parameterReferenceFromSubGroupDictionary[temp].getValue(), false);
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        MessageBox.Show("An Unknown Error Has Occured, please Inform Engineering");
                        canDoCompareCheck = false;
                    }
                    
                }
            }

        }

        public void compareBasedSerialNumber()
        {
            DataTable table;
            string serialNumberSelected = "";
            table = new DataTable();
            table.Clear();
            table.Columns.Add("BoilerSerialNumber", typeof(string));
            table.Columns.Add("BoilerModelText", typeof(string));

            String query1 = "SELECT Data_Unit_Info.BoilerSerialNumber, ";
            query1 += "Boiler_Models.BoilerModelText, Nuro_Parameters.* ";
            query1 += "FROM Data_Unit_Info INNER JOIN ";
            query1 += "Boiler_Models ON Data_Unit_Info.BoilerModelIndex = Boiler_Models.BoilerModelIndex ";
            query1 += "INNER JOIN Nuro_Parameters ON Data_Unit_Info.BoilerModelIndex = Nuro_Parameters.BoilerModelIndex ";
            query1 += "Where (Data_Unit_Info.BoilerSerialNumber Like @serialNumber";
            query1 += ") ORDER BY RevisionDate DESC";

            m_sqlConnectionConstants.MakeSQLConnectionString();
            string connection = m_sqlConnectionConstants.ReturnSQLConnectionString();

            using (SqlConnection sc = new SqlConnection(connection))
            {
                Application.DoEvents();
                try { sc.Open(); }
                catch (Exception)
                {
                }

                if (sc.State == ConnectionState.Open)
                {
                    try
                    {
                        SqlCommand myCommand = sc.CreateCommand();
                        myCommand.CommandType = CommandType.Text;
                        myCommand.CommandText = query1;
                        // Same serial lookup as extractParamValuesSoloSerial, including the * to %
                        // replacement.
                        myCommand.Parameters.AddWithValue("@serialNumber", SerialBox.Text.ToString().Replace('*', '%'));

                        SqlDataAdapter adapter = new SqlDataAdapter();
                        adapter.SelectCommand = myCommand;
                        adapter.Fill(table);

                        if (table.Rows.Count > 1)
                        {
                            serialNumberSelected = table.Rows[0][0].ToString();
                            string modelTex = table.Rows[0][1].ToString();

                            bool multipleModels = false;

                            for (int i = 1; i < table.Rows.Count; i++)
                            {
                                if (serialNumberSelected != table.Rows[i][0].ToString() && modelTex != table.Rows[i][1].ToString())
                                {
                                    multipleModels = true;
                                    i = i + table.Rows.Count;
                                }
                            }

                            if (multipleModels)
                            {
                                using (SerialModelSelect nuroListSeial = new SerialModelSelect(table))
                                {
                                    DialogResult result = nuroListSeial.ShowDialog();
                                    if (result == DialogResult.OK)
                                    {
                                        serialNumberSelected = nuroListSeial.mySerialNumber;
                                        canDoCompareCheck = true;
                                    }
                                    else
                                    {
                                        serialNumberSelected = "";
                                        canDoCompareCheck = false;
                                    }
                                }
                            }
                            else
                            {
                                canDoCompareCheck = true;
                            }
                        }
                        else if (table.Rows.Count == 1)
                        {
                            serialNumberSelected = table.Rows[0][0].ToString();
                            canDoCompareCheck = true;
                        }
                        else
                        {
                            MessageBox.Show("No Results Returned for Boiler Serial Number, Unable To Compare");
                            canDoCompareCheck = false;
                            return;
                        }
                    }
                    catch (Exception)
                    {
                        MessageBox.Show("SQl Query Failed, Unable to Compare Components");
                        canDoCompareCheck = false;
                        return;
                    }
                }
                else
                {
                    MessageBox.Show("Couldn't Connect To SQL Server");
                    canDoCompareCheck = false;
                    return;
                }

                if (canDoCompareCheck)
                {
                    int returnCode = -1;
                    for (int j = 0; j < table.Rows.Count; j++)
                    {
                        if (table.Rows[j][0].ToString() == serialNumberSelected)
                        {
                            returnCode = j;
                            j = j + table.Rows.Count;
                        }
                    }


                    if (returnCode < table.Rows.Count)
                    {
                        // Starts at column 5 for the same reason as in
                        // extractParamValuesSoloSerial.
                        for (int i = 5; i < table.Columns.Count; i++)
                        {
                            string temp = table.Columns[i].ColumnName;
                            if (parameterReferenceFromSubGroupDictionary.ContainsKey(temp))
                            {
                                if (parameterReferenceFromSubGroupDictionary[temp].getEnumListName() != "")
                                {
                                    if (getValueEnumFromDictionary(parameterReferenceFromSubGroupDictionary[temp].getEnumListName() + table.Rows[returnCode][i].ToString()) != "")
                                    {
                                        parameterReferenceFromSubGroupDictionary[temp].setSQLValue(getValueEnumFromDictionary(parameterReferenceFromSubGroupDictionary[temp].getEnumListName() + table.Rows[returnCode][i].ToString()));

                                    }
                                    else
                                    {
                                        parameterReferenceFromSubGroupDictionary[temp].setSQLValue(table.Rows[returnCode][i].ToString());
                                    }
                                }
                                else
                                {
                                    parameterReferenceFromSubGroupDictionary[temp].setSQLValue(table.Rows[returnCode][i].ToString());
                                }

                                if (mimicToSetValue.ContainsKey(temp))
                                {
                                    foreach (ParameterReaderBoilerParameter p in mimicToSetValue[temp])
                                    {
                                        if (decimalVersionToExtract >= p.getEarliestMimic() && decimalVersionToExtract <= p.getLatestMimic())
                                        {
                                            p.setSQLValue(parameterReferenceFromSubGroupDictionary[temp].getSqlValue());
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        MessageBox.Show("An Unknown Error Has Occured, please Inform Engineering");
                        canDoCompareCheck = false;
                    }
                    
                }
            }
        }

        private void enableCompareBox_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void ModelRadioBtn_CheckedChanged(object sender, EventArgs e)
        {
            // Both radio handlers compute the same result from both buttons, so the value is right
            // whichever event fires last when the selection moves.
            if(ModelRadioBtn.Checked == true)
            {
                comparisonMethodSelected = "BoilerModel";
            }
            else if(SerialRadioBtn.Checked ==true)
            {
                comparisonMethodSelected = "Serial";
            }
            else
            {
                comparisonMethodSelected = "Neither";
            }
        }

        private void SerialRadioBtn_CheckedChanged(object sender, EventArgs e)
        {
            if (ModelRadioBtn.Checked == true)
            {
                comparisonMethodSelected = "BoilerModel";
            }
            else if (SerialRadioBtn.Checked == true)
            {
                comparisonMethodSelected = "Serial";
            }
            else
            {
                comparisonMethodSelected = "Neither";
            }
        }

        private void ModelBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            checkParamBoxEnabled();
        }

        private void viewParametersButton_Click(object sender, EventArgs e)
        {
            // With version 0, only mimics whose range includes 0 receive copied defaults.
            decimalVersionToExtract = 0;

            dt.Clear();

            //user has selected an option and is ready to try and extract and view the parameters. Reset vairables to ensure it is at correct base before trying again.
            boilerParamNameFromBoilerParamEnumName = new Dictionary<string, string>();                      //create dictionary to store values of boilerParamNames and their associated Enum
            mimicToSetValueDetailed = new Dictionary<string, List<string>>();
            enumValuesDictionaryFromIni = new Dictionary<string, string>();                               //create dictionary to store values of enum_Number.Value and enum_Number.Name
            groupIndexDictionaryFromIni = new Dictionary<string, int>();                                  //create dictionary to store values of group and subgroup names as key and value as int of the index of parameters (that exist on the file) 
            subGroupDictionaryFromIni = new Dictionary<string, List<ParameterReaderBoilerParameter>>();           //create dictionary to store group and sub group names as key and value as a list of parameters (that exist on the file)
            mimicToSetValue = new Dictionary<string, List<ParameterReaderBoilerParameter>>();                  //create dictionary to store group and sub group names as key and value as a list of parameters (that exist on the file)
            parameterReferenceFromSubGroupDictionary = new Dictionary<string, ParameterReaderBoilerParameter>();         //create dictionary to store group and sub group names as key and value as a list of parameters (that exist on the file)
            subGroupList = new List<List<ParameterReaderBoilerParameter>>();                        //initialize lists of subgroup lists that will storing subgroup lists for referencing
            buttonGroups = new List<ButtonStorageGroups>();                                         //initialize parent groups that have no parameters
            groupButtons = new List<string>();                                                      //initialize groups that have no parameters
            subGroupButtons = new List<List<string>>();                                             //initialize 2d lists of all subgroup buttons wwith no parameters
            parameterReaderBoilerParameterRows = new List<object[]>();                                              //initialize list that will store boilerPArameters that have values

            createDictionaryEnum();             //import enum values from file
            createSubGroupLists();              //import display settings to create buttons and ordering


            canDoCompareCheck = false;

            //if using serial select box
            if (comparisonMethodSelected == "Serial" && !String.IsNullOrWhiteSpace(SerialBox.Text))
            {
                extractParamValuesSoloSerial();
            }

            //if using model box or if serial compare method failed
            if (!canDoCompareCheck || comparisonMethodSelected == "BoilerModel")
            {
                ModelRadioBtn.Checked = true;
                extractParamValuesSoloBoiler();
            }

            //if failed both methods, throw an error as we cant send any parameters. Make sure thhe gathering of the default settings is before the directory is extracted.
            if(!canDoCompareCheck)
            {
                // Nothing is shown unless one of the lookups filled the parameter values.
                MessageBox.Show("Error finding Default Parameters, Check that Search Criteria is correct before continuing");
                return;
            }

            Application.DoEvents();

            //Based off of the chosen serial or model values, search weeho params dictionary exist in the database, and pull the values for the dictionary.

            object[] rowData = new object[7];                       //this is the layout of what the datagrid view looks like, therefore is index for setting the table datarows
            Boolean incrementGroup = false;
            Boolean incrementSubGroup = false;
            List<string> discardedGroups = new List<string>();
            List<string> discardedSubGroups = new List<string>();

            //create a list for menu group indexing, as a dictionary has 2 distinct layers of index.
            List<int> subGroupIndex = new List<int>();
            foreach (string eg in groupButtons)
            {

                incrementGroup = false;
                
                //foreach valid subgroup in the specified parent group of parameters
                foreach (string eg2 in subGroupButtons[groupIndexDictionaryFromIni[eg]])
                {

                    incrementSubGroup = false;
                    
                    foreach (ParameterReaderBoilerParameter p in subGroupDictionaryFromIni[eg + eg2])
                    {
                        if (p.getValue() != "")
                        {
                            rowData = new object[8] { p.getName(), p.getValue(), true.ToString(), p.getGroup(), p.getSubgroup(), p.getSqlValue(), p.getDoesSqlMatch(), p.getCopyGroup() };
                            parameterReaderBoilerParameterRows.Add(rowData);
                            incrementSubGroup = true;
                            incrementGroup = true;
                        }
                    }
                    if (!incrementSubGroup)
                    {
                        discardedSubGroups.Add(eg2);
                        subGroupIndex.Add(groupIndexDictionaryFromIni[eg]);
                    }
                }
                if (!incrementGroup)
                {
                    discardedGroups.Add(eg);

                }
            }

            foreach (object[] o in parameterReaderBoilerParameterRows)
            {
                this.dt.Rows.Add(o);                //pass them into the data grid on the form
            }

            for (int aa = discardedSubGroups.Count - 1; aa >= 0; aa--)
            {
                int aa2 = subGroupButtons[subGroupIndex[aa]].IndexOf(discardedSubGroups[aa]);
                if (aa2 >= 0)
                {
                    subGroupButtons[subGroupIndex[aa]].RemoveAt(aa2);
                    if (subGroupButtons[subGroupIndex[aa]].Count == 0)
                    {
                        subGroupButtons.RemoveAt(subGroupIndex[aa]);
                    }
                }
            }

            for (int aa = 0; aa < discardedGroups.Count; aa++)
            {
                groupButtons.RemoveAt(groupButtons.IndexOf(discardedGroups[aa]));
            }

            PKParameterReaderDetailedViewer openDetailedParameters;                       //new form variable
            try
            {
                // This constructor takes no version label, compare flag, method or file name,
                // because no file is involved.
                openDetailedParameters = new PKParameterReaderDetailedViewer(dt, groupButtons, subGroupButtons, nuroSerialNumberText, serialNumberText, boilerModelText);                      //new form, pass it the table and the list of group buttons and subgroup buttons
                openDetailedParameters.Show();        //show that form

            }
            catch(Exception ex)
            {
                MessageBox.Show(ex.ToString());
                return;
            }
        }

        private void SerialBox_TextChanged(object sender, EventArgs e)
        {
            checkParamBoxEnabled();
        }

        private void checkParamBoxEnabled()
        {
            // The view-defaults button is enabled by any non-blank serial text, or else by a real
            // model at an index above 0.
            if (!String.IsNullOrWhiteSpace(SerialBox.Text))
            {
                viewParametersButton.Enabled = true;
            }
            else
            {
                viewParametersButton.Enabled = false;

                // With no model selected (a looked-up model that is not in the list), the button
                // stays disabled and boilerModelText keeps its value.
                if (ModelBox.SelectedItem == null)
                    return;

                boilerModelText = ModelBox.SelectedItem.ToString();
                //populate the string to use to search if the boiller model values
                if ((ModelBox.SelectedItem.ToString() != "") && (ModelBox.SelectedItem.ToString() != "Please Select A Model") && (ModelBox.SelectedIndex != 0))
                {
                    viewParametersButton.Enabled = true;
                }
            }
        }
    }
}
