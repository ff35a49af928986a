/*
 * Handles barcode scans during a session, marking each newly recognised student as present. A scan
 * goes through the BarcodeManager's validators. A non-empty result not seen before queues an
 * attendance update for SessionRef, vibrates, shows the barcode in BottomText and turns the bottom
 * box green. A 3-second timer then resets the success state and the text. The barcode is kept in
 * _barcodesFound, so later scans of it are ignored for the life of this view model.
 */
using System;
using System.Collections.Generic;
using Autofac;
using briviNex.Core.Constants;
using briviNex.Core.Helpers;
using briviNex.Core.Interfaces;
using briviNex.Core.Management;
using briviNex.Core.Management.BarcodeValidators;
using briviNex.Core.Models.General;
using Xamarin.Forms;
using Xamarin.Essentials;

namespace briviNex.Core.Models.ViewModels
{
    public class SamBarcodeViewModel : BaseViewModel {
        private readonly IConcurrencyQueue _serviceQueue;
        private readonly ISAMSessionManager _samSessionManager;

        private readonly BarcodeManager _barcodeManager;

        /// <summary>
        /// BottomBoxColour is derived from this flag, so the setter notifies both properties.
        /// </summary>
        private bool _isSuccessfulScan;
        public bool IsSuccessfulScan {
            get => _isSuccessfulScan;
            set {
                if (_isSuccessfulScan == value) return;
                _isSuccessfulScan = value;
                OnPropertyChanged(nameof(BottomBoxColour));
                OnPropertyChanged(nameof(IsSuccessfulScan));
            }
        }
        /// <summary>
        /// Green while a successful scan is being shown, black otherwise.
        /// </summary>
        public Color BottomBoxColour => IsSuccessfulScan ? Color.Green : Color.Black;

        private string _topText;
        public string TopText {
            get => _topText;
            set {
                if (string.Equals(_topText, value, StringComparison.Ordinal)) return;
                _topText = value;
                OnPropertyChanged(nameof(TopText));
            }
        }

        private string _bottomText;
        public string BottomText {
            get => _bottomText;
            set {
                if (string.Equals(_bottomText, value, StringComparison.Ordinal)) return;
                _bottomText = value;
                OnPropertyChanged(nameof(BottomText));
            }
        }

        private string _sessionRef;
        public string SessionRef {
            get => _sessionRef;
            set {
                if (string.Equals(_sessionRef, value, StringComparison.Ordinal)) return;
                _sessionRef = value;
                OnPropertyChanged(nameof(SessionRef));
            }
        }

        /// <summary>
        /// Holds the processed barcodes already sent, so scanning the same card again does not
        /// repeat the attendance update.
        /// </summary>
        private readonly HashSet<string> _barcodesFound = new HashSet<string>();

        public SamBarcodeViewModel() {
            _samSessionManager = AppContainer.Container.Resolve<ISAMSessionManager>();
            _serviceQueue = AppContainer.Container.Resolve<IConcurrencyQueue>();
            _barcodeManager = new BarcodeManager();
        }

        public override void OnAppearing() {
            base.OnAppearing();
            _barcodeManager.AddValidator(new StudentBarcodeValidator());
			AnalyticsHelper.LogPageNavigation("SAM Barcode Scanner Page");
        }

        public override void OnDisappearing() {
            base.OnDisappearing();
            // Leaving the page clears the green state so it is not shown on return.
            IsSuccessfulScan = false;
        }

        public void OnScanResult(string barcode) {
            string procBarcode = _barcodeManager.ValidateBarcodes(barcode);
            // Empty or whitespace results, and barcodes already in _barcodesFound, cause no
            // action.
            if (!string.IsNullOrWhiteSpace(procBarcode) && !_barcodesFound.Contains(procBarcode)) {
                IsSuccessfulScan = true;
                
                // SessionRef is read inside the lambda, so the queued work uses its value at the
                // time it runs.
                _serviceQueue.SingleFunctionLimitQueue(async () => {
                    await _samSessionManager.UpdateStudentAttendance(SessionRef, procBarcode, "Present");
                }, 1);

                // The text is set on the main thread; a failed vibration is swallowed so the text
                // is still shown.
                Device.BeginInvokeOnMainThread(() => {
                    try {
                        Vibration.Vibrate(TimeSpan.FromMilliseconds(500));
                    }
                    catch {
                        // ignored
                    }
                    BottomText = "Found: " + procBarcode;
                });
                // Returning false makes the timer fire once. For example, a scan at 0s shows
                // "Found: X", and at 3s the text clears and the box turns black. The check skips
                // the reset if OnDisappearing already cleared the state.
                Device.StartTimer(TimeSpan.FromSeconds(3), () => {
                    if (IsSuccessfulScan) {
                        IsSuccessfulScan = !IsSuccessfulScan;
                        BottomText = string.Empty;
                    }
                    return false;
                });
                // Only accepted barcodes are recorded, so a scan that fails validation can be
                // tried again.
                _barcodesFound.Add(procBarcode);
            }
        }
    }
}
