/*
 * Draws an invoice bar chart out of plain Xamarin.Forms layouts. InvoiceDataGraphNative installs
 * an InvoiceDataGraphNativeCanvas as its Canvas. When OnDatasetChanged is called, the canvas
 * rebuilds a horizontal row of one column per dataset entry, with separators between and around
 * the columns. Each column stacks a value label, a bar drawn inside a 144-unit panel, and month
 * and year labels, and the bar is coloured by payment status. StartAnimation is passed down to
 * every column, and each column delays its grow-and-fade-in by its index. Tapping a column goes
 * back through the parent and raises OnInvoicePressed with that entry's Id.
 */
using System;
using System.Threading.Tasks;
using QuareLix.Utils;
using QuareLix.Utils.Interfaces;
using QuareLix.View;
using Xamarin.Forms;

namespace QuareLix.Controls
{
    public class InvoiceDataGraphNative : InvoiceDataGraphShared
    {
        /// <summary>
        /// Held with its concrete type so StartAnimation can be forwarded to it.
        /// </summary>
        private readonly InvoiceDataGraphNativeCanvas _invoiceDataGraphNativeCanvas;

        public InvoiceDataGraphNative()
        {
            _invoiceDataGraphNativeCanvas = new InvoiceDataGraphNativeCanvas(this);
            Canvas = _invoiceDataGraphNativeCanvas;
        }

        /// <summary>
        /// Raised with the Id of the tapped entry; the canvas raises it through CallInvoicePressed.
        /// </summary>
        public event EventHandler<string> OnInvoicePressed;

        public void StartAnimation()
        {
            _invoiceDataGraphNativeCanvas.StartAnimation();
        }

        /// <summary>
        /// Public because the canvas's tap commands must raise the event, and only the declaring
        /// class can invoke an event.
        /// </summary>
        public void CallInvoicePressed(string id)
        {
            OnInvoicePressed?.Invoke(this, id);
        }
    }

    internal sealed class InvoiceDataGraphNativeCanvas : StackLayout, IInvoiceDataGraphCanvas
    {
        private readonly InvoiceDataGraphNative _parent;
        /// <summary>
        /// Holds only the entry columns, not the separators that are also in Children, so
        /// StartAnimation touches bars alone.
        /// </summary>
        private readonly System.Collections.Generic.List<InvoiceDataGraphNativeEntryControl> _entries;

        public InvoiceDataGraphNativeCanvas(InvoiceDataGraphNative parent)
        {
            _parent = parent;
            _entries = new System.Collections.Generic.List<InvoiceDataGraphNativeEntryControl>();
        }

        public void OnDatasetChanged()
        {
            // Clearing before the null check means a missing dataset leaves an empty row rather
            // than stale bars.
            Children.Clear();
            _entries.Clear();

            if (_parent?.InternalDataset == null)
            {
                return;
            }
            WidthRequest = _parent.RequestedWidth;
            Padding = new Thickness(16, 0);
            Orientation = StackOrientation.Horizontal;
            Spacing = 0;

            // Starts at -1 so the pre-increment gives the first entry index 0; the index sets that
            // column's animation delay.
            Int32 cur_index = -1;

            foreach (var entry in _parent.InternalDataset.Entries)
            {
                // A separator before each entry plus the final one gives n entries n+1 separators,
                // so 3 entries make 7 children.
                AddSeparator();
                AddEntry(entry, ++cur_index);
            }
            AddSeparator();
        }

        public void StartAnimation()
        {
            // Each column's StartAnimation is async void, so this loop does not wait; the visible
            // stagger comes only from the per-index delay.
            foreach (var entryCtrl in _entries)
            {
                entryCtrl.StartAnimation();
            }
        }

        private void AddEntry(InvoiceDataGraphShared.DatasetEntry entry, Int32 index)
        {
            var entryCtrl = new InvoiceDataGraphNativeEntryControl(_parent, entry, index)
            {
                Margin = new Thickness(0, 2),
                GestureRecognizers =
                {
                    new TapGestureRecognizer
                    {
                        // The lambda captures this call's entry, so each column reports its own
                        // Id.
                        Command = new Command(() => _parent.CallInvoicePressed(entry.Id))
                    }
                }
            };

            Children.Add(entryCtrl);
            _entries.Add(entryCtrl);
        }

        private void AddSeparator()
        {
            // A one-pixel hairline converted to scaled units and stretched to the full row height.
            var ctrl = new ThemedImage()
            {
                WidthRequest = DependencyService.Get<IDimenUtil>().PxToScaled(1),
                Aspect = Aspect.Fill,
                IsThemed = true,
                ThemedSource = "invoice_graph_separator",
                VerticalOptions = LayoutOptions.FillAndExpand,
            };

            Children.Add(ctrl);
        }
    }

    internal sealed class InvoiceDataGraphNativeEntryControl : StackLayout
    {
        private readonly Int32 _index;
        /// <summary>
        /// Full bar height from graph.BarHeight, in the same units as the 144-unit panel it sits
        /// in.
        /// </summary>
        private float _barHeight;
        private RoundedBoxView _barCtrl;

