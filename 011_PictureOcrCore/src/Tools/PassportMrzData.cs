using System;


namespace PictureOcrCore.Tools
{
    /// <summary>
    /// 护照MRZ数据
    /// </summary>
    public class PassportMrzData
    {
        /// <summary>
        /// 文件类型 P P是 passaport 护昭
        /// </summary>
        public string DocumentType { get; set; }

        /// <summary>
        /// 国名码,中文就 CHN USA 
        /// </summary>
        public string CountryCode { get; set; }

        /// <summary>
        /// 国家
        /// </summary>
        public string CountryName { get; set; }

        /// <summary>
        /// 护照号码 唯一标识
        /// </summary>
        public string PassportNumber { get; set; }

        /// <summary>
        /// 国籍，可能同国家分开
        /// </summary>
        public string Nationality { get; set; }

        /// <summary>
        /// 国家
        /// </summary>
        public string NationalityName { get; set; }

        /// <summary>
        /// 生日
        /// </summary>
        public DateTime? BirthDate { get; set; }

        /// <summary>
        /// 性别 F M
        /// </summary>
        public string Gender { get; set; }

        /// <summary>
        /// 有效期至
        /// </summary>
        public DateTime? ExpiryDate { get; set; }

        /// <summary>
        /// Optional personal number with trailing fillers removed.
        /// </summary>
        public string PersonalNumber { get; set; }

        /// <summary>
        /// 持证人姓名(名 姓)
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// True only when the number, birth and expiry check digits all match.
        /// </summary>
        public bool IsValid { get; set; }
    }
}
