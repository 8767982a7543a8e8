/*
 * Converts database values and strings into nullable or display-ready forms, reads enum
 * descriptions and property display names through reflection, and reports the assembly version.
 * The object converters check for DBNull first, returning 0 or null, and only then call Convert.
 * The expression helpers chain together: GetPropertyName finds the member with
 * GetPropertyInformation, then reads its DisplayNameAttribute through GetAttribute. The RTF
 * converter creates a short-lived Windows Forms RichTextBox on each call.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Windows.Forms;

namespace AltaVel.Integration.Helpers
{
    public static class Extensions
    {
        /// <summary>
        /// Each member carries a DescriptionAttribute, so Description() returns the readable source
        /// name rather than the member name.
        /// </summary>
        public enum PharmacyDataSourceType
        {
            [Description("PK Firebird Database")]
            PK = 1,
            [Description("PioneerRx SQL Server Database")]
            PioneerRx = 2,
            [Description("RXData SQL Server Database")]
            RXData = 3
        }

        /// <summary>
        /// Finds the enum field whose name matches the value's name and returns the text of its
        /// first DescriptionAttribute, or the name itself when the field has none.
        /// </summary>
        public static string Description(this Enum enumValue)
        {
            var type = enumValue.GetType();
            var field = type.GetField(enumValue.ToString());
            var attributes = (DescriptionAttribute[])field.GetCustomAttributes(typeof(DescriptionAttribute), false);
            return attributes.Length == 0 ? enumValue.ToString() : attributes[0].Description;
        }


        /// <summary>
        /// Null or empty input becomes null, and any other text is upper-cased using the current
        /// culture.
        /// </summary>
        public static string ToNullableString(this string val)
        {
            string returnValue = null;
            if (!string.IsNullOrEmpty(val))
            {
                returnValue = val.ToUpper();
            }
            return returnValue;
        }
        /// <summary>
        /// Zero is treated as "no value": 5 gives 5, while 0 gives null.
        /// </summary>
        public static int? ToNullableInt(this int val)
        {
            int? returnValue = null;
            if (val != 0)
            {
                returnValue = val;
            }
            return returnValue;
        }


        /// <summary>
        /// The using block disposes the control on both the success and the failure path.
        /// </summary>
        public static string ConvertRtfToText(this string rtf)
        {
            using (RichTextBox RTB = new RichTextBox())
            {
                try
                {
                    RTB.Rtf = rtf;
                    return RTB.Text;
                }
                catch
                {
                    // If the control rejects the input, for example plain text that is not RTF,
                    // the original string is returned unchanged.
                    return rtf;
                }
            }
        }

        /// <summary>
        /// A null reference is not DBNull, so Convert.ToDateTime turns it into DateTime.MinValue,
        /// which the range check below then changes to null. Values Convert cannot read throw.
        /// </summary>
        public static DateTime? ConvertToDate(this object value)
        {
            DateTime? returnValue = null;
            if (!(value is DBNull))
            {
                returnValue = Convert.ToDateTime(value);
                // Dates before 1800-01-01 or after today are treated as placeholder values and
                // become null. A time later today still passes, because only the date part is
                // compared with today.
                if (returnValue < new DateTime(1800, 1, 1) || returnValue?.Date > DateTime.Now.Date)
                {
                    returnValue = null;
                }
            }
            return returnValue;
        }
        /// <summary>
        /// DBNull gives 0, and Convert.ToInt32 also gives 0 for a null reference, so both are
        /// indistinguishable from a real zero.
        /// </summary>
        public static int ConvertToInt(this object value)
        {
            int returnValue = 0;
            if (!(value is DBNull))
            {
                returnValue = Convert.ToInt32(value);
            }
            return returnValue;
        }
        /// <summary>
        /// Only DBNull yields null here, because a null reference still passes the check and
        /// converts to 0.
        /// </summary>
        public static int? ConvertToNullabelInt(this object value)
        {
            int? returnValue = null;
            if (!(value is DBNull))
            {
                returnValue = Convert.ToInt32(value);
            }
            return returnValue;
        }
        /// <summary>
        /// Only DBNull yields null, and a null reference converts to 0.
        /// </summary>
        public static double? ConvertToNullabelDouble(this object value)
        {
            double? returnValue = null;
            if (!(value is DBNull))
            {
                returnValue = Convert.ToDouble(value);
            }
            return returnValue;
        }

        /// <summary>
        /// Length / chunkSize truncates, so a trailing partial chunk is dropped: "abcdefg" with
        /// size 3 gives "abc" and "def". A chunk size of 0 throws DivideByZeroException.
        /// </summary>
        public static IEnumerable<string> Split(this string str, int chunkSize)
        {
            return Enumerable.Range(0, str.Length / chunkSize)
                .Select(i => str.Substring(i * chunkSize, chunkSize));
        }

        /// <summary>
        /// For an expression such as () =&gt; item.Prop, returns the text of the property's
        /// DisplayNameAttribute if present, otherwise the property's own name.
        /// </summary>
        public static string GetPropertyName<T>(this Expression<Func<T>> expression)
        {
            var member = GetPropertyInformation(expression.Body);
            var displayName = GetAttribute<DisplayNameAttribute>(member, false);
            if (displayName == null)
            {
                return member.Name;
            }
            return displayName.DisplayName;
        }
        public static T GetAttribute<T>(this MemberInfo member, bool isRequired) where T : Attribute
        {
            // Passing false means only attributes declared directly on the member are searched,
            // and SingleOrDefault throws if more than one matches.
            var attribute = member.GetCustomAttributes(typeof(T), false).SingleOrDefault();
            if (attribute == null && isRequired)
            {
                throw new ArgumentException(
                    string.Format(
                        CultureInfo.InvariantCulture,
                        "The {0} attribute must be defined on member {1}",
                        typeof(T).Name,
                        member.Name));
            }
            return (T)attribute;
        }
        public static MemberInfo GetPropertyInformation(Expression propertyExpression)
        {
            MemberExpression memberExpr = propertyExpression as MemberExpression;
            if (memberExpr == null)
            {
                UnaryExpression unaryExpr = propertyExpression as UnaryExpression;
                // A value-type property read as object is wrapped in a Convert node, so that
                // wrapper is removed before the member is examined.
                if (unaryExpr != null && unaryExpr.NodeType == ExpressionType.Convert)
                {
                    memberExpr = unaryExpr.Operand as MemberExpression;
                }
            }

            if (memberExpr != null && memberExpr.Member.MemberType == MemberTypes.Property)
            {
                return memberExpr.Member;
            }
            // Fields, methods and any other expression shapes give null.
            return null;
        }

        public static string GetAppVersion()
        {
            return Assembly.GetExecutingAssembly().GetName().Version.ToString().Substring(0, Assembly.GetExecutingAssembly().GetName().Version.ToString().LastIndexOf("."));
        }
    }
}
