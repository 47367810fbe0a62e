/*
 * Tests the text converter window. Each test builds a new DataConverterForm on the UI thread and
 * adds rules through its context menu. It sets each rule's controls by field name, writes text
 * into txtInput, and reads txtOutput straight afterwards with no button clicked. Several rules
 * form a chain that runs in panel order, and moving or deleting a rule changes that chain, as the
 * last test traces.
 */
using DataToolsCore.DataConverter;
using DataToolsCore.DataConverter.Rules;
using Xunit;

namespace Tests;

/// <summary>Each rule is added through the converter window's menu and set through its own controls.</summary>
public sealed class DataConverterTests : IDisposable
{
    private DataConverterForm _form = null!;

    /// <summary>
    /// A new form is created for every test on the shared UI thread and disposed there again.
    /// </summary>
    public DataConverterTests() => UiThread.Run(() => _form = new DataConverterForm());

    public void Dispose() => UiThread.Run(() => _form.Dispose());

    private T Add<T>(string menuText) where T : ConvertRuleBase
    {
        var menu = Ui.Field<ContextMenuStrip>(_form, "cmsRules");
        Ui.Click(menu.Items.Cast<ToolStripItem>().Single(x => x.Text == menuText));
        // The newest rule is at index 0 of panelRules. The chain test relies on this when it adds
        // a second rule and casts it.
        return (T)Ui.Field<System.Windows.Forms.Panel>(_form, "panelRules").Controls[0];
    }

    /// <summary>
    /// The output is read immediately, so the converted text is already in txtOutput once the input
    /// Text has been set.
    /// </summary>
    private string Convert(string input)
    {
        Ui.Field<TextBox>(_form, "txtInput").Text = input;
        return Ui.Field<TextBox>(_form, "txtOutput").Text;
    }

    /// <summary>
    /// Looks up the control stored in the named field and applies the setting to it, keeping each
    /// control change to one line.
    /// </summary>
    private static void Set<T>(object rule, string field, Action<T> set) => set(Ui.Field<T>(rule, field));

    [Fact]
    public void SubString_CutsFromLeftAtAPosition()
    {
        UiThread.Run(() =>
        {
            var rule = Add<SubStringRule>("截取字符");
            Set<RadioButton>(rule, "rdoCutFromLeft", x => x.Checked = true);
            Set<NumericUpDown>(rule, "nudLeftStartIndex", x => x.Value = 3);
            Set<NumericUpDown>(rule, "nudLeftStartCharCount", x => x.Value = 2);
            // The start index is 1-based: position 3 of "abcdef" is 'c', and a count of 2 gives
            // "cd".
            Assert.Equal("cd", Convert("abcdef"));
        });
    }

    [Fact]
    public void FinanceMoney_EachLineToCapitals()
    {
        UiThread.Run(() =>
        {
            Add<FinanceMoneyRule>("金额转财务大写");
            // Each line is converted on its own. "x" is not an amount and passes through
            // unchanged, and the output lines are joined with Environment.NewLine although the
            // input used "\r\n".
            Assert.Equal("壹佰零陆元整" + Environment.NewLine + "x", Convert("106\r\nx"));
        });
    }

    [Fact]
    public void DeleteString_NumbersThenCharsFromTheEnd()
    {
        UiThread.Run(() =>
        {
            var rule = Add<DeleteStringRule>("删除字符");
            Set<CheckBox>(rule, "chkDeleteNumber", x => x.Checked = true);
            Set<CheckBox>(rule, "chkStartOrEnd", x => x.Checked = true);
            Set<ComboBox>(rule, "cboPosition", x => x.SelectedItem = "末尾");
            Set<NumericUpDown>(rule, "nudCharNumbers", x => x.Value = 1);
            // Removing the digits turns "a1b2c3d" into "abcd", and cutting one character from the
            // end leaves "abc".
            Assert.Equal("abc", Convert("a1b2c3d"));
        });
    }

