/*
 * Builds the installment screen's bound content from one plan and its detail record, which Prepare
 * takes from an InstallmentPlanBundle. ReloadData does the work and is run by OnAppearing and
 * RefreshData. It builds a formatted status sentence, a two-column grid of label and value cells,
 * and two lists that split the installments into remaining (open amount above zero) and paid. Two
 * commands expand or collapse those lists, and each change of visibility also updates the
 * section's arrow icon. Progress is shown while the content is rebuilt, and IsContentVisible is
 * always the opposite of ProgressVisibility. Until Prepare has stored both a plan and its details,
 * a reload leaves all content as it is.
 */
using QuareLix.Controls;
using static QuareLix.DataModel.Api.ApiAppObjects.Mob.GetCoverPages;
using QuareLix.Helpers;
using QuareLix.Navigation.Bundle;
using QuareLix.Utils;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;

namespace QuareLix.ViewModel.Mob
{
    /// <summary>
    /// View model for the invoice installments screen.
    /// </summary>
    public class InvoicesMobInstallmentsViewModel : BaseViewModel
    {
        /// <summary>
        /// Set only by Prepare; ReloadData returns at once while either of these is null.
        /// </summary>
        private InstalmentPlan _plan;
        private InstalmentDetail _details;

        /// <summary>
        /// Whether the content is visible (non-error, non-progress display).
        /// </summary>
        public bool IsContentVisible
        {
            get
            {
                // Has no backing field, so ReloadData raises this property's change itself every
                // time it changes the progress state.
                return !ProgressVisibility;
            }
        }

        private string _documentType;
        /// <summary>
        /// Binding for the document type.
        /// </summary>
        public string bDocumentType
        {
            get
            {
                return _documentType;
            }
            set
            {
                SetProperty(ref _documentType, value);
            }
        }

        /// <summary>
        /// The same instance is kept for the page's lifetime; UpdateFormattedText clears and
        /// refills its spans in place.
        /// </summary>
        private FormattedString _installmentPlanFormattedText = new FormattedString();
        /// <summary>
        /// Binding for the detail text related to the installment status.
        /// </summary>
        public FormattedString bInstallmentPlanFormattedText
        {
            get
            {
                return _installmentPlanFormattedText;
            }
            set
            {
                SetProperty(ref _installmentPlanFormattedText, value);
            }
        }

        /// <summary>
        /// Filled by AddValueEntry in label and value pairs, so there are two entries for each grid
        /// row.
        /// </summary>
        private ObservableCollection<InvoicesMobInstallmentEntry> _valueEntries = new ObservableCollection<InvoicesMobInstallmentEntry>();
        /// <summary>
        /// Binding for the details text.
        /// </summary>
        public ObservableCollection<InvoicesMobInstallmentEntry> bValueEntries
        {
            get
            {
                return _valueEntries;
            }
            set
            {
                SetProperty(ref _valueEntries, value);
            }
        }

        private bool _sectionRemainingVisible;
        /// <summary>
        /// Binding for the visibility of the remaining window.
        /// </summary>
        public bool bSectionRemainingVisible
        {
            get
            {
                return _sectionRemainingVisible;
            }
            set
            {
                SetProperty(ref _sectionRemainingVisible, value);
                // The icon property has no setter, so its change is raised here for the arrow to
                // follow the section state.
                OnPropertyChanged(nameof(bSectionRemainingIconSource));
            }
        }

        /// <summary>
        /// Gets installments whose open amount is above zero; every other installment, including
        /// zero and negative open amounts, goes to the paid list.
        /// </summary>
        private ObservableCollection<InstallmentEntry> _installmentsRemaining = new ObservableCollection<InstallmentEntry>();
        /// <summary>
        /// Binding for the list of remaining installments (if any)
        /// </summary>
        public ObservableCollection<InstallmentEntry> bInstallmentsRemaining
        {
            get
            {
                return _installmentsRemaining;
            }
            set
            {
                SetProperty(ref _installmentsRemaining, value);
            }
        }

        private ObservableCollection<InstallmentEntry> _installmentsPaid = new ObservableCollection<InstallmentEntry>();
        /// <summary>
        /// Binding for the list of paid installments (if any)
        /// </summary>
        public ObservableCollection<InstallmentEntry> bInstallmentsPaid
        {
            get
            {
                return _installmentsPaid;
            }
            set
            {
                SetProperty(ref _installmentsPaid, value);
            }
        }

        private bool _sectionPaidVisible;
        /// <summary>
        /// Binding for the visibility of the paid window.
        /// </summary>
        public bool bSectionPaidVisible
        {
            get
            {
                return _sectionPaidVisible;
            }
            set
            {
                SetProperty(ref _sectionPaidVisible, value);
                OnPropertyChanged(nameof(bSectionPaidIconSource));
            }
        }

        /// <summary>
        /// Binding for the remaining section's icon source.
        /// </summary>
        public string bSectionRemainingIconSource
        {
            get
            {
                // Up while the section is expanded, down while it is collapsed.
                return bSectionRemainingVisible ? "droplist_up" : "droplist_down";
            }
        }

