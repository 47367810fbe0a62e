/*
 * Holds one program's fixed identity, version and licensing settings, and exposes licensing checks
 * as replaceable delegates. The constructor reads the version from the entry assembly. It then
 * installs delegates that choose a helper by BindType: RegisterUtils2 for Machine, RegisterUtils3
 * for Usb, and RegisterUtils for every other value. These delegates read BindType, NeedBuy and
 * SoftwareNameEn only when they are called, so setting those properties after construction still
 * changes the result. Derived properties such as DisplayTitle call IsRegistered each time they are
 * read.
 */
using Fenratra.Core.Utils;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;

namespace DranoNiaCommon.Models
{
    /// <summary>
    /// 软件信息。这个信息的特点是：硬编码在程序集里面，无法被修改。
    /// 这样做的目的是为了防止别人用 反编译 工具修改配置中的信息！
    /// </summary>
    public class SoftwareInfo
    {
        /// <summary>
        /// 工作室信息
        /// </summary>
        public string StudioName { get => "ObdevikStudio"; }

        /// <summary>
        /// 作者
        /// </summary>
        public string Author { get; set; } = Utils.StudioInfo.Author;

        /// <summary>
        /// 软件名称（中文）
        /// </summary>
        public string SoftwareNameCn { get; set; } = string.Empty;

        /// <summary>
        /// 软件名称（英文）
        /// </summary>
        public string SoftwareNameEn { get; set; } = string.Empty;

        /// <summary>
        /// 版权信息
        /// </summary>
        public string Copyright { get; set; } = Utils.StudioInfo.Copyright;

        /// <summary>
        /// 软件的简要版权信息（显示在底部的那种）
        /// </summary>
        public string CopyrightShort { get; set; } = "Copyright © quadanex";

        /// <summary>
        /// Starts empty, as do HomePage and HelpPage.
        /// </summary>
        public string PrivacyPolicyUrl { get; set; } = string.Empty;

        /// <summary>
        /// 是否需要购买
        /// </summary>
        public bool NeedBuy { get; set; }

        /// <summary>
        /// 购买二维码
        /// </summary>
        public Image BuyQrCode { get; set; }

        /// <summary>
        /// 是否显示捐助功能
        /// </summary>
        public bool ShowDonate { get; set; } = false;

        /// <summary>
        /// 构建注册信息
        /// </summary>
        public Func<string> BuildRegisterInfoInAboutForm { get; set; } = () => string.Empty;

        /// <summary>
        /// 大版本号
        /// </summary>
        public int BigVersion { get; set; }

        /// <summary>
        /// 小版本号
        /// </summary>
        public string SmallVersion { get; set; }

        /// <summary>
        /// 完整版本号
        /// </summary>
        public string FullVersion { get => $"{BigVersion}.{SmallVersion}"; }

        /// <summary>
        /// 主页
        /// </summary>
        public string HomePage { get; set; } = string.Empty;
        /// <summary>
        /// 帮助页面
        /// </summary>
        public string HelpPage { get; set; } = string.Empty;


        /// <summary>
        /// 是否已经注册
        /// </summary>
        public Func<bool> IsRegistered { get; set; }
        /// <summary>
        /// Takes a registration code and returns whether registration succeeded.
        /// </summary>
        public Func<string, bool> Register { get; set; }

        /// <summary>
        /// The default accepts every code, but the constructor always replaces it with a check that
        /// depends on BindType.
        /// </summary>
        internal Func<string, bool> ValidateRegisterCode { get; set; } = code => true;


        /// <summary>
        /// 是否可以使用
        /// </summary>
        public Func<bool> CanUse { get; set; }
        /// <summary>
        /// The constructor never assigns this, so it stays null unless a caller sets it, and must
        /// be null-checked before it is invoked.
        /// </summary>
        public Action OnRegistered { get; set; }

        /// <summary>
        /// 绑定方式
        /// </summary>
        public BindType BindType { get; set; }
        /// <summary>
        /// 软件未注册时，给用户的提示
        /// </summary>
        public string UnRegisterTips { get; set; } = "软件未注册，目前为试用版。";

        /// <summary>
        /// 注册码集合
        /// </summary>
        public string[] Codes { get; private set; } = new string[0];


        /// <summary>
        /// 免费使用天数
        /// </summary>
        public int FreeUseDays { get; set; } = 7;

        /// <summary>
        /// 免费打开数量
        /// </summary>
        public int FreeUseCount { get; set; } = 100;

        /// <summary>
        /// 下载地址列表，之所以用List而不是Dictionary，是因为Dictionary需要使用方给定Key
        /// 而List只需要使用方放入数据即可，更方便
        /// </summary>
        public List<KeyValuePair<string, string>> DownloadUrls { get; set; } = new();

