/*
 * Builds and sends plain-text emails over SMTP using mail settings read from the global settings
 * repository. GetEmailPrefill turns an entity reference into a draft EmailDTO, and only RFI
 * entities get recipients and a subject, looked up through the RFI and address-book contact
 * services. SendEmail validates an EmailDTO and reads the settings through GetMailSettings. It
 * then builds a MailMessage with recipients and attachments, where each attachment is downloaded
 * by GUID from either the local or the global attachment store. GetUseSMTPSetting reads the same
 * settings to report whether SMTP is turned on.
 */
using VelreLor.AccountingCore.DTO;
using Unity; using Unity.Resolution;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Mail;
using System.Text;
using VelreLor.AccountingCore.Interfaces.Repository_Interfaces;
using VelreLor.AccountingServices.Interfaces.Service.Common;
using VelreLor.AccountingServices.Interfaces.Service.AB;
using VelreLor.AccountingServices.Interfaces.Service.PJ;
using VelreLor.AccountingServices.Interfaces.Service.Common.Validator;
using VelreLor.AccountingServices.Interfaces.Services;
using VelreLor.AccountingCore.Entities;
using VelreLor.AcctgInfrastructure.Constants;
using Sage.Security;

namespace VelreLor.AccountingServices.Services.Common
{
    public class EmailService : IEmailService
    {
        /// <summary>
        /// Flag value stored in the mail settings: "SMTP Use TLS" and GetUseSMTPSetting match it
        /// case-sensitively, while "CC To Default" matches it ignoring case.
        /// </summary>
        private const string YesUseSMTP = "YES";
        private const string NoUseSMTP = "NO";
        private readonly IABContactService _ABContactService;
        private readonly IAttachmentSQLService _attachmentService;
        /// <summary>
        /// Second attachment service, resolved with useGlobalDatabase set to true; SendEmail uses
        /// it for GlobalAttachments and uses _attachmentService for Attachments.
        /// </summary>
        private readonly IAttachmentSQLService _attachmentGlobalService;
        private readonly IEmailServiceValidator _emailServiceValidator;
        private readonly IGlobalSettingsRepository _globalSettingsRepository;
        private readonly IPJRFIFullService _pjRFIFullService;

