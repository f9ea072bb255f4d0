-- Stands in for the schema of the SQL Server database Runout_DB: every table and column the
-- program's queries and the stored procedures in stubs/procedures name, with SQL Server's declared
-- types (Mono.Data.Sqlite gives INT as Int32, BIT as Boolean, DATETIME as DateTime, VARCHAR as
-- String). The SQL Server stand-in (stubs/SqlClient.cs) runs this file on a new database.
-- IDENTITY columns are INT PRIMARY KEY plus a trigger that numbers a row inserted without an ID.

CREATE TABLE Boiler_Models (
    BoilerModelIndex INT PRIMARY KEY,
    BoilerModelText VARCHAR(50) NOT NULL
);

CREATE TABLE Boiler_Controllers (
    BoilerControllerIndex INT PRIMARY KEY,
    BoilerControllerText VARCHAR(50) NOT NULL       -- 'Nuro' marks a Nuro controller
);

CREATE TABLE Data_Unit_Info (
    BoilerSerialIndex INT PRIMARY KEY,
    BoilerSerialNumber VARCHAR(20) NOT NULL,
    BoilerModelIndex INT REFERENCES Boiler_Models (BoilerModelIndex),
    BoilerControllerIndex INT REFERENCES Boiler_Controllers (BoilerControllerIndex)
);

CREATE TABLE Data_Unit_Nuro_Serials (
    BoilerSerialIndex INT REFERENCES Data_Unit_Info (BoilerSerialIndex),
    NuroSerial VARCHAR(20),
    SOLASerial VARCHAR(20)
);

-- Default parameters per boiler model and revision. The parameter reader skips columns 0 to 2
-- and matches the columns after them by name with PKParams.ini.
CREATE TABLE Nuro_Parameters (
    NuroParametersIndex INT PRIMARY KEY,
    BoilerModelIndex INT REFERENCES Boiler_Models (BoilerModelIndex),
    RevisionDate DATETIME,
    -- One column per PKParams.ini key, holding the raw controller number: tenths for the keys
    -- with multiplier 10, the list number for list keys. System_Pump_Overrun has none: it mimics
    -- CH_Pump_Overrun.
    CH_Setpoint INT,
    CH_Sensor_Type INT,
    CH_Enable INT,
    CH_Hysteresis INT,
    CH_Pump_Overrun INT,
    Ignition_Source INT,
    Prepurge_Time INT,
    Flame_Detector INT,
    Min_Modulation INT,
    Max_Modulation INT
);

CREATE TABLE PersonLookup (
    PersonelleID INT PRIMARY KEY,
    UserName VARCHAR(20) NOT NULL UNIQUE,           -- account name without its domain
    RealName VARCHAR(50),
    Password VARCHAR(50),
    UserType VARCHAR(20) NOT NULL DEFAULT 'user',   -- user, user1, poweruser, poweruser1, admin
    QualifiedRunoutOperator BIT NOT NULL DEFAULT 0,
    QualifiedToRun480V BIT NOT NULL DEFAULT 0,
    EnableEmail BIT NOT NULL DEFAULT 0
);

CREATE TABLE Field_Service_Tickets (
    TicketID INT PRIMARY KEY,                       -- IDENTITY
    BoilerSerialIndex INT NOT NULL REFERENCES Data_Unit_Info (BoilerSerialIndex),
    Site VARCHAR(500),
    PrimaryIssue VARCHAR(500),
    IssueUploader VARCHAR(20),
    Resolved BIT NOT NULL DEFAULT 0,
    DateOpen DATETIME NOT NULL DEFAULT (datetime('now', 'localtime')),
    DateClosed DATETIME
);
CREATE TRIGGER Field_Service_Tickets_Identity AFTER INSERT ON Field_Service_Tickets WHEN NEW.TicketID IS NULL
BEGIN
    UPDATE Field_Service_Tickets SET TicketID = (SELECT IFNULL(MAX(TicketID), 0) + 1 FROM Field_Service_Tickets) WHERE rowid = NEW.rowid;
END;

CREATE TABLE Field_Service_Ticket_Personelle_Activity (
    TicketID INT REFERENCES Field_Service_Tickets (TicketID),
    PersonelleID INT REFERENCES PersonLookup (PersonelleID),
    StillActive BIT NOT NULL DEFAULT 1,
    PRIMARY KEY (TicketID, PersonelleID)
);

CREATE TABLE Field_Service_Ticket_Secondary_Issues (
    secondaryIssueID INT PRIMARY KEY,               -- IDENTITY
    TicketID INT REFERENCES Field_Service_Tickets (TicketID),
    SecondaryIssueText VARCHAR(500),
    TimeStamp DATETIME NOT NULL DEFAULT (datetime('now', 'localtime')),
    Active BIT NOT NULL DEFAULT 1,
    IssueUploader VARCHAR(20)
);
CREATE TRIGGER Field_Service_Ticket_Secondary_Issues_Identity AFTER INSERT ON Field_Service_Ticket_Secondary_Issues WHEN NEW.secondaryIssueID IS NULL
BEGIN
    UPDATE Field_Service_Ticket_Secondary_Issues SET secondaryIssueID = (SELECT IFNULL(MAX(secondaryIssueID), 0) + 1 FROM Field_Service_Ticket_Secondary_Issues) WHERE rowid = NEW.rowid;
END;

-- The common comments offered for quick add on a ticket.
CREATE TABLE Field_Service_Ticket_Common_Secondary_Issues (
    SecondaryIssueText VARCHAR(500) PRIMARY KEY,
    IsASolution BIT NOT NULL DEFAULT 0
);

-- Comments suggested for the common list, approved or rejected in the comment defaults editor.
CREATE TABLE Field_Service_Ticket_Suggested_Text (
    PromotionIssueID INT PRIMARY KEY,               -- IDENTITY
    IssueText VARCHAR(500) NOT NULL UNIQUE,
    IsASolution BIT NOT NULL DEFAULT 0,
    IssueAdded BIT NOT NULL DEFAULT 0,
    IssueInteracted BIT NOT NULL DEFAULT 0
);
CREATE TRIGGER Field_Service_Ticket_Suggested_Text_Identity AFTER INSERT ON Field_Service_Ticket_Suggested_Text WHEN NEW.PromotionIssueID IS NULL
BEGIN
    UPDATE Field_Service_Ticket_Suggested_Text SET PromotionIssueID = (SELECT IFNULL(MAX(PromotionIssueID), 0) + 1 FROM Field_Service_Ticket_Suggested_Text) WHERE rowid = NEW.rowid;
END;
