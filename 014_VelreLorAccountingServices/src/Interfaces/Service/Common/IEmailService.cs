/*
 * Declares email operations: building a prefilled email, reading mail settings, the SMTP flag and
 * the default sender, and sending an email.
 */
using VelreLor.AccountingCore.DTO;

namespace VelreLor.AccountingServices.Interfaces.Service.Common
{
    public interface IEmailService
    {
        EmailDTO GetEmailPrefill(PrefillEmailDTO entity);
        EmailSettingsDTO GetMailSettings();
        bool GetUseSMTPSetting();
        string GetDefaultSenderEmail();
        void SendEmail(EmailDTO emailData);
    }
}
