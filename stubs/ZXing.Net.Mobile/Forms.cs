// Stand-in for ZXing.Net.Mobile.Forms' scanner view and zxing.net's Result: the view shows what the phone's camera
// sees and raises each code it decodes while it is scanning, as its platform renderer does. The code held up to the
// camera is handed to Scan (the screen's "scan CODE").
namespace ZXing
{
    public class Result
    {
        public Result(string text)
        {
            Text = text;
        }

        public string Text { get; }
    }
}

namespace ZXing.Net.Mobile.Forms
{
    public class ZXingScannerView : Xamarin.Forms.View
    {
        public delegate void ScanResultDelegate(Result result);

        public event ScanResultDelegate OnScanResult;

        public bool IsScanning { get; set; }

        /// <summary>The camera sees a code: while the view scans, it is decoded and raised.</summary>
        public void Scan(string code)
        {
            if (IsScanning)
                OnScanResult?.Invoke(new Result(code));
        }
    }
}
