/*
 * A Grid-based dashboard tile that takes its background, text and line colors from a bound
 * SquareEntry. Setting Entry runs OnEntryChanged, which calls UpdateColors. For each color, an
 * explicit entry value is copied onto the tile; otherwise the tile is pointed at a theme resource
 * key. RefreshTile forwards a tap refresh to the entry, and ResizeTileControls is an empty virtual
 * hook that subclasses may override.
 */
using System;
using QuareLix.Pages;
using QuareLix.Utils;
using Rg.Plugins.Popup.Extensions;
using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration.iOSSpecific;
using QuareLix.Model;

namespace QuareLix.Controls {
    public class DashTileBase : Grid {
        #region BindableProperty for Data

        /// <summary>
        /// Is Shadow Visible
        /// </summary>
        public static readonly BindableProperty IsShadowVisibleProperty = BindableProperty.Create("IsShadowVisible", typeof(bool), typeof(DashTileBase), true, BindingMode.TwoWay);

        /// <summary>
        /// Text Color of Tile
        /// </summary>
        public static readonly BindableProperty TextColorProperty = BindableProperty.Create("TextColor", typeof(Color), typeof(DashTileBase), Common.GetResources<Color>("ColorThemePrimary"));

        /// <summary>
        /// Line Color of Tile
        /// </summary>
        public static readonly BindableProperty LineColorProperty = BindableProperty.Create("LineColor", typeof(Color), typeof(DashTileBase), Common.GetResources<Color>("ColorThemeLine"));

        /// <summary>
        /// Two-way and null by default: the tile keeps its default colors until an entry is
        /// assigned, and each later change goes through OnEntryChanged.
        /// </summary>
        public static readonly BindableProperty EntryProperty = BindableProperty.Create("Entry", typeof(SquareEntry), typeof(DashTileBase), null, defaultBindingMode: BindingMode.TwoWay, propertyChanged: OnEntryChanged);

        #endregion

        #region BindableProperty Accessors

        public SquareEntry Entry {
            get { return (SquareEntry)GetValue(EntryProperty); }
            set { SetValue(EntryProperty, value); }
        }

        public MODashItemSelector Selector => null;

        public Grid DeleteButton => null;

        /// <summary>
        /// Is Shadow Visible
        /// </summary>
        public bool IsShadowVisible {
            get { return (bool)GetValue(IsShadowVisibleProperty); }
            set { SetValue(IsShadowVisibleProperty, value); }
        }

        /// <summary>
        /// Text Color
        /// </summary>
        public Color TextColor {
            get { return (Color)GetValue(TextColorProperty); }
            set { SetValue(TextColorProperty, value); }
        }

        /// <summary>
        /// Line color
        /// </summary>
        public Color LineColor {
            get { return (Color)GetValue(LineColorProperty); }
            set { SetValue(LineColorProperty, value); }
        }

        #endregion

        #region Properties and Fields

        protected const float MULTIPLE_TITLE_SIZE = 0.08f;

        protected const float MULTIPLE_MARGINS = 0.0244f;

        protected const float MULTIPLE_BOTTOM_MARGINS = 0.061f;

        #endregion

        #region Constructor

        public DashTileBase()
        {
            Margin = new Thickness(0);
        }

        #endregion

        #region Methods

        public void RefreshTile() {
            // With no entry set, this does nothing.
            Entry?.OnTapRefresh();
        }

        public virtual void ResizeTileControls() { }

      

        private static void OnEntryChanged(BindableObject bindable, object oldValue, object newValue) {
            // The callback is static, so it must recover the tile from the bindable object; any
            // object that is not a DashTileBase is ignored.
            if (!((bindable as DashTileBase) is DashTileBase tile)) {
                return;
            }
            tile.UpdateColors();
        }

        private void UpdateColors() {
            if (Entry is null) {
                return;
            }

            // A color counts as unset if it is Transparent or equals the current ColorThemeBox
            // value. For example, a Transparent entry color sends BackgroundColorProperty to
            // SetDynamicResourceFixed with "ColorThemeBox" rather than copying a fixed color.
            if (Entry.Color != Color.Transparent && !Entry.Color.Equals(Common.GetResources<Color>("ColorThemeBox"))) {
                BackgroundColor = Entry.Color;
            } else {
                this.SetDynamicResourceFixed(BackgroundColorProperty, "ColorThemeBox");
            }

            // Same rule for text: any color other than Transparent or the current
            // ColorThemePrimary value is copied.
            if (Entry.TextColor != Color.Transparent && !Entry.TextColor.Equals(Common.GetResources<Color>("ColorThemePrimary"))) {
                TextColor = Entry.TextColor;
            } else {
                this.SetDynamicResourceFixed(TextColorProperty, "ColorThemePrimary");
            }

            // For lines, the unset test and the fallback key are both ColorThemeDisabled, not the
            // ColorThemeLine value used as the property default.
            if (Entry.LineColor != Color.Transparent && !Entry.LineColor.Equals(Common.GetResources<Color>("ColorThemeDisabled"))) {
                LineColor = Entry.LineColor;
            } else {
                this.SetDynamicResourceFixed(LineColorProperty, "ColorThemeDisabled");
            }

        }
    }
        #endregion


    }
