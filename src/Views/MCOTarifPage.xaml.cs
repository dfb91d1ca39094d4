/*
 * Shows the tariffs of one root group for the selected year and lets the user choose an index
 * level and a tab. The constructor creates MCOTarifViewModel and selects the evolution-rate tab.
 * It then builds one button per level found in the tariffs, highlights the starting level and adds
 * four child views whose visibility is bound to view-model flags. Clicking a level or tab restyles
 * that button and passes the choice to the view model; a level change also refreshes the child
 * view models. SetSelectedButtonAtLoad depends on the buttons that SetIndexButtons creates, so
 * their order matters.
 */
using OTAH_MAUI.Models;
using OTAH_MAUI.ViewModels;
using OTAH_MAUI.BusinessObjects;
using System.Collections.Generic;

namespace OTAH_MAUI.Views;

public partial class MCOTarifPage : ContentPage
{
	/// <summary>
	/// The highlighted level button. It stays null until the first selection, so that selection has
	/// no previous button to restyle.
	/// </summary>
	Button selectedIndexButton;
    Button selectedTarifButton;
    int selectedIndex = 0;
    /// <summary>
    /// When true, the initial selection takes the first level button and ignores the requested
    /// index.
    /// </summary>
    bool navFromCM = false;
    public string SelectedTarifMCORacine { get; set; }
    public string SelectedTarifMCOIndex { get; set; }
    MCOTarifViewModel viewModel;

    /// <summary>
    /// Groups tariffs by their level character. Because the dictionary is sorted, the buttons
    /// appear in key order, for example "1", "2", "3".
    /// </summary>
    public SortedDictionary<string, List<TarifMCO>> tarifParNiveau = new SortedDictionary<string, List<TarifMCO>>();


	public MCOTarifPage (string selectedTarifMCOGroupe1, string selectedTarifMCOIndex = "1", bool fromCM = false)
	{
		InitializeComponent ();
		SelectedTarifMCORacine = selectedTarifMCOGroupe1;
        SelectedTarifMCOIndex = selectedTarifMCOIndex;
        navFromCM = fromCM;
        
        viewModel = new MCOTarifViewModel(SelectedTarifMCORacine, SelectedTarifMCOIndex);
        BindingContext = viewModel;

        SetTarifSelectedButton(ButtonTauxEvol);
        SetIndexButtons();
        SetSelectedButtonAtLoad(SelectedTarifMCOIndex);
        SetChildPages();
    }

    #region HELPERS
    private void SetIndexButtons()
    {
        // Tariffs are filtered by the root group and by GlobalVars.SelectedYear, cast to int.
        List<TarifMCOPrive> lstTarifs = App.TarifMCOPriveMgr.GetTarifFromGroupe1Racine(SelectedTarifMCORacine, (int)GlobalVars.SelectedYear).ToList<TarifMCOPrive>();

        tarifParNiveau.Clear();
        foreach (TarifMCO tarif in lstTarifs)
        {
            // The level is the sixth character of Groupe1. For example, "ABCDE2X" yields "2". A
            // Groupe1 shorter than six characters throws ArgumentOutOfRangeException.
            string niveau = tarif.Groupe1.Substring(5, 1);
            if (!(tarifParNiveau.ContainsKey(niveau)))
            {
                List<TarifMCO> tarifs = new();
                tarifs.Add(tarif);
                tarifParNiveau.Add(niveau, tarifs);
            }
            else
            {
                tarifParNiveau[niveau].Add(tarif);
            }
        }



        // Définir les clés et leurs positions relatives
        var keys = tarifParNiveau.Keys;

        // Buttons go in even columns and separators in odd ones. With three keys, the buttons sit
        // in columns 0, 2 and 4 and the separators in 1 and 3.
        for (int i = 0; i < keys.Count; i++)
        {
            // Ajoute la colonne pour le bouton
            NumberPickerGrid.ColumnDefinitions.Add(new ColumnDefinition
            {
                Width = GridLength.Auto
            });

            var button = new Button
            {
                Text = keys.ElementAt(i),
                Style = (Style)GlobalVars.ResourceDictionary["Styles"]["TarifMCODetailButtonStyle"],
                CommandParameter = keys.ElementAt(i),
            };
            // The handler identifies the level by the button's Text, not its CommandParameter.
            button.Clicked += OnIndexPickerButtonClicked;

            NumberPickerGrid.Children.Add(button);
            Grid.SetColumn(button, i * 2);  // Chaque bouton est sur sa propre colonne


            // Ajouter un séparateur entre les boutons sauf après le dernier
            if (i < keys.Count - 1)
            {
                // Ajoute la colonne pour le séparateur
                NumberPickerGrid.ColumnDefinitions.Add(new ColumnDefinition
                {
                    Width = new GridLength(1)
                });

                var separator = new BoxView
                {
                    WidthRequest = 1,
                    HeightRequest = 30,
                    VerticalOptions = LayoutOptions.FillAndExpand  // Remplit tout l'espace vertical disponible
                };

                NumberPickerGrid.Children.Add(separator);
                Grid.SetColumn(separator, i * 2 + 1);  // Le séparateur est sur la colonne suivante
            }
        }
    }
    /// <summary>
    /// If navFromCM finds no button, the code falls through to the matching loop. If no Text equals
    /// the index, nothing is highlighted and selectedIndexButton stays null.
    /// </summary>
    private void SetSelectedButtonAtLoad(string selectedTarifMCOIndex)
    {
        if (navFromCM)
        {
            foreach (var child in NumberPickerGrid.Children)
            {
                if (child is Button)
                {
                    SetIndexSelectedButton(child as Button);
                    return;
                }
            }            
        }
        foreach (var child in NumberPickerGrid.Children)
        {
            Button button = child as Button;
            if (button != null && button.Text == selectedTarifMCOIndex)
            {
                SetIndexSelectedButton(button);
                return;
            }
        }
    }