        /// <summary>
        /// 构造函数，自动从程序集中获取版本号
        /// </summary>
        public SoftwareInfo()
        {
            // Any exception from the version lookup is caught, and the version falls back to
            // 1.0.0.
            try
            {
                var version = VersionUtils.GetEntryAssemblyVersion();
                BigVersion = version.Major;
                SmallVersion = $"{version.Minor}.{version.Build}";
            }
            catch
            {
                BigVersion = 1;
                SmallVersion = "0.0";
            }


            // The switch runs on every call, so a later change to BindType switches which helper
            // answers.
            IsRegistered = () =>
            {
                switch (BindType)
                {
                    case BindType.Machine: return Utils.RegisterUtils2.IsRegistered(this);
                    case BindType.Usb: return Utils.RegisterUtils3.IsRegistered(this);
                    // This branch is keyed only by the English name, so two programs with the same
                    // SoftwareNameEn share one registration state.
                    default: return Utils.RegisterUtils.IsRegistered(SoftwareNameEn);
                }
            };

            Register = code =>
            {
                if (BindType == BindType.Machine)
                {
                    // BigVersion is passed in, so the key is checked against the current major
                    // version.
                    return Utils.RegisterUtils2.CheckRegisterKey(this, BigVersion, code, true);
                }
                else if (BindType == BindType.Usb)
                {
                    return Utils.RegisterUtils3.CheckRegisterKey(this, BigVersion, code, true);
                }
                else
                {
                    // This branch ignores the code entirely and always reports success.
                    Utils.RegisterUtils.Register(SoftwareNameEn);
                    return true;
                }
            };

            CanUse = () =>
            {
                // Free programs can always be used, whatever the registration state.
                if (!NeedBuy)
                {
                    return true;
                }
                else
                {
                    switch (BindType)
                    {
                        case BindType.Machine: return Utils.RegisterUtils2.CanUse(this);
                        case BindType.Usb: return Utils.RegisterUtils3.CanUse(this);
                        // Only this branch uses FreeUseDays. FreeUseCount is not read anywhere in
                        // this class.
                        default: return Utils.RegisterUtils.CanUse(SoftwareNameEn, FreeUseDays);
                    }
                }

            };

            LeftDays = () =>
            {
                switch (BindType)
                {
                    case BindType.Machine: return Utils.RegisterUtils2.LeftDays(this);
                    case BindType.Usb: return Utils.RegisterUtils3.LeftDays(this);
                    // Other bind types report zero days left.
                    default: return 0;
                }
            };

            BuildRegisterInfoInAboutForm = () =>
            {
                StringBuilder register = new StringBuilder();

                // NeedBuy takes priority. The donation text appears only when buying is not
                // required and ShowDonate is set. If neither is set, the result is an empty
                // string.
                if (NeedBuy)
                {
                    if (IsRegistered())
                    {
                        register.AppendLine("软件已注册，可永久使用。");
                    }
                    else
                    {
                        register.AppendLine(UnRegisterTips);
                    }
                }
                else if (ShowDonate)
                {
                    register.AppendLine("本软件使用完全免费。");
                    register.AppendLine("您可以通过捐助方式支持本软件的发展。");
                }

                // Each line ends with a line break from AppendLine, so the text ends with a
                // newline.
                return register.ToString();
            };

            ValidateRegisterCode = (code) =>
            {
                if (BindType == BindType.Machine)
                {
                    // The Machine and Usb checks pass Utils.GlobalData.SoftwareInfo and its
                    // BigVersion, not this instance.
                    return Utils.RegisterUtils2.CheckRegisterKey(Utils.GlobalData.SoftwareInfo, Utils.GlobalData.SoftwareInfo.BigVersion, code, true);
                }
                else if (BindType == BindType.Usb)
                {
                    return Utils.RegisterUtils3.CheckRegisterKey(Utils.GlobalData.SoftwareInfo, Utils.GlobalData.SoftwareInfo.BigVersion, code, true);
                }

                // Codes starts empty and has a private setter that this class never calls. In this
                // class, this branch therefore returns false for every code.
                return Codes.Contains(code);
            };

            ReadOrCreateDeviceKey = (softwareNameEn) =>
            {
                if (BindType == BindType.Machine)
                {
                    // The helper receives the SoftwareNameEn property, not the softwareNameEn
                    // argument.
                    return Utils.RegisterUtils2.ReadOrCreateDeviceKey(SoftwareNameEn);
                }
                else if (BindType == BindType.Usb)
                {
                    return Utils.RegisterUtils3.ReadOrCreateDeviceKey(SoftwareNameEn);
                }
                else
                {
                    // Bind types without a device key get an empty string.
                    return string.Empty;
                }
            };

        }

        /// <summary>
        /// AppData目录
        /// </summary>
        public string AppDataDir
        {
            get
            {
                var path = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);

                // The path is LocalApplicationData, then StudioName, then SoftwareNameEn.
                path = Path.Combine(path, StudioName, SoftwareNameEn);

                if (!Directory.Exists(path))
                {
                    // CreateDirectory also creates any missing parent folders. The property
                    // therefore has a side effect on every read where the folder is absent.
                    Directory.CreateDirectory(path);
                }

                return path;
            }
        }

        /// <summary>
        /// Set in the constructor. It returns an empty string for bind types other than Machine and
        /// Usb.
        /// </summary>
        public Func<string, string> ReadOrCreateDeviceKey { get; set; }

        public Func<int> LeftDays { get; set; }

        /// <summary>
        /// For example, with SoftwareNameCn "X" and version 2.5.13, this gives "X v2.5.13 试用版" when
        /// unregistered and "X v2.5.13 " when registered.
        /// </summary>
        public string DisplayTitle { get => $"{this.SoftwareNameCn} v{this.FullVersionWithRegisterInfo}"; }

        /// <summary>
        /// The space before the conditional part is always present, so a registered program's text
        /// ends with a trailing space.
        /// </summary>
        public string FullVersionWithRegisterInfo { get => $"{this.FullVersion} {(IsRegistered() ? "" : "试用版")}"; }

        public void DeleteKey()
        {
            // Unregistered programs return early, so no file is touched.
            if (IsRegistered() == false)
            {
                return;
            }

            // The key file path always comes from RegisterUtils2, whatever the BindType.
            var file = Utils.RegisterUtils2.GetLocalKeyFilePath(SoftwareNameEn);

            // A missing file is skipped, so calling this twice does nothing the second time.
            if (File.Exists(file))
            {
                File.Delete(file);
            }
        }
    }
}
