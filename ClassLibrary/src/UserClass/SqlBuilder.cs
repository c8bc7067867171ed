/*
 * Builds SQL text in three parts that are joined only when Sql or ToString is read: the main text,
 * a where part, and a trailing other part. Append methods add text plus one space to the main
 * part, and AppendLine methods add text plus a line break. AppendWhereAnd and AppendWhereOr wrap
 * each condition in parentheses and put and or or before every condition but the first, while
 * AppendOther adds lines to the last part. Every method returns the same instance so calls can be
 * chained, and the formatted overloads write argument values into the text by String.Format rules.
 */
using System;
using System.Text;

namespace ClassLibrary.UserClass
{
    /// <summary>
    /// Sql语句构造器
    /// </summary>
    public class SqlBuilder
    {
        /// <summary>
        /// Created in the constructor and never replaced; ClearSql empties it in place.
        /// </summary>
        StringBuilder _sqlStringBuilder;
        /// <summary>
        /// Null until a where method first reads WhereStringBuilder, which creates it. Sql and
        /// ClearWhere test the field rather than the property, so they never create it.
        /// </summary>
        StringBuilder _whereStringBuilder;
        /// <summary>
        /// Created on first use by OtherStringBuilder, like the where part. Unlike the where part,
        /// Sql adds a line break for this part whenever the builder exists, even when it is empty.
        /// </summary>
        StringBuilder _otherStringBuilder;



        StringBuilder SqlStringBuilder => _sqlStringBuilder;



        StringBuilder WhereStringBuilder
        {
            get
            {
                if (_whereStringBuilder == null)
                {
                    _whereStringBuilder = new StringBuilder();
                }
                return _whereStringBuilder;
            }
        }



        StringBuilder OtherStringBuilder
        {
            get
            {
                if (_otherStringBuilder == null)
                {
                    _otherStringBuilder = new StringBuilder();
                }
                return _otherStringBuilder;
            }
        }



        /// <summary>
        /// 获取Sql语句
        /// </summary>
        public string Sql
        {
            get
            {
                // Example: Append("select *").Append("from T").AppendWhereAnd("a =
                // 1").AppendWhereAnd("b = 2") holds "select * from T " and " (a = 1) and (b = 2)
                // ". These trim and join to "select * from T", a new line, and then "where (a = 1)
                // and (b = 2)".
                string sql = _sqlStringBuilder.ToString().Trim(' ', '\r', '\n');
                // The "where " keyword is added only when the where part holds more than blank, so
                // a cleared or blank where part adds nothing.
                string where = _whereStringBuilder == null ? "" : _whereStringBuilder.ToString().Trim(' ', '\r', '\n');
                if (where.Length > 0)
                {
                    sql += Environment.NewLine + "where " + where;
                }
                // This tests whether the field exists, not what it holds. Once any AppendOther
                // call has run, a line break is added even if ClearOther has emptied the part
                // since, so the result then ends with a new line.
                if (_otherStringBuilder != null)
                {
                    sql += Environment.NewLine + OtherStringBuilder.ToString().Trim(' ', '\r', '\n');
                }
                return sql;
            }
        }



        /// <summary>
        /// 创建一个新的实例
        /// </summary>
        public SqlBuilder()
        {
            _sqlStringBuilder = new StringBuilder();
        }



        /// <summary>
        /// 以Sql字符串返回此实例
        /// </summary>
        public override string ToString()
        {
            // Returns the same joined text as Sql, so the builder can be passed anywhere a string
            // is concatenated or formatted.
            return Sql;
        }



        /// <summary>
        /// 清除Sql语句和where语句
        /// </summary>
        public SqlBuilder Clear()
        {
            // Empties all three parts but keeps the where and other builders. If the other part
            // existed before Clear, Sql still adds its trailing line break afterwards.
            ClearSql();
            ClearWhere();
            ClearOther();
            return this;
        }



        /// <summary>
        /// 清除Sql语句
        /// </summary>
        public SqlBuilder ClearSql()
        {
            _sqlStringBuilder.Remove(0, _sqlStringBuilder.Length);
            return this;
        }



        /// <summary>
        /// 清除where语句
        /// </summary>
        public SqlBuilder ClearWhere()
        {
            if (_whereStringBuilder != null)
            {
                _whereStringBuilder.Remove(0, _whereStringBuilder.Length);
            }
            return this;
        }



