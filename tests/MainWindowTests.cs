using System.Linq;
using System.Windows.Forms;
using OutlookStyleControls;
using Welbelix;
using Xunit;

namespace RaldaZo.Tests
{
    public class MainWindowTests
    {
        [Fact]
        public void MainWindowStartsWithItsMenuTreeListAndBar()
        {
            using (Form1 form = new Form1())
            {
                form.Show();
                Application.DoEvents();
                MenuStrip menu = form.MainMenuStrip;
                Assert.Contains(menu.Items.OfType<ToolStripMenuItem>().SelectMany(i => i.DropDownItems.OfType<ToolStripItem>()), i => i.Name == "ToolStripdbx");
                Assert.True(TestSupport.Get<TreeView>(form, "XHLoklWf5t").Visible);
                Assert.Equal(5, TestSupport.Get<FastObjectListView>(form, "YvNo3ty14p").Columns.Count);
                Assert.Equal(6, TestSupport.Get<OutlookBar>(form, "BhTO48pA8C").Buttons.Count);
                Assert.Equal(11, TestSupport.Get<ImageList>(form, "imageList1").Images.Count);
            }
        }
    }
}
