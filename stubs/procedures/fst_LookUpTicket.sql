-- Stands in for the stored procedure fst_LookUpTicket (@TicketID, @Personelle, OUTPUT
-- @BoilerSerialNumber, @CaseResolved, @PrimaryIssue, @Site, @IssueUploader, @CurrentTime (open
-- date), @ResolvedTimeStamp (close date), @AmIActive (is @Personelle active on the ticket),
-- @AmIANuro (is the boiler's controller a Nuro)).
SELECT Data_Unit_Info.BoilerSerialNumber,
       Field_Service_Tickets.Resolved AS CaseResolved,
       Field_Service_Tickets.PrimaryIssue,
       Field_Service_Tickets.Site,
       Field_Service_Tickets.IssueUploader,
       Field_Service_Tickets.DateOpen AS CurrentTime,
       Field_Service_Tickets.DateClosed AS ResolvedTimeStamp,
       EXISTS (SELECT 1 FROM Field_Service_Ticket_Personelle_Activity
               INNER JOIN PersonLookup ON Field_Service_Ticket_Personelle_Activity.PersonelleID = PersonLookup.PersonelleID
               WHERE Field_Service_Ticket_Personelle_Activity.TicketID = Field_Service_Tickets.TicketID
                 AND PersonLookup.UserName = @Personelle
                 AND Field_Service_Ticket_Personelle_Activity.StillActive = 1) AS AmIActive,
       Boiler_Controllers.BoilerControllerText = 'Nuro' AS AmIANuro
FROM Field_Service_Tickets
INNER JOIN Data_Unit_Info ON Field_Service_Tickets.BoilerSerialIndex = Data_Unit_Info.BoilerSerialIndex
INNER JOIN Boiler_Controllers ON Data_Unit_Info.BoilerControllerIndex = Boiler_Controllers.BoilerControllerIndex
WHERE Field_Service_Tickets.TicketID = @TicketID;