        /// <summary>
        /// 清除附加语句
        /// </summary>
        public SqlBuilder ClearOther()
        {
            if (_otherStringBuilder != null)
            {
                _otherStringBuilder.Remove(0, _otherStringBuilder.Length);
            }
            return this;
        }



        /// <summary>
        /// 将空白追加到此实例末尾
        /// </summary>
        public SqlBuilder Append()
        {
            SqlStringBuilder.Append(" ");
            return this;
        }



        /// <summary>
        /// 将指定的字符串追加到此实例的末尾
        /// </summary>
        public SqlBuilder Append(string value)
        {
            // Every value is followed by one space, and a null value adds the space alone. For
            // example, Append("select *").Append("from T") gives "select * from T ", which Sql
            // trims.
            if (value == null)
            {
                SqlStringBuilder.Append(" ");
            }
            else
            {
                // A single string argument goes to this overload, not to the formatted ones, so
                // braces in value are written exactly as they are.
                SqlStringBuilder.Append(value).Append(" ");
            }
            return this;
        }



        /// <summary>
        /// 将指定字符串的格式化形式追加到此实例的末尾
        /// </summary>
        public SqlBuilder Append(string format, object arg0)
        {
            // The fixed-argument overloads pack their arguments into an array and pass a null
            // provider, so values are formatted with the current culture.
            return Append(null, format, new object[] { arg0 });
        }



        /// <summary>
        /// 将指定字符串的格式化形式追加到此实例的末尾
        /// </summary>
        public SqlBuilder Append(string format, object arg0, object arg1)
        {
            return Append(null, format, new object[] { arg0, arg1 });
        }



        /// <summary>
        /// 将指定字符串的格式化形式追加到此实例的末尾
        /// </summary>
        public SqlBuilder Append(string format, object arg0, object arg1, object arg2)
        {
            return Append(null, format, new object[] { arg0, arg1, arg2 });
        }



        /// <summary>
        /// 将指定字符串的格式化形式追加到此实例的末尾
        /// </summary>
        public SqlBuilder Append(string format, params object[] args)
        {
            return Append(null, format, args);
        }



        /// <summary>
        /// 将指定字符串的格式化形式追加到此实例的末尾
        /// </summary>
        public SqlBuilder Append(IFormatProvider provider, string format, params object[] args)
        {
            // With a bare null as the only argument, as in Append("id = {0}", null), C# picks the
            // params overload with args itself null, which lands here and throws. Passing
            // (object)null instead supplies a null value, which formats as empty text.
            if (format == null || args == null)
            {
                throw new ArgumentNullException((format == null) ? "format" : "args");
            }
            // AppendFormat throws FormatException if format refers to an index past the end of
            // args, for example "{1}" with only one argument.
            SqlStringBuilder.AppendFormat(provider, format, args).Append(" ");
            return this;
        }



        /// <summary>
        /// 将默认行终止符追加到此实例的末尾
        /// </summary>
        public SqlBuilder AppendLine()
        {
            SqlStringBuilder.Append(Environment.NewLine);
            return this;
        }



        /// <summary>
        /// 将指定的字符串追加到此实例的末尾，以默认的行终止符终止
        /// </summary>
        public SqlBuilder AppendLine(string value)
        {
            // Unlike Append, no space is added; the line break separates this text from the next.
            // A null value adds the line break alone.
            if (value == null)
            {
                SqlStringBuilder.Append(Environment.NewLine);
            }
            else
            {
                SqlStringBuilder.Append(value).Append(Environment.NewLine);
            }
            return this;
        }



        /// <summary>
        /// 将指定字符串的格式化形式追加到此实例的末尾，以默认的行终止符终止
        /// </summary>
        public SqlBuilder AppendLine(string format, object arg0)
        {
            return AppendLine(null, format, new object[] { arg0 });
        }



        /// <summary>
        /// 将指定字符串的格式化形式追加到此实例的末尾，以默认的行终止符终止
        /// </summary>
        public SqlBuilder AppendLine(string format, object arg0, object arg1)
        {
            return AppendLine(null, format, new object[] { arg0, arg1 });
        }



        /// <summary>
        /// 将指定字符串的格式化形式追加到此实例的末尾，以默认的行终止符终止
        /// </summary>
        public SqlBuilder AppendLine(string format, object arg0, object arg1, object arg2)
        {
            return AppendLine(null, format, new object[] { arg0, arg1, arg2 });
        }



