/*
 * Tests the email service: a real send to an SMTP responder on a loopback socket, whose captured
 * lines are parsed back into a MIME message with MimeKit, the prefill of an RFI mail from its
 * contacts, and the refusal of a mail with no recipient. The send test starts the listener first,
 * because the GLOBAL mail settings need its port, and starts Receive on a task before SendEmail,
 * which blocks while talking to it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using MimeKit;
using Sage.SQL.Common;
using Shared.Tests;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Models;
using VelreLor.AccountingServices.Common;
using VelreLor.AccountingServices.Interfaces.Service.Common;
using VelreLor.AccountingServices.Interfaces.Service.PJ;
using VelreLor.AccountingServices.Interfaces.Services;
using Xunit;

namespace Tests014.Common
{
    /// <summary>
    /// The email service: a send through the SMTP server of the GLOBAL mail settings, and the validator.
    /// </summary>
    public class EmailServiceTests
    {
        [Fact]
        public void A_mail_with_two_recipients_a_cc_and_an_attachment_reaches_the_SMTP_server_once()
        {
            // Port 0 lets the system pick a free port, which is read back into the Port setting
            // below.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            using (var company = new Company())
            {
                // The account password is stored base64 encoded; the AUTH line asserted below
                // shows it sent in its decoded form.
                CompanyFolder.AddRows(Directory.CreateDirectory(Path.Combine(company.Folder, "GLOBAL")).FullName, "GLB_COMMON_GLOBAL_SETTING", new[] { "Section", "Name", "Value" },
                    new object[] { "Mail Settings", "Use SMTP", "YES" },
                    new object[] { "Mail Settings", "SMTP Server", "localhost" },
                    new object[] { "Mail Settings", "Port", ((IPEndPoint)listener.LocalEndpoint).Port.ToString() },
                    new object[] { "Mail Settings", "SMTP Account Name", "office@example.com" },
                    new object[] { "Mail Settings", "SMTP Account Password", Convert.ToBase64String(Encoding.UTF8.GetBytes("secret")) });
                string file = Path.Combine(company.Folder, "note.txt");
                File.WriteAllText(file, "Site note");
                AttachmentDTO note = company.Get<IAttachmentSQLService>().UploadAttachment(new AttachmentUpload { FileName = "note.txt", LocalFileName = file, Metadata = new MetaData[0] });
                // The responder has to be listening before SendEmail connects, so it runs on its
                // own task.
                Task<List<string>> session = Task.Run(() => Receive(listener));

                company.Get<IEmailService>().SendEmail(new EmailDTO
                {
                    From = "office@example.com",
                    To = new List<string> { "ann@example.com", "bob@example.com" },
                    Cc = new List<string> { "cid@example.com" },
                    Subject = "RFI 7",
                    Body = "Please answer.",
                    Attachments = new List<string> { note.Id.ToString() },
                });

                // Result waits until the client sends QUIT or closes the connection.
                List<string> lines = session.Result;
                listener.Stop();
                // The PLAIN mechanism sends an empty authorization name, the account name and the
                // password, each preceded by a NUL byte, as one base64 string.
                Assert.Contains("AUTH PLAIN " + Convert.ToBase64String(Encoding.UTF8.GetBytes("\0office@example.com\0secret")), lines);
                // The message is the lines between the DATA command and the lone dot that ends it,
                // joined again with CRLF.
                string data = string.Join("\r\n", lines.SkipWhile(l => l != "DATA").Skip(1).TakeWhile(l => l != "."));
                MimeMessage sent = MimeMessage.Load(new MemoryStream(Encoding.UTF8.GetBytes(data)));
                Assert.Equal(new[] { "ann@example.com", "bob@example.com" }, sent.To.Mailboxes.Select(m => m.Address));
                Assert.Equal("cid@example.com", sent.Cc.Mailboxes.Single().Address);
                Assert.Equal("RFI 7", sent.Subject);
                // The text body may start with a byte order mark, which is trimmed before the
                // compare.
                Assert.Equal("Please answer.", sent.TextBody.TrimStart('\uFEFF'));
                var attachment = (MimePart)sent.Attachments.Single();
                var contents = new MemoryStream();
                attachment.Content.DecodeTo(contents);
                Assert.Equal("note.txt", attachment.FileName);
                Assert.Equal("Site note", Encoding.UTF8.GetString(contents.ToArray()));
            }
        }

        [Fact]
        public void An_RFI_mail_is_prefilled_with_its_company_contact_s_address_and_its_person_contact_s_own_address()
        {
            using (var company = new Company())
            {
                const string acme = "A1B2C3D4-0000-0000-0000-000000000009", pat = "A1B2C3D4-0000-0000-0000-000000000008";
                PJCompany.Seed(company);
                PJCompany.Add(company, "ABM_MASTER_CONTACT", new[] { "CTID", "CTNAME", "CTTYPE" }, acme, "Acme", (short)1);
                PJCompany.Add(company, "ABM_MASTER_COMPANY", new[] { "CCTID", "CNAME", "CEMAIL" }, acme, "Acme", "office@acme.com");
                PJCompany.Add(company, "ABM_MASTER_CONTACT", new[] { "CTID", "CTNAME", "CTTYPE" }, pat, "Pat", (short)2);
                PJCompany.Add(company, "ABM_MASTER_PERSON", new[] { "PCTID", "PNAME", "PEMAIL" }, pat, "Pat", "pat@acme.com");
                double rfi = company.Get<IPJRFIFullService>().Save(new PJRFISave
                {
                    PJRFI = new PJRFI { Job_Index = 1, Number = "1", Subject = "Door hardware", Date = new DateTime(2026, 12, 1) },
                    ToContact = new PJContact { ABContact = new ABContact { Contact_ID = acme, PrimaryKey = new ABContactKey { Contact_ID = acme } } },
                    CCContacts = new[] { new PJContact { ABContact = new ABContact { Contact_ID = pat, PrimaryKey = new ABContactKey { Contact_ID = pat } } } },
                }, true).PJRFI.RFI_Index;

                EmailDTO mail = company.Get<IEmailService>().GetEmailPrefill(new PrefillEmailDTO { EntityType = "RFI", EntityId = rfi });

                // The To address comes from the company contact's company record and the Cc
                // address from the person contact's own person record.
                Assert.Equal(new[] { "office@acme.com" }, mail.To);
                Assert.Equal(new[] { "pat@acme.com" }, mail.Cc);
            }
        }

        [Fact]
        public void A_mail_with_no_recipient_is_refused()
        {
            using (var company = new Company())
            {
                var email = new EmailDTO { Subject = "RFI 7", To = new List<string>(), Cc = new List<string>() };

                // With both To and Cc empty, SendEmail throws an ArgumentException whose message
                // names the two address fields.
                Assert.Contains("To Address and Cc Address", Assert.Throws<ArgumentException>(() => company.Get<IEmailService>().SendEmail(email)).Message);
            }
        }

        /// <summary>
        /// Answers one SMTP session on the loopback listener (netDumbster drops under Mono any message with an
        /// attachment) and returns the lines the client sent.
        /// </summary>
        private static List<string> Receive(TcpListener listener)
        {
            var lines = new List<string>();
            using (TcpClient client = listener.AcceptTcpClient())
            using (var reader = new StreamReader(client.GetStream()))
            using (var writer = new StreamWriter(client.GetStream()) { AutoFlush = true, NewLine = "\r\n" })
            {
                writer.WriteLine("220 localhost");
                // True while message content is being read, so those lines get no reply.
                bool data = false;
                // The loop ends on QUIT or a closed stream; QUIT itself is not recorded.
                for (string line = reader.ReadLine(); line != null && line != "QUIT"; line = reader.ReadLine())
                {
                    lines.Add(line);
                    // During DATA only the closing dot is answered; that dot also sets data back
                    // to false.
                    if (!data || line == ".")
                    {
                        data = line == "DATA";
                        // The EHLO reply advertises AUTH PLAIN so the client logs in with that
                        // mechanism; DATA gets 354, AUTH gets 235 and every other command 250.
                        writer.WriteLine(data ? "354 Go on" : line.StartsWith("EHLO") ? "250-localhost\r\n250 AUTH PLAIN" : line.StartsWith("AUTH") ? "235 OK" : "250 OK");
                    }
                }

                writer.WriteLine("221 Bye");
            }

            return lines;
        }
    }
}
