using System.Collections.Generic;

namespace WelreNex.Gov.Isds
{
    /// <summary>
    /// Společný základ odpovědí: stav ISDS a popis chyby (chyba nastává i u stavového kódu, který nezačíná "0").
    /// </summary>
    public abstract class IsdsServiceResponse
    {
        public string ErrorMessage { get; set; }
        public string ErrorDescription { get; set; }
        public string StatusCode { get; set; }
        public string StatusMessage { get; set; }
    }

    public class IsdsServiceCheckLoginResponse : IsdsServiceResponse
    {
        public string OwnerFirstName { get; set; } = "";
        public string OwnerMiddleName { get; set; } = "";
        public string OwnerLastName { get; set; } = "";
        public string OwnerFirmName { get; set; } = "";
    }

    public class IsdsServiceSearchResponse : IsdsServiceResponse
    {
        public List<IsdsSearchItemResponse> Items { get; } = new List<IsdsSearchItemResponse>();
    }

    public class IsdsSearchItemResponse
    {
        public string Id { get; set; }
        public string Name { get; set; }
        public string Address { get; set; }
        public string Ico { get; set; }
        public string Type { get; set; }
    }

    public class IsdsServiceCreateMessageResponse : IsdsServiceResponse
    {
        public string MessageId { get; set; }
    }
}
