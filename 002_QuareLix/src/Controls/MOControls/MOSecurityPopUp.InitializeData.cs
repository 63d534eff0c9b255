/*
 * Fills a popup page from the SquareEntry held in _entry. InitializeDataAsync copies the entry's
 * text and icon into bindable properties and picks either a templated list or a plain info list.
 * It wires up to two buttons whose commands close the popup before running the entry's own
 * command, then sets the button row layout and may add a dash circle tile. It reads the named
 * controls, so __InitComponentRuntime must load the XAML and set those fields before it runs.
 */
using System.Linq;

namespace QuareLix.Controls.MOControls
{
	[Xamarin.Forms.Xaml.XamlCompilation(Xamarin.Forms.Xaml.XamlCompilationOptions.Compile)]
	[Xamarin.Forms.Xaml.XamlFilePath("Controls\\MOControls\\MOSecurityPopUp.xaml")]
	public partial class MOSecurityPopUp : Rg.Plugins.Popup.Pages.PopupPage
	{
		SquareEntry _entry;
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Forms.Build.Tasks.XamlG", "2.0.0.0")]
		Xamarin.Forms.Grid xFrame;
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Forms.Build.Tasks.XamlG", "2.0.0.0")]
		ThemedImage CloseButton;
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Forms.Build.Tasks.XamlG", "2.0.0.0")]
		Xamarin.Forms.StackLayout ControlContent;
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Forms.Build.Tasks.XamlG", "2.0.0.0")]
		Xamarin.Forms.StackLayout xStackLayoutButtons;
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Forms.Build.Tasks.XamlG", "2.0.0.0")]
		MOButton xButtonSecurity;
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Forms.Build.Tasks.XamlG", "2.0.0.0")]
		MOButton xButton2Security;

