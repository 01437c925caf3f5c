using System.IO;

namespace WelreNex.Gov.Isds
{
    /// <summary>
    /// Příloha datové zprávy: soubor na disku a název, pod kterým ji uvidí příjemce.
    /// </summary>
    public class IsdsServiceAttachment
    {
        public string FileName { get; set; }
        public string FileDescription { get; set; }
    }

    /// <summary>
    /// Vytvoří přílohu s textem zprávy jako soubor .txt v kódování UTF-8.
    /// </summary>
    public class IsdsTextBodyAttachmentBuilder
    {
        private readonly string m_text;

        public IsdsTextBodyAttachmentBuilder(string text)
        {
            m_text = text;
        }

        public IsdsServiceAttachment Build()
        {
            string fileName = Path.GetTempFileName();
            File.WriteAllText(fileName, m_text);
            return new IsdsServiceAttachment { FileName = fileName, FileDescription = "TextovaPriloha.txt" };
        }
    }
}
