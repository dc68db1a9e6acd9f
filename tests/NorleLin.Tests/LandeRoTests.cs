/*
 * Posts one order with two products to the add route of LandeRoIntegration.svc, then reads the
 * rows back from RT401's APP_ORDER_DATA, one row per product.
 */
using Xunit;

namespace NorleLin.Tests;

/// <summary>LandeRo/LandeRoIntegration.svc over RT401.</summary>
public class LandeRoTests
{
    /// <summary>
    /// Each request field lands in its own column, e.g. weight_range in App_Product_WR and
    /// special_instructions in App_product_SPI.
    /// </summary>
    static object Product(string id, string sku) => new
    {
        id, product_sku = sku, karat = "18", size = "7", weight_range = "3-4g", stamping = "AM",
        reference = "ref " + id, special_instructions = "gift wrap", audio = "a.mp3", image = "i.jpg",
    };

    [Fact]
    public void Add_stores_every_product_of_the_order()
    {
        string order = Service.Unique("O");
        var answer = Service.Post("/LandeRo/LandeRoIntegration.svc/add", new { id = order, products = new[] { Product("P1", "RING-1"), Product("P2", "BAND-2") } });
        Assert.Equal("1", (string)answer["Response_Code"]);
        Assert.Equal("successfully Saved", (string)answer["Response_Message"]);
        // Ordering by product id returns P1 then P2, the order in which they were posted.
        var rows = Db.Rows("RT401", "SELECT * FROM APP_ORDER_DATA WHERE APP_ORDER_ID = @0 ORDER BY APP_product_ID", order);
        Assert.Equal(new[] { "RING-1", "BAND-2" }, rows.Select(r => (string)r["APP_product_sku"]));
        Assert.Equal("3-4g", rows[1]["App_Product_WR"]);
        Assert.Equal("gift wrap", rows[1]["App_product_SPI"]);
    }
}
