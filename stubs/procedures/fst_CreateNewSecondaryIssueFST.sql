-- Stands in for the stored procedure fst_CreateNewSecondaryIssueFST (@RelatedTicketID,
-- @InSecondaryIssueText, @IssueUploader): adds an active comment to the ticket.
INSERT INTO Field_Service_Ticket_Secondary_Issues (TicketID, SecondaryIssueText, Active, IssueUploader)
VALUES (@RelatedTicketID, @InSecondaryIssueText, 1, @IssueUploader);
