using System;
using System.IO;

namespace FieldServiceTool
{
    /// <summary>
    /// Settings the tool keeps for the user running it.
    /// </summary>
    static class UserSettings
    {
        /// <summary>
        /// The tool's own working folder for unpacked parameter and error files: FieldServiceTool in
        /// the user's local application data, created when missing. PKParameterReader.deleteFolders
        /// empties every subfolder of it, so it is never the install folder.
        /// </summary>
        public static string AppPath
        {
            get
            {
                string path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "FieldServiceTool");
                Directory.CreateDirectory(path);
                return path;
            }
        }
    }
}
