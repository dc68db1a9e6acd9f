/*
 * Adds locations to the Test catalog, then checks two routes. GetLocations must list them with
 * name and coordinates, and GetMessage must answer the notice of only the code posted.
 */
using Xunit;

namespace NorleLin.Tests;

/// <summary>IXRELIN/ritsapi.svc over the Test catalog's locations.</summary>
public class IxrelinTests
{
    static string AddLocation(string name, string notice)
    {
        string code = Service.Unique("L");
        // The insert is positional, so the values follow the table's column order. The coordinates
        // are fixed strings that come back unchanged.
        Db.Exec("Test", "INSERT INTO Locations VALUES (@0, @1, '25.19', '55.27', @2)", code, name, notice);
        return code;
    }

    [Fact]
    public void GetLocations_answers_every_location()
    {
        string first = AddLocation("Dubai Mall", "Eid sale"), second = AddLocation("Marina Walk", "Closed on Friday");
        var answer = Service.Get("/IXRELIN/ritsapi.svc/GetLocations");
        Assert.Equal("0", (string)answer["Response_Code"]);
        var locations = answer["Locations"].AsArray();
        // Other runs leave rows behind, so each new code is looked up and must appear exactly
        // once.
        var mall = Assert.Single(locations, l => (string)l["LocCode"] == first);
        Assert.Equal("Dubai Mall", (string)mall["LocationName"]);
        Assert.Equal("25.19", (string)mall["Latitude"]);
        Assert.Equal("55.27", (string)mall["Longitude"]);
        Assert.Single(locations, l => (string)l["LocCode"] == second);
    }

    [Fact]
    public void GetMessage_answers_the_notice_of_the_location_asked_for()
    {
        // A second location with a different notice shows that the answer is chosen by code.
        AddLocation("Dubai Mall", "Eid sale");
        string asked = AddLocation("Marina Walk", "Closed on Friday");
        var answer = Service.Post("/IXRELIN/ritsapi.svc/GetMessage", new { LocCode = asked });
        Assert.Equal("0", (string)answer["Response_Code"]);
        Assert.Equal(asked, (string)answer["LocCode"]);
        Assert.Equal("Closed on Friday", (string)answer["LocationMessage"]);
    }
}
