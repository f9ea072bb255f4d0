-- Stands in for the stored procedure fst_Mark_Secondary_Type (@IsSolution, @issueID, @issueText):
-- marks the suggestion, and its common comment, as a solution or not.
UPDATE Field_Service_Ticket_Suggested_Text SET IsASolution = @IsSolution WHERE PromotionIssueID = @issueID;
UPDATE Field_Service_Ticket_Common_Secondary_Issues SET IsASolution = @IsSolution WHERE SecondaryIssueText = @issueText;