    private void SetChildPages()
    {
        TauxEvolPage tauxEvolPage = new TauxEvolPage
        {
            BindingContext = viewModel.TauxEvolViewModel
        };

        TarifPublicPage tarifPublicPage = new TarifPublicPage
        {
            BindingContext = viewModel.TarifPublicViewModel
        };

        TarifPrivePage tarifPrivePage = new TarifPrivePage
        {
            BindingContext = viewModel.TarifPriveViewModel
        };

        StatsPage statsPage = new StatsPage
        {
            BindingContext = viewModel.StatsViewModel
        };

        // The explicit source is needed because each child's BindingContext is its own sub view
        // model, not the page view model.
        tauxEvolPage.SetBinding(IsVisibleProperty, new Binding("IsTauxEvolVisible", source: viewModel));
        tarifPublicPage.SetBinding(IsVisibleProperty, new Binding("IsTarifPublicVisible", source: viewModel));
        tarifPrivePage.SetBinding(IsVisibleProperty, new Binding("IsTarifPriveVisible", source: viewModel));
        statsPage.SetBinding(IsVisibleProperty, new Binding("IsStatsVisible", source: viewModel));

        ChildPagesContainer.Children.Add(tauxEvolPage);
        ChildPagesContainer.Children.Add(tarifPublicPage);
        ChildPagesContainer.Children.Add(tarifPrivePage);
        ChildPagesContainer.Children.Add(statsPage);
    }
    #endregion

    #region DÉTAILS
    void OnIndexPickerButtonClicked(object sender, EventArgs e)
    {
        Button button = sender as Button;

        // Clicking the level that is already selected does nothing, which skips a redundant
        // refresh of the child view models.
        if (button != null && button != selectedIndexButton)
        {
            SetIndexSelectedButton(button);
            viewModel.UpdateChildViewModels();
        }
    }

    void OnTabButtonClicked(object sender, EventArgs e)
    {
        Button button = sender as Button;

        if (button != null && button != selectedTarifButton)
        {
            SetTarifSelectedButton(button);
        }
    }

    void SetIndexSelectedButton(Button button)
    {

        if (selectedIndexButton != null)
        {
            selectedIndexButton.Style = (Style)GlobalVars.ResourceDictionary["Styles"]["TarifMCODetailButtonStyle"];
        }

        // The index is updated before OnIndexPickerButtonClicked calls UpdateChildViewModels, so
        // the refresh sees the new level. At load, this method runs without any refresh call.
        viewModel.SelectedTarifMCOIndex = button.Text;

        selectedIndexButton = button;
        selectedIndexButton.Style = (Style)GlobalVars.ResourceDictionary["Styles"]["TarifMCODetailSelectedButtonStyle"];
     
    }

    void SetTarifSelectedButton(Button button)
    {
        if (selectedTarifButton != null)
        {
            selectedTarifButton.Style = (Style)GlobalVars.ResourceDictionary["Styles"]["TarifMCODetailButtonStyle"];
        }

        selectedTarifButton = button;
        selectedTarifButton.Style = (Style)GlobalVars.ResourceDictionary["Styles"]["TarifMCODetailSelectedButtonStyle"];

        // CommandParameter must be non-null, otherwise ToString throws a NullReferenceException.
        // Its text tells the view model which child view to show.
        viewModel.HandleSelectedTab(selectedTarifButton.CommandParameter.ToString());
    }
    #endregion

}
