/*
 * Checks the GB sign-in route by posting a user and password, then reading back the echoed address
 * and a yes/no status. Only a listed user with the exact password gets true.
 */
using Xunit;

namespace NorleLin.Tests;

/// <summary>GB/srGB.svc: the directory sign-in check against the directory stand-in's users.</summary>
public class GbTests
{
    static bool SignIn(string user, string password)
    {
        var answer = Service.Post("/GB/srGB.svc/validate", new { userID = user, Password = password });
        // The address is echoed whether or not the check passes.
        Assert.Equal(user, (string)answer["emailID"]);
        return (bool)answer["status"];
    }

    [Fact]
    public void Validate_is_true_only_for_the_right_password_of_a_listed_user()
    {
        Assert.True(SignIn("salesuser@company.example", "Sales#Pass2026"));
        Assert.False(SignIn("salesuser@company.example", "Sales#Pass2025"));
        Assert.False(SignIn("salesuser@company.example", ""));
        Assert.False(SignIn("nobody@company.example", "Sales#Pass2026"));
    }
}
