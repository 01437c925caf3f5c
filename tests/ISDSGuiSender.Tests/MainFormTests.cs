/*
 * Runs xUnit tests that drive the main window against a local ISDS server process, which a class
 * fixture starts once for the test class and kills at the end. Each test opens a MainForm through
 * Program.ApplyArguments and reads or sets its private controls by reflection. Buttons are clicked
 * while a WinForms timer answers each modal dialog that appears, and the dialog texts are
 * collected for assertions. The fixture's work folder receives the messages the server stores, and
 * its captured stdout shows which paths were called. Parallel runs are off for the whole assembly,
 * so tests take turns with the one server and Application.OpenForms.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace WelreNex.ISDSGuiSender.Tests
{
    /// <summary>
    /// Starts the stand-in ISDS server (stubs/IsdsServer) on the port of the tests' App.config, in a folder of its own.
    /// </summary>
    public sealed class IsdsServerFixture : IDisposable
    {
        /// <summary>
        /// Server process; its stdout is redirected and read asynchronously into Log.
        /// </summary>
        private readonly Process m_server;

        public IsdsServerFixture()
        {
            Directory.CreateDirectory(WorkFolder);
            // The port is taken from the IsdsUrl setting, e.g. a URL with :8080 gives 8080, so the
            // server and the form under test use the same port.
            int port = new Uri(ConfigurationManager.AppSettings["IsdsUrl"]).Port;
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "IsdsServer.exe");
            // The exe path is quoted so spaces in the base directory survive. The working
            // directory is the temporary folder, so whatever the server writes lands where Dispose
            // deletes it.
            m_server = Process.Start(new ProcessStartInfo("mono", $"\"{exe}\" {port}")
                {
                    WorkingDirectory = WorkFolder, UseShellExecute = false, RedirectStandardOutput = true,
                });
            // The handler runs off the UI thread, so each add locks Log, and readers of Log lock
            // it too.
            m_server.OutputDataReceived += (s, e) => { lock (Log) Log.Add(e.Data); };
            m_server.BeginOutputReadLine();
            // The server writes its first line once it listens.
            for (int i = 0; i < 100 && Log.Count == 0 && !m_server.HasExited; i++)
            {
                // Waits at most 100 × 100 ms = 10 s for a first line or for the process to exit.
                // The constructor returns in either case.
                Thread.Sleep(100);
            }
        }

        /// <summary>
        /// Property initializers run before the constructor body, so this random folder name is set
        /// before it is created there.
        /// </summary>
        public string WorkFolder { get; } = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        public List<string> Log { get; } = new List<string>();

        public void Dispose()
        {
            // The server is stopped first, then its folder and everything written into it is
            // removed recursively.
            m_server.Kill();
            Directory.Delete(WorkFolder, true);
        }
    }

    /// <summary>
    /// xUnit builds one IsdsServerFixture for all tests of this class and passes it to each test
    /// instance.
    /// </summary>
    public class MainFormTests : IClassFixture<IsdsServerFixture>
    {
        private readonly IsdsServerFixture m_server;

        public MainFormTests(IsdsServerFixture server)
        {
            m_server = server;
        }

        #region POMOCNE METODY
        private static T Get<T>(object form, string field)
        {
            // Designer controls are private instance fields, so they are fetched by name. A wrong
            // name makes GetField return null and the call throws.
            return (T)form.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        private static string Text(Form form, string textBox) => Get<Control>(form, textBox).Text;

        private static MainForm Open(params string[] args)
        {
            var form = new MainForm();
            // The arguments are applied before Show, so the window is already filled when it first
            // appears.
            Program.ApplyArguments(form, args);
            form.Show();
            return form;
        }

        /// <summary>
        /// Clicks the button while a timer answers each modal dialog it opens; returns what each dialog showed.
        /// </summary>
        private static List<string> Click(Form form, string button, Func<Form, DialogResult> answer = null)
        {
            var seen = new List<string>();
            // PerformClick blocks while a modal dialog runs its own message loop. That loop still
            // dispatches these ticks, which is how each dialog gets answered. Disposing the timer
            // after the click stops it.
            using (var timer = new System.Windows.Forms.Timer { Interval = 200 })
            {
                timer.Tick += (s, e) =>
                {
                    // The last visible modal form in OpenForms is the topmost dialog.
                    Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible);
                    // A dialog already answered may still be visible on the next tick. Checking
                    // for None keeps it from being recorded or answered twice.
                    if (dialog != null && dialog.DialogResult == DialogResult.None)
                    {
                        // Message boxes keep their text in msgbox_text; other dialogs fall back to
                        // their caption. Entries therefore read like "ConfirmRecipientIdForm:
                        // Datová schránka příjemce".
                        FieldInfo text = dialog.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                        seen.Add(dialog.GetType().Name + ": " + (text?.GetValue(dialog) ?? dialog.Text));
                        // Setting DialogResult on a modal form closes it; without an answer
                        // callback, OK is used.
                        dialog.DialogResult = answer?.Invoke(dialog) ?? DialogResult.OK;
                    }
                };
                timer.Start();
                Get<Button>(form, button).PerformClick();
            }
            return seen;
        }

        private static void LogIn(MainForm form, string password)
        {
            Get<TextBox>(form, "tbPassword").Text = password;
            // A successful login shows no dialog, so any message box fails the test.
            Assert.Empty(Click(form, "btnLogin"));
        }
        #endregion

        [Fact]
        public void Start_ArgumentsFillTheWindow()
        {
            string attachment = Path.GetTempFileName();
            using (MainForm form = Open("/USER:novak", "/recipient:Úřad", "/annotation:Žádost: kopie", "/senderref:S1", "/senderident:S2",
                                        "/recipientref:R1", "/recipientident:R2", "/attachment:" + attachment, "/unknown:x", "/test"))
            {
                Assert.Equal(new[] { "novak", "Úřad", "Žádost: kopie", "S1", "S2", "R1", "R2", attachment },
                             new[] { "tbUserName", "tbRecipient", "tbAnnotation", "tbSenderRefNumber", "tbSenderIdent",
                                     "tbRecipientRefNumber", "tbRecipientIdent", "tbAttachment" }.Select(name => Text(form, name)));
                // "/USER" fills the user box just as "/user" does, "/unknown:x" is passed over,
                // and "/test" adds the test marker to the title.
                Assert.Equal("BravadexISDS == TESTOVACÍ REŽIM ==", form.Text);
            }

            using (MainForm form = Open("/attachment:/nonexistent/file.pdf"))
            {
                // A path to a missing file is kept in m_attachment but not shown in the box.
                Assert.Equal("", Text(form, "tbAttachment"));
                Assert.Equal("/nonexistent/file.pdf", Get<string>(form, "m_attachment"));
                Assert.Equal("BravadexISDS", form.Text);
            }
        }

        [Fact]
        public void LogIn_ShowsOwnerAndFirm_WrongPasswordShowsReadable401()
        {
            using (MainForm form = Open("/user:novak"))
            {
                Get<TextBox>(form, "tbPassword").Text = "spatne";
                // A wrong password produces exactly one dialog, with readable text instead of a
                // bare 401, and the login panel stays.
                string error = Assert.Single(Click(form, "btnLogin"));
                Assert.Contains("Zadané přihlašovací údaje nejsou správné", error);
                Assert.True(Get<Panel>(form, "pnLogin").Visible);

                LogIn(form, "Heslo123");
                Assert.True(Get<Panel>(form, "pnUserInfo").Visible);
                Assert.True(Get<Panel>(form, "pnContent").Enabled);
                Assert.Equal("Jan Novák", Text(form, "lbLoginUserName"));
                // Label text doubles the ampersand because a single "&" would be read as a
                // mnemonic prefix.
                Assert.Equal("Novák && syn s.r.o.", Text(form, "lbLoginUserFirm"));
            }
        }

        [Fact]
        public void LogOut_BringsLoginBackWithPasswordCleared()
        {
            using (MainForm form = Open("/user:dvorakova"))
            {
                LogIn(form, "Heslo456");
                Assert.Equal("Marie Anna Dvořáková", Text(form, "lbLoginUserName"));

                Assert.Empty(Click(form, "btnLogout"));
                Assert.True(Get<Panel>(form, "pnLogin").Visible);
                Assert.False(Get<Panel>(form, "pnUserInfo").Visible);
                Assert.False(Get<Panel>(form, "pnContent").Enabled);
                Assert.Equal("", Text(form, "tbPassword"));
                Assert.Equal("dvorakova", Text(form, "tbUserName"));
            }
        }

        [Fact]
        public void FindRecipient_NoneOneOrSeveralHits()
        {
            using (MainForm form = Open("/user:novak", "/recipient:Ostrava"))
            {
                LogIn(form, "Heslo123");
                // With no hit, the query stays in the recipient box.
                Assert.Contains("Nepodařilo se najít žádného příjemce", Assert.Single(Click(form, "btnSearch")));
                Assert.Equal("Ostrava", Text(form, "tbRecipient"));

                form.RecipientId = "plzeň";
                // A single hit is confirmed in one dialog, then replaced by the box ID.
                Assert.Equal("ConfirmRecipientIdForm: Datová schránka příjemce", Assert.Single(Click(form, "btnSearch")));
                Assert.Equal("pvs4h7j", Text(form, "tbRecipient"));

                form.RecipientId = "úřad";
                Click(form, "btnSearch", dialog =>
                {
                    ListView list = dialog.Controls.OfType<ListView>().Single();
                    Assert.Equal(4, list.Items.Count);
                    // Several hits show a list of four; picking the second puts its ID in the box.
                    list.Items[1].Selected = true;
                    return DialogResult.OK;
                });
                Assert.Equal("upr9c6d", Text(form, "tbRecipient"));
            }
        }

        [Fact]
        public void Send_DeliversFileAndTextAttachment_ErrorKeepsInputs()
        {
            string attachment = Path.Combine(m_server.WorkFolder, "žádost.pdf");
            // Small binary content with zero and 255 bytes, so the byte-for-byte comparison below
            // catches any text-mode change.
            File.WriteAllBytes(attachment, new byte[] { 37, 80, 68, 70, 0, 255, 1 });
            using (MainForm form = Open("/user:novak", "/recipient:plzeň", "/annotation:Žádost", "/attachment:" + attachment))
            {
                LogIn(form, "Heslo123");
                Get<TextBox>(form, "tbTextAttachment").Text = "Dobrý den,\r\nposílám žádost.";

                List<string> seen = Click(form, "btnSend");
                Assert.Equal("ConfirmRecipientIdForm: Potvrzení příjemce", seen[0]);
                // The second dialog reports the result. "ID zprávy: " is 11 characters, so
                // Substring(11) leaves the ID, and Trim drops a trailing "\r".
                string messageId = seen[1].Split('\n').Single(line => line.StartsWith("ID zprávy: ")).Substring(11).Trim();
                // The server stores each delivered message in sent/<message id>.
                string sent = Path.Combine(m_server.WorkFolder, "sent", messageId);
                Assert.Equal(File.ReadAllBytes(attachment), File.ReadAllBytes(Path.Combine(sent, "žádost.pdf")));
                // The typed text arrives as TextovaPriloha.txt with its CRLF intact.
                Assert.Equal("Dobrý den,\r\nposílám žádost.", File.ReadAllText(Path.Combine(sent, "TextovaPriloha.txt")));
                // After a successful send, all four inputs are cleared.
                Assert.All(new[] { "tbRecipient", "tbAnnotation", "tbAttachment", "tbTextAttachment" }, name => Assert.Equal("", Text(form, name)));

                // A second message with no file picked again must not carry the first one's file.
                form.RecipientId = "plzeň";
                form.Annotation = "Druhá";
                seen = Click(form, "btnSend");
                // The confirmation comes first, then an error, and the failed send leaves the
                // typed values in place.
                Assert.Equal(2, seen.Count);
                Assert.Contains("Chyba při volání služby ISDS", seen[1]);
                Assert.Equal("plzeň", Text(form, "tbRecipient"));
                Assert.Equal("Druhá", Text(form, "tbAnnotation"));
            }
        }

        [Fact]
        public void TestEnvironment_CallsGoToIsdsTestUrl()
        {
            using (MainForm form = Open("/test", "/user:novak"))
            {
                LogIn(form, "Heslo123");
                // Gives the asynchronous reader time to move the server's latest output line into
                // Log.
                Thread.Sleep(300);
                lock (m_server.Log)
                {
                    // With /test, the last request the server logged went to a path under /test.
                    Assert.Contains("/test/DS/DsManage", m_server.Log.Last());
                }
            }
        }

        [Fact]
        public void ChooseAttachment_PickedFileLandsInAttachmentBox()
        {
            string attachment = Path.GetTempFileName();
            using (MainForm form = Open("/user:novak"))
            {
                LogIn(form, "Heslo123");
                Click(form, "btnSelectAttachment", dialog =>
                {
                    // Mono's own file dialog: type the name into its box and press its Open button.
                    var files = (FileDialog)Get<CommonDialog>(dialog, "owner");
                    ((Control)typeof(FileDialog).GetField("fileNameComboBox", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(files)).Text = attachment;
                    ((Button)typeof(FileDialog).GetField("openSaveButton", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(files)).PerformClick();
                    return DialogResult.OK;
                });
                Assert.Equal(attachment, Text(form, "tbAttachment"));
            }
        }

        [Fact]
        public void About_OpensAboutForm()
        {
            using (MainForm form = Open())
            {
                string version = null;
                Assert.StartsWith("AboutForm: ", Assert.Single(Click(form, "btnAbout", dialog =>
                {
                    version = Text(dialog, "lbVersion");
                    return DialogResult.OK;
                })));
                // The version label is read inside the callback, while the About dialog is still
                // open.
                Assert.Equal("Verze: 1.0.0.0", version);
            }
        }

        [Fact]
        public void Exit_ClosesTheWindow()
        {
            MainForm form = Open();
            Click(form, "btnExit");
            // No using here: the exit button is expected to close and dispose the form itself.
            Assert.True(form.IsDisposed);
        }
    }
}
