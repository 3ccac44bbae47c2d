using System;
using System.IO.Compression;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using MelriNix.Classes;
using UglyToad.PdfPig;
using UglyToad.PdfPig.Content;

namespace Taldalin
{
    /// <summary>
    /// Keyword search in the text of PDF files (read with PdfPig) and Word DOCX files (the text runs
    /// of word/document.xml). Keywords are comma separated; with isOr one is enough, else all must occur.
    /// </summary>
    public class cls_PDF_reader
    {
        public bool SearchInPDF(string strPath, string strKeyword, bool isOr)
        {
            try
            {
                return Search(GetText_PDF(strPath), strKeyword, isOr);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public bool SearchInDocx(string strPath, string strKeyword, bool isOr)
        {
            try
            {
                return Search(GetText_Docx(strPath), strKeyword, isOr);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>The text of the pages of a PDF file.</summary>
        public string GetText_PDF(string strPath)
        {
            try
            {
                StringBuilder text = new StringBuilder();
                using (PdfDocument document = PdfDocument.Open(strPath))
                {
                    foreach (Page page in document.GetPages())
                    {
                        // page.Text runs the lines together; the words joined by spaces keep them apart.
                        text.AppendLine(string.Join(" ", page.GetWords().Select(word => word.Text)));
                    }
                }
                return text.ToString();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>The text of the paragraphs of a DOCX file, one line each.</summary>
        public string GetText_Docx(string strPath)
        {
            try
            {
                XNamespace w = "http://schemas.openxmlformats.org/wordprocessingml/2006/main";
                StringBuilder text = new StringBuilder();
                using (ZipArchive zip = ZipFile.OpenRead(strPath))
                {
                    ZipArchiveEntry entry = zip.GetEntry("word/document.xml");
                    using (System.IO.Stream s = entry.Open())
                    {
                        foreach (XElement paragraph in XDocument.Load(s).Descendants(w + "p"))
                        {
                            text.AppendLine(string.Concat(paragraph.Descendants(w + "t").Select(t => t.Value)));
                        }
                    }
                }
                return text.ToString();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        private static bool Search(string text, string strKeyword, bool isOr)
        {
            using (MiddleTire objMiddleTire = new MiddleTire())
            {
                return objMiddleTire.KeywordSearch_Regx(text, strKeyword, isOr);
            }
        }
    }
}
