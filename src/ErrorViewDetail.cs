using System;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace FieldServiceTool
{
    /// <summary>
    /// Shows one error file of an unpacked error log: the error's name, number and date, and every
    /// length-prefixed text entry of the file in order.
    /// </summary>
    public partial class ErrorViewDetail : Form
    {
        public String errorFile { get; set; }

        public ErrorViewDetail()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Reads the file in the newer layout (5 bytes, the csv version and 24 bytes between the
        /// error number and the first entry), falling back to the older one (23 bytes), as
        /// ErrorViewer.addErrorRow does.
        /// </summary>
        private void ErrorViewDetail_Load(object sender, EventArgs e)
        {
            try
            {
                try
                {
                    readErrorFile(30);
                }
                catch (Exception)
                {//Alternate read for machines that have not yet been updated
                    readErrorFile(23);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("The error file could not be read. " + ex.Message);
            }
        }

        /// <summary>
        /// Reads the big-endian error number at byte 36, then after the gap the entries up to the one
        /// starting with "Relay D", 5 bytes, the time stamp (milliseconds since 1970, UTC), 23 bytes,
        /// the error name, and the whole entries that follow it.
        /// </summary>
        /// <param name="gap">Bytes between the error number and the first entry</param>
        private void readErrorFile(int gap)
        {
            entryList.Items.Clear();
            using (BinaryReader errorStream = new BinaryReader(File.Open(errorFile, FileMode.Open, FileAccess.Read)))
            {
                errorStream.ReadBytes(36);
                numberBox.Text = (errorStream.ReadByte() << 8 | errorStream.ReadByte()).ToString();
                errorStream.ReadBytes(gap);

                String entry;
                do
                {
                    entry = readEntry(errorStream);
                    entryList.Items.Add(entry);
                } while (!entry.StartsWith("Relay D"));

                errorStream.ReadBytes(5);
                UInt64 timeStamp = 0;
                for (int i = 0; i < 8; i++)
                    timeStamp = timeStamp << 8 | errorStream.ReadByte();
                DateTime errorDateTime = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
                dateBox.Text = errorDateTime.AddMilliseconds(timeStamp).ToLocalTime().ToString();

                errorStream.ReadBytes(23);
                nameBox.Text = readEntry(errorStream);
                entryList.Items.Add(nameBox.Text);

                // What follows the name is not needed for the error list, so a part that is not a
                // whole entry ends the list instead of failing the read.
                try
                {
                    while (errorStream.BaseStream.Position < errorStream.BaseStream.Length)
                        entryList.Items.Add(readEntry(errorStream));
                }
                catch (EndOfStreamException)
                { }
            }
        }

        /// <summary>
        /// Reads one entry: a big-endian 32-bit byte count, then that many bytes of UTF-16BE text.
        /// </summary>
        private static String readEntry(BinaryReader errorStream)
        {
            UInt32 length = 0;
            for (int i = 0; i < 4; i++)
                length = length << 8 | errorStream.ReadByte();
            if (length > errorStream.BaseStream.Length - errorStream.BaseStream.Position)
                throw new EndOfStreamException();
            return Encoding.BigEndianUnicode.GetString(errorStream.ReadBytes((int)length));
        }
    }
}
