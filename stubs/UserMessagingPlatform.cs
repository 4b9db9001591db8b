// Stand-in for Google's consent SDK (User Messaging Platform), in the namespace as the game spells
// it. Consent is required and a form is available until the form has been shown once; Show
// reports the form as shown and answered, marks consent obtained, then calls the dismissed listener.
using System;
using Android.App;

namespace Xamarin.Google.UserMesssagingPlatform
{
    public class FormError { }

    public class ConsentRequestParameters
    {
        public class Builder
        {
            /// <summary>
            /// The argument is ignored here, while the real builder records the under-age tag in
            /// the request.
            /// </summary>
            public Builder SetTagForUnderAgeOfConsent(bool underAgeOfConsent) => this;
            public ConsentRequestParameters Build() => new ConsentRequestParameters();
        }
    }

    public interface IConsentInformationOnConsentInfoUpdateSuccessListener { void OnConsentInfoUpdateSuccess(); }
    public interface IConsentInformationOnConsentInfoUpdateFailureListener { void OnConsentInfoUpdateFailure(FormError error); }
    public interface IConsentFormOnConsentFormDismissedListener { void OnConsentFormDismissed(FormError error); }

    public interface IConsentInformation
    {
        int ConsentStatus { get; }
        bool IsConsentFormAvailable { get; }
        void RequestConsentInfoUpdate(Activity activity, ConsentRequestParameters parameters,
            IConsentInformationOnConsentInfoUpdateSuccessListener onSuccess, IConsentInformationOnConsentInfoUpdateFailureListener onFailure);
    }

    public interface IConsentForm
    {
        void Show(Activity activity, IConsentFormOnConsentFormDismissedListener onDismissed);
    }

    public class ConsentInformation : IConsentInformation
    {
        public const int ConsentStatusRequired = 2;
        const int ConsentStatusObtained = 3;

        public int ConsentStatus { get; private set; } = ConsentStatusRequired;
        public bool IsConsentFormAvailable => ConsentStatus == ConsentStatusRequired;

        /// <summary>
        /// This calls onSuccess at once, ignores the activity and parameters and never calls
        /// onFailure, while the real SDK asks Google's consent service asynchronously and can fail.
        /// </summary>
        public void RequestConsentInfoUpdate(Activity activity, ConsentRequestParameters parameters,
            IConsentInformationOnConsentInfoUpdateSuccessListener onSuccess, IConsentInformationOnConsentInfoUpdateFailureListener onFailure)
            => onSuccess.OnConsentInfoUpdateSuccess();

        internal void Obtain() => ConsentStatus = ConsentStatusObtained;
    }

    public static class UserMessagingPlatform
    {
        public interface IOnConsentFormLoadSuccessListener { void OnConsentFormLoadSuccess(IConsentForm form); }
        public interface IOnConsentFormLoadFailureListener { void OnConsentFormLoadFailure(FormError error); }

        static readonly ConsentInformation consentInformation = new ConsentInformation();

        public static IConsentInformation GetConsentInformation(Activity activity) => consentInformation;

        public static void LoadConsentForm(Activity activity, IOnConsentFormLoadSuccessListener onSuccess, IOnConsentFormLoadFailureListener onFailure)
            => onSuccess.OnConsentFormLoadSuccess(new ConsentForm());

        class ConsentForm : IConsentForm
        {
            public void Show(Activity activity, IConsentFormOnConsentFormDismissedListener onDismissed)
            {
                Console.WriteLine("Consent: the consent form was shown and answered, consent obtained.");
                consentInformation.Obtain();
                onDismissed.OnConsentFormDismissed(null);
            }
        }
    }
}
