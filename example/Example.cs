/*
 * Signs in under the app name in args[0], using args[1] and args[2] as client number and year when
 * given, then prints the session.
 */
using RalnoRix;
using System;

public static class Example
{
    public static void Main(string[] args)
    {
        var login = new UniV3Login();
        object session = args.Length < 3
            ? login.Login(args[0])
            : login.LoginWithClient(args[0], int.Parse(args[1]), int.Parse(args[2]));
        Console.WriteLine(session ?? "null");
    }
}
