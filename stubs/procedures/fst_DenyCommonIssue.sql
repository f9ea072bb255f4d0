-- Stands in for the stored procedure fst_DenyCommonIssue (@issueID, @issueText): marks the
-- suggestion rejected and takes its text out of the common comments.
UPDATE Field_Service_Ticket_Suggested_Text SET IssueAdded = 0, IssueInteracted = 1 WHERE PromotionIssueID = @issueID;
DELETE FROM Field_Service_Ticket_Common_Secondary_Issues WHERE SecondaryIssueText = @issueText;
