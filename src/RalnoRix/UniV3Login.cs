/*
 * Exposes a COM-visible login entry point that runs the Fennotor UniV3 login and returns the
 * resulting connection object from CreateUS as a plain object. Login lets the user pick the
 * client. LoginWithClient reuses the logged-in user with a caller-supplied client number and year.
 * Both return null on cancellation or error.
 */
using Fennotor.Connections.Uni;
using Fennotor.Connections.USInterop;
using Fennotor.Login.UniV3;
using Fennotor.Login.UniV3.Exceptions;
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace RalnoRix
{
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("3BEA8462-12F2-42F7-8B59-9307E4F19CD6")]
    [ComVisible(true)]
    public class UniV3Login
    {
        public object Login(string appName)
        {
            try
            {
                IUniConnectionInfo info = FennotorUniLogin.Login();
                // The client chosen in the selection step becomes the connection, so cancelling
                // that step also yields null.
                return FennotorUniLogin.SelectClient(info, appName, 0).CreateUS();
            }
            catch (UniLoginCancelledException) { return null; }
            catch (UniClientSelectCancelledException) { return null; }
            catch (Exception ex)
            {
                // Concatenating the exception shows its full ToString text. The caller still gets
                // null, the same as for a cancel.
                MessageBox.Show("Det oppstod en feil ved pålogging/klientvalg: " + ex);
                return null;
            }
        }

        // Bruk denne ved re-login (klientbytte): velg UNI-bruker, men behold eksisterende klientnr/år.
        public object LoginWithClient(string appName, int clientNo, int clientYear)
        {
            try
            {
                IUniConnectionInfo info = FennotorUniLogin.Login();

                // Keeps data source, module and user from the login but swaps in the caller's
                // client number and year, so no client selection dialog runs.
                var directInfo = new UniConnectionInfo(
                    info.DataSource,
                    info.ModuleId,
                    clientNo,
                    clientYear,
                    info.UniUserId
                );

                return directInfo.CreateUS();
            }
            catch (UniLoginCancelledException)
            {
                // Only login cancellation is silent here. Any other failure, including for an
                // invalid client or year, shows the message below.
                return null;
            }
            catch (Exception ex)
            {
                MessageBox.Show(
                    string.Format("Det oppstod en feil ved pålogging til klient nr. {0} år {1}: {2}", clientNo, clientYear, ex)
                );
                return null;
            }
        }
    }
}
