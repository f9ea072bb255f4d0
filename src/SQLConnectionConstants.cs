/*
 * Holds SQL connection settings and the logged-in user's session state, and builds SQL Server
 * connection strings from them. The constructor sets defaults and builds the main connection
 * string. The server and database setters change fields only, so the stored string reflects them
 * only after a MakeSQLConnectionString call. Login and override rebuild that string for a fixed
 * mode and run a stored procedure that returns a user's row. On a password match they write the
 * user type, level and qualification flags into the shared fields. A separate check scans local
 * network interfaces to decide whether SQL access is allowed.
 */
using System;
using System.Collections.Generic;
using System.Net.NetworkInformation;
using System.Net;
using System.Data.SqlClient;
using System.Data;
using System.Windows.Forms;
using System.Net.Sockets;              //for winsock	
using System.Runtime.InteropServices;  //for DllImport and StructLayout attributes


namespace FieldServiceTool
{
/// <summary>
/// Instance class: each object carries its own settings and session fields, so code that needs the
/// logged-in user must share one instance.
/// </summary>
class SQLConnectionConstants
	{
		//Define Enums
		private enum UserLabel { UserLabel_user = 1, UserLabel_user1 = 5, UserLabel_poweruser = 10, UserLabel_poweruser1 = 11, UserLabel_admin = 100, UserLabel_else = 1 }
		private struct TIME_OF_DAY_INFO
		{    
			private int tod_elapsedt;   
			private int tod_msecs;        
			private int tod_hours;        
			private int tod_mins;        
			private int tod_secs;        
			private int tod_hunds;         
			private int tod_timezone;        
			private int tod_tinterval;        
			private int tod_day;        
			private int tod_month;       
			private int tod_year;         
			private int tod_weekday; 
		}
  
		//***STRUCTURE***
		//SQLDatabase = string
		//SQLDatabaseSerialNumber=string
		//SQLServer = string
		//UserName = string
		//UserType = string
		//
		//SQLConnectionString = string
		//SQLConnectionType = string
		//
		//SQLSERVERTimeMethod = short
		//
		//QualifiedRunoutOperator = boolean
		//QualifiedToRun480V = boolean
		//UserTypeLevel = integer
		
		//Define SQL Connection Object Variables
		string SQLDatabase;
		/// <summary>
		/// Name of the second database; it only feeds GetSQLDatabaseSerialNumberDatabase and
		/// GetSQLServerConnectionStringSerialNumberDB, never the main connection string.
		/// </summary>
		String SQLDatabaseSerialNumber;
		string SQLServer;
		string UserName;
		string UserType;
		/// <summary>
		/// Cached main connection string; only the MakeSQLConnectionString overloads write it, and
		/// login and override overwrite it with their own mode.
		/// </summary>
		string SQLConnectionString;
		/// <summary>
		/// Compared case-insensitively against "SERVER" by the parameterless
		/// MakeSQLConnectionString; any other text selects integrated security.
		/// </summary>
		string SQLConnectionType;
		short SQLSERVERTimeMethod;
		bool QualifiedRunoutOperator;
		bool QualifiedToRun480V;
		/// <summary>
		/// Kept in step with UserType by SetUserType; the constructor never sets it, so it stays 0
		/// until a user type is assigned.
		/// </summary>
		int UserTypeLevel;
		
		//***************************************
		//******SQLConnectionConstants***********
		//***************************************
		#region SQLConnectionConstants()
		public SQLConnectionConstants()
		{ 
			SQLDatabase = "Runout_DB"; 
			SQLDatabaseSerialNumber="SerialNumbers";
			SQLServer = "sqlserver01.example";
			UserName = "";
			UserType = "user"; 
			SQLConnectionString = "";
			SQLConnectionType = "Server";
			SQLSERVERTimeMethod=0; 
			QualifiedRunoutOperator = false; 
			QualifiedToRun480V = false;
			// Must run after the fields above are set, because it reads SQLConnectionType,
			// SQLServer and SQLDatabase; a null SQLConnectionType would throw on ToUpper.
			MakeSQLConnectionString();

		}//END SQLConnectionConstants()
		#endregion

