using briviNex.Core.Interfaces;
using briviNex.Core.Models.Entities;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using Xamarin.Forms;

namespace briviNex.Core.Models.ViewModels
{
    /// <summary>
    /// View model for the <see cref="Views.SummonResultPage"/>
    /// </summary>
    public class SummonResultViewModel : BaseViewModel
    {
        private SummonSearchResult _book;
        private IScrollViewDelegate _scrollViewDelegate;
        private bool ImageMissingBackingField;
        private int _segmentedIndex;
        private List<string> _segmentSource;

        /// <summary>
        /// Gets the book to show details for.
        /// </summary>
        public SummonSearchResult Book
        {
            get => _book;
            set
            {
                if (Equals(_book, value)) return;
                _book = value;
                // HasImage and ThumbnailUrl are computed from Book, so bindings to them are
                // refreshed whenever the book changes.
                OnPropertyChanged(nameof(HasImage));
                OnPropertyChanged(nameof(ThumbnailUrl));
                OnPropertyChanged(nameof(Book));
            }
        }

        /// <summary>
        /// Gets a delegate to set the contents of the details panel
        /// </summary>
        public IScrollViewDelegate ScrollViewDelegate
        {
            get => _scrollViewDelegate;
            set
            {
                if (Equals(_scrollViewDelegate, value)) return;
                _scrollViewDelegate = value;
                OnPropertyChanged(nameof(ScrollViewDelegate));
            }
        }

        /// <summary>
        /// Gets <see cref="ICommand"/> that sets the
        /// <see cref="ScrollViewDelegate"/> to show detail
        /// information about the book.
        /// </summary>
        public Command DetailSelectedCommand { get; }

        /// <summary>
        /// Gets a value indicating whether there is a book image for
        /// display or not.
        /// </summary>
        public bool HasImage => !string.IsNullOrEmpty(Book?.ThumbnailUrl);

        /// <summary>
        /// Gets or sets a value indicating whether <see cref="Book"/>
        /// has an ImageMissing or not.
        /// </summary>
        public bool ImageMissing
        {
            get => ImageMissingBackingField;
            set
            {
                if (ImageMissingBackingField == value) return;
                ImageMissingBackingField = value;
                // ThumbnailUrl returns the placeholder while ImageMissing is true, so its binding
                // is refreshed along with this flag.
                OnPropertyChanged(nameof(ThumbnailUrl));
                OnPropertyChanged(nameof(ImageMissing));
            }
        }

        /// <summary>
        /// Gets the book thumbnail url
        /// </summary>
        public string ThumbnailUrl => ImageMissing ? "placeholder.jpg" : Book.ThumbnailUrl;

        /// <summary>
        /// Gets and sets the selected segment in the details list
        /// </summary>
        public int SegmentedIndex
        {
            get => _segmentedIndex;
            set
            {
                if (_segmentedIndex == value) return;
                _segmentedIndex = value;
                OnPropertyChanged(nameof(SegmentedIndex));
            }
        }

        /// <summary>
        /// Gets the list of options in the details list
        /// </summary>
        public List<string> SegmentSource
        {
            get => _segmentSource;
            set
            {
                if (Equals(_segmentSource, value)) return;
                _segmentSource = value;
                OnPropertyChanged(nameof(SegmentSource));
            }
        }
        /// <summary>
        /// Segment names in display order. OnAppearing removes entries from this list itself, so
        /// the removals last for the life of the view model.
        /// </summary>
        private readonly List<string> _segmentOptions =
            new List<string> { "Details", "Abstract", "Contents" };


        /// <summary>
        /// Initializes a new <see cref="SummonResultViewModel"/>
        /// </summary>
        public SummonResultViewModel()
        {
            DetailSelectedCommand = new Command(() =>
            {
                // SegmentedIndex is a position in SegmentSource and must stay below its count.
                // With "Abstract" removed, index 1 selects "Contents".
                if (SegmentSource == null) return;

                SelectedDetail = SegmentSource[SegmentedIndex];
            });

            // The field already defaults to false, so this set raises no change notification.
            ImageMissing = false;
        }

