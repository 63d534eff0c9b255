/*
 * Bindable offer tile that mostly holds plain values set by its creator: ids, texts, links, an
 * OfferType, a tap command, one-click detail blocks and parameters. Only OfferStatusImageSource,
 * IsSaved and IsInCalendar raise PropertyChanged. Other properties changed after binding therefore
 * reach the view only through a manual OnPropertyChanged call.
 */
using System;
using System.Windows.Input;
using QuareLix.Mvvm;
using QuareLix.DataModel.Api.ApiAppObjects.Mob;
using QuareLix.Model.Tiles;
using QuareLix.Enums;

namespace QuareLix.Tiles
{
    public class OfferTile : BindableBase
    {
        public int OfferId { get; set; }
        public bool IsOrange { get; set; }
        public int Priority { get; set; }
        public bool IsOfferForYou { get; set; }
        /// <summary>
        /// SourceObject is untyped, so readers must cast it back to whatever type the creator
        /// stored.
        /// </summary>
        public object SourceObject { get; set; }
        public string ImageSource { get; set; }
        public string Title { get; set; }
        public bool IsGrouped { get; set; }
        public string RetentionOfferText { get; set; }
        public string Desc { get; set; }
        public string OfferDateDesc { get; set; }
        public string ImageId { get; set; }
        public OfferType Type { get; set; }
        public ICommand TapCommand { get; set; }
        private string _offerStatusImageSource;
        public string OfferStatusImageSource
        {
            get => _offerStatusImageSource;
            set => SetProperty(ref _offerStatusImageSource, value);
        }
        private bool _isSaved;
        public bool IsSaved
        {
            get => _isSaved;
            set => SetProperty(ref _isSaved, value);
        }
        private bool _isInCalendar;
        public bool IsInCalendar
        {
            get => _isInCalendar;
            set => SetProperty(ref _isInCalendar, value);
        }
        public OneClickOfferDetails OneClickDetails1 { get; set; }
        public OneClickOfferDetails OneClickDetails2 { get; set; }
        public OneClickOfferDetails OneClickDetails3 { get; set; }
        public OneClickOfferDetails OneClickDetails5 { get; set; }
        public OneClickOfferDetails OneClickDetails6 { get; set; }
        public OneClickOfferParameters OneClickParameters { get; set; }
        public string Link { get; set; }
        public string LinkRegulations { get; set; }
        public string LinkTv { get; set; }
        public string NameLinkTv { get; set; }
        public OfferTile() { }

        /// <summary>
        /// This constructor sets only the image name and the optional title, and every other member
        /// keeps its default.
        /// </summary>
        public OfferTile(string image, string title = null)
        {
            Title = title;
            ImageSource = image;
        }

        /// <summary>
        /// Setting through OfferStatusImageSource means a bound image updates only when the new
        /// name differs from the current one.
        /// </summary>
        public void SetValidImage(string imageSourceSaved)
        {
            OfferStatusImageSource = imageSourceSaved;
        }
    }
}
