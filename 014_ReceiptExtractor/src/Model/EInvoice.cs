/*
 * Maps an XML electronic invoice onto plain classes that XmlSerializer fills by element name.
 * FromXmlFile opens the file, rejects DTDs, and returns the EInvoice root or null. The root splits
 * into a header with labels, the invoice data (seller, buyer, totals, line items, remark), a
 * seller authentication value and tax supervision details. Element names come from the XmlElement
 * attributes and are matched exactly, including a hyphenated total name that differs from its
 * property. XmlSerializer skips elements that have no mapped property, so extra content in a file
 * does not stop it from loading.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace ReceiptExtractor.Model
{
    /// <summary>
    /// The document's root must be an EInvoice element with no namespace. Any other root makes
    /// Deserialize throw, and FromXmlFile then returns null.
    /// </summary>
    [XmlRoot("EInvoice")]
    public class EInvoice
    {
        [XmlElement("Header")]
        public Header Header { get; set; }

        [XmlElement("EInvoiceData")]
        public EInvoiceData EInvoiceData { get; set; }

        [XmlElement("SellerAuthentication")]
        public SellerAuthentication SellerAuthentication { get; set; }

        [XmlElement("TaxSupervisionInfo")]
        public TaxSupervisionInfo TaxSupervisionInfo { get; set; }

        /// <summary>
        /// This returns null when the XML cannot be deserialized. An I/O error while opening the
        /// file is not caught; a read-only file or one another program holds open is read.
        /// </summary>
        public static EInvoice FromXmlFile(string xmlFilePath)
        {
            var serializer = new XmlSerializer(typeof(EInvoice));

            using (var reader = new FileStream(xmlFilePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            using (var xmlReader = XmlReader.Create(reader, new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null }))
            {
                try
                {
                    return (EInvoice)serializer.Deserialize(xmlReader)!;
                }
                catch (Exception ex)
                {
                    // The failure is only printed. The null return makes
                    // EInvoiceExtractor.ExtractXml keep a row that holds only the file name.
                    Console.WriteLine("XML反序列化失败，可能是格式不正确。" + ex.Message);
                    return null;
                }
            }
        }
    }

    public class Header
    {
        [XmlElement("EIid")]
        public string EIid { get; set; }

        [XmlElement("EInvoiceTag")]
        public string EInvoiceTag { get; set; }

        [XmlElement("Version")]
        public string Version { get; set; }

        [XmlElement("InherentLabel")]
        public InherentLabel InherentLabel { get; set; }

        [XmlElement("UndefinedLabel")]
        public UndefinedLabel UndefinedLabel { get; set; }
    }

    public class InherentLabel
    {
        [XmlElement("InIssuType")]
        public Label InIssuType { get; set; }

        [XmlElement("EInvoiceType")]
        public Label EInvoiceType { get; set; }

        [XmlElement("GeneralOrSpecialVAT")]
        public Label GeneralOrSpecialVAT { get; set; }

        [XmlElement("TaxpayerType")]
        public Label TaxpayerType { get; set; }
    }

    public class Label
    {
        [XmlElement("LabelType")]
        public string LabelType { get; set; }

        [XmlElement("LabelCode")]
        public string LabelCode { get; set; }

        [XmlElement("LabelName")]
        public string LabelName { get; set; }
    }

    public class UndefinedLabel
    {
        /// <summary>
        /// Without a wrapper attribute, each Label element that sits directly under UndefinedLabel
        /// becomes one entry of this list.
        /// </summary>
        [XmlElement("Label")]
        public List<Label> Labels { get; set; }
    }

    public class EInvoiceData
    {
        [XmlElement("SellerInformation")]
        public SellerInformation SellerInformation { get; set; }

        [XmlElement("BuyerInformation")]
        public BuyerInformation BuyerInformation { get; set; }

        [XmlElement("BasicInformation")]
        public BasicInformation BasicInformation { get; set; }

        /// <summary>
        /// Each IssuItemInformation element directly under EInvoiceData adds one item.
        /// EInvoiceExtractor joins the items' names and tax-included amounts into one cell.
        /// </summary>
        [XmlElement("IssuItemInformation")]
        public List<IssuItemInformation> IssuItemInformation { get; set; }

        /// <summary>
        /// Typed as object, so this element's content is not mapped to any class of this model.
        /// </summary>
        [XmlElement("SpecificInformation")]
        public object SpecificInformation { get; set; }

        [XmlElement("AdditionalInformation")]
        public AdditionalInformation AdditionalInformation { get; set; }
    }

    public class SellerInformation
    {
        [XmlElement("SellerIdNum")]
        public string SellerIdNum { get; set; }

        [XmlElement("SellerName")]
        public string SellerName { get; set; }

        [XmlElement("SellerAddr")]
        public string SellerAddr { get; set; }

        [XmlElement("SellerTelNum")]
        public string SellerTelNum { get; set; }

        [XmlElement("SellerBankName")]
        public string SellerBankName { get; set; }

        [XmlElement("SellerBankAccNum")]
        public string SellerBankAccNum { get; set; }
    }

    public class BuyerInformation
    {
        [XmlElement("BuyerIdNum")]
        public string BuyerIdNum { get; set; }

        [XmlElement("BuyerName")]
        public string BuyerName { get; set; }

        [XmlElement("BuyerAddr")]
        public string BuyerAddr { get; set; }

        [XmlElement("BuyerTelNum")]
        public string BuyerTelNum { get; set; }

        [XmlElement("BuyerBankName")]
        public string BuyerBankName { get; set; }

        [XmlElement("BuyerBankAccNum")]
        public string BuyerBankAccNum { get; set; }
    }

    /// <summary>
    /// The decimal properties need element text in XML decimal form. Text such as "1,234.00" makes
    /// deserialization fail and FromXmlFile return null. An absent element leaves the value at 0.
    /// </summary>
    public class BasicInformation
    {
        [XmlElement("TotalAmWithoutTax")]
        public decimal TotalAmWithoutTax { get; set; }

        [XmlElement("TotalTaxAm")]
        public decimal TotalTaxAm { get; set; }

        /// <summary>
        /// The hyphen in the element name cannot appear in a C# identifier, so the attribute
        /// carries the real name.
        /// </summary>
        [XmlElement("TotalTax-includedAmount")]
        public decimal TotalTaxIncludedAmount { get; set; }

        /// <summary>
        /// Kept as text exactly as written in the XML; nothing here checks it against the numeric
        /// total.
        /// </summary>
        [XmlElement("TotalTax-includedAmountInChinese")]
        public string TotalTaxIncludedAmountInChinese { get; set; }

        [XmlElement("Drawer")]
        public string Drawer { get; set; }

        [XmlElement("RequestTime")]
        public string RequestTime { get; set; }
    }

    public class IssuItemInformation
    {
        [XmlElement("ItemName")]
        public string ItemName { get; set; }

        [XmlElement("SpecMod")]
        public string SpecMod { get; set; }

        [XmlElement("MeaUnits")]
        public string MeaUnits { get; set; }

        [XmlElement("Quantity")]
        public decimal Quantity { get; set; }

        [XmlElement("UnPrice")]
        public decimal UnPrice { get; set; }

        [XmlElement("Amount")]
        public decimal Amount { get; set; }

        [XmlElement("TaxRate")]
        public decimal TaxRate { get; set; }

        [XmlElement("ComTaxAm")]
        public decimal ComTaxAm { get; set; }

        /// <summary>
        /// Element names are case-sensitive, so only this exact spelling fills the property read
        /// for each item's amount.
        /// </summary>
        [XmlElement("TotaltaxIncludedAmount")]
        public decimal TotaltaxIncludedAmount { get; set; }

        [XmlElement("TaxClassificationCode")]
        public string TaxClassificationCode { get; set; }
    }

    public class AdditionalInformation
    {
        [XmlElement("Remark")]
        public string Remark { get; set; }
    }

    public class SellerAuthentication
    {
        [XmlElement("AuthenticationMethods")]
        public string AuthenticationMethods { get; set; }
    }

    public class TaxSupervisionInfo
    {
        [XmlElement("InvoiceNumber")]
        public string InvoiceNumber { get; set; }

        /// <summary>
        /// Kept as a string, so its format passes unchanged into the 开票日期 column.
        /// </summary>
        [XmlElement("IssueTime")]
        public string IssueTime { get; set; }

        [XmlElement("TaxBureauCode")]
        public string TaxBureauCode { get; set; }

        [XmlElement("TaxBureauName")]
        public string TaxBureauName { get; set; }
    }
}
