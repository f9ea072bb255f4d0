-- A small sample data set for the SQL Server stand-in; stubs/start loads it into a new database
-- after stubs/schema.sql. "root" is the account the program runs as here (WindowsIdentity's name
-- under Mono is the Unix user).

INSERT INTO Boiler_Models (BoilerModelIndex, BoilerModelText) VALUES
    (1, 'FT-150'),
    (2, 'FT-399');

INSERT INTO Boiler_Controllers (BoilerControllerIndex, BoilerControllerText) VALUES
    (1, 'Nuro'),
    (2, 'Sola');

INSERT INTO Data_Unit_Info (BoilerSerialIndex, BoilerSerialNumber, BoilerModelIndex, BoilerControllerIndex) VALUES
    (1, 'FT15-0001', 1, 1),
    (2, 'FT15-0002', 1, 1),
    (3, 'FT39-0001', 2, 2);

INSERT INTO Data_Unit_Nuro_Serials (BoilerSerialIndex, NuroSerial, SOLASerial) VALUES
    (1, 'NURO0000000000101', '10000001'),
    (2, 'NURO0000000000102', '10000002'),
    (3, NULL, '10000003');

-- Default parameters: FT-150 has two revisions (the newer one raises CH_Hysteresis to 5.5), FT-399
-- one. The serial pattern FT* matches boilers of both models.
INSERT INTO Nuro_Parameters (NuroParametersIndex, BoilerModelIndex, RevisionDate, CH_Setpoint, CH_Sensor_Type, CH_Enable, CH_Hysteresis, CH_Pump_Overrun, Ignition_Source, Prepurge_Time, Flame_Detector, Min_Modulation, Max_Modulation) VALUES
    (1, 1, '2023-01-10 00:00:00', 180, 0, 1, 50, 300, 2, 30, 0, 200, 1000),
    (2, 1, '2024-02-01 00:00:00', 180, 0, 1, 55, 300, 2, 30, 0, 200, 1000),
    (3, 2, '2024-01-15 00:00:00', 160, 1, 1, 100, 600, 1, 45, 1, 150, 950);

INSERT INTO PersonLookup (PersonelleID, UserName, RealName, Password, UserType, QualifiedRunoutOperator, QualifiedToRun480V, EnableEmail) VALUES
    (1, 'root', 'Field Tech (root)', 'rootpass', 'admin', 1, 1, 1),
    (2, 'jsmith', 'Jane Smith', 'smithpass', 'poweruser', 1, 0, 0),
    (3, 'bjones', 'Bob Jones', 'jonespass', 'user', 0, 0, 1);

INSERT INTO Field_Service_Tickets (TicketID, BoilerSerialIndex, Site, PrimaryIssue, IssueUploader, Resolved, DateOpen, DateClosed) VALUES
    (1, 1, 'Riverside School', 'Ignition lockout after power cut', 'jsmith', 1, '2024-03-04 09:15:00', '2024-03-06 16:40:00'),
    (2, 2, 'Hill Street Offices', 'Flame signal low on high fire', 'root', 0, '2024-05-13 11:02:00', NULL),
    (3, 3, 'County Hospital', 'Pump fails to start', 'bjones', 0, '2024-06-20 08:30:00', NULL),
    (4, 1, 'Riverside School', 'Outdoor sensor reads open', 'root', 0, '2024-07-01 14:45:00', NULL);

INSERT INTO Field_Service_Ticket_Personelle_Activity (TicketID, PersonelleID, StillActive) VALUES
    (1, 2, 0),
    (2, 1, 1),
    (2, 2, 1),
    (3, 3, 1),
    (3, 1, 1),
    (3, 2, 1),
    (4, 1, 1);

INSERT INTO Field_Service_Ticket_Secondary_Issues (secondaryIssueID, TicketID, SecondaryIssueText, TimeStamp, Active, IssueUploader) VALUES
    (1, 1, 'Replaced igniter', '2024-03-05 10:00:00', 1, 'jsmith'),
    (2, 2, 'Cleaned flame rod', '2024-05-14 09:20:00', 1, 'root'),
    (3, 2, 'Checked gas pressure', '2024-05-14 09:45:00', 0, 'jsmith'),
    (4, 3, 'Pump relay chattering', '2024-06-20 10:10:00', 1, 'bjones');

INSERT INTO Field_Service_Ticket_Common_Secondary_Issues (SecondaryIssueText, IsASolution) VALUES
    ('Replaced igniter', 1),
    ('Checked gas pressure', 0);

INSERT INTO Field_Service_Ticket_Suggested_Text (PromotionIssueID, IssueText, IsASolution, IssueAdded, IssueInteracted) VALUES
    (1, 'Replaced igniter', 1, 1, 1),
    (2, 'Checked gas pressure', 0, 1, 1),
    (3, 'Cleaned flame rod', 0, 0, 0),
    (4, 'Pump relay chattering', 0, 0, 0),
    (5, 'Customer turned boiler off', 0, 0, 1);
