/*
 * Wraps a Context so callers can look up resource text by id and get it back as a string.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;

namespace NorriDor.Android.Helpers
{
  public  class ResourcesFile 
    {
        private Context context;
        public ResourcesFile(Context con)
        {
            this.context = con;
        }
        public string GetResource(int id)
        {
            return context.Resources.GetText(id);
        }
    }
}
