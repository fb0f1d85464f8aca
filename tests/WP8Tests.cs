/*
 * Pins down the WP8 behaviour expected here: zero DPI, store pages reported as not shown, and
 * listing and purchase callbacks run before the call returns and are given null. Licences are
 * expected to stay empty.
 */
using System;
using UnityPluginForWindowsPhone;
using Xunit;

public class WP8Tests
{
    [Fact]
    public void DeviceHasNoDpiAndVibrationReturns()
    {
        Assert.Equal(0, WP8.DPI);
        WP8.BeginVibration(TimeSpan.FromSeconds(1));
    }

    [Fact]
    public void StorePagesAreNotShown()
    {
        Assert.False(WP8.ShowReviewTask());
        Assert.False(WP8.ShowSearchTask("coins"));
        Assert.False(WP8.ShowDetailTask("coins"));
    }

    [Fact]
    public void ListingsAreNullBeforeReturn()
    {
        // The flags prove each callback actually ran before LoadListing returned, because the
        // assertions inside a callback would go unnoticed if it were never called.
        bool app = false, products = false;
        WP8.LoadListing(a => { Assert.Null(a); app = true; });
        WP8.LoadListing(new[] { "coins" }, p => { Assert.Null(p); products = true; });
        Assert.True(app && products);
    }

    [Fact]
    public void LicencesLeaveEveryProductUnpaid()
    {
        bool fired = false;
        // Subscribing before UpdateLicenses lets the test catch any change notification raised
        // during the update.
        WP8.OnLicensesChanged += () => fired = true;
        var product = new ProductInformation { ProductId = "coins", License = WP8.GetLicense("coins") };
        WP8.UpdateLicenses(new[] { product });
        // Whatever GetLicense returned, the product ends the update with no licence.
        Assert.Null(product.License);
        Assert.False(product.IsPurchased);
        Assert.False(fired);
    }

    [Fact]
    public void IsPurchasedNeedsAnActiveLicence()
    {
        // IsPurchased is false with no licence or with an inactive one, and true only once
        // IsActive is set.
        Assert.False(new ProductInformation().IsPurchased);
        Assert.False(new ProductInformation { License = new ProductLicense() }.IsPurchased);
        Assert.True(new ProductInformation { License = new ProductLicense { IsActive = true } }.IsPurchased);
    }

    [Fact]
    public void PurchaseCompletesWithNoReceipt()
    {
        bool done = false;
        WP8.BeginProductPurchase("coins", true, r => { Assert.Null(r); done = true; });
        Assert.True(done);
    }
}
