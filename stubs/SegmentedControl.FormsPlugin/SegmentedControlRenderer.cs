// Stand-in for the segmented-control plug-in's Android renderer (SegmentedControl.FormsPlugin.Android): its
// initialisation call; nothing is drawn.
namespace SegmentedControl.Droid
{
    public class SegmentedControlRenderer
    {
        public static void Init()
        {
        }
    }
}
