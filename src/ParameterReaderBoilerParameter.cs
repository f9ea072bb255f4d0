using System;


namespace FieldServiceTool
{
    /// <summary>
    /// Holds one parameter's reading and its database value. Set the reading before the database
    /// value, because the match flag is only computed when the database value is set.
    /// </summary>
    class ParameterReaderBoilerParameter
    {


        private string          m_name;                 //Parameter Name
        private string          m_group;                //Parameter's Group, used for generating graph tabs
        private string          m_subgroup;             //Parameter's Subgroup, used for generating tables on tabs
        private int             m_displayOrder;         //Order the paramter appears in the subgroup
        private int             m_multiplier;           //Multiplier for number entries
        private bool            m_isEnumList;           //Is an ENUM list element
        private string          m_enumListName;         //ENUM list name
        private string          m_value;                //Parameter Reading Value
        private decimal         m_earliestMimic;        //Initalize to large number, and if it's small, won't be >
        private decimal         m_latestMimic;          //Initalize to small number, and if it's large, won't be <
        private bool            m_matchesSQL;           //Does the result match SQL?
        private string          m_sqlValue;             //SQL queried value
        private string          m_copyGroup;            //Used for tubes, because they don't copy the whole group to new boiler. This is the string we want to copy to new control box

        public ParameterReaderBoilerParameter(string name, string group, string subgroup, int displayOrder, bool isEnumList, string enumListName, int settingMultiplier)
        {

            //Member Variables
            m_name              = name;
            m_group             = group;
            m_subgroup          = subgroup;
            m_displayOrder      = displayOrder;
            m_isEnumList        = isEnumList;
            m_enumListName      = enumListName;
            m_value             = ""; //Empty value for now
            m_multiplier        = settingMultiplier;


            m_earliestMimic     = 999; //Large starting number
            m_latestMimic       = 0; //Small starting number
            m_matchesSQL        = false;
            m_sqlValue          = "No Entry Found";

            m_copyGroup = "Undefined";  //Used for tubes, because they don't copy the whole group to new boiler. This is the string we want to copy to new control box, default undefined

        }

        //Bunch of getters
        public string getName() { return m_name; }

        public string getGroup() { return m_group; }

        public string getSubgroup() { return m_subgroup; }

        public int getDisplayOrder() { return m_displayOrder; }

        public bool getIsEnumList() { return m_isEnumList; }

        public string getEnumListName() { return m_enumListName; }

        public string getValue() { return m_value; }

        public string getCopyGroup() { return m_copyGroup; }

        public decimal getEarliestMimic() { return m_earliestMimic; }

        public decimal getLatestMimic() { return m_latestMimic; }

        //And a bunch of setters
        public void setName(string name) { m_name = name; }

        public void setGroup(string group) { m_group = group; }

        public void setSubgroup(string subgroup) { m_subgroup = subgroup; }

        public void setDisplayOrder(int displayOrder) { m_displayOrder = displayOrder; }

        public void setIsEnumList(bool isEnumList) { m_isEnumList = isEnumList; }

        public void setEnumListName(string enumListName) { m_enumListName = enumListName; }

        /// <summary>
        /// Null, blank or "No Entry Found" all store "Null Value". Mimic values and those with
        /// multiplier 1 are stored unscaled.
        /// </summary>
        public void setValue(String value, bool isMimicParameter = false)
        {
            if (value != null && value != "No Entry Found" && value != "") //Confirm value isn't blank
            {

                //Autmatically convert bytes, which are integers, into floats... no need for binary shenanigans 
                if (m_multiplier == 1 || isMimicParameter)
                {
                    m_value = value;
                }
                else if (m_multiplier != 0)
                {
                    // The input must be an integer string, since Convert.ToInt32 throws on "23.5"
                    // or on values outside the Int32 range. Example: "235" with multiplier 10
                    // stores "23.5", formatted in the current culture.
                    double convertToStoreValue = Convert.ToInt32(value);
                    m_value =(convertToStoreValue/m_multiplier).ToString();
                }
                else
                {
                    // Dividing a double by zero would give infinity rather than throw, so zero is
                    // caught here.
                    m_value = "Not a Number";
                }
            }
            else { m_value = "Null Value"; }

        }

        public void setCopyGroup(string copyGroup) { m_copyGroup = copyGroup; }

        public void setEarliestMimic(decimal value) { m_earliestMimic = value; }

        public void setLatestMimic(decimal value) { m_latestMimic = value; }
        
        /// <summary>
        /// Scales like setValue, then compares the two strings exactly, so "23.5" and "23.50" count
        /// as a mismatch. If both inputs were blank, both sides hold "Null Value" and the flag
        /// becomes true.
        /// </summary>
        public void setSQLValue(string value)
        {
            if (value != null && value != "No Entry Found" && value != "") //Confirm value isn't blank
            {

                //Autmatically convert bytes, which are integers, into floats... no need for binary shenanigans 
                if (m_multiplier == 1)
                {
                    m_sqlValue = value;
                }
                else if (m_multiplier != 0)
                {
                    double convertToStoreValue = Convert.ToInt32(value);
                    m_sqlValue = (convertToStoreValue / m_multiplier).ToString();
                }
                else
                {
                    m_sqlValue = "Not a Number";
                }

                //Because we are setting the sql value. We can check if it matches whatever the value is. And set the match variable.
                isMatchingSql(m_sqlValue == m_value);
            }
            else { 
                m_sqlValue = "Null Value";
                //Because we are setting the sql value. We can check if it matches whatever the value is. And set the match variable.
                isMatchingSql(m_sqlValue == m_value);
            }
        }

        public string getSqlValue() { return m_sqlValue; }

        /// <summary>
        /// Only called from setSQLValue, so a later setValue does not update the flag.
        /// </summary>
        private void isMatchingSql(bool value) { m_matchesSQL = value; }

        public bool getDoesSqlMatch() { return m_matchesSQL; }

    }
}
