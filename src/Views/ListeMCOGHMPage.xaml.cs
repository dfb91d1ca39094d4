/*
 * Page for one selected CM entry: the constructor hands the entry to a view model used as binding
 * context, and search text is forwarded to that view model's filter.
 */
using OTAH_MAUI.Models;

namespace OTAH_MAUI.Views
{
	public partial class ListeMCOGHMPage : ContentPage
	{
		public CMListModel SelectedCM { get; set; }
		public ListeMCOGHMPage(CMListModel selectedCM)
		{
			InitializeComponent();
			SelectedCM = selectedCM;
			// Search filtering below depends on the binding context staying this view model type.
			BindingContext = new ViewModels.ListeMCOGHMViewModel(selectedCM);
		}

		private void OnBackButtonClicked(object sender, EventArgs e)
        {
            Navigation.PopAsync();
        }

		protected override void OnAppearing()
		{
			base.OnAppearing();
			Console.WriteLine("Received CMD: " + SelectedCM.CMKey + " " + SelectedCM.CMValue);
		}

		private void OnSearchTextChanged(object sender, TextChangedEventArgs e)
		{
			// If the binding context has been replaced by another type, typed text is ignored.
			if (BindingContext is ViewModels.ListeMCOGHMViewModel viewModel)
			{
				viewModel.FilterTarifs(e.NewTextValue);
			}
		}


	}
}
