/*
 * Starts the game in a full-screen landscape Android activity and runs the advertising consent
 * flow alongside it. OnCreate builds the game, shows the View the game registers as a service,
 * starts the consent request, registers an IAdManager adapter and then runs the game. The consent
 * work finishes later in callbacks: a successful update loads a form, the loaded form is kept in
 * two fields, and it is shown, and shown again after each dismissal, while consent is still
 * required. The nested listener classes forward each Java callback to a C# delegate.
 */
using AdMobBuddy;
using AdMobBuddy.Android;
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using System;
using Xamarin.Essentials;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Xamarin.Google.UserMesssagingPlatform;

namespace JurassicDream
{
	/// <summary>
	/// Listing these configuration changes tells Android the activity handles them itself, so
	/// rotating the device or opening a keyboard does not destroy the activity and rebuild the
	/// game.
	/// </summary>
	[Activity(
		Label = "JurassicDream Arabian Nights",
		MainLauncher = true,
		Icon = "@drawable/icon",
		Theme = "@style/Theme.Splash",
		AlwaysRetainTaskState = true,
		LaunchMode = LaunchMode.SingleInstance,
		ScreenOrientation = ScreenOrientation.Landscape,
		ConfigurationChanges = ConfigChanges.Keyboard | ConfigChanges.KeyboardHidden | ConfigChanges.Orientation | ConfigChanges.ScreenLayout | ConfigChanges.ScreenSize
		)]
	public class Activity1 : AndroidGameActivity
	{
		JurassicDream _game;
		View _view;
		/// <summary>
		/// Both are set together in the form-load callback, and both display methods check both for
		/// null, so nothing is shown before that callback has run.
		/// </summary>
		private Xamarin.Google.UserMesssagingPlatform.IConsentForm googleUMPConsentForm;
		private Xamarin.Google.UserMesssagingPlatform.IConsentInformation googleUMPConsentInformation;

		protected override void OnCreate(Bundle bundle)
		{
			base.OnCreate(bundle);

			// ZMIANA: tryb pelnoekranowy
			this.Window.DecorView.SystemUiVisibility = (StatusBarVisibility)(
			   SystemUiFlags.Fullscreen |
			   SystemUiFlags.HideNavigation |
			   SystemUiFlags.Immersive |
			   SystemUiFlags.ImmersiveSticky);
			this.Immersive = true;

			Platform.Init(this, bundle);
			_game = new JurassicDream();


			// Read from the game's services, so it is only available once the game is constructed;
			// the as-cast gives null for a result that is not a View.
			_view = _game.Services.GetService(typeof(View)) as View;
			SetContentView(_view);

			// Only starts an asynchronous request; the form, if any, appears later from a callback
			// while the game is already running.
			SetGDPR();
			// Registered before Run so that components can fetch IAdManager from the services, as
			// the choice screen does.
			_game.Services.AddService(typeof(IAdManager), new AdMobAdapter(this, "YOUR_ADMOB_APP_ID", "YOUR_BANNER_AD_UNIT_ID", "YOUR_INTERSTITIAL_AD_UNIT_ID", "", false));

			_game.Run();

		}
		private void SetGDPR()
		{
			IConsentInformation consentInformation;

			try
			{
				ConsentRequestParameters parms =
					new ConsentRequestParameters.Builder()
					.SetTagForUnderAgeOfConsent(false)
					.Build();


				consentInformation = Xamarin.Google.UserMesssagingPlatform.UserMessagingPlatform.GetConsentInformation(this);

				// The form is loaded only when the library reports one available; the failure
				// callbacks do nothing, so a failed update or load leaves both fields null and no
				// form appears.
				consentInformation.RequestConsentInfoUpdate(
					this, 
					parms,
					new GoogleUMPConsentUpdateSuccessListener(() =>
					{
						if (consentInformation.IsConsentFormAvailable)
						{
							UserMessagingPlatform.LoadConsentForm(this, 
								new GoogleUMPFormLoadSuccessListener((f) => 
								{
									googleUMPConsentForm = f;
									googleUMPConsentInformation = consentInformation;
									DisplayAdvertisingConsentFormIfNecessary();
								}), 
								new GoogleUMPFormLoadFailureListener((e) => {}));
						}
					}), new GoogleUMPConsentUpdateFailureListener((e) => {}));

			} catch (Exception) {}

		}
		public void DisplayAdvertisingConsentFormIfNecessary()
		{
			try
			{
				if (googleUMPConsentForm != null && googleUMPConsentInformation != null && googleUMPConsentInformation.ConsentStatus == ConsentInformation.ConsentStatusRequired)
				{
					DisplayAdvertisingConsentForm();
				}
			} catch (Exception) {}
		}
		public void DisplayAdvertisingConsentForm()
		{
			try
			{
				if (googleUMPConsentForm != null && googleUMPConsentInformation != null)
				{
					// On each dismissal the status is read again, and the same form is shown again
					// for as long as it still equals ConsentStatusRequired.
					googleUMPConsentForm.Show(this, new GoogleUMPConsentFormDismissedListener((f) =>
					{
						if (googleUMPConsentInformation.ConsentStatus == ConsentInformation.ConsentStatusRequired) 
						{ 
							DisplayAdvertisingConsentForm(); 
						}
					}));
				}
			} catch (Exception) {}
		}
		/// <summary>
		/// Each of these adapters derives from Java.Lang.Object so it can implement a Java listener
		/// interface, keeps the delegate it is given and calls it from the callback.
		/// </summary>
		public class GoogleUMPConsentFormDismissedListener : Java.Lang.Object, IConsentFormOnConsentFormDismissedListener
		{
			Action<FormError> action;
			public GoogleUMPConsentFormDismissedListener(Action<FormError> failureAction)
			{
				action = failureAction;
			}
			public void OnConsentFormDismissed(FormError f) {action(f);}
		}
		public class GoogleUMPConsentUpdateFailureListener : Java.Lang.Object, IConsentInformationOnConsentInfoUpdateFailureListener
		{
			Action<FormError> action;
			public GoogleUMPConsentUpdateFailureListener(Action<FormError> failureAction)
			{
				action = failureAction;
			}
			public void OnConsentInfoUpdateFailure(FormError f) {action(f);}
		}
		public class GoogleUMPConsentUpdateSuccessListener : Java.Lang.Object, IConsentInformationOnConsentInfoUpdateSuccessListener
		{
			Action action;
			public GoogleUMPConsentUpdateSuccessListener(Action successAction)
			{
				action = successAction;
			}
			public void OnConsentInfoUpdateSuccess() {action();}
		}
		public class GoogleUMPFormLoadFailureListener : Java.Lang.Object, UserMessagingPlatform.IOnConsentFormLoadFailureListener
		{
			Action<FormError> action;
			public GoogleUMPFormLoadFailureListener(Action<FormError> failureAction)
			{
				action = failureAction;
			}
			public void OnConsentFormLoadFailure(FormError e) {action(e);}
		}
		public class GoogleUMPFormLoadSuccessListener : Java.Lang.Object, UserMessagingPlatform.IOnConsentFormLoadSuccessListener
		{
			Action<IConsentForm> action;
			public GoogleUMPFormLoadSuccessListener(Action<IConsentForm> successAction)
			{
				action = successAction;
			}
			public void OnConsentFormLoadSuccess(IConsentForm f) { action(f); }
		}



	}
}