		/// <summary>
		/// Does nothing when _entry is null, so the page keeps whatever its XAML and earlier
		/// assignments set.
		/// </summary>
		async System.Threading.Tasks.Task InitializeDataAsync()
		{
			if ((_entry != null))
			{
				Title = _entry.Title;
				TopDescription = _entry.PopTopDescription;
				BottomDescription = _entry.PopBottomDescription;
				Image = _entry.PopIcon;
				ImageThemed = _entry.PopIconThemed;
				ImageVisibility = !string.IsNullOrEmpty(_entry.PopIcon);
				if ((_entry.Template != null))
				{
					Template = _entry.Template;
					TemplateSubTitle = _entry.TemplateSubTitle;
					TemplateTitle = _entry.TemplateTitle;
					IsTemplated = true;
					TemplatedEntries = new System.Collections.ObjectModel.ObservableCollection<QuareLix.Tiles.TileWithColor>(_entry.TemplatedList);
					// In the templated branch, a null PopInfoList leaves Entries as it was instead
					// of replacing it.
					if ((_entry.PopInfoList != null))
					{
						Entries = new System.Collections.ObjectModel.ObservableCollection<QuareLix.Tiles.TileBase>(_entry.PopInfoList);
					}
				}
				else
				{
					// A null info list becomes an empty collection, so IsInfoList below becomes
					// false rather than failing.
					Entries = new System.Collections.ObjectModel.ObservableCollection<QuareLix.Tiles.TileBase>(_entry.PopInfoList ?? Enumerable.Empty<QuareLix.Tiles.TileBase>());
				}

				IsInfoList = Entries.Any();
				if ((_entry.PopTapCommand != null))
				{
					xButtonSecurity.Text = _entry.PopTapLabel;
					// Awaits Close before running the entry's command, so the command runs after
					// the popup is dismissed.
					xButtonSecurity.Command = new Xamarin.Forms.Command(async() => 
					{
						await Close();
						_entry.PopTapCommand?.Execute(null);
					}
					);
					xButtonSecurity.Style = _entry.PopTapType;
					xButtonSecurity.IsEnabled = _entry.PopTapIsEnabled;
				}
				else
				{
					// Without an entry command, the first button becomes an upper-cased close
					// button that only dismisses the popup.
					xButtonSecurity.Text = Str.CLOSE.Value().ToUpper();
					xButtonSecurity.Command = new Xamarin.Forms.Command(async() => 
					{
						await Close();
					}
					);
				}

				// Horizontal is the default; only a configured second button with
				// PopTapIsHorizontal false switches the row to vertical.
				xStackLayoutButtons.Orientation = Xamarin.Forms.StackOrientation.Horizontal;
				xButtonSecurity.IsVisible = _entry.PopTapVisible;
				xButton2Security.IsVisible = _entry.PopTap2Visible;
				// The second button is set up only when it is both visible and has a command;
				// otherwise it keeps its XAML style, text and command.
				if (_entry.PopTap2Visible && (_entry.PopTapCommand2 != null))
				{
					xButton2Security.Style = _entry.PopTap2Type;
					xButton2Security.Text = _entry.PopTapLabel2.ToUpper();
					xButton2Security.Command = new Xamarin.Forms.Command(async() => 
					{
						await Close();
						_entry.PopTapCommand2?.Execute(null);
					}
					);
					if (_entry.PopTapIsHorizontal)
					{
						xStackLayoutButtons.Orientation = Xamarin.Forms.StackOrientation.Horizontal;
						// Each button gets 16 on its outer side and 8 on its inner side, giving a
						// 16 gap between them.
						xButton2Security.Margin = new Xamarin.Forms.Thickness(8, 0, 16, 0);
						xButtonSecurity.Margin = new Xamarin.Forms.Thickness(16, 0, 8, 0);
					}
					else
					{
						xStackLayoutButtons.Orientation = Xamarin.Forms.StackOrientation.Vertical;
					}
				}

				// Hides the whole button row when neither button is visible, so no empty row takes
				// up space.
				if (( !_entry.PopTapVisible && ! _entry.PopTap2Visible))
				{
					xStackLayoutButtons.IsVisible = false;
				}

				if ((_entry.Type == SquareEntry.SquareEntryType.SquareEntryDashTile))
				{
					ControlVisibility = true;
					MODashCircleTile DashTile = new MODashCircleTile
					{
						HeightRequest = _tileSize,
						WidthRequest = _tileSize
					}
					;
					// Transparent means no colour was given, so the background falls back to the
					// theme resource ColorThemeBox.
					if ((_entry.Color != Xamarin.Forms.Color.Transparent))
					{
						DashTile.BackgroundColor = _entry.Color;
						DashTile.TextColor = _entry.TextColor;
					}
					else
					{
						DashTile.SetDynamicResourceFixed(Xamarin.Forms.VisualElement.BackgroundColorProperty, "ColorThemeBox");
						DashTile.TextColor = _entry.TextColor;
					}

					ControlContent.Children.Add(DashTile);
					// Keeps a reference in _tile so the tile can be reached after this method
					// returns.
					_tile = DashTile;
					if ((_tile is MODashCircleTile))
					{
						((MODashCircleTile)(_tile)).IsAnimationEnabled = (bool)QuareLix.Utils.MOSetting.Animation;
						((MODashCircleTile)(_tile)).SetData(_entry.Title, _entry.Unit, (float)(_entry.Value), ((float)(_entry.MaxValue)), _entry.IsUnlimited, _entry.ValueFormat, _entry.UnitMax);
					}
				}

				// Raised explicitly so bindings on Entries refresh after the steps above.
				OnPropertyChanged("Entries");
				// Packets is replaced only when packets are both shown and present.
				if ((_entry.PopPacketsVisible && (_entry.PopPackets != null)))
				{
					Packets = new System.Collections.ObjectModel.ObservableCollection<SquareEntry.SquareEntryPacket>(_entry.PopPackets);
				}
			}
		}

		void __InitComponentRuntime()
		{
			// Builds the visual tree from the XAML. The name lookups below depend on it and must
			// follow it.
			Xamarin.Forms.Xaml.Extensions.LoadFromXaml(this, typeof(MOSecurityPopUp));
			xFrame = this.FindByName<Xamarin.Forms.Grid>("xFrame");
			CloseButton = this.FindByName<ThemedImage>("CloseButton");
			ControlContent = this.FindByName<Xamarin.Forms.StackLayout>("ControlContent");
			xStackLayoutButtons = this.FindByName<Xamarin.Forms.StackLayout>("xStackLayoutButtons");
			xButtonSecurity = this.FindByName<MOButton>("xButtonSecurity");
			xButton2Security = this.FindByName<MOButton>("xButton2Security");
		}
	}
}
