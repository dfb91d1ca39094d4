/*
 * Shows a block of general activity figures as a MAUI content view. It exposes seven bindable
 * properties that the caller fills through bindings from its own context. The content built from
 * XAML reads those properties back from the control. The only logic is in the constructor, which
 * points the content's binding context at the control once the XAML has been loaded.
 */
using Microsoft.Maui.Controls;

namespace OTAH_MAUI.Views.DataTemplates.MCO
{
    public partial class ActiviteInfoGeneralesControl : ContentView
    {
        /// <summary>
        /// Six of the seven properties, this one included, are typed string with a null default, so
        /// the caller must hand over figures already formatted as text. None of the code shown here
        /// converts or parses them.
        /// </summary>
        public static readonly BindableProperty NbEtabProperty = BindableProperty.Create(
            nameof(NbEtab), typeof(string), typeof(ActiviteInfoGeneralesControl), default(string));

        public static readonly BindableProperty NbSejoursProperty = BindableProperty.Create(
            nameof(NbSejours), typeof(string), typeof(ActiviteInfoGeneralesControl), default(string));

        public static readonly BindableProperty NbESansNuiteeProperty = BindableProperty.Create(
            nameof(NbESansNuitee), typeof(string), typeof(ActiviteInfoGeneralesControl), default(string));

        /// <summary>
        /// DMS is the only property typed double rather than string. Its getter casts whatever
        /// value is stored back to double.
        /// </summary>
        public static readonly BindableProperty DMSProperty = BindableProperty.Create(
            nameof(DMS), typeof(double), typeof(ActiviteInfoGeneralesControl), null);

        public static readonly BindableProperty NbJourneesBassesProperty = BindableProperty.Create(
            nameof(NbJourneesBasses), typeof(string), typeof(ActiviteInfoGeneralesControl), default(string));

        public static readonly BindableProperty NbSejoursBasProperty = BindableProperty.Create(
            nameof(NbSejoursBas), typeof(string), typeof(ActiviteInfoGeneralesControl), default(string));

        public static readonly BindableProperty NbJourneesHautesProperty = BindableProperty.Create(
            nameof(NbJourneesHautes), typeof(string), typeof(ActiviteInfoGeneralesControl), default(string));

        /// <summary>
        /// The labels bind by path to these properties, since the content's BindingContext is the
        /// control itself; the caller binds them from its own context. Renaming a property here
        /// does not update those bindings.
        /// </summary>
        public string NbEtab
        {
            // Reads and writes go through GetValue and SetValue, so a value set by a binding and
            // one set from code share the same store. A change either way raises the property
            // change that the labels listen to.
            get => (string)GetValue(NbEtabProperty);
            set => SetValue(NbEtabProperty, value);
        }

        public string NbSejours
        {
            get => (string)GetValue(NbSejoursProperty);
            set => SetValue(NbSejoursProperty, value);
        }

        public string NbESansNuitee
        {
            get => (string)GetValue(NbESansNuiteeProperty);
            set => SetValue(NbESansNuiteeProperty, value);
        }

        public double DMS
        {
            get => (double)GetValue(DMSProperty);
            set => SetValue(DMSProperty, value);
        }

        public string NbJourneesBasses
        {
            get => (string)GetValue(NbJourneesBassesProperty);
            set => SetValue(NbJourneesBassesProperty, value);
        }

        public string NbSejoursBas
        {
            get => (string)GetValue(NbSejoursBasProperty);
            set => SetValue(NbSejoursBasProperty, value);
        }

        public string NbJourneesHautes
        {
            get => (string)GetValue(NbJourneesHautesProperty);
            set => SetValue(NbJourneesHautesProperty, value);
        }

        public ActiviteInfoGeneralesControl()
        {
            // This call must run first because it creates Content. Setting Content.BindingContext
            // before it would act on content that does not exist yet.
            InitializeComponent();
            // Only the content reads the control: the control keeps the caller's context, against
            // which the caller's bindings of NbEtab... resolve.
            Content.BindingContext = this;
        }
    }
}
