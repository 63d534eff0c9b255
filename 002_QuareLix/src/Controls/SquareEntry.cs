/*
 * Holds the display and popup data for one dashboard square and raises events around its tap.
 * Execute records a view through the resolved analytics service, then either shows a popup built
 * from this entry or runs PopTapCommand directly. TapCommandStarted always fires first.
 * TapCommandStoped fires when the action ends, which in the popup case is when the popup raises
 * Disappearing. Setting IsSelected raises TapSelection or TapUnselection, and OnTapRefresh lets
 * outside code raise TapRefresh.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using QuareLix.Enums;
using QuareLix.Tiles;
using QuareLix.Utils;
using Xamarin.Forms;
using QuareLix.Services;
using System.Windows.Input;
using System;

namespace QuareLix.Controls
{
    public class SquareEntry
    {
        private bool _isSelected;

        public string ItemID { get; set; }

        public int ItemPosition { get; set; }

        public TileType Type { get; set; }

        public ImageSource IconSource { get; set; }

        public bool IconThemed { get; set; }

        public bool IsLabelMultiline { get; set; }

        public double Value { get; set; }

        public bool IsUnlimited { get; set; }

        public string UnitMax { get; set; }

        public ICommand PopTapCommand { get; set; }

        public ICommand PopTapCommand2 { get; set; }

        public bool PopTap2Visible { get; set; }

        public bool PopTapIsHorizontal { get; set; }

        public bool PopIconThemed { get; set; }

        public DataTemplate Template { get; set; }

        public bool PopPacketsVisible { get; set; }

        public int OrderTag { get; set; }


        public bool IsSelected
        {
            get
            {
                return _isSelected;
            }
            set
            {
                // The event fires on every assignment, even when the value does not change, so
                // setting true twice raises TapSelection twice.
                _isSelected = value;

                if (_isSelected)
                {
                    TapSelection?.Invoke(this, EventArgs.Empty);
                }
                else
                {
                    TapUnselection?.Invoke(this, EventArgs.Empty);
                }
            }
        }
        public bool IsInEditor { get; set; }


        public Color Color { get; set; } = Color.Transparent;

        /// <summary>
        /// Theme colours and styles are read from resources when each entry is constructed, so
        /// later theme changes do not reach existing entries.
        /// </summary>
        public Color TextColor { get; set; } = Common.GetResources<Color>("ColorThemePrimary");

        public Color LineColor { get; set; } = Common.GetResources<Color>("ColorThemeDisabled");

        public string Title { get; set; } = string.Empty;

        public string ThemedIconSource { get; set; } = string.Empty;

        public string LabelTop { get; set; } = string.Empty;

        public string LabelBottom { get; set; } = string.Empty;

        public string ValueTop { get; set; } = string.Empty;

        public string ValueBottom { get; set; } = string.Empty;

        public double MaxValue { get; set; } = 1;

        public string Unit { get; set; } = string.Empty;

        /// <summary>
        /// As a .NET custom numeric format, "#0" renders 3.6 as "4" and 0.2 as "0".
        /// </summary>
        public string ValueFormat { get; set; } = "#0";

        /// <summary>
        /// True by default, so Execute opens the popup unless a caller clears this.
        /// </summary>
        public bool PopTapVisible { get; set; } = true;

        /// <summary>
        /// Initialised to empty lists rather than null so consumers can enumerate them without
        /// checks.
        /// </summary>
        public List<TileBase> PopInfoList { get; set; } = new List<TileBase>();

        public string PopTapLabel { get; set; } = string.Empty;

        public bool PopTapIsEnabled { get; set; } = true;

        public Style PopTapType { get; set; } = Common.GetResources<Style>("AccentStyle");

        public string PopTapLabel2 { get; set; } = string.Empty;

        public Style PopTap2Type { get; set; } = Common.GetResources<Style>("AccentStyle");

        public string PopIcon { get; set; } = string.Empty;

        public string PopTopDescription { get; set; } = string.Empty;

        public string PopBottomDescription { get; set; } = string.Empty;

        public bool IsTemplateHeader { get; set; } = true;

        public string TemplateSubTitle { get; set; } = string.Empty;

        public string TemplateTitle { get; set; } = string.Empty;

        public List<TileWithColor> TemplatedList { get; set; } = new List<TileWithColor>();

        public List<SquareEntryPacket> PopPackets { get; set; } = new List<SquareEntryPacket>();

        public event EventHandler TapCommandStarted;

        public event EventHandler TapCommandStoped;

        public event EventHandler TapSelection;

        public event EventHandler TapUnselection;

        public event EventHandler TapRefresh;

        public void OnTapRefresh()
        {
            TapRefresh?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// squareSize is only passed through to the popup; the direct-command branch ignores it.
        /// </summary>
        public async Task Execute(double squareSize)
        {
            TapCommandStarted?.Invoke(this, EventArgs.Empty);
            var service = Ioc.Resolve<IAnalyticsService>();
            // Interpolating a null ItemID yields an empty string rather than throwing.
            service.TrackView($"{ItemID}");

            if (PopTapVisible)
            {
                var popup = new MODashPopUp(service, this, squareSize);
                // Subscribed before the popup is shown so that TapCommandStoped pairs with the
                // TapCommandStarted already raised.
                popup.Disappearing += CustomPopUpDisappearing;
                await popup.ShowPopup();
            }
            else
            {
                // The command gets a null parameter, and if no command is set, TapCommandStoped
                // still fires, so listeners always see a stop after a start.
                PopTapCommand?.Execute(null);
                TapCommandStoped?.Invoke(this, EventArgs.Empty);
            }
        }

        void CustomPopUpDisappearing(object sender, EventArgs e)
        {
            TapCommandStoped?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// One row of popup detail, listed in PopPackets and shown when PopPacketsVisible is set;
        /// every text field defaults to empty rather than null.
        /// </summary>
        public class SquareEntryPacket
        {
            public string Name { get; set; } = string.Empty;

            public string Status { get; set; } = string.Empty;

            public string Value { get; set; } = string.Empty;

            public string MaxValue { get; set; } = string.Empty;

            public bool ShowMaxValue { get; set; } = true;

            public string SubLabel { get; set; } = string.Empty;

            public string SubInfo { get; set; } = string.Empty;

            public double Percent { get; set; }
        }
    }
}
