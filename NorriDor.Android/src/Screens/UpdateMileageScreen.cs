/*
 * Lets the user send a mileage reading for a transaction and reports the outcome in a dialog. The
 * transaction code is read from a static property, so it must be set before this activity handles
 * a click. On a click the entered text is checked for emptiness, then, with an account and token
 * present, sent through AccountManager.MileageUpdate, whose response decides whether OK closes the
 * activity or leaves it open.
 */
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Widget;
using NorriDor.Android.Helpers;
using NorriDor.Business.Managers;
using NorriDor.Database;
using Android.Graphics;
using Android.Content;

namespace NorriDor.Android.Screens
{
    [Activity(Theme = "@style/Theme.Splash", ScreenOrientation = ScreenOrientation.Portrait)]
    public class UpdateMileageScreen : BaseScreen
    {
        protected Button updateMileageButton;
        protected TextView MileageText;
        protected TextView kilometerstandtext; 
        protected TextView CancelButtontextview;

        /// <summary>
        /// Static, so it is shared by all instances and keeps its last value after the screen
        /// closes.
        /// </summary>
        public static string TransactionCode { get; set; }


        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);


            SetContentView(Resource.Layout.UpdateMileageScreen);

            updateMileageButton = FindViewById<Button>(Resource.Id.updateMileageButton);

            MileageText = FindViewById<TextView>(Resource.Id.MileageText);

            kilometerstandtext = FindViewById<TextView>(Resource.Id.kilometerstandtext);
            kilometerstandtext.SetTextColor(Color.ParseColor("#4f2465"));
         
                updateMileageButton.Click += (sender, args) =>
                    {
                        var account = DataManager.GetAccount();

                        var mileageValidation = Validation.NotEmptyCheck(MileageText.Text, this);
                        // Setting Error to null when valid clears a message left from an earlier
                        // attempt, and the null check below reuses this result.
                        MileageText.Error = !mileageValidation.Result ? mileageValidation.ErrorMessage : null;

                        // A missing account or token leads to the same empty-mileage dialog as
                        // empty input.
                        if (MileageText.Error == null && account != null && account.Token != null) 
                        {
                                // The response is read as soon as this call returns, before any
                                // dialog is built.
                                var xccMileageResponse = AccountManager.MileageUpdate(account.Token, TransactionCode, MileageText.Text);
                                AlertDialog.Builder alert = new AlertDialog.Builder(this);
                                // A refused or failed update shows the service's message, and its OK keeps
                                // the screen open to try again.
                                var failed = !string.IsNullOrEmpty(xccMileageResponse.ErrorMessage);
                                alert.SetMessage(failed ? xccMileageResponse.ErrorMessage : this.Resources.GetText(Resource.String.xcc_mileage_update_success));
                                alert.SetCancelable(true);
                                // The cast gives the conditional a delegate type, since two method
                                // groups alone have no common type for the ?: operator.
                                alert.SetNegativeButton("OK", failed ? (System.EventHandler<DialogClickEventArgs>)DialogClicked : DialogClickedAfterUpdateDone);
                                AlertDialog dialog = alert.Create();
                                dialog.Show();
                        }
                        else
                        {
                            AlertDialog.Builder alert = new AlertDialog.Builder(this);
                            alert.SetMessage(this.Resources.GetText(Resource.String.Validation_MileageEmpyText));
                            alert.SetTitle(this.Resources.GetText(Resource.String.Validation_MileageEmpyTitle));
                            alert.SetCancelable(true);
                            // OK only dismisses the dialog, leaving the entered text and its error
                            // in place.
                            alert.SetNegativeButton("OK", delegate { return; });
                            AlertDialog dialog = alert.Create();
                            dialog.Show();
                        }
                    };   
        }

        /// <summary>
        /// Attached only to the success dialog, so the screen closes once the user acknowledges a
        /// completed update.
        /// </summary>
        private void DialogClickedAfterUpdateDone(object sender, DialogClickEventArgs e)
        {
            Finish();
        }
    }
}
