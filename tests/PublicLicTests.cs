/*
 * Tests PublicLic's Authenticate call and its Info registration dialog against a licence service
 * on a free local port. StartService starts the service once per process, writes its address into
 * PublicLic's settings, and stops it on process exit. Private controls and handlers of Info are
 * reached through reflection. RunClosingDialog uses a WinForms timer to act on the modal dialog
 * that Authenticate opens and then close it, so the blocking call can return.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using PublicLic;
using Xunit;

namespace Tests
{
    /// <summary>PublicLic's licence check against the refusing licence service stand-in; no test writes a key.</summary>
    public class PublicLicTests
    {
        /// <summary>
        /// Shared by all tests and started on first use by StartService.
        /// </summary>
        static HttpListener service;

        static void StartService()
        {
            if (service != null)
                return;
            // Binding port 0 lets the system pick a free port; the port is read and released so
            // the service can take it.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            service = LicenceService.Program.Start(port);
            AppDomain.CurrentDomain.ProcessExit += (s, e) => service.Stop();
            // This settings entry holds the service address that PublicLic calls; here it is
            // pointed at the local port.
            PublicLic.Properties.Settings.Default["PublicLic_ElrevanCustomers_Customer"] = "http://127.0.0.1:" + port + "/Customer.asmx";
        }

        static T Field<T>(Info f, string name)
        {
            // Reads a private instance field by name; the cast throws if the field holds another
            // type.
            return (T)typeof(Info).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(f);
        }

        static void Click(Info f, string handler)
        {
            // Invokes a private event handler with a null sender and empty arguments, as a click
            // would.
            typeof(Info).GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(f, new object[] { null, EventArgs.Empty });
        }

        /// <summary>Runs the call; once an Info dialog opens, a timer runs the step on it and closes it.</summary>
        static bool RunClosingDialog(Func<bool> call, Action<Info> step, out bool opened)
        {
            bool seen = false;
            Exception failure = null;
            // A WinForms timer ticks on the UI thread through the message loop the modal dialog
            // runs, so its handler can act on the dialog while call() is still blocked.
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                Info f = Application.OpenForms.OfType<Info>().FirstOrDefault();
                // Ticks that come before the dialog appears do nothing.
                if (f == null)
                    return;
                // The timer stops first so the step runs only once, even if it outlasts a tick.
                timer.Stop();
                seen = true;
                try
                {
                    step(f);
                }
                catch (Exception ex)
                {
                    // An exception thrown by the step is kept and rethrown after call() returns,
                    // so it reaches the test instead of the message loop.
                    failure = ex;
                }
                // Closing the dialog ends its modal loop and lets call() return.
                f.Close();
            };
            timer.Start();
            bool result;
            try
            {
                result = call();
            }
            finally
            {
                timer.Dispose();
            }
            if (failure != null)
                throw failure;
            opened = seen;
            return result;
        }

        [Fact]
        public void WrongPassIsRefusedWithoutDialog()
        {
            bool opened;
            // The wrong pass is refused before any dialog opens, so this test does not need the
            // service.
            Assert.False(RunClosingDialog(() => new PublicSys().Authenticate("not the pass", "PublicLicTests", "PLT-1"), f => { }, out opened));
            Assert.False(opened);
        }

        [Fact]
        public void RightPassWithoutKeyOpensDialogAndRefusedCodeGivesFalse()
        {
            StartService();
            string emptyError = null;
            object afterCode = null, afterPrev = null;
            bool opened;
            // PublicLic.Globals.CodeName is taken as the right pass; with no key stored, the
            // registration dialog opens.
            bool licensed = RunClosingDialog(() => new PublicSys().Authenticate(PublicLic.Globals.CodeName, "PublicLicTests", "PLT-1"), f =>
            {
                // Next with an empty code shows an error and stays on the same panel.
                Click(f, "btnNext_Click");
                emptyError = Field<Label>(f, "lblErr").Text;
                Field<TextBox>(f, "txtRegCode").Text = "ORDER-1";
                Click(f, "btnNext_Click");
                // The service refuses the code, which moves the dialog to the invalid panel; Prev
                // then returns it to the code panel.
                afterCode = Field<object>(f, "curPanel");
                Click(f, "btnPrev_Click");
                afterPrev = Field<object>(f, "curPanel");
                Click(f, "btnClose_Click");
            }, out opened);
            Assert.True(opened);
            Assert.Equal("Please type your Order/Registration code.", emptyError);
            Assert.Equal(Info.RegPanel.pnlInvalid, afterCode);
            Assert.Equal(Info.RegPanel.pnlGetRegCode, afterPrev);
            // Closing without a licence makes Authenticate return false.
            Assert.False(licensed);
        }

        [Fact]
        public void CustomerDetailsPanelRefusesEmptyFieldsAndServiceRefusesFilledOnes()
        {
            StartService();
            using (Info f = new Info("PLT-1", "PublicLicTests"))
            {
                f.Show();
                // The dialog is shown directly on the customer details panel, skipping the code
                // step.
                f.ShowPanel(Info.RegPanel.pnlGetCustInfo);
                Field<TextBox>(f, "txtRegCode").Text = "ORDER-1";
                // Next with the details empty puts an ErrorProvider message on four required
                // boxes; city and country are not checked here.
                Click(f, "btnNext_Click");
                ErrorProvider err = Field<ErrorProvider>(f, "err");
                Assert.Equal("Please type your name.", err.GetError(Field<TextBox>(f, "txtName")));
                Assert.Equal("Please type your email address.", err.GetError(Field<TextBox>(f, "txtEmail")));
                Assert.Equal("Please type your address.", err.GetError(Field<TextBox>(f, "txtAddress")));
                Assert.Equal("Please type your phone numbers.", err.GetError(Field<TextBox>(f, "txtPhone")));
                foreach (string box in new[] { "txtName", "txtEmail", "txtAddress", "txtPhone", "txtCity", "txtCountry" })
                    Field<TextBox>(f, box).Text = "x";
                // With every box filled, the service still refuses, so the panel stays put and no
                // key is set.
                Click(f, "btnNext_Click");
                Assert.Equal(Info.RegPanel.pnlGetCustInfo, Field<object>(f, "curPanel"));
                Assert.True(string.IsNullOrEmpty(Field<string>(f, "licKey")));
                f.Close();
            }
        }
    }
}
