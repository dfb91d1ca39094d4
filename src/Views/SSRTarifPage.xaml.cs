/*
 * Tracks two independent selections on a tariff page, a numbered index button and a tariff tab
 * button, and keeps exactly one button in each group styled as selected. The constructor sets both
 * selections before creating the view model from the incoming root and index. Each click handler
 * restyles the new button and then calls FilterTarifsByLastDigit with the selected index and the
 * StyleId of the selected tab.
 */
using OTAH_MAUI.Models;
using OTAH_MAUI.ViewModels;

namespace OTAH_MAUI.Views;

public partial class SSRTarifPage : ContentPage
{
    public string SelectedTarifSSRRacine { get; set; }
    public int SelectedTarifSSRIndex { get; set; }
    private Button? selectedIndexButton;
    private Button? selectedTarifButton;

    /// <summary>
    /// Assigned in the constructor, so the click handlers can use it without a null check.
    /// </summary>
    private SSRTarifViewModel viewModel = null!;

    public SSRTarifPage(string selectedTarifSSRRacine, int selectedTarifSSRIndex)
    {
        InitializeComponent();

        SelectedTarifSSRRacine = selectedTarifSSRRacine;
        SelectedTarifSSRIndex = selectedTarifSSRIndex;

        // Both selections must exist before any click, because the handlers dereference
        // selectedIndexButton and selectedTarifButton with the null-forgiving operator.
        SetIndexSelectedButton(GetButtonByIndex(selectedTarifSSRIndex));
        SetTarifSelectedButton(ButtonTarifsDAF);

        viewModel = new SSRTarifViewModel(SelectedTarifSSRRacine, SelectedTarifSSRIndex);
        BindingContext = viewModel;
    }

    private Button GetButtonByIndex(int index)
    {
        // Any value other than 0, 1 or 2, such as -1 or 3, highlights Button0.
        return index switch
        {
            0 => Button0,
            1 => Button1,
            2 => Button2,
            _ => Button0,
        };
    }

    private void OnIndexPickerButtonClicked(object sender, EventArgs e)
    {
        // Clicking the button that is already selected does nothing, so the list is not filtered
        // again.
        if (sender is Button button && button != selectedIndexButton)
        {
            SetIndexSelectedButton(button);
            // The index comes from the button label: Text "2" filters by 2. int.Parse throws if
            // the label is not an integer.
            int selectedIndex = int.Parse(button.Text);
            viewModel.FilterTarifsByLastDigit(selectedIndex, selectedTarifButton!.StyleId);
        }
    }

    private void OnTabButtonClicked(object sender, EventArgs e)
    {
        if (sender is Button button && button != selectedTarifButton)
        {
            SetTarifSelectedButton(button);
            // If the index label does not parse, the new tab is still highlighted, but the list is
            // not filtered again.
            if (int.TryParse(selectedIndexButton!.Text, out int selectedIndex))
            {
                viewModel.FilterTarifsByLastDigit(selectedIndex, selectedTarifButton!.StyleId);
            }
        }
    }

    private void SetIndexSelectedButton(Button button)
    {
        // Réinitialise le style du bouton précédemment sélectionné
        if (selectedIndexButton != null)
        {
            // The previous button is reset first, so only one button in the group keeps the
            // selected style.
            selectedIndexButton.Style = (Style)GlobalVars.ResourceDictionary["Styles"]["TarifDetailButtonStyle"];
        }

        // Met à jour le bouton sélectionné et change son style pour afficher qu'il est sélectionné
        selectedIndexButton = button;
        selectedIndexButton.Style = (Style)GlobalVars.ResourceDictionary["Styles"]["TarifDetailSelectedButtonStyle"];
    }

    private void SetTarifSelectedButton(Button button)
    {
        // Réinitialise le style du bouton précédemment sélectionné
        if (selectedTarifButton != null)
        {
            selectedTarifButton.Style = (Style)GlobalVars.ResourceDictionary["Styles"]["TarifDetailButtonStyle"];
        }

        // Met à jour le bouton sélectionné et change son style pour afficher qu'il est sélectionné
        selectedTarifButton = button;
        selectedTarifButton.Style = (Style)GlobalVars.ResourceDictionary["Styles"]["TarifDetailSelectedButtonStyle"];
    }

}
