-- Stands in for the stored procedure fst_ResolveTicket (@TicketID, @IsNowResolved): sets Resolved
-- and the close date, or clears the close date on reopening.
UPDATE Field_Service_Tickets
SET Resolved = @IsNowResolved,
    DateClosed = CASE WHEN @IsNowResolved THEN datetime('now', 'localtime') ELSE NULL END
WHERE TicketID = @TicketID;
