/*
 * Starting the main menu with a path to an empty .errors file opens an ErrorViewer whose errorFile
 * contains that path. WaitFor polls because the viewer appears only after the menu is shown.
 */
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace FieldServiceTool.Tests
{
    public class MainMenuTests
    {
        [Fact]
        public void StartedWithAnErrorsFileShowsTheErrorViewerForIt()
        {
            string path = Path.Combine(Path.GetTempPath(), "MainMenuTest.errors");
            File.WriteAllText(path, "");
            Ui.Run(() =>
            {
                MainMenu menu = new MainMenu(path);
                menu.Show();
                Assert.True(Ui.WaitFor(() => Ui.OpenForm<ErrorViewer>() != null));
                Assert.Contains(path, Ui.OpenForm<ErrorViewer>().errorFile);
            });
        }
    }
}