		//***************************************
		//******GetConnectionDatabase************
		//***************************************
		#region GetConnectionDatabase()
		public  string GetConnectionDatabase()
		{
			return SQLDatabase;
		}//END GetConnectionDatabase()
		#endregion
		//***************************************
		//******GetSQLServerName*****************
		//***************************************
		#region GetSQLServerName()
		public  string GetSQLServerName()
		{
			return SQLServer;
		}//END GetSQLServerName()
		#endregion

		//***************************************
		//******SetConnectionDatabase************
		//***************************************
		#region SetConnectionDatabase()
		public void SetConnectionDatabase(string SQLDB)
		{
			// Does not refresh SQLConnectionString; call MakeSQLConnectionString afterwards or the
			// old catalog stays in use.
			SQLDatabase = SQLDB;
		}//END SetConnectionDatabase()
		#endregion
		
		//***************************************
		//******SetSQLDatabaseSerialNumber************
		//***************************************
		#region SetSQLDatabaseSerialNumber()
		public void SetSQLDatabaseSerialNumber(string SQLDB)
		{
			// Takes effect at once for GetSQLServerConnectionStringSerialNumberDB, since that
			// string is rebuilt on every call.
			SQLDatabaseSerialNumber = SQLDB;
		}//END SetSQLDatabaseSerialNumber()
		#endregion
		//***************************************
		//******GetSQLDatabaseSerialNumberDatabase************
		//***************************************
		#region GetSQLDatabaseSerialNumberDatabase()
		public string GetSQLDatabaseSerialNumberDatabase()
		{
			return SQLDatabaseSerialNumber;
		}//END GetSQLDatabaseSerialNumberDatabase()
		#endregion		
		
		//***************************************
		//******SetSQLServerName*****************
		//***************************************
		#region SetSQLServerName()

		public void SetSQLServerName(string SQLServerSet)
		{
			// Like the database setter, this leaves the cached connection string on the previous
			// server until it is rebuilt.
			SQLServer = SQLServerSet;
		}//END SetSQLServerName()
		#endregion

		//***************************************
		//******SetSQLConnectionType*************
		//***************************************
		#region SetSQLConnectionType()
		public void SetSQLConnectionType( string ConnectionType)
		{
			// Only the parameterless MakeSQLConnectionString reads this; the overload taking a
			// type ignores the stored value.
			SQLConnectionType = ConnectionType;
		}//END SetSQLConnectionType()
		#endregion

		//***************************************
		//******SetSQLSERVERTimeMethod*************
		//***************************************
		#region SetSQLSERVERTimeMethod()
		public void SetSQLSERVERTimeMethod(short TimeMethod)
		{
			SQLSERVERTimeMethod = TimeMethod;
		}//END SetSQLSERVERTimeMethod()
		#endregion

		//***************************************
		//******MakeSQLConnectionString0**********
		//***************************************
		#region MakeSQLConnectionString0()
		public void MakeSQLConnectionString()
		{
			// "Server" in any case gives a SQL login string with user id, password and a 10-second
			// timeout. Any other value, such as "Windows", gives an SSPI string with the
			// provider's default timeout.
			if(SQLConnectionType.ToUpper()== "SERVER")
					SQLConnectionString = "workstation id="+System.Environment.MachineName+";packet size=4096;user id=RunoutDBOperator;data source="+SQLServer+"; persist security info = True; initial catalog = "+ SQLDatabase + "; password = \"DB_PASSWORD_PLACEHOLDER\";Connection Timeout=10";
			else
					SQLConnectionString = "workstation id="+System.Environment.MachineName+";packet size=4096;integrated security=SSPI;data source="+SQLServer+";persist security info=False;initial catalog="+SQLDatabase;

		}//END MakeSQLConnectionString0()
		#endregion

		//***************************************
		//******MakeSQLConnectionString1**********
		//***************************************
		#region MakeSQLConnectionString1()
		public void MakeSQLConnectionString( string newConnectionType )
		{
			//This function makes the connection string based on the method of connection
			//and saves it so that the connection can be changed when a new server is checked for
			if(newConnectionType.ToUpper()== "SERVER")
					SQLConnectionString = "workstation id="+System.Environment.MachineName+";packet size=4096;user id=RunoutDBOperator;data source="+SQLServer+"; persist security info = True; initial catalog = "+ SQLDatabase + "; password = \"DB_PASSWORD_PLACEHOLDER\";Connection Timeout=10";
			else
					SQLConnectionString = "workstation id="+System.Environment.MachineName+ ";packet size=4096;integrated security=SSPI;data source="+ SQLServer+";persist security info=False;initial catalog="+SQLDatabase;
	
		}//END MakeSQLConnectionString1()
		#endregion

