/*
 * Drives the srvSurvey service against RTBAWADI: listing surveys active now, survey detail and
 * customer lookups, saving a customer, and storing answered surveys as one header row with detail
 * rows. Surveys are seeded with start and expiry times relative to NOW(), so "active" is judged
 * against the database clock. Failing lookups are provoked by appending thirty 9s to a key, and
 * the tests expect Response_Code "-1" for them. The SaveSurvey tests read the stored rows back
 * through Headers to check document numbering and rollback.
 */
using Xunit;

namespace NorleLin.Tests;

/// <summary>GALBEREX/srvSurvey.svc over RTBAWADI.</summary>
public class SurveyTests
{
    const string Svc = "/GALBEREX/srvSurvey.svc";

    static string AddSurvey(string title, string startsIn, string expiresIn)
    {
        string id = Service.Unique("S");
        // The interval texts are spliced into the SQL rather than bound, so only the fixed
        // literals the tests pass belong here; for example "-1 DAY" and "1 DAY" give a survey that
        // started a day ago and expires in a day, while "-10 DAY" and "-1 DAY" give one that
        // expired yesterday. The Arabic title is the title plus " AR".
        Db.Exec("RTBAWADI", $"INSERT INTO SRVM VALUES (@0, @1, @2, NOW() + INTERVAL {startsIn}, NOW() + INTERVAL {expiresIn})", id, title, title + " AR");
        return id;
    }

    /// <summary>
    /// One answered question in the SaveSurvey shape: only Answer1 carries the answer and the other
    /// four answer pairs are empty strings.
    /// </summary>
    static object Line(string no, string question, string answer) => new
    {
        QuestionNo = no, Question = question, QuestionAR = question + " AR", QuestionType = "R",
        Answer1 = answer, Answer1AR = answer + " AR", Answer2 = "", Answer2AR = "", Answer3 = "", Answer3AR = "",
        Answer4 = "", Answer4AR = "", Answer5 = "", Answer5AR = "",
    };

    /// <summary>
    /// Casting DocNo to unsigned sorts numerically, so "10" comes after "9" rather than before "2"
    /// as text order would put it.
    /// </summary>
    static List<Dictionary<string, object>> Headers(string survey) =>
        Db.Rows("RTBAWADI", "SELECT * FROM SRV_RESULT_HDR WHERE SurveyID = @0 ORDER BY CAST(DocNo AS UNSIGNED)", survey);

    [Fact]
    public void GetAllActiveSurveys_lists_the_surveys_active_today_only()
    {
        string active = AddSurvey("Service feedback", "-1 DAY", "1 DAY");
        string expired = AddSurvey("Last year's survey", "-10 DAY", "-1 DAY");
        var answer = Service.Get(Svc + "/GetAllActiveSurveys");
        Assert.Equal("0", (string)answer["Response_Code"]);
        var surveys = answer["Surveys"].AsArray();
        // The survey active today must be listed once with both its names; the expired one must
        // not appear at all.
        var survey = Assert.Single(surveys, s => (string)s["Survey_ID"] == active);
        Assert.Equal("Service feedback", (string)survey["Survey_Name"]);
        Assert.Equal("Service feedback AR", (string)survey["Survey_NameAR"]);
        Assert.DoesNotContain(surveys, s => (string)s["Survey_ID"] == expired);
    }

    [Fact]
    public void GetSurveyDetail_answers_the_questions_of_that_survey_and_an_error_code_when_the_lookup_fails()
    {
        string id = AddSurvey("Store visit", "-1 DAY", "1 DAY");
        Db.Exec("RTBAWADI", "INSERT INTO SRVMD (SRVMD_ID, SRVMD_LNO, SRVMD_QN, SRVMD_QN_AR, SRVMD_TYPE, SRVMD_ANS1, SRVMD_ANS2) VALUES " +
            "(@0, 1, 'How was the service?', 'Q1 AR', 'R', 'Good', 'Poor'), (@0, 2, 'Would you come again?', 'Q2 AR', 'Y', 'Yes', 'No')", id);
        var answer = Service.Post(Svc + "/GetSurveyDetail", new { Survey_ID = id });
        Assert.Equal("0", (string)answer["Response_Code"]);
        Assert.Equal(id, (string)answer["Survey_ID"]);
        Assert.Equal("Store visit", (string)answer["Survey_Name"]);
        var lines = answer["SrDetails"].AsArray();
        // Questions come back in SRVMD_LNO order, with SRVMD_ANS1 and SRVMD_ANS2 appearing as
        // Answer1 and Answer2.
        Assert.Equal(new[] { "1", "2" }, lines.Select(l => (string)l["QuestionNo"]));
        Assert.Equal("Would you come again?", (string)lines[1]["Question"]);
        Assert.Equal("Yes", (string)lines[1]["Answer1"]);
        Assert.Equal("No", (string)lines[1]["Answer2"]);

        var failed = Service.Post(Svc + "/GetSurveyDetail", new { Survey_ID = id + new string('9', 30) });
        Assert.Equal("-1", (string)failed["Response_Code"]);
    }

