/*
 * Exercises the routes of JC/jc.svc against RT601. Each test seeds its own rows with fresh keys
 * from Service.Unique, calls a route, and checks the JSON answer or reads the table back through
 * Db. Two code conventions meet here. The order, reserve and addCustomer routes answer
 * Response_Code 1 on success and 0 on failure. getCustomer and redeem nest a status whose code is
 * 0 for success and 1 otherwise.
 */
using Xunit;

namespace NorleLin.Tests;

/// <summary>JC/jc.svc over RT601: orders, stock, reservations, advances, locations and loyalty.</summary>
public class JcTests
{
    const string Svc = "/JC/jc.svc";

    /// <summary>
    /// Every number is sent as a string. One price fills price, base_price and row_total, and the
    /// quantity is always 1.
    /// </summary>
    static object Item(string id, string sku, string price) => new
    {
        item_id = id, sku, qty_invoiced = "1", price, base_price = price, row_total = price,
    };

    /// <summary>
    /// The customer names are set once on the order, and the read-back shows them copied onto each
    /// item row.
    /// </summary>
    static object Order(string id, params object[] items) => new
    {
        order_id = id, grand_total = "2500", customer_firstname = "Mariam", customer_lastname = "Ali", items,
    };

    /// <summary>
    /// Ordering by item_id returns the rows in posting order, because the tests number the items 1
    /// and 2.
    /// </summary>
    static List<Dictionary<string, object>> OrderRows(string order) =>
        Db.Rows("RT601", "SELECT * FROM JC_ORDER_ITEMS WHERE OrderID = @0 ORDER BY item_id", order);

    /// <summary>
    /// Every lot goes to location DXB1. A null reservedTo is bound as DBNull.
    /// </summary>
    static string AddLot(string style, string reservedTo = null)
    {
        string lot = Service.Unique("LOT");
        Db.Exec("RT601", "INSERT INTO INV_STOCK (LOT_DESC, DSG_STYLEID, LOC_CD, RESERVED_TO) VALUES (@0, @1, 'DXB1', @2)", lot, style, reservedTo);
        return lot;
    }

    [Fact]
    public void Order_stores_one_row_per_item_with_its_prices()
    {
        string order = Service.Unique("WEB");
        var answer = Service.Post(Svc + "/order", Order(order, Item("1", "RING-1", "1000.50"), Item("2", "BAND-2", "1499.50")));
        Assert.Equal("1", (string)answer["Response_Code"]);
        Assert.Equal("Success", (string)answer["Response_Message"]);
        Assert.Equal(order, (string)answer["orderId"]);
        var rows = OrderRows(order);
        Assert.Equal(new[] { "RING-1", "BAND-2" }, rows.Select(r => (string)r["sku"]));
        // A string price comes back as a decimal column value, e.g. "1000.50" as 1000.50m.
        Assert.Equal(1000.50m, rows[0]["price"]);
        Assert.Equal(1499.50m, rows[1]["base_price"]);
        Assert.Equal("Mariam", rows[0]["customer_firstname"]);
    }

    [Fact]
    public void Order_that_fails_in_the_database_rolls_back_every_item()
    {
        string order = Service.Unique("WEB");
        // Both items share item_id 1, which is the case that makes the order fail. No row of the
        // order may remain afterwards.
        var answer = Service.Post(Svc + "/order", Order(order, Item("1", "RING-1", "1000"), Item("1", "RING-1", "1000")));
        Assert.Equal("0", (string)answer["Response_Code"]);
        Assert.StartsWith("Failed", (string)answer["Response_Message"]);
        Assert.Empty(OrderRows(order));
    }

    [Fact]
    public void GetStyleData_answers_the_stock_rows_of_the_style()
    {
        string style = Service.Unique("ST");
        string first = AddLot(style), second = AddLot(style);
        AddLot(Service.Unique("ST"));
        var rows = Service.Post(Svc + "/GetStyleData", new { DSG_STYLEID = style }).AsArray();
        // The answer is expected sorted by LOT_DESC, so the two fresh lots are compared in sorted
        // order. A lot of another style must stay out.
        Assert.Equal(new[] { first, second }.OrderBy(l => l), rows.Select(r => (string)r["LOT_DESC"]));
        Assert.All(rows, r => Assert.Equal(style, (string)r["DSG_STYLEID"]));
    }

