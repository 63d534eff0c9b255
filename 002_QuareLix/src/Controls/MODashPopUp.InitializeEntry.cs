/*
 * Fills this popup from the tile entry in _entry. It copies the entry's text, icon and lists into
 * bindable properties and sets up up to two buttons. Each button closes the popup and runs one of
 * the entry's commands, and the primary one also logs an analytics click. For integer tiles it
 * adds a circle tile that shows the value. InitializeEntry must run after _entry is assigned, and
 * with a null _entry it changes nothing.
 */
namespace QuareLix.Controls
{
	using QuareLix.Services;
	using QuareLix.Tiles;
	using QuareLix.Utils;
	using System;
	using System.Threading.Tasks;
	using Xamarin.Forms;
	using Xamarin.Forms.Xaml;

	public partial class MODashPopUp : Rg.Plugins.Popup.Pages.PopupPage
	{
		/// <summary>
		/// Closes first, then logs. The "skarbonka" ID, matched after ToLower, gets a fixed label.
		/// Any other ID gets a lowercased label ending in "_dalej", so ID "Konto" yields "strona
		/// głowna szczegóły kafla konto_dalej".
		/// </summary>
		private async void OnPrimaryButtonTapped()
		{
			Close();
			if (_entry.ItemID.ToLower() == "skarbonka")
			{
				_analyticsService.TrackAction("Click", "Strona głowna", "strona głowna szczegóły kafla skarbonka przelej", null);
			}
			else
			{
				_analyticsService.TrackAction("Click", "Strona głowna", $"strona głowna szczegóły kafla {_entry.ItemID.ToLower()}_dalej", null);
			}
			_entry.PopTapCommand?.Execute(null);
		}

		/// <summary>
		/// Closes and then runs the secondary command, if one is set.
		/// </summary>
		private void OnSecondaryButtonTapped()
		{
			Close();
			_entry.PopTapCommand2?.Execute(null);
		}

