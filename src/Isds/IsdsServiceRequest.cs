using System.Collections.Generic;

namespace WelreNex.Gov.Isds
{
    /// <summary>
    /// Společný základ požadavků: přihlašovací údaje a volba prostředí (produkční / testovací).
    /// </summary>
    public abstract class IsdsServiceRequest
    {
        protected IsdsServiceRequest(bool isTestEnvironment)
        {
            IsTestEnvironment = isTestEnvironment;
        }

        public bool IsTestEnvironment { get; }
        public string UserName { get; set; }
        public string UserPassword { get; set; }
    }

    public class IsdsServiceCheckLoginRequest : IsdsServiceRequest
    {
        public IsdsServiceCheckLoginRequest(bool isTestEnvironment) : base(isTestEnvironment)
        {
        }
    }

    public class IsdsServiceSearchRequest : IsdsServiceRequest
    {
        public IsdsServiceSearchRequest(bool isTestEnvironment) : base(isTestEnvironment)
        {
        }

        public string SearchText { get; set; }
    }

    public class IsdsServiceCreateMessageRequest : IsdsServiceRequest
    {
        public IsdsServiceCreateMessageRequest(bool isTestEnvironment) : base(isTestEnvironment)
        {
        }

        public string RecipientId { get; set; }
        public string Annotation { get; set; }
        public string SenderRefNumber { get; set; }
        public string SenderIdent { get; set; }
        public string RecipientRefNumber { get; set; }
        public string RecipientIdent { get; set; }
        public List<IsdsServiceAttachment> Attachments { get; } = new List<IsdsServiceAttachment>();

        public void AddAttachment(IsdsServiceAttachment attachment)
        {
            Attachments.Add(attachment);
        }
    }
}
