/*
 * Drives UniV3Login through the stub sign-in, which reads its answers from two environment
 * variables, and checks the joined session string, or null when a step is cancelled.
 */
using RalnoRix;
using System;
using Xunit;

public class UniV3LoginTests
{
    /// <summary>
    /// Environment variables are process-wide, so each call sets both again; a null value removes
    /// the variable, and the stub then throws its cancellation exception.
    /// </summary>
    private static object Run(string login, string client, Func<UniV3Login, object> job)
    {
        Environment.SetEnvironmentVariable("FENNOTOR_UNI_LOGIN", login);
        Environment.SetEnvironmentVariable("FENNOTOR_UNI_CLIENT", client);
        return job(new UniV3Login());
    }

    [Fact]
    public void LoginReturnsSessionWithPickedClient()
    {
        // The login answer srv;7;anna supplies source, module and user, and 12;2026 supplies
        // client and year, joined in the stub's field order.
        Assert.Equal("srv;7;12;2026;anna", Run("srv;7;anna", "12;2026", u => u.Login("App")));
    }

    [Fact]
    public void LoginWithClientKeepsCallersClient()
    {
        Assert.Equal("srv;7;3;2025;anna", Run("srv;7;anna", "12;2026", u => u.LoginWithClient("App", 3, 2025)));
    }

    [Fact]
    public void CancelReturnsNull()
    {
        Assert.Null(Run(null, "12;2026", u => u.Login("App")));
        Assert.Null(Run("srv;7;anna", null, u => u.Login("App")));
        Assert.Null(Run(null, null, u => u.LoginWithClient("App", 3, 2025)));
    }
}