        /// <summary>
        /// Binding for the paid section's icon source.
        /// </summary>
        public string bSectionPaidIconSource
        {
            get
            {
                return bSectionPaidVisible ? "droplist_up" : "droplist_down";
            }
        }

        /// <summary>
        /// Binding for toggling the visibility of the remaining section.
        /// </summary>
        public ICommand bCommandSubheaderPressedRemaining { get; set; }
        /// <summary>
        /// Binding for toggling the visibility of the paid section.
        /// </summary>
        public ICommand bCommandSubheaderPressedPaid { get; set; }

        /// <summary>
        /// Constructor.
        /// </summary>
        public InvoicesMobInstallmentsViewModel()
        {
            MainAccentBrush = Common.GetResources<Color>("ColorThemeBox");

            // Flipping the visibility goes through the setter, which also refreshes the icon; the
            // click is then reported to the analytics service.
            bCommandSubheaderPressedPaid = new Command(() =>
            {
                bSectionPaidVisible = !bSectionPaidVisible;
                _analyticsService.TrackAction("Click", "Faktury", "faktury szczegóły FV opłacone raty");
            });

            bCommandSubheaderPressedRemaining = new Command(() =>
            {
                bSectionRemainingVisible = !bSectionRemainingVisible;
                _analyticsService.TrackAction("Click", "Faktury", "faktury szczegóły FV pozostałe raty");
            });
        }

        /// <summary>
        /// Parses the bundle.
        /// </summary>
        /// <param name="bundle">Bundle.</param>
        public override void Prepare(NavigationBundle bundle)
        {
            // A null bundle or one of another type returns early and keeps any plan and details
            // stored earlier.
            var parsed = bundle as InstallmentPlanBundle;
            if (parsed == null)
            {
                return;
            }

            _plan = parsed.Plan;
            _details = parsed.Details;
        }

        internal override async Task OnAppearing(object navigationInParams)
        {
            // When the flag is set, this appearance clears it and skips both the base handling and
            // the reload, so only later appearances reload.
            if (IsFromAccountCodeTile)
            {
                IsFromAccountCodeTile = false;
                return;
            }
            await base.OnAppearing(navigationInParams);
            // Both branches reload, so coming back to the page and showing it the first time act
            // the same.
            if (IsBack)
            {
                await ReloadData();
            }
            else
            {
                await ReloadData();
            }
        }

        public override async Task RefreshData(string authInfo = null)
        {
            await ReloadData();
        }

        public async override Task ReloadData()
        {
            // Awaits a task that has already completed, so the rest of the method runs on the
            // calling thread without yielding.
            await Task.FromResult(false);
            if (_plan == null || _details == null)
            {
                return;
            }

            // Both properties are raised because IsContentVisible is derived from
            // ProgressVisibility.
            ChangeViewProgressState(true);
            OnPropertyChanged(nameof(ProgressVisibility));
            OnPropertyChanged(nameof(IsContentVisible));

            UpdateFormattedText();

            bDocumentType = QuareLix.Utils.StringUtil.FirstLetterToUpper(_details.mName);

            _valueEntries.Clear();
            // Counts the grid rows actually used; a skipped entry takes no row, so rows stay
            // consecutive (with no creation date, the total value goes to row 1 instead of 2).
            int row = 0;
            // Only positive open amounts are summed, so negative ones don't lower the total: open
            // amounts 100, 0 and -20 give 100.
            AddValueEntry(Str.PageInvoiceInstallmentsLabelRemaining, Str.MiscCurrency.Value(_plan.mInstalmentsList.Sum(v => v.mOpenAmount > 0 ? v.mOpenAmount : 0)), ref row);
            AddValueEntry(Str.PageInvoiceInstallmentsLabelStartDate, _plan.mCreationDate?.ToString("dd.MM.yyyy"), ref row);
            AddValueEntry(Str.PageInvoiceInstallmentsLabelTotalValue, Str.MiscCurrency.Value(_plan.mTotalAmount), ref row);
            AddValueEntry(Str.PageInvoiceInstallmentsLabelNumber, _plan.mInstalmentNumber, ref row);
            OnPropertyChanged(nameof(bValueEntries));

            _installmentsRemaining.Clear();
            _installmentsPaid.Clear();
            // Each installment goes into exactly one list. Both lists show the full amount and not
            // the open amount.
            foreach (var it in _plan.mInstalmentsList)
            {
                var container = it.mOpenAmount > 0 ? _installmentsRemaining : _installmentsPaid;
                container.Add(new InstallmentEntry
                {
                    Name = Str.PageInvoiceInstallmentsEntryName.Value(it.mNumber),
                    bDueDate = it.mDueDate?.ToString("dd.MM.yyyy"),
                    Value = Str.MiscCurrency.Value(it.mAmount),
                });
            }
            OnPropertyChanged(nameof(bInstallmentsRemaining));
            OnPropertyChanged(nameof(bInstallmentsPaid));
            // The progress state is cleared only here at the end, after both lists are refilled.
            ChangeViewProgressState(false);
            OnPropertyChanged(nameof(ProgressVisibility));
            OnPropertyChanged(nameof(IsContentVisible));
        }

