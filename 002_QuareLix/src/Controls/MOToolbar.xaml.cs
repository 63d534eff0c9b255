/*
 * A toolbar grid whose avatar visibility follows a bindable flag and whose buttons run commands
 * handed in by the page. The constructor loads the XAML and binds the flag. The Hook methods then
 * attach commands, and SetToolbarStyle can hide the sub button and avatar parts on a themed
 * background.
 */
using QuareLix.Controls.Effects;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuareLix.Controls
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class MOToolbar : Grid
	{
        public static readonly BindableProperty IsIndicatorVisibleProperty = BindableProperty.Create(
			propertyName: "IsIndicatorVisible",
			returnType: typeof(bool),
			declaringType: typeof(MOToolbar),
			defaultValue: default(bool),
			defaultBindingMode: BindingMode.OneWay,
			propertyChanged: OnVisibilityChanged);


		/// <summary>
		/// Runs on each change of IsIndicatorVisible and copies the new value onto ToolbarAvatar,
		/// so true shows the avatar and false hides it.
		/// </summary>
		static void OnVisibilityChanged(BindableObject bindable, object oldValue, object newValue)
		{
			var tool = bindable as MOToolbar;
			if (tool == null)
				return;
			tool.ToolbarAvatar.IsVisible = (bool)newValue;
		}

		public bool IsIndicatorVisible
		{
			get { return (bool)GetValue(IsIndicatorVisibleProperty); }
			set { SetValue(IsIndicatorVisibleProperty, value); }
		}

        public MOToolbar()
		{
            InitializeComponent();
            // Bound only after InitializeComponent, because the change handler reads
            // ToolbarAvatar, which is set up by the loaded XAML.
            this.SetBinding(IsIndicatorVisibleProperty, "BindingContext.IsAllLoaded");

            AutomationProperties.SetHelpText(ToolbarMenuButton, WordingExtension.Value(Str.BACK));
		}



		public void HookMenuButtonCallback(System.Windows.Input.ICommand command)
        {
			// Each call adds another recognizer, so hooking twice makes one tap run both commands.
			ToolbarMenuButton.GestureRecognizers.Add(new TapGestureRecognizer
			{
				Command = new Command(async () => {
					// The touch animation finishes before the command runs; a null command just
					// animates.
					await AnimationHelper.AnimateTouch(ToolbarMenuButton);
					command?.Execute(null);
				})
			});
		}
        public void HookMenuSubButtonCallback(System.Windows.Input.ICommand command)
        {
            ToolbarMenuSubButton.Command = command;
        }

        public void HookAvatarCallback(System.Windows.Input.ICommand command)
        {
            ToolbarAvatarButton.GestureRecognizers.Add(new TapGestureRecognizer
            {
                Command = command
            });
        }



        internal void SetToolbarStyle(ToolbarStyle toolbarStyle)
        {
            // Any other style leaves the toolbar unchanged.
            if (toolbarStyle == ToolbarStyle.Transparent)
            {
                this.ToolbarMenuSubButton.IsVisible = false;
               
                this.ToolbarAvatarButton.IsVisible = false;
                this.ToolbarAvatarIndicator.IsVisible = false;

                this.SetDynamicResourceFixed(Grid.BackgroundColorProperty, "ColorThemeBackground");
            }
        }
    }
}