        public InvoiceDataGraphNativeEntryControl(InvoiceDataGraphShared graph, InvoiceDataGraphShared.DatasetEntry entry, Int32 index)
        {
            _index = index;
            WidthRequest = 72;
            Orientation = StackOrientation.Vertical;
            Spacing = 0;
            InitChildren(graph, entry);
        }

        /// <summary>
        /// Example with index 2 and a bar height of 100: the bar is hidden and set to height 50
        /// with a top margin of 94, then after 150 ms it shows at opacity 0.3, grows to 100 over
        /// 500 ms with 16 ms frames, and fades to 1 at the same time.
        /// </summary>
        public async void StartAnimation()
        {
            _barCtrl.Opacity = 0;

            // The top margin is 144 minus the height, which keeps the bar's bottom on the panel
            // floor while it grows.
            _barCtrl.Margin = new Thickness(0, 144 - _barHeight / 2, 0, 0);
            _barCtrl.HeightRequest = _barHeight / 2;
            await Task.Delay((_index + 1) * 50);

            _barCtrl.Opacity = 0.3;
            _barCtrl.Animate("graphBarAnim", new Action<double>((v) =>
            {
                // v runs from 0 to 1, so h goes from half to full height; at v = 0.5 a bar of 100
                // is 75 tall.
                var h = (_barHeight * (0.5 + (v / 2)));
                _barCtrl.Margin = new Thickness(0, 144 - h, 0, 0);
                _barCtrl.HeightRequest = h;
            }), 16, 500, Easing.CubicOut);

            await _barCtrl.MoFadeTo(1, 500, Easing.CubicOut);
        }

        private void InitChildren(InvoiceDataGraphShared graph, InvoiceDataGraphShared.DatasetEntry entry)
        {
            _barHeight = graph.BarHeight(entry);

            var monthLabel = new Label
            {
                Text = entry.DateMonth,
                FontSize = 14,
                HorizontalOptions = LayoutOptions.Center
            };
            var yearLabel = new Label
            {
                Text = entry.DateYear,
                FontSize = 12,
                HorizontalOptions = LayoutOptions.Center
            };
            var valueLabel = new Label
            {
                Text = entry.TextValue,
                Style = Utils.Common.GetResources<Style>("LabelBoldStyle"),
                FontSize = 12,
                HorizontalOptions = LayoutOptions.Center
            };

            // The 144 here is the same constant that every bar margin is computed from, so both
            // must change together.
            var barViewPanel = new StackLayout()
            {
                WidthRequest = 72,
                HeightRequest = 144,
                Margin = new Thickness(0, 10)
            };

            bool isWarningInvoice = false;
            bool isDangerInvoice = false;
            // Status colours apply only to unpaid invoices that have a payment date.
            if (!entry.IsPaid && !String.IsNullOrEmpty(entry.PaymentDate))
            {
                try
                {
                    DateTime now = DateTime.Now;
                    // Ceiling of (due date at midnight minus now): due today at 15:00 gives
                    // -0.625, which rounds to 0 and counts as a warning, so a bar turns to danger
                    // only from the day after the due date.
                    var remaining_days = (int)Math.Ceiling((Convert.ToDateTime(entry.PaymentDate).Date - now).TotalDays);
                    // 0 to 5 days left is a warning, negative is overdue, and more than 5 days
                    // sets neither flag.
                    if (remaining_days >= 0 && remaining_days <= 5)
                    {
                        isDangerInvoice = false;
                        isWarningInvoice = true;
                    }
                    else if (remaining_days < 0)
                    {
                        isDangerInvoice = true;
                        isWarningInvoice = false;
                    }
                }
                catch (Exception ex)
                {
                    // A date that cannot be parsed is logged and the bar keeps the neutral colour.
                    Log.e(this, "Error when parsing date", ex);
                }
            }

            // Colour precedence: paid first, then warning, then danger, otherwise the neutral
            // switch colour.
            _barCtrl = new RoundedBoxView
            {
                Color = entry.IsPaid ? Utils.Common.GetResources<Color>("ColorThemePositive") :
                isWarningInvoice ? Utils.Common.GetResources<Color>("ColorThemeWarning") :
                isDangerInvoice ? Utils.Common.GetResources<Color>("ColorThemeDanger") :
                                                         Utils.Common.GetResources<Color>("ColorThemeSwitch"),
                Margin = new Thickness(0, (144 - _barHeight), 0, 0),
                WidthRequest = 24,
                HeightRequest = _barHeight,
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Fill,
                CornerRadius = 4,
            };
            barViewPanel.Children.Add(_barCtrl);

            // Order from top to bottom: value, bar, month, year.
            Children.Add(valueLabel);
            Children.Add(barViewPanel);
            Children.Add(monthLabel);
            Children.Add(yearLabel);
        }
    }
}