        /// <summary>
        /// Adds a label cell and a value cell that share the current row, then moves to the next
        /// row; a null value adds neither cell and keeps the row.
        /// </summary>
        void AddValueEntry(Str labelKey, string value, ref int row)
        {
            if (value == null)
            {
                return;
            }
            _valueEntries.Add(new InvoicesMobInstallmentEntry
            {
                Text = labelKey.Value(),
                IsLabel = true,
                Row = row,
            });
            _valueEntries.Add(new InvoicesMobInstallmentEntry
            {
                Text = value,
                IsLabel = false,
                Row = row,
            });
            row += 1;
        }

        void UpdateFormattedText()
        {
            // Despite its name, totalAmount is a count of installments that are still open, not a
            // sum of money: four installments with one open give totalAmount 1 and totalNumber 4.
            int totalAmount = _plan.mInstalmentsList.Sum(v => v.mOpenAmount > 0 ? 1 : 0);
            int totalNumber = _plan.mInstalmentsList.Count;

            // The open count is passed first, together with the one, other and few text variants
            // and the total count; the text that comes back is cut into its slash-separated
            // segments below.
            var text = StringHelper.LocalizeNumerals(totalAmount,
                Str.PageInvoiceInstallmentsFormattedTextOne.Value(),
                Str.PageInvoiceInstallmentsFormattedTextOther.Value(),
                Str.PageInvoiceInstallmentsFormattedTextFew.Value(),
                totalNumber
            );

            var parts = text.Split('/');
            // Any number of segments other than four logs an error and returns, leaving the spans
            // from the last good build in place.
            if (parts.Length != 4)
            {
                QuareLix.Utils.Log.e(this, "Invalid input text for  (expected 3 parts): " + parts);
                return;
            }

            var fontHelvetica = QuareLix.Utils.Common.ResolveFontName("FontHelvetica");
            var fontHelveticaBold = QuareLix.Utils.Common.ResolveFontName("FontHelveticaBold");
            _installmentPlanFormattedText.Spans.Clear();
            // The four segments are styled in order: regular primary colour, bold orange, regular
            // primary colour, then bold primary colour, all 14 pt; "a/b/c/d" shows b in bold
            // orange and d in bold.
            _installmentPlanFormattedText.Spans.Add(new Span
            {
                Text = parts[0],
                ForegroundColor = QuareLix.Utils.Common.GetResources<Color>("ColorThemePrimary"),
                FontFamily = fontHelvetica,
                FontSize = 14
            });
            _installmentPlanFormattedText.Spans.Add(new Span
            {
                Text = parts[1],
                ForegroundColor = QuareLix.Utils.Common.GetResources<Color>("ColorThemeOrange"),
                FontFamily = fontHelveticaBold,
                FontSize = 14
            });
            _installmentPlanFormattedText.Spans.Add(new Span
            {
                Text = parts[2],
                ForegroundColor = QuareLix.Utils.Common.GetResources<Color>("ColorThemePrimary"),
                FontFamily = fontHelvetica,
                FontSize = 14
            });
            _installmentPlanFormattedText.Spans.Add(new Span
            {
                Text = parts[3],
                ForegroundColor = QuareLix.Utils.Common.GetResources<Color>("ColorThemePrimary"),
                FontFamily = fontHelveticaBold,
                FontSize = 14
            });
            // Raised here because the spans were changed on the existing instance and no new one
            // was assigned.
            OnPropertyChanged(nameof(bInstallmentPlanFormattedText));
        }

        /// <summary>
        /// One row of the remaining or paid list; its due date is null when the installment has
        /// none, which hides the date.
        /// </summary>
        public class InstallmentEntry
        {
            public string Name { get; set; }
            public string bDueDate { get; set; }
            public bool bIsDateVisible
            {
                get
                {
                    return bDueDate != null;
                }
            }
            public string Value { get; set; }
        }

        /// <summary>
        /// One cell of the summary grid; Row together with IsLabel decides where its label is
        /// placed.
        /// </summary>
        public class InvoicesMobInstallmentEntry : IRepeaterGridChild
        {
            public bool IsLabel { get; set; }

            public string Text { get; set; }

            public int Row { get; set; }

            public Xamarin.Forms.DataTemplate Template()
            {
                // Labels sit at the start of column 0 in the secondary colour; values sit at the
                // end of column 1 in the primary colour, both in the entry's Row.
                return new DataTemplate(() =>
                {
                    var content = new Xamarin.Forms.Label
                    {
                        Text = Text,
                        HorizontalOptions = IsLabel ? Xamarin.Forms.LayoutOptions.Start : Xamarin.Forms.LayoutOptions.End,
                        FontSize = 14,
                    };
                    content.SetDynamicResourceFixed(Xamarin.Forms.Label.TextColorProperty, IsLabel ? "ColorThemeSecondary" : "ColorThemePrimary");

                    content.SetValue(Xamarin.Forms.Grid.ColumnProperty, IsLabel ? 0 : 1);
                    content.SetValue(Xamarin.Forms.Grid.RowProperty, Row);
                    return content;
                });
            }
        }
    }
}
