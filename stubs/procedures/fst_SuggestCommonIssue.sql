-- Stands in for the stored procedure fst_SuggestCommonIssue (@TicketText): suggests a comment for
-- the common list. A text suggested before fails on the unique key.
INSERT INTO Field_Service_Ticket_Suggested_Text (IssueText) VALUES (@TicketText);
