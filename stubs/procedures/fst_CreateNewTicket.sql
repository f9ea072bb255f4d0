-- Stands in for the stored procedure fst_CreateNewTicket (@BoilerSerialNumber, @Site, @PrimaryIssue,
-- @IssueUploader): opens a ticket now, unresolved, for the boiler with that serial. An unknown serial
-- finds no boiler and fails on the NOT NULL BoilerSerialIndex, whose message the form shows.
INSERT INTO Field_Service_Tickets (BoilerSerialIndex, Site, PrimaryIssue, IssueUploader, Resolved, DateOpen)
VALUES ((SELECT BoilerSerialIndex FROM Data_Unit_Info WHERE BoilerSerialNumber = @BoilerSerialNumber),
        @Site, @PrimaryIssue, @IssueUploader, 0, datetime('now', 'localtime'));
