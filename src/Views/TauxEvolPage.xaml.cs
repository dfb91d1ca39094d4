/*
 * Shows evolution rates, built in code: a centred label when HasEvols is false, otherwise a
 * vertical list of TauxEvols rows, both stacked in one grid cell.
 */
using OTAH_MAUI.ViewModels;
using OTAH_MAUI.Views.DataTemplates;

namespace OTAH_MAUI.Views;

public partial class TauxEvolPage : ContentView
{
    public TauxEvolPage()
    {
        InitializeComponent();
    }

    public TauxEvolPage(MCOTarifViewModel parentViewModel)
    {
        InitializeComponent();
        // The bindings set up in InitializeComponent resolve against this view model, which wraps
        // the parent.
        BindingContext = new TauxEvolViewModel(parentViewModel);
    }

    private void InitializeComponent()
    {
        var resources = Application.Current.Resources;

        var emptyLabel = new Label
        {
            Text = "Aucun taux d'évolution",
            Style = (Style)resources["HomeTitleStyle"],
            FontFamily = "RalewayBold",
            Padding = new Thickness(10),
            HorizontalTextAlignment = TextAlignment.Center
        };
        emptyLabel.SetBinding(IsVisibleProperty, new Binding("HasEvols", converter: (IValueConverter)resources["InverseBooleanConverter"]));

        var evolsView = new CollectionView
        {
            ItemsLayout = new LinearItemsLayout(ItemsLayoutOrientation.Vertical),
            ItemTemplate = new DataTemplate(new ItemTemplateLoader().LoadDataTemplate)
        };
        evolsView.SetBinding(ItemsView.ItemsSourceProperty, "TauxEvols");
        evolsView.SetBinding(IsVisibleProperty, "HasEvols");

        var grid = new Grid();
        grid.Children.Add(emptyLabel);
        grid.Children.Add(evolsView);

        Content = grid;
    }

    private sealed partial class ItemTemplateLoader
    {
        /// <summary>
        /// Builds one row; the list then gives it its TauxEvolDetailModel as binding context.
        /// </summary>
        internal object LoadDataTemplate() => new TauxEvolItemDataTemplate();
    }
}
