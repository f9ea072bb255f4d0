-- Stands in for the stored procedure fst_DoesUserWantEmails (@Personelle, OUTPUT @EnableEmail).
SELECT EnableEmail FROM PersonLookup WHERE UserName = @Personelle;
