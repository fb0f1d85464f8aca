/*
 * Drives the WP8 device and store calls from the command line: the arguments are joined into a
 * search query and are also used as product ids, and each result is printed.
 */
using System;
using UnityPluginForWindowsPhone;

Console.WriteLine("DPI: " + WP8.DPI);
WP8.BeginVibration(TimeSpan.FromMilliseconds(200));
Console.WriteLine("Vibration asked for 200 ms");
Console.WriteLine("Review page shown: " + WP8.ShowReviewTask());
Console.WriteLine("Search page shown: " + WP8.ShowSearchTask(string.Join(" ", args)));
WP8.LoadListing(app => Console.WriteLine(app == null ? "No app listing" : "App: " + app.Name));
ProductInformation[] products = null;
// The callback fills products, so the next line only prints a count if the callback ran before
// LoadListing returned.
WP8.LoadListing(args, p => products = p);
Console.WriteLine(products == null ? "No product listing" : products.Length + " products listed");
WP8.OnLicensesChanged += () => Console.WriteLine("Licences changed");
WP8.UpdateLicenses(products);
foreach (string id in args)
{
    Console.WriteLine(id + " detail page shown: " + WP8.ShowDetailTask(id));
    var product = new ProductInformation { ProductId = id, License = WP8.GetLicense(id) };
    Console.WriteLine(id + " purchased: " + product.IsPurchased);
    WP8.BeginProductPurchase(id, true, receipt => Console.WriteLine(id + " receipt: " + (receipt ?? "none")));
}
