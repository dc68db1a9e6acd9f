/*
 * Drives the srOblavel service through Service.Get and Service.Post against RT105, checking both
 * the JSON answers and the rows read or written through Db. Each test seeds its own rows under
 * keys from Service.Unique and then looks only for those keys, so other rows in the same tables do
 * not disturb the assertions. Register is checked for a sold piece, an in-stock piece, a wrong
 * certificate and an unknown piece. The remaining tests cover the CRM reads and inserts, a style
 * lookup by the ids sent, and the sales or stock register chosen by a path segment.
 */
using System.Text.Json.Nodes;
using Xunit;

namespace NorleLin.Tests;

/// <summary>OBLAVEL/srOblavel.svc over RT105: registration, CRM data and the style and register reports.</summary>
public class OblavelTests
{
    const string Svc = "/OBLAVEL/srOblavel.svc";

    /// <summary>
    /// Inserts one INLOT row by column position with certificate "CERT-" plus the piece id and the
    /// given status, and returns the three generated keys so a test can match the answer and the
    /// stored rows against them; passing "CERT-" plus the piece to Register matches this
    /// certificate, any other value does not.
    /// </summary>
    static (string Code, string Piece, string Design) AddLot(string status)
    {
        string code = Service.Unique("LC"), piece = Service.Unique("UID"), design = Service.Unique("DSG");
        Db.Exec("RT105", "INSERT INTO INLOT VALUES (@0, @1, @2, @3, @4)", code, piece, design, "CERT-" + piece, status);
        return (code, piece, design);
    }

    /// <summary>
    /// Builds the Register body; the tests later read Customer_name back as Cust_Name and Email_Id
    /// as Email in CRM_PRODUCT_INFO, so these property names are part of what is being tested.
    /// </summary>
    static object Registration(string piece, string certificate) => new
    {
        CertificateNo = certificate, unique_ID = piece, Customer_name = "Aisha", Email_Id = "aisha@mail.example",
        Gender = "F", Address = "Jumeirah", Birthdate = "1992-02-02", Wedding_date = "2018-10-10",
    };

    /// <summary>
    /// Fails unless exactly one element of the array has that key equal to the value, then returns
    /// it; a missing or doubled seed row fails here, which is why every seeded key comes from
    /// Service.Unique.
    /// </summary>
    static JsonNode Single(JsonNode list, string key, string value) => Assert.Single(list.AsArray(), r => (string)r[key] == value);

    [Fact]
    public void Register_stores_a_sold_piece_and_answers_its_design_number()
    {
        var (code, piece, design) = AddLot("sold");
        var answer = Service.Post(Svc + "/Register", Registration(piece, "CERT-" + piece));
        // Register reports success as "1", unlike InsertContact and InsertProduct, which use "0".
        Assert.Equal("1", (string)answer["Response_Code"]);
        Assert.Equal("Registered Successfully", (string)answer["Status"]);
        Assert.Equal(design, (string)answer["design_Number"]);
        var row = Db.Rows("RT105", "SELECT * FROM CRM_PRODUCT_INFO WHERE Unique_ID = @0", piece).Single();
        // The stored Lot_ID is the INLOT code seeded for this piece, so the service resolves the
        // piece to its lot.
        Assert.Equal(code, row["Lot_ID"]);
        Assert.Equal("Aisha", row["Cust_Name"]);
        Assert.Equal("aisha@mail.example", row["Email"]);
    }

    [Fact]
    public void Register_of_a_piece_not_sold_of_another_certificate_or_unknown_fails_without_a_stack_trace()
    {
        var (_, inStock, _) = AddLot("in stock");
        var answer = Service.Post(Svc + "/Register", Registration(inStock, "CERT-" + inStock));
        Assert.Equal("0", (string)answer["Response_Code"]);
        Assert.Equal("failed", (string)answer["Response_Message"]);
        // Status echoes the lot's status text verbatim, here "in stock".
        Assert.Equal("in stock", (string)answer["Status"]);

        var (_, sold, _) = AddLot("sold");
        Assert.Equal("wrong certificate", (string)Service.Post(Svc + "/Register", Registration(sold, "CERT-OTHER"))["Status"]);
        // Neither refused registration may leave a CRM_PRODUCT_INFO row behind.
        Assert.Empty(Db.Rows("RT105", "SELECT * FROM CRM_PRODUCT_INFO WHERE Unique_ID IN (@0, @1)", inStock, sold));

        var unknown = Service.Post(Svc + "/Register", Registration(Service.Unique("UID"), "CERT-NONE"));
        Assert.Equal("0", (string)unknown["Response_Code"]);
        // A piece absent from INLOT still gets a "0" answer, and its Status must not carry the
        // internal GetProductStatus name that exception text would show.
        Assert.DoesNotContain("GetProductStatus", (string)unknown["Status"]);
    }

