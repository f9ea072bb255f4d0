-- Stands in for the stored procedure fst_MakePersonActive (@TicketID, @Personelle).
INSERT INTO Field_Service_Ticket_Personelle_Activity (TicketID, PersonelleID, StillActive)
SELECT @TicketID, PersonelleID, 1 FROM PersonLookup WHERE UserName = @Personelle
ON CONFLICT (TicketID, PersonelleID) DO UPDATE SET StillActive = 1;