    [Fact]
    public void NumberTypeConvert_EachLineToCircledNumbers()
    {
        UiThread.Run(() =>
        {
            var rule = Add<NumberTypeConvertRule>("数值符号变换");
            Set<ComboBox>(rule, "cboNumberType", x => x.SelectedItem = "单圈数字⓪-㊿");
            // The "\n" line breaks of the input are kept. -3 comes back unchanged.
            Assert.Equal("①\n⑫\n-3", Convert("1\n12\n-3"));
            Set<ComboBox>(rule, "cboNumberType", x => x.SelectedItem = "全角数字０-９");
            // The digits become full-width, but the minus sign stays ASCII.
            Assert.Equal("-１２", Convert("-12"));
        });
    }

    [Fact]
    public void PickString_KeepsOnlyTheChosenKinds()
    {
        UiThread.Run(() =>
        {
            var rule = Add<PickStringRule>("提取字符");
            foreach (var name in new[] { "chkPickChinese", "chkPickLetter", "chkPickMark", "chkPickString" })
                Set<CheckBox>(rule, name, x => x.Checked = false);
            Set<CheckBox>(rule, "chkPickNumber", x => x.Checked = true);
            // With only digits selected, Chinese characters and letters are dropped from each
            // line, while the line break between the lines is kept.
            Assert.Equal("123\n45", Convert("电话123\n号45x"));
        });
    }

    [Fact]
    public void EditSpace_TrimsEachLine_KeepingTheLineBreaks()
    {
        UiThread.Run(() =>
        {
            var rule = Add<EditSpaceRule>("空白字符操作");
            Set<ComboBox>(rule, "cboCaseType", x => x.SelectedItem = "删除行首尾空白");
            // Leading and trailing spaces and tabs are removed from each line, and the "\r\n"
            // between the lines survives.
            Assert.Equal("a\r\nb", Convert("  a \r\n\tb  "));
        });
    }

    [Fact]
    public void DetectInfo_FindsPhonesPlatesAndMails()
    {
        UiThread.Run(() =>
        {
            var rule = Add<DetectInfoRule>("提取特定信息");
            var combo = Ui.Field<ComboBox>(rule, "cboInfoType");
            combo.SelectedIndex = 0;
            // Index 0 finds mobile numbers. The hyphens inside the number are removed from the
            // result.
            Assert.Equal("13812345678", Convert("电话 138-1234-5678 其他"));
            // The area code 010 before the number is not taken, only the eleven-digit number.
            Assert.Equal("13912345678", Convert("分机 010 13912345678"));
            combo.SelectedIndex = 1;
            // Index 1 finds plates. The middle dot stays in the result, and the full-width comma
            // ends the match.
            Assert.Equal("沪A·12345", Convert("车牌沪A·12345，停车"));
            combo.SelectedIndex = 2;
            // Index 2 finds mail addresses. Each address found is put on its own line, and the
            // comma and full-width semicolon around them are left out.
            Assert.Equal("a@b.cn" + Environment.NewLine + "c@d.com", Convert("邮件 a@b.cn,c@d.com；"));
            // An underscore before the @ and a hyphen after it are both part of the address.
            Assert.Equal("li_na@x-y.cn", Convert("邮件 li_na@x-y.cn"));
        });
    }

    [Fact]
    public void TableConvert_KeyValueLinesBecomeATable()
    {
        UiThread.Run(() =>
        {
            var rule = Add<TableConvertRule>("表格变换");
            Ui.Field<ComboBox>(rule, "cboInfoType").SelectedIndex = 0;
            var nl = Environment.NewLine;
            // Both ":" and "：" split a line into key and value, and a key seen again (姓名) starts a
            // new row. Every cell is followed by a tab, and every row, the header included, by a
            // line break.
            Assert.Equal($"姓名\t年龄\t{nl}张三\t20\t{nl}李四\t30\t{nl}", Convert("姓名:张三\n年龄：20\n姓名:李四\n年龄:30"));
        });
    }

    [Fact]
    public void RowFilter_EndsWith_MatchesEveryCrlfLine()
    {
        UiThread.Run(() =>
        {
            var rule = Add<RowFilterRule>("行过滤");
            Set<ComboBox>(rule, "cboFilterType", x => x.SelectedItem = "以文字结尾");
            Set<TextBox>(rule, "txtFilter", x => x.Text = "元|角");
            // "|" separates alternatives, so lines ending in 元 or in 角 are kept. The kept lines
            // are joined with Environment.NewLine.
            Assert.Equal("5元" + Environment.NewLine + "6角", Convert("5元\r\n7分\r\n6角"));
            Set<ComboBox>(rule, "cboFilterType", x => x.SelectedItem = "包含");
            Set<TextBox>(rule, "txtFilter", x => x.Text = "a&b");
            // With "&", a line has to contain both a and b, so only "ab" is kept.
            Assert.Equal("ab", Convert("ab\na\nb"));
        });
    }