		//***************************************
		//******ReturnSQLConnectionString*********
		//***************************************
		#region ReturnSQLConnectionString()
		public  string ReturnSQLConnectionString()
		{
			// Returns the same cached string as GetSQLServerConnectionString.
			return SQLConnectionString;
		}//END ReturnSQLConnectionString()
		#endregion

		//***************************************
		//******GetSQLServerConnectionString******
		//***************************************
		#region GetSQLServerConnectionString()
		public  string GetSQLServerConnectionString()
		{
			return SQLConnectionString;
		}//END GetSQLServerConnectionString()
		#endregion //END GetSQLServerConnectionString()

		//************************************************************
		//******GetSQLServerConnectionStringSerialNumberDB************
		//***********************************************************
		#region GetSQLServerConnectionStringSerialNumberDB()
		public string GetSQLServerConnectionStringSerialNumberDB()
		{
			// Built fresh on each call from the current server and serial-number database. It
			// always uses the SQL login and a 3-second timeout, whatever SQLConnectionType says,
			// and leaves SQLConnectionString untouched.
			return "workstation id="+System.Environment.MachineName+";packet size=4096;user id=RunoutDBOperator;data source="+SQLServer+";persist security info=True;initial catalog="+SQLDatabaseSerialNumber+";password=\"DB_PASSWORD_PLACEHOLDER\";Connection Timeout=3";
		}//END GetSQLServerConnectionStringSerialNumberDB()
		#endregion //END GetSQLServerConnectionStringSerialNumberDB()

		//***************************************
		//******SetUserName***********************
		//***************************************
		#region SetUserName()

		private void SetUserName(string UserNamePass)
		{
			// Private; it is set only through a successful attemptLogin or attemptOverride.
			UserName = UserNamePass;
		}//END SetUserName
		#endregion
		//***************************************
		//******GetUserName***********************
		//***************************************
		#region GetUserName()
		public string GetUserName()
		{
			return UserName;
		}//END GetUserName
		#endregion
		//***************************************
		//******GetUserType***********************
		//***************************************
		#region GetUserType()

		public string GetUserType()
		{
			return UserType;
		}//END GetUserType
		#endregion

		//***************************************
		//******SetQualifiedRunoutOperator********
		//***************************************
		#region SetQualifiedRunoutOperator()
		public void SetQualifiedRunoutOperator(bool Value)
		{
			// Stores the flag only; UserType and UserTypeLevel are not affected.
			QualifiedRunoutOperator = Value;
		}//END SetQualifiedOperator()
		//***************************************
		//******GetQualifiedRunoutOperator********
		//***************************************
		#region GetQualifiedRunoutOperator()
		public bool GetQualifiedRunoutOperator()
		{
			return QualifiedRunoutOperator;
		}//END GetQualifiedOperator()
		#endregion
		#endregion
		//***************************************
		//******SetQualifiedToRun480V*************
		//***************************************
		#region SetQualifiedToRun480V()
		public void SetQualifiedToRun480V(bool Value)
		{
			// Written by attemptLogin on a password match; attemptOverride leaves it as the
			// previous user set it.
			QualifiedToRun480V = Value;
		}//END SetQualifiedToRun480V()
		#endregion
		//***************************************
		//******GetQualifiedToRun480V*************
		//***************************************
		#region GetQualifiedToRun480V()
		private bool GetQualifiedToRun480V()
		{
			return QualifiedToRun480V;
		}//END GetQualifiedToRun480V()
		#endregion

		//***************************************
		//******SetUserType***********************
		//***************************************
		#region SetUserType()
		public void SetUserType(string UserTypeSet)
		{
			// UserType is stored first, then the level is derived from the same text, so the two
			// fields always describe the same value.
			UserType = UserTypeSet;
			// An unknown type still gets stored, shows a message box and gets level 1.
			UserTypeLevel=DetermineUserTypeLevel(UserTypeSet);
		}//END SetUserType()
		#endregion