    [Fact]
    public void GetStyle_answers_at_most_ten_distinct_ids_starting_with_the_prefix()
    {
        string prefix = Service.Unique("P");
        // Twelve styles, the prefix plus 00 to 11, exceed the cap of ten. A second lot of style 00
        // checks that ids are not repeated, and a style with the prefix in the middle must not
        // match.
        for (int i = 0; i < 12; i++) AddLot(prefix + i.ToString("00"));
        AddLot(prefix + "00");
        AddLot("X" + prefix);
        // The prefix travels in the path, so no body is sent.
        var labels = Service.Post(Svc + "/GetStyle/" + prefix).AsArray().Select(r => (string)r["label"]).ToList();
        Assert.Equal(10, labels.Count);
        Assert.Equal(labels.Count, labels.Distinct().Count());
        Assert.All(labels, l => Assert.StartsWith(prefix, l));
    }

    [Fact]
    public void GetAdvData_answers_the_pending_advances_of_the_user()
    {
        string user = Service.Unique("u") + "@company.example";
        string pending = Service.Unique("ADV"), settled = Service.Unique("ADV"), others = Service.Unique("ADV");
        // @3 is the user. The first row has flag 0 and the second has flag 1, both for the user;
        // the third belongs to another user. Only the first may come back.
        Db.Exec("RT601", "INSERT INTO ADVANCES VALUES (@0, @3, '2026-11-02', 'Noura', '0501112222', 750, 0), " +
            "(@1, @3, '2026-11-03', 'Noura', '0501112222', 300, 1), (@2, 'someone@company.example', '2026-11-04', 'Omar', '0503334444', 900, 0)",
            pending, settled, others, user);
        var advance = Assert.Single(Service.Post(Svc + "/GetAdvData/" + user).AsArray());
        Assert.Equal(pending, (string)advance["DocNo"]);
        Assert.Equal("Noura", (string)advance["CustomerName"]);
        // Amount arrives as a string and is parsed with the invariant culture, so the decimal
        // point reads the same on any machine.
        Assert.Equal(750m, decimal.Parse((string)advance["Amount"], System.Globalization.CultureInfo.InvariantCulture));
    }

    [Fact]
    public void Reserve_books_a_lot_in_stock_and_refuses_one_that_is_not()
    {
        string lot = AddLot(Service.Unique("ST"));
        var answer = Service.Post(Svc + "/reserve", new { LOT_DESC = lot, remarks = "for Eid display", ToLocation = "AUH2" });
        Assert.Equal("1", (string)answer["Response_Code"]);
        Assert.Equal(lot, (string)answer["orderId"]);
        var row = Db.Rows("RT601", "SELECT * FROM INV_STOCK WHERE LOT_DESC = @0", lot).Single();
        Assert.Equal("AUH2", row["RESERVED_TO"]);
        Assert.Equal("for Eid display", row["REMARKS"]);

        // A lot code that no row carries is refused with code 0.
        var refused = Service.Post(Svc + "/reserve", new { LOT_DESC = Service.Unique("NOLOT"), remarks = "", ToLocation = "AUH2" });
        Assert.Equal("0", (string)refused["Response_Code"]);
        Assert.Contains("not in stock", (string)refused["Response_Message"]);
    }

    [Fact]
    public void GetLocation_answers_the_locations_of_the_user()
    {
        string user = Service.Unique("u") + "@company.example";
        Db.Exec("RT601", "INSERT INTO USER_LOCATIONS VALUES (@0, 'DXB1', 'Dubai Mall', '25.19', '55.27'), (@0, 'AUH2', 'Yas Mall', '24.48', '54.60'), " +
            "(@1, 'SHJ3', 'Sahara Centre', '25.29', '55.37')", user, "other" + user);
        var locations = Service.Post(Svc + "/GetLocation/" + user).AsArray();
        // The answer is expected sorted by LocCode, so AUH2 comes before DXB1, and the other
        // user's SHJ3 stays out.
        Assert.Equal(new[] { "AUH2", "DXB1" }, locations.Select(l => (string)l["LocCode"]));
        Assert.Equal("Yas Mall", (string)locations[0]["LocationName"]);
        Assert.Equal("54.60", (string)locations[0]["Longitude"]);
    }

