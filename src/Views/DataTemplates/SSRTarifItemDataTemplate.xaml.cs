/*
 * Exposes twelve string values as bindable properties of a reusable content view, so each can be
 * set in XAML or bound from a data source for the view's own markup to read. Each value lives in
 * the MAUI property system under a static key, with a plain property wrapper that reads and writes
 * it through GetValue and SetValue. The constructor loads the markup first and then makes the view
 * its own binding context, so paths in that markup resolve against these properties.
 */
using Microsoft.Maui.Controls;

namespace OTAH_MAUI.Views.DataTemplates
{
    public partial class SSRTarifItemDataTemplate : ContentView
    {
        /// <summary>
        /// No default value is passed, so the property holds null until a caller or binding sets
        /// it. The registered name comes from nameof on the wrapper, which keeps the key and
        /// wrapper names matched for XAML lookup.
        /// </summary>
        public static readonly BindableProperty Groupe2TitleProperty = BindableProperty.Create(nameof(Groupe2Title), typeof(string), typeof(SSRTarifItemDataTemplate));
        public string? Groupe2Title { get => (string?)GetValue(Groupe2TitleProperty); set => SetValue(Groupe2TitleProperty, value); }

        public static readonly BindableProperty Groupe2Property = BindableProperty.Create(nameof(Groupe2), typeof(string), typeof(SSRTarifItemDataTemplate));
        public string? Groupe2 { get => (string?)GetValue(Groupe2Property); set => SetValue(Groupe2Property, value); }

        public static readonly BindableProperty Groupe1TitleProperty = BindableProperty.Create(nameof(Groupe1Title), typeof(string), typeof(SSRTarifItemDataTemplate));
        public string? Groupe1Title { get => (string?)GetValue(Groupe1TitleProperty); set => SetValue(Groupe1TitleProperty, value); }

        public static readonly BindableProperty Groupe1Property = BindableProperty.Create(nameof(Groupe1), typeof(string), typeof(SSRTarifItemDataTemplate));
        public string? Groupe1 { get => (string?)GetValue(Groupe1Property); set => SetValue(Groupe1Property, value); }

        /// <summary>
        /// Same pattern as the group values: a key registered on this view type with no default,
        /// paired with the wrapper below.
        /// </summary>
        public static readonly BindableProperty DZFProperty = BindableProperty.Create(nameof(DZF), typeof(string), typeof(SSRTarifItemDataTemplate));
        public string? DZF { get => (string?)GetValue(DZFProperty); set => SetValue(DZFProperty, value); }

        public static readonly BindableProperty FZFProperty = BindableProperty.Create(nameof(FZF), typeof(string), typeof(SSRTarifItemDataTemplate));
        public string? FZF { get => (string?)GetValue(FZFProperty); set => SetValue(FZFProperty, value); }

        public static readonly BindableProperty TZBProperty = BindableProperty.Create(nameof(TZB), typeof(string), typeof(SSRTarifItemDataTemplate));
        public string? TZB { get => (string?)GetValue(TZBProperty); set => SetValue(TZBProperty, value); }

        public static readonly BindableProperty SZBProperty = BindableProperty.Create(nameof(SZB), typeof(string), typeof(SSRTarifItemDataTemplate));
        public string? SZB { get => (string?)GetValue(SZBProperty); set => SetValue(SZBProperty, value); }

        public static readonly BindableProperty TZF1Property = BindableProperty.Create(nameof(TZF1), typeof(string), typeof(SSRTarifItemDataTemplate));
        public string? TZF1 { get => (string?)GetValue(TZF1Property); set => SetValue(TZF1Property, value); }

        public static readonly BindableProperty TZF2Property = BindableProperty.Create(nameof(TZF2), typeof(string), typeof(SSRTarifItemDataTemplate));
        public string? TZF2 { get => (string?)GetValue(TZF2Property); set => SetValue(TZF2Property, value); }

        public static readonly BindableProperty TZF3Property = BindableProperty.Create(nameof(TZF3), typeof(string), typeof(SSRTarifItemDataTemplate));
        public string? TZF3 { get => (string?)GetValue(TZF3Property); set => SetValue(TZF3Property, value); }

        /// <summary>
        /// As with every other value here, setting this raises a property change that refreshes any
        /// markup binding reading it.
        /// </summary>
        public static readonly BindableProperty SZHProperty = BindableProperty.Create(nameof(SZH), typeof(string), typeof(SSRTarifItemDataTemplate));
        public string? SZH { get => (string?)GetValue(SZHProperty); set => SetValue(SZHProperty, value); }

        public SSRTarifItemDataTemplate()
        {
            // Loads the markup and creates its named elements; it runs before anything in the view
            // can use them.
            InitializeComponent();
            // With the view as its own context, plain binding paths in the markup read these
            // properties instead of a context inherited from a parent.
            BindingContext = this;
        }
    }
}
