// Plain stand-in for the maker's Fennotor sign-in; the user's answers are environment variables.
using Fennotor.Connections.Uni;
using Fennotor.Login.UniV3.Exceptions;
using System;

namespace Fennotor.Connections.Uni
{
    public interface IUniConnectionInfo
    {
        string DataSource { get; }
        int ModuleId { get; }
        int ClientNo { get; }
        int ClientYear { get; }
        string UniUserId { get; }
    }

    public class UniConnectionInfo : IUniConnectionInfo
    {
        public UniConnectionInfo(string dataSource, int moduleId, int clientNo, int clientYear, string uniUserId)
        {
            DataSource = dataSource;
            ModuleId = moduleId;
            ClientNo = clientNo;
            ClientYear = clientYear;
            UniUserId = uniUserId;
        }

        public string DataSource { get; }
        public int ModuleId { get; }
        public int ClientNo { get; }
        public int ClientYear { get; }
        public string UniUserId { get; }
    }
}

namespace Fennotor.Connections.USInterop
{
    public static class USExtensions
    {
        public static object CreateUS(this IUniConnectionInfo info)
        {
            return string.Join(";", info.DataSource, info.ModuleId, info.ClientNo, info.ClientYear, info.UniUserId);
        }
    }
}

namespace Fennotor.Login.UniV3.Exceptions
{
    public class UniLoginCancelledException : Exception { }

    public class UniClientSelectCancelledException : Exception { }
}

namespace Fennotor.Login.UniV3
{
    public static class FennotorUniLogin
    {
        public static IUniConnectionInfo Login()
        {
            string[] answer = Answer("FENNOTOR_UNI_LOGIN", new UniLoginCancelledException());
            return new UniConnectionInfo(answer[0], int.Parse(answer[1]), 0, 0, answer[2]);
        }

        public static IUniConnectionInfo SelectClient(IUniConnectionInfo info, string appName, int options)
        {
            string[] answer = Answer("FENNOTOR_UNI_CLIENT", new UniClientSelectCancelledException());
            return new UniConnectionInfo(info.DataSource, info.ModuleId, int.Parse(answer[0]), int.Parse(answer[1]), info.UniUserId);
        }

        private static string[] Answer(string variable, Exception cancelled)
        {
            string value = Environment.GetEnvironmentVariable(variable);
            if (string.IsNullOrEmpty(value))
            {
                throw cancelled;
            }
            return value.Split(';');
        }
    }
}
