-- Stands in for the stored procedure fst_ChangeSecondaryIssueState (@issueID, @newState): activates
-- or disables a ticket's comment.
UPDATE Field_Service_Ticket_Secondary_Issues SET Active = @newState WHERE secondaryIssueID = @issueID;
