-- Stands in for the stored procedure fst_ApproveCommonIssue (@issueID, @issueText): marks the
-- suggestion accepted and adds its text to the common comments (a text already there fails on the
-- unique key after the suggestion is marked).
UPDATE Field_Service_Ticket_Suggested_Text SET IssueAdded = 1, IssueInteracted = 1 WHERE PromotionIssueID = @issueID;
INSERT INTO Field_Service_Ticket_Common_Secondary_Issues (SecondaryIssueText, IsASolution)
SELECT @issueText, IsASolution FROM Field_Service_Ticket_Suggested_Text WHERE PromotionIssueID = @issueID;
