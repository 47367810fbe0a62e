/*
 * Holds the audit and delete-flag fields shared by entities; EntityUtils.SetCommon writes them by
 * reflection using these property names, so renaming one breaks that lookup at run time.
 */
using System;
using System.ComponentModel;

namespace Fenratra.Core.Utils;

public class BaseEntity
{
    [DisplayName("删除标志")]
    public string DeleteFlag { get; set; }

    [DisplayName("创建日期")]
    public DateTime? CreateDateTime { get; set; }

    [DisplayName("创建者")]
    public string CreateUser { get; set; }

    [DisplayName("更新日期")]
    public DateTime? UpdatedDateTime { get; set; }

    [DisplayName("更新者")]
    public string UpdateUser { get; set; }
}
