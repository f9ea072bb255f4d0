-- Stands in for the stored procedure usp_LoginPassReturn (@user): the user's password, user type
-- and qualifications, in the column order SQLConnectionConstants reads.
SELECT Password, UserType, QualifiedRunoutOperator, QualifiedToRun480V
FROM PersonLookup
WHERE UserName = @user;