        public EmailService(IUnityContainer container)
        {
            if (container == null)
            {
                throw new ArgumentNullException(nameof(container));
            }
            _pjRFIFullService = container.Resolve<IPJRFIFullService>();
            _emailServiceValidator = container.Resolve<IEmailServiceValidator>();
            _globalSettingsRepository = container.Resolve<IGlobalSettingsRepository>();
            _ABContactService = container.Resolve<IABContactService>();
            // The two attachment services are resolved from the same interface and differ only in
            // the useGlobalDatabase constructor override, so GetAttachmentData can choose a store
            // with a bool.
            _attachmentGlobalService = container.Resolve<IAttachmentSQLService>(new ParameterOverride("useGlobalDatabase", true));
            _attachmentService = container.Resolve<IAttachmentSQLService>(
                    new ParameterOverride("useGlobalDatabase", false));
        }
        public string GetDefaultSenderEmail()
        {
            return String.Empty;
        }
        /// <summary>
        /// Throws ArgumentException with the validator messages joined by "\n" before any lookup.
        /// An entity type other than "RFI" falls through the switch and returns a DTO with only
        /// From set, leaving Subject, Body, To and Cc unset.
        /// </summary>
        public EmailDTO GetEmailPrefill(PrefillEmailDTO entity)
        {
            var errorMessages = _emailServiceValidator.ValidateEmailEntity(entity);
            if (errorMessages.Any())
            {
                throw new ArgumentException(string.Join("\n", errorMessages));
            }
            var emailDTO = new EmailDTO
            {
                From = GetDefaultSenderEmail(),
            };

            switch (entity.EntityType)
            {
                case "RFI":
                    // From here the DTO takes the RFI subject, an empty body, and To and Cc lists
                    // built from the RFI's contacts.
                    var fullRFIEntity = _pjRFIFullService.GetFullRFIEntity(entity.EntityId);
                    var toList = new List<string>();
                    var ccList = new List<string>();

                   
                    emailDTO.Subject = fullRFIEntity.PJRFI.Subject;
                    emailDTO.Body = string.Empty;

                    //Logic to generate prefill to/cc of RFI email is like below:
                    //1) If RFI was in "Draft" mode, populate email TO field with RFI's TO field contact's email and populate email CC field with RFI's CC contacts emails.
                    //2) If RFI is at "Answer" status, populate email To field with all email address for contacts in RFI's forwardedTo field. Keep email CC empty.
                    if (!String.IsNullOrEmpty(fullRFIEntity.PJRFI.Answer))
                    {
                        // An answered RFI sends To every forwarded-to contact that resolves to an
                        // address, and Cc stays empty. Contacts without an address give null and
                        // are filtered out, so three forwarded contacts with one missing produce
                        // two To entries.
                        toList.AddRange(fullRFIEntity.ForwardedToContacts.Select(this.GetEmailAddressForRFIContact).Where(emailAddress => emailAddress != null));
                    }
                    else
                    {
                        // A draft RFI with a To contact that has no resolvable address ends up
                        // with an empty To list, but the CC contacts are still added.
                        var toEmailAddress = GetEmailAddressForRFIContact(fullRFIEntity.ToContact);
                        if (toEmailAddress != null)
                        {
                            toList.Add(toEmailAddress);
                        }
                        ccList.AddRange(fullRFIEntity.CCContacts.Select(this.GetEmailAddressForRFIContact).Where(emailAddress => emailAddress != null));
                    }

                    emailDTO.To = toList;
                    emailDTO.Cc = ccList;
                   break;
            }
            return emailDTO;
        }

        
        /// <summary>
        /// Each raw setting has trailing backslashes stripped before use. Port and TLS are read
        /// only when "Use SMTP" is non-empty, and an empty "Use SMTP" becomes "NO". For example, a
        /// port stored as "587\" becomes "587" and is parsed as 587 with the invariant culture,
        /// while a non-numeric port throws FormatException from Convert.ToInt32.
        /// </summary>
        public EmailSettingsDTO GetMailSettings()
        {
            var emailSettings = new EmailSettingsDTO()
            {
                UseSMTP = _globalSettingsRepository.GetValue("Mail Settings", "Use SMTP").TrimEnd('\\'),
                DefaultSenderEmail = GetDefaultSenderEmail()
            };

            if (string.IsNullOrEmpty(emailSettings.UseSMTP))
            {
                emailSettings.UseSMTP = NoUseSMTP;
            }
            else
            {
                var port = _globalSettingsRepository.GetValue("Mail Settings", "Port").TrimEnd('\\');
                if (!string.IsNullOrWhiteSpace(port))
                {
                    emailSettings.Port = Convert.ToInt32(port, CultureInfo.InvariantCulture);
                }
                var useTls = _globalSettingsRepository.GetValue("Mail Settings", "SMTP Use TLS").TrimEnd('\\');
                // TLS is on only for an exact, case-sensitive "YES", so "yes" or "Yes" turns it
                // off.
                emailSettings.UseTls = (YesUseSMTP == useTls);
            }
            emailSettings.CcToDefault = _globalSettingsRepository.GetValue("Mail Settings", "CC To Default").TrimEnd('\\');
            emailSettings.SMTPServer = _globalSettingsRepository.GetValue("Mail Settings", "SMTP Server").TrimEnd('\\');
            emailSettings.AccountName = _globalSettingsRepository.GetValue("Mail Settings", "SMTP Account Name").TrimEnd('\\');
            emailSettings.AccountPassword = _globalSettingsRepository.GetValue("Mail Settings", "SMTP Account Password").TrimEnd('\\');
            return emailSettings;
        }