        /// <summary>
        /// 将指定字符串的格式化形式追加到此实例的末尾，以默认的行终止符终止
        /// </summary>
        public SqlBuilder AppendLine(string format, params object[] args)
        {
            return AppendLine(null, format, args);
        }



        /// <summary>
        /// 将指定字符串的格式化形式追加到此实例的末尾，以默认的行终止符终止
        /// </summary>
        public SqlBuilder AppendLine(IFormatProvider provider, string format, params object[] args)
        {
            if (format == null || args == null)
            {
                throw new ArgumentNullException((format == null) ? "format" : "args");
            }
            SqlStringBuilder.AppendFormat(provider, format, args).Append(Environment.NewLine);
            return this;
        }



        /// <summary>
        /// 将空白追加到此实例末尾
        /// </summary>
        public SqlBuilder AppendWhere()
        {
            // A lone space does not count as a condition, because the and/or checks below trim
            // spaces and line breaks first.
            WhereStringBuilder.Append(" ");
            return this;
        }



        /// <summary>
        /// 将指定的字符串追加到where的实例末尾 where * and (* or *)
        /// </summary>
        public SqlBuilder AppendWhereAnd(string value)
        {
            // A null value adds only a space. The first condition gets no connective and later
            // ones get "and". For example, AppendWhereAnd("a = 1 or b = 2").AppendWhereAnd("c =
            // 3") gives "(a = 1 or b = 2) and (c = 3)", with the parentheses keeping the or
            // grouped.
            if (value == null)
            {
                WhereStringBuilder.Append(" ");
            }
            else if (WhereStringBuilder.ToString().Trim(' ', '\r', '\n').Length > 0)
            {
                // No space is written before "and", because every where method leaves a trailing
                // space.
                WhereStringBuilder.Append("and (").Append(value).Append(") ");
            }
            else
            {
                WhereStringBuilder.Append(" (").Append(value).Append(") ");
            }
            return this;
        }



        /// <summary>
        /// 将指定字符串的格式化形式追加到此实例的末尾
        /// </summary>
        public SqlBuilder AppendWhereAnd(string format, object arg0)
        {
            return AppendWhereAnd(null, format, new object[] { arg0 });
        }



        /// <summary>
        /// 将指定字符串的格式化形式追加到此实例的末尾
        /// </summary>
        public SqlBuilder AppendWhereAnd(string format, object arg0, object arg1)
        {
            return AppendWhereAnd(null, format, new object[] { arg0, arg1 });
        }



        /// <summary>
        /// 将指定字符串的格式化形式追加到此实例的末尾
        /// </summary>
        public SqlBuilder AppendWhereAnd(string format, object arg0, object arg1, object arg2)
        {
            return AppendWhereAnd(null, format, new object[] { arg0, arg1, arg2 });
        }



        /// <summary>
        /// 将指定字符串的格式化形式追加到此实例的末尾
        /// </summary>
        public SqlBuilder AppendWhereAnd(string format, params object[] args)
        {
            return AppendWhereAnd(null, format, args);
        }



        /// <summary>
        /// 将指定字符串的格式化形式追加到此实例的末尾
        /// </summary>
        public SqlBuilder AppendWhereAnd(IFormatProvider provider, string format, params object[] args)
        {
            if (format == null || args == null)
            {
                throw new ArgumentNullException((format == null) ? "format" : "args");
            }
            // Same first-condition rule as the plain overload; only the condition text inside the
            // parentheses is formatted.
            if (WhereStringBuilder.ToString().Trim(' ', '\r', '\n').Length > 0)
            {
                WhereStringBuilder.Append("and (").AppendFormat(provider, format, args).Append(") ");
            }
            else
            {
                WhereStringBuilder.Append(" (").AppendFormat(provider, format, args).Append(") ");
            }
            return this;
        }



        /// <summary>
        /// 将指定的字符串追加到where的实例末尾 where * or (* and *)
        /// </summary>
        public SqlBuilder AppendWhereOr(string value)
        {
            // Or follows the same first-condition rule. Mixing the two gives a flat chain:
            // AppendWhereAnd("a = 1").AppendWhereOr("b = 2").AppendWhereAnd("c = 3") gives "(a =
            // 1) or (b = 2) and (c = 3)", and SQL evaluates the and first.
            if (value == null)
            {
                WhereStringBuilder.Append(" ");
            }
            else if (WhereStringBuilder.ToString().Trim(' ', '\r', '\n').Length > 0)
            {
                WhereStringBuilder.Append("or (").Append(value).Append(") ");
            }
            else
            {
                WhereStringBuilder.Append(" (").Append(value).Append(") ");
            }
            return this;
        }



