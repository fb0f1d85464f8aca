/*
 * Models an app's store listing, its in-app products and their licenses, and exposes phone
 * services through the static WP8 class. The WP8 members do no work: the Show methods return
 * false, DPI is zero, GetLicense returns null, and every callback is invoked at once with null.
 */
using System;

namespace UnityPluginForWindowsPhone
{
    public class AppInformation
    {
        public string Name;
        public string Description;
        public string Cost;
        public ProductInformation[] Products;
    }

	public class ProductLicense
	{
        public DateTimeOffset ExpirationDate;
        public bool IsActive;
		public bool IsConsumable;
	}

    public class ProductInformation
    {
        /// <summary>
        /// True only when a License is attached and active, so a product with a null License counts
        /// as not purchased.
        /// </summary>
        public bool IsPurchased { get { return License != null && License.IsActive; } }
        public string Name;
        public string ProductId;
        public string Description;
        public Uri ImageUri;
        public string Cost;
        public ProductLicense License;
    }

    public static class WP8
    {
        public static float DPI { get { return 0; } }
        public static void BeginVibration(TimeSpan duration)
        {
            return;
        }

        public static bool ShowReviewTask()
        {
            return false;
        }

        public static bool ShowSearchTask(string query)
        {
            return false;
        }

        public static bool ShowDetailTask(string id)
        {
            return false;
        }

        /// <summary>
        /// onResult runs synchronously before this returns and receives null, so callers must
        /// handle a null listing.
        /// </summary>
        public static void LoadListing(Action<AppInformation> onResult)
        {
            onResult(null);
        }

        public static void LoadListing(string[] productId, Action<ProductInformation[]> onResult)
        {
            onResult(null);
        }

        /// <summary>
        /// Handlers passed to add or remove are discarded, so subscribers are never notified.
        /// </summary>
        public static event Action OnLicensesChanged
        {
            add { }
            remove { }
        }

        public static void UpdateLicenses(ProductInformation[] products)
        {

        }

        public static ProductLicense GetLicense(string productId)
        {
            return null;
        }

        public static void BeginProductPurchase(string productId, bool includeReceipt, Action<string> onComplete)
        {
            // onComplete receives null synchronously, whatever productId or includeReceipt is.
            onComplete(null);
        }
    }
}