		//***************************************
		//******DetermineUserTypeLevel************
		//***************************************
		#region DetermineUserTypeLevel()

		
		public int DetermineUserTypeLevel(string UserTypeSet)
		{
			// Exact, case-sensitive comparisons: "Admin" or "user " match none of these and fall
			// to the unknown-type branch.
			bool UserTypeIsUser = UserTypeSet == "user"||UserTypeSet == "user1";
			bool UserTypeIsPowerUser = UserTypeSet =="poweruser"||UserTypeSet=="poweruser1";
			bool UserTypeIsAdmin = UserTypeSet=="admin";
			
			//Check value
			if(UserTypeIsUser || UserTypeIsPowerUser || UserTypeIsAdmin)
			{
				
				// Builds an enum member name from the accepted text, e.g. "poweruser1" becomes
				// "UserLabel_poweruser1".
				string ParameterUserType = "UserLabel_"+UserTypeSet;
				int userTypeVal=0;
				bool typeIsValid = false;
				
				// Enum.Parse finds the member by name and ToString("D") prints its underlying
				// number, which TryParse reads back. The results are: user 1, user1 5, poweruser
				// 10, poweruser1 11, admin 100.
				typeIsValid = int.TryParse(((Enum)Enum.Parse(typeof(UserLabel), ParameterUserType)).ToString("D"),out userTypeVal);
				//if valid type
				if(typeIsValid)
				{
					return userTypeVal;
				}
				MessageBox.Show("Error With ParameterList Access");
                // Fallback level 1 equals the lowest accepted level.
                return 1;
			}//END if
			else
				MessageBox.Show("Error Unknown ParameterList Access Type");
           // Unknown types are not rejected; they receive level 1, the same as "user".
           return 1;

		}//END DetermineUserTypeLevel()
		#endregion

		//***************************************
		//******GetUserTypeLevel******************
		//***************************************
		#region GetUserTypeLevel()
		public int GetUserTypeLevel()
		{
			// Returns 0 if no user type has been set since construction.
			return UserTypeLevel;
		}//END GetUserTypeLevel()
		#endregion

		//***************************************
		//******attemptLogin**********************
		//***************************************
		#region attemptLogin()
		public void attemptLogin(string userName, string password, ref string userType, ref bool qualifiedRunoutOperator, ref bool qualifiedToRun480V)
		{
			MessageBox.Show(userName);

			// Forces SQL login mode regardless of SQLConnectionType; the cached string stays in
			// this mode after the method returns.
			MakeSQLConnectionString("SERVER");
			
			bool passwordmatch = false;
			SqlConnection connection = new SqlConnection(GetSQLServerConnectionString());
			
			try{
				connection.Open();
				SqlCommand command = connection.CreateCommand();
				command.CommandType = CommandType.StoredProcedure;
				// The procedure takes @user. Its rows are read by position: column 0 is compared
				// to the password, column 1 is the user type, and columns 2 and 3 are converted to
				// booleans.
				command.CommandText = "usp_LoginPassReturn";
				MessageBox.Show(userName);
				command.Parameters.Add(new SqlParameter("@user", System.Data.SqlDbType.VarChar)).Value = userName;
				SqlDataReader reader = command.ExecuteReader();

				//Check The Data
				while(reader.Read())
				{
					// Every returned row is checked, so if several rows match, the last matching
					// row's values end up in the ref arguments. The ref arguments are written only
					// on a match.
					if(reader.GetSqlValue(0).ToString()==password)
					{
						passwordmatch = true;
						userType = reader[1].ToString();
						qualifiedRunoutOperator = Convert.ToBoolean(reader[2]);
						qualifiedToRun480V = Convert.ToBoolean(reader[3]);
					}
				}
				reader.Close();
				connection.Close();
			}//END try{
			catch(Exception)
			{
				// Any failure, whether opening, running the procedure or converting a column,
				// lands here. Control then falls through to the match check below.
				MessageBox.Show("SQL Exception Caught","Error");
			}//END catch
			finally
			{
				// Runs even when an exception skipped the Close in the try block; closing an
				// already closed SqlConnection does not throw.
				connection.Close();
			}
			
			// Session fields change only on a match. Otherwise the previous user's name, type and
			// flags stay in place, and the ref arguments keep the caller's values.
			if(passwordmatch)
			{
				//Assign user the type they need
				SetUserType(userType);
				SetUserName( userName );
				SetQualifiedRunoutOperator(qualifiedRunoutOperator);
				SetQualifiedToRun480V(qualifiedToRun480V);
				MessageBox.Show(" Logged In");
				
			}//END if
			else
				MessageBox.Show("Error Logging In","Error");
		}//END attemptLogin()
		#endregion

