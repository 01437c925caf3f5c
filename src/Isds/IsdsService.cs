using System;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Web;
using System.Xml.Linq;

namespace WelreNex.Gov.Isds
{
    /// <summary>
    /// Klient webové služby ISDS (SOAP 1.1, HTTP Basic). Chyby vrací v odpovědi, nevyhazuje je.
    /// </summary>
    public class IsdsService
    {
        private static readonly XNamespace SoapNs = "http://schemas.xmlsoap.org/soap/envelope/";
        private static readonly XNamespace IsdsNs = "http://isds.czechpoint.cz/v20";
        private const int SearchPageSize = 100;

        #region OPERACE
        public IsdsServiceCheckLoginResponse CheckLogin(IsdsServiceCheckLoginRequest request)
        {
            var response = new IsdsServiceCheckLoginResponse();
            XElement owner = Call(request, "DsManage", () => new XElement(IsdsNs + "GetOwnerInfoFromLogin", new XElement(IsdsNs + "dbDummy")),
                                  "db", response)?.Element(IsdsNs + "dbOwnerInfo");
            response.OwnerFirstName = Value(owner, "pnFirstName");
            response.OwnerMiddleName = Value(owner, "pnMiddleName");
            response.OwnerLastName = Value(owner, "pnLastName");
            response.OwnerFirmName = Value(owner, "firmName");
            return response;
        }

        public IsdsServiceSearchResponse Search(IsdsServiceSearchRequest request)
        {
            var response = new IsdsServiceSearchResponse();
            XElement result = Call(request, "df", () => new XElement(IsdsNs + "ISDSSearch2",
                                                                      new XElement(IsdsNs + "searchText", request.SearchText),
                                                                      new XElement(IsdsNs + "searchType", "GENERAL"),
                                                                      new XElement(IsdsNs + "searchScope", "ALL"),
                                                                      new XElement(IsdsNs + "page", 0),
                                                                      new XElement(IsdsNs + "pageSize", SearchPageSize),
                                                                      new XElement(IsdsNs + "highlighting", false)),
                                   "db", response);
            if (result?.Element(IsdsNs + "dbResults") != null)
            {
                response.Items.AddRange(result.Element(IsdsNs + "dbResults").Elements(IsdsNs + "dbResult").Select(
                    item => new IsdsSearchItemResponse
                        {
                            Id = Value(item, "dbID"),
                            Type = Value(item, "dbType"),
                            Name = Value(item, "dbName"),
                            Address = Value(item, "dbAddress"),
                            Ico = Value(item, "dbICO"),
                        }));
            }
            return response;
        }

        public IsdsServiceCreateMessageResponse CreateMessage(IsdsServiceCreateMessageRequest request)
        {
            var response = new IsdsServiceCreateMessageResponse();
            // Soubory se čtou až uvnitř volání, takže nečitelná příloha skončí chybou v odpovědi.
            XElement result = Call(request, "dz", () => new XElement(IsdsNs + "CreateMessage",
                                                                      new XElement(IsdsNs + "dmEnvelope",
                                                                                   Attribute("dbIDRecipient", request.RecipientId),
                                                                                   Attribute("dmAnnotation", request.Annotation),
                                                                                   Attribute("dmSenderRefNumber", request.SenderRefNumber),
                                                                                   Attribute("dmSenderIdent", request.SenderIdent),
                                                                                   Attribute("dmRecipientRefNumber", request.RecipientRefNumber),
                                                                                   Attribute("dmRecipientIdent", request.RecipientIdent)),
                                                                      new XElement(IsdsNs + "dmFiles", request.Attachments.Select(
                                                                          (attachment, index) => new XElement(IsdsNs + "dmFile",
                                                                              new XAttribute("dmMimeType", MimeMapping.GetMimeMapping(attachment.FileDescription)),
                                                                              new XAttribute("dmFileMetaType", index == 0 ? "main" : "enclosure"),
                                                                              new XAttribute("dmFileDescr", attachment.FileDescription),
                                                                              new XElement(IsdsNs + "dmEncodedContent", Convert.ToBase64String(File.ReadAllBytes(attachment.FileName))))).ToList())),
                                   "dm", response);
            response.MessageId = Value(result, "dmID");
            return response;
        }
        #endregion

        /// <summary>
        /// Odešle SOAP požadavek na službu ISDS a vrátí element odpovědi operace; stav (dbStatus / dmStatus podle
        /// prefixu) a chyby zapíše do response. Při selhání volání vrátí null.
        /// </summary>
        private static XElement Call(IsdsServiceRequest request, string service, Func<XElement> createBody, string statusPrefix, IsdsServiceResponse response)
        {
            try
            {
                byte[] data = Encoding.UTF8.GetBytes(new XElement(SoapNs + "Envelope", new XElement(SoapNs + "Body", createBody())).ToString(SaveOptions.DisableFormatting));
                string baseUrl = ConfigurationManager.AppSettings[request.IsTestEnvironment ? "IsdsTestUrl" : "IsdsUrl"];
                var webRequest = (HttpWebRequest)WebRequest.Create(baseUrl + service);
                webRequest.Method = "POST";
                webRequest.ContentType = "text/xml; charset=utf-8";
                webRequest.Headers["SOAPAction"] = "\"\"";
                webRequest.Headers[HttpRequestHeader.Authorization] = "Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes(request.UserName + ":" + request.UserPassword));
                using (Stream stream = webRequest.GetRequestStream())
                {
                    stream.Write(data, 0, data.Length);
                }

                XElement result;
                using (WebResponse webResponse = webRequest.GetResponse())
                using (Stream stream = webResponse.GetResponseStream())
                {
                    result = XDocument.Load(stream).Root.Element(SoapNs + "Body").Elements().First();
                }

                XElement status = result.Element(IsdsNs + statusPrefix + "Status");
                response.StatusCode = Value(status, statusPrefix + "StatusCode");
                response.StatusMessage = Value(status, statusPrefix + "StatusMessage");
                if (!response.StatusCode.StartsWith("0"))
                {
                    response.ErrorMessage = "Služba ISDS požadavek nevykonala";
                }
                return result;
            }
            catch (WebException ex) when (ex.Response is HttpWebResponse httpResponse)
            {
                response.ErrorMessage = "Chyba při komunikaci se službou ISDS";
                response.ErrorDescription = (int)httpResponse.StatusCode + ": " + httpResponse.StatusDescription;
            }
            catch (Exception ex)
            {
                response.ErrorMessage = "Chyba při volání služby ISDS";
                response.ErrorDescription = ex.Message;
            }
            return null;
        }

        private static string Value(XElement parent, string name)
        {
            return parent?.Element(IsdsNs + name)?.Value ?? "";
        }

        private static XAttribute Attribute(string name, string value)
        {
            return string.IsNullOrEmpty(value) ? null : new XAttribute(name, value);
        }
    }
}
