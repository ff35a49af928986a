/*
 * Renders a detail page for either a public news item or a notice. LoadData stores one and clears
 * the other, and OnAppearing turns whichever is set into the Markup HTML. If the item has images,
 * the first one is fetched through the asset cache and embedded as base64 JPEG data. When the
 * cache returns no file path, the remote address is used instead. Notice image addresses carry the
 * user's public and private key settings as query parameters. Both render paths fill the same
 * embedded template and prefix relative link and image addresses in the body.
 */
using System;
using System.Text.RegularExpressions;
using System.Linq;
using briviNex.Core.Helpers;
using briviNex.Core.Models.Entities;

namespace briviNex.Core.Models.ViewModels
{
    public class NewsDetailViewModel : BaseViewModel
    {
        private string _markup;
        public string Markup
        {
            get => _markup;
            set => SetProperty(ref _markup, value);
        }

        /// <summary>
        /// Public fields, and after any LoadData call at most one of them is non-null.
        /// </summary>
        public PublicNews _news;
        public Notice _notice;

        public void LoadData(PublicNews news) 
        {
            _news = news;
            _notice = null;
        }

        public void LoadData(Notice notice)
        {
            _notice = notice;
            _news = null;
        }

        public override void OnAppearing()
        {
            base.OnAppearing();
            // With nothing loaded, Markup keeps its previous value and no page view is logged.
            if (_news == null && _notice == null) return;

            if(_news != null)
            {
                if (_news.Images.Count > 0)
                {
                    // Markup is assigned inside the cache callback, not directly by OnAppearing.
                    AssetHelper.GetCachedFileFromUrl(_news.Images.First(), (imageResult, loadingResult) =>
                    {
                        var imageloc = AssetHelper.ConvertImageToJpegBase64(imageResult.FilePath);
                        // When the cache has no local file, the original remote address replaces
                        // the converted image data.
                        if (imageResult.FilePath == null)
                        {
                            imageloc = _news.Images.First();
                        }
                        BuildMarkupFromTemplate(this._news, imageloc);
                    });
                }
                else
                {
                    BuildMarkupFromTemplate(this._news, null);
                }
            }
            else
            {
                if (_notice.Images.Count > 0)
                {
                    // The same address, with both key settings appended, is used both for fetching
                    // and as the fallback image source.
                    AssetHelper.GetCachedFileFromUrl($"{_notice.Images.First()}?pk={AppSettings.UserPublicKey}&prk={AppSettings.UserPrivateKey}", (imageResult, loadingResult) =>
                    {
                        var imageloc = AssetHelper.ConvertImageToJpegBase64(imageResult.FilePath);
                        if (imageResult.FilePath == null)
                        {
                            imageloc = $"{_notice.Images.First()}?pk={AppSettings.UserPublicKey}&prk={AppSettings.UserPrivateKey}";
                        }
                        BuildMarkupFromTemplate(this._notice, imageloc);
                    });
                }
                else
                {
                    BuildMarkupFromTemplate(this._notice, null);
                }
            }

            Helpers.AnalyticsHelper.LogPageNavigation("News Detail Page");
        }

        private void BuildMarkupFromTemplate(PublicNews news, string imageloc = null)
        {
            var template = AssetHelper.ReadSharedResourceFile("briviNex.Resources.HtmlTemplates.NewsDetailTemplate.html");
            // Rewrites href or src attributes whose quoted value does not start with "http" by
            // putting a fixed site root in front of the value. For example, src="/img/a.jpg" gains
            // the prefix, while an https address is left unchanged.
            var body = Regex.Replace(news.Body ?? string.Empty, @"<(.*?)(href|src)=['""](?!http)(.*?)['""](.*?)>", @"<$1$2=""http://www.university.example$3""$4>");

            // The placeholders are HTML comments, and every occurrence is replaced. The release
            // date is written as a two-digit day, the full month name and a four-digit year, then
            // upper-cased.
            template = template
                .Replace("<!--INSERT[Title]-->", news.Title ?? string.Empty)
                .Replace("<!--INSERT[Image]-->", imageloc ?? string.Empty)
                .Replace("<!--INSERT[ReleaseDate]-->", news.ReleaseDate.ToString("dd MMMM yyyy").ToUpper())
                .Replace("<!--INSERT[Body]-->", body);
            this.Markup = template;
        }
        /// <summary>
        /// Same steps as the news version, except that the date comes from LiveDateTime.
        /// </summary>
        private void BuildMarkupFromTemplate(Notice notice, string imageloc = null)
        {
            var template = AssetHelper.ReadSharedResourceFile("briviNex.Resources.HtmlTemplates.NewsDetailTemplate.html");
            var body = Regex.Replace(notice.Body ?? string.Empty, @"<(.*?)(href|src)=['""](?!http)(.*?)['""](.*?)>", @"<$1$2=""http://www.university.example$3""$4>");

            template = template
                .Replace("<!--INSERT[Title]-->", notice.Title ?? string.Empty)
                .Replace("<!--INSERT[Image]-->", imageloc ?? string.Empty)
                .Replace("<!--INSERT[ReleaseDate]-->", notice.LiveDateTime.ToString("dd MMMM yyyy").ToUpper())
                .Replace("<!--INSERT[Body]-->", body);
            this.Markup = template;
        }
    }
}
