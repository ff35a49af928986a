/*
 * Backs a helpdesk fault-report form where the user narrows a location through site, building,
 * floor and room, and picks a fault through a category and then an item. Each selection setter
 * stores the choice, raises notifications for the flags and command that depend on it, and asks
 * the manager for the next level's data. List replies arrive as ServiceResultMessage values at
 * handlers subscribed in OnAppearing, which swap in new collections and, for the location chain,
 * clear the levels below. LoadCachedData starts both chains, and SubmitFormCommand builds an
 * enquiry from the selections once IsValid holds.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows.Input;
using Autofac;
using briviNex.Core.Helpers;
using briviNex.Core.Interfaces;
using briviNex.Core.Models.Entities.Help;
using briviNex.Core.Models.General;
using Microsoft.AppCenter.Analytics;
using Microsoft.AppCenter.Crashes;
using Xamarin.Forms;

namespace briviNex.Core.Models.ViewModels
{
    public class FMHelpdeskFormViewModel : BaseViewModel
    {
        /// <summary>
        /// Resolved once in the constructor and used for every data request and for submitting the
        /// enquiry.
        /// </summary>
        private readonly IFMHelpdeskFormManager _fmHelpdeskFormManager;

        private FMHelpdeskSite _selectedSite;

        private ObservableCollection<FMHelpdeskSite> _sites;

        private ObservableCollection<FMHelpdeskBuilding> _buildings;

        private ObservableCollection<FMHelpdeskFloor> _floors;

        private ObservableCollection<FMHelpdeskRoom> _rooms;

        private ObservableCollection<FMHelpdeskPickListCategory> _categories;

        private ObservableCollection<FMHelpdeskPickListItem> _items;

        /// <summary>
        /// The handlers replace the collection rather than editing it, and ObservableCollection
        /// compares by reference, so each new list passes the Equals guard and raises the
        /// notification.
        /// </summary>
        public ObservableCollection<FMHelpdeskSite> Sites
        {
            get => _sites;
            set
            {
                if (Equals(_sites, value))
                    return;

                _sites = value;
                OnPropertyChanged(nameof(Sites));
            }
        }

        /// <summary>
        /// Also raises BuildingsAvailable, because that flag reads this collection and has no
        /// setter of its own to announce changes.
        /// </summary>
        public ObservableCollection<FMHelpdeskBuilding> Buildings
        {
            get => _buildings;
            set
            {
                if (Equals(_buildings, value))
                    return;

                _buildings = value;
                OnPropertyChanged(nameof(BuildingsAvailable));
                OnPropertyChanged(nameof(Buildings));
            }
        }

        public ObservableCollection<FMHelpdeskFloor> Floors
        {
            get => _floors;
            set
            {
                if (Equals(_floors, value))
                    return;

                _floors = value;
                OnPropertyChanged(nameof(FloorsAvailable));
                OnPropertyChanged(nameof(Floors));
            }
        }

        public ObservableCollection<FMHelpdeskRoom> Rooms
        {
            get => _rooms;
            set
            {
                if (Equals(_rooms, value))
                    return;

                _rooms = value;
                OnPropertyChanged(nameof(RoomsAvailable));
                OnPropertyChanged(nameof(Rooms));
            }
        }

        public ObservableCollection<FMHelpdeskPickListCategory> Categories
        {
            get => _categories;
            set
            {
                if (Equals(_categories, value))
                    return;

                _categories = value;
                OnPropertyChanged(nameof(Categories));
            }
        }

        public ObservableCollection<FMHelpdeskPickListItem> Items
        {
            get => _items;
            set
            {
                if (Equals(_items, value))
                    return;

                _items = value;
                OnPropertyChanged(nameof(FaultsAvailable));
                OnPropertyChanged(nameof(Items));
            }
        }

        /// <summary>
        /// These flags have no backing field, so they only refresh in a view when a setter of one
        /// of their inputs names them in OnPropertyChanged; a new input needs matching calls in its
        /// setter.
        /// </summary>
        public bool SiteAndBuildingSelected => SelectedSite != null && SelectedBuilding != null;

        public bool BuildingsAvailable => SelectedSite != null && Buildings != null;

        public bool FloorsAvailable => SelectedBuilding != null && Floors != null;

        public bool RoomsAvailable => SelectedFloor != null && Rooms != null;

        /// <summary>
        /// True only once a category is chosen and its item list has arrived, for example after
        /// UpdateItems has run for that category.
        /// </summary>
        public bool FaultsAvailable => SelectedCategory != null && Items != null;

        private FMHelpdeskBuilding _selectedBuilding;

        private FMHelpdeskFloor _selectedFloor;

        private FMHelpdeskPickListCategory _selectedCategory;

        /// <summary>
        /// Category is left out because it only drives the item list; the chosen item is what gets
        /// submitted. Description needs a non-whitespace character, so "   " fails while "Leak"
        /// passes.
        /// </summary>
        public bool IsValid => SelectedSite != null && SelectedBuilding != null && SelectedFloor != null && SelectedRoom != null && SelectedItem != null && !string.IsNullOrWhiteSpace(Description);

        private bool _showValidation = false;

        /// <summary>
        /// Set to true only by SubmitFormCommand when validation fails; nothing in this class sets
        /// it back to false.
        /// </summary>
        public bool ShowValidation
        {
            get => _showValidation;
            set
            {
                if (_showValidation == value)
                    return;

                _showValidation = value;
                OnPropertyChanged(nameof(ShowValidation));
            }
        }

        private string _validationText;

        public string ValidationText
        {
            get => _validationText;
            set
            {
                // Ordinal comparison, so a change of letter case alone, such as "a" to "A", still
                // counts as a change and notifies.
                if (string.Equals(_validationText, value, StringComparison.Ordinal))
                    return;

                _validationText = value;
                OnPropertyChanged(nameof(ValidationText));
            }
        }

        /// <summary>
        /// Choosing a site requests its buildings by SiteID; setting null fetches nothing and
        /// leaves the current lists in place. Reselecting the same site is stopped by the Equals
        /// guard, so it neither notifies nor fetches again. SubmitFormCommand is raised so bindings
        /// read a fresh command.
        /// </summary>
        public FMHelpdeskSite SelectedSite
        {
            get => _selectedSite;
            set
            {
                if (Equals(_selectedSite, value))
                    return;

                _selectedSite = value;
                OnPropertyChanged(nameof(SiteAndBuildingSelected));
                OnPropertyChanged(nameof(BuildingsAvailable));
                OnPropertyChanged(nameof(IsValid));
                OnPropertyChanged(nameof(SubmitFormCommand));
                OnPropertyChanged(nameof(SelectedSite));
                
                if (value != null)
                {
                    _fmHelpdeskFormManager.GetBuildingsData(value.SiteID);
                }
            }
        }

        /// <summary>
        /// Same pattern one level down: a non-null building requests its floors by BuildingID, and
        /// the change feeds SiteAndBuildingSelected, FloorsAvailable and IsValid.
        /// </summary>
        public FMHelpdeskBuilding SelectedBuilding
        {
            get => _selectedBuilding;
            set
            {
                if (Equals(_selectedBuilding, value))
                    return;

                _selectedBuilding = value;
                OnPropertyChanged(nameof(SiteAndBuildingSelected));
                OnPropertyChanged(nameof(FloorsAvailable));
                OnPropertyChanged(nameof(IsValid));
                OnPropertyChanged(nameof(SubmitFormCommand));
                OnPropertyChanged(nameof(SelectedBuilding));

                if (value != null)
                {
                    _fmHelpdeskFormManager.GetFloorsData(value.BuildingID);
                }
            }
        }

        /// <summary>
        /// A non-null floor requests its rooms by FloorID; RoomsAvailable turns true only after
        /// that reply fills Rooms.
        /// </summary>
        public FMHelpdeskFloor SelectedFloor
        {
            get => _selectedFloor;
            set
            {
                if (Equals(_selectedFloor, value))
                    return;

                _selectedFloor = value;
                OnPropertyChanged(nameof(RoomsAvailable));
                OnPropertyChanged(nameof(IsValid));
                OnPropertyChanged(nameof(SubmitFormCommand));
                OnPropertyChanged(nameof(SelectedFloor));

                if (value != null)
                {
                    _fmHelpdeskFormManager.GetRoomsData(value.FloorID);
                }
            }
        }

        private FMHelpdeskRoom _selectedRoom;

        /// <summary>
        /// Last level of the location chain, so it triggers no request and only refreshes validity
        /// and the command.
        /// </summary>
        public FMHelpdeskRoom SelectedRoom
        {
            get => _selectedRoom;
            set
            {
                if (Equals(_selectedRoom, value))
                    return;

                _selectedRoom = value;
                OnPropertyChanged(nameof(IsValid));
                OnPropertyChanged(nameof(SubmitFormCommand));
                OnPropertyChanged(nameof(SelectedRoom));
            }
        }

        /// <summary>
        /// Not part of IsValid, so it raises no IsValid or SubmitFormCommand notification; it only
        /// refreshes FaultsAvailable and requests the items of the chosen category.
        /// </summary>
        public FMHelpdeskPickListCategory SelectedCategory
        {
            get => _selectedCategory;
            set
            {
                if (Equals(_selectedCategory, value))
                    return;

                _selectedCategory = value;
                OnPropertyChanged(nameof(FaultsAvailable));
                OnPropertyChanged(nameof(SelectedCategory));

                if (value != null)
                {
                    _fmHelpdeskFormManager.GetPickListItemData(value.PickListCategoryID);
                }
            }
        }

        private FMHelpdeskPickListItem _selectedItem;

        /// <summary>
        /// The item, not the category, is what IsValid checks and what goes into the enquiry as
        /// PickListItemId.
        /// </summary>
        public FMHelpdeskPickListItem SelectedItem
        {
            get => _selectedItem;
            set
            {
                if (Equals(_selectedItem, value))
                    return;

                _selectedItem = value;
                OnPropertyChanged(nameof(IsValid));
                OnPropertyChanged(nameof(SubmitFormCommand));
                OnPropertyChanged(nameof(SelectedItem));
            }
        }

        private string _description;

        /// <summary>
        /// Every edit re-evaluates IsValid, so the form's validity tracks the text as it is typed.
        /// </summary>
        public string Description
        {
            get => _description;
            set
            {
                if (string.Equals(_description, value, StringComparison.Ordinal))
                    return;

                _description = value;
                OnPropertyChanged(nameof(IsValid));
                OnPropertyChanged(nameof(SubmitFormCommand));
                OnPropertyChanged(nameof(Description));
            }
        }

        public FMHelpdeskFormViewModel()
        {
            // AppContainer.Container must already hold a registration for IFMHelpdeskFormManager
            // when this view model is created, or Resolve throws here.
            _fmHelpdeskFormManager = AppContainer.Container.Resolve<IFMHelpdeskFormManager>();
        }
        
        public override void OnAppearing()
        {
            base.OnAppearing();

            // Each subscription is tied to this instance, one message type and one key, and routes
            // one level's list reply to its Update handler. Messages sent before this runs or
            // after OnDisappearing are not delivered to this view model.
            MessagingCenter.Subscribe<ServiceResultMessage<List<FMHelpdeskSite>>>(this, "uk.ac.melvorix.ac.service.fmhelpdeskformdataallsites", UpdateSites);
            MessagingCenter.Subscribe<ServiceResultMessage<List<FMHelpdeskBuilding>>>(this, "uk.ac.melvorix.ac.service.fmhelpdeskformdatabuildingbysiteid", UpdateBuildings);
            MessagingCenter.Subscribe<ServiceResultMessage<List<FMHelpdeskFloor>>>(this, "uk.ac.melvorix.ac.service.fmhelpdeskformdatafloorsbybuildingid", UpdateFloors);
            MessagingCenter.Subscribe<ServiceResultMessage<List<FMHelpdeskRoom>>>(this, "uk.ac.melvorix.ac.service.fmhelpdeskformdataroomsbyfloorid", UpdateRooms);
            MessagingCenter.Subscribe<ServiceResultMessage<List<FMHelpdeskPickListCategory>>>(this, "uk.ac.melvorix.ac.service.fmhelpdeskformdataallpicklistcategories", UpdateCategories);
            MessagingCenter.Subscribe<ServiceResultMessage<List<FMHelpdeskPickListItem>>>(this, "uk.ac.melvorix.ac.service.fmhelpdeskformdatapicklistitembycategoryid", UpdateItems);
            
            AnalyticsHelper.LogPageNavigation("FM Helpdesk Create Page");
        }

        public override void OnDisappearing()
        {
            base.OnDisappearing();
            
            // Unsubscribe must use the same message type and key as the matching Subscribe call,
            // or that subscription stays active on this instance.
            MessagingCenter.Unsubscribe<ServiceResultMessage<List<FMHelpdeskSite>>>(this, "uk.ac.melvorix.ac.service.fmhelpdeskformdataallsites");
            MessagingCenter.Unsubscribe<ServiceResultMessage<List<FMHelpdeskBuilding>>>(this, "uk.ac.melvorix.ac.service.fmhelpdeskformdatabuildingbysiteid");
            MessagingCenter.Unsubscribe<ServiceResultMessage<List<FMHelpdeskFloor>>>(this, "uk.ac.melvorix.ac.service.fmhelpdeskformdatafloorsbybuildingid");
            MessagingCenter.Unsubscribe<ServiceResultMessage<List<FMHelpdeskRoom>>>(this, "uk.ac.melvorix.ac.service.fmhelpdeskformdataroomsbyfloorid");
            MessagingCenter.Unsubscribe<ServiceResultMessage<List<FMHelpdeskPickListCategory>>>(this, "uk.ac.melvorix.ac.service.fmhelpdeskformdataallpicklistcategories");
            MessagingCenter.Unsubscribe<ServiceResultMessage<List<FMHelpdeskPickListItem>>>(this, "uk.ac.melvorix.ac.service.fmhelpdeskformdatapicklistitembycategoryid");
        }

        public void LoadCachedData()
        {
            // IsLoading is a single flag that every Update handler clears, so with two requests
            // outstanding the first reply to arrive turns it off.
            IsLoading = true;
            // Only sites and categories are fetched up front; buildings, floors, rooms and items
            // follow from selections.
            _fmHelpdeskFormManager.GetSitesData();
            _fmHelpdeskFormManager.GetPickListCategoryData();
        }

        /// <summary>
        /// Expression-bodied, so each read builds a new Command, which is why the setters raise its
        /// name. The Command has no CanExecute, so it always runs and checks IsValid itself.
        /// </summary>
        public ICommand SubmitFormCommand => new Command((obj) =>
        {
            if (IsValid)
            {
                IsLoading = true;
                
                // Every selection read here is non-null because IsValid has just checked each one.
                var enquiry = new CreateFMHelpdeskEnquiry
                {
                    SiteId = SelectedSite.SiteID,
                    BuildingId = SelectedBuilding.BuildingID,
                    FloorId = SelectedFloor.FloorID,
                    RoomId = SelectedRoom.RoomID,
                    PickListItemId = SelectedItem.PickListItemID,
                    FaultDescription = Description
                };
                
                _fmHelpdeskFormManager.CreateEnquiry(enquiry);
            }
            else
            {
                // Shown on a failed attempt only; the message does not say which field is missing.
                ShowValidation = true;
                ValidationText = "All fields are required. Please check the form before trying to submit again.";
            }
        });

        /// <summary>
        /// On an error reply the existing Sites are kept; IsLoading is cleared either way so the
        /// form does not stay busy after a failed request.
        /// </summary>
        private void UpdateSites(ServiceResultMessage<List<FMHelpdeskSite>> obj)
        {
            if (!obj.HasError)
            {
                Sites = new ObservableCollection<FMHelpdeskSite>(obj.Data);
            }
            
            IsLoading = false;
        }

        private void UpdateBuildings(ServiceResultMessage<List<FMHelpdeskBuilding>> obj)
        {
            // Obj.Data is copied into a new ObservableCollection, which also assigns through the
            // setter and so raises its notifications.
            if (!obj.HasError)
            {
                Buildings = new ObservableCollection<FMHelpdeskBuilding>(obj.Data);
                // A new building list makes the floors and rooms below it stale, so both are
                // nulled, which also turns FloorsAvailable and RoomsAvailable false through their
                // setters. The selected building, floor and room fields are left as they are.
                Floors = null;
                Rooms = null;
            }
            
            IsLoading = false;
        }

        /// <summary>
        /// One level down from UpdateBuildings: a new floor list nulls Rooms, since rooms belong to
        /// a single floor.
        /// </summary>
        private void UpdateFloors(ServiceResultMessage<List<FMHelpdeskFloor>> obj)
        {
            if (!obj.HasError)
            {
                Floors = new ObservableCollection<FMHelpdeskFloor>(obj.Data);
                Rooms = null;
            }
            
            IsLoading = false;
        }

        /// <summary>
        /// Rooms end the location chain, so nothing below needs clearing.
        /// </summary>
        private void UpdateRooms(ServiceResultMessage<List<FMHelpdeskRoom>> obj)
        {
            if (!obj.HasError)
            {
                Rooms = new ObservableCollection<FMHelpdeskRoom>(obj.Data);
            }
            
            IsLoading = false;
        }

        /// <summary>
        /// Categories start their own chain, independent of the location lists, and are loaded once
        /// from LoadCachedData.
        /// </summary>
        private void UpdateCategories(ServiceResultMessage<List<FMHelpdeskPickListCategory>> obj)
        {
            if (!obj.HasError)
            {
                Categories = new ObservableCollection<FMHelpdeskPickListCategory>(obj.Data);
            }
            
            IsLoading = false;
        }

        /// <summary>
        /// Fills the fault list for the chosen category; an error reply leaves the previous items
        /// and FaultsAvailable unchanged.
        /// </summary>
        private void UpdateItems(ServiceResultMessage<List<FMHelpdeskPickListItem>> obj)
        {
            if (!obj.HasError)
            {
                Items = new ObservableCollection<FMHelpdeskPickListItem>(obj.Data);
            }
            
            IsLoading = false;
        }
    }
}
