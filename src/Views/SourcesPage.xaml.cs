/*
 * Shows a fixed HTML page of tariff source references in a web view and offers a back button. The
 * HTML sits in a string field, and the constructor assigns it to HtmlWebView. No other state is
 * kept.
 */
using System.Runtime.CompilerServices;
using Microsoft.Maui.Controls.Xaml;


namespace OTAH_MAUI.Views;

public partial class SourcesPage : ContentPage
{
    public SourcesPage()
    {
        InitializeComponent();
        // Field initializers run before the constructor body, so sourceHtml is already set here.
        // InitializeComponent must run first because it creates HtmlWebView from the XAML.
        HtmlWebView.Source = new HtmlWebViewSource { Html = sourceHtml };

    }

    /// <summary>
    /// This is a verbatim string, so each doubled quote becomes one literal quote mark in the href
    /// attributes. It holds French legal references and notes under two headings, MCO and SSR
    /// tariffs.
    /// </summary>
    private string sourceHtml = @"
            <h1>Tarifs MCO</h1>
            o&nbsp;&nbsp;&nbsp;<a href=""https://www.legifrance.gouv.fr/jorf/id/JORFTEXT000049219412""> Arrêté du 29 février 2024</a> modifiant l'arrêté du 19 février 2015 relatif aux forfaits alloués aux établissements de santé mentionnés à l'article L. 162-22-6 du code de la sécurité sociale ayant des activités de médecine, chirurgie, obstétrique et odontologie ou ayant une activité d'hospitalisation à domicile <br/><br/>
            o&nbsp;&nbsp;&nbsp;<a href=""https://www.legifrance.gouv.fr/jorf/id/JORFTEXT000049429637""> Arrêté du 15 avril 2024</a> fixant pour l'année 2024 les éléments tarifaires mentionnés aux I et IV de l'article L. 162-22-10 du code de la sécurité sociale <br/><br/>
            o&nbsp;&nbsp;&nbsp;Données d’activité PMSI 2023  <br/><br/>
            &nbsp;&nbsp;&nbsp;Dans cet applicatif, par souci de simplification, le terme « public » renvoie aux établissements appartenant au secteur ex DG et le terme « privé » aux établissements appartenant au secteur ex OQN. <br/><br/>
            &nbsp;&nbsp;&nbsp;Les tarifs du secteur public et du secteur privé ne sont pas directement comparables, étant donné que le périmètre de financement n'est pas identique. Pour exemple, les tarifs du secteur privé n'intègrent pas les honoraires et de fait ne peuvent être comparés tels quels. <br/></br>
            <h1>Tarifs SSR</h1>
            &nbsp;&nbsp;&nbsp;Les arrêtés correspondent aux tarifs du nouveau modèle du champ SMR. <br/><br/>
            o&nbsp;&nbsp;&nbsp;<a href=""https://www.legifrance.gouv.fr/jorf/id/JORFTEXT000048514487""> Arrêté du 4 décembre 2023</a> relatif à la classification et à la prise en charge des prestations d'hospitalisation pour les activités de soins médicaux et de réadaptation exercées par les établissements mentionnés à l'article L. 162-22-6 du code de la sécurité sociale et pris en application de l'article R. 162-34-1 du même code <br/><br/>
            o&nbsp;&nbsp;&nbsp;<a href=""https://www.legifrance.gouv.fr/jorf/id/JORFTEXT000049429824""> Arrêté du 15 avril 2024</a> fixant pour l'année 2024 les éléments tarifaires mentionnés aux 1° à 3° du I et au II de l'article L. 162-23-4 du code de la sécurité sociale";

    /// <summary>
    /// PopAsync is not awaited, so the handler returns before the pop has finished.
    /// </summary>
    private void OnBackButtonClicked(object sender, EventArgs e)
    {
        Navigation.PopAsync();
    }
}
