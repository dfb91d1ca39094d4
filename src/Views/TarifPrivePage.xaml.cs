namespace OTAH_MAUI.Views
{
    using global::System;
    using global::System.Collections.Generic;
    using global::System.Linq;
    using global::System.Text;
    using global::Microsoft.Maui;
    using global::Microsoft.Maui.Controls;
    using global::Microsoft.Maui.Controls.Xaml;
    
    public partial class TarifPrivePage : global::Microsoft.Maui.Controls.ContentView
    {
        /// <summary>
        /// Code-behind for the private-facility tariff list; its layout comes from the paired XAML.
        /// InitializeComponent must run first, or the Grid, label and list it declares are never
        /// built.
        /// </summary>
        public TarifPrivePage()
        {
            this.InitializeComponent();
        }
    }
}
