/*
 * A floating action button that opens into four option rows over a backdrop and closes back,
 * animating between the two states. The constructor hides the rows and backdrop, then moves the
 * layout to the left when MOSetting.FABOnLeft is set. ToggleFab handles both directions. When
 * opening, it widens the view, shows the rows and runs the animations. When closing, it reverses
 * them and shrinks the view again, and IsExpanding stops overlapping runs. Tapping a row closes
 * the menu first, then runs the ICommand stored for that row by its HookFabOption method.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Input;
using QuareLix.Utils;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuareLix.Controls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class MOFabView : ContentView
	{
        /// <summary>
        /// Two-way by default, so a bound source receives the true and false values that ToggleFab
        /// writes as the menu opens and closes.
        /// </summary>
        public static readonly BindableProperty IsExpandedProperty = BindableProperty.Create
           (propertyName: "IsExpanded",
            returnType: typeof(bool),
            declaringType: typeof(MOFabView),
            defaultValue: false,
            defaultBindingMode: BindingMode.TwoWay,
            validateValue: null,
            propertyChanged: OnIsExpandedChanged);

        public bool IsExpanded
        {
            get { return (bool)GetValue(IsExpandedProperty); }
            set { SetValue(IsExpandedProperty, value); }
        }

        static void OnIsExpandedChanged(BindableObject bindable, object oldValue, object newValue)
        {
            (bindable as MOFabView).IsExpanded = (bool)newValue;
        }

        /// <summary>
        /// True while ToggleFab awaits its animations. A second call in that window returns at once
        /// instead of starting a competing set of animations.
        /// </summary>
        bool IsExpanding { get; set; }


        /// <summary>
        /// Set to true only after the opening animations finish, and back to false only after the
        /// closing animations finish, so it lags the visual change.
        /// </summary>
        public static readonly BindableProperty IsShownTitleProperty = BindableProperty.Create
            (propertyName: "IsShownTitle",
            returnType: typeof(bool),
            declaringType: typeof(MOFabView),
            defaultValue: false,
             defaultBindingMode: BindingMode.OneWay,
            validateValue: null,
            propertyChanged: null);

        public bool IsShownTitle
        {
            get { return (bool)GetValue(IsShownTitleProperty); }
            set { SetValue(IsShownTitleProperty, value); }
        }


        /// <summary>
        /// Run after the matching row is tapped and the menu has closed. Each stays null until its
        /// HookFabOption method is called, and a null command is skipped.
        /// </summary>
        private ICommand CmdOption1 { get; set; }
        private ICommand CmdOption2 { get; set; }
        private ICommand CmdOption3 { get; set; }
        private ICommand CmdOption4 { get; set; }

        public MOFabView()
		{
			InitializeComponent();

            // Start closed: only FabOn stays visible, while the rows, FabOff and the backdrop wait
            // for ToggleFab.
            IsShownTitle = false;
            IsExpanded = false;
            FabOff.IsVisible = false;
            Fab1.IsVisible = false;
            Fab2.IsVisible = false;
            Fab3.IsVisible = false;
            Fab4.IsVisible = false;
            BackLayout.IsVisible = false;

            // Called after InitializeComponent so it overrides the alignment that the XAML
            // assigned.
            SetFabPosition();
        }

        private void SetFabPosition()
        {

            // The XAML layout is used as it stands unless the button belongs on the left.
            if(!MOSetting.FABOnLeft)
            { return; }



            this.HorizontalOptions = LayoutOptions.Start;
            GridLayout.HorizontalOptions = LayoutOptions.Start;
            MainLayout.HorizontalOptions = LayoutOptions.StartAndExpand;

            Fab1.HorizontalOptions = LayoutOptions.StartAndExpand;
            Fab2.HorizontalOptions = LayoutOptions.StartAndExpand;
            Fab3.HorizontalOptions = LayoutOptions.StartAndExpand;
            Fab4.HorizontalOptions = LayoutOptions.StartAndExpand;
            BottomLayout.HorizontalOptions = LayoutOptions.Start;


            // Column 0 becomes a fixed 80-unit button column and column 1 sizes to its label. The
            // SetColumn calls below put each button in column 0 and its label in column 1, so
            // labels sit to the right of the buttons.
            Fab1.ColumnDefinitions[1].Width = GridLength.Auto;
            Fab1.ColumnDefinitions[0].Width = 80;
            Fab2.ColumnDefinitions[1].Width = GridLength.Auto;
            Fab2.ColumnDefinitions[0].Width = 80;
            Fab3.ColumnDefinitions[1].Width = GridLength.Auto;
            Fab3.ColumnDefinitions[0].Width = 80;
            Fab4.ColumnDefinitions[1].Width = GridLength.Auto;
            Fab4.ColumnDefinitions[0].Width = 80;

            Fab1Button.HorizontalOptions = LayoutOptions.Center;
            Fab2Button.HorizontalOptions = LayoutOptions.Center;
            Fab3Button.HorizontalOptions = LayoutOptions.Center;
            Fab4Button.HorizontalOptions = LayoutOptions.Center;

            Grid.SetColumn(Fab1Button, 0);
            Grid.SetColumn(Fab1Label, 1);
            Grid.SetColumn(Fab2Button, 0);
            Grid.SetColumn(Fab2Label, 1);
            Grid.SetColumn(Fab3Button, 0);
            Grid.SetColumn(Fab3Label, 1);
            Grid.SetColumn(Fab4Button, 0);
            Grid.SetColumn(Fab4Label, 1);
        }

        /// <summary>
        /// Callers that must act after the menu settles await this, as the row handlers do.
        /// </summary>
        public async Task ToggleFab()
        {
            if (IsExpanding)
            {
                return;
            }

            IsExpanding = true;


            if (IsExpanded == false)
            {
                // Opening: stretch the view and both layouts to fill their container so the
                // backdrop and raised rows have room.
                this.HorizontalOptions = LayoutOptions.FillAndExpand;
                this.VerticalOptions = LayoutOptions.FillAndExpand;
                GridLayout.HorizontalOptions = LayoutOptions.FillAndExpand;
                GridLayout.VerticalOptions = LayoutOptions.FillAndExpand;
                MainLayout.HorizontalOptions = LayoutOptions.FillAndExpand;
                MainLayout.VerticalOptions = LayoutOptions.FillAndExpand;

                BackLayout.IsVisible = true;
                // Only on Android is the backdrop's input transparency switched: it is false while
                // open and set back to true on close.
                if(Device.RuntimePlatform == "Android")
                { BackLayout.InputTransparent = false; }
                FabOff.IsVisible = true;
                Fab1.IsVisible = true;
                Fab2.IsVisible = true;
                Fab3.IsVisible = true;
                Fab4.IsVisible = true;

                // Set before the animations, so a two-way bound source sees true as soon as
                // opening starts.
                this.IsExpanded = true;

                await Task.Delay(50);


                // Runs every animation at once, and WhenAll finishes with the longest, at 150 ms.
                // Row offsets grow by 70 per row, for example -75 for Fab1 and -285 for Fab4, so
                // the rows stack upward from the button.
                await Task.WhenAll(new List<Task<bool>>
                {
                    FabOn.MoFadeTo(0, 150, Easing.CubicOut),
                    FabOff.MoFadeTo(1, 150, Easing.CubicOut),
                    BackLayout.MoFadeTo(0.66, 150, Easing.CubicOut),
                    Fab1.MoTranslateTo(0, -75, 150, Easing.CubicOut),
                    Fab2.MoTranslateTo(0, -145, 150, Easing.CubicOut),
                    Fab3.MoTranslateTo(0, -215, 150, Easing.CubicOut),
                    Fab4.MoTranslateTo(0, -285, 150, Easing.CubicOut),
                    MainLayout.MoFadeTo(100, 100, Easing.CubicOut),
                    Fab1Label.MoFadeTo(100, 100, Easing.CubicOut),
                    Fab2Label.MoFadeTo(100, 100, Easing.CubicOut),
                    Fab3Label.MoFadeTo(100, 100, Easing.CubicOut),
                    Fab4Label.MoFadeTo(100, 100, Easing.CubicOut),
                });


                // FabOn is hidden only after its animation has completed, which leaves FabOff in
                // its place.
                FabOn.IsVisible = false;
                IsShownTitle = true;

                await Task.Delay(50);
                
            }
            else
            {
                await Task.Delay(50);

                // FabOn must be visible again before it is animated back in below.
                FabOn.IsVisible = true;

                // Translating each row to offset 0 returns it to its resting spot at the button.
                await Task.WhenAll(new List<Task<bool>>
                {
                    Fab1Label.MoFadeTo(0, 100, Easing.CubicOut),
                    Fab2Label.MoFadeTo(0, 100, Easing.CubicOut),
                    Fab3Label.MoFadeTo(0, 100, Easing.CubicOut),
                    Fab4Label.MoFadeTo(0, 100, Easing.CubicOut),
                    Fab4.MoTranslateTo(0, 0, 150, Easing.CubicOut),
                    Fab3.MoTranslateTo(0, 0, 150, Easing.CubicOut),
                    Fab4.MoTranslateTo(0, 0, 150, Easing.CubicOut),
                    Fab2.MoTranslateTo(0, 0, 150, Easing.CubicOut),
                    Fab1.MoTranslateTo(0, 0, 150, Easing.CubicOut),
                    BackLayout.MoFadeTo(0, 150, Easing.CubicOut),
                    FabOff.MoFadeTo(0, 150, Easing.CubicOut),
                    FabOn.MoFadeTo(1, 150, Easing.CubicOut),
                });

              
                // The state flags change only after the closing animations complete, mirroring the
                // opening order.
                IsShownTitle = false;
                IsExpanded = false;

                BackLayout.IsVisible = false;
                if (Device.RuntimePlatform == "Android")
                { BackLayout.InputTransparent = true; }
                FabOff.IsVisible = false;
                Fab1.IsVisible = false;
                Fab2.IsVisible = false;
                Fab3.IsVisible = false;
                Fab4.IsVisible = false;
                // This last FabOn animation is awaited before the layout shrinks back.
                await FabOn.MoFadeTo(0.85, 150, Easing.CubicOut);


                // Shrink back to the bottom corner: horizontal placement follows
                // MOSetting.FABOnLeft, while the inner layouts use End.
                this.HorizontalOptions = MOSetting.FABOnLeft == true ? LayoutOptions.Start : LayoutOptions.End;
                this.VerticalOptions = LayoutOptions.End;
                GridLayout.HorizontalOptions = LayoutOptions.End;
                GridLayout.VerticalOptions = LayoutOptions.End;
                MainLayout.HorizontalOptions = LayoutOptions.EndAndExpand;
                MainLayout.VerticalOptions = LayoutOptions.EndAndExpand;
            }




            // Reset only here, after whichever branch ran has finished all its awaits.
            IsExpanding = false;
        }

        /// <summary>
        /// Event handlers are async void, so the toggle runs without the caller waiting on it.
        /// </summary>
        private async void MOFab_ItemTapped(object sender, EventArgs e)
        {
            await ToggleFab();
        }

        /// <summary>
        /// The menu closes first and the command runs afterwards. If a toggle is already running,
        /// ToggleFab returns at once and the command still runs.
        /// </summary>
        private async void Fab1ItemTapped(object sender, EventArgs e)
        {
            await ToggleFab();

            if (CmdOption1 != null)
            { CmdOption1.Execute(null); }
        }

        private async void Fab2ItemTapped(object sender, EventArgs e)
        {
            await ToggleFab();

            if (CmdOption2 != null)
            { CmdOption2.Execute(null); }
        }

        private async void Fab3ItemTapped(object sender, EventArgs e)
        {
            await ToggleFab();

            if (CmdOption3 != null)
            { CmdOption3.Execute(null); }
        }

        private async void Fab4ItemTapped(object sender, EventArgs e)
        {
            await ToggleFab();

            if (CmdOption4 != null)
            { CmdOption4.Execute(null); }
        }

        /// <summary>
        /// Replaces any earlier command for row 1. Passing null leaves the row only closing the
        /// menu when tapped.
        /// </summary>
        public void HookFabOption1Callback(ICommand command)
        {
            CmdOption1 = command;
        }

        public void HookFabOption2Callback(ICommand command)
        {
            CmdOption2 = command;
        }

        public void HookFabOption3Callback(ICommand command)
        {
            CmdOption3 = command;
        }

        public void HookFabOption4Callback(ICommand command)
        {
            CmdOption4 = command;
        }

        /// <summary>
        /// Backdrop taps only close the menu, so a tap while it is closed does nothing.
        /// </summary>
        private async void OnBackgroundTapped(object sender, EventArgs e)
        {
            if(IsExpanded)
            { await ToggleFab(); }
        }
    }
}
