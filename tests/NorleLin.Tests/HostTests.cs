/*
 * Drives the SOAP sample with hand-built SOAP 1.1 envelopes and reads the Body of each reply, then
 * checks the CORS headers the host adds to a JSON route and to an OPTIONS preflight. These tests
 * use the raw HttpClient rather than Service.Get or Service.Post, because those assert a success
 * status and parse JSON. The replies here are XML, 500 faults or an empty body.
 */
using System.Text;
using System.Xml.Linq;
using Xunit;

namespace NorleLin.Tests;

/// <summary>Service1, the SOAP sample, and Global's CORS headers.</summary>
public class HostTests
{
    static readonly XNamespace Soap = "http://schemas.xmlsoap.org/soap/envelope/";
    static readonly XNamespace Tempuri = "http://tempuri.org/";
    static readonly XNamespace Contract = "http://schemas.datacontract.org/2004/07/NorleLin";

    /// <summary>
    /// The status is returned rather than asserted so the fault test can expect 500. The reply must
    /// still be XML, or XDocument.Parse throws before any assertion runs.
    /// </summary>
    static (int Status, XElement Body) Soap11(string operation, XElement argument)
    {
        // The operation element uses the same namespace as the SOAPAction header below. A null
        // argument leaves the operation element empty.
        var envelope = new XElement(Soap + "Envelope", new XElement(Soap + "Body", new XElement(Tempuri + operation, argument)));
        var request = new HttpRequestMessage(HttpMethod.Post, Service.Url + "/Service1.svc")
        {
            Content = new StringContent(envelope.ToString(), Encoding.UTF8, "text/xml"),
        };
        request.Headers.Add("SOAPAction", $"\"http://tempuri.org/IService1/{operation}\"");
        using var response = Service.Http.Send(request);
        var body = XDocument.Parse(response.Content.ReadAsStringAsync().Result).Root.Element(Soap + "Body");
        return ((int)response.StatusCode, body);
    }

    /// <summary>
    /// The member elements are in the data-contract namespace, not the operation's, and StringValue
    /// comes back in that namespace.
    /// </summary>
    static XElement Composite(bool boolValue, string stringValue) =>
        new(Tempuri + "composite", new XElement(Contract + "BoolValue", boolValue), new XElement(Contract + "StringValue", stringValue));

    [Fact]
    public void GetData_echoes_the_value()
    {
        var (status, body) = Soap11("GetData", new XElement(Tempuri + "value", 5));
        Assert.Equal(200, status);
        Assert.Equal("You entered: 5", body.Descendants(Tempuri + "GetDataResult").Single().Value);
    }

    [Theory]
    [InlineData(true, "Hi Suffix")]
    [InlineData(false, "Hi ")]
    public void GetDataUsingDataContract_appends_Suffix_only_when_BoolValue(bool boolValue, string expected)
    {
        var (_, body) = Soap11("GetDataUsingDataContract", Composite(boolValue, "Hi "));
        Assert.Equal(expected, body.Descendants(Contract + "StringValue").Single().Value);
    }

    [Fact]
    public void GetDataUsingDataContract_of_null_is_a_fault()
    {
        // With no composite element the service gets a null argument, and the test expects a SOAP
        // Fault.
        var (status, body) = Soap11("GetDataUsingDataContract", null);
        Assert.Equal(500, status);
        Assert.NotNull(body.Element(Soap + "Fault"));
    }

    [Fact]
    public void Every_answer_carries_the_CORS_origin()
    {
        using var response = Service.Http.GetAsync(Service.Url + "/IXRELIN/ritsapi.svc/GetLocations").Result;
        Assert.Equal("http://localhost", response.Headers.GetValues("Access-Control-Allow-Origin").Single());
        Assert.StartsWith("application/json", response.Content.Headers.ContentType.ToString());
        // Allow-Methods belongs only to the preflight answer.
        Assert.False(response.Headers.Contains("Access-Control-Allow-Methods"));
    }

    [Fact]
    public void OPTIONS_preflight_answers_the_allow_headers_and_ends()
    {
        // An OPTIONS reply has an empty body, which Service.Send could not parse as JSON.
        using var response = Service.Http.Send(new HttpRequestMessage(HttpMethod.Options, Service.Url + "/IXRELIN/ritsapi.svc/GetLocations"));
        Assert.Equal(200, (int)response.StatusCode);
        Assert.Equal("http://localhost", response.Headers.GetValues("Access-Control-Allow-Origin").Single());
        Assert.Equal("POST, GET", response.Headers.GetValues("Access-Control-Allow-Methods").Single());
        Assert.Equal("Content-Type, Accept", response.Headers.GetValues("Access-Control-Allow-Headers").Single());
        Assert.Equal("1728000", response.Headers.GetValues("Access-Control-Max-Age").Single());
        Assert.Equal("", response.Content.ReadAsStringAsync().Result);
    }
}