    [Fact]
    public void GetCrmData_answers_the_contacts()
    {
        string id = Service.Unique("C");
        Db.Exec("RT105", "INSERT INTO CRM_CONTACTS (ContactId, ContactOwner, FirstName, LastName, EMAIL, PoBox, Mobile1, City, Country) " +
            "VALUES (@0, 'Store DXB1', 'Aisha', 'Khan', 'aisha@mail.example', '1234', '0501234567', 'Dubai', 'UAE')", id);
        var contact = Single(Service.Get(Svc + "/GetCrmData")["Contacts"], "CONTACTID", id);
        // CONTACTNAME is FirstName and LastName joined by one space, and PoBox comes back under
        // POBOXNO.
        Assert.Equal("Aisha Khan", (string)contact["CONTACTNAME"]);
        Assert.Equal("Store DXB1", (string)contact["CONTACTOWNER"]);
        Assert.Equal("1234", (string)contact["POBOXNO"]);
        Assert.Equal("0501234567", (string)contact["MOBILE1"]);
    }

    [Fact]
    public void GetInvData_answers_the_invoices()
    {
        string invoice = Service.Unique("INV");
        Db.Exec("RT105", "INSERT INTO CRM_SALES (SNO, ContactId, LOCATION, ERPINVOICENO, PRODUCTNAME, QTY, ProductId) " +
            "VALUES ('1', 'C77', 'DXB1', @0, 'Solitaire ring', '1', 'P88')", invoice);
        var row = Single(Service.Get(Svc + "/GetInvData")["Invoices"], "ERPINVOICENO", invoice);
        // The answer renames ContactId and ProductId to the prefixed ZOHOCONTACTID and
        // ZOHOPRODUCTID keys.
        Assert.Equal("C77", (string)row["ZOHOCONTACTID"]);
        Assert.Equal("P88", (string)row["ZOHOPRODUCTID"]);
        Assert.Equal("Solitaire ring", (string)row["PRODUCTNAME"]);
    }

    [Fact]
    public void GetPrdData_answers_the_products()
    {
        string code = Service.Unique("PC");
        // ProductId and ProductCode both get the fresh code, so the lookup by PCode finds exactly
        // this row.
        Db.Exec("RT105", "INSERT INTO CRM_PRODUCTS (ProductId, Product_Owner, ProductName, ProductCode, Image_Word) VALUES (@0, 'Owner A', 'Pearl set', @0, 'pearl.jpg')", code);
        var product = Single(Service.Get(Svc + "/GetPrdData")["CrmProducts"], "PCode", code);
        Assert.Equal("Owner A", (string)product["POwner"]);
        Assert.Equal("Pearl set", (string)product["Pname"]);
        Assert.Equal("pearl.jpg", (string)product["Pimage"]);
    }

    [Fact]
    public void GetCrmDetails_answers_the_detail_report()
    {
        string id = Service.Unique("C");
        Db.Exec("RT105", "INSERT INTO CRM_DETAIL_REPORT (CONTACTID, FIRSTNAME, THISPRODUCT, TOTALPURCHASEVALUE) VALUES (@0, 'Aisha', 'Bangle', '12000')", id);
        var row = Single(Service.Get(Svc + "/GetCrmDetails")["CrmDetails"], "CONTACTID", id);
        Assert.Equal("Aisha", (string)row["FIRSTNAME"]);
        Assert.Equal("Bangle", (string)row["THISPRODUCT"]);
        // Report values come back as strings, so "12000" is compared as text.
        Assert.Equal("12000", (string)row["TOTALPURCHASEVALUE"]);
    }

    [Fact]
    public void InsertContact_stores_and_echoes_the_contact_and_a_failing_insert_answers_an_error()
    {
        string id = Service.Unique("Z");
        var contact = new { ContactId = id, ContactOwner = "Store DXB1", FirstName = "Lina", LastName = "Saad", EMAIL = "lina@mail.example", City = "Dubai", Ringsize = "6" };
        var answer = Service.Post(Svc + "/InsertContact", contact);
        // The answer echoes the posted contact under Contact, with ContactId unchanged.
        Assert.Equal("0", (string)answer["Response_Code"]);
        Assert.Equal(id, (string)answer["Contact"]["ContactId"]);
        var row = Db.Rows("RT105", "SELECT * FROM CRM_CONTACTS WHERE ContactId = @0", id).Single();
        Assert.Equal("Lina", row["FirstName"]);
        Assert.Equal("6", row["Ringsize"]);

        // Posting the same ContactId again makes the insert fail, and the service answers "-1"
        // with "Error in Insertion".
        var again = Service.Post(Svc + "/InsertContact", contact);
        Assert.Equal("-1", (string)again["Response_Code"]);
        Assert.Equal("Error in Insertion", (string)again["Response_Message"]);
    }