		private async Task InitializeEntry()
		{
			if (_entry != null)
			{
				PopUpTitle = _entry.Title;
				bTopDescription = _entry.PopTopDescription;
				bBottomDescription = _entry.PopBottomDescription;
				Image = _entry.PopIcon;
				bImageThemed = _entry.PopIconThemed;
				// The image is shown only when PopIcon is neither null nor empty.
				bImageVisibility = !string.IsNullOrEmpty(_entry.PopIcon);
				if (_entry.Template != null)
				{
					Template = _entry.Template;
					TemplateSubTitle = _entry.TemplateSubTitle;
					TemplateTitle = _entry.TemplateTitle;
					bIsTemplated = true;
					bTemplatedEntries = new System.Collections.ObjectModel.ObservableCollection<TileWithColor>(_entry.TemplatedList);
					// In the templated branch the info list is optional. The non-templated branch
					// copies PopInfoList without a null check.
					if (_entry.PopInfoList != null)
					{
						Entries = new System.Collections.ObjectModel.ObservableCollection<TileBase>(_entry.PopInfoList);
					}
				}
				else
				{
					Entries = new System.Collections.ObjectModel.ObservableCollection<TileBase>(_entry.PopInfoList);
				}
				// If the templated branch skipped a null PopInfoList, Entries keeps whatever it
				// held before.
				bIsInfoList = Entries.Count > 0;
				if (_entry.PopTapCommand != null)
				{
					xButtonPopUp.Text = _entry.PopTapLabel;
					// This command repeats the logic of OnPrimaryButtonTapped.
					xButtonPopUp.Command = new Command((Action)async delegate
					{
						Close();
						if (_entry.ItemID.ToLower() == "skarbonka")
						{
							_analyticsService.TrackAction("Click", "Strona głowna", "strona głowna szczegóły kafla skarbonka przelej", null);
						}
						else
						{
							_analyticsService.TrackAction("Click", "Strona głowna", $"strona głowna szczegóły kafla {_entry.ItemID.ToLower()}_dalej", null);
						}
						_entry.PopTapCommand?.Execute(null);
					});
					xButtonPopUp.Style = _entry.PopTapType;
					xButtonPopUp.IsEnabled = _entry.PopTapIsEnabled;
				}
				else
				{
					// Without a primary command, the button becomes an accent-styled close button.
					xButtonPopUp.Style = Common.GetResources<Style>("AccentStyle");
					xButtonPopUp.Text = Str.CLOSE.Value();
					xButtonPopUp.Command = new Command((Action)Close);
				}
				// Horizontal is the default. It switches to vertical only when the second button
				// is visible, has a command and PopTapIsHorizontal is false.
				xStackLayoutButtons.Orientation = StackOrientation.Horizontal;
				xButtonPopUp.IsVisible = _entry.PopTapVisible;
				xButton2PopUp.IsVisible = _entry.PopTap2Visible;
				if (_entry.PopTap2Visible && _entry.PopTapCommand2 != null)
				{
					xButton2PopUp.Style = _entry.PopTap2Type;
					xButton2PopUp.Text = _entry.PopTapLabel2;
					xButton2PopUp.Command = new Command((Action)delegate
					{
						Close();
						_entry.PopTapCommand2?.Execute(null);
					});
					if (_entry.PopTapIsHorizontal)
					{
						xStackLayoutButtons.Orientation = StackOrientation.Horizontal;
						// The mirrored margins give 16 at each outer edge and 8 + 8 = 16 between
						// the buttons.
						xButton2PopUp.Margin = new Thickness(8.0, 0.0, 16.0, 0.0);
						xButtonPopUp.Margin = new Thickness(16.0, 0.0, 8.0, 0.0);
					}
					else
					{
						xStackLayoutButtons.Orientation = StackOrientation.Vertical;
					}
				}
				// The whole button row is hidden when neither button is visible.
				if (!_entry.PopTapVisible && !_entry.PopTap2Visible)
				{
					xStackLayoutButtons.IsVisible = false;
				}
				// Only integer tiles get a square circle tile, with both sides set to _tileSize.
				if (_entry.Type == TileType.Int)
				{
					bControlVisibility = true;
					MODashCircleTile mODashCircleTile = new MODashCircleTile
					{
						HeightRequest = _tileSize,
						WidthRequest = _tileSize
					};
					// A transparent entry color means the background follows the "ColorThemeBox"
					// theme resource instead.
					if (_entry.Color != Color.Transparent)
					{
						mODashCircleTile.BackgroundColor = _entry.Color;
						mODashCircleTile.TextColor = _entry.TextColor;
					}
					else
					{
						mODashCircleTile.SetDynamicResourceFixed(VisualElement.BackgroundColorProperty, "ColorThemeBox");
						mODashCircleTile.TextColor = _entry.TextColor;
					}
					ControlContent.MinimumHeightRequest = _tileSize;
					ControlContent.Children.Add(mODashCircleTile);
					_tile = mODashCircleTile;
					if (_tile is MODashCircleTile)
					{
						((MODashCircleTile)_tile).IsAnimationEnabled = (bool)MOSetting.Animation;
                        (_tile as MODashCircleTile).SetData(_entry.Title, _entry.Unit, (float)_entry.Value, (float)_entry.MaxValue, _entry.IsUnlimited, _entry.ValueFormat, _entry.UnitMax);
					}
					if (_tile is DashTileBase)
					{
						((DashTileBase)_tile).IsShadowVisible = false;
					}
				}
				// Raises a change notification for Entries once the whole setup is done.
				OnPropertyChanged("Entries");
				// Packets are copied only when they are flagged visible and the list is non-null.
				if (_entry.PopPacketsVisible && _entry.PopPackets != null)
				{
					bPackets = new System.Collections.ObjectModel.ObservableCollection<SquareEntry.SquareEntryPacket>(_entry.PopPackets);
				}
			}
		}
	}
}
