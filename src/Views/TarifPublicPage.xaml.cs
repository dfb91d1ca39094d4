namespace OTAH_MAUI.Views
{
    using global::System;
    using global::System.Collections.Generic;
    using global::System.Linq;
    using global::System.Text;
    using global::Microsoft.Maui;
    using global::Microsoft.Maui.Controls;
    using global::Microsoft.Maui.Controls.Xaml;
    
    public partial class TarifPublicPage : global::Microsoft.Maui.Controls.ContentView
    {
        /// <summary>
        /// Public-facility twin of the private page, differing only in its item template. Both
        /// expect a binding context exposing HasTarifs and TarifsMCO; without one, neither the list
        /// nor the label appears.
        /// </summary>
        public TarifPublicPage()
        {
            this.InitializeComponent();
        }
    }
}
