-- Stands in for the stored procedure fst_MakePersonInActive (@TicketID, @Personelle).
UPDATE Field_Service_Ticket_Personelle_Activity SET StillActive = 0
WHERE TicketID = @TicketID
  AND PersonelleID IN (SELECT PersonelleID FROM PersonLookup WHERE UserName = @Personelle);
