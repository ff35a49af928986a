// Stand-in for the browser engine behind Xamarin.Forms' WebView: AngleSharp loads the HTML with its CSS and runs its
// JavaScript, so the page shows what its scripts draw and the scripts handed to it later run in it.
using System;
using System.Linq;
using System.Threading.Tasks;
using AngleSharp;
using AngleSharp.Css.Dom;
using AngleSharp.Dom;
using AngleSharp.Js;
using AngleSharp.Scripting;

namespace Xamarin.Forms
{
    class WebPage
    {
        readonly IBrowsingContext browser;
        readonly IDocument document;

        public WebPage(string html)
        {
            browser = BrowsingContext.New(Configuration.Default.WithCss().WithJs());
            document = Task.Run(() => browser.OpenAsync(request => request.Content(html))).Result;
        }

        public void Run(string script)
        {
            try
            {
                browser.GetService<JsScriptingService>().EvaluateScript(document, script, "text/javascript", null);
            }
            catch (Exception)
            {
                // A script error stays inside the page, as in a browser.
            }
        }

        /// <summary>Where the page's link with this text goes, or null.</summary>
        public string LinkTo(string text)
            => document.QuerySelectorAll("a[href]").FirstOrDefault(a => string.Equals(a.TextContent.Trim(), text, StringComparison.OrdinalIgnoreCase))?.GetAttribute("href");

        /// <summary>The page's text outside scripts and styles and outside what its styles hide, one piece per text node.</summary>
        public string Text
        {
            get
            {
                if (document.Body == null)
                    return null;
                var hiding = document.StyleSheets.OfType<ICssStyleSheet>().SelectMany(sheet => sheet.Rules.OfType<ICssStyleRule>())
                    .Where(rule => rule.SelectorText != null && rule.Style.GetDisplay() == "none").ToList();
                bool Hidden(IElement element)
                {
                    var display = element.GetStyle()?.GetDisplay();
                    return display == "none" || string.IsNullOrEmpty(display) && hiding.Any(rule => element.Matches(rule.SelectorText));
                }
                return string.Join(" | ", document.Body.Descendants<IText>()
                    .Where(text => !string.IsNullOrWhiteSpace(text.Data) && text.ParentElement.LocalName != "script" &&
                                   text.ParentElement.LocalName != "style" && !text.Ancestors<IElement>().Any(Hidden))
                    .Select(text => text.Data.Trim()));
            }
        }
    }
}
