/*
 * Hosts a menu page (Master) and a navigation page (Detail) as MultiPage children, with a black
 * overlay page above the detail. The child list is built once, on the first size change. The
 * drawer opens by translating the detail and the overlay right by MASTER_WIDTH while fading the
 * overlay in proportion to that offset. _masterExtended holds the open/closed state and is read by
 * back handling, ConstructView and ChangeDetailView. Master and Detail must be assigned before the
 * first SizeChanged, since ConstructView adds them and lays them out.
 */
namespace QuareLix.View.MOTemplates
{
	using System;
	using System.Collections.Generic;
	using System.Threading.Tasks;
	using Xamarin.Forms;
	using Utils;
	using Utils.Interfaces;
	using ViewModel;
	using Controls;
	using Services;

	public class MOMasterDetailPage : MultiPage<Page>
	{
		public const float MASTER_WIDTH = 240;

		bool _viewConstructed = false;
		Page _detailsOverlay;
		bool _masterExtended;
		IAnalyticsService _analyticsService;

		protected override Page CreateDefault(object item) => 
			new ContentPage();

		protected override bool OnBackButtonPressed()
		{
			if (_masterExtended)
			{
				ChangeSplitView(false);
				return true;
			}
			else
			{
				// With the drawer closed, the back press goes to Detail; with no Detail it returns
				// false so the platform handles it.
				return ((Page)Detail)?.SendBackButtonPressed() ?? false;
			}
		}

		public MenuPage Master { get; set; }
		public NavigationPage Detail { get; set; }

		public bool IsMasterPresented
		{
			get { return _masterExtended; }
			set { ChangeSplitView(value); }
		}

		public double BaseMasterPosition
		{
			get { return IsMasterPresented ? 0.0 : -Master.Width; }
		}

		public double CurrentMasterPosition
		{
			get { return IsMasterPresented ? Master.Bounds.X : BaseMasterPosition; }
		}

		public MainPageTouchHandler TouchHandler { get; private set; }

		public bool IsDrawerOpenable
		{
			get { return CurrentDetailModel?.IsDrawerOpenable ?? false; }
		}

		public bool IsDetailTouchSensitive
		{
			get { return CurrentDetailModel?.IsTouchSensitive ?? false; }
		}

		public bool IsFabExpanded
		{
			get { return CurrentDetailModel?.IsExpandedFAB ?? false; }
		}

		public BaseViewModel CurrentDetailModel
		{
			// Null when the current page is not a BaseContentPage or its binding context is not a
			// BaseViewModel, so the three flags above then report false.
			get { return (CurrentDetailPage as BindableObject)?.BindingContext as BaseViewModel; }
		}

		public BaseContentPage CurrentDetailPage
		{
			get { return Detail?.CurrentPage as BaseContentPage; }
		}

		public MOMasterDetailPage()
		{
			_analyticsService = Ioc.Resolve<Services.IAnalyticsService>();
			TouchHandler = new MainPageTouchHandler(this);

			_masterExtended = false;

			// Construction waits for SizeChanged because every layout rectangle depends on the
			// page's Width and Height.
			SizeChanged += ConstructView;
		}

		protected override void OnAppearing()
		{
			base.OnAppearing();
		}

		/// <summary>
		/// Left empty so the base layout does not run; ConstructView and ChangeDetailView position
		/// the children themselves.
		/// </summary>
		protected override void LayoutChildren(double x, double y, double width, double height)
		{
		}

		public async void ConstructView(object sender, EventArgs args)
		{

			// Width stays negative until the first real layout, so this polls every millisecond
			// until it is usable.
			while (Width < 0)
			{
				await Task.Delay(1);
			}
			Log.d(this, $"Root page size changed to {Width}x{Height}");
			// Children are added only once; later size changes only re-run the layout below.
			if (!_viewConstructed)
			{
				_viewConstructed = true;

				_detailsOverlay = new MOPage
				{
					BackgroundColor = Xamarin.Forms.Color.Black,
				};
				_detailsOverlay.Opacity = 0;

				// Prepare the background black page to some fancy grey
				Children.Add(new ContentPage
				{
					BackgroundColor = Color.Gray,
				});

				// Add constructed elements to the MultiPage children
				Children.Add(Master);
				// The order is load-bearing: the gray page is at 0, Master at 1, Detail at 2
				// (DETAIL_POSITION_IN_CHILDREN), and the overlay comes last so it sits above the
				// detail.
				Children.Add(Detail);
				Children.Add(_detailsOverlay);
			}

			Master.Layout(MasterRectangle);
			_detailsOverlay.Layout(DetailClosedRectangle);
			Detail.Layout(DetailClosedRectangle);

			// Apply master/detail split state - sets filter on overlay etc
			// if dragged we don't want to change the details position.
			if (_masterExtended)
			{
				MoveDetailPage(DetailOpenedRectangle);
				_detailsOverlay.IsVisible = true;
			}
			else
			{
				// default(Rectangle) has X 0, which resets both translations and sets the overlay
				// opacity to 0.
				MoveDetailPage(default(Rectangle));
				_detailsOverlay.IsVisible = false;
			}
		}
		void ClearStatusBarEffects()
		{
			if (App.NavigationPage.CurrentPage == null)
			{
				return;
			}
			// Iterates over a copy so effects can be removed from the live collection during the
			// loop.
			foreach (var effect in new List<Effect>(App.NavigationPage.CurrentPage.Effects))
			{
				if (effect.GetType() == typeof(StatusBarEffect))
				{
					App.NavigationPage.CurrentPage.Effects.Remove(effect);
				}
			}
		}
		public void ChangeDetailView(NavigationPage detail)
		{
			// Copy dimensions from previous page, otherwise it will get unlayouted state and InitialLayout will
			// not be called at all - page size will remail all 0
			var originalRect = Detail.Bounds;
			DetachDetailView();

			Detail = detail;
			// Reinserting at index 2 keeps the overlay above the new detail.
			Children.Insert(DETAIL_POSITION_IN_CHILDREN, Detail);
			Detail.Layout(originalRect);
			// when chosen menu navigation works similiarly to clicking a FAB - hides the menu and runs a command
			if (_masterExtended)
			{
				HideMaster(true);
			}
		}

