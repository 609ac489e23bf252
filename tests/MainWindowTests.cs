using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DrawingManagement.Form;
using DrawingManagement.Tests.Support;
using DrawingManagement.Window;
using DrawingManagementCommon.Data;
using Xunit;

namespace DrawingManagement.Tests
{
    /// <summary>
    /// The main window (G0002_Main) behind the licence check: after a login through the server it is
    /// created as the program creates it.
    /// </summary>
    public class MainWindowTests
    {
        private static IEnumerable<TreeNode> all(TreeNodeCollection nodes)
        {
            foreach (TreeNode node in nodes)
            {
                yield return node;
                foreach (TreeNode child in all(node.Nodes))
                {
                    yield return child;
                }
            }
        }

        private static List<string> names(G0002_Main main, string tree)
        {
            return all(main.Get<UcCommonTree>(tree).TreeControl.Nodes).Select(n => n.Text).ToList();
        }

        [Fact]
        public void OpensWithTheFolderTreesTheServerHolds()
        {
            Ui.Run(() =>
            {
                Start.Init();
                using (var messages = new MessageWatch())
                {
                    Assert.True(UserInfo.GetInstance().Authenticate("user1", "user1", "JPN", "Program"));
                    using (var main = new G0002_Main())
                    {
                        main.Show();
                        Application.DoEvents();

                        var system = names(main, "Tree_System");
                        Assert.Contains("社内図面", system);
                        Assert.Contains("仕様書", system);
                        // the work-folder tree holds this user's folders only
                        Assert.Single(names(main, "Tree_Temp"), "作業中");
                        Assert.Empty(messages.Ids);
                    }
                }
            });
        }
    }
}
