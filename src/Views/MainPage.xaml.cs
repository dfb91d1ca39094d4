/*
 * Keeps one selected type button and one selected year button, swapping their styles from
 * GlobalVars.ResourceDictionary and storing the choice in GlobalVars.SelectedType and
 * GlobalVars.SelectedYear. Choosing SMR disables Year1Button and forces the current year. The
 * search and list buttons then read GlobalVars.SelectedType to choose which page to push.
 */
using OTAH_MAUI.Models;
using static OTAH_MAUI.Models.Enums;

namespace OTAH_MAUI.Views;

public partial class MainPage : ContentPage
{
	private Button selectedTypeButton;
	private Button selectedYearButton;

    public MainPage()
	{
		InitializeComponent();
		// The type is set before the year because selecting MCO does not touch the year, so the
		// default year set next still applies.
		SetTypeSelectedButton(MCOButton);
		SetYearSelectedButton(Year2Button);
		// These labels overwrite the XAML texts with the years that the Years values stand for.
		Year1Button.Text = ((int)Years.Annee_Precedente).ToString();
        Year2Button.Text = ((int)Years.Annee_Courante).ToString();
        Appearing += MainPage_Appearing;
	}

    private async void MainPage_Appearing(object? sender, EventArgs e)
    {
        await MainLayout.FadeTo(1.0, 400);
    }

    private void OnHomeTypeButtonClicked(object sender, EventArgs e)
	{
        Button button = sender as Button; 
        // Clicking the button that is already selected does nothing, so styles and global state
        // are not rewritten.
        if (button != null && button != selectedTypeButton)
        {
			SetTypeSelectedButton(button);
        }
    }

    private void OnYearButtonClicked(object sender, EventArgs e)
    {
        Button button = sender as Button;
        if (button != null && button != selectedYearButton)
        {
            SetYearSelectedButton(button);
        }
    }

    private void OnTarifsLibelleButtonClicked(object sender, EventArgs e)
    {
		if (sender is Button)
		{
			SelectTarifTypeLibelleButton();
		}       
    }

	private void OnTarifsCMButtonClicked(object sender, EventArgs e)
	{
		if (sender is Button)
		{
			SelectTarifTypeCMButton();
		}
    }

	private async void OnSourcesButtonClicked(object sender, EventArgs e)
	{
		await Navigation.PushAsync(new SourcesPage());
	}

    private void SetTypeSelectedButton(Button button)
	{
		// This is null only on the first call from the constructor, when there is no earlier
		// button to restyle.
		if (selectedTypeButton != null)
		{
			selectedTypeButton.Style = (Style)GlobalVars.ResourceDictionary["Styles"]["HomeButtonStyle"];
        }

		selectedTypeButton = button;

        selectedTypeButton.Style = (Style)GlobalVars.ResourceDictionary["Styles"]["HomeSelectedButtonStyle"];

		// The type is chosen by StyleId, so any button whose StyleId is not "SMRButton" counts as
		// MCO.
		if (selectedTypeButton.StyleId == "SMRButton")
		{
			Year1Button.IsEnabled = false;
			CMButton.Text = "CM";
			// Year1Button has just been disabled, so the year selection moves to Year2Button even
			// if Year1Button was selected.
			SetYearSelectedButton(Year2Button);
			GlobalVars.SelectedType = Types.SMR;
		}
        else
        {
            Year1Button.IsEnabled = true;
			CMButton.Text = "CMD";
			GlobalVars.SelectedType = Types.MCO;
        }
    }

    private void SetYearSelectedButton(Button button)
    {
        if (selectedYearButton != null)
        {
            selectedYearButton.Style = (Style)GlobalVars.ResourceDictionary["Styles"]["HomeYearButtonStyle"];
        }

        selectedYearButton = button;

        selectedYearButton.Style = (Style)GlobalVars.ResourceDictionary["Styles"]["HomeYearSelectedButtonStyle"];

        // Any StyleId other than "Year1Button" maps to Annee_Courante.
        if (selectedYearButton.StyleId == "Year1Button")
        {
            GlobalVars.SelectedYear = Years.Annee_Precedente;
        }
        else
        {
            GlobalVars.SelectedYear = Years.Annee_Courante;
        }
    }

    private async void SelectTarifTypeLibelleButton()
    {
        // Any type other than MCO opens the SSR page.
        if (GlobalVars.SelectedType == Types.MCO)
        {
            await Navigation.PushAsync(new RechercheMCOLibellePage());
        }
        else
        {
            await Navigation.PushAsync(new RechercheSSRLibellePage());
        }

	}

	private async void SelectTarifTypeCMButton()
	{
		if (GlobalVars.SelectedType == Types.MCO)
		{
			await Navigation.PushAsync(new ListeMCOCMDPage());
		}
		else
		{
			await Navigation.PushAsync(new ListeSSRCMPage());
		}
	}

}
