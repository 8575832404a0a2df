/*
 * Shows a map under two labels that hold the device's coordinates and the addresses geocoded from
 * them. The constructor starts a permission check without awaiting it, and the views are built and
 * the position fetched only once location permission is granted. initViews must run before
 * GetLocationAsync, because it creates the map and lays out the labels that GetLocationAsync fills
 * and moves. The title is set on every appearance, and also in initViews on platforms other than
 * Android.
 */
using System;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Maps;
using Plugin.Permissions.Abstractions;
using Plugin.Permissions;
using Plugin.Geolocator;
using Plugin.Geolocator.Abstractions;
using AutoGuide.Classes.Renderer;
using Plugin.Connectivity;
using Position = Xamarin.Forms.Maps.Position;



namespace AutoGuide
{
	public class PinPage : ContentPage
	{
		Map map;
		Label placeNameLabel = new Label ();
		Label coordinateLabel = new Label ();
		bool haveInternetConnection = true;

		public PinPage ()
		{
			checkPermission ();
		}
		/// <summary>
		/// Async void and not awaited, so the constructor returns before permission is known and
		/// the page has no content until this finishes.
		/// </summary>
		async void checkPermission() {
			PermissionStatus status = await CrossPermissions.Current.CheckPermissionStatusAsync(Permission.Location );
			if (status == PermissionStatus.Granted) {
				Device.BeginInvokeOnMainThread (async () => {
					
					initViews();
					await GetLocationAsync();
				});
			} 
			else {
				var results = await CrossPermissions.Current.RequestPermissionsAsync (Permission.Location );
				// If the user denies the request, nothing is built and the page stays empty.
				if (results [Permission.Location] == PermissionStatus.Granted) 
				{
					initViews();
					await GetLocationAsync();
				}
			}

		}

		void initViews() {
			//Map
			map = new Map {
				IsShowingUser = true
			};
			map.HeightRequest = 100;
			map.WidthRequest = 960;
			map.VerticalOptions = LayoutOptions.FillAndExpand;

			//Labels
			placeNameLabel.HorizontalOptions = LayoutOptions.FillAndExpand;
			placeNameLabel.HorizontalTextAlignment = TextAlignment.Center;
			placeNameLabel.FontSize = 20;
			placeNameLabel.HeightRequest = 75;
			this.Padding = new Thickness (0, 0, 0, 0);
			coordinateLabel.Margin = new Thickness (0, 0, 0, 0);
			coordinateLabel.FontSize = 22;
			coordinateLabel.HorizontalOptions = LayoutOptions.FillAndExpand;
			coordinateLabel.HorizontalTextAlignment = TextAlignment.Center;
			coordinateLabel.HeightRequest = 75;

			//StackLayout
			var labelStackLayout = new StackLayout {
				HeightRequest = 150,
				WidthRequest = 100,
				BackgroundColor = Color.White,
				Orientation = StackOrientation.Vertical,
				Children = {
					placeNameLabel,
					coordinateLabel
				}
			};

			var stackLayout = new StackLayout 
			{
				Orientation = StackOrientation.Vertical,
				Spacing = 0,
				Children = {
					labelStackLayout,
					map
				}
			};
			Content = stackLayout;

			double lat = 46.7976;
			double longitude = 30.40181;


			// Starts on a fixed position with a 0.6 mile radius, so the map has a region before a
			// real fix arrives.
			var position = new Position (lat, longitude);
			map.MoveToRegion (MapSpan.FromCenterAndRadius (position, Distance.FromMiles (0.6)));
			// On Android, the map is hidden when the native service reports that Google Play
			// services are missing, which leaves only the labels.
			if (Device.RuntimePlatform == "Android") {
				DependencyService.Register<INativePages>();
				bool isGooglePlayServicesInstalled = DependencyService.Get<INativePages>().TestIfGooglePlayServicesIsInstalled();
				if(!isGooglePlayServicesInstalled){
					map.IsVisible= false;
				}
			}
			else{
				Title = Localization.Instance.Map_Title;
			}

		}
		protected override async void OnAppearing ()
		{
			base.OnAppearing ();
			Title =Localization.Instance.Map_Title;
		}






		/// <summary>
		/// A failed fix or geocode is shown in an alert; the labels stay as they were and the map
		/// on the last region.
		/// </summary>
		async Task GetLocationAsync ()
		{
			var geoCoder = new Geocoder ();
			try {
				// Reset on each call; if it turns false, the location-settings alert below is
				// skipped, so only the internet alert is shown.
				haveInternetConnection = true;
				if (!CrossConnectivity.Current.IsConnected) {
					haveInternetConnection = false;
					if (await DisplayAlert ("", Localization.Instance.Alert_Check_Internet, Localization.Instance.Alert_OK, Localization.Instance.Alert_Cancel)) {
						DependencyService.Get<INativePages> ().StartSettingsInternetPage ();
					} else {
						await Navigation.PopToRootAsync ();
					}
				}
				// Reached even after the internet alert, so a position fix is still tried without
				// a connection.
				var locator = CrossGeolocator.Current;
				var results = await CrossPermissions.Current.RequestPermissionsAsync (Permission.Location);
				var statusLocation = await CrossPermissions.Current.CheckPermissionStatusAsync (Permission.Location);
				if (locator.IsGeolocationAvailable && locator.IsGeolocationEnabled && statusLocation == PermissionStatus.Granted) {
					
					// In the Geolocator plugin this is in metres.
					locator.DesiredAccuracy = 100;
					// Waits up to 60 seconds for a fix.
					var location = await locator.GetPositionAsync (timeout: TimeSpan.FromSeconds (60));
					var geoCodePosition = new Position (location.Latitude, location.Longitude);
					// For example, latitude 46.5 and longitude 30.7 give "46.5°, 30.7°".
					coordinateLabel.Text = location.Latitude.ToString () + "°, " + location.Longitude.ToString () + "°";

					var possibleAddresses = await geoCoder.GetAddressesForPositionAsync (geoCodePosition);
					foreach (var address in possibleAddresses) {
						// Appends each address on its own line to the existing text, so repeated
						// calls add to it; when no address is found, the label keeps its old text.
						placeNameLabel.Text = placeNameLabel.Text + address + "\n";
					}
					// Recentres on the fix with a 1 mile radius, wider than the initial 0.6 miles.
					map.MoveToRegion (MapSpan.FromCenterAndRadius (geoCodePosition, Distance.FromMiles (1)));
				} else {
					// An Unknown status shows no alert, and the page stays as it is.
					if (statusLocation != PermissionStatus.Unknown && haveInternetConnection) {
						if (await DisplayAlert ("", Localization.Instance.MapScreen_Turn_Location_Alert, Localization.Instance.Alert_OK, Localization.Instance.Alert_Cancel)) {
							DependencyService.Get<INativePages> ().StartSettingsPage ();
						} else {
							await Navigation.PopToRootAsync ();
						}
					}
				}
			} catch (Exception ex) {
				// Any exception from the connectivity, permission, fix or geocode calls ends here,
				// leaving the labels and map as they were.
				await DisplayAlert ("", ex.Message, Localization.Instance.Alert_OK);
			}


		}





	}
}
