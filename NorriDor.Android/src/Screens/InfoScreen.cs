using Android.App;
using Android.OS;
using Android.Widget;
using Android.Graphics;
using Android.Webkit;
using Android.Text;
using Android.Text.Method;

namespace NorriDor.Android.Screens
{
    [Activity(ScreenOrientation = global::Android.Content.PM.ScreenOrientation.Portrait)]
    public class InfoScreen : BaseScreen
    {
        public InfoScreen() : base() { }

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            // The layout must be set before the FindViewById calls below, which would otherwise
            // find no views.
            SetContentView(Resource.Layout.InfoScreen);

            var title = FindViewById<TextView>(Resource.Id.title);
            var version = FindViewById<TextView>(Resource.Id.version);
            var copyright = FindViewById<TextView>(Resource.Id.copyright);
            copyright.MovementMethod =  LinkMovementMethod.Instance;

            // These asset paths must match the font files in Assets/Fonts, or CreateFromAsset
            // throws.
            var bfTitle = Typeface.CreateFromAsset(Assets, "Fonts/HelveticaNeueLTPro-Bd.otf");
            var bfNormal = Typeface.CreateFromAsset(Assets, "Fonts/HelveticaBQ-Light.otf");

            // TypefaceStyle.Normal keeps each font as loaded, so the weight comes from the font
            // file itself.
            title.SetTypeface(bfTitle, TypefaceStyle.Normal);
            version.SetTypeface(bfNormal, TypefaceStyle.Normal);
            copyright.SetTypeface(bfNormal, TypefaceStyle.Normal);
        }
    }
}
