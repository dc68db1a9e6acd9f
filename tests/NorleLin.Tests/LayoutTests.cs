/*
 * Exercises srLayout.svc against RT601: sign-in, leave records and seven sales reports. Each test
 * seeds rows through Db or the route with fresh keys. Answers that list everything also hold rows
 * from earlier runs, so they are filtered by this test's keys before checking.
 */
using Xunit;

namespace NorleLin.Tests;

/// <summary>Shared/srLayout.svc over RT601: sign-in category, leave and the sales reports.</summary>
public class LayoutTests
{
    const string Svc = "/Shared/srLayout.svc";

    [Fact]
    public void Validate_answers_the_category_of_the_user_sent_and_status_true_only_for_the_right_password()
    {
        // REPLACE keeps this fixed user to a single row across runs. The category is answered even
        // when the password check fails, and the echoed Email is then blank.
        Db.Exec("RT601", "REPLACE INTO APP_USERS VALUES ('erpuser@company.example', 'ASM')");
        var answer = Service.Post(Svc + "/validate", new { Email = "erpuser@company.example", Password = "secret" });
        Assert.Equal("ASM", (string)answer["userCat"]);
        Assert.False((bool)answer["status"]);
        Assert.Equal("", (string)answer["Email"]);

        Db.Exec("RT601", "REPLACE INTO APP_USERS VALUES ('salesuser@company.example', 'SM')");
        // This is the user and password that GbTests signs in with.
        var signedIn = Service.Post(Svc + "/validate", new { Email = "salesuser@company.example", Password = "Sales#Pass2026" });
        Assert.Equal("SM", (string)signedIn["userCat"]);
        Assert.True((bool)signedIn["status"]);
        Assert.Equal("salesuser@company.example", (string)signedIn["Email"]);
    }

    [Fact]
    public void InsertLeave_stores_a_record_that_GetLeaveData_lists_and_a_failed_insert_is_a_fault()
    {
        string employee = Service.Unique("E");
        // Because this is an anonymous object, the with-expressions below copy it with single
        // members changed.
        var leave = new { emp_cd = employee, Type = "Annual", FromDate = "2026-07-01", ToDate = "2026-07-10", Nodays = 10, Remarks = "Family visit" };
        var echoed = Service.Post(Svc + "/InsertLeave", leave);
        Assert.Equal(employee, (string)echoed["emp_cd"]);
        Service.Post(Svc + "/InsertLeave", leave with { Type = "Sick", Nodays = 2 });

        // GetLeaveData lists every record, so it is filtered to this employee. The two records are
        // expected in insertion order, with the dates answered in the format they were sent.
        var stored = Service.Get(Svc + "/GetLeaveData").AsArray().Where(l => (string)l["emp_cd"] == employee).ToList();
        Assert.Equal(2, stored.Count);
        Assert.Equal("Annual", (string)stored[0]["Type"]);
        Assert.Equal("2026-07-01", (string)stored[0]["FromDate"]);
        Assert.Equal("2026-07-10", (string)stored[0]["ToDate"]);
        Assert.Equal(10, (int)stored[0]["Nodays"]);
        Assert.Equal("Family visit", (string)stored[0]["Remarks"]);
        Assert.Equal("Sick", (string)stored[1]["Type"]);
        Assert.Equal(2, (int)stored[1]["Nodays"]);

        // an employee code longer than the catalog's column is not stored, and the answer says so
        var tooLong = new HttpRequestMessage(HttpMethod.Post, Service.Url + Svc + "/InsertLeave")
        {
            Content = new StringContent(System.Text.Json.JsonSerializer.Serialize(leave with { emp_cd = employee + new string('9', 30) }), System.Text.Encoding.UTF8, "application/json"),
        };
        // This goes through the raw client because Service.Post would assert a success status.
        using var refused = Service.Http.Send(tooLong);
        Assert.Equal(500, (int)refused.StatusCode);
    }

    /// <summary>
    /// Each report answers the rows of the user in the date range (and of LocCd where the route
    /// takes it): rows of another user, outside the dates or of another location stay out.
    /// </summary>
    [Theory]
    [InlineData("/GetSalesData", "RPT_SALES_DASH", "Store", "tarGet", false)]
    [InlineData("/GetSalesDataStore", "RPT_SALES_STORE", "Store", "tarGet", true)]
    [InlineData("/GetSalesDataSman", "RPT_SALES_SMAN", "SalesMan", "tarGet", true)]
    [InlineData("/GetSalesDataASM", "RPT_SALES_ASM", "SalesMan", "tarGet", true)]
    [InlineData("/monthlySalesData", "RPT_SALES_MONTHLY", "Month", "Sales", false)]
    [InlineData("/getNosalesData", "RPT_NOSALE_LOCATION", "LocCd", "Total", false)]
    [InlineData("/getNosalesDataSman", "RPT_NOSALE_SMAN", "SmanCD", "Total", false)]
    public void Report_answers_the_rows_of_the_user_dates_and_location(string route, string table, string key, string figure, bool byLocation)
    {
        string user = Service.Unique("u") + "@company.example", other = Service.Unique("u") + "@company.example";
        // The table and column names come from the InlineData rows and are spliced into the SQL;
        // only the values are bound. Without byLocation, neither LOC_CD nor @2 appears in the SQL,
        // and the location argument is bound but not used.
        void Add(string mail, string date, string location, string name) =>
            Db.Exec("RT601", $"INSERT INTO {table} (USER_MAIL, RPT_DATE, {(byLocation ? "LOC_CD, " : "")}{key}, {figure}) VALUES (@0, @1, {(byLocation ? "@2, " : "")}@3, 1500)",
                mail, date, location, name);
        Add(user, "2026-03-10", "DXB1", "IN-RANGE");
        // The last day of the range must be included, so the upper bound is inclusive.
        Add(user, "2026-03-31", "DXB1", "LAST-DAY");
        Add(other, "2026-03-10", "DXB1", "OTHER-USER");
        // Rows from a day before the range and a day after it must both stay out.
        Add(user, "2026-02-28", "DXB1", "TOO-EARLY");
        Add(user, "2026-04-01", "DXB1", "TOO-LATE");
        if (byLocation) Add(user, "2026-03-10", "AUH2", "OTHER-LOCATION");

        // LocCd is always sent, and the routes without byLocation are expected to ignore it.
        var rows = Service.Post(Svc + route, new { userID = user, dateFrom = "2026-03-01", dateTO = "2026-03-31", LocCd = "DXB1" }).AsArray();
        Assert.Equal(new[] { "IN-RANGE", "LAST-DAY" }, rows.Select(r => (string)r[key]).OrderBy(k => k));
        // Every seeded row has figure 1500, so rows[0] holds it whichever row comes first. The
        // figure is answered as a string.
        Assert.Equal(1500m, decimal.Parse((string)rows[0][figure], System.Globalization.CultureInfo.InvariantCulture));
    }
}
