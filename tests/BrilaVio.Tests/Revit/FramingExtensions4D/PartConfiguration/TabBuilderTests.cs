/*
 * Builds CNC configuration tabs and tree nodes through the fluent builders and checks what each
 * built object carries. Each chain sets tag, caption, image and data, and Build or Provide comes
 * last because the assertions read the finished object. Image paths are compared against the
 * shared pack URI prefix plus a base name and the _2D.png suffix. The add/remove test also fires
 * the tab's add and remove commands to prove the wrapped actions receive the tab itself.
 */
using System.Linq;
using System.Runtime.CompilerServices;
using BrilaVio.CommonControls.UI.TreeConfiguration.Classes;
using BrilaVio.Revit.FramingExtensions4D.Classes.CNC.ExportConfig;
using BrilaVio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc;
using BrilaVio.Wpf.Extensions.EventsHandlers.WeakAction;
using Xunit;

namespace BrilaVio.Tests.Revit.FramingExtensions4D.PartConfiguration
{
    /// <summary>
    /// The CNC tab builders building their tabs from a configuration.
    /// </summary>
    public class TabBuilderTests
    {
        /// <summary>
        /// Pack URI folder for every CNC tab inner image; an expected path is this prefix plus the
        /// base image name and _2D.png, so PadsNailing_Tab becomes PadsNailing_Tab_2D.png.
        /// </summary>
        private const string CncImages = @"pack://application:,,,/BrilaVio.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\Images\Tabs\CNC\";

        [Fact]
        public void TreeConfigTabBuilder_OverwritesTheTabsOwnValuesAndRebuildsItsImages()
        {
            // A fresh object, so Assert.Same below proves the tab keeps the very reference given
            // to SetDataContext.
            var data = new object();

            var tab = new TreeConfigTabBuilder<CncNailingTab>()
                .SetTagName("PadsTab")
                .SetDisplayName("Pads")
                .SetBaseImageName("PadsNailing_Tab")
                .SetDataContext(data)
                .Build();

            Assert.Equal("PadsTab", tab.TAG);
            Assert.Equal("Pads", tab.DisplayName);
            // No step of the chain sets the group box caption or the outer image, so after Build
            // they are expected null and hidden.
            Assert.Null(tab.GroupBoxDisplayName);
            Assert.False(tab.TabOutterImageVisible);
            Assert.Equal(CncImages + "PadsNailing_Tab_2D.png", tab.TabInnerImage);
            Assert.Same(data, tab.Data);
        }

        [Fact]
        public void AddRemoveConfigurationTabBuilder_BuildsATabThatCallsItsActions()
        {
            // Both stay null until the tab runs the matching action, so the Assert.Same checks at
            // the end also prove each action fired.
            TreeViewTabProviderWithAddRemove added = null;
            TreeViewTabProviderWithAddRemove removed = null;
            var data = new object();

            var tab = AddRemoveConfigurationTabBuilder.InitNew()
                .SetTagName("SidingTab")
                .SetDisplayName("Siding")
                .SetAddTabAction(new WeakAction<TreeViewTabProviderWithAddRemove>(x => added = x, true))
                .SetRemoveTabAction(new WeakAction<TreeViewTabProviderWithAddRemove>(x => removed = x, true))
                .SetDataContext(data)
                .Build();
            // Fired before the asserts so the captured locals are filled in.
            tab.AddTab();
            tab.RemoveTab();

            Assert.Equal("SidingTab", tab.TAG);
            Assert.Equal("Siding", tab.DisplayName);
            // No base image name was set, yet the image resolves to SidingNailing_Tab_2D.png, so
            // this tab type brings its own.
            Assert.Equal(CncImages + "SidingNailing_Tab_2D.png", tab.TabInnerImage);
            Assert.False(tab.TabOutterImageVisible);
            Assert.Same(data, tab.Data);
            Assert.Same(tab, added);
            Assert.Same(tab, removed);
        }

        [Fact]
        public void SheathingTrimmingTreeNodeBuilder_BuildsOneAddRemoveTabPerItem()
        {
            var config = new SheathingTrimmingConfiguration();
            config.ConfigItems.Add(new SheetingTrimmingConfig { Uid = "a" });
            config.ConfigItems.Add(new SheetingTrimmingConfig { Uid = "b" });
            var visibility = new AdvancedExportSettingsVisibility();

            // ForTreeConfigMainWindow takes the WPF window, a type that does not load on Linux; the
            // builder is made without a window, as ForTreeConfigMainWindow(null) would make it.
            var builder = (SheathingTrimmingTreeNodeBuilder)RuntimeHelpers.GetUninitializedObject(typeof(SheathingTrimmingTreeNodeBuilder));

            var node = builder
                .UsingVisibilitySettings(visibility)
                .SetTabImageBasePath(@"Tree\")
                .ForConfiguration(config)
                .UsingTabBuilder(AddRemoveConfigurationTabBuilder.InitNew())
                .Provide();

            Assert.Equal("Sheathing Trimming", node.DisplayName);
            Assert.Equal("SheetingTrimmingConfig", node.Attribute);
            Assert.Equal(@"Tree\OpeningTrimmingTree.png", node.ImageResourceName);
            Assert.Same(node, node.Data);
            Assert.Same(visibility, node.VisibilitySettings);
            // Compared in order, so the node must hold exactly one tab per config item, in the
            // items' order.
            Assert.Equal(config.ConfigItems, node.TabsProvider.Select(x => x.Data));
            Assert.All(node.TabsProvider, x =>
            {
                Assert.Equal("SheetingTrimmingConfigTab", x.TAG);
                Assert.Equal("Sheathing Trimming", x.DisplayName);
                Assert.Equal(CncImages + "SheathingTrimming_Tab_2D.png", x.TabInnerImage);
                // The cast throws if a tab is not an add/remove tab, so this also checks the type
                // of tab the supplied builder produced.
                Assert.True(((TreeViewTabProviderWithAddRemove)x).IsAddRemoveVisible);
            });
        }
    }
}
