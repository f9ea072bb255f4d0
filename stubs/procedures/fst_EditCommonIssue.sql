-- Stands in for the stored procedure fst_EditCommonIssue (@issueID, @issueTextOld, @issueTextNew):
-- changes the suggestion's text, and the common comment's when it was accepted. A text that
-- exists already fails on the unique key.
UPDATE Field_Service_Ticket_Suggested_Text SET IssueText = @issueTextNew WHERE PromotionIssueID = @issueID;
UPDATE Field_Service_Ticket_Common_Secondary_Issues SET SecondaryIssueText = @issueTextNew WHERE SecondaryIssueText = @issueTextOld;
