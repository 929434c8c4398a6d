/*
 * Tests product registration through the RegisterProduct box and the RegistryDetails store:
 * missing fields, a refused key, the stored but unregistered state, unregistering without a
 * connection check, and the About box. The constructor and Dispose both unregister, so each test
 * starts and ends with no stored details. Handlers are called by name with their own button as
 * sender. Results are read from Ui.Messages, the controls' Enabled states, the stored details, or
 * the activity log.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace UrlChecker.Tests
{
    public class RegisterTests : IDisposable
    {
        public RegisterTests()
        {
            new RegistryDetails().UnRegisterProduct();
        }

        public void Dispose()
        {
            new RegistryDetails().UnRegisterProduct();
        }

        private static void Store(string userName, string key)
        {
            var details = new RegistryDetails { UserName = userName, UserKey = key };
            details.RegisterProduct();
        }

        private static int RegistrationFailures()
        {
            string log = Path.Combine(Ui.ReportsFolder, "Activity.txt");
            // Failure lines are counted, not just the log's existence, because the log keeps lines
            // from earlier runs. A missing log counts as 0.
            return File.Exists(log) ? File.ReadAllLines(log).Count(l => l.EndsWith("***Registration Failed***URL Checker Registeration failed")) : 0;
        }

        private static RegisterProduct OpenBox()
        {
            return Ui.Run(() =>
            {
                var box = new RegisterProduct();
                box.Show();
                return box;
            });
        }

        [Fact]
        public void RegisterAsksForBothFieldsThenRefusesTheKeyAndStoresNothing()
        {
            var box = OpenBox();
            Ui.Run(() => box.txtUN.Text = "Ann");
            Ui.Messages.Clear();
            int failures = RegistrationFailures();

            // The first click, with the key still empty, must give the fields prompt. The second,
            // with both fields filled, must be refused.
            Ui.Call(box, "btnRegister_Click", box.btnRegister, EventArgs.Empty);
            Ui.Run(() => box.txtKey.Text = "ABCD-1234-EFGH");
            Ui.Call(box, "btnRegister_Click", box.btnRegister, EventArgs.Empty);

            Assert.Equal(new[] { "Please Enter UserName & Key", "Registration Failed" }, Ui.Messages);
            var stored = new RegistryDetails();
            stored.GetUserDetails();
            // The two values are concatenated so one assertion shows both stayed empty.
            Assert.Equal("", stored.UserName + stored.UserKey);
            // After the refusal the box stays in its unregistered layout: Register and the key box
            // enabled, Unregister disabled.
            Assert.True(Ui.Run(() => box.btnRegister.Enabled && box.txtKey.Enabled && !box.btnURegister.Enabled));
            Assert.Equal(failures + 1, RegistrationFailures());
            Ui.Run(() => box.Dispose());
        }

        [Fact]
        public void IsRegisteredIsFalseWithAndWithoutStoredDetails()
        {
            var details = new RegistryDetails();
            Assert.False(details.IsRegistered());

            Store("Ann", "ABCD-1234-EFGH");
            // The same instance now shows the stored UserName, so IsRegistered reads the store
            // into it. It still answers false for this key.
            Assert.False(details.IsRegistered());
            Assert.Equal("Ann", details.UserName);
        }

        [Fact]
        public void UnregisterWithoutWininetAnswersItCannotConnectAndKeepsTheDetails()
        {
            // Stored details open the box in its registered layout. Under Mono wininet.dll is
            // missing: the connection check throws and the handler's own catch answers.
            Store("Ann", "ABCD-1234-EFGH");
            var box = OpenBox();
            Assert.True(Ui.Run(() => !box.btnRegister.Enabled && box.btnURegister.Enabled && box.txtUN.Text == "Ann"));
            Ui.Messages.Clear();

            Ui.Call(box, "btnURegister_Click", box.btnURegister, EventArgs.Empty);

            // Two messages are shown. Only the second, the catch's connection message, is checked.
            Assert.Equal(2, Ui.Messages.Count);
            Assert.StartsWith("Sorry, we are unable to connect", Ui.Messages[1]);
            var stored = new RegistryDetails();
            stored.GetUserDetails();
            Assert.Equal("Ann", stored.UserName);
            Ui.Run(() => box.Dispose());
        }

        [Fact]
        public void AboutShowsTheRegisterBoxWithVersionAndCopyright()
        {
            var form = Ui.MainForm();
            MethodInfo choose = typeof(EUrlChecker).GetMethod("ProcessUserMenuChoices", BindingFlags.Instance | BindingFlags.NonPublic);
            // The choice is posted to the UI thread's synchronization context, so Ui.Run returns
            // without waiting for it to finish. The test then waits for the box to become visible.
            Ui.Run(() => System.Threading.SynchronizationContext.Current.Post(_ => choose.Invoke(form, new object[] { "ABOUT", true }), null));
            Ui.WaitFor(() => Application.OpenForms.OfType<RegisterProduct>().Any(f => f.Visible));

            var about = Ui.Run(() => Application.OpenForms.OfType<RegisterProduct>().First());
            string copyright = typeof(RegisterProduct).Assembly.GetCustomAttribute<AssemblyCopyrightAttribute>().Copyright;
            Assert.Equal("Version " + typeof(RegisterProduct).Assembly.GetCustomAttribute<AssemblyInformationalVersionAttribute>().InformationalVersion, Ui.Run(() => about.lblBuildNO.Text));
            Assert.Equal(copyright, Ui.Run(() => about.lblCopyright.Text));
            Ui.Run(() => about.Close());
            Ui.WaitFor(() => !about.Visible);
        }
    }
}