    [Fact]
    public void GetCustomer_answers_a_known_customer_a_blank_one_for_an_unknown_mobile_and_an_error_code_when_the_lookup_fails()
    {
        string mobile = Service.Unique("05");
        Db.Exec("RTBAWADI", "INSERT INTO SRV_CUSTOMER (Mobile_No, Cust_Name, Cust_City, Cust_Email) VALUES (@0, 'Huda', 'Dubai', 'huda@mail.example')", mobile);
        var known = Service.Post(Svc + "/GetCustomer", new { MobileNo = mobile })["Customer"];
        Assert.Equal("Huda", (string)known["Name"]);
        Assert.Equal("Dubai", (string)known["City"]);
        Assert.Equal("huda@mail.example", (string)known["Email"]);

        string unknownMobile = Service.Unique("05");
        // An unknown mobile is not an error: the code is "0" and Customer echoes the mobile with
        // an empty Name.
        var unknown = Service.Post(Svc + "/GetCustomer", new { MobileNo = unknownMobile });
        Assert.Equal("0", (string)unknown["Response_Code"]);
        Assert.Equal(unknownMobile, (string)unknown["Customer"]["MobileNo"]);
        Assert.Equal("", (string)unknown["Customer"]["Name"]);

        var failed = Service.Post(Svc + "/GetCustomer", new { MobileNo = unknownMobile + new string('9', 30) });
        Assert.Equal("-1", (string)failed["Response_Code"]);
    }

    [Fact]
    public void UpdateCustomer_saves_what_GetCustomer_then_answers()
    {
        string mobile = Service.Unique("05");
        var customer = new { MobileNo = mobile, Name = "Salma", Nationality = "UAE", PhoneNo = "041234", Email = "salma@mail.example",
            Remarks = "VIP", DOB = "1990-05-01", Sex = "F", Country = "UAE", City = "Sharjah", Area = "Al Majaz", Type = "R" };
        // The first call stores the customer; the second, with the same MobileNo and only City
        // changed, must update that customer rather than add a second.
        Assert.Equal("0", (string)Service.Post(Svc + "/UpdateCustomer", new { Customer = customer })["Response_Code"]);
        Service.Post(Svc + "/UpdateCustomer", new { Customer = customer with { City = "Ajman" } });
        var read = Service.Post(Svc + "/GetCustomer", new { MobileNo = mobile })["Customer"];
        Assert.Equal("Salma", (string)read["Name"]);
        Assert.Equal("Ajman", (string)read["City"]);
        // The other fields survive the update, and DOB is read back in the same yyyy-MM-dd form it
        // was sent in.
        Assert.Equal("1990-05-01", (string)read["DOB"]);
        Assert.Equal("Al Majaz", (string)read["Area"]);
        Assert.Equal("UAE", (string)read["Nationality"]);
    }

    [Fact]
    public void SaveSurvey_stores_the_answered_lines_under_a_new_document_number_each_time()
    {
        string survey = Service.Unique("S");
        var request = new
        {
            Survey_ID = survey, Result_ID = "R1", MobileNo = "0501234567",
            SrDetails = new[] { Line("1", "How was the service?", "Good"), Line("2", "Would you come again?", "Yes"), Line("3", "Anything else?", "") },
        };
        var answer = Service.Post(Svc + "/SaveSurvey", request);
        Assert.Equal("0", (string)answer["Response_Code"]);
        Assert.Equal("R1", (string)answer["Result_ID"]);
        // The identical request is posted twice, so two headers are expected for the survey.
        Service.Post(Svc + "/SaveSurvey", request);

        var headers = Headers(survey);
        Assert.Equal(2, headers.Count);
        // The second save's DocNo is exactly one more than the first's, for example 41 then 42.
        Assert.Equal(int.Parse((string)headers[0]["DocNo"]) + 1, int.Parse((string)headers[1]["DocNo"]));
        var lines = Db.Rows("RTBAWADI", "SELECT * FROM SRV_RESULT_DET WHERE DocTy = 'SRE' AND DocNo = @0 ORDER BY LNo", headers[0]["DocNo"]);
        Assert.Equal(new object[] { 1, 2 }, lines.Select(l => l["LNo"]));
        Assert.Equal("Yes", lines[1]["Answer1"]);
    }

    [Fact]
    public void SaveSurvey_whose_line_fails_rolls_the_header_back()
    {
        string survey = Service.Unique("S");
        // Two lines share QuestionNo 1, so the second line's insert fails partway through the
        // save.
        var answer = Service.Post(Svc + "/SaveSurvey", new
        {
            Survey_ID = survey, Result_ID = "R2", MobileNo = "0501234567",
            SrDetails = new[] { Line("1", "How was the service?", "Good"), Line("1", "How was the service?", "Poor") },
        });
        Assert.Equal("-1", (string)answer["Response_Code"]);
        Assert.StartsWith("Failed", (string)answer["Response_Message"]);
        // The header written before the failing line must be gone, so the header and its lines are
        // stored together or not at all.
        Assert.Empty(Headers(survey));
    }
}
