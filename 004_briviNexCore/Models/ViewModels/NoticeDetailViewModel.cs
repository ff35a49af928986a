/*
 * Builds an HTML page for one notice. LoadData hands the notice in, and OnAppearing fills a
 * bundled HTML template with its title, body, priority label and CSS class, dates and sender, and
 * publishes the result through Markup. Relative href and src values are rewritten to absolute
 * ones. Image tags are then appended one at a time as each image download callback fires. If
 * LoadData has not been called before OnAppearing, nothing is built.
 */
using System;
using Autofac;
using briviNex.Core.Helpers;
using briviNex.Core.Interfaces;
using briviNex.Core.Models.Entities;
using briviNex.Core.ViewModels;

namespace briviNex.Core.Models.ViewModels
{
	public class NoticeDetailViewModel : BaseViewModel
	{
		private readonly INoticeboardManager _noticeboardManager;

		private Notice _notice;

		private string noticeType;

		private string noticeTypeClass;

		private string markup;

		private string NoticeType { get => noticeType; set { if (string.Equals(noticeType, value, StringComparison.Ordinal)) return; noticeType = value; OnPropertyChanged(); } }

		private string NoticeTypeClass { get => noticeTypeClass; set { if (string.Equals(noticeTypeClass, value, StringComparison.Ordinal)) return; noticeTypeClass = value; OnPropertyChanged(); } }

		public string Markup { get => markup; set { if (string.Equals(markup, value, StringComparison.Ordinal)) return; markup = value; OnPropertyChanged(); } }

		public NoticeDetailViewModel()
		{
			_noticeboardManager = AppContainer.Container.Resolve<INoticeboardManager>();
		}

		public void LoadData(Notice notice)
		{
			// The notice is only stored here; the markup is built later in OnAppearing.
			_notice = notice;
		}

		public override void OnAppearing()
		{
			base.OnAppearing();

			if (_notice == null)
				return;

			BuildMarkupFromTemplate();

			Helpers.AnalyticsHelper.LogPageNavigation("Notice detail page");
		}

		private void BuildMarkupFromTemplate()
		{
			var template = AssetHelper.ReadSharedResourceFile("briviNex.Resources.HtmlTemplates.NoticeDetailTemplate.html");
			// A null title or body becomes an empty string, while the sender is inserted as it
			// stands.
			template = template.Replace("<!--INSERT[Title]-->", _notice.Title ?? string.Empty)
				   .Replace("<!--INSERT[Body]-->", _notice.Body ?? string.Empty)
				   .Replace("<!--INSERT[NoticeType]-->", GetNoticeType())
				   .Replace("<!--INSERT[NoticeTypeClass]-->", GetNoticeTypeClass())
				   .Replace("<!--INSERT[LiveDate]-->", GetDatesString())
				   .Replace("<!--INSERT[From]-->", _notice.From);

			// Any quoted href or src value that does not begin with "http" gets the fixed site
			// root prefixed, and its quotes become double quotes; for example, src='/img/a.png'
			// becomes src="<root>/img/a.png".
			Markup = System.Text.RegularExpressions.Regex.Replace(template, "<(.*?)(href|src)=['\"](?!http)(.*?)['\"](.*?)>", "<$1$2=\"http://www.university.example$3\"$4>");
			// Images are added after Markup is set, because each callback edits the current
			// Markup.
			GetImagesHTML();
		}

		private string GetDatesString()
		{
			// In the format string, the escaped "t" makes "a\t" print the literal word "at"
			// between the date and the time.
			var publishedDate = _notice.LiveDateTime.ToString("MMMM dd, yyyy a\\t HH:mm");
			var resultString = "Published " + publishedDate;

			if (_notice.Type == "event")
			{
				var eventEnds = _notice.EndEventDate?.ToString("MMMM dd, yyyy a\\t HH:mm");

				// When an event ends on the same day it goes live, only the end time is shown
				// after "to".
				if (_notice.LiveDateTime.Date == _notice.EndEventDate?.Date)
					eventEnds = _notice.EndEventDate?.ToString("HH:mm");

				resultString = publishedDate + " to " + eventEnds;
			}

			return resultString;
		}

		private string GetNoticeType()
		{
			// A Piority of "2" maps to Urgent and "1" to Important. Any other value leaves the
			// label null, and GetNoticeTypeClass later supplies the standard class.
			if (_notice.Piority == "2")
			{
				NoticeType = "Urgent";
				NoticeTypeClass = "notice-type--urgent";
			}
			else if (_notice.Piority == "1")
			{
				NoticeType = "Important";
				NoticeTypeClass = "notice-type--important";
			}
			else
			{
				NoticeType = null;
			}

			return NoticeType;
		}

		private string GetNoticeTypeClass()
		{
			if (_notice.Piority == "2")
			{
				NoticeTypeClass = "notice-type--urgent";
			}
			else if (_notice.Piority == "1")
			{
				NoticeTypeClass = "notice-type--important";
			}
			else
			{
				NoticeTypeClass = "notice-type--standard";
			}

			return NoticeTypeClass;
		}

		private void GetImagesHTML()
		{
			if (_notice == null || _notice.Images == null)
				return;

			foreach (var image in _notice.Images)
			{
				// Each image URL gets the user key query appended before fetching. The callback
				// embeds the cached file as base64 JPEG and falls back to the remote URL when
				// there is no file path.
				AssetHelper.GetCachedFileFromUrl(image + "?prk=" + AppSettings.UserPrivateKey + "&pk=" + AppSettings.UserPublicKey, (info, loadingResult) =>
				{
					var img = AssetHelper.ConvertImageToJpegBase64(info.FilePath);
					if (info.FilePath == null)
					{
						img = image + "?prk=" + AppSettings.UserPrivateKey + "&pk=" + AppSettings.UserPublicKey;
					}

					// The placeholder marker is put back after each new tag, so images build up in
					// the order the callbacks complete.
					Markup = Markup.Replace("<!--INSERT[Images]-->", "<img src='" + img + "' alt='' /><!--INSERT[Images]-->");
				});
			}
		}
	}
}
