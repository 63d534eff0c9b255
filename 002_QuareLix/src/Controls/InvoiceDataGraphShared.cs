/*
 * Turns one of two invoice sources into a bar-chart dataset and hosts a pluggable canvas that
 * draws it. Assigning DataSource builds an InvoiceGraphDataset from either a GetCoverPages result
 * or a list of InvoiceDetails. It stores that dataset in InternalDataset, resizes WidthRequest to
 * fit the entries and asks the canvas to redraw. Assigning Canvas swaps it in as the only child
 * and also triggers a redraw, so data and canvas may be set in either order. BarHeight scales each
 * entry against the dataset maximum.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using QuareLix.DataModel.Api;
using ApiAppObjects = QuareLix.DataModel.Api.ApiAppObjects;
using Xamarin.Forms;

namespace QuareLix.Controls
{
	using View = Xamarin.Forms.View;
	public class InvoiceDataGraphShared : StackLayout
	{
		public const int MaxDisplayedInvoices = 12;

		public const float SideMargin = 16f;
		/// <summary>
		/// Equals the span from BarVerticalStartPos to BarVerticalEndPos: 169 − 25 = 144.
		/// </summary>
		public const float TotalBarHeight = 144f;
		public const float EntryWidth = 72f;
		/// <summary>
		/// Half of EntryWidth (72 / 2).
		/// </summary>
		public const float EntryMiddle = 36f;
		public const float BarVerticalStartPos = 25f;
		public const float BarVerticalEndPos = 169f;
		public const float BarWidth = 24f;
		public const float BarMargin = 24f;
		public const float BarCornerRadius = 4f;

		public const float FontSizeBig = 16f;
		public const float FontSizeNormal = 14f;
		public const float FontSizeSmall = 12f;

		public class DatasetEntry
		{
			public string Id { get; set; }
			public string TextValue { get; set; }
			public float FloatValue { get; set; }
			public string DateMonth { get; set; }
			public string DateYear { get; set; }
			public bool IsPaid { get; set; }
			public string PaymentDate { get; set; }
		}

		public class InvoiceGraphDataset
		{
			public List<DatasetEntry> Entries { get; set; }
			public float MaxValue { get; set; }

			/// <summary>
			/// With up to 12 invoices all are sorted oldest first. With more, the 12 newest by
			/// mIssueDate are kept and then re-sorted ascending. For example, 15 invoices drop the
			/// 3 oldest and still chart left to right in date order.
			/// </summary>
			public static InvoiceGraphDataset CreateDataset(List<ApiAppObjects.Fix.InvoiceDetails> invoices)
			{
				var dataset = new InvoiceGraphDataset();
				if (invoices.Count <= MaxDisplayedInvoices)
				{
					dataset.Entries = (
						from a in invoices orderby a.mIssueDate select DatasetEntryFromFixInvoice(a)
					).ToList();
				}
				else
				{
					dataset.Entries = (
						from a in invoices
						orderby a.mIssueDate descending
						select a
					).Take(MaxDisplayedInvoices).OrderBy(a => a.mIssueDate)
					 .Select(DatasetEntryFromFixInvoice)
				   	 .ToList();
				}
				// Computed after Entries is filled, because the maximum is taken over the chosen
				// entries only.
				dataset.MaxValue = DatasetMaxValue(dataset);
				return dataset;
			}

			public static InvoiceGraphDataset CreateDataset(ApiAppObjects.Mob.GetCoverPages coverpages)
			{
				// A missing result or a missing CoverPages list yields no dataset rather than an
				// empty one.
				if (coverpages?.CoverPages == null)
				{
					return null;
				}

				var dataset = new InvoiceGraphDataset();
				if (coverpages.CoverPages.Count <= MaxDisplayedInvoices)
				{
					dataset.Entries = (
						from a in coverpages.CoverPages orderby a.mDocumentDate select DatasetEntryFromMobileCoverpage(a)
					).ToList();
				}
				else
				{
					dataset.Entries = (
						from a in coverpages.CoverPages
						orderby a.mDocumentDate descending
						select a
					).Take(MaxDisplayedInvoices).OrderBy(a => a.mDocumentDate)
					 .Select(DatasetEntryFromMobileCoverpage)
				 	 .ToList();
				}
				dataset.MaxValue = DatasetMaxValue(dataset);
				return dataset;
			}

			private static float DatasetMaxValue(InvoiceGraphDataset dataset)
			{
				// A null or empty entry list yields 0, which BarHeight treats as "no bars".
				if (!(dataset?.Entries?.Count > 0))
				{
					return 0;
				}
				return dataset.Entries.Max(v => v.FloatValue);
			}

			private static DatasetEntry DatasetEntryFromMobileCoverpage(ApiAppObjects.Mob.GetCoverPages.CoverPageDetail v)
			{
				var invoice = new DatasetEntry();
				invoice.Id = v.mNumber;
				invoice.TextValue = WordingExtension.Value(Str.MiscCurrency, v.mAmount);
				// Negative amounts are clamped to a zero-height bar, while TextValue keeps the
				// signed amount. This also keeps MaxValue at 0 or above.
				invoice.FloatValue = Math.Max(0, decimal.ToSingle(v.mAmount));
				invoice.DateMonth = v.mDocumentDate.ToString("MMM", new CultureInfo("pl-PL")).ToUpper();
				invoice.DateYear = v.mDocumentDate.ToString("yyyy");
				invoice.PaymentDate = v.mPaymentDate.ToString("yyyy-MM-dd", new CultureInfo("pl-PL")) ?? "";
				invoice.IsPaid = v.mIsPaid;
				return invoice;
			}

			private static DatasetEntry DatasetEntryFromFixInvoice(ApiAppObjects.Fix.InvoiceDetails v)
			{
				var invoice = new DatasetEntry();
				invoice.Id = v.mNumber;
				invoice.TextValue = WordingExtension.Value(Str.MiscCurrency, v.mPaymentAmount);
				invoice.FloatValue = (float)Math.Max(0, v.mPaymentAmount);
				invoice.DateMonth = v.mIssueDate?.ToString("MMM", new CultureInfo("pl-PL")).ToUpper() ?? "";
				invoice.DateYear = v.mIssueDate?.ToString("yyyy") ?? "";
				invoice.PaymentDate = v.mPaymentDate?.ToString("yyyy-MM-dd", new CultureInfo("pl-PL")) ?? "";
				invoice.IsPaid = v.mPaid;
				return invoice;
			}
		}

		private IInvoiceDataGraphCanvas _canvas;
		private string _noDataText;

		public InvoiceGraphDataset InternalDataset { get; set; }

		public float RequestedWidth
		{
			get
			{
				// Entry count times 72 plus 16 on each side. For example, 5 entries need 5 × 72 +
				// 32 = 392, and no dataset gives 32.
				return (Math.Min(InternalDataset?.Entries.Count ?? 0, MaxDisplayedInvoices) * EntryWidth) + (2 * SideMargin);
			}
		}

		public static readonly BindableProperty DataSourceProperty =
	  BindableProperty.Create(nameof(DataSource), typeof(object), typeof(InvoiceDataGraphShared), default(object),
							  BindingMode.OneWay, propertyChanged: OnDataSourceChanged);

		private static void OnDataSourceChanged(BindableObject bindable, object oldValue, object newValue)
		{
			// Unrecognised types are logged, and the dataset stays null. InternalDataset is then
			// cleared, the width shrinks to the side margins and the canvas is told to redraw.
			if (oldValue == newValue)
				return;

			var layout = (InvoiceDataGraphShared)bindable;
			layout.DataSource = newValue;
			InvoiceGraphDataset dataset = null;
			if (newValue is ApiAppObjects.Mob.GetCoverPages)
			{
				dataset = InvoiceGraphDataset.CreateDataset(layout.DataSource as ApiAppObjects.Mob.GetCoverPages);
			}
			else if (newValue is List<ApiAppObjects.Fix.InvoiceDetails>)
			{
				dataset = InvoiceGraphDataset.CreateDataset(layout.DataSource as List<ApiAppObjects.Fix.InvoiceDetails>);
			}
			else
			{
				Utils.Log.e(layout, "Invalid datasource specified; needs to be GetCoverpages (mobile) or List<InvoiceDetails> (fix)");
			}
			layout.InternalDataset = dataset;
			layout.WidthRequest = layout.RequestedWidth;
			layout._canvas?.OnDatasetChanged();
		}

		public object DataSource
		{
			get { return GetValue(DataSourceProperty); }
			set { SetValue(DataSourceProperty, value); }
		}

		public IInvoiceDataGraphCanvas Canvas
		{
			get { return _canvas; }
			set
			{
				// Replaces any previous child with this canvas and redraws at once, so a canvas
				// set after the data still shows the current dataset.
				_canvas = value;
				Children.Clear();
				Children.Add(_canvas as View);
				_canvas.OnDatasetChanged();
			}
		}

		public InvoiceDataGraphShared()
		{
			_noDataText = WordingExtension.Value(Str.PageInvoiceGraphNoDataText);
		}

		/// <summary>
		/// Scales linearly against the largest entry. For example, with MaxValue 200 an entry of 50
		/// gets 144 × 0.25 = 36. Requires InternalDataset to be set.
		/// </summary>
		public float BarHeight(DatasetEntry entry)
		{
			if (InternalDataset.MaxValue.Equals(0.0F))
			{
				return 0.0F;
			}
			return TotalBarHeight * (entry.FloatValue / InternalDataset.MaxValue);
		}
	}
}