    [Fact]
    public void InsertProduct_stores_and_echoes_the_product_and_a_failing_insert_answers_an_error()
    {
        string id = Service.Unique("ZP");
        var product = new { ProductId = id, Product_Owner = "Owner A", ProductName = "Emerald ring", ProductCode = "EM-1", Description = "18K", Image_Word = "em.jpg" };
        var answer = Service.Post(Svc + "/InsertProduct", product);
        Assert.Equal("0", (string)answer["Response_Code"]);
        Assert.Equal("Emerald ring", (string)answer["Product"]["ProductName"]);
        var row = Db.Rows("RT105", "SELECT * FROM CRM_PRODUCTS WHERE ProductId = @0", id).Single();
        Assert.Equal("EM-1", row["ProductCode"]);
        // Description is stored in the column Description_, with a trailing underscore.
        Assert.Equal("18K", row["Description_"]);

        Assert.Equal("-1", (string)Service.Post(Svc + "/InsertProduct", product)["Response_Code"]);
    }

    [Fact]
    public void GetStyleData_answers_the_rows_of_each_style_sent()
    {
        string first = Service.Unique("SY"), second = Service.Unique("SY"), other = Service.Unique("SY");
        // Seeds three styles but asks for only two, so the third shows whether rows not sent are
        // left out.
        Db.Exec("RT105", "INSERT INTO CRM_STYLES VALUES (@0, 'Ring', 'R-1', 'r.jpg'), (@1, 'Chain', 'C-1', 'c.jpg'), (@2, 'Stud', 'S-1', 's.jpg')", first, second, other);
        var answer = Service.Post(Svc + "/GetStyleData", new { styleDatas = new[] { new { STYLEID = first }, new { STYLEID = second } } });
        var styles = answer["styleDatas"].AsArray();
        // Rows come back in the order the ids were sent, so index 1 is the second style with code
        // C-1.
        Assert.Equal(new[] { first, second }, styles.Select(s => (string)s["STYLEID"]));
        Assert.Equal("C-1", (string)styles[1]["PRODUCTCODE"]);
    }

    [Fact]
    public void GetData_answers_the_sales_register_for_sales_and_the_stock_register_otherwise()
    {
        string sold = Service.Unique("MS"), stocked = Service.Unique("MK");
        Db.Exec("RT105", "INSERT INTO FG_SALES_REGISTER (MAPDS, INVNO, CUSTNAME, SALESAMT) VALUES (@0, 'INV-9', 'Aisha', '4200')", sold);
        Db.Exec("RT105", "INSERT INTO FG_STOCK_REGISTER (MAPDS, LOC, Qty) VALUES (@0, 'DXB1', '3')", stocked);
        // The segment "sales" reads FG_SALES_REGISTER; any other segment, such as "stock", reads
        // FG_STOCK_REGISTER.
        var sales = Service.Get(Svc + "/GetData/sales");
        Assert.Equal("Aisha", (string)Single(sales, "MAPDS", sold)["CUSTNAME"]);
        // Each register must exclude the row seeded in the other one.
        Assert.DoesNotContain(sales.AsArray(), r => (string)r["MAPDS"] == stocked);
        var stock = Service.Get(Svc + "/GetData/stock");
        Assert.Equal("3", (string)Single(stock, "MAPDS", stocked)["Qty"]);
        Assert.DoesNotContain(stock.AsArray(), r => (string)r["MAPDS"] == sold);
    }

    [Fact]
    public void GetStyleVDS_answers_the_VDS_styles()
    {
        string style = Service.Unique("V");
        Db.Exec("RT105", "INSERT INTO VDS_STYLES (DSG_STYLEID, ART_DESC, brand_desc, DSG_TagPrice) VALUES (@0, 'Necklace', 'Classic', '9900')", style);
        // VDS column names come back unchanged, including the lower-case brand_desc.
        var row = Single(Service.Get(Svc + "/GetStyleVDS")["styleDatas"], "DSG_STYLEID", style);
        Assert.Equal("Necklace", (string)row["ART_DESC"]);
        Assert.Equal("Classic", (string)row["brand_desc"]);
        Assert.Equal("9900", (string)row["DSG_TagPrice"]);
    }
}
