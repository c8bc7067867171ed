/*
 * Checks the library's SQL text builder, its parameter builder, the two quoting filters, a DES
 * round trip, decimal rounding with a movable midpoint and the byte-based string helpers. Each
 * fact builds its own objects, so nothing carries over from one fact to the next.
 */
using System;
using System.Data;
using System.Linq;
using ClassLibrary.UserClass;
using Xunit;

namespace CALDERA.Tests
{
    /// <summary>SQL text and parameters built by the library, and its string and number helpers.</summary>
    public class LibraryTextTests
    {
        [Fact]
        public void SqlBuilderJoinsBodyConditionsAndTail()
        {
            SqlBuilder sb = new SqlBuilder();
            sb.AppendLine("select * from BD_JC_MuBan");
            // The conditions are formatted like string.Format, so the placeholders become 是 and 3.
            // Each condition is wrapped in parentheses on a single where line, and the second one
            // is joined with "or".
            sb.AppendWhereAnd("ShiFouQiYong='{0}'", "是");
            sb.AppendWhereOr("id={0}", 3);
            sb.AppendOther("order by id");
            // The body line ends with a line break, the where line follows it, and the tail sits
            // on its own line with no break after it.
            Assert.Equal("select * from BD_JC_MuBan" + Environment.NewLine + "where (ShiFouQiYong='是') or (id=3)" + Environment.NewLine + "order by id", sb.Sql);
            // After a clear, a where part that is only blank adds neither "where" nor a leading "and".
            sb.Clear().AppendLine("select * from BD_JC_MuBan");
            // TrimEnd drops the line break that AppendLine leaves after the body.
            Assert.Equal("select * from BD_JC_MuBan", sb.Sql.TrimEnd());
            // AppendWhere with no arguments adds a blank where part, and the first real condition
            // after it still gets no leading "and".
            sb.AppendWhere().AppendWhereAnd("id={0}", 3);
            Assert.Equal("select * from BD_JC_MuBan" + Environment.NewLine + "where (id=3)", sb.Sql.TrimEnd());
        }

        [Fact]
        public void SqlFilterQuotesAndReplacesUnsafeCharacters()
        {
            // A single quote is doubled, which is the SQL way to keep it inside a quoted literal.
            Assert.Equal("O''Neil", "O'Neil".FilterString());
            // As the expected text shows, the quote, parentheses and question mark become
            // full-width forms, while the angle brackets, equals sign and percent sign are
            // dropped.
            Assert.Equal("a’b（c）？", "a'b<>(c)?=%".GuoLvZiFu());
        }

        [Fact]
        public void SqlParameterBuilderDeclaresParametersInOrder()
        {
            SqlParameterBuilder spb = new SqlParameterBuilder();
            spb.AddParameter("@id", SqlDbType.Int, 7);
            // This overload also takes a size (20).
            spb.AddParameter("@name", SqlDbType.NVarChar, 20, "");
            spb.AddParameter("@count", SqlDbType.Int, "");
            Assert.Equal(new[] { "@id", "@name", "@count" }, spb.Parameters.Select(p => p.ParameterName).ToArray());
            // An empty text stays for a text type, and becomes DBNull for a number.
            Assert.Equal("", spb.GetParameter("@name").Value);
            Assert.Equal(DBNull.Value, spb.GetParameter("@count").Value);
            string[] lines = spb.Declare.Split(new[] { Environment.NewLine }, StringSplitOptions.None);
            // Six lines, with the declaration of @id first and its assignment fourth, so every
            // declaration comes before every assignment.
            Assert.Equal(6, lines.Length);
            Assert.StartsWith("declare @id int", lines[0]);
            Assert.StartsWith("set @id = 7", lines[3]);
        }

        [Fact]
        public void DesCrypterRoundTripsText()
        {
            DesCrypter crypter = new DesCrypter();
            // The Chinese characters must survive both directions as well as the ASCII text.
            string secret = crypter.DesEncryptString("Data Source=127.0.0.1;密码");
            Assert.NotEqual("Data Source=127.0.0.1;密码", secret);
            Assert.Equal("Data Source=127.0.0.1;密码", crypter.DesDecryptString(secret));
        }

        [Fact]
        public void DecimalRounderShiftsTheMidpoint()
        {
            // With 5 as the third argument, 1.234 rounds down to 1.23. With 4 (next line), the
            // same value rounds up to 1.24, because the digit 4 now reaches the midpoint.
            Assert.Equal(1.23M, 1.234M.RoundDecimal(MidpointRounding.AwayFromZero, 5, 2));
            Assert.Equal(1.24M, 1.234M.RoundDecimal(MidpointRounding.AwayFromZero, 4, 2));
            // With the defaults, 1.235 rounds away from zero to 1.24.
            Assert.Equal(1.24M, 1.235M.RoundDecimal());
        }

        [Fact]
        public void StringHelpersCountAndCutByBytes()
        {
            // Each Chinese character counts two bytes and each ASCII letter one: 2·2 + 2 = 6.
            Assert.Equal(6, "中文ab".GetByteLength());
            // The text takes 4 bytes, so two spaces pad it on the left to 6.
            Assert.Equal("  中文", "中文".BytePadLeft(6));
            Assert.Equal("cba", "abc".Reverse());
            // Only the trailing zeros after the decimal point are removed.
            Assert.Equal("12.5", "12.500".CutEndZeroString());
        }
    }
}