        /// <summary>
        /// Get whether SMTP is used
        /// </summary>
        public bool GetUseSMTPSetting()
        {
            // Returns true only when "Use SMTP" is exactly "YES". A missing value is mapped to
            // "NO" by GetMailSettings and so gives false.
            var mailSetting = GetMailSettings();
            return !(mailSetting.UseSMTP == YesUseSMTP) ? false : true;
        }
        public void SendEmail(EmailDTO emailData)
        {
            // Validation errors are joined with "\r\n" here, unlike the "\n" used in
            // GetEmailPrefill.
            var errorMessages = _emailServiceValidator.ValidateEmailData(emailData);
            if (errorMessages.Any())
            {
                throw new ArgumentException(string.Join("\r\n", errorMessages));
            }
            var settings = GetMailSettings();
            // The client is built with the configured server, port and TLS flag; when Port was not
            // read, it keeps the DTO's default value.
            var client = new SmtpClient(settings.SMTPServer, settings.Port) {EnableSsl = settings.UseTls};
            using (MailMessage message = new MailMessage())
            {
                // A blank From on the request falls back to the settings' default sender address.
                if (string.IsNullOrWhiteSpace(emailData.From))
                {
                    message.From = new MailAddress(settings.DefaultSenderEmail);
                }
                else
                {
                    message.From = new MailAddress(emailData.From);
                }
                // A stored password is passed through StringEncoder.DecodeKey before being used
                // with the account name. With no password, the client sends with the process's
                // default credentials instead.
                if (!string.IsNullOrWhiteSpace(settings.AccountPassword))
                {
                    string pwd = StringEncoder.DecodeKey(settings.AccountPassword);
                    client.UseDefaultCredentials = false;
                    client.Credentials = new NetworkCredential(settings.AccountName, pwd);
                }
                else
                {
                    client.UseDefaultCredentials = true;
                }

                client.DeliveryMethod = SmtpDeliveryMethod.Network;

                if (emailData.To.Any())
                {
                    foreach (var toEmail in emailData.To)
                        message.To.Add(toEmail);
                }

                if (emailData.Cc.Any())
                {
                    foreach (var ccEmail in emailData.Cc)
                        message.CC.Add(ccEmail);
                }

                // The address added to CC is whatever message.From was set to above, so it is the
                // caller's From when one was supplied. The comparison ignores case, so "yes" also
                // turns this on.
                if (string.Equals(settings.CcToDefault, YesUseSMTP, StringComparison.CurrentCultureIgnoreCase))
                {
                    // Add the default sender email to Cc
                    message.CC.Add(message.From);
                }
                message.Body = emailData.Body;
                message.BodyEncoding = System.Text.Encoding.UTF8;
                // The body is always sent as plain text in UTF-8, with the subject also encoded in
                // UTF-8.
                message.IsBodyHtml = false;
                message.Subject = emailData.Subject;
                message.SubjectEncoding = System.Text.Encoding.UTF8;

                // Attachment is added below.
                if (emailData.Attachments != null && emailData.Attachments.Any())
                {
                    // Each entry is a GUID string. Guid.Parse throws FormatException on a
                    // malformed entry, and that exception stops the send.
                    foreach (var attachmentGuid in emailData.Attachments)
                    {
                        var attachment = this.GetAttachmentData(Guid.Parse(attachmentGuid), false);
                        // Contents are wrapped in a MemoryStream under the stored name; disposing
                        // the MailMessage at the end of the using block also disposes its
                        // attachments.
                        Attachment data = new Attachment(new MemoryStream(attachment.Contents), attachment.Name);
                        message.Attachments.Add(data);
                    }
                }
                if (emailData.GlobalAttachments != null && emailData.GlobalAttachments.Any())
                {
                    foreach (var attachmentGuid in emailData.GlobalAttachments)
                    {
                        var attachment = this.GetAttachmentData(Guid.Parse(attachmentGuid), true);
                        Attachment data = new Attachment(new MemoryStream(attachment.Contents), attachment.Name);
                        message.Attachments.Add(data);
                    }
                }
                // Send EMail
                client.Send(message);
            }
        }

        /// <summary>
        /// Picks the global or the local attachment service by the flag and downloads the
        /// attachment by id, passing false as the second argument in both cases.
        /// </summary>
        private Sage.SQL.Common.Attachment GetAttachmentData(Guid attachmentId, bool useGlobal)
        {
            if (!useGlobal)
            {
                return _attachmentService.DownloadAttachment(attachmentId, false);
            }

            return _attachmentGlobalService.DownloadAttachment(attachmentId, false);
        }

        /// <summary>
        /// Returns null when the contact, its address-book link or the looked-up contact is
        /// missing. For a company-type contact the company email wins, and an empty company email
        /// falls through to the person email. Any other contact type uses only the person email.
        /// </summary>
        private string GetEmailAddressForRFIContact(PJContact pjContact)
        {
            if (pjContact?.ABContact != null)
            {
                var fullContactEntity = this._ABContactService.Get(pjContact.ABContact?.Contact_ID);
                if (fullContactEntity != null)
                {
                    //Get Email Address.Return null if company/person type does not have any email address.
                    if (pjContact.ABContact.Type == (short)ABConstants.ContactTypeEnum.Company)
                    {
                        if (!string.IsNullOrEmpty(fullContactEntity.ABCompany?.Email_Address))
                        {
                            return fullContactEntity.ABCompany.Email_Address;
                        }
                    }
                    if (!string.IsNullOrEmpty(fullContactEntity.ABPerson?.Email_Address))
                    {
                        return fullContactEntity.ABPerson.Email_Address;
                    }
                }
            }
            return null;
        }
    }
}