    [Fact]
    public void AddCustomer_answers_the_result_of_rtsp_CreateCust_and_code_0_when_it_fails()
    {
        // A fresh mobile keeps the first call on the create path.
        string mobile = Service.Unique("05");
        var body = new { root = new { customer = new { mobile, firstname = "Latifa", email = "latifa@mail.example" } } };
        var answer = Service.Post(Svc + "/addCustomer", body);
        Assert.Equal("1", (string)answer["Response_Code"]);
        Assert.Equal($"Success :Customer {mobile} created", (string)answer["Response_Message"]);
        Assert.Equal("Latifa", Db.Rows("RT601", "SELECT SH_NAME FROM LOY_CUSTOMER WHERE SH_PHONE = @0", mobile).Single()["SH_NAME"]);
        // A repeated mobile gets an "already exists" message instead of a second create.
        Assert.Equal($"Success :Customer {mobile} already exists", (string)Service.Post(Svc + "/addCustomer", body)["Response_Message"]);

        // Without a mobile the create fails and the route answers code 0.
        var failed = Service.Post(Svc + "/addCustomer", new { root = new { customer = new { firstname = "No mobile", email = "none@mail.example" } } });
        Assert.Equal("0", (string)failed["Response_Code"]);
        Assert.StartsWith("Failed", (string)failed["Response_Message"]);
        Assert.DoesNotContain("addCustomer", (string)failed["Response_Message"]);
    }

    [Fact]
    public void GetCustomer_answers_the_points_of_a_known_mobile_and_code_1_for_an_unknown_one()
    {
        string mobile = Service.Unique("05");
        Db.Exec("RT601", "INSERT INTO LOY_CUSTOMER (SH_CODE, SH_NAME, SH_LASTNAME, SH_PHONE, SH_EMAIL, SH_SEX, LifePoints, Points, Slab, LifePur) " +
            "VALUES (@0, 'Reem', 'Hassan', @0, 'reem@mail.example', 'F', 5000, 1200, 'Gold', 80000)", mobile);
        var found = Service.Get(Svc + "/getCustomer/" + mobile)["response"];
        // Here success is code 0, the reverse of Response_Code on the other routes.
        Assert.Equal("0", (string)found["status"]["code"]);
        var customer = Assert.Single(found["customers"]["customer"].AsArray());
        Assert.Equal("Reem", (string)customer["firstname"]);
        Assert.Equal("Hassan", (string)customer["lastname"]);
        // loyalty_points comes from the Points column (1200), not from LifePoints (5000).
        Assert.Equal(1200m, decimal.Parse((string)customer["loyalty_points"], System.Globalization.CultureInfo.InvariantCulture));
        Assert.Equal("Gold", (string)customer["current_slab"]);

        var unknown = Service.Get(Svc + "/getCustomer/" + Service.Unique("05"))["response"];
        Assert.Equal("1", (string)unknown["status"]["code"]);
        Assert.Equal("false", (string)unknown["status"]["success"]);
    }

    /// <summary>
    /// Builds a single redemption of 200 points. The transaction number is built from the OTP, so
    /// each attempt carries its own.
    /// </summary>
    static object Redeem(string mobile, string otp) => new
    {
        root = new { redeem = new[] { new { customer = new { mobile }, points_redeemed = "200", validation_code = otp, transaction_number = "T-" + otp } } },
    };

    [Fact]
    public void GetOTP_stores_an_OTP_that_redeem_accepts_and_a_wrong_one_fails()
    {
        string mobile = Service.Unique("05");
        Db.Exec("RT601", "INSERT INTO LOY_CUSTOMER (SH_CODE, SH_NAME, SH_PHONE, Points) VALUES (@0, 'Reem', @0, 1200)", mobile);
        var sent = Service.Get(Svc + $"/getOTP/{mobile}/200")["response"];
        Assert.Equal("0", (string)sent["status"]["code"]);
        string otp = (string)Db.Rows("RT601", "SELECT OTP FROM LOY_OTP WHERE MOBILE = @0", mobile).Single()["OTP"];
        Assert.Equal(5, otp.Length);
        Assert.Equal(5, otp.Distinct().Count());

        // The wrong code is ZZZZZ unless the stored OTP is exactly that, in which case it is
        // YYYYY, so it never matches.
        var wrong = Service.Post(Svc + "/redeem", Redeem(mobile, otp == "ZZZZZ" ? "YYYYY" : "ZZZZZ"))["response"];
        Assert.Equal("false", (string)wrong["status"]["success"]);
        Assert.Equal("1", (string)wrong["status"]["code"]);

        var redeemed = Service.Post(Svc + "/redeem", Redeem(mobile, otp))["response"];
        Assert.Equal("true", (string)redeemed["status"]["success"]);
        Assert.Equal("200", (string)redeemed["responses"]["points"]["points_redeemed"]);
        // The customer started with 1200 points. The failed attempt takes none and the accepted
        // one takes 200, leaving 1000.
        Assert.Equal(1000m, Db.Rows("RT601", "SELECT Points FROM LOY_CUSTOMER WHERE SH_PHONE = @0", mobile).Single()["Points"]);
    }
}