    [Fact]
    public void InsertString_AtAnIndexFromTheRight()
    {
        UiThread.Run(() =>
        {
            var rule = Add<InsertStringRule>("插入字符");
            Set<ComboBox>(rule, "cbInsertPosition", x => x.SelectedItem = "自定义");
            Set<RadioButton>(rule, "rdoPositionByIndex", x => x.Checked = true);
            Set<CheckBox>(rule, "chkFromRightToLeft", x => x.Checked = true);
            Set<NumericUpDown>(rule, "nudIndex", x => x.Value = 2);
            Set<TextBox>(rule, "txtInsertString", x => x.Text = "-");
            // Counted from the right, index 2 falls before "de", so "abcde" becomes "abc-de".
            Assert.Equal("abc-de", Convert("abcde"));
        });
    }

    [Fact]
    public void ReplaceString_WithEscapes_JoinsLines()
    {
        UiThread.Run(() =>
        {
            var rule = Add<ReplaceStringRule>("替换字符");
            Set<RadioButton>(rule, "rdoExtension", x => x.Checked = true);
            Set<TextBox>(rule, "txtReplaceTo", x => x.Text = ",");
            Set<TextBox>(rule, "txtReplaceFrom", x => x.Text = "\\r\\n");
            // The typed backslash sequence \r\n is read as a real CR LF, so the line break is
            // replaced by a comma.
            Assert.Equal("a,b", Convert("a\r\nb"));
        });
    }

    [Theory]
    [InlineData("无条件舍去", "0.29", 2, "0.29")]
    [InlineData("无条件进位", "1.1", 2, "1.10")]
    [InlineData("四舍六入五成双", "2.5", 0, "2")]
    public void NumberConvert_RoundsEachNumber(string type, string input, int scale, string expected)
    {
        UiThread.Run(() =>
        {
            var rule = Add<NumberConvertRule>("数值精度变换");
            Set<CheckBox>(rule, "chkSplit", x => x.Checked = false);
            Set<NumericUpDown>(rule, "nudScale", x => x.Value = scale);
            Set<ComboBox>(rule, "cboCaseType", x => x.SelectedItem = type);
            Assert.Equal(expected, Convert(input));
        });
    }

    [Fact]
    public void Reverse_IsOnWhenAdded()
    {
        UiThread.Run(() =>
        {
            Add<ReverseRule>("字符串反转");
            // The rule converts as soon as it is added, without any control being set.
            Assert.Equal("cba", Convert("abc"));
        });
    }

    [Fact]
    public void Chain_RunsTopDown_AndFollowsMovesAndDeletes()
    {
        UiThread.Run(() =>
        {
            var replace = Add<ReplaceStringRule>("替换字符");
            Set<TextBox>(replace, "txtReplaceTo", x => x.Text = "x");
            Set<TextBox>(replace, "txtReplaceFrom", x => x.Text = "a");
            var sub = Add<SubStringRule>("截取字符");
            Set<RadioButton>(sub, "rdoCutLeft", x => x.Checked = true);
            Set<NumericUpDown>(sub, "nudLeftCount", x => x.Value = 2);

            // Replace runs first: "abca" becomes "xbcx", and keeping the left 2 gives "xb". The
            // substring rule is second in the chain, so its RuleNo is 2.
            Assert.Equal("xb", Convert("abca"));
            Assert.Equal(2, sub.RuleNo);

            sub.MoveUp();
            Assert.Equal(1, sub.RuleNo);
            // Now the cut runs first: "abca" becomes "ab", and the replace turns that into "xb".
            // For "bca", the cut gives "bc" and the replace then finds no 'a'.
            Assert.Equal("xb", Convert("abca"));
            Assert.Equal("bc", Convert("bca"));

            replace.DeleteRule();
            // Only the cut is left in the chain, so "abca" gives "ab".
            Assert.Equal("ab", Convert("abca"));
            Assert.Equal("", Convert(""));
        });
    }
}
