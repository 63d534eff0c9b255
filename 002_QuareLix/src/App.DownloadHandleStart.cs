/*
 * Builds the application object: the constructor runs a fixed sequence of start-up steps, and it
 * keeps the shared DownloadHandle instance in a field. Two private factories return DataTemplates
 * for list views: a themed group header and a centered title-over-value block. Both factories read
 * fonts and styles from the application's Resources.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using FFImageLoading.Forms;
using SimpleInjector;
using DLToolkit.Forms.Controls;
using Rg.Plugins.Popup.Services;
using tabPage.controller;
using Token.controller;
using Configuration;
using QuareLix.net;
using FFImageLoading.Transformations;
using tool.download;
using tool.tools;
using tool;
using Plugin.Geolocator;
using FFImageLoading.DiskCache;
using QuareLix.Controller;
using Common;
using Rg.Plugins.Popup.Content;
using Rg.Plugins.Popup.Pages;
using Controls;
using Maintab;
using Account;
using Controls.AddOperate;
using user.controller;
using Microsoft.AppCenter.Analytics;
using Microsoft.AppCenter.Crashes;
using Microsoft.AppCenter;
using Plugin.Settings;
using Plugin.Settings.Abstractions;
using Plugin.DeviceInfo;
using QuareLix.db;
using tool.quiteapp;
using Operate.controller;
using QuareLix.Operate.cell;
using tool.registerCode;
using tool.orgOpen;
using view.app;
using Cell;
using Plugin.Share.Abstractions;
using QuareLix.Operate.activity;
using App;

namespace QuareLix
{
	public partial class App : Application
	{
        /// <summary>
        /// Set once in the constructor to the shared DownloadHandle.instance.
        /// </summary>
        DownloadHandle downloaddhandle;

        public App ()
		{
			// Runs first so the XAML resources are loaded before the start-up steps below and
			// before the templates look up Resources keys.
			InitializeComponent();
            //初始化图片缓存设置
            imageCacheInit();
            //初始化依赖注入
            ioCInit();
            //初始化数据库缓存路径
            LocalNetPathSave.AppInfo = new AppletInfo("");
            //初始化是否在前台
            isForeground = true;
            //初始化进度条
            waiting = WaitControl.getInstance();
            //初始化下载
            downloaddhandle = DownloadHandle.instance;
            //初始化SQLite数据库
            dbManager = new DBManager();
            
        }

        DataTemplate createGroupHeaderTemplate()
        {
            // The lambda runs each time the template creates content, so every header gets its own
            // views. The Resources lookups happen at that point, and a missing key or a value of
            // another type throws.
            return new DataTemplate(() =>
            {
                var titleLabel = new Label
                {
                    Margin = new Thickness(16, 0, 16, 0),
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    VerticalOptions = LayoutOptions.Center,
                    LineBreakMode = LineBreakMode.TailTruncation,
                    FontSize = (double)Resources["FontSize13"]
                };
                // The "." path binds the label to the whole bound item, not to one of its
                // properties, so the header shows that item's text.
                titleLabel.SetBinding(Label.TextProperty, new Binding("."));
                // A dynamic resource, unlike a one-time read, lets the color follow later changes
                // to the "ColorThemePrimary" entry.
                titleLabel.SetDynamicResource(Label.TextColorProperty, "ColorThemePrimary");

                var grid = new Grid { HorizontalOptions = LayoutOptions.FillAndExpand };
                // Header height is 47 + 1 = 48 units. The label has no row set, so it sits in row
                // 0, and the 1-unit row stays empty.
                grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(47) });
                grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1) });
                grid.Children.Add(titleLabel);

                var view = new ContentView { Content = grid };
                view.SetDynamicResource(VisualElement.BackgroundColorProperty, "ColorThemeBox");
                return view;
            });
        }

        DataTemplate createTitleValueTemplate()
        {
            // Items must expose Title and Value properties for the two bindings below.
            return new DataTemplate(() =>
            {
                var titleLabel = new Label
                {
                    FontSize = (double)Resources["FontSize14"],
                    HorizontalOptions = LayoutOptions.Center
                };
                titleLabel.SetBinding(Label.TextProperty, "Title");
                titleLabel.SetDynamicResource(Label.TextColorProperty, "ColorThemeSecondary");

                // The bold style and the 26-point size set the value apart from the smaller
                // secondary-colored title above it.
                var valueLabel = new Label
                {
                    Style = (Style)Resources["LabelBoldStyle"],
                    FontSize = (double)Resources["FontSize26"],
                    HorizontalOptions = LayoutOptions.Center,
                    Margin = new Thickness(0, 0, 0, 8)
                };
                valueLabel.SetBinding(Label.TextProperty, "Value");

                var layout = new StackLayout
                {
                    Orientation = StackOrientation.Vertical,
                    HorizontalOptions = LayoutOptions.FillAndExpand
                };
                layout.Children.Add(titleLabel);
                layout.Children.Add(valueLabel);
                return layout;
            });
        }

    }
    
}
