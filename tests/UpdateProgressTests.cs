/*
 * Checks that an UpdateProgress dialog shows downloaded and total size at once, and a nonzero
 * speed only after more than a second has passed.
 */
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace FieldServiceTool.Tests
{
    public class UpdateProgressTests
    {
        [Fact]
        public void ShowsSizeAndAfterASecondTheSpeed()
        {
            Ui.Run(() =>
            {
                UpdateProgress dialog = new UpdateProgress("1.0");
                // 0x100000 bytes is 1 MB, so this reports 1 MB of 10 MB.
                dialog.updateDownloadProgress(10, 0x100000, 10 * 0x100000);
                Assert.Equal("(1.0 MB/10.0MB)", Ui.Get<Label>(dialog, "sizeLabel").Text);
                Assert.Equal("(0.0 Mb/s)", Ui.Get<Label>(dialog, "speedLabel").Text);
                // Waiting past one second lets the next update compute a speed.
                Thread.Sleep(1100);
                dialog.updateDownloadProgress(30, 3 * 0x100000, 10 * 0x100000);
                // 3 MB in about 1.1 s is about 21.8 Mb/s; averaged with 0 it shows about 10.9.
                double speed = double.Parse(Ui.Get<Label>(dialog, "speedLabel").Text.Trim('(', ')', ' ', 'M', 'b', '/', 's'));
                // The wide range absorbs sleep and scheduling jitter around 1.1 s.
                Assert.InRange(speed, 9.0, 12.0);
            });
        }
    }
}
