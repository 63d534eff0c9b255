// From MODashPopUp.2.xaml.cs (first commit; now MODashPopUp.Layout.cs), unchanged; left out of the
// build: InitializeComponent's entry and packet row loaders, whose loader classes exist nowhere (the
// built code uses CreateLabelValueTemplate and CreateItemView there).
namespace QuareLix.Controls
{
    public partial class MODashPopUp : PopupPage
    {
            // InitializeComponent, entry rows:
            var entriesLoader = new EntryTemplateLoader { root = this };
            var entriesTemplate = new DataTemplate(entriesLoader.LoadDataTemplate);
            entriesLoader.parentValues = new object[]
            {
                entriesTemplate, entriesRepeater, infoListLayout, scrollContent, entriesScroll, listsLayout,
                mainLayout, bodyGrid, contentLayout, frameGrid, rootLayout, this
            };
            entriesRepeater.SetValue(RepeaterView.ItemTemplateProperty, entriesTemplate);

            // InitializeComponent, packet rows:
            var packetsLoader = new PacketTemplateLoader { root = this };
            var packetsTemplate = new DataTemplate(packetsLoader.LoadDataTemplate);
            packetsLoader.parentValues = new object[]
            {
                packetsTemplate, packetsRepeater, packetsScroll, listsLayout,
                mainLayout, bodyGrid, contentLayout, frameGrid, rootLayout, this
            };
            packetsRepeater.SetValue(RepeaterView.ItemTemplateProperty, packetsTemplate);
    }
}