		//***************************************
		//******attemptOverride*******************
		//***************************************
		#region attemptOverride()
		public bool attemptOverride(string userName, string password, int requiredAuthLevel)
		{
			// Switches the cached string to integrated security. Later callers of
			// GetSQLServerConnectionString get this SSPI string until something rebuilds it.
			MakeSQLConnectionString("Windows");
			bool passwordmatch = false;
			string UserTyp = "";
			SqlConnection connection = new SqlConnection(GetSQLServerConnectionString());

			try{
				connection.Open();
				SqlCommand command = connection.CreateCommand();
				command.CommandType = CommandType.StoredProcedure;
				command.CommandText = "usp_LoginPassReturn";
				command.Parameters.Add(new SqlParameter("@user", System.Data.SqlDbType.VarChar)).Value = userName;
				SqlDataReader reader = command.ExecuteReader();
				
				//Check The Data
				while(reader.Read())
				{
					// Same positional reading as attemptLogin, but only the type column is taken;
					// the qualification columns are ignored.
					if(reader.GetSqlValue(0).ToString()==password)
					{
						passwordmatch = true;
						UserTyp = reader[1].ToString();
					}
				}
				reader.Close();
				connection.Close();
			}//END try{
			catch(Exception e)
			{
				MessageBox.Show("Exception Caught","Error"); 
				Console.WriteLine("Error Sql Connection Get Login(): "+e.ToString());
			}//END catch
			finally
			{
				connection.Close();
			}
			if(passwordmatch )
			{
				// The session takes the other user only when the override is granted.
				if(DetermineUserTypeLevel(UserTyp) >= requiredAuthLevel)
				{
					// Example: with requiredAuthLevel 10, "poweruser" (10) is granted, while
					// "user1" (5) is refused. On success, the qualification flags keep the values
					// of the user who was logged in before.
					SetUserType(UserTyp);
					SetUserName(userName);
					return true ;
				}
				else
				{
					passwordmatch=false;
					MessageBox.Show("Error Overriding User\nUser's Permission Level Not High enbough\nTry another User","Error");
					return false;
					
				}//END if else
			}//END if
			else
				MessageBox.Show("Error Logging In","Error");
			// Reached only when no row matched the password or the query failed.
			return false;
		}//END attemptOverride()
		#endregion

		//***************************************
		//******isSQLAccesAllowed*****************
		//***************************************
		#region isSQLAccesAllowed()
		public  bool isSqlAccessAllowed()
		{
			
			//***********************************
			//Get list of all available networks
			//***********************************
			IList<string> availableIpAddresses = new  List<string>();
					
			//Get Local Addresses
			string callsHostName = Dns.GetHostName();
		
				
			// Dns.GetHostEntry is outside any try block, so a resolution failure propagates to the
			// caller.
			IPHostEntry callsIpHostEntry = Dns.GetHostEntry(callsHostName);
			NetworkInterface[] networkInterfaces = NetworkInterface.GetAllNetworkInterfaces();
				
			//Cycle through each network card on local PC
			foreach(NetworkInterface ni in networkInterfaces)
			{
				// Interfaces that are down are skipped, so an address on a disconnected adapter
				// never grants access.
				if (ni.OperationalStatus == OperationalStatus.Up)
				{
					foreach (UnicastIPAddressInformation ip in ni.GetIPProperties().UnicastAddresses)
					{
						//Checks if ipAddress is a private IP address
						string localIpAddress = ip.Address.ToString();
						// A substring test on the address text, not a prefix or range check, so
						// any address whose text contains "10." or "172." passes this step.
						if(localIpAddress.Contains("10.") || localIpAddress.Contains("172."))
						{
							// The interface's configured DNS suffix must equal one of two names
							// exactly; string equality here is case-sensitive.
							if( ni.GetIPProperties().DnsSuffix == "corp-one.example" || ni.GetIPProperties().DnsSuffix=="corp-two.example")
							{
								// Returns at the first address that passes both tests; the
								// remaining interfaces are not examined.
								return true ;
							}
						}
					}//foreach unikip
				}
			}//foreach NetworkInterface
			// False when no interface that is up has an address passing both the address and the
			// suffix tests.
			return false;
			
		}//END isSQLAccesAllowed()
		#endregion

	}
}
