// Stand-in for Xamarin.Forms' animations: with nothing drawn, each animation finishes at once, leaving the
// element (or the callback) at its end value, and the returned task is complete.
using System;
using System.Threading.Tasks;

namespace Xamarin.Forms
{
    public interface IAnimatable
    {
    }

    public class Easing
    {
        public static readonly Easing Linear = new Easing();
        public static readonly Easing SinIn = new Easing();
        public static readonly Easing SinOut = new Easing();
        public static readonly Easing SinInOut = new Easing();
        public static readonly Easing CubicIn = new Easing();
        public static readonly Easing CubicOut = new Easing();
        public static readonly Easing SpringIn = new Easing();
        public static readonly Easing SpringOut = new Easing();
    }

    public class Animation
    {
        readonly Action<double> callback;
        readonly double end;
        readonly Action finished;

        public Animation()
        {
        }

        public Animation(Action<double> callback, double start = 0, double end = 1, Easing easing = null, Action finished = null)
        {
            this.callback = callback;
            this.end = end;
            this.finished = finished;
        }

        public void Commit(IAnimatable owner, string name, uint rate = 16, uint length = 250, Easing easing = null,
            Action<double, bool> finished = null, Func<bool> repeat = null)
        {
            // The callback runs once with the end value, and rate, length, easing and repeat are
            // ignored; Xamarin.Forms steps it from start to end over the length.
            callback?.Invoke(end);
            this.finished?.Invoke();
            finished?.Invoke(end, false);
        }
    }

    public static class ViewExtensions
    {
        public static Task<bool> TranslateTo(this VisualElement view, double x, double y, uint length = 250, Easing easing = null)
        {
            view.TranslationX = x;
            view.TranslationY = y;
            return Task.FromResult(true);
        }

        public static Task<bool> FadeTo(this VisualElement view, double opacity, uint length = 250, Easing easing = null)
        {
            view.Opacity = opacity;
            return Task.FromResult(true);
        }

        public static Task<bool> RotateTo(this VisualElement view, double rotation, uint length = 250, Easing easing = null)
        {
            view.Rotation = rotation;
            return Task.FromResult(true);
        }

        public static Task<bool> ScaleTo(this VisualElement view, double scale, uint length = 250, Easing easing = null)
        {
            view.Scale = scale;
            return Task.FromResult(true);
        }

        public static Task<bool> LayoutTo(this VisualElement view, Rectangle bounds, uint length = 250, Easing easing = null)
        {
            view.Layout(bounds);
            return Task.FromResult(true);
        }

        public static void AbortAnimation(this IAnimatable self, string handle)
        {
        }
    }
}
