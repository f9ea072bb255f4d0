/*
 * Lists the error records packed in an archive file in three read-only grids, and opens a detail
 * window for the chosen record. When the form loads, it runs unpackTgz.bat on the path in
 * errorFile and waits for it to finish. It then scans the Lockouts, Holds and Events folders under
 * ErrorLog, and each folder's archive subfolder, for files named E_*. addErrorRow parses each
 * file's big-endian binary header for the error number, timestamp and name, and tries a second
 * layout when the first read throws. The selection handlers keep selected rows in at most one
 * grid, and the button or a double-click passes that row's hidden path to ErrorViewDetail.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Text;
using System.Diagnostics;
using System.Windows.Forms;


namespace FieldServiceTool
{
    public partial class ErrorViewer : Form
    {
        private const Int32 CurrentErrorVersion = 0;
        /// <summary>
        /// Set from the version byte during addErrorRow's first read, so it holds the value of the
        /// last file read that way; Load shows a warning when it is nonzero after every folder is
        /// scanned.
        /// </summary>
        private UInt32 fileErrorVersion;

        /// <summary>
        /// The caller must set this to the archive's path before the form loads. Load wraps it in
        /// double quotes in place, so after loading it holds the quoted form.
        /// </summary>
        public String errorFile { get; set; }

        /// <summary>
        /// Constructs form.
        /// </summary>
        public ErrorViewer()
        {
            // Creates the three grids, the button and the table layout, and wires their click,
            // double-click and selection events to the handlers below.
            InitializeComponent();
        }
  
        /// <summary>
        /// When form loads, finds the error log files and reads them to determine which errors are in them and puts the error name, number and date into tables.
        /// </summary>
        private void ErrorViewer_Load(object sender, EventArgs e)
        {
            // Every grid gets the same four columns, because addErrorRow fills cells by index: 0
            // name, 1 number, 2 date and 3 file path. The path column stays hidden, and only
            // errorButton_Click reads it.
            lockoutView.ColumnCount = 4;
            lockoutView.Columns[0].Name = "Name";
            lockoutView.Columns[1].Name = "Number";
            lockoutView.Columns[2].Name = "Date";
            lockoutView.Columns[3].Name = "Path";
            // A DateTime value type on the date column lets the descending sort at the end order
            // rows by time rather than by the displayed text.
            lockoutView.Columns[2].ValueType = typeof(DateTime);
            lockoutView.Columns[3].Visible = false;

            holdView.ColumnCount = 4;
            holdView.Columns[0].Name = "Name";
            holdView.Columns[1].Name = "Number";
            holdView.Columns[2].Name = "Date";
            holdView.Columns[3].Name = "Path";
            holdView.Columns[2].ValueType = typeof(DateTime);
            holdView.Columns[3].Visible = false;

            eventView.ColumnCount = 4;
            eventView.Columns[0].Name = "Name";
            eventView.Columns[1].Name = "Number";
            eventView.Columns[2].Name = "Date";
            eventView.Columns[3].Name = "Path";
            eventView.Columns[2].ValueType = typeof(DateTime);
            eventView.Columns[3].Visible = false;

            try
            {
                // If the file is missing, nothing is unpacked or shown and the grids stay empty
                // without any message.
                if (File.Exists(errorFile))
                {
                    // The old ErrorLog folder is removed first, so the scan below sees only what
                    // this run of the batch file leaves there.
                    if (Directory.Exists(Path.Combine(UserSettings.AppPath, "ErrorLog")))
                        Directory.Delete(Path.Combine(UserSettings.AppPath, "ErrorLog"), true);
                    errorFile.Replace("&", "^&");
                    // Quoting keeps a path that contains spaces as a single argument to the batch
                    // file.
                    errorFile = "\"" + errorFile + "\"";
                    ProcessStartInfo tarInfo = new ProcessStartInfo("unpackTgz.bat", errorFile);
                    tarInfo.CreateNoWindow = true;
                    // UseShellExecute false runs the batch file directly with no console window.
                    // Its exit code is not checked; success is judged only by which folders exist
                    // afterwards.
                    tarInfo.UseShellExecute = false;

                    Process tarProcess = Process.Start(tarInfo);
                    // The scan must wait for the batch file to exit, or the folders may not exist
                    // yet or may be only partly written.
                    tarProcess.WaitForExit();
                    tarProcess.Close();

                    //scan folder for files
                    if (Directory.Exists(Path.Combine(UserSettings.AppPath, "ErrorLog"))) 
                    { 
                        if (Directory.Exists(Path.Combine(UserSettings.AppPath, "ErrorLog", "Lockouts")))
                        {
                            // Files in the main folder are added before those in archive. The
                            // order doesn't matter here, because every grid is re-sorted by date
                            // once the scan is done.
                            String[] fileEntries = Directory.GetFiles(Path.Combine(UserSettings.AppPath, "ErrorLog", "Lockouts"), "E_*");
                            foreach (String file in fileEntries)
                            {
                                addErrorRow(file,lockoutView);
                            }
                            if (Directory.Exists(Path.Combine(UserSettings.AppPath, "ErrorLog", "Lockouts", "archive")))
                            {
                                fileEntries = Directory.GetFiles(Path.Combine(UserSettings.AppPath, "ErrorLog", "Lockouts", "archive"), "E_*");
                                foreach (String file in fileEntries)
                                {
                                    addErrorRow(file,lockoutView);
                                }

                            }
                        }

                        if (Directory.Exists(Path.Combine(UserSettings.AppPath, "ErrorLog", "Holds")))
                        {
                            String[] fileEntries = Directory.GetFiles(Path.Combine(UserSettings.AppPath, "ErrorLog", "Holds"), "E_*");
                            foreach (String file in fileEntries)
                            {
                                addErrorRow(file, holdView);
                            }
                            if (Directory.Exists(Path.Combine(UserSettings.AppPath, "ErrorLog", "Holds", "archive")))
                            {
                                fileEntries = Directory.GetFiles(Path.Combine(UserSettings.AppPath, "ErrorLog", "Holds", "archive"), "E_*");
                                foreach (String file in fileEntries)
                                {
                                    addErrorRow(file, holdView);
                                }
                            }
                        }

                        
                        if (Directory.Exists(Path.Combine(UserSettings.AppPath, "ErrorLog", "Events")))
                        {
                            String[] fileEntries = Directory.GetFiles(Path.Combine(UserSettings.AppPath, "ErrorLog", "Events"), "E_*");
                            foreach (String file in fileEntries)
                            {
                                addErrorRow(file, eventView);
                            }
                            if (Directory.Exists(Path.Combine(UserSettings.AppPath, "ErrorLog", "Events", "archive")))
                            {
                                fileEntries = Directory.GetFiles(Path.Combine(UserSettings.AppPath, "ErrorLog", "Events", "archive"), "E_*");
                                foreach (String file in fileEntries)
                                {
                                    addErrorRow(file, eventView);
                                }
                            }
                        }

                        // The check runs once, after all files are parsed, so at most one warning
                        // appears for the whole archive.
                        if (fileErrorVersion != 0)
                        {
                            System.Windows.Forms.MessageBox.Show("The Error Reader is not up to date with the errors coming out of the boiler. Most Data Will be correct, but some data may be lost. Update is Suggested.");
                        }
                    }
                    // Descending by column 2 puts the newest record in the first row of each grid.
                    lockoutView.Sort(lockoutView.Columns[2],System.ComponentModel.ListSortDirection.Descending);
                    holdView.Sort(holdView.Columns[2],System.ComponentModel.ListSortDirection.Descending);
                    eventView.Sort(eventView.Columns[2],System.ComponentModel.ListSortDirection.Descending);
                }
            }
            catch (Exception)
            {
                // addErrorRow catches its own exceptions, so only failures from deleting the
                // folder, starting the batch file, listing folders or sorting end up here.
                System.Windows.Forms.MessageBox.Show("Error Opening Error File. Please check the file and try again.");
            }
        }

        /// <summary>
        /// This method adds a row to a datagridview
        /// </summary>
        /// <param name="errorFile">Error File Path</param>
        /// <param name="grid">Grid to add error file to</param>
        private void addErrorRow(String errorFile, DataGridView grid)
        {
            // The row is added before parsing starts. If both reads fail, it stays in the grid
            // with only the cells that were set before the failure.
            grid.Rows.Add();
            DataGridViewRow currentErrorRow = grid.Rows[grid.Rows.Count-1];
            try
            {
                if (File.Exists(errorFile))
                {
                    // The path is stored before the file is opened, so even a row that fails to
                    // parse can still be opened from the button.
                    currentErrorRow.Cells[3].Value = errorFile;
                    using (BinaryReader errorStream = new BinaryReader(System.IO.File.Open(errorFile, FileMode.Open)))
                    {
                        #region loading file errorCode
                        // The error number is a 16-bit big-endian value. For example, bytes 01 02
                        // come back from ReadUInt16 as 0x0201, and swapping the low and high bytes
                        // gives 0x0102, which is 258.
                        errorStream.ReadBytes(36);
                        UInt32 error = errorStream.ReadUInt16();
                        error = ((error & 0x00FF) << 8) | ((error & 0xFF00) >> 8);
                        currentErrorRow.Cells[1].Value = error;
                        #endregion
                        #region loading csv Version
                        errorStream.ReadBytes(5);
                        Byte csvVersion = errorStream.ReadByte();
                        // In this layout the version byte comes five bytes after the error number.
                        // The fallback read has no such byte.
                        fileErrorVersion = csvVersion;
                        #endregion
                        #region trying old read
                        errorStream.ReadBytes(24);
                        // Each string has a 32-bit big-endian byte length in front of it. For
                        // bytes 00 00 00 0A, ReadUInt32 gives 0x0A000000; swapping the 16-bit
                        // halves gives 0x00000A00, and swapping the bytes in each half gives
                        // 0x0000000A, which is 10 bytes, or 5 UTF-16 characters.
                        UInt32 alphalength = errorStream.ReadUInt32();
                        alphalength = (alphalength << 16) | (alphalength >> 16);
                        alphalength = ((alphalength & 0xff00ff00) >> 8) | ((alphalength & 0x00ff00ff) << 8);
                        Byte[] bufAlpha = errorStream.ReadBytes((int)alphalength);

                        // Skips length-prefixed UTF-16 big-endian strings until one begins with
                        // "Relay D"; the timestamp follows that one. If no such string exists,
                        // ReadUInt32 at the end of the stream throws EndOfStreamException and
                        // control passes to the fallback read.
                        while (!Encoding.BigEndianUnicode.GetString(bufAlpha).StartsWith("Relay D"))
                        {
                            alphalength = errorStream.ReadUInt32();
                            alphalength = (alphalength << 16) | (alphalength >> 16);
                            alphalength = ((alphalength & 0xff00ff00) >> 8) | ((alphalength & 0x00ff00ff) << 8);
                            bufAlpha = errorStream.ReadBytes((int)alphalength);
                        }
                        #region loading time
                        errorStream.ReadBytes(5);
                        Byte[] timeStamp = errorStream.ReadBytes(8);
                        // BitConverter reads the 8 bytes in machine order. The three swap steps,
                        // on halves, then 16-bit pairs, then single bytes, reverse all eight
                        // bytes, which gives the big-endian value on a little-endian machine.
                        UInt64 tsUnsigned = BitConverter.ToUInt64(timeStamp, 0);
                        tsUnsigned = (tsUnsigned & 0x00000000FFFFFFFF) << 32 | (tsUnsigned & 0xFFFFFFFF00000000) >> 32;
                        tsUnsigned = (tsUnsigned & 0x0000FFFF0000FFFF) << 16 | (tsUnsigned & 0xFFFF0000FFFF0000) >> 16;
                        tsUnsigned = (tsUnsigned & 0x00FF00FF00FF00FF) << 8 | (tsUnsigned & 0xFF00FF00FF00FF00) >> 8;
                        // The value is treated as milliseconds since the Unix epoch in UTC and
                        // converted to local time for display. A value of 86,400,000 would be 2
                        // January 1970, 00:00 UTC.
                        DateTime errorDateTime = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
                        errorDateTime = errorDateTime.AddMilliseconds(tsUnsigned).ToLocalTime();
                        currentErrorRow.Cells[2].Value = errorDateTime;
                        // Mono's grid sorts dates by value only where the cell itself has the DateTime type, else by the shown text.
                        currentErrorRow.Cells[2].ValueType = typeof(DateTime);
                        #endregion
                        #region loading Error Name
                        // The error name follows 23 bytes after the timestamp, using the same
                        // length-prefixed UTF-16 big-endian format as the strings scanned above.
                        errorStream.ReadBytes(23);
                        alphalength = errorStream.ReadUInt32();
                        alphalength = (alphalength << 16) | (alphalength >> 16);
                        alphalength = ((alphalength & 0xff00ff00) >> 8) | ((alphalength & 0x00ff00ff) << 8);
                        bufAlpha = errorStream.ReadBytes((int)alphalength);

                        currentErrorRow.Cells[0].Value = Encoding.BigEndianUnicode.GetString(bufAlpha);
                        #endregion
                        // The using block disposes the reader anyway, so the rewind and Close just
                        // before it have no effect on the row.
                        if (errorStream.BaseStream.CanSeek)
                            errorStream.BaseStream.Seek(0, SeekOrigin.Begin);
                        errorStream.Close();
                        #endregion
                    }
                }
            }
            catch(Exception)
            {//Alternate read for machines that have not yet been updated
                // The fallback follows the same steps as the first read, except that it skips 23
                // bytes after the error number instead of 5 plus a version byte plus 24. Because
                // it never sets fileErrorVersion, files read this way don't affect the version
                // warning.
                try
                {
                    if (File.Exists(errorFile))
                    {
                        // The first read may have already filled some cells before it threw. This
                        // read writes the same cells again, so values from a successful fallback
                        // replace any partial ones.
                        currentErrorRow.Cells[3].Value = errorFile;
                        using (BinaryReader errorStream = new BinaryReader(System.IO.File.Open(errorFile, FileMode.Open)))
                        {
                            #region loading file errorCode
                            errorStream.ReadBytes(36);
                            UInt32 error = errorStream.ReadUInt16();
                            error = ((error & 0x00FF) << 8) | ((error & 0xFF00) >> 8);
                            currentErrorRow.Cells[1].Value = error;
                            #endregion
                            #region trying old read
                            errorStream.ReadBytes(23);
                            UInt32 alphalength = errorStream.ReadUInt32();
                            alphalength = (alphalength << 16) | (alphalength >> 16);
                            alphalength = ((alphalength & 0xff00ff00) >> 8) | ((alphalength & 0x00ff00ff) << 8);
                            Byte[] bufAlpha = errorStream.ReadBytes((int)alphalength);

                            while (!Encoding.BigEndianUnicode.GetString(bufAlpha).StartsWith("Relay D"))
                            {
                                alphalength = errorStream.ReadUInt32();
                                alphalength = (alphalength << 16) | (alphalength >> 16);
                                alphalength = ((alphalength & 0xff00ff00) >> 8) | ((alphalength & 0x00ff00ff) << 8);
                                bufAlpha = errorStream.ReadBytes((int)alphalength);
                            }
                            #region loading time
                            errorStream.ReadBytes(5);
                            Byte[] timeStamp = errorStream.ReadBytes(8);
                            UInt64 tsUnsigned = BitConverter.ToUInt64(timeStamp, 0);
                            tsUnsigned = (tsUnsigned & 0x00000000FFFFFFFF) << 32 | (tsUnsigned & 0xFFFFFFFF00000000) >> 32;
                            tsUnsigned = (tsUnsigned & 0x0000FFFF0000FFFF) << 16 | (tsUnsigned & 0xFFFF0000FFFF0000) >> 16;
                            tsUnsigned = (tsUnsigned & 0x00FF00FF00FF00FF) << 8 | (tsUnsigned & 0xFF00FF00FF00FF00) >> 8;
                            DateTime errorDateTime = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
                            errorDateTime = errorDateTime.AddMilliseconds(tsUnsigned).ToLocalTime();
                            currentErrorRow.Cells[2].Value = errorDateTime;
                            currentErrorRow.Cells[2].ValueType = typeof(DateTime);
                            #endregion
                            #region loading Error Name
                            errorStream.ReadBytes(23);
                            alphalength = errorStream.ReadUInt32();
                            alphalength = (alphalength << 16) | (alphalength >> 16);
                            alphalength = ((alphalength & 0xff00ff00) >> 8) | ((alphalength & 0x00ff00ff) << 8);
                            bufAlpha = errorStream.ReadBytes((int)alphalength);

                            currentErrorRow.Cells[0].Value = Encoding.BigEndianUnicode.GetString(bufAlpha);
                            #endregion
                            if (errorStream.BaseStream.CanSeek)
                                errorStream.BaseStream.Seek(0, SeekOrigin.Begin);
                            errorStream.Close();
                            #endregion
                        }
                    }
                }
                catch (Exception)
                { }
            
            }
        }

        private void errorButton_Click(object sender, EventArgs e)
        {
            String locatedErrorFile;
            DataGridViewRow currentErrorRow;
            // Grids are checked in the order lockouts, holds, events. The selection handlers clear
            // the other two grids whenever one gains a selection, so normally only one grid has a
            // selected row.
            if (lockoutView.SelectedRows.Count > 0)
            {
                currentErrorRow = lockoutView.SelectedRows[0];
            }
                
            else if ( holdView.SelectedRows.Count > 0)
            {
                currentErrorRow = holdView.SelectedRows[0];
            }
               
            else if (eventView.SelectedRows.Count > 0)
            {
                currentErrorRow = eventView.SelectedRows[0];
            }
            else
                return;
            // Cell 3 holds the path that addErrorRow stored before parsing, so this works even for
            // rows whose other cells are empty.
            locatedErrorFile = currentErrorRow.Cells[3].Value.ToString();
           
            ErrorViewDetail detailView = new ErrorViewDetail();
            detailView.errorFile = locatedErrorFile;
            // Passing this form as owner ties the detail window to it. Several detail windows can
            // be open at once, one per click.
            detailView.Show(this);
        }

        /// <summary>
        /// This handler and the two below make the three grids behave as one selection. They clear
        /// the other grids only when this grid has a selected row, which keeps the ClearSelection
        /// calls from clearing the grid the user just picked.
        /// </summary>
        private void lockoutView_SelectionChanged(object sender, EventArgs e)
        {
            if (lockoutView.SelectedRows.Count > 0)
            {
                holdView.ClearSelection();
                eventView.ClearSelection();
            }
        }

        private void holdView_SelectionChanged(object sender, EventArgs e)
        {
            if (holdView.SelectedRows.Count > 0)
            {
                lockoutView.ClearSelection();
                eventView.ClearSelection();
            }
        }

        private void eventView_SelectionChanged(object sender, EventArgs e)
        {
            if (eventView.SelectedRows.Count > 0)
            {
                lockoutView.ClearSelection();
                holdView.ClearSelection();
            }
        }

        private void lockoutView_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // A double-click goes through the button's logic, so it opens the detail view for
            // whichever grid currently has a selected row.
            errorButton_Click(sender, e);
            
        }

        private void holdView_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            errorButton_Click(sender, e);
        }

        private void eventView_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            errorButton_Click(sender, e);
        }
    }
}
