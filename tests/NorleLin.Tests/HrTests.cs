/*
 * Seeds employees straight into the RTHR catalog, then checks three cases of getEmpDet. A code
 * answers one employee, no code answers all of them, and an unknown code answers -1 with no
 * employees list.
 */
using Xunit;

namespace NorleLin.Tests;

/// <summary>HR/srHr.svc getEmpDet over RTHR's _vwPMSEMP.</summary>
public class HrTests
{
    static string AddEmployee(string name)
    {
        string code = Service.Unique("E");
        // Each row gets a fresh code with an email built from it, and EMP_INACTIVE set to 'N', so
        // the asserts can match on this run's values.
        Db.Exec("RTHR", "INSERT INTO PMSEMP (emp_cd, emp_name, emp_sex, emp_email, dept_name, grade, category, EMP_INACTIVE) VALUES (@0, @1, 'F', @2, 'Sales', 'G4', 'Staff', 'N')",
            code, name, code + "@company.example");
        return code;
    }

    [Fact]
    public void A_code_answers_that_employee()
    {
        string code = AddEmployee("Amal Saeed");
        // The second employee shows that the code filter leaves other rows out.
        AddEmployee("Badr Omar");
        var answer = Service.Get("/HR/srHr.svc/getEmpDet?code=" + code);
        Assert.Equal("0", (string)answer["Response_Code"]);
        var employee = Assert.Single(answer["employees"].AsArray());
        Assert.Equal(code, (string)employee["emp_cd"]);
        Assert.Equal("Amal Saeed", (string)employee["emp_name"]);
        Assert.Equal(code + "@company.example", (string)employee["emp_email"]);
        Assert.Equal("Sales", (string)employee["dept_name"]);
        Assert.Equal("G4", (string)employee["grade"]);
        Assert.Equal("Staff", (string)employee["category"]);
    }

    [Fact]
    public void No_code_answers_every_employee()
    {
        string first = AddEmployee("Amal Saeed"), second = AddEmployee("Badr Omar");
        // Rows from earlier tests and runs stay in the table, so the list is only checked to
        // contain both codes.
        var codes = Service.Get("/HR/srHr.svc/getEmpDet").AsObject()["employees"].AsArray().Select(e => (string)e["emp_cd"]).ToList();
        Assert.Contains(first, codes);
        Assert.Contains(second, codes);
    }

    [Fact]
    public void An_unknown_code_answers_no_data_found()
    {
        var answer = Service.Get("/HR/srHr.svc/getEmpDet?code=" + Service.Unique("NONE"));
        Assert.Equal("-1", (string)answer["Response_Code"]);
        Assert.Equal("No data found", (string)answer["Response_Message"]);
        Assert.Null(answer["employees"]);
    }
}