		/// <summary>
		/// Removes the child at the detail index and then notifies the outgoing page, because
		/// Detail is reassigned only after this returns.
		/// </summary>
		void DetachDetailView()
		{
			try
			{
				Children.RemoveAt(DETAIL_POSITION_IN_CHILDREN);
			}
			catch (NullReferenceException e)
			{
				Log.e(this, "iOS Exception", e);
			}
			(Detail?.CurrentPage as ContentPage as IDetachAwareView)?.OnDetachedFromRoot();
		}

		/// <summary>
		/// Must match the position at which ConstructView adds Detail.
		/// </summary>
		const int DETAIL_POSITION_IN_CHILDREN = 2;

		double ContentHeight => Height;

		Rectangle MasterRectangle
		{
			get { return new Rectangle(0, 0, MASTER_WIDTH, ContentHeight); }
		}
		Rectangle DetailClosedRectangle
		{
			get { return new Rectangle(0, 0, Width, ContentHeight); }
		}
		Rectangle DetailOpenedRectangle
		{
			get { return new Rectangle(MASTER_WIDTH, 0, Width, ContentHeight); }
		}
		Rectangle DetailCustomRectangle(double offset)
		{
			// The offset arrives clamped to [-240, 0], so X ranges from 0 to 240; for example,
			// -100 gives X 140.
			return new Rectangle(MASTER_WIDTH + offset, 0, Width, ContentHeight);
		}

		void ChangeContentPosition(double rawOffset)
		{
			MoveDetailPage(DetailCustomRectangle(rawOffset));
		}

		/// <summary>
		/// Show/hide the menu modal view. Handles the subtitle background ovwerlay and immediate/animated showing/hiding.
		/// </summary>
		public void ChangeSplitView(bool showMenu)
		{
			// Requests for the current state are ignored.
			if (_masterExtended == showMenu)
				return;
			if (_masterExtended)
			{
				HideMaster();
			}
			else
			{
				ShowMaster();
			}
		}

		public async void ShowMaster(bool quickFade = false)
		{
			// The overlay is made visible before animating so the fade-in can be seen, and the
			// state flag changes only after the animation finishes.
			_detailsOverlay.IsVisible = true;
			await AnimateDetailPage(DetailOpenedRectangle);

			Detail.IsEnabled = false;

			_masterExtended = true;

			_analyticsService.TrackAction("Click", null, "menu", null);
		}

		public async void HideMaster(bool quickFade = false)
		{
			// The overlay is hidden only after it has faded out and slid back.
			await AnimateDetailPage(DetailClosedRectangle);

			_masterExtended = false;
			Detail.IsEnabled = true;
			_detailsOverlay.IsVisible = false;
		}

		internal void DragDrawerTo(double x)
		{
			// To make the view beneath detail overlay - gestures have to be implemented on TappableGrid, thus it can
			// not be invisible. so we make is almost-invisible.
			_detailsOverlay.IsVisible = true;
			// For example, x = 50 clamps to 0 (fully open) and x = -300 clamps to -240 (closed).
			var offset = LimitToMasterBounds(x);
			ChangeContentPosition(offset);
		}

		internal bool CanDragDrawerTo(double x)
		{
			// True only when x already lies in [-240, 0], i.e. clamping would not change it.
			return Equals(x, LimitToMasterBounds(x));
		}

		double LimitToMasterBounds(double xPosition)
		{
			return Math.Max(-MASTER_WIDTH, Math.Min(0, xPosition));
		}
		async Task AnimateDetailPage(Rectangle rect)
		{
			// Three 125 ms animations run concurrently. The overlay opacity is the theme opacity
			// times X/240, so it is 0 when closed and the full resource value at X = 240.
			await Task.WhenAll(new List<Task<bool>>
			{
				Detail.MoTranslateTo(rect.X, rect.Y, length: 125,  easing: Easing.SinOut),
				_detailsOverlay.MoTranslateTo(rect.X, rect.Y, length: 125, easing: Easing.SinOut),
				_detailsOverlay.MoFadeTo(Common.GetResources<double>("ColorThemeOverlayOpacity") * rect.X / MASTER_WIDTH, length: 125, easing: Easing.SinOut),
			});
		}
		void MoveDetailPage(Rectangle rect)
		{
			_detailsOverlay.TranslationX = rect.X;
			_detailsOverlay.TranslationY = rect.Y;
			// Uses the same opacity formula as the animation, but applies it immediately, as
			// during a drag.
			_detailsOverlay.Opacity = Common.GetResources<double>("ColorThemeOverlayOpacity") * rect.X / MASTER_WIDTH;

			Detail.TranslationX = rect.X;
			Detail.TranslationY = rect.Y;
		}
	}
}
