-- Stands in for the stored procedure fst_ChangeEmailNotificationTicket (@Personelle, @enableEmail):
-- stores whether the person wants an email on new tickets.
UPDATE PersonLookup SET EnableEmail = @enableEmail WHERE UserName = @Personelle;