        /// <inheritdoc />
        public override void OnAppearing()
        {
            base.OnAppearing();

            // Segments with nothing to show are dropped. With no abstracts, for example, only
            // "Details" and "Contents" remain.
            if (!Book.Abstracts.Any()) _segmentOptions.Remove("Abstract");
            if (!Book.TableOfContents.Any()) _segmentOptions.Remove("Contents");

            // A copy is assigned, so SegmentSource is always a new instance and its setter raises
            // the change.
            SegmentSource = new List<string>(_segmentOptions);

            Helpers.AnalyticsHelper.LogPageNavigation("Summon search results page");
        }

        /// <summary>
        /// Selects the book detail to show.
        /// Valid options are "<code>details</code>",
        /// "<code>abstract</code>" or "<code>contents</code>".
        /// Invalid options default to "<code>contents</code>"
        /// </summary>
        /// <value>one of <code>details</code>,
        /// <code>abstract</code> or <code>contents</code></value>
        public string SelectedDetail
        {
            set
            {
                var contentView = new ContentView();
                // Matching ignores case, so the segment names "Details" and "Abstract" select
                // these cases. Every other value, including "Contents", shows the table of
                // contents. A null value throws here.
                switch (value.ToLowerInvariant())
                {
                    case "details":
                        var detailStack = new StackLayout();
                        detailStack.Children.Add(new Label
                        {
                            Text = "Author(s)",
                            FontAttributes = FontAttributes.Bold
                        });
                        detailStack.Children.Add(new Label
                        {
                            Text = Book.DisplayAuthor,
                        });
                        detailStack.Children.Add(new Label
                        {
                            Text = "Available as",
                            FontAttributes = FontAttributes.Bold
                        });
                        detailStack.Children.Add(new Label
                        {
                            Text = Book.ContentType.Any()
                                ? string.Join(", ", Book.ContentType) : "",
                        });
                        contentView.Content = detailStack;
                        break;
                    case "abstract":
                        contentView.Content = new Label
                        {
                            Text = Book.Abstracts.Any()
                                ? string.Join("\n", Book.Abstracts) : "",
                        };
                        break;
                    default:
                        // Semicolons also become line breaks, so an entry "Part 1;Part 2" shows as
                        // two lines.
                        contentView.Content = new Label
                        {
                            Text = Book.TableOfContents.Any()
                                ? string.Join("\n", Book.TableOfContents)
                                        .Replace(";", "\n")
                                : "",
                        };
                        break;
                }
                // Without a delegate, the view built above is discarded.
                ScrollViewDelegate?.SetScrollViewContents(contentView);
            }
        }

        /// <summary>
        /// Gets an <see cref="ICommand"/> to evaluate if the image is the missing
        /// image
        /// </summary>
        public ICommand ThumbnailSuccess
        {
            get
            {
                // Each read of this property builds a new command.
                return new Command(async obj =>
                {
                    var result = (FFImageLoading.Args.SuccessEventArgs)obj;
                    // A null argument returns here. An argument of any other type than
                    // SuccessEventArgs throws at the cast above.
                    if (result is null) return;

                    // An image one pixel high, or one pixel wide when it is not the placeholder,
                    // is treated as a missing image.
                    if (result.ImageInformation.OriginalHeight == 1
                        || (result.ImageInformation.OriginalWidth == 1
                            && result.ImageInformation.FilePath != "placeholder.jpg"))
                    {
                        // The cache entry is dropped before switching to the placeholder, so the
                        // one-pixel image is not served again from the cache under this key.
                        await FFImageLoading.ImageService.Instance
                            .InvalidateCacheEntryAsync(
                                result.ImageInformation.CacheKey,
                                FFImageLoading.Cache.CacheType.All, false);
                        ImageMissing = true;
                    }
                });
            }
        }
    }
}
