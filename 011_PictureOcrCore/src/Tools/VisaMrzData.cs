using System;

namespace PictureOcrCore.Tools
{
    public class VisaMrzData
    {
        /// <summary>
        /// Two-letter code from the first two characters of MRZ line 1, with filler "&lt;" removed.
        /// </summary>
        public string DocumentType { get; set; }        // 必有 移民署签证 VO VISA| 行政院外交部领事署签证 VR VISA
        public string VisaCountryCode { get; set; }            // 签发国
        public string VisaCountryName { get; set; }            // 签发国
        public string Name { get; set; }        // 姓名
        public string VisaNumber { get; set; }  // 签证号
        public string PassportNationality { get; set; } // 护照国籍
        public string PassportNationalityName { get; set; } // 护照国籍
        public DateTime? BirthDate { get; set; }        // 生日
        public string Gender { get; set; }      // 性别
        public DateTime? ExpiryDate { get; set; }       // 失效日期
        public string PersonalNumber { get; set; }
        /// <summary>
        /// Parse never sets this field.
        /// </summary>
        public bool IsValid { get; set; }       // 是否成功解析
    }
}