        /// <summary>
        /// 将指定字符串的格式化形式追加到此实例的末尾
        /// </summary>
        public SqlBuilder AppendWhereOr(string format, object arg0)
        {
            return AppendWhereOr(null, format, new object[] { arg0 });
        }



        /// <summary>
        /// 将指定字符串的格式化形式追加到此实例的末尾
        /// </summary>
        public SqlBuilder AppendWhereOr(string format, object arg0, object arg1)
        {
            return AppendWhereOr(null, format, new object[] { arg0, arg1 });
        }



        /// <summary>
        /// 将指定字符串的格式化形式追加到此实例的末尾
        /// </summary>
        public SqlBuilder AppendWhereOr(string format, object arg0, object arg1, object arg2)
        {
            return AppendWhereOr(null, format, new object[] { arg0, arg1, arg2 });
        }



        /// <summary>
        /// 将指定字符串的格式化形式追加到此实例的末尾
        /// </summary>
        public SqlBuilder AppendWhereOr(string format, params object[] args)
        {
            return AppendWhereOr(null, format, args);
        }



        /// <summary>
        /// 将指定字符串的格式化形式追加到此实例的末尾
        /// </summary>
        public SqlBuilder AppendWhereOr(IFormatProvider provider, string format, params object[] args)
        {
            if (format == null || args == null)
            {
                throw new ArgumentNullException((format == null) ? "format" : "args");
            }
            if (WhereStringBuilder.ToString().Trim(' ', '\r', '\n').Length > 0)
            {
                WhereStringBuilder.Append("or (").AppendFormat(provider, format, args).Append(") ");
            }
            else
            {
                WhereStringBuilder.Append(" (").AppendFormat(provider, format, args).Append(") ");
            }
            return this;
        }



        /// <summary>
        /// 将默认行终止符追加到此实例的末尾
        /// </summary>
        public SqlBuilder AppendOther()
        {
            // Adds an empty line. Sql trims line breaks only at the ends of the other part, so
            // empty lines between other lines stay.
            OtherStringBuilder.Append(Environment.NewLine);
            return this;
        }



        /// <summary>
        /// 将指定的字符串追加到此实例的末尾，以默认的行终止符终止
        /// </summary>
        public SqlBuilder AppendOther(string value)
        {
            // Each line ends with a line break. Sql places the trimmed block on its own line after
            // the where clause, so AppendOther("order by id") ends the text with "order by id".
            if (value == null)
            {
                OtherStringBuilder.Append(Environment.NewLine);
            }
            else
            {
                OtherStringBuilder.Append(value).Append(Environment.NewLine);
            }
            return this;
        }



        /// <summary>
        /// 将指定字符串的格式化形式追加到此实例的末尾，以默认的行终止符终止
        /// </summary>
        public SqlBuilder AppendOther(string format, object arg0)
        {
            return AppendOther(null, format, new object[] { arg0 });
        }



        /// <summary>
        /// 将指定字符串的格式化形式追加到此实例的末尾，以默认的行终止符终止
        /// </summary>
        public SqlBuilder AppendOther(string format, object arg0, object arg1)
        {
            return AppendOther(null, format, new object[] { arg0, arg1 });
        }



        /// <summary>
        /// 将指定字符串的格式化形式追加到此实例的末尾，以默认的行终止符终止
        /// </summary>
        public SqlBuilder AppendOther(string format, object arg0, object arg1, object arg2)
        {
            return AppendOther(null, format, new object[] { arg0, arg1, arg2 });
        }



        /// <summary>
        /// 将指定字符串的格式化形式追加到此实例的末尾，以默认的行终止符终止
        /// </summary>
        public SqlBuilder AppendOther(string format, params object[] args)
        {
            return AppendOther(null, format, args);
        }



        /// <summary>
        /// 将指定字符串的格式化形式追加到此实例的末尾，以默认的行终止符终止
        /// </summary>
        public SqlBuilder AppendOther(IFormatProvider provider, string format, params object[] args)
        {
            if (format == null || args == null)
            {
                throw new ArgumentNullException((format == null) ? "format" : "args");
            }
            OtherStringBuilder.AppendFormat(provider, format, args).Append(Environment.NewLine);
            return this;
        }
    }
}
